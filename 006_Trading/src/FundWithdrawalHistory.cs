/*
 * Lets a user look up fund withdrawal records for one client code, or "ALL", over a date range and
 * shows them in a grid. The constructor sets up the client code box by user type: a client user
 * gets their own code locked in and the Usercode column hidden, while other users start with
 * "ALL". The Refresh button and the Enter key both call sendQuery. It checks the inputs, builds a
 * delimited request naming SPFUNDWITHDRAWAL, sends it through the OMS service and passes a
 * non-empty "Result" table to setFundWithdrawalDetails, which fills the grid using GetVal. The
 * grid's context menu exports to an .xls file, copies to Excel or saves the form settings.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using OMSMessagingAPI.Messages.Report.Response;
using System.Globalization;
using OMSMessagingAPI.Messages.Report.Request;
using Logging;
using OMSMessagingAPI.Messages;

namespace Trading
{
    public partial class FundWithdrawalHistory : Form
    {
        /// <summary>
        /// Owning MDI form; sendQuery writes its status messages through it.
        /// </summary>
        private MdiTrading frmMdi;

        public FundWithdrawalHistory(MdiTrading frm)
        {
            // Must run first, because the rest of the constructor touches cmbTradeCode and the
            // grid's Usercode column.
            this.InitializeComponent();

            frmMdi = frm;

            this.Icon = MdiTrading.Appl_Ion;

            // When UserDetails is null neither branch runs, so the code box stays empty and
            // sendQuery warns until a code is typed.
            if (MdiTrading.UserDetails != null)
            {
                if (MdiTrading.UserDetails.m_bClient)
                {
                    // The code is upper-cased to match what cmbTradeCode_TextChanged enforces on
                    // typed input.
                    this.cmbTradeCode.Text = MdiTrading.UserDetails.m_UserCode.ToUpper();
                    this.cmbTradeCode.Enabled = false;
                    this.cmbTradeCode.BackColor = Color.White;
                    this.fgcFundWithdrawal.ColumnCollection["Usercode"].Visible = false;
                }
                else
                {
                    // "ALL" is the only list item and is sent to the server as the user code
                    // unchanged; a specific code can still be typed over it.
                    this.cmbTradeCode.Items.Clear();
                    this.cmbTradeCode.Items.Add("ALL");
                    this.cmbTradeCode.SelectedIndex = 0;
                    this.fgcFundWithdrawal.ColumnCollection["Usercode"].Visible = true;
                }
            }
        }

        private void FundWithdrawalHistory_Load(object sender, EventArgs e)
        {
            // Replaces the fixed dates set in the designer, so the first query covers only today.
            dtpFromDate.Value = DateTime.Now.Date;
            dtpToDate.Value = DateTime.Now.Date;
        }

        private void FundWithdrawalHistory_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on in the designer, so these keys reach the form even while a child
            // control has focus.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
                // After closing, focus goes back to the active workspace's market watch grid, but
                // only if both the workspace and its watch form exist.
                if (MdiTrading.m_ActiveWorkSpc != null)
                {
                    if (MdiTrading.m_ActiveWorkSpc.m_frmWatch != null)
                    {
                        MdiTrading.m_ActiveWorkSpc.m_frmWatch.fgcMarketAll.Focus();
                    }
                }
            }
            else if (e.KeyCode == Keys.Return)
            {
                sendQuery();
            }
        }

        /// <summary>
        /// Checks the inputs, clears the grid, sends one synchronous report request and shows
        /// either rows, a status message or an error box.
        /// </summary>
        public void sendQuery()
        {
            if (string.IsNullOrEmpty(cmbTradeCode.Text.Trim()))
            {
                MessageBox.Show("Please enter the client code", MdiTrading.resources.GetString("message129"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                cmbTradeCode.Focus();
                return;
            }
            // Only a to-date earlier than the from-date is rejected, and time of day is ignored,
            // so equal dates give a one-day query.
            if (dtpToDate.Value.Date.CompareTo(dtpFromDate.Value.Date) < 0)
            {
                MessageBox.Show("From date should be less than to date", MdiTrading.resources.GetString("message129"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                return;
            }

            // Clearing back to the header row first means a failed or empty query leaves the grid
            // empty.
            this.fgcFundWithdrawal.Rows = 1;
            try
            {
                OMSMessagingAPI.Messages.Report.Request.OMSGeneralReportRequestDTO omsGeneralReportRequestDTO = OMSDTOFactory.getInstance().oMSGeneralReportRequestDTO();
                omsGeneralReportRequestDTO.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
                omsGeneralReportRequestDTO.setMethodName(45);
                omsGeneralReportRequestDTO.getDTOHeader().setMessageType(83);
                omsGeneralReportRequestDTO.setInitRequest(true);

                string strReq = "defaultDB" + '\u001E' + "SPFUNDWITHDRAWAL" + '\u001D' +
                                "P_USERCODE" + '\u001F' + (cmbTradeCode.Text == "" ? " " : cmbTradeCode.Text) + '\u001E' +
                                "P_AMOUNT" + '\u001F' + " " + '\u001E' +
                                "P_TYPE" + '\u001F' + ("GET") + '\u001E' +
                                "P_EUSER" + '\u001F' + MdiTrading.loginID + '\u001E' +
                                "P_FROM_DATE" + '\u001F' + (dtpFromDate.Value.Date).ToString("MM/dd/yyyy", CultureInfo.CreateSpecificCulture("fr-FR")) + '\u001E' +
                                "P_TO_DATE" + '\u001F' + ((dtpToDate.Value.Date).ToString("MM/dd/yyyy", CultureInfo.CreateSpecificCulture("fr-FR"))) + '\u001E' +
                                "P_SEGMENT" + '\u001F' + " " + '\u001E' +
                                "P_REMARKS" + '\u001F' + " " + '\u001E';

                this.fgcFundWithdrawal.Rows = 1;
                omsGeneralReportRequestDTO.setGeneralReportStr(strReq);
                // A response of another type throws an InvalidCastException, which is handled by
                // the catch below.
                ReportResponse response = (ReportResponse)MdiTrading.ltOMSService.oMSGeneralReportRequestDTO(omsGeneralReportRequestDTO);

                // Error code 0 means success. Positive codes are looked up in ErrCodes. Negative
                // codes match neither branch, so nothing is shown and the grid stays empty.
                if (response.getDTOHeader().getErrorCode() == 0)
                {
                    if (response.getDataset().Tables.Contains("Result"))
                    {
                        if (response.getDataset().Tables["Result"].Rows.Count > 0)
                        {
                            setFundWithdrawalDetails(response.getDataset().Tables["Result"]);
                        }
                        else
                        {
                            this.frmMdi.SetStausMessage("Data not found", System.Drawing.Color.Red);
                        }
                    }
                    else
                    {
                        this.frmMdi.SetStausMessage(MdiTrading.resources.GetString("No data corresponding to the query"), System.Drawing.Color.Red);
                    }
                }
                else if (response.getDTOHeader().getErrorCode() > 0)
                {
                    if (MdiTrading.ErrCodes.m_Errorcode.ContainsKey(response.getDTOHeader().getErrorCode()))
                    {
                        MessageBox.Show(MdiTrading.ErrCodes.m_Errorcode[response.getDTOHeader().getErrorCode()], MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                        this.frmMdi.SetStausMessage(MdiTrading.ErrCodes.m_Errorcode[response.getDTOHeader().getErrorCode()], System.Drawing.Color.Red);
                    }
                    else
                    {
                        this.frmMdi.SetStausMessage(MdiTrading.resources.GetString("No data corresponding to the query"), System.Drawing.Color.Red);
                    }
                }
            }
            catch (Exception ex)
            {
                // Every exception, including a failed service call, gets the same generic message;
                // only the stack trace is logged.
                MessageBox.Show(MdiTrading.resources.GetString("message40"), MdiTrading.resources.GetString("message119"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                MdiTrading.pLogger.WriteLine(LogType.Error, "Exception in fundwithdrawal sendquery " + ex.StackTrace);
                cmbTradeCode.Focus();
            }
        }

        /// <summary>
        /// Appends one grid row per table row, starting at row 1 because row 0 is the header. It
        /// relies on sendQuery having cut the grid back to one row first. Each cell is placed by
        /// looking up its grid column key.
        /// </summary>
        public void setFundWithdrawalDetails(DataTable DTable)
        {
            int row = 1;
            foreach (DataRow row1 in DTable.Rows)
            {
                this.fgcFundWithdrawal.AddItem("");
                this.fgcFundWithdrawal.SetData(row, fgcFundWithdrawal.ColumnCollection.IndexOf("reqid"), this.GetVal(row1, "REQID", DTable).ToString());
                this.fgcFundWithdrawal.SetData(row, fgcFundWithdrawal.ColumnCollection.IndexOf("Usercode"), this.GetVal(row1, "USERCODE", DTable).ToString());
                this.fgcFundWithdrawal.SetData(row, fgcFundWithdrawal.ColumnCollection.IndexOf("Date"), this.GetVal(row1, "DATE", DTable).ToString());
                this.fgcFundWithdrawal.SetData(row, fgcFundWithdrawal.ColumnCollection.IndexOf("Amount"), this.GetVal(row1, "AMOUNT", DTable).ToString());
                this.fgcFundWithdrawal.SetData(row, fgcFundWithdrawal.ColumnCollection.IndexOf("Segment"), this.GetVal(row1, "SEGMENT", DTable).ToString());
                this.fgcFundWithdrawal.SetData(row, fgcFundWithdrawal.ColumnCollection.IndexOf("Remarks"), this.GetVal(row1, "REMARKS", DTable).ToString());
                row++;
            }
        }

        /// <summary>
        /// Returns an empty string when the column is missing or the value is DBNull, so the
        /// callers' ToString never runs on null; e.g. a null AMOUNT gives an empty cell.
        /// </summary>
        private object GetVal(DataRow rw, string fieldName, DataTable OrdDataTable)
        {
            object retVal = null;
            string defString = "";
            if (OrdDataTable.Columns.Contains(fieldName) && rw[fieldName] != System.DBNull.Value)
            {
                retVal = rw[fieldName];
            }
            else
            {
                retVal = defString;
            }
            return (retVal);
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            sendQuery();
        }

        private void cmbTradeCode_TextChanged(object sender, EventArgs e)
        {
            // Upper-cases the text as it is typed. The caret position is saved before and restored
            // after, because replacing Text would otherwise move the caret.
            ComboBox txt = (ComboBox)sender;
            int selStart = txt.SelectionStart;
            txt.Text = txt.Text.ToUpper();
            txt.SelectionStart = selStart;
        }

        private void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // function added to export data from Flex grid to excel
            ExporttoExcel(this.fgcFundWithdrawal);
        }

        private void mnuCopyToExcel_Click(object sender, EventArgs e)
        {
            CommonModule.CopyToExcel(ref this.fgcFundWithdrawal);
        }

        /// <summary>
        /// strFileName starts empty, so the save dialog is always shown. The default name is
        /// "FundWithdrawal" plus the client code unless the code is "ALL", e.g.
        /// "FundWithdrawalABC". Failures are only logged, with no message to the user.
        /// </summary>
        private void ExporttoExcel(C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcGrid)
        {
           
            try
            {
                String strFileName   = "";
                //function added to export data from Flex grid to excel
                SaveFileDialog    saveReport;
                saveReport          = new SaveFileDialog();
                saveReport.AddExtension = true;
                saveReport.CheckPathExists = true;
                saveReport.Filter = "Excel Workbooks (*.xls) | *.xls";
                saveReport.OverwritePrompt = true;
                string FileName = "FundWithdrawal";
                if (cmbTradeCode.Text != "ALL" && cmbTradeCode.Text != "" && cmbTradeCode.Text != null)
                {
                    FileName += cmbTradeCode.Text;
                }
                saveReport.FileName = FileName;
                saveReport.Title = "Save Excel Formatted Report";
                if (strFileName.Equals(""))
                {
                    if (saveReport.ShowDialog() == DialogResult.OK)
                    {
                        strFileName = saveReport.FileName;
                    }
                    else
                    {
                        // Puts the working directory back to AppPath, because the file dialog can
                        // change it; the same reset follows a successful save.
                        Environment.CurrentDirectory = MdiTrading.AppPath;   
                        
                        return;
                    }
                }
                // IncludeFixed also writes the header row to the sheet named "FundWithdrawal".
                fgcGrid.SaveExcel(strFileName, "FundWithdrawal", C1.Win.C1FlexGrid.FileFlags.IncludeFixed);
                Environment.CurrentDirectory = MdiTrading.AppPath; 

            }
            catch (Exception Ex)
            {
                MdiTrading.pLogger.WriteLine(LogType.Error, "Error in export to excel in FundWithdrawal : " + Ex.Message.ToString());

            }
        }

        private void saveFormSettingsToolStripMenu_Click(object sender, EventArgs e)
        {
            // Saves this form's properties through a new SaveAndRestore3 each time the menu item
            // is clicked.
            SaveAndRestore3 formSR = new SaveAndRestore3();
            formSR.formPropertiesSave(this);
        }
    }
}
