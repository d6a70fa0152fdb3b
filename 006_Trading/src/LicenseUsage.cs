/*
 * Shows a per-exchange licence usage grid inside the trading MDI window. A refresh asks the OMS
 * service for either concurrent usage or total usage, and FillGrid writes the returned "Result"
 * table into the grid. In concurrent mode the grid is rebuilt: one row per known venue, Total/Used
 * column pairs per product, a row sum in column 13 and a "Total" row at the bottom. Total mode
 * only rewrites the Used columns of the rows already on the grid. After a concurrent load, login
 * and logout messages arrive through UpdateLicenceInfo, are marshalled onto the form's thread, and
 * adjust single cells and their totals by one without a new request.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Trading
{
    /// <summary>
    /// Column layout set in LicenseUsage_Load: 0 exchange name, then Total/Used pairs at 1-2, 3-4,
    /// 5-6, 7-8, 9-10 and 11-12, and 13 for the sum of Used. Rows 0 and 1 are fixed header rows, so
    /// data starts at row 2 and the last row holds the column totals.
    /// </summary>
    public class LicenseUsage : System.Windows.Forms.Form
    {
        /// <summary>
        /// Signature that DoUpdatePublishMsg matches, so UpdateLicenceInfo can pass it to
        /// BeginInvoke.
        /// </summary>
        private delegate void DoUpdatePublish(string MessageType, string Licence);
        /// <summary>
        /// Filled from OMSDTOFactory.getInstance() on each concurrent refresh and used to create
        /// the request.
        /// </summary>
        public OMSMessagingAPI.Messages.OMSDTOFactory lobjDTOFactory;
        /// <summary>
        /// Owning MDI window. Supplies URL_Dict for the exceed-report switch and the status bar
        /// used for error text, and is the MdiParent of the exceed report form.
        /// </summary>
        private MdiTrading m_frmMdi;
        /// <summary>
        /// Maps a venue ID to the exchange name shown in column 0. The constructor replaces this
        /// empty instance with MdiTrading.gsVenue, so the form reads that shared dictionary
        /// directly.
        /// </summary>
        private Dictionary<int, string> VenueDictionary = new Dictionary<int, string>();
        /// <summary>
        /// Copied from the LOGIC column of the first concurrent result row. Live login/logout
        /// updates are applied only while it equals 1.
        /// </summary>
        private int logic = 1;
        /// <summary>
        /// Form width recorded after the first load. Ctrl+F10 widens the form from it and restores
        /// it.
        /// </summary>
        int FrmWidth;
        /// <summary>
        /// Original position of panel1 (Refresh and Close buttons), used to put the panel back when
        /// the extra columns are hidden.
        /// </summary>
        private Point ButtonLocation = new Point(0, 0);
        /// <summary>
        /// Current mode title, also shown as the form text. DoUpdatePublishMsg compares it to the
        /// concurrent title, so live updates stop after a Total Usage refresh.
        /// </summary>
        private string strStyle = "License Usage(Concurrent Usage)";
        /// <summary>
        /// Single open exceed report form, or null. The FormClosing handler resets it to null.
        /// </summary>
        private frmLicenceExceedReport objfrmLicenceExceedReport;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Panel pnlMiddle;
        /// <summary>
        /// Flex grid holding the whole report; both fill modes and the live updates read and write
        /// its cells by row and column index.
        /// </summary>
        public C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcLicenseUsage;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label label1;
        internal System.Windows.Forms.ContextMenuStrip cnmnuExport;
        internal System.Windows.Forms.ToolStripMenuItem mnuExportExcel;
        internal System.Windows.Forms.ToolStripMenuItem mnuCopyToExcel;
        /// <summary>
        /// This radio button and rdbtnConCurrentUsage choose the mode that btnRefresh_Click and
        /// FillGrid follow. Only Checked is read, when Refresh is clicked.
        /// </summary>
        private System.Windows.Forms.RadioButton rdbtnTotalUsage;
        private System.Windows.Forms.RadioButton rdbtnConCurrentUsage;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnExceedReport;

        /// <summary>
        /// Takes the MDI window as both owner and MdiParent. It captures panel1's designer position
        /// after InitializeComponent, because the Ctrl+F10 toggle moves panel1 later.
        /// </summary>
        public LicenseUsage(MdiTrading frmMdi)
        {
            InitializeComponent();
            this.m_frmMdi = frmMdi;
            this.MdiParent = frmMdi;
            // Assigns the shared reference, so entries added to or removed from MdiTrading.gsVenue
            // elsewhere change which venues this form lists.
            this.VenueDictionary = MdiTrading.gsVenue;
            ButtonLocation = new Point(panel1.Location.X, panel1.Location.Y);
        }

        /// <summary>
        /// Builds the two-row merged header, hides the touch columns, loads data through
        /// btnRefresh_Click and then decides whether the exceed report button is shown. The header
        /// must exist before the refresh, because FillGrid writes below row 1.
        /// </summary>
        private void LicenseUsage_Load(System.Object sender, System.EventArgs e)
        {
            fgcLicenseUsage.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.FixedOnly;
            fgcLicenseUsage.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.Columns;
            fgcLicenseUsage.AllowEditing = false;
            // 14 columns: exchange, six Total/Used pairs and the Total Used column; Rows = 2
            // leaves only the header rows.
            fgcLicenseUsage.Cols = 14;
            fgcLicenseUsage.Rows = 2;
            fgcLicenseUsage.ColumnCollection[0].Name = "Exchange";

            fgcLicenseUsage.FixedRows = 2;
            // Merging column 0 lets the two header cells (0,0) and (1,0) display as one "Exchange"
            // cell.
            fgcLicenseUsage.set_MergeCol(0, true);
            for (int i = 0; i < fgcLicenseUsage.ColumnCollection.Count; i++)
            {
                fgcLicenseUsage.ColumnCollection[i].Width = 52;
            }

            C1.Win.C1FlexGrid.CellRange oCellRange = fgcLicenseUsage.GetCellRange(0, 0, 1, 0);
            oCellRange.Data = "Exchange";

            // Merging row 0 lets each product title span its Total and Used columns; row 1 holds
            // the separate Total and Used labels.
            fgcLicenseUsage.set_MergeRow(0, true);
            oCellRange = fgcLicenseUsage.GetCellRange(0, 1, 0, 2);
            oCellRange.Data = "Flip Thick(Dlr)";
            oCellRange.StyleDisplay.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;

            oCellRange = fgcLicenseUsage.GetCellRange(1, 1, 1, 1);
            oCellRange.Data = "Total";
            oCellRange.StyleDisplay.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;

            oCellRange = fgcLicenseUsage.GetCellRange(1, 2, 1, 2);
            oCellRange.Data = "Used";
            oCellRange.StyleDisplay.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;

            oCellRange = fgcLicenseUsage.GetCellRange(0, 3, 0, 4);
            oCellRange.Data = "Flip Plus(Client)";
            oCellRange.StyleDisplay.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;

            oCellRange = fgcLicenseUsage.GetCellRange(1, 3, 1, 3);
            oCellRange.Data = "Total";
            oCellRange.StyleDisplay.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;

            oCellRange = fgcLicenseUsage.GetCellRange(1, 4, 1, 4);
            oCellRange.Data = "Used";
            oCellRange.StyleDisplay.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;

            oCellRange = fgcLicenseUsage.GetCellRange(0, 5, 0, 6);
            oCellRange.Data = "Flip WE(Web)";
            oCellRange.StyleDisplay.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;

            oCellRange = fgcLicenseUsage.GetCellRange(1, 5, 1, 5);
            oCellRange.Data = "Total";
            oCellRange.StyleDisplay.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;

            oCellRange = fgcLicenseUsage.GetCellRange(1, 6, 1, 6);
            oCellRange.Data = "Used";
            oCellRange.StyleDisplay.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;

            oCellRange = fgcLicenseUsage.GetCellRange(0, 7, 0, 8);
            oCellRange.Data = "Flip ME(Mob)";
            oCellRange.StyleDisplay.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;

            oCellRange = fgcLicenseUsage.GetCellRange(1, 7, 1, 7);
            oCellRange.Data = "Total";
            oCellRange.StyleDisplay.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;

            oCellRange = fgcLicenseUsage.GetCellRange(1, 8, 1, 8);
            oCellRange.Data = "Used";
            oCellRange.StyleDisplay.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;

            oCellRange = fgcLicenseUsage.GetCellRange(0, 9, 0, 10);
            oCellRange.Data = "Flip VO(View Only)";
            oCellRange.StyleDisplay.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;

            oCellRange = fgcLicenseUsage.GetCellRange(1, 9, 1, 9);
            oCellRange.Data = "Total";
            oCellRange.StyleDisplay.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;

            oCellRange = fgcLicenseUsage.GetCellRange(1, 10, 1, 10);
            oCellRange.Data = "Used";
            oCellRange.StyleDisplay.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;

            oCellRange = fgcLicenseUsage.GetCellRange(0, 11, 0, 12);
            oCellRange.Data = "Flip Touch";
            oCellRange.StyleDisplay.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;

            oCellRange = fgcLicenseUsage.GetCellRange(1, 11, 1, 11);
            oCellRange.Data = "Total";
            oCellRange.StyleDisplay.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;

            oCellRange = fgcLicenseUsage.GetCellRange(1, 12, 1, 12);
            oCellRange.Data = "Used";
            oCellRange.StyleDisplay.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;

            // Column 13 is also merged so "Total Used" covers both header rows, like "Exchange" in
            // column 0.
            fgcLicenseUsage.set_MergeCol(13, true);
            oCellRange = fgcLicenseUsage.GetCellRange(0, 13, 1, 13);
            oCellRange.Data = "Total Used";
            oCellRange.StyleDisplay.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;

            // The touch pair (11-12) starts hidden. While hidden, its Used value is left out of
            // the column 13 sum and live touch updates are ignored; Ctrl+F10 shows it.
            fgcLicenseUsage.ColumnCollection[12].Visible = false;
            fgcLicenseUsage.ColumnCollection[11].Visible = false;

            // Bolds only header cell (0,13); FillGrid later bolds the whole column.
            fgcLicenseUsage.set_Cell(C1.Win.C1FlexGrid.Classic.CellPropertySettings.flexcpFont, 0, fgcLicenseUsage.Cols - 1, 0,
                fgcLicenseUsage.Cols - 1, new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0))));
            // Called with null sender and args, which the handler never reads.
            btnRefresh_Click(null, null);
            // Width is read only now, after the first fill, so Ctrl+F10 resizes relative to the
            // loaded form.
            FrmWidth = this.Width;
            // The button shows only when URL_Dict has the key and its value parses as true. A
            // missing key, "false" or text that does not parse hides it, because TryParse leaves
            // false.
            if (m_frmMdi.URL_Dict.ContainsKey("ShowLicenceExceedReport"))
            {
                bool ShowLicenceExceed = false;
                bool.TryParse(m_frmMdi.URL_Dict["ShowLicenceExceedReport"], out ShowLicenceExceed);
                if (ShowLicenceExceed)
                {
                    this.btnExceedReport.Visible = true;
                }
                else
                    this.btnExceedReport.Visible = false;
            }
            else
                this.btnExceedReport.Visible = false;
        }

        /// <summary>
        /// KeyPreview is set in InitializeComponent, so these keys reach the form even when the
        /// grid has focus.
        /// </summary>
        private void LicenseUsage_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
            // Ctrl+F10 toggles the touch columns. Showing them widens the form by 100 pixels and
            // moves the button panel right by the same amount. Hiding them restores FrmWidth and
            // the panel position saved in the constructor.
            if (e.Control && e.KeyCode == Keys.F10)
            {
                if (!fgcLicenseUsage.ColumnCollection[11].Visible)
                {
                    fgcLicenseUsage.ColumnCollection[11].Visible = true;
                    fgcLicenseUsage.ColumnCollection[12].Visible = true;
                    // FrmWidth stays 0 until Load ends; in that case the columns appear but the
                    // form is not resized.
                    if (FrmWidth > 0)
                    {
                        this.Width = FrmWidth + 100;
                        panel1.Location = new Point(panel1.Location.X + 100, panel1.Location.Y);
                    }
                }
                else
                {
                    fgcLicenseUsage.ColumnCollection[11].Visible = false;
                    fgcLicenseUsage.ColumnCollection[12].Visible = false;
                    this.Width = FrmWidth;
                    panel1.Location = ButtonLocation;
                }
                // The refresh is needed so column 13 and the totals row are recomputed with or
                // without the touch Used value.
                btnRefresh_Click(null, null);
            }
        }

        private void btnClose_Click(System.Object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Sends one synchronous OMS request for the selected mode and passes the "Result" table to
        /// FillGrid. A non-zero error code or a missing "Result" table leaves the grid as it was,
        /// apart from the concurrent reset to the header rows.
        /// </summary>
        private void btnRefresh_Click(System.Object sender, System.EventArgs e)
        {
            if (rdbtnConCurrentUsage.Checked)
            {
                strStyle = "License Usage(Concurrent Usage)";
                // Clears the data rows before the request, so a failed concurrent request leaves
                // only headers.
                fgcLicenseUsage.Rows = 2;
                lobjDTOFactory = OMSMessagingAPI.Messages.OMSDTOFactory.getInstance();
                OMSMessagingAPI.Messages.Report.Request.GeneralMessageRequest lobjRequest = lobjDTOFactory.getGeneralMessageRequest();
                lobjRequest.setRptResponseMsgType(2);
                lobjRequest.getDTOHeader().setLoginID(MdiTrading.loginID);
                lobjRequest.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
                lobjRequest.setOrderingUserCode("");
                lobjRequest.setEnteringUserCode(MdiTrading.UserDetails.m_UserCode);
                lobjRequest.setMethodName(51);
                lobjRequest.setInitRequest(true);

                // Topic is the OMS number followed by ".RPT.REQ".
                OMSMessagingAPI.OMSTopic lobjRequestIdentifier = new OMSMessagingAPI.OMSTopic(MdiTrading.m_OMSNO + ".RPT.REQ");
                OMSMessagingAPI.Messages.Report.Response.ReportResponse lobjReportRes;
                // This branch has no try block, so an exception from GeneralReport or the cast
                // reaches the caller, including LicenseUsage_Load.
                lobjReportRes = (OMSMessagingAPI.Messages.Report.Response.ReportResponse)MdiTrading.ltOMSService.GeneralReport(lobjRequest, lobjRequestIdentifier);
                if (lobjReportRes.getDTOHeader().getErrorCode() == 0)
                {
                    if (lobjReportRes.getDataset().Tables.Contains("Result"))
                    {
                        DataTable dtResult = lobjReportRes.getDataset().Tables["Result"];
                        FillGrid(dtResult);
                    }
                }
                // The title is set even when the request returned an error.
                this.Text = strStyle;
            }
            else
            {
                // Total mode does not reset the rows. FillGrid reads the exchange names already in
                // column 0, so this mode depends on a previous concurrent fill.
                strStyle = "License Usage(Total Usage)";
                OMSMessagingAPI.Messages.Report.Request.OMSGeneralReportRequestDTO lobjRequestDTO = OMSMessagingAPI.Messages.OMSDTOFactory.getInstance().oMSGeneralReportRequestDTO();
                lobjRequestDTO.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
                lobjRequestDTO.setMethodName(45);
                lobjRequestDTO.getDTOHeader().setMessageType(83);
                lobjRequestDTO.setInitRequest(true);
                // Procedure name, then the parameter name and value "3". The pieces are joined by
                // the ASCII group (001D), unit (001F) and record (001E) separator characters, and
                // a record separator ends the string.
                string strGenReportString = "Flip_OMS_GetLicenseReport" + '\u001D' + "P_LicenseModel"
                    + '\u001F' + "3" + '\u001E';
                lobjRequestDTO.setGeneralReportStr(strGenReportString);
                OMSMessagingAPI.Messages.Report.Response.ReportResponse lobjRepRes;
                try
                {
                    lobjRepRes = (OMSMessagingAPI.Messages.Report.Response.ReportResponse)MdiTrading.ltOMSService.oMSGeneralReportRequestDTO(lobjRequestDTO);
                    if (lobjRepRes.getDTOHeader().getErrorCode() == 0)
                    {
                        if (lobjRepRes.getDataset().Tables.Contains("Result"))
                        {
                            FillGrid(lobjRepRes.getDataset().Tables["Result"]);
                        }
                    }
                    else if (lobjRepRes.getErrorCode() > 0)
                    {
                        // A known code goes to the status bar in red; code 6004 also skips the
                        // message box. An unknown code shows a resource string in the status bar.
                        if (MdiTrading.ErrCodes.m_Errorcode.ContainsKey(lobjRepRes.getErrorCode()))
                        {
                            if (lobjRepRes.getErrorCode() != 6004)
                                MessageBox.Show(MdiTrading.ErrCodes.m_Errorcode[lobjRepRes.getErrorCode()], MdiTrading.resources.GetString("message29"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                            this.m_frmMdi.SetStausMessage(MdiTrading.ErrCodes.m_Errorcode[lobjRepRes.getErrorCode()], Color.Red);
                        }
                        else
                        {
                            this.m_frmMdi.SetStausMessage(MdiTrading.resources.GetString("No data corresponding to the query"));
                        }
                    }
                }
                catch (Exception ex)
                {
                    MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in Getting Concurrent License usage......." + ex.StackTrace);

                }
                this.Text = strStyle;
            }
        }

        /// <summary>
        /// Adds the fixed venue IDs 0 to 10 with their exchange names to VenueDictionary.
        /// Dictionary.Add throws ArgumentException for a key that is already present, so every one
        /// of these IDs must be absent first.
        /// </summary>
        private void FillVenue()
        {
            VenueDictionary.Add(0, "");
            VenueDictionary.Add(1, "NSE");
            VenueDictionary.Add(2, "BSE");
            VenueDictionary.Add(3, "NSEFO");
            VenueDictionary.Add(4, "NMCE");
            VenueDictionary.Add(5, "NCDEX");
            VenueDictionary.Add(6, "MCX");
            VenueDictionary.Add(7, "NSECD");
            VenueDictionary.Add(8, "MCXSX");
            VenueDictionary.Add(9, "NSEMF");
            VenueDictionary.Add(10, "BSEFO");
        }

        /// <summary>
        /// Writes a report table into the grid in the format of the selected mode. The concurrent
        /// branch rebuilds rows and totals from the table. The total branch keeps the existing rows
        /// and looks up each one's venue. Both branches end by rebuilding the last row as column
        /// sums of rows 2 through Rows-2.
        /// </summary>
        private void FillGrid(DataTable reportData)
        {
            if (rdbtnConCurrentUsage.Checked)
            {
                int Total = 0;
                try
                {
                    // LOGIC is read only from the first row, and only when the column exists and
                    // is not empty; otherwise the previous value of logic stays.
                    if (reportData.Rows.Count > 0 && reportData.Columns.Contains("LOGIC") && reportData.Rows[0]["LOGIC"].ToString() != "")
                    {
                        logic = Convert.ToInt32(reportData.Rows[0]["LOGIC"]);
                    }
                    fgcLicenseUsage.Rows = reportData.Rows.Count + 2;
                    // This second assignment decides the row count: one row per dictionary entry
                    // plus one, before the totals row is appended.
                    fgcLicenseUsage.Rows = VenueDictionary.Count + 1;
                    int rowcounter = 2;
                    foreach (DataRow dr in reportData.Rows)
                    {
                        // Rows whose VenueID is not in VenueDictionary are skipped, and rowcounter
                        // advances only on a match, so the shown venues are packed from row 2 with
                        // no gaps.
                        if (VenueDictionary.ContainsKey(Convert.ToInt32(dr["VenueID"])))
                        {
                            fgcLicenseUsage.SetData(rowcounter, 0, VenueDictionary[Convert.ToInt32(dr["VenueID"])]);
                            // A Total of "-1" is shown as "UL". Used values are written as trimmed
                            // text.
                            fgcLicenseUsage.SetData(rowcounter, 1, (CommonModule.GetVal(dr, "FLIPTOTAL", dr.Table).ToString().Trim() == "-1") ? "UL" : CommonModule.GetVal(dr, "FLIPTOTAL", dr.Table).ToString().Trim());
                            fgcLicenseUsage.SetData(rowcounter, 2, CommonModule.GetVal(dr, "FLIPUSED", dr.Table).ToString().Trim());
                            fgcLicenseUsage.SetData(rowcounter, 3, (CommonModule.GetVal(dr, "FLIP_PLUSTOTAL", dr.Table).ToString().Trim() == "-1") ? "UL" : CommonModule.GetVal(dr, "FLIP_PLUSTOTAL", dr.Table).ToString().Trim());
                            fgcLicenseUsage.SetData(rowcounter, 4, CommonModule.GetVal(dr, "FLIP_PLUSUSED", dr.Table).ToString().Trim());
                            fgcLicenseUsage.SetData(rowcounter, 5, (CommonModule.GetVal(dr, "FLIP_WETOTAL", dr.Table).ToString().Trim() == "-1") ? "UL" : CommonModule.GetVal(dr, "FLIP_WETOTAL", dr.Table).ToString().Trim());
                            fgcLicenseUsage.SetData(rowcounter, 6, CommonModule.GetVal(dr, "FLIP_WEUSED", dr.Table).ToString().Trim());
                            fgcLicenseUsage.SetData(rowcounter, 7, (CommonModule.GetVal(dr, "FLIP_METOTAL", dr.Table).ToString().Trim() == "-1") ? "UL" : CommonModule.GetVal(dr, "FLIP_METOTAL", dr.Table).ToString().Trim());
                            fgcLicenseUsage.SetData(rowcounter, 8, CommonModule.GetVal(dr, "FLIP_MEUSED", dr.Table).ToString().Trim());
                            fgcLicenseUsage.SetData(rowcounter, 9, (CommonModule.GetVal(dr, "VIEW_ONLYTOTAL", dr.Table).ToString().Trim() == "-1") ? "UL" : CommonModule.GetVal(dr, "VIEW_ONLYTOTAL", dr.Table).ToString().Trim());
                            fgcLicenseUsage.SetData(rowcounter, 10, CommonModule.GetVal(dr, "VIEW_ONLYUSED", dr.Table).ToString().Trim());
                            fgcLicenseUsage.SetData(rowcounter, 11, (CommonModule.GetVal(dr, "FLIP_TOUCHTOTAL", dr.Table).ToString().Trim() == "-1") ? "UL" : CommonModule.GetVal(dr, "FLIP_TOUCHTOTAL", dr.Table).ToString().Trim());
                            fgcLicenseUsage.SetData(rowcounter, 12, CommonModule.GetVal(dr, "FLIP_TOUCHUSED", dr.Table).ToString().Trim());
                            int Cnt = 0;
                            // Sum of the Used values that parse as integers; the touch value
                            // counts only while column 11 is visible. Example: Used 3, 1, 0, 2, 0
                            // and touch 4 give 6 with touch hidden and 10 with it visible.
                            Total = ((int.TryParse(CommonModule.GetVal(dr, "FLIPUSED", dr.Table).ToString().Trim(), out Cnt)) ? Cnt : 0) + ((int.TryParse(CommonModule.GetVal(dr, "FLIP_PLUSUSED", dr.Table).ToString().Trim(), out Cnt)) ? Cnt : 0) + ((int.TryParse(CommonModule.GetVal(dr, "FLIP_WEUSED", dr.Table).ToString().Trim(), out Cnt)) ? Cnt : 0) + ((int.TryParse(CommonModule.GetVal(dr, "FLIP_MEUSED", dr.Table).ToString().Trim(), out Cnt)) ? Cnt : 0) + ((int.TryParse(CommonModule.GetVal(dr, "VIEW_ONLYUSED", dr.Table).ToString().Trim(), out Cnt)) ? Cnt : 0) + ((fgcLicenseUsage.ColumnCollection[11].Visible) ? ((int.TryParse(CommonModule.GetVal(dr, "FLIP_TOUCHUSED", dr.Table).ToString().Trim(), out Cnt)) ? Cnt : 0) : 0);
                            fgcLicenseUsage.SetData(rowcounter, 13, Total);
                            rowcounter++;
                        }
                    }
                    // Bolds column 13 from row 0 to the current last row, before the totals row is
                    // added.
                    fgcLicenseUsage.set_Cell(C1.Win.C1FlexGrid.Classic.CellPropertySettings.flexcpFont, 0, fgcLicenseUsage.Cols - 1, fgcLicenseUsage.Rows - 1, fgcLicenseUsage.Cols - 1,
                        new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0))));
                    // Appends the totals row, so Rows - 1 points at it from here on.
                    fgcLicenseUsage.AddItem("");
                    fgcLicenseUsage.set_Cell(C1.Win.C1FlexGrid.Classic.CellPropertySettings.flexcpFont, fgcLicenseUsage.Rows - 1, 0, fgcLicenseUsage.Rows - 1,
                        fgcLicenseUsage.Cols - 1, new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0))));
                    fgcLicenseUsage.SetData(fgcLicenseUsage.Rows - 1, 0, "Total");
                    // Zeroes columns 1 to 12 of the totals row.
                    for (int i = 1; i < fgcLicenseUsage.Cols - 1; i++)
                    {
                        fgcLicenseUsage.SetData(fgcLicenseUsage.Rows - 1, i, 0);
                    }
                    // Adds each data row into the totals row. Cells that do not parse add 0, so an
                    // "UL" Total counts as nothing. Example: Total cells "10", "UL" and "5" give
                    // 15.
                    for (int i = 2; i < fgcLicenseUsage.Rows - 1; i++)
                    {
                        for (int j = 1; j < fgcLicenseUsage.Cols; j++)
                        {
                            int Cnt = 0;
                            fgcLicenseUsage.SetData(fgcLicenseUsage.Rows - 1, j, Convert.ToInt32(fgcLicenseUsage[fgcLicenseUsage.Rows - 1, j]) + ((int.TryParse(fgcLicenseUsage[i, j].ToString().Trim(), out Cnt)) ? Cnt : 0));
                        }
                    }
                }
                catch (Exception ex)
                {
                    MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in filling licence details:-" + ex.Message);
                }

            }
            else
            {
                // Loops over the data rows only; Rows - 1 is the totals row. Total columns and
                // hidden touch cells keep their previous values.
                for (int i = 2; i < fgcLicenseUsage.Rows - 1; i++)
                {
                    int Venue = 0;
                    int Total = 0;
                    try
                    {
                        // Turns the exchange name in column 0 back into a venue ID through
                        // MdiTrading.VenueDictionary. Any exception is swallowed and Venue stays
                        // 0.
                        MdiTrading.VenueDictionary.TryGetValue(fgcLicenseUsage.GetData(i, "Exchange").ToString(), out Venue);
                    }
                    catch (Exception e) { }
                    // Keeps only this venue's rows; the filter compares Venue with the ID as a
                    // quoted string.
                    DataView dataView = new DataView(reportData);
                    dataView.RowFilter = "Venue='" + Venue + "'";
                    DataTable exchangedRow = dataView.ToTable();
                    // Channels map to Used columns: 4 to 2, 3 to 4, 2 to 6, 6 to 8 and 7 to 10.
                    // Only the first matching row's TotalCount is used, and a missing channel
                    // writes 0.
                    DataRow[] dr = exchangedRow.Select("Channel= '4'");
                    if (dr.Length > 0)
                    {
                        fgcLicenseUsage.SetData(i, 2, dr[0]["TotalCount"]);
                        Total += Convert.ToInt32(dr[0]["TotalCount"]);
                    }
                    else
                        fgcLicenseUsage.SetData(i, 2, 0);

                    dr = exchangedRow.Select("Channel= '3'");
                    if (dr.Length > 0)
                    {
                        fgcLicenseUsage.SetData(i, 4, dr[0]["TotalCount"]);
                        Total += Convert.ToInt32(dr[0]["TotalCount"]);
                    }
                    else
                        fgcLicenseUsage.SetData(i, 4, 0);

                    dr = exchangedRow.Select("Channel= '2'");
                    if (dr.Length > 0)
                    {
                        fgcLicenseUsage.SetData(i, 6, dr[0]["TotalCount"]);
                        Total += Convert.ToInt32(dr[0]["TotalCount"]);
                    }
                    else
                        fgcLicenseUsage.SetData(i, 6, 0);


                    dr = exchangedRow.Select("Channel= '6'");
                    if (dr.Length > 0)
                    {
                        fgcLicenseUsage.SetData(i, 8, dr[0]["TotalCount"]);
                        Total += Convert.ToInt32(dr[0]["TotalCount"]);
                    }
                    else
                        fgcLicenseUsage.SetData(i, 8, 0);

                    dr = exchangedRow.Select("Channel= '7'");
                    if (dr.Length > 0)
                    {
                        fgcLicenseUsage.SetData(i, 10, dr[0]["TotalCount"]);
                        Total += Convert.ToInt32(dr[0]["TotalCount"]);
                    }
                    else
                        fgcLicenseUsage.SetData(i, 10, 0);

                    // Column 13 is the sum of the five channel counts found for this venue.
                    fgcLicenseUsage.SetData(i, 13, Total);
                }
                // Unlike the concurrent branch, this also zeroes column 13 of the totals row
                // before the sums are added.
                for (int j = 1; j < fgcLicenseUsage.Cols; j++)
                {
                    fgcLicenseUsage.SetData(fgcLicenseUsage.Rows - 1, j, 0);
                }
                // The column totals are recomputed from scratch, so they include Total values kept
                // from the last concurrent fill.
                for (int i = 2; i < fgcLicenseUsage.Rows - 1; i++)
                {
                    for (int j = 1; j < fgcLicenseUsage.Cols; j++)
                    {
                        int Cnt = 0;
                        fgcLicenseUsage.SetData(fgcLicenseUsage.Rows - 1, j, Convert.ToInt32(fgcLicenseUsage[fgcLicenseUsage.Rows - 1, j]) + ((int.TryParse(fgcLicenseUsage[i, j].ToString().Trim(), out Cnt)) ? Cnt : 0));
                    }
                }

            }
        }

        /// <summary>
        /// Entry point for licence login/logout notices. BeginInvoke queues DoUpdatePublishMsg on
        /// the thread that owns the form and returns at once. A disposed form is skipped.
        /// BeginInvoke needs the window handle to exist.
        /// </summary>
        public void UpdateLicenceInfo(string MessageType, string Licence)
        {
            if (!this.IsDisposed)
            {
                LicenseUsage.DoUpdatePublish Handler = new LicenseUsage.DoUpdatePublish(DoUpdatePublishMsg);
                this.BeginInvoke(Handler, new object[] { MessageType, Licence });
            }
        }

        /// <summary>
        /// Applies one login (+1) or logout (-1) notice to the concurrent grid, and only when
        /// strStyle is the concurrent title and logic is 1. Each accepted entry changes one Used
        /// cell, that row's column 13, the matching cell of the totals row and the totals row's
        /// column 13.
        /// </summary>
        public void DoUpdatePublishMsg(string MessageType, string License)
        {
            if (strStyle == "License Usage(Concurrent Usage)")
            {
                string[] LicenceFields;
                string[] LicenceVenue;
                bool isvalueset = false;
                try
                {
                    // A login with logic other than 1, or with an empty licence string, changes
                    // nothing.
                    if (MessageType == "LogIn" && logic == 1)
                    {
                        if (!string.IsNullOrEmpty(License))
                        {
                            // Entries are split on '|' and their fields on ';': venue ID, channel,
                            // flag. Only entries with at least three fields and a flag of "1"
                            // count. Example: "1;4;1|2;3;0" adds 1 to venue 1's Used at column 2
                            // and ignores the second entry.
                            LicenceFields = License.Split('|');
                            int value = 0;
                            for (int i = 0; i < LicenceFields.Length; i++)
                            {
                                LicenceVenue = LicenceFields[i].Split(';');
                                isvalueset = false;
                                if (LicenceVenue.Length >= 3 && LicenceVenue[2] == "1")
                                {
                                    // Searches from row 2 to the last row, which includes the
                                    // totals row. The break stops at the first row that matches
                                    // and applies the change.
                                    for (int j = 2; j < fgcLicenseUsage.Rows; j++)
                                    {
                                        // Convert.ToInt32 throws on a venue field that is not a
                                        // number. The outer catch then drops that entry and all
                                        // later ones without any message.
                                        if (VenueDictionary.ContainsKey(Convert.ToInt32(LicenceVenue[0])) && fgcLicenseUsage[j, 0] == VenueDictionary[Convert.ToInt32(LicenceVenue[0])])
                                        {
                                            // Channel-to-column mapping matches the Total Usage
                                            // fill: 4 to 2, 3 to 4, 2 to 6, 6 to 8, 7 to 10, and
                                            // 11 to 12.
                                            if (LicenceVenue[1].ToString() == "4")
                                            {
                                                value = Convert.ToInt32(fgcLicenseUsage[j, 2]);
                                                value++;
                                                fgcLicenseUsage[j, 2] = value;
                                                fgcLicenseUsage[j, 13] = Convert.ToInt32(fgcLicenseUsage[j, 13]) + 1;
                                                fgcLicenseUsage[fgcLicenseUsage.Rows - 1, 2] = Convert.ToInt32(fgcLicenseUsage[fgcLicenseUsage.Rows - 1, 2]) + 1;
                                                isvalueset = true;
                                                break;
                                            }
                                            else if (LicenceVenue[1].ToString() == "3")
                                            {
                                                value = Convert.ToInt32(fgcLicenseUsage[j, 4]);
                                                value++;
                                                fgcLicenseUsage[j, 4] = value;
                                                fgcLicenseUsage[j, 13] = Convert.ToInt32(fgcLicenseUsage[j, 13]) + 1;
                                                fgcLicenseUsage[fgcLicenseUsage.Rows - 1, 4] = Convert.ToInt32(fgcLicenseUsage[fgcLicenseUsage.Rows - 1, 4]) + 1;
                                                isvalueset = true;
                                                break;
                                            }
                                            else if (LicenceVenue[1].ToString() == "2")
                                            {
                                                value = Convert.ToInt32(fgcLicenseUsage[j, 6]);
                                                value++;
                                                fgcLicenseUsage[j, 6] = value;
                                                fgcLicenseUsage[j, 13] = Convert.ToInt32(fgcLicenseUsage[j, 13]) + 1;
                                                fgcLicenseUsage[fgcLicenseUsage.Rows - 1, 6] = Convert.ToInt32(fgcLicenseUsage[fgcLicenseUsage.Rows - 1, 6]) + 1;
                                                isvalueset = true;
                                                break;
                                            }
                                            else if (LicenceVenue[1].ToString() == "6")
                                            {
                                                value = Convert.ToInt32(fgcLicenseUsage[j, 8]);
                                                value++;
                                                fgcLicenseUsage[j, 8] = value;
                                                fgcLicenseUsage[j, 13] = Convert.ToInt32(fgcLicenseUsage[j, 13]) + 1;
                                                fgcLicenseUsage[fgcLicenseUsage.Rows - 1, 8] = Convert.ToInt32(fgcLicenseUsage[fgcLicenseUsage.Rows - 1, 8]) + 1;
                                                isvalueset = true;
                                                break;
                                            }
                                            else if (LicenceVenue[1].ToString() == "7")
                                            {
                                                value = Convert.ToInt32(fgcLicenseUsage[j, 10]);
                                                value++;
                                                fgcLicenseUsage[j, 10] = value;
                                                fgcLicenseUsage[j, 13] = Convert.ToInt32(fgcLicenseUsage[j, 13]) + 1;
                                                fgcLicenseUsage[fgcLicenseUsage.Rows - 1, 10] = Convert.ToInt32(fgcLicenseUsage[fgcLicenseUsage.Rows - 1, 10]) + 1;
                                                isvalueset = true;
                                                break;
                                            }
                                            else if (LicenceVenue[1].ToString() == "11" && fgcLicenseUsage.ColumnCollection[11].Visible)
                                            {
                                                value = Convert.ToInt32(fgcLicenseUsage[j, 12]);
                                                value++;
                                                fgcLicenseUsage[j, 12] = value;
                                                fgcLicenseUsage[j, 13] = Convert.ToInt32(fgcLicenseUsage[j, 13]) + 1;
                                                fgcLicenseUsage[fgcLicenseUsage.Rows - 1, 12] = Convert.ToInt32(fgcLicenseUsage[fgcLicenseUsage.Rows - 1, 12]) + 1;
                                                isvalueset = true;
                                                break;
                                            }
                                        }
                                    }
                                    // The grand total at the totals row's column 13 changes only
                                    // when a cell was actually updated. An unknown venue or
                                    // channel leaves every total as it was.
                                    if (isvalueset)
                                    {
                                        fgcLicenseUsage[fgcLicenseUsage.Rows - 1, 13] = Convert.ToInt32(fgcLicenseUsage[fgcLicenseUsage.Rows - 1, 13]) + 1;
                                    }
                                }
                            }
                        }
                    }
                    else if (MessageType == "LogOut" && logic == 1 && !string.IsNullOrEmpty(License))
                    {
                        LicenceFields = License.Split('|');
                        int value = 0;
                        for (int i = 0; i < LicenceFields.Length; i++)
                        {
                            LicenceVenue = LicenceFields[i].Split(';');
                            isvalueset = false;
                            if (LicenceVenue.Length >= 3 && LicenceVenue[2] == "1")
                            {
                                for (int j = 2; j < fgcLicenseUsage.Rows; j++)
                                {
                                    if (VenueDictionary.ContainsKey(Convert.ToInt32(LicenceVenue[0])) && fgcLicenseUsage[j, 0] == VenueDictionary[Convert.ToInt32(LicenceVenue[0])])
                                    {
                                        if (LicenceVenue[1].ToString() == "4")
                                        {
                                            value = Convert.ToInt32(fgcLicenseUsage[j, 2]);
                                            value--;
                                            fgcLicenseUsage[j, 2] = value;
                                            fgcLicenseUsage[j, 13] = Convert.ToInt32(fgcLicenseUsage[j, 13]) - 1;
                                            fgcLicenseUsage[fgcLicenseUsage.Rows - 1, 2] = Convert.ToInt32(fgcLicenseUsage[fgcLicenseUsage.Rows - 1, 2]) - 1;
                                            isvalueset = true;
                                            break;
                                        }
                                        else if (LicenceVenue[1].ToString() == "3")
                                        {
                                            value = Convert.ToInt32(fgcLicenseUsage[j, 4]);
                                            value--;
                                            fgcLicenseUsage[j, 4] = value;
                                            fgcLicenseUsage[j, 13] = Convert.ToInt32(fgcLicenseUsage[j, 13]) - 1;
                                            fgcLicenseUsage[fgcLicenseUsage.Rows - 1, 4] = Convert.ToInt32(fgcLicenseUsage[fgcLicenseUsage.Rows - 1, 4]) - 1;
                                            isvalueset = true;
                                            break;
                                        }
                                        else if (LicenceVenue[1].ToString() == "2")
                                        {
                                            value = Convert.ToInt32(fgcLicenseUsage[j, 6]);
                                            value--;
                                            fgcLicenseUsage[j, 6] = value;
                                            fgcLicenseUsage[j, 13] = Convert.ToInt32(fgcLicenseUsage[j, 13]) - 1;
                                            fgcLicenseUsage[fgcLicenseUsage.Rows - 1, 6] = Convert.ToInt32(fgcLicenseUsage[fgcLicenseUsage.Rows - 1, 6]) - 1;
                                            isvalueset = true;
                                            break;
                                        }
                                        else if (LicenceVenue[1].ToString() == "6")
                                        {
                                            value = Convert.ToInt32(fgcLicenseUsage[j, 8]);
                                            value--;
                                            fgcLicenseUsage[j, 8] = value;
                                            fgcLicenseUsage[j, 13] = Convert.ToInt32(fgcLicenseUsage[j, 13]) - 1;
                                            fgcLicenseUsage[fgcLicenseUsage.Rows - 1, 8] = Convert.ToInt32(fgcLicenseUsage[fgcLicenseUsage.Rows - 1, 8]) - 1;
                                            isvalueset = true;
                                            break;
                                        }
                                        else if (LicenceVenue[1].ToString() == "7")
                                        {
                                            value = Convert.ToInt32(fgcLicenseUsage[j, 10]);
                                            value--;
                                            fgcLicenseUsage[j, 10] = value;
                                            fgcLicenseUsage[j, 13] = Convert.ToInt32(fgcLicenseUsage[j, 13]) - 1;
                                            fgcLicenseUsage[fgcLicenseUsage.Rows - 1, 10] = Convert.ToInt32(fgcLicenseUsage[fgcLicenseUsage.Rows - 1, 10]) - 1;
                                            isvalueset = true;
                                            break;
                                        }
                                        else if (LicenceVenue[1].ToString() == "11" && fgcLicenseUsage.ColumnCollection[11].Visible)
                                        {
                                            value = Convert.ToInt32(fgcLicenseUsage[j, 12]);
                                            value--;
                                            fgcLicenseUsage[j, 12] = value;
                                            fgcLicenseUsage[j, 13] = Convert.ToInt32(fgcLicenseUsage[j, 13]) - 1;
                                            fgcLicenseUsage[fgcLicenseUsage.Rows - 1, 12] = Convert.ToInt32(fgcLicenseUsage[fgcLicenseUsage.Rows - 1, 12]) - 1;
                                            isvalueset = true;
                                            break;
                                        }
                                    }
                                }
                                if (isvalueset)
                                {
                                    fgcLicenseUsage[fgcLicenseUsage.Rows - 1, 13] = Convert.ToInt32(fgcLicenseUsage[fgcLicenseUsage.Rows - 1, 13]) - 1;
                                }
                            }
                        }
                    }
                }
                catch (Exception e) { }
            }
        }

        private void mnuExportToExcel_Click(System.Object sender, System.EventArgs e)
        {
            ExporttoExcel(fgcLicenseUsage);
        }

        /// <summary>
        /// Saves the grid, header rows included, as an .xls workbook at a path the user picks.
        /// Cancelling returns without writing.
        /// </summary>
        private void ExporttoExcel(C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcGrid)
        {
            string strFileName = "";
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.AddExtension = true;
            saveFileDialog1.CheckPathExists = true;
            saveFileDialog1.Filter = "Excel Workbooks (*.xls) | *.xls";
            saveFileDialog1.OverwritePrompt = true;
            saveFileDialog1.FileName = "License Usage";
            saveFileDialog1.Title = "Save Excel Formatted Report";
            // strFileName is still empty at this point, so the save dialog is always shown.
            if (strFileName.Equals(""))
            {
                if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    strFileName = saveFileDialog1.FileName;
                }
                else
                {
                    // The save dialog can change the process's current directory; both exit paths
                    // reset it to MdiTrading.AppPath.
                    System.Environment.CurrentDirectory = MdiTrading.AppPath;
                    return;
                }
            }
            fgcGrid.SaveExcel(strFileName, "LicenseUsage", C1.Win.C1FlexGrid.FileFlags.IncludeFixedCells);
            System.Environment.CurrentDirectory = MdiTrading.AppPath;
        }

        private void mnuCopyToExcel_Click(System.Object sender, System.EventArgs e)
        {
            // Passed by ref, so CopyToExcel gets the field itself and could replace the grid the
            // form holds.
            CommonModule.CopyToExcel(ref fgcLicenseUsage);
        }

        /// <summary>
        /// Keeps at most one exceed report form. A second click brings the open one to the front
        /// instead of creating another.
        /// </summary>
        private void btnExceedReport_Click(System.Object sender, System.EventArgs e)
        {
            if (objfrmLicenceExceedReport == null)
            {
                objfrmLicenceExceedReport = new frmLicenceExceedReport();
                objfrmLicenceExceedReport.MdiParent = m_frmMdi;
                objfrmLicenceExceedReport.Top = 0;
                objfrmLicenceExceedReport.Left = 0;
                objfrmLicenceExceedReport.Icon = this.Icon;
                objfrmLicenceExceedReport.Show();
                // Subscribed after Show. Clearing the field when the form closes lets the next
                // click open a new one.
                objfrmLicenceExceedReport.FormClosing += new FormClosingEventHandler(objfrmLicenceExceedReport_FormClosing);
            }
            else
            {
                objfrmLicenceExceedReport.BringToFront();
            }
        }

        void objfrmLicenceExceedReport_FormClosing(object sender, FormClosingEventArgs e)
        {
            objfrmLicenceExceedReport = null;
        }

        private void saveFormSettingsToolStripMenu_Click(object sender, EventArgs e)
        {
            // Hands this form to SaveAndRestore3.formPropertiesSave, which saves its settings.
            SaveAndRestore3 lobjForm = new SaveAndRestore3();
            lobjForm.formPropertiesSave(this);
        }

        /// <summary>
        /// Releases the designer's component container, which holds the export context menu, then
        /// lets the base form dispose its controls.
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
        /// Designer layout: the grid fills the upper area and pnlTop is docked at the bottom with
        /// the mode buttons, the exceed button and the Refresh/Close panel. Concurrent Usage starts
        /// checked, so the first refresh from Load takes the concurrent path. KeyPreview routes
        /// Escape and Ctrl+F10 to the form, and the grid's context menu offers the two Excel
        /// actions.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LicenseUsage));
            this.pnlTop = new System.Windows.Forms.Panel();
            this.btnExceedReport = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.rdbtnTotalUsage = new System.Windows.Forms.RadioButton();
            this.rdbtnConCurrentUsage = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlMiddle = new System.Windows.Forms.Panel();
            this.fgcLicenseUsage = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.cnmnuExport = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuExportExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCopyToExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlTop.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlMiddle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcLicenseUsage)).BeginInit();
            this.cnmnuExport.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.FromArgb(219, 237, 250);
            this.pnlTop.Controls.Add(this.btnExceedReport);
            this.pnlTop.Controls.Add(this.panel1);
            this.pnlTop.Controls.Add(this.rdbtnTotalUsage);
            this.pnlTop.Controls.Add(this.rdbtnConCurrentUsage);
            this.pnlTop.Controls.Add(this.label1);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlTop.Location = new System.Drawing.Point(0, 286);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(638, 37);
            this.pnlTop.TabIndex = 9;
            // 
            // btnExceedReport
            // 
            this.btnExceedReport.Location = new System.Drawing.Point(381, 7);
            this.btnExceedReport.Name = "btnExceedReport";
            this.btnExceedReport.Size = new System.Drawing.Size(91, 23);
            this.btnExceedReport.TabIndex = 2;
            this.btnExceedReport.Text = "Exceed Report";
            this.btnExceedReport.UseVisualStyleBackColor = true;
            this.btnExceedReport.Click += new System.EventHandler(this.btnExceedReport_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnRefresh);
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Location = new System.Drawing.Point(475, 6);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(159, 27);
            this.panel1.TabIndex = 8;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(3, 1);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(75, 23);
            this.btnRefresh.TabIndex = 0;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(84, 1);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // rdbtnTotalUsage
            // 
            this.rdbtnTotalUsage.AutoSize = true;
            this.rdbtnTotalUsage.Location = new System.Drawing.Point(140, 10);
            this.rdbtnTotalUsage.Name = "rdbtnTotalUsage";
            this.rdbtnTotalUsage.Size = new System.Drawing.Size(82, 17);
            this.rdbtnTotalUsage.TabIndex = 7;
            this.rdbtnTotalUsage.Text = "Total Usage";
            this.rdbtnTotalUsage.UseVisualStyleBackColor = true;
            // 
            // rdbtnConCurrentUsage
            // 
            this.rdbtnConCurrentUsage.AutoSize = true;
            this.rdbtnConCurrentUsage.Checked = true;
            this.rdbtnConCurrentUsage.Location = new System.Drawing.Point(16, 10);
            this.rdbtnConCurrentUsage.Name = "rdbtnConCurrentUsage";
            this.rdbtnConCurrentUsage.Size = new System.Drawing.Size(112, 17);
            this.rdbtnConCurrentUsage.TabIndex = 7;
            this.rdbtnConCurrentUsage.TabStop = true;
            this.rdbtnConCurrentUsage.Text = "Concurrent Usage";
            this.rdbtnConCurrentUsage.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 13);
            this.label1.TabIndex = 2;
            // 
            // pnlMiddle
            // 
            this.pnlMiddle.Controls.Add(this.fgcLicenseUsage);
            this.pnlMiddle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMiddle.Location = new System.Drawing.Point(0, 0);
            this.pnlMiddle.Name = "pnlMiddle";
            this.pnlMiddle.Size = new System.Drawing.Size(638, 286);
            this.pnlMiddle.TabIndex = 10;
            // 
            // fgcLicenseUsage
            // 
            this.fgcLicenseUsage.AutoResize = false;
            this.fgcLicenseUsage.BackColor = System.Drawing.Color.FromArgb(219, 237, 250);
            this.fgcLicenseUsage.BackColorAlternate = System.Drawing.Color.FromArgb(219, 237, 250);
            this.fgcLicenseUsage.BackColorBkg = System.Drawing.Color.FromArgb(219, 237, 250);
            this.fgcLicenseUsage.BackColorFixed = System.Drawing.Color.PowderBlue;
            this.fgcLicenseUsage.BackColorSel = System.Drawing.Color.FromArgb(219, 237, 250);
            this.fgcLicenseUsage.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.fgcLicenseUsage.Cols = 0;
            this.fgcLicenseUsage.ColumnInfo = "0,0,0,0,0,90,Columns:";
            this.fgcLicenseUsage.ContextMenuStrip = this.cnmnuExport;
            this.fgcLicenseUsage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fgcLicenseUsage.ExplorerBar = C1.Win.C1FlexGrid.Classic.ExplorerBarSettings.flexExSortShow;
            this.fgcLicenseUsage.ExtendLastCol = true;
            this.fgcLicenseUsage.FixedCols = 0;
            this.fgcLicenseUsage.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgcLicenseUsage.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fgcLicenseUsage.ForeColorSel = System.Drawing.SystemColors.WindowText;
            this.fgcLicenseUsage.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.fgcLicenseUsage.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;
            this.fgcLicenseUsage.Location = new System.Drawing.Point(0, 0);
            this.fgcLicenseUsage.Name = "fgcLicenseUsage";
            this.fgcLicenseUsage.NodeClosedPicture = null;
            this.fgcLicenseUsage.NodeOpenPicture = null;
            this.fgcLicenseUsage.OutlineCol = -1;
            this.fgcLicenseUsage.Rows = 1;
            this.fgcLicenseUsage.SelectionMode = C1.Win.C1FlexGrid.Classic.SelModeSettings.flexSelectionByRow;
            this.fgcLicenseUsage.SheetBorder = System.Drawing.Color.Transparent;
            this.fgcLicenseUsage.ShowSort = false;
            this.fgcLicenseUsage.Size = new System.Drawing.Size(638, 286);
            this.fgcLicenseUsage.StyleInfo = resources.GetString("fgcLicenseUsage.StyleInfo");
            this.fgcLicenseUsage.TabIndex = 6;
            this.fgcLicenseUsage.TextStyleFixed = C1.Win.C1FlexGrid.Classic.TextStyleSettings.flexTextInsetLight;
            this.fgcLicenseUsage.TreeColor = System.Drawing.Color.DarkGray;
            // 
            // cnmnuExport
            // 
            this.cnmnuExport.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuExportExcel,
            this.mnuCopyToExcel});
            this.cnmnuExport.Name = "cnmnuExport";
            this.cnmnuExport.Size = new System.Drawing.Size(168, 48);
            // 
            // mnuExportExcel
            // 
            this.mnuExportExcel.Name = "mnuExportExcel";
            this.mnuExportExcel.Size = new System.Drawing.Size(167, 22);
            this.mnuExportExcel.Text = "Export to  Excel";
            this.mnuExportExcel.Click += new System.EventHandler(this.mnuExportToExcel_Click);
            // 
            // mnuCopyToExcel
            // 
            this.mnuCopyToExcel.Name = "mnuCopyToExcel";
            this.mnuCopyToExcel.Size = new System.Drawing.Size(167, 22);
            this.mnuCopyToExcel.Text = "Copy to Excel";
            this.mnuCopyToExcel.Click += new System.EventHandler(this.mnuCopyToExcel_Click);
            // 
            // LicenseUsage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(638, 323);
            this.Controls.Add(this.pnlMiddle);
            this.Controls.Add(this.pnlTop);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LicenseUsage";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "License Usage";
            this.Load += new System.EventHandler(this.LicenseUsage_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LicenseUsage_KeyDown);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.pnlMiddle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fgcLicenseUsage)).EndInit();
            this.cnmnuExport.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
