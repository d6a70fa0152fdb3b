/*
 * Lists a user's pending orders for a chosen venue and product type, and cancels the rows the user
 * ticks. The form builds one delimited report request from the filter fields and sends it to the
 * OMS service. It copies the second table of the reply into the grid, one grid row per data row.
 * Submit, or Enter, sends one cancel request per ticked row through a single OMSWrapper. On load,
 * the saved column layout is restored from SaveAndRestore3, and the grid's context menu lets the
 * user change, save or export that layout.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using OMSMessagingAPI.Messages;
using OMSMessagingAPI.Messages.Order.Request;
using OMSMessagingAPI.Messages.Order.Response;
using System.IO;
using C1.Win.C1FlexGrid.Classic;

namespace Trading
{
    #region----------------------------------------Cancel GTD GTC orders

    /// <summary>
    /// Modeless trading window that depends on the MdiTrading parent for its session key, login,
    /// channel, error-code table, logger and product list.
    /// </summary>
    public class frmCancelGTCGTDOrder : System.Windows.Forms.Form
    {
        /// <summary>
        /// Default pixel width for each grid column, keyed by column name and filled once in the
        /// constructor; the field chooser receives it by ref to size columns it re-shows.
        /// </summary>
        private Dictionary<string, int> m_WidthDict = new Dictionary<string, int>();
        private MdiTrading frmMdi;
        /// <summary>
        /// One wrapper instance serves every cancel sent from this form.
        /// </summary>
        private OMSWrapper m_CancelOrderWrapper;
        /// <summary>
        /// Column name to visibility, filled by LoadCols during Load; its key order also becomes
        /// the visible column order.
        /// </summary>
        private Dictionary<string, bool> colDetails;
        /// <summary>
        /// When set with cascade style, its workspace name is passed as the flag that selects which
        /// saved layout LoadCols and Save use.
        /// </summary>
        Workspace pWrkSpc = null;
        /// <summary>
        /// Layout helper; the field chooser and save-columns handlers replace it with a fresh
        /// instance before use.
        /// </summary>
        SaveAndRestore3 saveandrestre;
        bool isSaved = false;
        /// <summary>
        /// Form size captured at the end of construction, after InitializeComponent has applied the
        /// designer's client size.
        /// </summary>
        public System.Drawing.Size formSize;
        ApplyThemes frmApplyThemes;
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Label lblExchange;
        /// <summary>
        /// Row 0 is the fixed header row, so data rows run from 1 to Rows-1 in every loop below.
        /// </summary>
        public C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcCancelGTCGTDOrder;
        
        private System.Windows.Forms.Button btnGetData;
        private System.Windows.Forms.ComboBox cmbVenue;
        private System.Windows.Forms.Label lblProducttype;
        private System.Windows.Forms.ComboBox cmbProductType;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.Button btnSubmit;
        private System.Windows.Forms.CheckBox chkAll;
        private System.Windows.Forms.Button btnClose;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ContextMenuStrip contextMnuCancelGTDGTCOrder;
        private System.Windows.Forms.ToolStripMenuItem fieldChooserToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveCurrentStatusToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem colorFontSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem exportToExcelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuCopyToExcel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtUsercode;

        /// <summary>
        /// The parent form is kept for status messages and the product list; the grid is prepared
        /// here so Load can rearrange its columns.
        /// </summary>
        public frmCancelGTCGTDOrder(MdiTrading m_frmMdi)
        {
            InitializeComponent();
            this.Icon = MdiTrading.Appl_Ion;
            frmMdi = m_frmMdi;
            m_CancelOrderWrapper = new OMSWrapper();
            // The tick-box column must be editable, or the user could never select rows to cancel.
            fgcCancelGTCGTDOrder.ColumnCollection["chkSelect"].AllowEditing = true;
            this.fgcCancelGTCGTDOrder.AllowEditing = true;
            saveandrestre = new SaveAndRestore3();
            saveandrestre.setDefaultColorSetting(this.fgcCancelGTCGTDOrder, null, null, null);

            // Records a width for every column; a column reporting -1 is stored as 90 so each
            // entry holds a concrete pixel value for the field chooser.
            foreach (C1.Win.C1FlexGrid.Column c in fgcCancelGTCGTDOrder.ColumnCollection)
            {
                if (c.Width == -1)
                {
                    m_WidthDict.Add(c.Name, 90);
                }
                else
                {
                    m_WidthDict.Add(c.Name, c.Width);
                }
            }
            // Copy of the current size, taken after layout so it reflects the designer dimensions.
            formSize =new Size(Size.Width,Size.Height);
           
        }

        /// <summary>
        /// Loads Exchanges like NFO etc..
        /// </summary>
        public void loadExchange()
        {
            // Any exception, including an empty combo at the SelectedIndex step, is logged and
            // leaves the combo as it is.
            try
            {
                // Only the four venue codes tested below are offered, whatever else
                // CurrentExchanges holds.
                foreach (string strExch in MdiTrading.CurrentExchanges.Keys)
                {
                    // Checking Contains lets this method run again without adding duplicate
                    // entries.
                    if (!cmbVenue.Items.Contains(strExch))//if same exchange is received again, then filter it from populating again in the combobox
                    {
                        if (strExch == "MCX" || strExch == "NCDEX" || strExch == "NMCE" || strExch == "TADAWUL")
                            cmbVenue.Items.Add(strExch);
                    }
                }
                // Throws when none of the four codes was present, since index 0 does not exist;
                // this also raises SelectedIndexChanged, which clears the grid.
                cmbVenue.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Exception in Cancel GTC GTD Order loadExchange() Exception : " + ex.Message.ToString());
            }
        }

        /// <summary>
        /// Form Load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmCancelGTCGTDOrder_Load(object sender, EventArgs e)
        {
            // Venues are loaded first, then products, then the saved column layout; each later
            // step only touches its own controls.
            loadExchange();
            // Binds to the parent's product dictionary: the Key is shown and the Value becomes
            // P_PRODUCTTYPE in the report request.
            this.cmbProductType.DataSource = new BindingSource(frmMdi.m_Product, null);
            this.cmbProductType.DisplayMember = "Key";
            this.cmbProductType.ValueMember = "Value";
            if (cmbProductType.Items.Count > 0)
            {
                cmbProductType.SelectedIndex = 0;
            }

            // An empty flag means LoadCols reads the layout saved without a workspace name.
            string wrkSpcFlag = "";
            // Throwaway second grid that LoadCols requires as an argument; it is never shown.
            C1.Win.C1FlexGrid.Classic.C1FlexGridClassic flxgrd=new C1FlexGridClassic();
            System.Collections.Generic.List<int> colWidth = new System.Collections.Generic.List<int>();
            List<string> colKey = new List<String>();
            colDetails = new Dictionary<string, bool>();
            string sheetName = "";
            try
            {
                colKey.Clear();
                if (pWrkSpc != null)
                {
                    if (pWrkSpc.m_wrkSpcStyle.ToString() == "STYLE_CASCADE")
                    {
                        wrkSpcFlag = pWrkSpc.m_wrkSpcName;
                    }
                }
                // Fills colDetails, colWidth and colKey by ref; if it throws, colDetails stays
                // empty and the loop below changes nothing.
                saveandrestre.LoadCols(this.Name, fgcCancelGTCGTDOrder, flxgrd, ref colDetails, ref colWidth, ref colKey, false, ref sheetName, wrkSpcFlag);
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error Cancel GTD GTC orders FormLoad(): " + ex.Message.ToString());

            }
            try
            {
                // cnt is the next visible slot; each visible column is moved there and given
                // colWidth[cnt]. Example: {symbol:true, TransId:false, clientId:true} puts symbol
                // at 0 with colWidth[0], hides TransId and puts clientId at 1 with colWidth[1]. A
                // short colWidth list throws here, so later columns keep their old place.
                int cnt = 0;

                foreach (string colName in colDetails.Keys)
                {
                    bool isVisible = colDetails[colName];
                    int indx = fgcCancelGTCGTDOrder.get_ColIndex(colName);
                    fgcCancelGTCGTDOrder.set_ColHidden(indx, !isVisible);
                    if (isVisible)
                    {
                        fgcCancelGTCGTDOrder.ColumnCollection.Move(indx, cnt);
                        fgcCancelGTCGTDOrder.set_ColWidth(cnt, colWidth[cnt]);
                        cnt++;
                    }
                }
                // Whatever the saved layout says, the tick-box column is shown and moved to the
                // front so rows can still be selected.
                fgcCancelGTCGTDOrder.ColumnCollection["chkSelect"].Visible = true;
                fgcCancelGTCGTDOrder.ColumnCollection["chkSelect"].Move(0);
            }
            catch (Exception Ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in Cancel GTD GTC orders(): " + Ex.Message.ToString());
            }
        }

        /// <summary>
        /// Gets GTC/GTD orders
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGetData_Click(object sender, EventArgs e)
        {
            // Builds and sends the report request synchronously, then refills the grid when the
            // reply carries no error.
            try
            {
                // Blank parameters are sent as a single space, not an empty string; the user code
                // below follows the same rule.
                string venue = " ";
                if (cmbVenue.SelectedItem != null)
                {
                    // A selected "ALL" entry is sent as a blank venue.
                    if (cmbVenue.SelectedItem.ToString().Trim() == "ALL")
                    {
                        venue = " ";
                    }
                    else
                    {
                        venue = cmbVenue.SelectedItem.ToString().Trim();
                    }
                }
                // The method name and message type values are fixed codes that the OMS service
                // expects for this report.
                OMSMessagingAPI.Messages.Report.Request.OMSGeneralReportRequestDTO msgOMSGeneralReportRequestDTO =OMSDTOFactory.getInstance().oMSGeneralReportRequestDTO();
                msgOMSGeneralReportRequestDTO.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
                msgOMSGeneralReportRequestDTO.setMethodName(45);
                msgOMSGeneralReportRequestDTO.getDTOHeader().setMessageType(83);
                msgOMSGeneralReportRequestDTO.setInitRequest(true);
                // Layout: database name, char 30, procedure name, char 29, then for each parameter
                // its name, char 31, its value and char 30. Example: user U1, venue MCX, product
                // value P gives
                // defaultDB·spgetdebitledger·P_USERCODE·U1·P_VENUECODE·MCX·P_PRODUCTTYPE·P·, where
                // each dot is the separator named above.
                string strReportString = "defaultDB" + Convert.ToChar(30) + "spgetdebitledger" + Convert.ToChar(29) +
                    "P_USERCODE" + Convert.ToChar(31) + (txtUsercode.Text=="" ? " " : txtUsercode.Text) + Convert.ToChar(30) +
                    "P_VENUECODE" + Convert.ToChar(31) + venue + Convert.ToChar(30) +
                    "P_PRODUCTTYPE" + Convert.ToChar(31) + cmbProductType.SelectedValue + Convert.ToChar(30);
                msgOMSGeneralReportRequestDTO.setGeneralReportStr(strReportString);
                OMSMessagingAPI.Messages.Report.Response.ReportResponse ReportResDTO =(OMSMessagingAPI.Messages.Report.Response.ReportResponse)MdiTrading.ltOMSService.oMSGeneralReportRequestDTO(msgOMSGeneralReportRequestDTO);

                DataSet ds;
                DataTable m_dtOrdertable = new DataTable();
                // Error code 0 means success; only the dataset's second table holds the rows this
                // grid shows.
                if (ReportResDTO.getDTOHeader().getErrorCode() == 0)
                {
                    ds = ReportResDTO.getDataset();
                    m_dtOrdertable = ds.Tables[1];
                    // Setting Rows to 1 drops every data row but keeps the header, so a new fetch
                    // replaces the old list.
                    fgcCancelGTCGTDOrder.Rows = 1;
                    FillData(m_dtOrdertable);
                }
                else if (ReportResDTO.getDTOHeader().getErrorCode()> 0)
                {
                    if (MdiTrading.ErrCodes.m_Errorcode.ContainsKey(ReportResDTO.getDTOHeader().getErrorCode()))
                    {
                        MessageBox.Show(MdiTrading.ErrCodes.m_Errorcode[ReportResDTO.getDTOHeader().getErrorCode()], MdiTrading.AppName, System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                        MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "In Cancel GTC GTD order : Error in loading GTC GTD orders:" + MdiTrading.ErrCodes.m_Errorcode[ReportResDTO.getDTOHeader().getErrorCode()]);
                    }
                    else
                    {
                        frmMdi.SetStausMessage(MdiTrading.resources.GetString("No data corresponding to the query"));
                    }
                }
            }
            catch (Exception Ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Exception in Cancel GTC GTD Order GetData() Exception : " + Ex.Message.ToString());
            }
        }
        /// <summary>
        /// Function to fill the GTC GTD datatable to the respective columns of grid
        /// </summary>
        /// <param name="OrdDataTable"></param>
        private void FillData(DataTable OrdDataTable)
        {
            try
            {
                int Rcnt = 1;
                // An empty table shows a red status message instead of adding rows.
                if(OrdDataTable.Rows .Count>=1)
                {                   
                    foreach (DataRow row in OrdDataTable.Rows)
                    {
                        fgcCancelGTCGTDOrder.AddItem("", Rcnt);

                        // GetVal turns a missing column or a DBNull cell into empty text, so the
                        // grid cell shows blank.
                        fgcCancelGTCGTDOrder.SetData(Rcnt, "clientId", GetVal(row, "USERCODE", OrdDataTable).ToString());
                        fgcCancelGTCGTDOrder.SetData(Rcnt, "TransId", GetVal(row, "TRANSID", OrdDataTable).ToString());
                        fgcCancelGTCGTDOrder.SetData(Rcnt, "exchange", GetVal(row, "VENUECODE", OrdDataTable).ToString());
                        fgcCancelGTCGTDOrder.SetData(Rcnt, "Scripcode", GetVal(row, "VENUESCRIPCODE", OrdDataTable).ToString());
                        fgcCancelGTCGTDOrder.SetData(Rcnt, "symbol", GetVal(row, "SECURITYCODE", OrdDataTable).ToString());
                        fgcCancelGTCGTDOrder.SetData(Rcnt, "instType", GetVal(row, "INSTRUMENTTYPE", OrdDataTable).ToString());
                        fgcCancelGTCGTDOrder.SetData(Rcnt, "expDate", GetVal(row, "EXPIRATIONDATE", OrdDataTable).ToString());
                        fgcCancelGTCGTDOrder.SetData(Rcnt, "strikePrice", GetVal(row, "STRIKEPRICE", OrdDataTable).ToString());
                        fgcCancelGTCGTDOrder.SetData(Rcnt, "PendingQty", GetVal(row, "PENDINGQTY", OrdDataTable).ToString());
                        fgcCancelGTCGTDOrder.SetData(Rcnt, "callPut", GetVal(row, "CALLPUT", OrdDataTable).ToString());
                        fgcCancelGTCGTDOrder.SetData(Rcnt, "style", GetVal(row, "STYLE", OrdDataTable).ToString());
                        fgcCancelGTCGTDOrder.SetData(Rcnt, "AvailableBP", GetVal(row, "AVAILABLEBP", OrdDataTable).ToString());
                    }
                }
                else
                    frmMdi.SetStausMessage(MdiTrading.resources.GetString("No data corresponding to the query"), Color.Red);
            }
            catch (Exception Ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Exception in Cancel GTC GTD Order FillData() Exception : " + Ex.Message.ToString());
            }
        }
        /// <summary>
        /// passes the value of row corresponding to the column name passed in the table... If no such name found in the table it returns default value
        /// </summary>
        /// <param name="rw">DataRow(Row of the datatable to be passed)</param>
        /// <param name="fieldName">column name which to be checked in that (OrdDataTable) table</param>
        /// <param name="OrdDataTable">Datatable</param>
        /// <returns>value of the column/returns empty string if nothing is found</returns>
        private object GetVal(DataRow rw, string fieldName, DataTable OrdDataTable)
        {
            object retVal = null;
            string DefaultVal = "";
            try
            {
                if (OrdDataTable.Columns.Contains(fieldName) && rw[fieldName] != System.DBNull.Value)
                    retVal = rw[fieldName];
                else
                    retVal = DefaultVal;

                return retVal;
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Cancel GTC GTD order GetVal() method Exception : " + ex.Message.ToString() + "StackTrace :" + ex.StackTrace.ToString());
                return retVal;
            }
        }

        /// <summary>
        /// Cancel the gtc gtd order
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSubmit_Click(object sender, EventArgs e)
        {
            CancelOrder();
        }

        /// <summary>
        /// Makes two passes: the first only checks that at least one row is ticked, then the user
        /// confirms, and the second sends one cancel per ticked row.
        /// </summary>
        private void CancelOrder()
        {
            bool isselected = false;
            try
            {
                for (int i = 1; i <= fgcCancelGTCGTDOrder.Rows - 1; i++)
                {                    
                        // Convert.ToBoolean treats a null cell as false, so rows never ticked
                        // count as unselected.
                        if (Convert.ToBoolean(fgcCancelGTCGTDOrder.GetData(i, "chkSelect")) == true)
                        {
                            isselected = true;
                        }                    
                }
                if (!isselected)
                {
                    MessageBox.Show("Please select at least one row", "Info", MessageBoxButtons.OK);
                    return;
                }
                if (MessageBox.Show("Do you want to cancel all the selected rows ?", MdiTrading.resources.GetString("message123"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions) == DialogResult.No)
                    return;
                
                // Holds the status of the latest cancel only; each row's result is handled inside
                // the loop.
                int sts = -1;
                for (int i = 1; i <= fgcCancelGTCGTDOrder.Rows - 1; i++)
                {
                    // A fresh OrderInfo per row keeps fields from one order out of the next
                    // request.
                    OrderInfo sOrdSetDTO = new OrderInfo();
                    if (Convert.ToBoolean(fgcCancelGTCGTDOrder.GetData(i, "chkSelect")) == true)
                    {
                        sOrdSetDTO.SetGetOrdering_User_id = MdiTrading.loginID;
                        sOrdSetDTO.SetGetOrdering_client_id = fgcCancelGTCGTDOrder.GetData(i, "clientId").ToString();
                        sOrdSetDTO.SetGetLogin_id = MdiTrading.loginID;
                        // A TransId that is not a whole number throws here; the catch ends the
                        // loop, and cancels already sent for earlier rows are not undone.
                        sOrdSetDTO.SetGetTransID = long.Parse(fgcCancelGTCGTDOrder.GetData(i, "TransId").ToString());
                        sOrdSetDTO.SetGetChannel = MdiTrading.ChannelID;
                        sOrdSetDTO.SetGetExchange = fgcCancelGTCGTDOrder.GetData(i, "exchange").ToString();
                        sOrdSetDTO.SetGetScripCode = fgcCancelGTCGTDOrder.GetData(i, "Scripcode").ToString();

                        sOrdSetDTO.SetGetLookup_symbol = fgcCancelGTCGTDOrder.GetData(i, "symbol").ToString();
                        sOrdSetDTO.SetGetStrikePrice = fgcCancelGTCGTDOrder.GetData(i, "strikePrice").ToString();
                        sOrdSetDTO.SetGetExpDate = fgcCancelGTCGTDOrder.GetData(i, "expDate").ToString();
                        sOrdSetDTO.SetGetInstType = fgcCancelGTCGTDOrder.GetData(i, "instType").ToString();

                        // Above 0 sets a status message, -1 logs the mapped error text, and any
                        // other value is ignored; with several rows the status shows only the last
                        // success.
                        sts = m_CancelOrderWrapper.CancelOrder(sOrdSetDTO);                        
                        if (sts > 0)
                        {
                            frmMdi.SetStausMessage(MdiTrading.resources.GetString("message124"));
                        }
                        else if (sts == -1)
                        {
                            MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Cancel GTD GTC order Error : " + MdiTrading.ErrCodes.m_Errorcode[901]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Cancel GTD GTC order Error in CancelOrder() Exception : " + ex.Message.ToString() + "StackTrace :" + ex.StackTrace.ToString());
            }
        }

        /// <summary>
        /// shotcut assignment
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmCancelGTCGTDOrder_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so the form sees these keys first; Enter starts CancelOrder from
            // any control, including the user code box.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
            else if (e.KeyCode == Keys.Enter)
            {
                CancelOrder();
            }
        }

        /// <summary>
        /// Check or uncheck all the rows
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkAll_CheckedChanged(object sender, EventArgs e)
        {
            // Writes the tick value to every row index from 0 through Rows-1.
            if(chkAll.Checked)
            {
                for (int i = 0; i < fgcCancelGTCGTDOrder.Rows; i++)
                {
                    fgcCancelGTCGTDOrder.SetData(i, "chkSelect", true);
                }
            }
            else
            {
                for (int i = 0; i < fgcCancelGTCGTDOrder.Rows; i++)
                {
                    fgcCancelGTCGTDOrder.SetData(i, "chkSelect", false);
                }
            }
        }

        /// <summary>
        /// Clear the grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbVenue_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A venue change drops all data rows, keeping the header, so the list must be fetched
            // again for the new venue.
            fgcCancelGTCGTDOrder.Rows = 1;
        }

        /// <summary>
        /// Closes the form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Shows Available columns
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fieldChooserToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Fresh layout helper; AddRemoveCols may resize re-shown columns from m_WidthDict,
            // which it takes by ref.
            saveandrestre = new SaveAndRestore3();
            AddRemoveCols addRemoveCols = new AddRemoveCols();
            addRemoveCols.AddColumnToList(this, ref fgcCancelGTCGTDOrder, ref m_WidthDict, saveandrestre);
            // Applied again after the chooser so the tick-box column cannot be hidden or moved
            // from the front.
            fgcCancelGTCGTDOrder.ColumnCollection["chkSelect"].Visible = true;
            fgcCancelGTCGTDOrder.ColumnCollection["chkSelect"].Move(0);
        }

        /// <summary>
        /// Launches ColorFontSettings form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void saveCurrentStatusToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the color and font dialog modally on this grid; only an OK click resets
            // isSaved.
            bool formview = false;
            ColorFontSettings dlg = new ColorFontSettings(ref fgcCancelGTCGTDOrder, formview);
            dlg.ColorFontSetFormName(this, false);
            dlg.setLabelName();
            dlg.ShowDialog();
            if (dlg.isOkClick)
            {
                isSaved = false;
            }
        }

        /// <summary>
        /// Save column settings
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void colorFontSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Saves the current column layout; null stands for the second grid, and the workspace
            // flag follows the same cascade rule as Load.
            C1FlexGridClassic flxgrd = null;
            string wrkSpcFlag = "";
            {
                saveandrestre = new SaveAndRestore3();
                if (pWrkSpc != null)
                {
                    if (pWrkSpc.m_wrkSpcStyle.ToString() == "STYLE_CASCADE")
                    {
                        wrkSpcFlag = pWrkSpc.m_wrkSpcName;
                    }
                }
                saveandrestre.Save(this, fgcCancelGTCGTDOrder, flxgrd, false, wrkSpcFlag);
                // Save writes through the helper, and CloseFile is called straight after it on the
                // same instance.
                saveandrestre.CloseFile();
            }
        }

        /// <summary>
        /// Save Form state
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Local instance shadows the field; it only saves this form's own properties.
            SaveAndRestore3 saveandrestre = new SaveAndRestore3();
            saveandrestre.formPropertiesSave(this);
        }

        /// <summary>
        /// Export to excel
        /// </summary>
        /// <param name="fgcGrid"></param>
        private void ExporttoExcel(C1FlexGridClassic fgcGrid)
        {
            try
            {
                string filePath = "";
                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                saveFileDialog1.AddExtension = true;
                saveFileDialog1.CheckPathExists = true;
                saveFileDialog1.Filter = "Excel Workbooks (*.xls) | *.xls";
                saveFileDialog1.OverwritePrompt = true;
                saveFileDialog1.FileName = "CancelGTDGTCorders";
                saveFileDialog1.Title = "Save Excel Formatted Report";
                if (filePath.Equals(""))
                {
                    if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        filePath = saveFileDialog1.FileName;
                    }
                    else
                    {
                        //Reset The Current Directory                        
                        Environment.CurrentDirectory = MdiTrading.AppPath;                        
                        return;
                    }
                }
                // IncludeFixedCells also writes the header row into the worksheet.
                fgcGrid.SaveExcel(filePath, "CancelGTDGTCOrder", C1.Win.C1FlexGrid.FileFlags.IncludeFixedCells);

                //Reset The Current Directory
                Environment.CurrentDirectory = MdiTrading.AppPath;               
            }

            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in Exporttoexcel() in Cancel GTD GTC Order:: " + ex.Message.ToString());
            }
        }

        /// <summary>
        /// Export to excel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ExporttoExcel(fgcCancelGTCGTDOrder);
        }

        /// <summary>
        /// copy to excel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuCopyToExcel_Click(object sender, EventArgs e)
        {
            // Passes the grid by ref to the shared clipboard helper.
            CommonModule.CopyToExcel(ref fgcCancelGTCGTDOrder);
        }
        #region C# code for General Functions

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit Dispose, not during
            // finalization.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCancelGTCGTDOrder));
            this.pnlTop = new System.Windows.Forms.Panel();
            this.cmbProductType = new System.Windows.Forms.ComboBox();
            this.lblProducttype = new System.Windows.Forms.Label();
            this.btnGetData = new System.Windows.Forms.Button();
            this.cmbVenue = new System.Windows.Forms.ComboBox();
            this.lblExchange = new System.Windows.Forms.Label();
            this.fgcCancelGTCGTDOrder = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.contextMnuCancelGTDGTCOrder = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.fieldChooserToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveCurrentStatusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.colorFontSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToExcelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCopyToExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.chkAll = new System.Windows.Forms.CheckBox();
            this.txtUsercode = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcCancelGTCGTDOrder)).BeginInit();
            this.contextMnuCancelGTDGTCOrder.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlTop.Controls.Add(this.label1);
            this.pnlTop.Controls.Add(this.txtUsercode);
            this.pnlTop.Controls.Add(this.cmbProductType);
            this.pnlTop.Controls.Add(this.lblProducttype);
            this.pnlTop.Controls.Add(this.btnGetData);
            this.pnlTop.Controls.Add(this.cmbVenue);
            this.pnlTop.Controls.Add(this.lblExchange);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(783, 34);
            this.pnlTop.TabIndex = 0;
            // 
            // cmbProductType
            // 
            this.cmbProductType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbProductType.FormattingEnabled = true;
            this.cmbProductType.Location = new System.Drawing.Point(400, 5);
            this.cmbProductType.Name = "cmbProductType";
            this.cmbProductType.Size = new System.Drawing.Size(79, 21);
            this.cmbProductType.TabIndex = 5;
            // 
            // lblProducttype
            // 
            this.lblProducttype.AutoSize = true;
            this.lblProducttype.Location = new System.Drawing.Point(326, 9);
            this.lblProducttype.Name = "lblProducttype";
            this.lblProducttype.Size = new System.Drawing.Size(68, 13);
            this.lblProducttype.TabIndex = 4;
            this.lblProducttype.Text = "ProductType";
            // 
            // btnGetData
            // 
            this.btnGetData.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnGetData.Location = new System.Drawing.Point(716, 3);
            this.btnGetData.Name = "btnGetData";
            this.btnGetData.Size = new System.Drawing.Size(60, 25);
            this.btnGetData.TabIndex = 3;
            this.btnGetData.Text = "Getdata";
            this.btnGetData.UseVisualStyleBackColor = true;
            this.btnGetData.Click += new System.EventHandler(this.btnGetData_Click);
            // 
            // cmbVenue
            // 
            this.cmbVenue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVenue.FormattingEnabled = true;
            this.cmbVenue.Location = new System.Drawing.Point(227, 5);
            this.cmbVenue.Name = "cmbVenue";
            this.cmbVenue.Size = new System.Drawing.Size(88, 21);
            this.cmbVenue.TabIndex = 2;
            this.cmbVenue.SelectedIndexChanged += new System.EventHandler(this.cmbVenue_SelectedIndexChanged);
            // 
            // lblExchange
            // 
            this.lblExchange.AutoSize = true;
            this.lblExchange.Location = new System.Drawing.Point(170, 9);
            this.lblExchange.Name = "lblExchange";
            this.lblExchange.Size = new System.Drawing.Size(54, 13);
            this.lblExchange.TabIndex = 0;
            this.lblExchange.Text = "Exchange";
            // 
            // fgcCancelGTCGTDOrder
            // 
            this.fgcCancelGTCGTDOrder.AutoClipboard = true;
            this.fgcCancelGTCGTDOrder.AutoResize = false;
            this.fgcCancelGTCGTDOrder.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.fgcCancelGTCGTDOrder.BackColorBkg = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.fgcCancelGTCGTDOrder.BackColorFixed = System.Drawing.Color.DarkGray;
            this.fgcCancelGTCGTDOrder.BackColorSel = System.Drawing.Color.LightGreen;
            this.fgcCancelGTCGTDOrder.Cols = 13;
            this.fgcCancelGTCGTDOrder.ColumnInfo = resources.GetString("fgcCancelGTCGTDOrder.ColumnInfo");
            this.fgcCancelGTCGTDOrder.ContextMenuStrip = this.contextMnuCancelGTDGTCOrder;
            this.fgcCancelGTCGTDOrder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fgcCancelGTCGTDOrder.Ellipsis = C1.Win.C1FlexGrid.Classic.EllipsisSettings.flexEllipsisEnd;
            this.fgcCancelGTCGTDOrder.ExplorerBar = C1.Win.C1FlexGrid.Classic.ExplorerBarSettings.flexExSortShow;
            this.fgcCancelGTCGTDOrder.ExtendLastCol = true;
            this.fgcCancelGTCGTDOrder.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgcCancelGTCGTDOrder.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fgcCancelGTCGTDOrder.ForeColorSel = System.Drawing.SystemColors.ControlDarkDark;
            this.fgcCancelGTCGTDOrder.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.fgcCancelGTCGTDOrder.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;
            this.fgcCancelGTCGTDOrder.Location = new System.Drawing.Point(0, 34);
            this.fgcCancelGTCGTDOrder.Name = "fgcCancelGTCGTDOrder";
            this.fgcCancelGTCGTDOrder.NodeClosedPicture = null;
            this.fgcCancelGTCGTDOrder.NodeOpenPicture = null;
            this.fgcCancelGTCGTDOrder.OutlineCol = -1;
            this.fgcCancelGTCGTDOrder.Rows = 1;
            this.fgcCancelGTCGTDOrder.SelectionMode = C1.Win.C1FlexGrid.Classic.SelModeSettings.flexSelectionByRow;
            this.fgcCancelGTCGTDOrder.ShowSort = false;
            this.fgcCancelGTCGTDOrder.Size = new System.Drawing.Size(783, 204);
            this.fgcCancelGTCGTDOrder.StyleInfo = resources.GetString("fgcCancelGTCGTDOrder.StyleInfo");
            this.fgcCancelGTCGTDOrder.TabIndex = 26;
            this.fgcCancelGTCGTDOrder.TreeColor = System.Drawing.Color.DarkGray;
            // 
            // contextMnuCancelGTDGTCOrder
            // 
            this.contextMnuCancelGTDGTCOrder.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fieldChooserToolStripMenuItem,
            this.saveCurrentStatusToolStripMenuItem,
            this.colorFontSettingsToolStripMenuItem,
            this.toolStripMenuItem1,
            this.exportToExcelToolStripMenuItem,
            this.mnuCopyToExcel});
            this.contextMnuCancelGTDGTCOrder.Name = "contextMnuTradeSummary";
            this.contextMnuCancelGTDGTCOrder.Size = new System.Drawing.Size(179, 136);
            // 
            // fieldChooserToolStripMenuItem
            // 
            this.fieldChooserToolStripMenuItem.Name = "fieldChooserToolStripMenuItem";
            this.fieldChooserToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.fieldChooserToolStripMenuItem.Text = "Field Chooser";
            this.fieldChooserToolStripMenuItem.Click += new System.EventHandler(this.fieldChooserToolStripMenuItem_Click);
            // 
            // saveCurrentStatusToolStripMenuItem
            // 
            this.saveCurrentStatusToolStripMenuItem.Name = "saveCurrentStatusToolStripMenuItem";
            this.saveCurrentStatusToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.saveCurrentStatusToolStripMenuItem.Text = "Color && Font Settings";
            this.saveCurrentStatusToolStripMenuItem.Click += new System.EventHandler(this.saveCurrentStatusToolStripMenuItem_Click);
            // 
            // colorFontSettingsToolStripMenuItem
            // 
            this.colorFontSettingsToolStripMenuItem.Name = "colorFontSettingsToolStripMenuItem";
            this.colorFontSettingsToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.colorFontSettingsToolStripMenuItem.Text = "Save Column Settings";
            this.colorFontSettingsToolStripMenuItem.Click += new System.EventHandler(this.colorFontSettingsToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(178, 22);
            this.toolStripMenuItem1.Text = "Save Form Settings";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // exportToExcelToolStripMenuItem
            // 
            this.exportToExcelToolStripMenuItem.Name = "exportToExcelToolStripMenuItem";
            this.exportToExcelToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.exportToExcelToolStripMenuItem.Text = "Export to Excel";
            this.exportToExcelToolStripMenuItem.Click += new System.EventHandler(this.exportToExcelToolStripMenuItem_Click);
            // 
            // mnuCopyToExcel
            // 
            this.mnuCopyToExcel.Name = "mnuCopyToExcel";
            this.mnuCopyToExcel.Size = new System.Drawing.Size(178, 22);
            this.mnuCopyToExcel.Text = "Copy To Excel";
            this.mnuCopyToExcel.Click += new System.EventHandler(this.mnuCopyToExcel_Click);
            // 
            // pnlBottom
            // 
            this.pnlBottom.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlBottom.Controls.Add(this.btnClose);
            this.pnlBottom.Controls.Add(this.btnSubmit);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 238);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(783, 33);
            this.pnlBottom.TabIndex = 27;
            // 
            // btnClose
            // 
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnClose.Location = new System.Drawing.Point(716, 4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(60, 23);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSubmit
            // 
            this.btnSubmit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSubmit.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnSubmit.Location = new System.Drawing.Point(650, 4);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(60, 23);
            this.btnSubmit.TabIndex = 4;
            this.btnSubmit.Text = "Submit";
            this.btnSubmit.UseVisualStyleBackColor = true;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // chkAll
            // 
            this.chkAll.AutoSize = true;
            this.chkAll.Location = new System.Drawing.Point(4, 38);
            this.chkAll.Name = "chkAll";
            this.chkAll.Size = new System.Drawing.Size(15, 14);
            this.chkAll.TabIndex = 75;
            this.chkAll.UseVisualStyleBackColor = true;
            this.chkAll.CheckedChanged += new System.EventHandler(this.chkAll_CheckedChanged);
            // 
            // txtUsercode
            // 
            this.txtUsercode.Location = new System.Drawing.Point(64, 5);
            this.txtUsercode.Name = "txtUsercode";
            this.txtUsercode.Size = new System.Drawing.Size(100, 21);
            this.txtUsercode.TabIndex = 76;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 13);
            this.label1.TabIndex = 77;
            this.label1.Text = "Usercode";
            // 
            // frmCancelGTCGTDOrder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(783, 271);
            this.Controls.Add(this.chkAll);
            this.Controls.Add(this.fgcCancelGTCGTDOrder);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.pnlTop);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "frmCancelGTCGTDOrder";
            this.Text = "Cancel GTC GTD Order";
            this.Load += new System.EventHandler(this.frmCancelGTCGTDOrder_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmCancelGTCGTDOrder_KeyDown);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcCancelGTCGTDOrder)).EndInit();
            this.contextMnuCancelGTDGTCOrder.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion
    }    

    #endregion
}
