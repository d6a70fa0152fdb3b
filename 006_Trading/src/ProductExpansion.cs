/*
 * Shows a buying-power breakdown for one product and client code in a dialog with two grids.
 * GetBPReport sends a general report request to the order management service. On a zero error code
 * it passes three tables from the response to FillData. FillData turns each column of the detail
 * table into a row of the top grid, adds total, brokerage and multiplier rows, and binds the
 * allocation summary table to the lower grid. SetFormDesign restores saved colours, fonts, size,
 * column order, widths and theme through SaveAndRestore3, and the context-menu handlers save
 * column or form settings the same way.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using OMSMessagingAPI;
using System.Xml.Serialization;
using C1.Win.C1FlexGrid;
using OMSMessagingAPI.Messages.Report.Request;
using OMSMessagingAPI.Messages.Report.Response;
using OMSMessagingAPI.Messages;

namespace Trading
{
    public partial class ProductExpansion : Form
    {
        #region Declaration
        /// <summary>
        /// SaveColumn_Click and SetFormDesign each replace this with a new SaveAndRestore3, so no
        /// state carries over from the constructor's instance.
        /// </summary>
        SaveAndRestore3 saveandrestre;
        C1.Win.C1FlexGrid.CellRange range1;
        C1.Win.C1FlexGrid.CellRange range2;
        C1.Win.C1FlexGrid.CellRange range3;
        /// <summary>
        /// Parent form, used for status-bar messages and handed to ApplyThemes.
        /// </summary>
        MdiTrading mditrading;

        /// <summary>
        /// Column name to visibility, filled by LoadCols in SetFormDesign; its enumeration order
        /// decides the order in which visible columns are moved to the front.
        /// </summary>
        private Dictionary<string, bool> colDetails;
        /// <summary>
        /// Captured once from the constructing thread; GetColText uses its TextInfo to title-case
        /// captions it has no fixed label for.
        /// </summary>
        CultureInfo cultureInfo;
        TextInfo textInfo;
        /// <summary>
        /// Created on the first SetFormDesign call that has a theme name, then reused.
        /// </summary>
        private ApplyThemes frmApplyThemes;
        /// <summary>
        /// Multiplier from the constructor; a value above 1 switches FillData to the layout with an
        /// unscaled total row and an extra "Net BP" row, while 1 or less gives a single "Total BP"
        /// row that includes brokerage.
        /// </summary>
        decimal dec_expmul = 0;
        #endregion

        #region Constructor
        public ProductExpansion(MdiTrading frmMdi,decimal expmul)
        {
            // Must run first, because the lines below configure the grid and menu item it creates;
            // the icon set next replaces the one loaded from resources.
            InitializeComponent();
            dec_expmul = expmul;
            this.Icon = MdiTrading.Appl_Ion;
            mditrading = frmMdi;

            saveandrestre = new SaveAndRestore3();
            // Default colours go to the top grid only; the allocation grid keeps its designer
            // settings.
            saveandrestre.setDefaultColorSetting(fgcProductExpansion, null, null, null);

            cultureInfo = System.Threading.Thread.CurrentThread.CurrentCulture;
            textInfo = cultureInfo.TextInfo;
            // The save-column item is wired here, while the save-form item is wired in
            // InitializeComponent.
            SaveColumn.Click += new EventHandler(SaveColumn_Click);
        }
        #endregion

        #region Save
        private void SaveColumn_Click(object sender, EventArgs e)
        {
            // The empty file name and null classic grid are passed straight to Save; the file is
            // closed immediately afterwards.
            string fname = "";
            C1.Win.C1FlexGrid.Classic.C1FlexGridClassic flexClassic = null;
            saveandrestre = new SaveAndRestore3();
            saveandrestre.Save(this, fgcProductExpansion, flexClassic, false, fname);
            saveandrestre.CloseFile();
        }
        #endregion

        #region Load
        private void ProductExpansion_Load(object sender, EventArgs e)
        {
        }
        #endregion

        #region GetBPReport
        /// <summary>
        /// Returns true only when the service answers with error code 0, even if FillData then
        /// fails and logs. A positive code shows a message or status text, a negative code returns
        /// false silently, and any exception, including a failed cast of the response, gives the
        /// "no data" status and false.
        /// </summary>
        public bool GetBPReport(string strproduct, string strclientcode)
        {
            bool blnGridData = false;
            try
            {
                OMSDTOFactory dtoFact = OMSDTOFactory.getInstance();
                GeneralMessageRequest genMsgRequest = dtoFact.getGeneralMessageRequest();
                genMsgRequest.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
                genMsgRequest.getDTOHeader().setLoginID(MdiTrading.loginID);
                genMsgRequest.setMethodName(30);
                genMsgRequest.setInitRequest(true);
                genMsgRequest.setEnteringUserCode(MdiTrading.UserDetails.m_UserCode);
                // The client code travels in the ordering-user field and the product in Misc1; the
                // request is sent on the topic built from the OMS number plus ".RPT.REQ".
                genMsgRequest.setOrderingUserCode(strclientcode);
                genMsgRequest.setMisc1(strproduct);
                OMSTopic GenRptTopic = new OMSTopic(MdiTrading.m_OMSNO + ".RPT.REQ");
                ReportResponse reportresponse = (ReportResponse)MdiTrading.ltOMSService.GeneralReport(genMsgRequest, GenRptTopic);
                if (reportresponse.getDTOHeader().getErrorCode() == 0)
                {
                    // Redraw is switched off while rows are added and restored afterwards;
                    // FillData catches its own exceptions, so the restore always runs.
                    C1.Win.C1FlexGrid.Classic.RedrawSettings Redraw1 = fgcProductExpansion.Redraw;
                    fgcProductExpansion.Redraw = C1.Win.C1FlexGrid.Classic.RedrawSettings.flexRDNone;
                    blnGridData = true;
                    FillData(reportresponse.getDataset().Tables["BPDetails"], reportresponse.getDataset().Tables["BROKERAGE"], reportresponse.getDataset().Tables["BPAllocationSummary"]);
                    fgcProductExpansion.Redraw = Redraw1;
                }
                else if (reportresponse.getDTOHeader().getErrorCode() > 0)
                {
                    // Codes with a known text get both a message box and a red status line;
                    // unknown positive codes only get the generic status text.
                    if (MdiTrading.ErrCodes.m_Errorcode.ContainsKey(reportresponse.getDTOHeader().getErrorCode()))
                    {
                        MessageBox.Show(MdiTrading.ErrCodes.m_Errorcode[reportresponse.getDTOHeader().getErrorCode()], MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                        mditrading.SetStausMessage(MdiTrading.ErrCodes.m_Errorcode[reportresponse.getDTOHeader().getErrorCode()], Color.Red);
                    }
                    else
                    {
                        mditrading.SetStausMessage(MdiTrading.resources.GetString("No data corresponding to the query"));
                    }
                }
            }
            catch (Exception)
            {
                mditrading.SetStausMessage(MdiTrading.resources.GetString("No data corresponding to the query"));
            }
            return blnGridData;
        }
        #endregion

        #region Fill Transaction
        /// <summary>
        /// Transposes the BPDetails table: each of its columns becomes a grid row and each of its
        /// rows fills grid columns 1, 2, 3... in turn. Totals rows follow. Any exception is logged
        /// and ends the method, leaving the grid partly filled and the allocation grid unbound.
        /// </summary>
        private void FillData(DataTable dtTable, DataTable dtTable1, DataTable dtAllocationSummary)
        {
            decimal totalinitbp = 0;
            decimal total_bpused = 0;
            decimal brokkerage = 0;
            try
            {
                // Cuts the grid back to its header row so repeated calls do not append to earlier
                // results.
                fgcProductExpansion.Rows = 1;
                foreach (DataColumn dc in dtTable.Columns)
                {
                    // DESCRIPTION is skipped case-insensitively, but MultiReport_Id only on an
                    // exact caption match.
                    if (dc.Caption.ToUpper() != "DESCRIPTION" && dc.Caption != "MultiReport_Id")
                    {
                        int j = 1;
                        decimal bpused = 0;
                        fgcProductExpansion.AddItem("");
                        int r = fgcProductExpansion.Rows - 1;
                        fgcProductExpansion.SetData(r, "Fields", GetColText(dc.Caption));
                        foreach (DataRow rw in dtTable.Rows)
                        {
                            // Values are written by position but read back below by the InitialBp
                            // and BpUsed column names, so the order of data rows must match the
                            // grid's column order.
                            fgcProductExpansion.SetData(r, j++, rw[dc.ColumnName]);
                        }
                        // For example, InitialBp 1000 and BpUsed 250 give BpRemaining 750, and
                        // both values are added to the running totals. A DBNull cell makes
                        // Convert.ToDecimal throw, which aborts the fill.
                        decimal initbp = Convert.ToDecimal(fgcProductExpansion.GetData(r, "InitialBp"));
                        bpused = Convert.ToDecimal(fgcProductExpansion.GetData(r, "BpUsed"));
                        totalinitbp = totalinitbp + initbp;
                        total_bpused = total_bpused + bpused;
                        fgcProductExpansion.SetData(r, "BpRemaining", (initbp - bpused));
                    }
                }
                // Despite its name, this value is used as a font size (8) for two cells of the Net
                // BP row.
                float Transaction_ForeColor = (float)8;
                // This row becomes the unscaled total when the multiplier exceeds 1; otherwise it
                // holds the brokerage row if one exists, or the Total BP row.
                fgcProductExpansion.AddItem("");
                if (dec_expmul > 1)
                {
                    fgcProductExpansion.SetData(fgcProductExpansion.Rows - 1, "Fields", "Total BP(Without ExpMul)");
                    fgcProductExpansion.SetData(fgcProductExpansion.Rows - 1, "InitialBp", totalinitbp);
                    fgcProductExpansion.SetData(fgcProductExpansion.Rows - 1, "BpUsed", total_bpused);
                    fgcProductExpansion.SetData(fgcProductExpansion.Rows - 1, "BpRemaining", (totalinitbp - total_bpused));
                    fgcProductExpansion.set_Cell(C1.Win.C1FlexGrid.Classic.CellPropertySettings.flexcpForeColor, fgcProductExpansion.Rows - 1, 0, System.Drawing.Color.Blue);
                    fgcProductExpansion.set_Cell(C1.Win.C1FlexGrid.Classic.CellPropertySettings.flexcpForeColor, fgcProductExpansion.Rows - 1, 1, System.Drawing.Color.Blue);
                    fgcProductExpansion.set_Cell(C1.Win.C1FlexGrid.Classic.CellPropertySettings.flexcpForeColor, fgcProductExpansion.Rows - 1, 2, System.Drawing.Color.Blue);
                    fgcProductExpansion.set_Cell(C1.Win.C1FlexGrid.Classic.CellPropertySettings.flexcpForeColor, fgcProductExpansion.Rows - 1, 3, System.Drawing.Color.Blue);
                    // Only the first row of the BROKERAGE table is used. In this branch brokerage
                    // is shown on its own row and is not added to total_bpused.
                    if (dtTable1.Rows.Count > 0)
                    {
                        fgcProductExpansion.AddItem("");
                        fgcProductExpansion.SetData(fgcProductExpansion.Rows - 1, "Fields", GetColText("BrokerageBooked"));
                        fgcProductExpansion.SetData(fgcProductExpansion.Rows - 1, "InitialBp", Convert.ToDecimal(0));
                        fgcProductExpansion.SetData(fgcProductExpansion.Rows - 1, "BpUsed", Convert.ToDecimal(dtTable1.Rows[0]["BROKERAGE"].ToString()));
                        fgcProductExpansion.SetData(fgcProductExpansion.Rows - 1, "BpRemaining", Convert.ToDecimal(0));                        
                    }
                }
                else
                {
                    if (dtTable1.Rows.Count > 0)
                    {
                        // Brokerage fills the row added above and is added to total_bpused; a new
                        // row is then added for the total.
                        fgcProductExpansion.SetData(fgcProductExpansion.Rows - 1, "Fields", GetColText("BrokerageBooked"));
                        fgcProductExpansion.SetData(fgcProductExpansion.Rows - 1, "InitialBp", Convert.ToDecimal(0));
                        fgcProductExpansion.SetData(fgcProductExpansion.Rows - 1, "BpUsed", dtTable1.Rows[0]["BROKERAGE"].ToString());
                        fgcProductExpansion.SetData(fgcProductExpansion.Rows - 1, "BpRemaining", Convert.ToDecimal(0));
                        brokkerage = Convert.ToDecimal(dtTable1.Rows[0]["BROKERAGE"].ToString());
                        total_bpused = total_bpused + brokkerage;
                        fgcProductExpansion.AddItem("");
                    }
                    fgcProductExpansion.SetData(fgcProductExpansion.Rows - 1, "Fields", "Total BP");
                    fgcProductExpansion.SetData(fgcProductExpansion.Rows - 1, "InitialBp", totalinitbp);
                    fgcProductExpansion.SetData(fgcProductExpansion.Rows - 1, "BpUsed", total_bpused);
                    // Truncates toward zero at two decimals: 1000 − 333.337 = 666.663 becomes
                    // 666.66, and −12.345 becomes −12.34.
                    fgcProductExpansion.SetData(fgcProductExpansion.Rows - 1, "BpRemaining", Decimal.Truncate((totalinitbp - total_bpused) * 100) / 100);
                    fgcProductExpansion.set_Cell(C1.Win.C1FlexGrid.Classic.CellPropertySettings.flexcpForeColor, fgcProductExpansion.Rows - 1, 0, System.Drawing.Color.Blue);
                    fgcProductExpansion.set_Cell(C1.Win.C1FlexGrid.Classic.CellPropertySettings.flexcpForeColor, fgcProductExpansion.Rows - 1, 1, System.Drawing.Color.Blue);
                    fgcProductExpansion.set_Cell(C1.Win.C1FlexGrid.Classic.CellPropertySettings.flexcpForeColor, fgcProductExpansion.Rows - 1, 2, System.Drawing.Color.Blue);
                    fgcProductExpansion.set_Cell(C1.Win.C1FlexGrid.Classic.CellPropertySettings.flexcpForeColor, fgcProductExpansion.Rows - 1, 3, System.Drawing.Color.Blue);
                }
                // The Net BP row scales initial and used amounts by the multiplier but subtracts
                // brokerage unscaled. Brokerage is re-read here because the branch above did not
                // set it when the multiplier exceeds 1.
                if (dec_expmul > 1)
                {
                    fgcProductExpansion.AddItem("");
                    fgcProductExpansion.SetData(fgcProductExpansion.Rows - 1, "Fields", "Net BP(With ExpMul -" + dec_expmul + ")");
                    if (dtTable1.Rows.Count > 0)
                    {
                        brokkerage = Convert.ToDecimal(dtTable1.Rows[0]["BROKERAGE"].ToString());
                    }
                    // With a positive remainder, the scaled difference is truncated before
                    // brokerage is subtracted and truncated again. Example: totals 1000 and 400,
                    // multiplier 2, brokerage 12.345 → 2000 − 800 = 1200 → 1200 − 12.345 =
                    // 1187.655 → 1187.65.
                    if (totalinitbp - total_bpused > 0)
                    {
                        fgcProductExpansion.SetData(fgcProductExpansion.Rows - 1, "InitialBp", totalinitbp * dec_expmul);
                        fgcProductExpansion.SetData(fgcProductExpansion.Rows - 1, "BpUsed", total_bpused * dec_expmul);
                        fgcProductExpansion.SetData(fgcProductExpansion.Rows - 1, "BpRemaining", Decimal.Truncate((Decimal.Truncate(((totalinitbp * dec_expmul) - (total_bpused * dec_expmul)) * 100) / 100 - brokkerage) * 100) / 100);
                    }
                    else
                    {
                        fgcProductExpansion.SetData(fgcProductExpansion.Rows - 1, "InitialBp", totalinitbp * dec_expmul);
                        fgcProductExpansion.SetData(fgcProductExpansion.Rows - 1, "BpUsed", total_bpused * dec_expmul);
                        fgcProductExpansion.SetData(fgcProductExpansion.Rows - 1, "BpRemaining",Decimal.Truncate((((totalinitbp * dec_expmul) - ((total_bpused * dec_expmul)) - brokkerage)) *100)/100);
                    }
                    fgcProductExpansion.set_Cell(C1.Win.C1FlexGrid.Classic.CellPropertySettings.flexcpForeColor, fgcProductExpansion.Rows - 1, 0, System.Drawing.Color.Blue);
                    fgcProductExpansion.set_Cell(C1.Win.C1FlexGrid.Classic.CellPropertySettings.flexcpForeColor, fgcProductExpansion.Rows - 1, 1, System.Drawing.Color.Blue);
                    fgcProductExpansion.set_Cell(C1.Win.C1FlexGrid.Classic.CellPropertySettings.flexcpForeColor, fgcProductExpansion.Rows - 1, 2, System.Drawing.Color.Blue);
                    fgcProductExpansion.set_Cell(C1.Win.C1FlexGrid.Classic.CellPropertySettings.flexcpForeColor, fgcProductExpansion.Rows - 1, 3, System.Drawing.Color.Blue);
                    fgcProductExpansion.set_Cell(C1.Win.C1FlexGrid.Classic.CellPropertySettings.flexcpFontSize, fgcProductExpansion.Rows - 1, 0, Transaction_ForeColor);
                    fgcProductExpansion.set_Cell(C1.Win.C1FlexGrid.Classic.CellPropertySettings.flexcpFontSize, fgcProductExpansion.Rows - 1, 3, Transaction_ForeColor);
                }
                // The allocation summary is bound as a whole table, with redraw paused the same
                // way as for the top grid.
                C1.Win.C1FlexGrid.Classic.RedrawSettings Redraw1 = cgdallocationgrid.Redraw;
                cgdallocationgrid.Redraw = C1.Win.C1FlexGrid.Classic.RedrawSettings.flexRDNone;
                cgdallocationgrid.DataSource = dtAllocationSummary;
                cgdallocationgrid.Redraw = Redraw1;
            }
            catch (Exception exp)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Intraday color restore " + exp.Message.ToString());
                return;
            }            
        }
        #endregion

        #region GetColText
        /// <summary>
        /// Maps upper-cased captions to fixed labels. Any other caption is lower-cased before
        /// title-casing, because TextInfo.ToTitleCase leaves all-caps words untouched; for example
        /// "INITIALBP" becomes "Initialbp".
        /// </summary>
        string GetColText(string col)
        {
            switch (col.ToUpper())
            {
                case "LEDGER": return "Ledger";
                case "BANKCASHDEPOSIT": return "Bank Cash Deposit";
                case "CASHPANDL": return "Equity CASH P&L";
                case "BOOKEDPANDL": return "Equity INTRADAY P&L";
                case "HOLDINGVALSOLD": return "Holding Value Sold";
                case "FAOPANDL": return "F&O Cash P&L";
                case "FAOPANDLINTRADAY": return "F&O INTRADAY P&L ";
                case "PREVIOUSDAYSPAN": return "Prev Day Margin";
                case "PREVPREMREL": return "Prev Day Premium Released";
                case "ADMINCASHDEPOSIT": return "Admin Cash Deposite";
                case "COLLATERALFIXEDMARGIN": return "Collateral Fixed Margin";
                case "BROKERAGEBOOKED": return "Brokerage Booked";
                default: return textInfo.ToTitleCase(col.ToLower());
            }
        }
        #endregion

        #region Key Down
        private void ProductExpansion_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set on the form, so Escape closes it even when a grid has focus;
            // Handled stops the key from reaching the control.
            if (e.KeyCode == Keys.Escape)
            {
                e.Handled = true;
                this.Close();
            }
        }
        #endregion        

        #region Allignment of Grid
        /// <summary>
        /// Returns the field value, or an empty string when the table lacks the column or the value
        /// is DBNull. The column check comes first, so the row indexer is never called with a
        /// missing name.
        /// </summary>
        private object GetVal(DataRow rw, string fieldName, DataTable OrdDataTable)
        {
            object value = null;
            string strNullValue = "";
            if ((OrdDataTable.Columns.Contains(fieldName) && rw[fieldName] != DBNull.Value))
            {
                value = rw[fieldName];
            }
            else
            {
                value = strNullValue;
            }
            return value;
        }

        /// <summary>
        /// Colours grid row 3 blue in every column except column 0.
        /// </summary>
        private void AlignGrid()
        {
            for (int c = 1; c < fgcProductExpansion.Cols; c++)
            {
                fgcProductExpansion.set_Cell(C1.Win.C1FlexGrid.Classic.CellPropertySettings.flexcpForeColor, 3, c, Color.Blue);
            }
        }
        #endregion

        #region Set From Design
        /// <summary>
        /// Renames the form before loading, so settings are looked up under the given name. Colours
        /// are stored as ARGB integers, and fonts as "name:size:bold:italic" strings at indexes 1
        /// (fixed rows) and 3 (grid body). At least 13 entries are needed; a shorter list or a
        /// malformed entry throws and is logged, and the remaining steps, including column layout
        /// and theme, are skipped.
        /// </summary>
        public void SetFormDesign(string strFrmName)
        {
            C1.Win.C1FlexGrid.Classic.C1FlexGridClassic flexClassic = null;
            List<int> colWidth = new List<int>();
            List<string> formProperties = new List<string>();
            colDetails = new Dictionary<string, bool>();
            saveandrestre = new SaveAndRestore3();
            string themeName = "";
            string cweSaveResetee = "";
            try
            {
                this.Name = strFrmName;
                formProperties.Clear();
                saveandrestre.LoadCols(this.Name, fgcProductExpansion, flexClassic, ref colDetails, ref colWidth, ref formProperties, false, ref themeName, cweSaveResetee);

                if (formProperties.Count != 0)
                {
                    int color0 = int.Parse(formProperties[0]);
                    fgcProductExpansion.BackColorFixed = Color.FromArgb(color0);

                    int color2 = int.Parse(formProperties[4]);
                    fgcProductExpansion.ForeColor = Color.FromArgb(color2);

                    int color3 = int.Parse(formProperties[5]);
                    fgcProductExpansion.BackColor = Color.FromArgb(color3);


                    int color6 = int.Parse(formProperties[6]);
                    fgcProductExpansion.BackColorAlternate = Color.FromArgb(color6);

                    int color7 = int.Parse(formProperties[7]);
                    fgcProductExpansion.BackColorBkg = Color.FromArgb(color7);

                    int color9 = int.Parse(formProperties[9]);
                    fgcProductExpansion.BackColorSel = Color.FromArgb(color9);

                    int color10 = int.Parse(formProperties[10]);
                    fgcProductExpansion.Styles.Focus.BackColor = Color.FromArgb(color10);

                    int width = int.Parse(formProperties[11]);
                    int height = int.Parse(formProperties[12]);
                    this.Size = new Size(width, height);

                    // Only the exact flat style name enables grid lines; any other stored value
                    // removes them from both fixed and scrollable cells.
                    if (formProperties[8] == C1.Win.C1FlexGrid.Classic.GridStyleSettings.flexGridFlat.ToString())
                    {
                        fgcProductExpansion.GridLinesFixed = C1.Win.C1FlexGrid.Classic.GridStyleSettings.flexGridFlat;
                        fgcProductExpansion.GridLines = C1.Win.C1FlexGrid.Classic.GridStyleSettings.flexGridFlat;
                    }
                    else
                    {
                        fgcProductExpansion.GridLinesFixed = C1.Win.C1FlexGrid.Classic.GridStyleSettings.flexGridNone;
                        fgcProductExpansion.GridLines = C1.Win.C1FlexGrid.Classic.GridStyleSettings.flexGridNone;
                    }
                    string[] style = { "", "", "" };
                    // Split replaces the placeholder array, so the stored string needs at least
                    // four parts whenever the bold flag is not "True". Bold wins over italic, and
                    // flags other than literal "True"/"False" leave the font unchanged.
                    // float.Parse uses the current culture.
                    style = formProperties[1].Split(':');
                    if (style[2] != null && style[2].Equals("True"))
                    {
                        fgcProductExpansion.Styles.Fixed.Font = new Font(style[0], float.Parse(style[1].ToString()), FontStyle.Bold);
                    }
                    else if (style[3] != null && style[3].Equals("True"))
                    {
                        fgcProductExpansion.Styles.Fixed.Font = new Font(style[0], float.Parse(style[1].ToString()), FontStyle.Italic);
                    }
                    else if (style[2] != null && style[2].Equals("False") && style[3] != null && style[3].Equals("False"))
                    {
                        fgcProductExpansion.Styles.Fixed.Font = new Font(style[0], float.Parse(style[1].ToString()), FontStyle.Regular);
                    }

                    int color1 = int.Parse(formProperties[2]);
                    fgcProductExpansion.Styles.Fixed.ForeColor = Color.FromArgb(color1);

                    string[] style1 = { "", "", "" };
                    style1 = formProperties[3].Split(':');
                    if (style1[2] != null && style1[2].Equals("True"))
                    {
                        fgcProductExpansion.Font = new Font(style1[0], float.Parse(style1[1].ToString()), FontStyle.Bold);
                    }
                    else if (style1[3] != null && style1[3].Equals("True"))
                    {
                        fgcProductExpansion.Font = new Font(style1[0], float.Parse(style1[1].ToString()), FontStyle.Italic);
                    }
                    else if (style1[2] != null && style1[2].Equals("False"))
                    {
                        fgcProductExpansion.Font = new Font(style1[0], float.Parse(style1[1].ToString()), FontStyle.Regular);
                    }
                }

                // k counts visible columns: each visible column is moved to position k and given
                // colWidth[k], so widths are stored by visible position. Hidden columns are only
                // hidden, not moved.
                int k = 0;
                foreach (string colName in colDetails.Keys)
                {
                    Boolean visible = colDetails[colName];
                    int index = fgcProductExpansion.get_ColIndex(colName);
                    fgcProductExpansion.set_ColHidden(index, !visible);
                    if (visible)
                    {
                        fgcProductExpansion.ColumnCollection.Move(index, k);
                        fgcProductExpansion.set_ColWidth(k, colWidth[k]);
                        k++;
                    }
                }

                // The theme is applied after the stored colours and fonts, and only when a theme
                // name was saved.
                if (!string.IsNullOrEmpty(themeName))
                {
                    if (frmApplyThemes == null)
                    {
                        frmApplyThemes = new ApplyThemes(mditrading);
                    }
                    frmApplyThemes.SetThemesInForms(this, themeName);
                }
            }
            catch (Exception exp)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Index restore " + exp.Message.ToString());
                return;
            }
        }
        #endregion

        #region Save Form Settings
        /// <summary>
        /// Saves form-level properties through a fresh SaveAndRestore3; this handler is wired in
        /// InitializeComponent.
        /// </summary>
        private void saveFormSettingsToolStripMenu_Click(object sender, EventArgs e)
        {
            SaveAndRestore3 saveAndRestore = new SaveAndRestore3();
            saveAndRestore.formPropertiesSave(this);
        }
        #endregion        
    }
}
