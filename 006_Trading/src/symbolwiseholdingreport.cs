/*
 * Builds a per-symbol holdings report for clients and opens or sends orders that close those
 * positions. A View click sends a general-report request naming a stored procedure, with the
 * segment, the symbol and the chosen quantity sources. The returned Result table is cached in dt,
 * and filldata writes one grid row for each client whose summed net is non-zero. Typing a
 * trade-code prefix refilters that cached table through the DataRow[] overload without a new
 * request. Row actions read venue, scrip code, side and net from the grid and pass them to
 * setOrderDetails, which pre-fills the venue's order entry form. Square-off All instead posts
 * sendsquareofforder for every row onto the UI thread; each call sends a market order directly and
 * marks the row's Status as Send.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Classic;

namespace Trading
{
    /// <summary>
    /// Form holding the report grid, its filter inputs and the order actions. Only
    /// preparesqofforders runs off the UI thread. It reads the grid's row count and IsDisposed,
    /// then posts all grid work back through BeginInvoke.
    /// </summary>
    public class symbolwiseholdingreport : System.Windows.Forms.Form
    {
        /// <summary>
        /// Parent MDI window, used for status messages, the position shortcut and the per-venue
        /// order entry forms.
        /// </summary>
        MdiTrading frmMdi;
        /// <summary>
        /// Flipped by one handler that is bound to both Activated and Deactivate. Starting from
        /// false, it reads true while the form is active as long as the two events alternate.
        /// </summary>
        public Boolean IsActiveSymbolwiseholding = false;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.CheckBox chkDPHolding;
        private System.Windows.Forms.CheckBox chkUnsettled;
        private System.Windows.Forms.CheckBox chktodays;
        private System.Windows.Forms.ComboBox cmbSegment;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtSymbol;
        private System.Windows.Forms.Button btnview;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Report grid. Row 0 is the header, so data rows start at 1, and Rows &gt; 1 is the test
        /// for any data. Cells are addressed by column name throughout.
        /// </summary>
        public C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcOrderStatus;
        /// <summary>
        /// Last table from a successful View. The trade-code filter selects from it, so filtering
        /// never goes back to the server.
        /// </summary>
        private System.Data.DataTable dt;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem exportToExcelToolStripMenuItem;
        private TextBox txtClientCode;
        private Label label3;
        /// <summary>
        /// Worker that posts the square-off-all orders. It is kept so that a second click while it
        /// is still Running does not start another.
        /// </summary>
        Thread squareoffthread = null;
        /// <summary>
        /// Created unsignalled by the worker and set once every row has been posted; the click
        /// handler blocks on it.
        /// </summary>
        ManualResetEvent squareoffevents;
        private ToolStripMenuItem squareOffToolStripMenuItem;
        private ToolStripMenuItem buyToolStripMenuItem;
        private ToolStripMenuItem sellToolStripMenuItem;
        /// <summary>
        /// Order sender used by sendsquareofforder; replaced with a new instance on each Square-off
        /// All click before the worker starts.
        /// </summary>
        OMSWrapper m_Order;
        private Button btsqoffall;

        /// <summary>
        /// Takes the icon from the MDI parent's shared icon and stores the parent before the
        /// designer code builds the controls.
        /// </summary>
        public symbolwiseholdingreport(MdiTrading mdimain)
        {
            Icon = MdiTrading.Appl_Ion;
            frmMdi = mdimain;
            InitializeComponent();
        }

        /// <summary>
        /// Defaults the report to the first segment (CM) with DP holdings ticked. For role 60 the
        /// client code is fixed to the logged-in ID and the box is disabled.
        /// </summary>
        private void symbolwiseholdingreport_Load(object sender, System.EventArgs e)
        {
            cmbSegment.SelectedIndex = 0;
            chkDPHolding.Checked = true;
            if (MdiTrading.UserDetails.GetRoleID() == 60)
            {
                txtClientCode.Text = MdiTrading.loginID;
                txtClientCode.Enabled = false;
            }
            // The Status column starts hidden; only a Square-off All run shows it, and
            // btnview_Click hides it again before each query.
            fgcOrderStatus.set_ColHidden(fgcOrderStatus.ColumnCollection.IndexOf("Status"), true);
        }

        /// <summary>
        /// Validates the choices, queries the server synchronously and fills the grid from the
        /// Result table. Rows is reset to 1 first, so a failed or empty query leaves only the
        /// header. filldata(DataTable) relies on this reset because it only appends.
        /// </summary>
        private void btnview_Click(object sender, System.EventArgs e)
        {
            fgcOrderStatus.Rows = 1;
            // The client-code text is cleared because the new result is shown unfiltered.
            txtClientCode.Text = "";
            fgcOrderStatus.set_ColHidden(fgcOrderStatus.ColumnCollection.IndexOf("Status"), true);
            // At least one quantity source must be ticked, because each row's net is the sum of
            // only the ticked sources.
            if ((chkDPHolding.Checked == false) && (chktodays.Checked == false) && (chkUnsettled.Checked == false))
            {
                MessageBox.Show("Please select any choice", MdiTrading.AppName);
                groupBox1.Focus();
                return;
            }

            // The symbol must be at least three characters long. The length is counted on the text
            // as typed, while the value sent is trimmed.
            if (txtSymbol.Text.Length < 3)
            {
                MessageBox.Show("Please enter atleast 3 characters", "Symbol", MessageBoxButtons.OK);
                txtSymbol.Focus();
                return;
            }

            // Builds a general-report request on the current OMS session key, with both the method
            // name and the message type set to GeneralReport.
            OMSMessagingAPI.Messages.Report.Request.OMSGeneralReportRequestDTO requestMessage = OMSMessagingAPI.Messages.OMSDTOFactory.getInstance().oMSGeneralReportRequestDTO();
            requestMessage.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
            requestMessage.setMethodName((short)OMSMessagingAPI.Messages.FieldType.MethodNameValues.GeneralReport);
            requestMessage.getDTOHeader().setMessageType((short)OMSMessagingAPI.Messages.FieldType.MessageObjectTypeValues.GeneralReport);
            requestMessage.setInitRequest(true);

            // Request layout: database name, char 30, procedure name, char 29, then each parameter
            // as NAME char 31 VALUE char 30. The three flags go out as Y or N; for example,
            // ticking DP and Unsettled sends P_DPHOLDING Y, P_UNSETTLED Y and P_INTRADAYTRADES N.
            // The segment is the combo text (CM, FO, CD or Commodity), and the role ID is sent
            // with the login ID.
            string requeststr = "defaultDB"
                        + (char)30
                        + "FLIP_SURV_GETSYMBOLWISEHOLDINGSREPORT"
                        + (char)29

                        + "P_TYPE" + (char)31 + "GET" + (char)30
                        + "P_SEGMENT" + (char)31 + cmbSegment.SelectedItem.ToString() + (char)30
                        + "P_SECURITYCODE" + (char)31 + txtSymbol.Text.Trim() + (char)30
                        + "P_ENTERINGUSERCODE" + (char)31 + MdiTrading.loginID + (char)30
                        + "P_ROLEID" + (char)31 + MdiTrading.UserDetails.GetRoleID().ToString() + (char)30
                        + "P_DPHOLDING" + (char)31 + ((chkDPHolding.Checked == true) ? "Y" : "N") + (char)30
                        + "P_UNSETTLED" + (char)31 + ((chkUnsettled.Checked == true) ? "Y" : "N") + (char)30
                        + "P_INTRADAYTRADES" + (char)31 + ((chktodays.Checked == true) ? "Y" : "N") + (char)30

                        ;
            requestMessage.setGeneralReportStr(requeststr);

            // Painting is suspended while rows are appended. The earlier setting is restored after
            // success, after a server error code and in the catch.
            RedrawSettings Setting = fgcOrderStatus.Redraw;
            fgcOrderStatus.Redraw = RedrawSettings.False;
            try
            {
                OMSMessagingAPI.Messages.Report.Response.ReportResponse responseMessage = null;
                // Blocking call on the UI thread; the form does not respond until the service
                // answers.
                responseMessage = (OMSMessagingAPI.Messages.Report.Response.ReportResponse)MdiTrading.ltOMSService.oMSGeneralReportRequestDTO(requestMessage);

                // Error code 0 means success. Any other code is turned into text through the
                // shared error-code table and shown in a message box.
                if (responseMessage.getDTOHeader().getErrorCode() == 0)
                {
                    // dt is replaced even when the response has no Result table, so a later filter
                    // then finds no rows and does nothing.
                    dt = new System.Data.DataTable();
                    if (responseMessage.getDataset().Tables.Contains("Result"))
                    {

                        dt = responseMessage.getDataset().Tables["Result"];

                        // An empty result leaves only the header row and posts a status message
                        // instead.
                        if (dt.Rows.Count > 0)
                        {
                            filldata(dt);
                        }
                        else
                        {
                            frmMdi.SetStausMessage(MdiTrading.resources.GetString("No data corresponding to the query"));
                        }
                        // Focus moves to the client-code box, so pressing Enter next filters this
                        // result instead of running the query again.
                        txtClientCode.Focus();
                    }
                }
                else
                {
                    MessageBox.Show(MdiTrading.ErrCodes.m_Errorcode[responseMessage.getDTOHeader().getErrorCode()], MdiTrading.AppName);
                }
                fgcOrderStatus.Redraw = Setting;
            }
            catch (Exception ex)
            {
                // Any exception, including a failed cast of the response, restores painting,
                // reports no data in the status bar and logs the message and stack trace.
                fgcOrderStatus.Redraw = Setting;
                frmMdi.SetStausMessage(MdiTrading.resources.GetString("No data corresponding to the query"));
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in SendQuery() in Orderstatus:" + ex.Message + ", Stack Trace:" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Appends one grid row for each result row with a non-zero net, and shows only the
        /// quantity columns whose checkbox is ticked. Callers must clear the grid and suspend
        /// painting first, as btnview_Click does.
        /// </summary>
        void filldata(System.Data.DataTable dt)
        {
            if (chkDPHolding.Checked)
            {
                fgcOrderStatus.set_ColHidden(fgcOrderStatus.ColumnCollection.IndexOf("DPQTY"), false);
            }
            else
            {
                fgcOrderStatus.set_ColHidden(fgcOrderStatus.ColumnCollection.IndexOf("DPQTY"), true);
            }

            if (chktodays.Checked)
            {
                fgcOrderStatus.set_ColHidden(fgcOrderStatus.ColumnCollection.IndexOf("INTRADAYNET"), false);
            }
            else
            {
                fgcOrderStatus.set_ColHidden(fgcOrderStatus.ColumnCollection.IndexOf("INTRADAYNET"), true);
            }

            if (chkUnsettled.Checked)
            {
                fgcOrderStatus.set_ColHidden(fgcOrderStatus.ColumnCollection.IndexOf("UNSETTLED"), false);
            }
            else
            {
                fgcOrderStatus.set_ColHidden(fgcOrderStatus.ColumnCollection.IndexOf("UNSETTLED"), true);
            }



            // Each row is resolved through its venue's helper. Rows whose venue is not in
            // CurrentExchanges are skipped entirely.
            foreach (System.Data.DataRow dr in dt.Rows)
            {
                int iVal1 = 0;
                int iVal2 = 0;
                int iVal3 = 0;
                int i = 0;
                ExchangeHelper ExgHelper = null;
                // Both codes are read as text; the helper turns the scrip code into symbol
                // details.
                string exchangeCode = dr["VENUECODE"].ToString();
                string t_scrip = dr["VENUESCRIPCODE"].ToString();


                if (MdiTrading.CurrentExchanges.ContainsKey(exchangeCode))
                {
                    ExgHelper = MdiTrading.CurrentExchanges[exchangeCode];
                }
                else
                {
                    continue;
                }


                // Security text joins the non-empty parts with slashes. For example, symbol ABC
                // with instrument FUTSTK and no other parts gives ABC/FUTSTK. Adding strike 100
                // and option type XY gives ABC/FUTSTK/100/XY. The expiry is upper-cased before it
                // is appended.
                SelectedSymbol rtSymbol = new SelectedSymbol();
                rtSymbol = ExgHelper.GetSymbolDetails(t_scrip);

                // The strike only has to parse for the > 0 test, and the original text is what
                // gets appended. A blank, zero or non-numeric strike is left out.
                double strikeprice;
                double.TryParse(rtSymbol.strStrike, out strikeprice);
                string symbolname = "";
                if (!rtSymbol.strSymbol.Equals(""))
                    symbolname += rtSymbol.strSymbol;

                if (!rtSymbol.strInstType.Equals(""))
                    symbolname += "/" + rtSymbol.strInstType;

                if (!rtSymbol.strExpDate.Equals(""))
                    symbolname += "/" + rtSymbol.strExpDate.ToUpper();


                if (strikeprice > 0)
                    symbolname += "/" + rtSymbol.strStrike;


                if (!rtSymbol.strOptType.Equals(""))
                    symbolname += "/" + rtSymbol.strOptType;




                // A blank or non-integer quantity counts as 0, because TryParse leaves its output
                // at 0 when parsing fails.
                int.TryParse(dr["DPQTY"].ToString(), out iVal1);
                int.TryParse(dr["UNSETTLED"].ToString(), out iVal2);
                int.TryParse(dr["INTRADAYNET"].ToString(), out iVal3);

               

                // Net is the sum of the ticked sources only. For example, DPQTY 100, UNSETTLED -40
                // and INTRADAYNET 25 with DP and Unsettled ticked gives 60. The three raw columns
                // are still written as received.
                if (chkDPHolding.Checked)
                {
                    i = i + iVal1;
                }

                if (chktodays.Checked)
                {
                    i = i + iVal3;
                }

                if (chkUnsettled.Checked)
                {
                    i = i + iVal2;
                }

                // A row whose net is exactly zero has nothing to close and is not listed.
                if (i != 0)
                {
                    fgcOrderStatus.AddItem("");
                    fgcOrderStatus.SetData(fgcOrderStatus.Rows - 1, "VENUECODE", dr["VENUECODE"].ToString());
                    fgcOrderStatus.SetData(fgcOrderStatus.Rows - 1, "USERCODE", dr["USERCODE"].ToString());
                    fgcOrderStatus.SetData(fgcOrderStatus.Rows - 1, "USERNAME", dr["USERNAME"].ToString());
                    // Every new row starts as Not Send; sendsquareofforder skips rows already
                    // marked Send.
                    fgcOrderStatus.SetData(fgcOrderStatus.Rows - 1, "Status", "Not Send");
                    fgcOrderStatus.SetData(fgcOrderStatus.Rows - 1, "DPQTY", dr["DPQTY"].ToString());
                    fgcOrderStatus.SetData(fgcOrderStatus.Rows - 1, "UNSETTLED", dr["UNSETTLED"].ToString());
                    fgcOrderStatus.SetData(fgcOrderStatus.Rows - 1, "INTRADAYNET", dr["INTRADAYNET"].ToString());
                    fgcOrderStatus.SetData(fgcOrderStatus.Rows - 1, "Net", i);
                    // The side shown is the closing side. A positive net gets Sell in red and a
                    // negative net gets Buy in blue, so -25 shows Buy. The row actions read this
                    // cell to choose the order direction.
                    CellRange range1 = fgcOrderStatus.GetCellRange(fgcOrderStatus.Rows - 1, fgcOrderStatus.ColumnCollection.IndexOf("BuySell"));
                    if (i > 0)
                    {
                        fgcOrderStatus.SetData(fgcOrderStatus.Rows - 1, "BuySell", "Sell");
                        range1.StyleNew.ForeColor = Color.Red;
                    }
                    else
                    {
                        fgcOrderStatus.SetData(fgcOrderStatus.Rows - 1, "BuySell", "Buy");
                        range1.StyleNew.ForeColor = Color.Blue;
                    }
                    // The contact columns and VenueScripCode are copied into the grid. The row
                    // actions later read VenueScripCode and VENUECODE back from it to resolve the
                    // security.
                    fgcOrderStatus.SetData(fgcOrderStatus.Rows - 1, "MOBILENO", dr["MOBILENO"].ToString());
                    fgcOrderStatus.SetData(fgcOrderStatus.Rows - 1, "EMAILID", dr["EMAILID"].ToString());
                    fgcOrderStatus.SetData(fgcOrderStatus.Rows - 1, "VenueScripCode", dr["VENUESCRIPCODE"].ToString());
                    fgcOrderStatus.SetData(fgcOrderStatus.Rows - 1, "Security", symbolname);
                    fgcOrderStatus.SetData(fgcOrderStatus.Rows - 1, "Series", dr["SERIES"].ToString());
                }





            }
        }

        /// <summary>
        /// Refills the grid from the rows picked by the trade-code filter, using the same per-row
        /// rules as the DataTable overload. Unlike that overload, it clears the grid and suspends
        /// painting itself. An empty selection leaves just the header row.
        /// </summary>
        void filldata(System.Data.DataRow[] dt)
        {

            if (dt.Length > 0)
            {
                fgcOrderStatus.Rows = 1;
                fgcOrderStatus.set_ColHidden(fgcOrderStatus.ColumnCollection.IndexOf("Status"), true);
                RedrawSettings Setting = fgcOrderStatus.Redraw;
                fgcOrderStatus.Redraw = RedrawSettings.False;
                if (chkDPHolding.Checked)
                {
                    fgcOrderStatus.set_ColHidden(fgcOrderStatus.ColumnCollection.IndexOf("DPQTY"), false);
                }
                else
                {
                    fgcOrderStatus.set_ColHidden(fgcOrderStatus.ColumnCollection.IndexOf("DPQTY"), true);
                }

                if (chktodays.Checked)
                {
                    fgcOrderStatus.set_ColHidden(fgcOrderStatus.ColumnCollection.IndexOf("INTRADAYNET"), false);
                }
                else
                {
                    fgcOrderStatus.set_ColHidden(fgcOrderStatus.ColumnCollection.IndexOf("INTRADAYNET"), true);
                }

                if (chkUnsettled.Checked)
                {
                    fgcOrderStatus.set_ColHidden(fgcOrderStatus.ColumnCollection.IndexOf("UNSETTLED"), false);
                }
                else
                {
                    fgcOrderStatus.set_ColHidden(fgcOrderStatus.ColumnCollection.IndexOf("UNSETTLED"), true);
                }



                // The net is computed with the current checkbox states, which can differ from the
                // ones sent with the query.
                foreach (System.Data.DataRow dr in dt)
                {
                    int iVal1 = 0;
                    int iVal2 = 0;
                    int iVal3 = 0;
                    int i = 0;
                    ExchangeHelper ExgHelper = null;
                    string exchangeCode = dr["VENUECODE"].ToString();
                    string t_scrip = dr["VENUESCRIPCODE"].ToString();


                    if (MdiTrading.CurrentExchanges.ContainsKey(exchangeCode))
                    {
                        ExgHelper = MdiTrading.CurrentExchanges[exchangeCode];
                    }
                    else
                    {
                        continue;
                    }


                    SelectedSymbol rtSymbol = new SelectedSymbol();
                    rtSymbol = ExgHelper.GetSymbolDetails(t_scrip);

                    double strikeprice;
                    double.TryParse(rtSymbol.strStrike, out strikeprice);
                    string symbolname = "";
                    if (!rtSymbol.strSymbol.Equals(""))
                        symbolname += rtSymbol.strSymbol;

                    if (!rtSymbol.strInstType.Equals(""))
                        symbolname += "/" + rtSymbol.strInstType;

                    if (!rtSymbol.strExpDate.Equals(""))
                        symbolname += "/" + rtSymbol.strExpDate.ToUpper();


                    if (strikeprice > 0)
                        symbolname += "/" + rtSymbol.strStrike;


                    if (!rtSymbol.strOptType.Equals(""))
                        symbolname += "/" + rtSymbol.strOptType;




                    int.TryParse(dr["DPQTY"].ToString(), out iVal1);
                    int.TryParse(dr["UNSETTLED"].ToString(), out iVal2);
                    int.TryParse(dr["INTRADAYNET"].ToString(), out iVal3);



                    if (chkDPHolding.Checked)
                    {
                        i = i + iVal1;
                    }

                    if (chktodays.Checked)
                    {
                        i = i + iVal3;
                    }

                    if (chkUnsettled.Checked)
                    {
                        i = i + iVal2;
                    }

                    if (i != 0)
                    {
                        fgcOrderStatus.AddItem("");
                        fgcOrderStatus.SetData(fgcOrderStatus.Rows - 1, "VENUECODE", dr["VENUECODE"].ToString());
                        fgcOrderStatus.SetData(fgcOrderStatus.Rows - 1, "USERCODE", dr["USERCODE"].ToString());
                        fgcOrderStatus.SetData(fgcOrderStatus.Rows - 1, "USERNAME", dr["USERNAME"].ToString());
                        fgcOrderStatus.SetData(fgcOrderStatus.Rows - 1, "Status", "Not Send");
                        fgcOrderStatus.SetData(fgcOrderStatus.Rows - 1, "DPQTY", dr["DPQTY"].ToString());
                        fgcOrderStatus.SetData(fgcOrderStatus.Rows - 1, "UNSETTLED", dr["UNSETTLED"].ToString());
                        fgcOrderStatus.SetData(fgcOrderStatus.Rows - 1, "INTRADAYNET", dr["INTRADAYNET"].ToString());
                        fgcOrderStatus.SetData(fgcOrderStatus.Rows - 1, "Net", i);
                        fgcOrderStatus.SetData(fgcOrderStatus.Rows - 1, "Net", i);
                        CellRange range1 = fgcOrderStatus.GetCellRange(fgcOrderStatus.Rows - 1, fgcOrderStatus.ColumnCollection.IndexOf("BuySell"));
                        if (i > 0)
                        {
                            fgcOrderStatus.SetData(fgcOrderStatus.Rows - 1, "BuySell", "Sell");
                            range1.StyleNew.ForeColor = Color.Red;
                        }
                        else
                        {
                            fgcOrderStatus.SetData(fgcOrderStatus.Rows - 1, "BuySell", "Buy");
                            range1.StyleNew.ForeColor = Color.Blue;
                        }
                        fgcOrderStatus.SetData(fgcOrderStatus.Rows - 1, "MOBILENO", dr["MOBILENO"].ToString());
                        fgcOrderStatus.SetData(fgcOrderStatus.Rows - 1, "EMAILID", dr["EMAILID"].ToString());
                        fgcOrderStatus.SetData(fgcOrderStatus.Rows - 1, "VenueScripCode", dr["VENUESCRIPCODE"].ToString());
                        fgcOrderStatus.SetData(fgcOrderStatus.Rows - 1, "Security", symbolname);
                        fgcOrderStatus.SetData(fgcOrderStatus.Rows - 1, "Series", dr["SERIES"].ToString());
                    }





                }
                // Painting is restored only in this branch, because the empty branch never
                // suspends it.
                fgcOrderStatus.Redraw = Setting;
            }
            else
            {
                // No trade code matched, so the grid is emptied back to its header row.
                fgcOrderStatus.Rows = 1;
                
            }
        }
        /// <summary>
        /// When the key matches the MDI portfolio menu shortcut, this opens the position of the
        /// current row's client on that row's venue. If the grid has no data rows, it opens the
        /// general position window instead. Returning true stops the key from reaching menus or
        /// controls.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Shows the client position for the portfolio menu shortcut
            if (keyData == frmMdi.mnuPortfolio.ShortcutKeys)
            {
                // A client to look up exists only when there is at least one data row.
                if (fgcOrderStatus.Rows > 1)
                {
                    int row = fgcOrderStatus.Row;
                    frmMdi.GetClientPosition(fgcOrderStatus.GetData(row, "USERCODE").ToString(), fgcOrderStatus.GetData(row, "VENUECODE").ToString(), false);
                }
                else
                {
                    frmMdi.mnuPosition_Click(null, null);
                }
                return true;    // Indicates that the keypress has been processed.
            }

            // Forward unprocessed keypresses to the system to handle.
            return base.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>
        /// Returns the selected row's symbol details with its client code attached, for callers
        /// outside this form. With no data row it returns an empty SelectedSymbol, and it returns
        /// null when the row's venue is not loaded, so callers must handle both cases.
        /// </summary>
        public SelectedSymbol GetIntraDaySymbol()
        {
            SelectedSymbol selSymbol = new SelectedSymbol();

            ExchangeHelper ExgHelper = null;
            if (fgcOrderStatus.Rows > 1 && fgcOrderStatus.Row>0)
            {
                string t_scrip = fgcOrderStatus.GetData(fgcOrderStatus.RowSel, "VenueScripCode").ToString();
                string exchangeCode = fgcOrderStatus.GetData(fgcOrderStatus.RowSel, "VENUECODE").ToString();
    
          
                 if (MdiTrading.CurrentExchanges.ContainsKey(exchangeCode))
                {
                    ExgHelper = MdiTrading.CurrentExchanges[exchangeCode];
                }
                else
                {
                    return null;
                }

                // strUserCode is overwritten with the row's client code so the caller knows whose
                // position the symbol belongs to.
                selSymbol = ExgHelper.GetSymbolDetails(t_scrip);
                selSymbol.strUserCode = fgcOrderStatus.GetData(fgcOrderStatus.RowSel, "USERCODE").ToString();
            }
            return selSymbol;
        }
        /// <summary>
        /// KeyPreview is on, so these keys reach the form before the focused control. Escape closes
        /// the form. Enter runs the query again, except in the client-code box, whose own KeyDown
        /// filters instead.
        /// </summary>
        private void symbolwiseholdingreport_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
            if (e.KeyCode == Keys.Return)
            {
                if (!txtClientCode.Focused)
                    btnview_Click(null, null);
            }
        }

        /// <summary>
        /// Context-menu export of the grid as it is currently filled, header row included.
        /// </summary>
        private void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExporttoExcel(fgcOrderStatus);
        }
        /// <summary>
        /// Asks for a target file and writes the grid to an .xls sheet named Orderbook, including
        /// the fixed header row. The process working directory is set back to the application path
        /// after saving or cancelling, because the file dialog can change it. Failures are only
        /// logged.
        /// </summary>
        private void ExporttoExcel(C1FlexGridClassic fgcGrid)
        {
            try
            {

                string strFileName = "";

                System.Windows.Forms.SaveFileDialog dlg = new System.Windows.Forms.SaveFileDialog();
                dlg.AddExtension = true;
                dlg.CheckPathExists = true;
                dlg.Filter = "Excel Workbooks (*.xls) | *.xls";
                dlg.OverwritePrompt = true;
                dlg.FileName = "Symbolwiseholdingreport";
                dlg.Title = "Save Excel Formatted Report";

                // Always true at this point, because strFileName was just set empty, so the dialog
                // is always shown.
                if (strFileName.Equals(""))
                {
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        strFileName = dlg.FileName;
                    }
                    else
                    {
                        System.Environment.CurrentDirectory = MdiTrading.AppPath;
                        return;
                    }
                }
                fgcGrid.SaveExcel(strFileName, "Orderbook", FileFlags.IncludeFixedCells);
                System.Environment.CurrentDirectory = MdiTrading.AppPath;
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Exprt to excel error in Order Status");
            }
        }

        /// <summary>
        /// Bound to both Activated and Deactivate, so every focus change inverts the flag.
        /// </summary>
        private void symbolwiseholdingreport_Activated(object sender, EventArgs e)
        {
            IsActiveSymbolwiseholding = !IsActiveSymbolwiseholding;

        }

        /// <summary>
        /// Enter filters the cached result to trade codes that start with the typed text; AB keeps
        /// AB01 and ABC but not XAB. Nothing happens until a View has returned rows.
        /// </summary>
        private void txtClientCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (dt != null && dt.Rows.Count > 0)
                {
                    // The text is escaped first so that wildcard and quote characters match
                    // literally. An empty box gives a bare % pattern that keeps every trade code
                    // present.
                    filldata(dt.Select("UserCode like '" + EscapeFilterValue(txtClientCode.Text.Trim()) + "%'"));
                }
            }
        }

        /// <summary>
        /// Escapes text for use as a LIKE value in a DataTable filter expression. Brackets,
        /// asterisk and percent are each wrapped in brackets so they match themselves, and a single
        /// quote is doubled so it stays inside the string literal. For example, A%B'C becomes
        /// A[%]B''C.
        /// </summary>
        private static string EscapeFilterValue(string value)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            foreach (char ch in value)
            {
                if (ch == '[' || ch == ']' || ch == '*' || ch == '%')
                    sb.Append('[').Append(ch).Append(']');
                else if (ch == '\'')
                    sb.Append("''");
                else
                    sb.Append(ch);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Rejects a space typed at the start of the box, so the symbol cannot begin with blanks;
        /// spaces later in the text are allowed.
        /// </summary>
        private void txtSymbol_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((sender as TextBox).SelectionStart == 0)
            {
                e.Handled = (e.KeyChar == (char)32);
                return;
            }
            else
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// Same leading-space rule, applied to the client-code filter box.
        /// </summary>
        private void txtClientCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((sender as TextBox).SelectionStart == 0)
            {
                e.Handled = (e.KeyChar == (char)32);
                return;
            }
            else
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// Double-clicking the BuySell cell opens an order form that closes that row's position.
        /// The side comes from the cell and the quantity is the net without its sign, so net -75
        /// opens a BUY for 75. Any exception is shown in a message box.
        /// </summary>
        private void fgcOrderStatus_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {   
                if (fgcOrderStatus.Rows > 1 && fgcOrderStatus.Row > 0 && fgcOrderStatus.Col== fgcOrderStatus.ColumnCollection.IndexOf("BuySell"))
                {
                    string exchangecode, venuescripcode, strBuySell, strNetQty, USERCODE;
                    // Each cell is read by column index; an empty cell makes ToString throw, which
                    // ends up in the message box below.
                    exchangecode = fgcOrderStatus.GetData(fgcOrderStatus.Row, fgcOrderStatus.ColumnCollection.IndexOf("VENUECODE")).ToString();
                    venuescripcode = fgcOrderStatus.GetData(fgcOrderStatus.Row, fgcOrderStatus.ColumnCollection.IndexOf("VenueScripCode")).ToString();
                    strBuySell = fgcOrderStatus.GetData(fgcOrderStatus.Row, fgcOrderStatus.ColumnCollection.IndexOf("BuySell")).ToString();
                    strNetQty = fgcOrderStatus.GetData(fgcOrderStatus.Row, fgcOrderStatus.ColumnCollection.IndexOf("Net")).ToString();
                    USERCODE = fgcOrderStatus.GetData(fgcOrderStatus.Row, fgcOrderStatus.ColumnCollection.IndexOf("USERCODE")).ToString();


                    // Only the minus sign is removed, turning the signed net into a positive
                    // quantity.
                    strNetQty = strNetQty.Replace("-", "").Trim();
                    ExchangeHelper ExgHelper = null;

                    if (MdiTrading.CurrentExchanges.ContainsKey(exchangecode))
                    {
                        ExgHelper = MdiTrading.CurrentExchanges[exchangecode];
                    }
                    else
                    {
                        return;
                    }

                    SelectedSymbol selSymbol = new SelectedSymbol();
                    selSymbol = ExgHelper.GetSymbolDetails(venuescripcode);
                    // A market-data record is built from the symbol details and completed by
                    // GetRIC. If it still has no scrip code afterwards, nothing opens.
                    CiRecord rec = new CiRecord(selSymbol.strSymbol);
                    rec.p_Exchange = selSymbol.strExchange;
                    rec.p_instType = selSymbol.strInstType;
                    rec.p_expDate = selSymbol.strExpDate;
                    rec.p_strikePrice = selSymbol.strStrike;
                    rec.p_optType = selSymbol.strOptType;
                    rec.p_strSeries = selSymbol.strSeries;



                    venuescripcode = ExgHelper.GetScripCode(selSymbol);
                    ExgHelper.GetRIC(ref rec, "FD");
                    if(rec.p_strScripcode.Equals(""))
                    {
                        return ;
                    }

                    // A cell holding anything other than Buy or Sell opens nothing.
                    if (strBuySell == "Buy")
                    {
                        setOrderDetails("BUY", fgcOrderStatus, strNetQty, rec, selSymbol, USERCODE);
                    }
                    else if (strBuySell == "Sell")
                    {
                        setOrderDetails("SELL", fgcOrderStatus, strNetQty, rec, selSymbol, USERCODE);
                    }
                }
            }
            catch (Exception ex) 
            {
                MessageBox.Show(ex.Message, MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

        }

        /// <summary>
        /// Fills an OrderInfo for a market DAY order on the selected row's venue and scrip, and
        /// opens that venue's order entry form pre-filled, without sending anything. It stops early
        /// when there is no selected data row, OMS is not ready, the venue is not loaded, the scrip
        /// code is empty, the network is down, a permission forbids the side, or the user is not a
        /// member of the venue.
        /// </summary>
        public void setOrderDetails(string buySell, C1FlexGridClassic flxGrid, string qty, CiRecord RecCiRecord, SelectedSymbol a_Symbol,string usercode)
        {
            if (flxGrid.Rows > 1 && flxGrid.RowSel > 0)
            {
                // Orders wait until the OMS link reports ready.
                if (!MdiTrading.b_OMSStatus)
                {
                    MessageBox.Show("Wait for a moment please...", MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    return;
                }

                CiRecord RecMktData = RecCiRecord;
                string strExchangeCode = "";
                string strVenueScripCode = "";
                string strProductType = "";

                #region Set scrip information for order entry
                // Venue and scrip code are read from the grid's RowSel, not from the record or
                // symbol passed in. A missing cell leaves the value empty, which then fails the
                // venue or scrip check below.
                if (flxGrid.GetData(flxGrid.RowSel, "VENUECODE") != null)
                {
                    strExchangeCode = flxGrid.GetData(flxGrid.RowSel, "VENUECODE").ToString();
                }

                if (flxGrid.GetData(flxGrid.RowSel, "VenueScripCode") != null)
                {
                    strVenueScripCode = flxGrid.GetData(flxGrid.RowSel, "VenueScripCode").ToString();
                }

                ExchangeHelper ExgHelper = null;

                if (MdiTrading.CurrentExchanges.ContainsKey(strExchangeCode))
                {
                    ExgHelper = MdiTrading.CurrentExchanges[strExchangeCode];
                }
                else
                {
                    return;
                }

                SelectedSymbol ObjSelectedSymbol = a_Symbol;


                if (string.IsNullOrEmpty (strVenueScripCode))
                {
                    MessageBox.Show("Invalid Security details found", MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    return;
                }

                OrderInfo dicOrderParams = new OrderInfo();
                // Price band values are copied only when the record has both field 72 and field
                // 73; 72 becomes the ceiling and 73 the floor.
                if (RecMktData != null && RecMktData.GetFieldByFid(73) != null && RecMktData.GetFieldByFid(72) != null)
                {
                    dicOrderParams.SetGetDprCeil = (RecMktData.GetFieldByFid(72).p_Data.ToString());
                    dicOrderParams.SetGetDprFloor = (RecMktData.GetFieldByFid(73).p_Data.ToString());
                }

                dicOrderParams.SetGetBuy_sell = buySell;
                // The order is entered by the logged-in user on behalf of the row's client code.
                dicOrderParams.SetGetOrdering_User_id = MdiTrading.UserDetails.m_UserCode;
                dicOrderParams.SetGetOrdering_client_id = usercode;
                dicOrderParams.SetGetExchange = strExchangeCode;
                dicOrderParams.SetGetLookup_symbol = a_Symbol.strSymbol;
                dicOrderParams.SetGetScripCode = strVenueScripCode;
                dicOrderParams.SetGetSeries = ObjSelectedSymbol.strSeries;
                // Market price condition with an empty price, valid for the day.
                dicOrderParams.SetGetTime_cond = OMSMessagingAPI.Messages.FieldType.MarketPhaseValue.DAY;
                dicOrderParams.SetGetProduct_type = strProductType;
                dicOrderParams.SetGetPrice_cond = OMSMessagingAPI.Messages.FieldType.PriceConditionValue.MKT;
                dicOrderParams.SetGetPrice = "";

                // A quantity that does not parse becomes 0.
                decimal iQty;
                decimal.TryParse(qty, out iQty);

                decimal iLot, iLotSize;
                // The lot size is looked up from the market-data record through the venue helper.
                string StrLotSize = ExgHelper.GetFOLotSize(RecMktData);
                decimal.TryParse(StrLotSize, out iLotSize);

                // Lots are the quantity divided by the lot size, with no rounding: 150 at lot size
                // 50 gives 3, and 75 gives 1.5. A missing or non-positive lot size falls back to 1
                // lot.
                if (iLotSize > 0)
                {
                    iLot = iQty / iLotSize;
                    dicOrderParams.SetGetLot = iLot.ToString();
                }
                else
                    dicOrderParams.SetGetLot = "1";

                // A zero quantity is not assigned, so OrderInfo keeps whatever quantity it already
                // holds.
                if (iQty > 0)
                    dicOrderParams.SetGetQty = iQty;

                // Derivative venues also carry instrument, expiry, strike and option parts. The
                // expiry must parse as a date or Convert.ToDateTime throws. A non-empty option
                // type needs at least two characters: the first is sent as call/put and the second
                // as style.
                if (ExgHelper.SetGetExgType.Equals("FO"))
                {
                    dicOrderParams.SetGetInstType = ObjSelectedSymbol.strInstType;
                    dicOrderParams.SetGetExpDate = Convert.ToDateTime(ObjSelectedSymbol.strExpDate.ToUpper().Trim()).Date.ToString();
                    dicOrderParams.SetGetStrikePrice = ObjSelectedSymbol.strStrike;
                    if (!ObjSelectedSymbol.strOptType.Equals(""))
                    {
                        dicOrderParams.SetGetCallPut = ObjSelectedSymbol.strOptType.Substring(0, 1);
                        dicOrderParams.SetGetStyle = ObjSelectedSymbol.strOptType.Substring(1, 1);
                    }
                }

                // Venues whose type is MF request depository settlement.
                if (ExgHelper.SetGetExgType.Equals("MF"))
                {
                    dicOrderParams.SetGetDepositorySettlement = "Y";
                }

                // Checked after the order is built but before any form is opened.
                if (!MdiTrading.ltOMSService.GetConnectionStatus())
                {
                    MessageBox.Show("Your network is disconnected.Kindly wait till it get connected", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // The per-exchange permission code gates every order opened from this screen. "V"
                // blocks all orders, and reports that the licence was exceeded when the exchange
                // is in the licence list. "B" blocks SELL, "S" blocks BUY, and "SO" blocks the
                // rest. An exchange with no entry passes through to the venue switch.
                if (MdiTrading.OrdPermissionsExgs.ContainsKey(dicOrderParams.SetGetExchange) && (MdiTrading.OrdPermissionsExgs[dicOrderParams.SetGetExchange]).Equals("V"))
                {
                    if (MdiTrading.m_ListVenueLicence.Contains(dicOrderParams.SetGetExchange))
                    {
                        frmMdi.SetStausMessage("License exceeded");
                        MessageBox.Show("License exceeded", MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        return;
                    }
                    else
                    {
                        frmMdi.SetStausMessage(MdiTrading.resources.GetString("View only terminal"));
                        return;
                    }
                }
                else if (buySell.Equals("SELL") && MdiTrading.OrdPermissionsExgs.ContainsKey(dicOrderParams.SetGetExchange) && (MdiTrading.OrdPermissionsExgs[dicOrderParams.SetGetExchange]).Equals("B"))
                {
                    frmMdi.SetStausMessage(MdiTrading.resources.GetString("No sell order permission"));
                    return;
                }
                else if (buySell.Equals("BUY") && MdiTrading.OrdPermissionsExgs.ContainsKey(dicOrderParams.SetGetExchange) && (MdiTrading.OrdPermissionsExgs[dicOrderParams.SetGetExchange]).Equals("S"))
                {
                    frmMdi.SetStausMessage(MdiTrading.resources.GetString("No buy order permission"));
                    return;
                }
                else if (MdiTrading.OrdPermissionsExgs.ContainsKey(strExchangeCode) && (MdiTrading.OrdPermissionsExgs[strExchangeCode]) == "SO")
                {
                    frmMdi.SetStausMessage("SquareOff only terminal");
                    return;
                }
                else
                {
                    // Each listed venue requires the user's membership and then shows and fills
                    // its own order form. An exchange not listed here falls through the switch and
                    // nothing opens.
                    switch (dicOrderParams.SetGetExchange)
                    {
                        case "NSE":
                            if (!MdiTrading.UserDetails.m_DictionaryVenue.ContainsKey("NSE"))
                            {
                                frmMdi.SetStausMessage(MdiTrading.resources.GetString("No venue membership"));
                                return;
                            }
                            else
                            {
                                // A product type is filled in per venue only when it is still unset
                                // (0). MSM gets no default, so its form receives the empty
                                // product type.
                                if ((int)dicOrderParams.SetGetProduct_type == 0)
                                    dicOrderParams.SetGetProduct_type = OMSMessagingAPI.Messages.FieldType.ProductTypeValue.CASH;
                                frmMdi.OrderFormShow(frmMdi.OrderfrmNSE);
                                frmMdi.OrderfrmNSE.FillOrder(false, dicOrderParams, false);
                            }
                            break;

                        case "BSE":
                            if (!MdiTrading.UserDetails.m_DictionaryVenue.ContainsKey("BSE"))
                            {
                                frmMdi.SetStausMessage(MdiTrading.resources.GetString("No venue membership"));
                                return;
                            }
                            else
                            {
                                if ((int)dicOrderParams.SetGetProduct_type == 0)
                                    dicOrderParams.SetGetProduct_type = OMSMessagingAPI.Messages.FieldType.ProductTypeValue.CASH;
                                frmMdi.OrderFormShow(frmMdi.OrderfrmBSE);
                                frmMdi.OrderfrmBSE.FillOrder(false, dicOrderParams, false);
                            }
                            break;

                        case "NSEFO":
                            if (!MdiTrading.UserDetails.m_DictionaryVenue.ContainsKey("NSEFO"))
                            {
                                frmMdi.SetStausMessage(MdiTrading.resources.GetString("No venue membership"));
                                return;
                            }
                            else
                            {
                                if ((int)dicOrderParams.SetGetProduct_type == 0)
                                    dicOrderParams.SetGetProduct_type = OMSMessagingAPI.Messages.FieldType.ProductTypeValue.FAO;
                                frmMdi.OrderFormShow(frmMdi.OrderfrmNSEFO);
                                frmMdi.OrderfrmNSEFO.FillOrder(false, dicOrderParams, false);
                            }
                            break;

                        case "NMCE":
                            if (!MdiTrading.UserDetails.m_DictionaryVenue.ContainsKey("NMCE"))
                            {
                                frmMdi.SetStausMessage(MdiTrading.resources.GetString("No venue membership"));
                                return;
                            }
                            else
                            {
                                if ((int)dicOrderParams.SetGetProduct_type == 0)
                                    dicOrderParams.SetGetProduct_type = OMSMessagingAPI.Messages.FieldType.ProductTypeValue.COMMODITY;
                                frmMdi.OrderFormShow(frmMdi.OrderfrmNMCE);
                                frmMdi.OrderfrmNMCE.FillOrder(false, dicOrderParams, false);
                            }
                            break;

                        case "NCDEX":
                            if (!MdiTrading.UserDetails.m_DictionaryVenue.ContainsKey("NCDEX"))
                            {
                                frmMdi.SetStausMessage(MdiTrading.resources.GetString("No venue membership"));
                                return;
                            }
                            else
                            {
                                if ((int)dicOrderParams.SetGetProduct_type == 0)
                                    dicOrderParams.SetGetProduct_type = OMSMessagingAPI.Messages.FieldType.ProductTypeValue.COMMODITY;
                                frmMdi.OrderFormShow(frmMdi.OrderfrmNCDEX);
                                frmMdi.OrderfrmNCDEX.FillOrder(false, dicOrderParams, false);
                            }
                            break;

                        case "BSEFO":
                            if (!MdiTrading.UserDetails.m_DictionaryVenue.ContainsKey("BSEFO"))
                            {
                                frmMdi.SetStausMessage(MdiTrading.resources.GetString("No venue membership"));
                                return;
                            }
                            else
                            {
                                if ((int)dicOrderParams.SetGetProduct_type == 0)
                                    dicOrderParams.SetGetProduct_type = OMSMessagingAPI.Messages.FieldType.ProductTypeValue.FAO;
                                frmMdi.OrderFormShow(frmMdi.OrderfrmBSEFO);
                                frmMdi.OrderfrmBSEFO.FillOrder(false, dicOrderParams, false);
                            }
                            break;
                        case "NSECD":
                            if (!MdiTrading.UserDetails.m_DictionaryVenue.ContainsKey("NSECD"))
                            {
                                frmMdi.SetStausMessage(MdiTrading.resources.GetString("No venue membership"));
                                return;
                            }
                            else
                            {
                                if ((int)dicOrderParams.SetGetProduct_type == 0)
                                    dicOrderParams.SetGetProduct_type = OMSMessagingAPI.Messages.FieldType.ProductTypeValue.FAO;
                                frmMdi.OrderFormShow(frmMdi.OrderfrmNSECD);
                                frmMdi.OrderfrmNSECD.FillOrder(false, dicOrderParams, false);
                            }
                            break;
                        case "MCXSX":
                            if (!MdiTrading.UserDetails.m_DictionaryVenue.ContainsKey("MCXSX"))
                            {
                                frmMdi.SetStausMessage(MdiTrading.resources.GetString("No venue membership"));
                                return;
                            }
                            else
                            {
                                if ((int)dicOrderParams.SetGetProduct_type == 0)
                                    dicOrderParams.SetGetProduct_type = OMSMessagingAPI.Messages.FieldType.ProductTypeValue.FAO;
                                frmMdi.OrderFormShow(frmMdi.OrderfrmMCXSX);
                                frmMdi.OrderfrmMCXSX.FillOrder(false, dicOrderParams, false);
                            }
                            break;
                        case "MCX":
                            if (!MdiTrading.UserDetails.m_DictionaryVenue.ContainsKey("MCX"))
                            {
                                frmMdi.SetStausMessage(MdiTrading.resources.GetString("No venue membership"));
                                return;
                            }
                            else
                            {
                                if ((int)dicOrderParams.SetGetProduct_type == 0)
                                    dicOrderParams.SetGetProduct_type = OMSMessagingAPI.Messages.FieldType.ProductTypeValue.COMMODITY;
                                frmMdi.OrderFormShow(frmMdi.OrderfrmMCX);
                                frmMdi.OrderfrmMCX.FillOrder(false, dicOrderParams, false);
                            }
                            break;
                        case "NSEMF":
                            if (!MdiTrading.UserDetails.m_DictionaryVenue.ContainsKey("NSEMF"))
                            {
                                frmMdi.SetStausMessage(MdiTrading.resources.GetString("No venue membership"));
                                return;
                            }
                            else
                            {
                                if ((int)dicOrderParams.SetGetProduct_type == 0)
                                    dicOrderParams.SetGetProduct_type = OMSMessagingAPI.Messages.FieldType.ProductTypeValue.CASH;
                                frmMdi.OrderFormShow(frmMdi.OrderfrmNSEMF);

                                frmMdi.OrderfrmNSEMF.FillOrder(false, dicOrderParams, false);
                            }
                            break;
                        case "DGCX":
                            if (!MdiTrading.UserDetails.m_DictionaryVenue.ContainsKey("DGCX"))
                            {
                                frmMdi.SetStausMessage(MdiTrading.resources.GetString("No venue membership"));
                                return;
                            }
                            else
                            {
                                if ((int)dicOrderParams.SetGetProduct_type == 0)
                                    dicOrderParams.SetGetProduct_type = OMSMessagingAPI.Messages.FieldType.ProductTypeValue.CASH;
                                frmMdi.OrderFormShow(frmMdi.OrderfrmDGCX);
                                frmMdi.OrderfrmDGCX.FillOrder(false, dicOrderParams, false);
                            }
                            break;
                        case "MCXSXFO":
                            if (!MdiTrading.UserDetails.m_DictionaryVenue.ContainsKey("MCXSXFO"))
                            {
                                frmMdi.SetStausMessage(MdiTrading.resources.GetString("No venue membership"));
                                return;
                            }
                            else
                            {
                                if ((int)dicOrderParams.SetGetProduct_type == 0)
                                    dicOrderParams.SetGetProduct_type = OMSMessagingAPI.Messages.FieldType.ProductTypeValue.FAO;
                                frmMdi.OrderFormShow(frmMdi.OrderfrmMCXSXFO);
                                frmMdi.OrderfrmMCXSXFO.FillOrder(false, dicOrderParams, false);
                            }
                            break;
                        case "MCXSXCM":
                            if (!MdiTrading.UserDetails.m_DictionaryVenue.ContainsKey("MCXSXCM"))
                            {
                                frmMdi.SetStausMessage(MdiTrading.resources.GetString("No venue membership"));
                                return;
                            }
                            else
                            {
                                if ((int)dicOrderParams.SetGetProduct_type == 0)
                                    dicOrderParams.SetGetProduct_type = OMSMessagingAPI.Messages.FieldType.ProductTypeValue.CASH;
                                frmMdi.OrderFormShow(frmMdi.OrderfrmMCXSXCM);
                                frmMdi.OrderfrmMCXSXCM.FillOrder(false, dicOrderParams, false);
                            }
                            break;
                        case "MSM":
                            if (!MdiTrading.UserDetails.m_DictionaryVenue.ContainsKey("MSM"))
                            {
                                frmMdi.SetStausMessage(MdiTrading.resources.GetString("No venue membership"));
                                return;
                            }
                            else
                            {
                                frmMdi.OrderFormShow(frmMdi.OrderfrmMSM);
                                frmMdi.OrderfrmMSM.FillOrder(false, dicOrderParams, false);
                            }
                            break;
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// Context-menu square-off for the current row, from any column. It follows the same path
        /// as double-clicking the BuySell cell, so the side and the unsigned net both come from the
        /// row.
        /// </summary>
        private void squareOffToolStripMenuItem_Click(object sender, EventArgs e)
        {

            try
            {
                if (fgcOrderStatus.Rows > 1 && fgcOrderStatus.Row > 0)
                {
                    string exchangecode, venuescripcode, strBuySell, strNetQty, USERCODE;
                    exchangecode = fgcOrderStatus.GetData(fgcOrderStatus.Row, fgcOrderStatus.ColumnCollection.IndexOf("VENUECODE")).ToString();
                    venuescripcode = fgcOrderStatus.GetData(fgcOrderStatus.Row, fgcOrderStatus.ColumnCollection.IndexOf("VenueScripCode")).ToString();
                    strBuySell = fgcOrderStatus.GetData(fgcOrderStatus.Row, fgcOrderStatus.ColumnCollection.IndexOf("BuySell")).ToString();
                    strNetQty = fgcOrderStatus.GetData(fgcOrderStatus.Row, fgcOrderStatus.ColumnCollection.IndexOf("Net")).ToString();
                    USERCODE = fgcOrderStatus.GetData(fgcOrderStatus.Row, fgcOrderStatus.ColumnCollection.IndexOf("USERCODE")).ToString();
                    
                    ExchangeHelper ExgHelper = null;

                    if (MdiTrading.CurrentExchanges.ContainsKey(exchangecode))
                    {
                        ExgHelper = MdiTrading.CurrentExchanges[exchangecode];
                    }
                    else
                    {
                        return;
                    }

                    SelectedSymbol selSymbol = new SelectedSymbol();
                    selSymbol = ExgHelper.GetSymbolDetails(venuescripcode);
                    strNetQty = strNetQty.Replace("-", "").Trim();
                    CiRecord rec = new CiRecord(selSymbol.strSymbol);
                    rec.p_Exchange = selSymbol.strExchange;
                    rec.p_instType = selSymbol.strInstType;
                    rec.p_expDate = selSymbol.strExpDate;
                    rec.p_strikePrice = selSymbol.strStrike;
                    rec.p_optType = selSymbol.strOptType;
                    rec.p_strSeries = selSymbol.strSeries;


                    venuescripcode = ExgHelper.GetScripCode(selSymbol);
                    ExgHelper.GetRIC(ref rec, "FD");
                    if (rec.p_strScripcode.Equals(""))
                    {
                        return;
                    }



                    if (strBuySell == "Buy")
                    {
                        setOrderDetails("BUY", fgcOrderStatus, strNetQty, rec, selSymbol, USERCODE);
                    }
                    else if (strBuySell == "Sell")
                    {
                        setOrderDetails("SELL", fgcOrderStatus, strNetQty, rec, selSymbol, USERCODE);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Opens a BUY form for the current row whatever its BuySell cell says, using the net's
        /// magnitude as the quantity.
        /// </summary>
        private void buyToolStripMenuItem_Click(object sender, EventArgs e)
        {

            try
            {
                if (fgcOrderStatus.Rows > 1 && fgcOrderStatus.Row > 0)
                {
                    string exchangecode, venuescripcode, strBuySell, strNetQty, USERCODE;
                    exchangecode = fgcOrderStatus.GetData(fgcOrderStatus.Row, fgcOrderStatus.ColumnCollection.IndexOf("VENUECODE")).ToString();
                    venuescripcode = fgcOrderStatus.GetData(fgcOrderStatus.Row, fgcOrderStatus.ColumnCollection.IndexOf("VenueScripCode")).ToString();
                    strBuySell = fgcOrderStatus.GetData(fgcOrderStatus.Row, fgcOrderStatus.ColumnCollection.IndexOf("BuySell")).ToString();
                    strNetQty = fgcOrderStatus.GetData(fgcOrderStatus.Row, fgcOrderStatus.ColumnCollection.IndexOf("Net")).ToString();
                    USERCODE = fgcOrderStatus.GetData(fgcOrderStatus.Row, fgcOrderStatus.ColumnCollection.IndexOf("USERCODE")).ToString();

                    ExchangeHelper ExgHelper = null;

                    if (MdiTrading.CurrentExchanges.ContainsKey(exchangecode))
                    {
                        ExgHelper = MdiTrading.CurrentExchanges[exchangecode];
                    }
                    else
                    {
                        return;
                    }

                    SelectedSymbol selSymbol = new SelectedSymbol();
                    selSymbol = ExgHelper.GetSymbolDetails(venuescripcode);
                    strNetQty = strNetQty.Replace("-", "").Trim();
                    CiRecord rec = new CiRecord(selSymbol.strSymbol);
                    rec.p_Exchange = selSymbol.strExchange;
                    rec.p_instType = selSymbol.strInstType;
                    rec.p_expDate = selSymbol.strExpDate;
                    rec.p_strikePrice = selSymbol.strStrike;
                    rec.p_optType = selSymbol.strOptType;
                    rec.p_strSeries = selSymbol.strSeries;

                    venuescripcode = ExgHelper.GetScripCode(selSymbol);
                    ExgHelper.GetRIC(ref rec, "FD");
                    if (rec.p_strScripcode.Equals(""))
                    {
                        return;
                    }

                    setOrderDetails("BUY", fgcOrderStatus, strNetQty, rec, selSymbol, USERCODE);

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Opens a SELL form for the current row whatever its BuySell cell says, using the net's
        /// magnitude as the quantity.
        /// </summary>
        private void sellToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (fgcOrderStatus.Rows > 1 && fgcOrderStatus.Row > 0)
                {
                    string exchangecode, venuescripcode, strBuySell, strNetQty, USERCODE;
                    exchangecode = fgcOrderStatus.GetData(fgcOrderStatus.Row, fgcOrderStatus.ColumnCollection.IndexOf("VENUECODE")).ToString();
                    venuescripcode = fgcOrderStatus.GetData(fgcOrderStatus.Row, fgcOrderStatus.ColumnCollection.IndexOf("VenueScripCode")).ToString();
                    strBuySell = fgcOrderStatus.GetData(fgcOrderStatus.Row, fgcOrderStatus.ColumnCollection.IndexOf("BuySell")).ToString();
                    strNetQty = fgcOrderStatus.GetData(fgcOrderStatus.Row, fgcOrderStatus.ColumnCollection.IndexOf("Net")).ToString();
                    USERCODE = fgcOrderStatus.GetData(fgcOrderStatus.Row, fgcOrderStatus.ColumnCollection.IndexOf("USERCODE")).ToString();

                    ExchangeHelper ExgHelper = null;

                    if (MdiTrading.CurrentExchanges.ContainsKey(exchangecode))
                    {
                        ExgHelper = MdiTrading.CurrentExchanges[exchangecode];
                    }
                    else
                    {
                        return;
                    }

                    SelectedSymbol selSymbol = new SelectedSymbol();
                    selSymbol = ExgHelper.GetSymbolDetails(venuescripcode);
                    strNetQty = strNetQty.Replace("-", "").Trim();
                    CiRecord rec = new CiRecord(selSymbol.strSymbol);
                    rec.p_Exchange = selSymbol.strExchange;
                    rec.p_instType = selSymbol.strInstType;
                    rec.p_expDate = selSymbol.strExpDate;
                    rec.p_strikePrice = selSymbol.strStrike;
                    rec.p_optType = selSymbol.strOptType;
                    rec.p_strSeries = selSymbol.strSeries;

                    venuescripcode = ExgHelper.GetScripCode(selSymbol);
                    ExgHelper.GetRIC(ref rec, "FD");
                    if (rec.p_strScripcode.Equals(""))
                    {
                        return;
                    }

                    setOrderDetails("SELL", fgcOrderStatus, strNetQty, rec, selSymbol, USERCODE);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Sends a market order for one grid row through m_Order without opening a form, then marks
        /// the row Send. It runs on the UI thread, posted by preparesqofforders. A row already
        /// marked Send is skipped. Any exception is logged and leaves the row as Not Send, so a
        /// later run tries it again.
        /// </summary>
        private void sendsquareofforder(int rownum)
        {
            try
            {
                // The Status cell holds text; only an exact Send skips the row.
                if ("Send".Equals(fgcOrderStatus.GetData(rownum, "Status")))
                    return;
                string exchangecode, venuescripcode, strBuySell, strNetQty, USERCODE;
                exchangecode = fgcOrderStatus.GetData(rownum, fgcOrderStatus.ColumnCollection.IndexOf("VENUECODE")).ToString();
                venuescripcode = fgcOrderStatus.GetData(rownum, fgcOrderStatus.ColumnCollection.IndexOf("VenueScripCode")).ToString();
                strBuySell = fgcOrderStatus.GetData(rownum, fgcOrderStatus.ColumnCollection.IndexOf("BuySell")).ToString();
                strNetQty = fgcOrderStatus.GetData(rownum, fgcOrderStatus.ColumnCollection.IndexOf("Net")).ToString();
                USERCODE = fgcOrderStatus.GetData(rownum, fgcOrderStatus.ColumnCollection.IndexOf("USERCODE")).ToString();

                ExchangeHelper ExgHelper = null;

                // A row whose venue is not loaded is left as Not Send and nothing is logged.
                if (MdiTrading.CurrentExchanges.ContainsKey(exchangecode))
                {
                    ExgHelper = MdiTrading.CurrentExchanges[exchangecode];
                }
                else
                {
                    return;
                }




                SelectedSymbol rtSymbol = new SelectedSymbol();
                rtSymbol = ExgHelper.GetSymbolDetails(venuescripcode);

                OrderInfo sendOrderInfo = new OrderInfo();
                // Both the login and the ordering user are the logged-in user; the client comes
                // from the row's USERCODE.
                sendOrderInfo.SetGetLogin_id = MdiTrading.UserDetails.m_UserCode;
                sendOrderInfo.SetGetOrdering_User_id = MdiTrading.UserDetails.m_UserCode;
                string scripSecName = rtSymbol.strSymbol.ToUpper().Trim();
                string strSeries = rtSymbol.strSeries;
             
               
                // The side follows the BuySell cell: Buy maps to BUY and anything else to SELL.
                if (strBuySell == "Buy")
                {
                    sendOrderInfo.SetGetBuy_sell = OMSMessagingAPI.Messages.FieldType.BuySellValues.BUY;
                }
                else
                {
                    sendOrderInfo.SetGetBuy_sell = OMSMessagingAPI.Messages.FieldType.BuySellValues.SELL;
                }

                sendOrderInfo.SetGetExchange = rtSymbol.strExchange;

              

                // Product type by venue: NSE and BSE send CASH; MCX, NMCE and NCDEX send
                // COMMODITY; every other venue sends FAO. The segment below uses a different list,
                // so MCXSXCM goes out as FAO in segment CM, and MCX as COMMODITY in segment FO.
                if (sendOrderInfo.SetGetExchange == "NSE" || sendOrderInfo.SetGetExchange == "BSE")
                {
                    sendOrderInfo.SetGetProduct_type = "CASH";
                } 
                else if (sendOrderInfo.SetGetExchange == "MCX" || sendOrderInfo.SetGetExchange == "NMCE" || sendOrderInfo.SetGetExchange == "NCDEX")
                {
                    sendOrderInfo.SetGetProduct_type = "COMMODITY";
                }

                else
                {
                    sendOrderInfo.SetGetProduct_type = "FAO";
                }


                // The quantity is the net without its sign, so -250 becomes 250.
                sendOrderInfo.SetGetQty = strNetQty.Replace("-", "").Trim();
                

              



                // Price 0 with price condition MKT, IOC off and DAY validity makes this a plain
                // market order for the day.
                sendOrderInfo.SetGetPrice = "0";
                sendOrderInfo.SetGetTriggerPrice = "";

                
               
                
                
                sendOrderInfo.SetGetPrice_cond = "MKT";
               
  
                sendOrderInfo.SetGetLookup_symbol = scripSecName;
                sendOrderInfo.SetGetSeries = strSeries;
                sendOrderInfo.SetGetOrdering_client_id = USERCODE;
                sendOrderInfo.SetGetbIOC = "False";
                sendOrderInfo.SetGetClient_type = "CLI";
                sendOrderInfo.SetGetParticipant_id = "";
                sendOrderInfo.SetGetDiscQty = "";
                sendOrderInfo.SetGetTime_cond = "DAY";
                sendOrderInfo.SetGetSendOrderType = 1;


                // Role IDs of 60 and above use the FLIP_CC channel, and lower ones use
                // FLIP_THICK_TRD. A non-numeric role ID makes int.Parse throw, and the row is
                // logged as failed.
                if (int.Parse(MdiTrading.UserDetails.SetGetRoleID) >= 60)
                {
                    sendOrderInfo.SetGetChannel = OMSMessagingAPI.Messages.FieldType.ChannelValue.FLIP_CC;
                }
                else
                {
                    sendOrderInfo.SetGetChannel = OMSMessagingAPI.Messages.FieldType.ChannelValue.FLIP_THICK_TRD;
                }

                // Segment CM for NSE, BSE and MCXSXCM, and FO for every other venue.
                if (sendOrderInfo.SetGetExchange == "NSE" || sendOrderInfo.SetGetExchange == "BSE" || sendOrderInfo.SetGetExchange == "MCXSXCM")
                {
                    sendOrderInfo.SetGetSegment = OMSMessagingAPI.Messages.FieldType.SegmentValue.CM;
                }
                else
                {
                    sendOrderInfo.SetGetSegment = OMSMessagingAPI.Messages.FieldType.SegmentValue.FO;
                }


           
           


                // The scrip code is recomputed from the resolved symbol instead of being taken
                // from the grid cell.
                sendOrderInfo.SetGetScripCode = ExgHelper.GetScripCode(rtSymbol);
                sendOrderInfo.SetGetCustodianID = "";
                sendOrderInfo.SetGetInstType = rtSymbol.strInstType;
                sendOrderInfo.SetGetExpDate = rtSymbol.strExpDate;
                sendOrderInfo.SetGetStrikePrice = rtSymbol.strStrike;
                // A non-empty option type is trimmed and split as in setOrderDetails. Fewer than
                // two characters throws, so the row is not sent.
                if (rtSymbol.strOptType != "")
                {
                    sendOrderInfo.SetGetCallPut = rtSymbol.strOptType.Trim().Substring(0, 1);
                    sendOrderInfo.SetGetStyle = rtSymbol.strOptType.Trim().Substring(1, 1);
                }


                // Status changes to Send only after SendBulkOrders returns without throwing.
                m_Order.SendBulkOrders(sendOrderInfo);
                fgcOrderStatus.SetData(rownum, "Status", "Send");
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in Sending Square off orders " + ex.Message + " , Stack Trace : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Worker body for Square-off All. It posts one sendsquareofforder call per data row onto
        /// the UI thread and then signals squareoffevents. The event is set in finally, so the
        /// waiting click handler is released even if posting throws. The signal marks the end of
        /// posting, not of sending.
        /// </summary>
        private void preparesqofforders()
        {
            // A fresh event for each run, left unsignalled until the loop ends.
            squareoffevents = new ManualResetEvent(false);
            squareoffevents.Reset();

            try
            {
                // Posting is skipped once the form has been disposed, because BeginInvoke needs a
                // live window handle.
                if (!this.IsDisposed)
                {
                    // Row 0 is the header. The row count is read on this thread as the loop runs,
                    // and each data row present is posted once.
                    for (int i = 1; i < fgcOrderStatus.Rows; i++)
                    {
                        DoUpdateDelegate up1 = new DoUpdateDelegate(sendsquareofforder);
                        // BeginInvoke returns at once, so the loop only posts the calls; each
                        // sendsquareofforder runs later on the UI thread with its own row number.
                        this.BeginInvoke(up1, new object[] { i });
                    }
                }
            }
            finally
            {
                squareoffevents.Set();
            }
        }

        /// <summary>
        /// Signature used to post a row number to sendsquareofforder through BeginInvoke.
        /// </summary>
        private delegate void DoUpdateDelegate(int i);
        /// <summary>
        /// This sends market orders for every listed row not yet sent, without confirmation. The button stays
        /// disabled while the rows are queued.
        /// </summary>
        private void btsqoffall_Click(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    // The Status column is shown so each row's Not Send or Send result is visible.
                    fgcOrderStatus.set_ColHidden(fgcOrderStatus.ColumnCollection.IndexOf("Status"), false);
                    btsqoffall.Enabled = false;
                    // A new OMSWrapper for each run; every sendsquareofforder call uses whichever
                    // instance is current when it runs.
                    m_Order = new OMSWrapper();
                    if (squareoffthread != null)
                    {
                        // A worker that is still Running is left alone and no new one starts.
                        if (squareoffthread.ThreadState != ThreadState.Running)
                        {
                            squareoffthread = new Thread(new ThreadStart(preparesqofforders));
                            squareoffthread.Start();
                        }

                    }
                    else
                    {
                        squareoffthread = new Thread(new ThreadStart(preparesqofforders));
                        squareoffthread.Start();

                    }
                    // Blocks the UI thread until the worker has posted every row, then re-enables
                    // the button.
                    squareoffevents.WaitOne();
                    btsqoffall.Enabled = true;

                }
                catch
                {
                }
            }
            finally
            {
                // Re-enables the button on every path, including after exceptions that the empty
                // catch discards.
                btsqoffall.Enabled = true;
            }
        }

        /// <summary>
        /// The context menu is enabled only when the grid has at least one data row.
        /// </summary>
        private void fgcOrderStatus_MouseDown(object sender, MouseEventArgs e)
        {
            if (fgcOrderStatus.Rows > 1) contextMenuStrip1.Enabled = true;
            else contextMenuStrip1.Enabled = false;
        }
        /// <summary>
        /// Disposes the designer's components container, which owns the context menu, and then the
        /// form itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. The grid's 14 columns and their names come from the form's
        /// resources, and the code addresses them by name. The segment list order matters because
        /// Load selects index 0. The form handles keys with KeyPreview on, and one handler is bound
        /// to both Activated and Deactivate.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(symbolwiseholdingreport));
            this.chkDPHolding = new System.Windows.Forms.CheckBox();
            this.chkUnsettled = new System.Windows.Forms.CheckBox();
            this.chktodays = new System.Windows.Forms.CheckBox();
            this.cmbSegment = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtSymbol = new System.Windows.Forms.TextBox();
            this.btnview = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.fgcOrderStatus = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.squareOffToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.buyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sellToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToExcelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.txtClientCode = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btsqoffall = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcOrderStatus)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkDPHolding
            // 
            this.chkDPHolding.AutoSize = true;
            this.chkDPHolding.Checked = true;
            this.chkDPHolding.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDPHolding.Location = new System.Drawing.Point(8, 13);
            this.chkDPHolding.Name = "chkDPHolding";
            this.chkDPHolding.Size = new System.Drawing.Size(80, 17);
            this.chkDPHolding.TabIndex = 0;
            this.chkDPHolding.Text = "DP Holding";
            this.chkDPHolding.UseVisualStyleBackColor = true;
            // 
            // chkUnsettled
            // 
            this.chkUnsettled.AutoSize = true;
            this.chkUnsettled.Location = new System.Drawing.Point(94, 13);
            this.chkUnsettled.Name = "chkUnsettled";
            this.chkUnsettled.Size = new System.Drawing.Size(71, 17);
            this.chkUnsettled.TabIndex = 1;
            this.chkUnsettled.Text = "Unsettled";
            this.chkUnsettled.UseVisualStyleBackColor = true;
            // 
            // chktodays
            // 
            this.chktodays.AutoSize = true;
            this.chktodays.Location = new System.Drawing.Point(171, 13);
            this.chktodays.Name = "chktodays";
            this.chktodays.Size = new System.Drawing.Size(61, 17);
            this.chktodays.TabIndex = 2;
            this.chktodays.Text = "Todays";
            this.chktodays.UseVisualStyleBackColor = true;
            // 
            // cmbSegment
            // 
            this.cmbSegment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSegment.FormattingEnabled = true;
            this.cmbSegment.Items.AddRange(new object[] {
            "CM",
            "FO",
            "CD",
            "Commodity"});
            this.cmbSegment.Location = new System.Drawing.Point(299, 22);
            this.cmbSegment.Name = "cmbSegment";
            this.cmbSegment.Size = new System.Drawing.Size(121, 21);
            this.cmbSegment.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(245, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Segment";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(428, 26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Symbol";
            // 
            // txtSymbol
            // 
            this.txtSymbol.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtSymbol.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txtSymbol.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSymbol.Location = new System.Drawing.Point(474, 23);
            this.txtSymbol.Name = "txtSymbol";
            this.txtSymbol.Size = new System.Drawing.Size(88, 20);
            this.txtSymbol.TabIndex = 3;
            this.txtSymbol.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSymbol_KeyPress);
            // 
            // btnview
            // 
            this.btnview.Location = new System.Drawing.Point(576, 22);
            this.btnview.Name = "btnview";
            this.btnview.Size = new System.Drawing.Size(72, 23);
            this.btnview.TabIndex = 4;
            this.btnview.Text = "View";
            this.btnview.UseVisualStyleBackColor = true;
            this.btnview.Click += new System.EventHandler(this.btnview_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chktodays);
            this.groupBox1.Controls.Add(this.chkDPHolding);
            this.groupBox1.Controls.Add(this.chkUnsettled);
            this.groupBox1.Location = new System.Drawing.Point(7, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(236, 39);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // fgcOrderStatus
            // 
            this.fgcOrderStatus.AutoResize = false;
            this.fgcOrderStatus.BackColorBkg = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.fgcOrderStatus.BackColorFixed = System.Drawing.Color.DarkGray;
            this.fgcOrderStatus.BackColorSel = System.Drawing.Color.LightGreen;
            this.fgcOrderStatus.Cols = 14;
            this.fgcOrderStatus.ColumnInfo = resources.GetString("fgcOrderStatus.ColumnInfo");
            this.fgcOrderStatus.ContextMenuStrip = this.contextMenuStrip1;
            this.fgcOrderStatus.ExplorerBar = C1.Win.C1FlexGrid.Classic.ExplorerBarSettings.None;
            this.fgcOrderStatus.ExtendLastCol = true;
            this.fgcOrderStatus.FixedCols = 0;
            this.fgcOrderStatus.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgcOrderStatus.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fgcOrderStatus.ForeColorSel = System.Drawing.SystemColors.ControlDarkDark;
            this.fgcOrderStatus.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.fgcOrderStatus.Location = new System.Drawing.Point(3, 83);
            this.fgcOrderStatus.Name = "fgcOrderStatus";
            this.fgcOrderStatus.NodeClosedPicture = null;
            this.fgcOrderStatus.NodeOpenPicture = null;
            this.fgcOrderStatus.OutlineCol = -1;
            this.fgcOrderStatus.Rows = 1;
            this.fgcOrderStatus.SelectionMode = C1.Win.C1FlexGrid.Classic.SelModeSettings.ByRow;
            this.fgcOrderStatus.ShowCellLabels = true;
            this.fgcOrderStatus.Size = new System.Drawing.Size(889, 416);
            this.fgcOrderStatus.StyleInfo = resources.GetString("fgcOrderStatus.StyleInfo");
            this.fgcOrderStatus.TabIndex = 6;
            this.fgcOrderStatus.TreeColor = System.Drawing.Color.DarkGray;
            this.fgcOrderStatus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.fgcOrderStatus_MouseDown);
            this.fgcOrderStatus.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.fgcOrderStatus_MouseDoubleClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.squareOffToolStripMenuItem,
            this.buyToolStripMenuItem,
            this.sellToolStripMenuItem,
            this.exportToExcelToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(151, 92);
            // 
            // squareOffToolStripMenuItem
            // 
            this.squareOffToolStripMenuItem.Name = "squareOffToolStripMenuItem";
            this.squareOffToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.squareOffToolStripMenuItem.Text = "Square Off";
            this.squareOffToolStripMenuItem.Click += new System.EventHandler(this.squareOffToolStripMenuItem_Click);
            // 
            // buyToolStripMenuItem
            // 
            this.buyToolStripMenuItem.Name = "buyToolStripMenuItem";
            this.buyToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.buyToolStripMenuItem.Text = "Buy";
            this.buyToolStripMenuItem.Click += new System.EventHandler(this.buyToolStripMenuItem_Click);
            // 
            // sellToolStripMenuItem
            // 
            this.sellToolStripMenuItem.Name = "sellToolStripMenuItem";
            this.sellToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.sellToolStripMenuItem.Text = "Sell";
            this.sellToolStripMenuItem.Click += new System.EventHandler(this.sellToolStripMenuItem_Click);
            // 
            // exportToExcelToolStripMenuItem
            // 
            this.exportToExcelToolStripMenuItem.Name = "exportToExcelToolStripMenuItem";
            this.exportToExcelToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.exportToExcelToolStripMenuItem.Text = "Export to Excel";
            this.exportToExcelToolStripMenuItem.Click += new System.EventHandler(this.exportToExcelToolStripMenuItem_Click);
            // 
            // txtClientCode
            // 
            this.txtClientCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtClientCode.Location = new System.Drawing.Point(109, 57);
            this.txtClientCode.Name = "txtClientCode";
            this.txtClientCode.Size = new System.Drawing.Size(100, 20);
            this.txtClientCode.TabIndex = 5;
            this.txtClientCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtClientCode_KeyDown);
            this.txtClientCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtClientCode_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(7, 60);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(99, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Filter by TradeCode";
            // 
            // btsqoffall
            // 
            this.btsqoffall.Location = new System.Drawing.Point(659, 22);
            this.btsqoffall.Name = "btsqoffall";
            this.btsqoffall.Size = new System.Drawing.Size(89, 23);
            this.btsqoffall.TabIndex = 9;
            this.btsqoffall.Text = "Square-off All";
            this.btsqoffall.UseVisualStyleBackColor = true;
            this.btsqoffall.Click += new System.EventHandler(this.btsqoffall_Click);
            // 
            // symbolwiseholdingreport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(893, 497);
            this.Controls.Add(this.btsqoffall);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtClientCode);
            this.Controls.Add(this.fgcOrderStatus);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.txtSymbol);
            this.Controls.Add(this.btnview);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbSegment);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "symbolwiseholdingreport";
            this.Text = "Symbolwise Holding Report";
            this.Deactivate += new System.EventHandler(this.symbolwiseholdingreport_Activated);
            this.Load += new System.EventHandler(this.symbolwiseholdingreport_Load);
            this.Activated += new System.EventHandler(this.symbolwiseholdingreport_Activated);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.symbolwiseholdingreport_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcOrderStatus)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
