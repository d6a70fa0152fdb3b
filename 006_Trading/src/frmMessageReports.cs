/*
 * Fetches messenger report rows from the OMS service for one venue and a date range, and lists
 * them in a grid. The constructor fills the venue list and the Load handler restores saved column
 * visibility, order and widths plus theme colours. The View button or the Enter key calls
 * GetMessage, which clears the grid, sends a delimited request string and appends one grid row per
 * returned row. Clicking a cell stores its text in strmsg for the Copy menu item. The other
 * context menu items hand the grid to field chooser, colour/font, column-save and Excel-export
 * helpers, sharing one SaveAndRestore3 instance.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Classic;
using OMSMessagingAPI.Messages;
using OMSMessagingAPI.Messages.Report.Request;
using OMSMessagingAPI.Messages.Report.Response;

namespace Trading
{
    public partial class frmMessageReports : Form
    {
        /// <summary>
        /// Passed by ref to the field chooser; nothing else in this form reads or writes it.
        /// </summary>
        private Dictionary<string, Int32> m_WidthDict = new Dictionary<string, Int32>();
        /// <summary>
        /// Column key to visible flag, filled by LoadCols during Load; the key order decides the
        /// order in which visible columns are placed.
        /// </summary>
        Dictionary<string, bool> colDetails = new Dictionary<string, bool>();
        /// <summary>
        /// Shared by the Load restore, the field chooser and the save-column-settings item.
        /// </summary>
        SaveAndRestore3 saveandrestre;
        /// <summary>
        /// Text of the last clicked cell; null or empty makes Copy do nothing.
        /// </summary>
        public String strmsg;

        public frmMessageReports()
        {
            InitializeComponent();
            loadExchange();

            saveandrestre = new SaveAndRestore3();
        }

        #region Members
        /// <summary>
        /// "ALL" sits at index 0 and exchange keys follow, each added once; selecting index 0 means
        /// SelectedItem is set before GetMessage ever runs.
        /// </summary>
        public void loadExchange()
        {           
            cmbVenue.Items.Add("ALL");
            foreach (string key in MdiTrading.CurrentExchanges.Keys)
            {
                if (!cmbVenue.Items.Contains(key))
                {
                    cmbVenue.Items.Add(key);
                }
            }
            cmbVenue.SelectedIndex = 0;
        }

        private void btnView_Click(object sender, EventArgs e)
        {
            GetMessage();
        }

        private void GetMessage()
        {
            try
            {
                string strVenue = "";
                
                strVenue = cmbVenue.SelectedItem.ToString();

                // "ALL" or an empty name is sent as a single space instead of a venue name.
                if (strVenue.Equals("ALL") || strVenue.Equals(""))
                {
                    strVenue = " ";
                }
                // Keeps only the header row, so old results are cleared even if the date check
                // below rejects the range.
                fgcMessageReports.Rows = 1;

                DateTime dtFrom = this.dateTimePickerFrom.Value;
                // The round trip through the long date string drops the time of day, so the
                // comparison below is by calendar date only: From at 10:00 and To at 09:00 on the
                // same day compare equal and pass.
                DateTime frDate = DateTime.Parse(dtFrom.ToLongDateString());
                DateTime dtTo = this.dateTimePickerTo.Value;
                DateTime toDate = DateTime.Parse(dtTo.ToLongDateString());

                if (frDate.CompareTo(toDate) > 0)
                {
                    MessageBox.Show("From date should be less than or equal to To date", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    return;
                }

                string strFrom = frDate.ToString("yyyy-MM-dd");
                string strTo = toDate.ToString("yyyy-MM-dd");

                OMSGeneralReportRequestDTO oMSGeneralReportRequestDTO = OMSDTOFactory.getInstance().oMSGeneralReportRequestDTO();
                oMSGeneralReportRequestDTO.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
                oMSGeneralReportRequestDTO.setMethodName(45);
                oMSGeneralReportRequestDTO.getDTOHeader().setMessageType(83);
                oMSGeneralReportRequestDTO.setInitRequest(true);
                // Layout is the procedure name, a U+001D separator, then for each parameter its
                // name, U+001F, the value and a closing U+001E, the last pair included; values are
                // inserted as they are, without escaping.
                string userMessengerData = "MESSENGER_SPGETMESSAGE" +
                                            '\u001D' +
                                            "P_USERCODE" +
                                            '\u001F' + MdiTrading.loginID + '\u001E' +
                                            "P_VENUECODE" +
                                            '\u001F' + strVenue + '\u001E' +
                                            "P_FROMDATE" +
                                            '\u001F' + strFrom + '\u001E' +
                                            "P_TODATE" +
                                            '\u001F' + strTo + '\u001E';
                oMSGeneralReportRequestDTO.setGeneralReportStr(userMessengerData);

                // A synchronous call on the UI thread; a reply of another type fails the cast and
                // lands in the catch below.
                ReportResponse oMSGeneralReportResponseDTO = (ReportResponse)MdiTrading.ltOMSService.oMSGeneralReportRequestDTO(oMSGeneralReportRequestDTO);
               
                // Zero means success; a non-zero code is shown only if ErrCodes knows it,
                // otherwise the grid is simply left empty.
                if (oMSGeneralReportResponseDTO.getDTOHeader().getErrorCode() == 0)
                {
                    DataSet ds = oMSGeneralReportResponseDTO.getDataset();
                    // With no "Result" table the grid keeps just its header row.
                    if (ds.Tables.Contains("Result"))
                    {
                        DataTable dt = oMSGeneralReportResponseDTO.getDataset().Tables["Result"];
                        foreach (DataRow row in dt.Rows)
                        {
                            // The row count before AddItem is the index of the row about to be
                            // appended: with only the header, Rows is 1 and the first data row
                            // lands at 1.
                            int r = fgcMessageReports.Rows;                            
                            string strVenueCode = CommonModule.GetVal(row, "VenueCode", dt).ToString();
                            string strVenueScripCode = CommonModule.GetVal(row, "VenueScripCode", dt).ToString();
                            DateTime updatdate = Convert.ToDateTime(CommonModule.GetVal(row, "LASTUPDATEDON", dt));
                             // Time comes first, then the date without leading zeros, so day 7 of
                             // month 3 at 09:05:03 shows as "09:05:03 7/3/" followed by the
                             // four-digit year.
                             string format = String.Format("{0:HH:mm:ss d/M/yyyy}",updatdate);
                            fgcMessageReports.AddItem("");
                            // Cells are addressed by column key, so these keys must match the keys
                            // in the grid's ColumnInfo resource.
                            fgcMessageReports.SetData(r, "venuecode", strVenueCode);
                            fgcMessageReports.SetData(r, "scripcode", strVenueScripCode);
                            fgcMessageReports.SetData(r, "usercode", CommonModule.GetVal(row, "USERCODE", dt).ToString());
                            fgcMessageReports.SetData(r, "symbol", CommonModule.GetVal(row, "SECURITYCODE", dt).ToString());
                            fgcMessageReports.SetData(r, "message", CommonModule.GetVal(row, "MESSAGE", dt).ToString());
                            fgcMessageReports.SetData(r, "scripcode", strVenueScripCode);
                            fgcMessageReports.SetData(r, "instramenttype", CommonModule.GetVal(row, "INSTRAMENTTYPE", dt).ToString());
                            fgcMessageReports.SetData(r, "expirationdate", CommonModule.GetVal(row, "EXPIRATIONDATE", dt).ToString());
                            fgcMessageReports.SetData(r, "strikeprice", CommonModule.GetVal(row, "STRIKEPRICE", dt).ToString());
                            fgcMessageReports.SetData(r, "lastupdatedon", format);
                            fgcMessageReports.SetData(r, "buysell", CommonModule.GetVal(row, "BUYSELL", dt).ToString());
                            fgcMessageReports.SetData(r, "validupto", CommonModule.GetVal(row, "VALIDUPTO", dt).ToString());
                            fgcMessageReports.SetData(r, "Trend", CommonModule.GetVal(row, "TREND", dt).ToString());
                            // WordWrap is on for this grid, so this grows the row height to fit
                            // long message text.
                            fgcMessageReports.AutoSizeRow(r);
                        }
                    }
                }
                else if (MdiTrading.ErrCodes.m_Errorcode.ContainsKey(oMSGeneralReportResponseDTO.getDTOHeader().getErrorCode()))
                {
                    MessageBox.Show(MdiTrading.ErrCodes.m_Errorcode[oMSGeneralReportResponseDTO.getDTOHeader().getErrorCode()], "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged; the user sees no message and rows added before the
                // failure stay in the grid.
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in get research msg : " + ex.ToString());
            }
        }

        #endregion

        #region ContextMenu

        private void mnuFieldChooser_Click(object sender, EventArgs e)
        {
            AddRemoveCols Add = new AddRemoveCols();
            Add.AddColumnToList(this, ref fgcMessageReports, ref m_WidthDict, saveandrestre);
        }       

        private void mnuExporttoExcel_Click(object sender, EventArgs e)
        {
            ExporttoExcel(fgcMessageReports);
        }        

        private void ExporttoExcel(C1FlexGridClassic fgcGrid)
        {
            try
            {
                //**To Export To Excel
                string strFileName = "";
                // strFileName starts empty, so the dialog is always shown and a cancel returns
                // without saving.
                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                saveFileDialog1.AddExtension = true;
                saveFileDialog1.CheckPathExists = true;
                saveFileDialog1.Filter = "Excel Workbooks (*.xls) | *.xls";
                saveFileDialog1.OverwritePrompt = true;
                saveFileDialog1.FileName = "MessageReport";
                saveFileDialog1.Title = "Save Excel Formatted Report";

                if (strFileName.Equals(""))
                {
                    if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        strFileName = saveFileDialog1.FileName;
                    }
                    else
                    {
                        // The save dialog can change the process current directory, so it is reset
                        // to the application path on both the cancel and the success paths.
                        System.Environment.CurrentDirectory = MdiTrading.AppPath;
                        return;
                    }
                }

                // IncludeFixedCells writes the header row along with the data.
                fgcGrid.SaveExcel(strFileName, "MessageReport", FileFlags.IncludeFixedCells);

                System.Environment.CurrentDirectory = MdiTrading.AppPath;
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in export to excel in Message Report : " + ex.Message.ToString());
            }
        }

        private void mnuSavecolumnSettings_Click(object sender, EventArgs e)
        {
            // This form has a single grid, so the second grid is null and its name string empty;
            // CloseFile is called right after Save.
            string strTrades = "";
            C1FlexGridClassic fgcTrades = null;
            saveandrestre.Save(this, fgcMessageReports, fgcTrades, false, strTrades);
            saveandrestre.CloseFile();
        }

        private void mnuColorandfontsettings_Click(object sender, EventArgs e)
        {
            bool b = false;
            // The settings form receives the grid by ref and is shown modally, so changes apply
            // before this handler returns.
            ColorFontSettings frmForm = new ColorFontSettings(ref fgcMessageReports, b);
            frmForm.ColorFontSetFormName(this, false);
            frmForm.ShowDialog();
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Clipboard.SetText throws on null or empty text, so an empty selection copies
            // nothing.
            if (!string.IsNullOrEmpty(strmsg))
            {
                System.Windows.Forms.Clipboard.SetText(strmsg);
            }
        }

        #endregion

        /// <summary>
        /// KeyPreview is set on the form, so Escape and Enter are seen here even while a child
        /// control has focus.
        /// </summary>
        private void frmMessageReports_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
            else if (e.KeyCode == Keys.Enter)
            {
                GetMessage();
            }
        }

        private void frmMessageReports_Load(object sender, EventArgs e)
        {
            // Throwaway second grid required by LoadCols; this form has only one real grid.
            C1FlexGridClassic fgcTemp = new C1FlexGridClassic();
            List<Int32> colWidths = new List<int>();
            List<String> colSequence = new List<String>();
            colDetails = new Dictionary<string, bool>();
            string strTrades = "";
            string IVs = "";
            try
            {
                colSequence.Clear();
                colWidths.Clear();
                saveandrestre.LoadCols(this.Name, fgcMessageReports, fgcTemp, ref colDetails, ref colWidths, ref colSequence, false, ref strTrades, IVs);
                // Theme colours are stored as integer ARGB strings; a missing theme key or bad
                // number throws, and the column layout below is then skipped.
                if (!string.IsNullOrEmpty(MdiTrading.strThemes))
                {
                    fgcMessageReports.BackColorAlternate = Color.FromArgb(Int32.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorAlternate));
                    fgcMessageReports.BackColorBkg = Color.FromArgb(Int32.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorBkg));
                    this.fgcMessageReports.BackColor = Color.FromArgb(Int32.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColor));
                }
                // i is the next visible position: each visible column is moved there and given
                // colWidths[i], so colWidths must hold an entry per visible column, while hidden
                // columns drift to the end.
                int i = 0;
                foreach (string key in colDetails.Keys)
                {
                    bool b1 = colDetails[key];
                    int colIndex = fgcMessageReports.get_ColIndex(key);
                    fgcMessageReports.set_ColHidden(colIndex, !b1);
                    if (b1)
                    {
                        fgcMessageReports.ColumnCollection.Move(colIndex, i);
                        fgcMessageReports.set_ColWidth(i, colWidths[i]);
                        i++;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure stops the restore at that point; columns already moved keep their
                // new place.
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Message Report column restore " + ex.Message.ToString());
            }
        }

        private void fgcMessageReports_Click(object sender, EventArgs e)
        {
            // Row or Col below zero means no current cell; row 0 is the header, so its caption can
            // be copied too.
            int row = fgcMessageReports.Row;
            int col = fgcMessageReports.Col;
            strmsg = (row >= 0 && col >= 0) ? Convert.ToString(fgcMessageReports.GetData(row, col)) : "";
        }
    }
   
}
