/*
 * Builds a trade-modification query from the filter bar, sends it as a client rectification
 * summary request through the OMS service, and binds the returned table to the grid. The
 * constructor fills the trade-code and exchange lists; selecting an exchange reloads the symbol
 * list through LoadSymbol. View first turns the status text into a numeric code with
 * SetCodeStatus, and then CodecorrectionReport reads that code along with the other filters.
 * Escape closes the form, Return runs the report, and the grid's context menu exports the grid to
 * an Excel file.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1Command;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Classic;
using OMSMessagingAPI;
using OMSMessagingAPI.Messages;
using OMSMessagingAPI.Messages.Report.Request;
using OMSMessagingAPI.Messages.Report.Response;
using DataTable = System.Data.DataTable;

namespace Trading
{
    public partial class CodeCorrectionReport : Form
    {
        /// <summary>
        /// Filled from OMSDTOFactory.getInstance() on each report run and used to create the
        /// request object.
        /// </summary>
        public OMSDTOFactory lobjDTOFactory;
        public OMSDTOFactory ltOMSServices;
        /// <summary>
        /// Status code sent with the request; SetCodeStatus writes it and CodecorrectionReport
        /// reads it, so it stays 0 until View is pressed.
        /// </summary>
        private int m_Status;
        /// <summary>
        /// Created lazily in Load, only when no theme is set, to apply the grid's default colours.
        /// </summary>
        private SaveAndRestore3 saveandrestre;
        private ToolStripTextBox tsTxt;

        public CodeCorrectionReport()
        {
            // Must run first because it creates every control the rest of the constructor touches.
            InitializeComponent();
            Icon = MdiTrading.Appl_Ion;
            cmbStatus.SelectedIndex = 0;
            cmbTradeCode.Items.Clear();
            // "ALL" is added first, so Load's SelectedIndex = 0 picks it and the request turns it
            // into an empty ordering code.
            cmbTradeCode.Items.Add("ALL");

            // With the booster on, the first column of each row in its "Result" table is appended
            // as a trade code; a missing table adds nothing.
            if (MdiTrading.m_bEnableBooster)
            {
                ReportResponse ldrsEnqAccountWiseRes = MdiTrading.m_FlipBooster.getTradedIntradayClients();
                DataTable dtTable = ldrsEnqAccountWiseRes.getDataset().Tables["Result"];
                if (dtTable != null)
                {
                    foreach (DataRow dw in dtTable.Rows)
                    {
                        cmbTradeCode.Items.Add(dw[0]);
                    }
                }
            }

            // Duplicate keys are skipped. Setting index 0 also raises SelectedIndexChanged, which
            // loads the symbols. With no exchanges, index 0 is out of range, the exception is
            // caught, and the exchange box stays empty.
            try
            {
                foreach (string strExchange in MdiTrading.CurrentExchanges.Keys)
                {
                    if (!cmbExchange.Items.Contains(strExchange))
                    {
                        cmbExchange.Items.Add(strExchange);
                    }
                }
                cmbExchange.SelectedIndex = 0;
            }

            catch
            {
            }

            // Role "15" users type a client code, and everyone else picks one. Both controls sit
            // at the same spot, so only one is shown.
            if (MdiTrading.UserDetails.SetGetRoleID.Equals("15"))
            {
                cmbTradeCode.Visible = false;
                txtClientCode.Visible = true;
            }
            else
            {
                txtClientCode.Visible = false;
                cmbTradeCode.Visible = true;
            }
        }

        private void btnView_Click(object sender, EventArgs e)
        {
            // Order matters: the request reads m_Status, so the status must be converted before
            // the report call.
            SetCodeStatus();
            CodecorrectionReport();
        }

        public void CodecorrectionReport()
        {
            try
            {
                lobjDTOFactory = OMSDTOFactory.getInstance();
                ClientRectificationSummaryRequest lobjCodeCorrectionReportReq = lobjDTOFactory.getClientRectificationSummaryRequest();


                // Login ID and session key go in the header; the login ID is also sent as the
                // code-correction dealer, while the typed dealer code is the entering user.
                lobjCodeCorrectionReportReq.getDTOHeader().setLoginID(MdiTrading.loginID);
                lobjCodeCorrectionReportReq.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
                lobjCodeCorrectionReportReq.setCodeCorrectionDealer(MdiTrading.loginID);
                lobjCodeCorrectionReportReq.setEnteringUserCode(txtDealerCode.Text.Trim());

                // The text box is read only for a non-client with role "15"; in every other case
                // the combo text is used, even when the text box was shown.
                if (!MdiTrading.UserDetails.m_bClient && MdiTrading.UserDetails.SetGetRoleID.Equals("15"))
                {
                    // An empty box or "ALL" is sent as an empty string. This branch neither trims
                    // nor upper-cases, though the box's CharacterCasing already forces upper case
                    // while typing.
                    if (txtClientCode.Text.ToString().Equals("") || txtClientCode.Text.ToString().Equals("ALL"))
                        lobjCodeCorrectionReportReq.setOrderingUserCode("");
                    else
                        lobjCodeCorrectionReportReq.setOrderingUserCode(txtClientCode.Text);
                }
                else
                    if (cmbTradeCode.Text != null)
                    {
                        // Example: " abc " becomes "ABC"; "all" in any case becomes "ALL" and is
                        // then sent as an empty string.
                        string strTradecode = cmbTradeCode.Text.ToUpper().Trim();
                        if (strTradecode.Equals("ALL"))
                            lobjCodeCorrectionReportReq.setOrderingUserCode("");
                        else
                            lobjCodeCorrectionReportReq.setOrderingUserCode(strTradecode);
                    }

                if (cmbAddSymbol.Text != null)
                {
                    // Same rule as the trade code: "all" in any case is sent as an empty string,
                    // and anything else is upper-cased and trimmed.
                    string strSymbol = cmbAddSymbol.Text.ToUpper().Trim();
                    if (strSymbol.Equals("ALL"))
                        lobjCodeCorrectionReportReq.setSecurityCode("");
                    else
                        lobjCodeCorrectionReportReq.setSecurityCode(strSymbol);
                }
                lobjCodeCorrectionReportReq.setVenueCode(cmbExchange.Text.Trim());
                lobjCodeCorrectionReportReq.setOrderStatus(m_Status);

                // Fixed paging values: start at row 0 as an initial request with direction 2;
                // every run asks for the first page only.
                lobjCodeCorrectionReportReq.setApp(1);
                lobjCodeCorrectionReportReq.setRowNo(0);
                lobjCodeCorrectionReportReq.setInitRequest(true);
                lobjCodeCorrectionReportReq.setDirection(2);
                lobjCodeCorrectionReportReq.setRoleID(MdiTrading.UserDetails.GetRoleID().ToString());
                ReportResponse ldrsCodecorrectionReportRes = ((ReportResponse) (MdiTrading.ltOMSService.ClientRectificationSummary(lobjCodeCorrectionReportReq)));

                // Error code 0 means success; the grid is bound to the second table (index 1) of
                // the returned dataset.
                if (ldrsCodecorrectionReportRes.getDTOHeader().getErrorCode() == 0)
                {
                    DataTable dtCodecorrectionReport = ldrsCodecorrectionReportRes.getDataset().Tables[1];
                     fgcCodecorrectionReport.DataSource = dtCodecorrectionReport;

                }
                else
                {
                    // Known error codes show their mapped text; any other code shows a generic
                    // message. Both paths unbind the grid and cut it back to its header row.
                    if (MdiTrading.ErrCodes.m_Errorcode.ContainsKey(ldrsCodecorrectionReportRes.getDTOHeader().getErrorCode()))
                    {
                        fgcCodecorrectionReport.DataSource = null;
                        fgcCodecorrectionReport.Rows = 1;
                        MessageBox.Show(MdiTrading.ErrCodes.m_Errorcode[ldrsCodecorrectionReportRes.getDTOHeader().getErrorCode()],
                                        MdiTrading.resources.GetString("message119"),
                                        MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);

                    }
                    else
                    {
                        fgcCodecorrectionReport.DataSource = null;
                        fgcCodecorrectionReport.Rows = 1;
                        MessageBox.Show(MdiTrading.resources.GetString("message45"),
                                        MdiTrading.resources.GetString("message119"),
                                        MessageBoxButtons.OK, MessageBoxIcon.Information,
                                        MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);

                    }
                }
            }
            catch (OMSMessagingAPI.Exceptions.FrontEndException objOMSException)
            {
                // Only FrontEndException is caught and logged here; any other exception goes up to
                // the caller.
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in Code Correction Report - " + objOMSException.StackTrace.ToString() + "Message - " + objOMSException.Message);
            }
        }

        /// <summary>
        /// Maps ALL to 0, PENDING to 1, SUCCESS to 3 and REJECTED to 8. Text that matches none of
        /// these leaves the previous code in place.
        /// </summary>
        public void SetCodeStatus()
        {
            string status = cmbStatus.Text;
            switch (status)
            {
                case "ALL":
                    m_Status = 0;
                    break;
                case "PENDING":
                    m_Status = 1;
                    break;
                case "SUCCESS":
                    m_Status = 3;
                    break;
                case "REJECTED":
                    m_Status = 8;
                    break;
            }
        }

        public void CheckUserID()
        {
            // The role ID is parsed as an integer, so a non-numeric value makes int.Parse throw.
            // Roles of 50 and above get their own login as a locked dealer code.
            if (int.Parse(MdiTrading.UserDetails.SetGetRoleID) >= 50)  // Populate dealer code of logged-in user by default
            {
                txtDealerCode.Text = MdiTrading.loginID.ToString();
                txtDealerCode.Enabled = false;
            }
            else
            {
                txtDealerCode.Enabled = true;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// KeyPreview is on, so this runs before the focused control's own KeyDown; Return pressed
        /// in the symbol box runs the report before that box's handler picks an item.
        /// </summary>
        private void CodeCorrectionReport_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
            if (e.KeyCode == Keys.Return)
            {
                btnView_Click(null, null);
            }
        }

        private void CodeCorrectionReport_Load(object sender, EventArgs e)
        {
            // The theme's colours are stored as integer ARGB strings and parsed into grid colours;
            // with no theme set, default colours are applied instead.
            if (!String.IsNullOrEmpty(MdiTrading.strThemes))
            {
                fgcCodecorrectionReport.BackColorAlternate =
                    Color.FromArgb(
                        int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorAlternate));
                fgcCodecorrectionReport.BackColorBkg =
                    Color.FromArgb(
                        int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorBkg));
                fgcCodecorrectionReport.BackColor =
                    Color.FromArgb(
                        int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColor));
            }
            else
            {
                if (saveandrestre == null)
                {
                    saveandrestre = new SaveAndRestore3();
                }
                saveandrestre.setDefaultColorSetting(fgcCodecorrectionReport, null, null, null);
            }
            // Runs after the colours are set so the dealer code is filled or locked before the
            // user can press View.
            CheckUserID();
            if (cmbAddSymbol.Items.Count > 0)
            {
                cmbAddSymbol.SelectedIndex = 0;
            }

            if (cmbTradeCode.Items.Count > 0)
            {
                cmbTradeCode.SelectedIndex = 0;
            }
        }

        private void ExporttoExcel(C1FlexGridClassic fgcGrid)
        {

            // Starts empty, so the save dialog is always shown.
            string lstrFileName = "";

            var excelSaveFileDialog = new SaveFileDialog();
            excelSaveFileDialog.AddExtension = true;
            excelSaveFileDialog.CheckPathExists = true;
            excelSaveFileDialog.Filter = "Excel Workbooks (*.xls) | *.xls";
            excelSaveFileDialog.OverwritePrompt = true;
            excelSaveFileDialog.FileName = "CodeCorrectionReport";
            excelSaveFileDialog.Title = "Save Excel Formatted Report";

            if (lstrFileName.Equals(""))
            {
                if (excelSaveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    lstrFileName = excelSaveFileDialog.FileName;
                }
                else
                {
                    // The current directory is reset to the application path on both cancel and
                    // save, because the file dialog can change it.
                    Environment.CurrentDirectory = MdiTrading.AppPath;
                    return;
                }
            }
            // Includes fixed cells, so the header row is written to the file as well.
            fgcGrid.SaveExcel(lstrFileName, "CodeCorrectionReport", FileFlags.IncludeFixedCells);
            Environment.CurrentDirectory = MdiTrading.AppPath;
        }

        private void contextMnuExporttoExcel_Click(object sender, EventArgs e)
        {
            ExporttoExcel(fgcCodecorrectionReport);
        }

        /// <summary>
        /// Always resets the list to a selected "ALL" first. Only exchanges of type CM or FO add
        /// symbols; an unknown exchange or any other type leaves just "ALL".
        /// </summary>
        private void LoadSymbol()
        {
            cmbAddSymbol.Items.Clear();
            cmbAddSymbol.Items.Add("ALL");
            cmbAddSymbol.SelectedIndex = 0;
            if (cmbExchange.SelectedItem != null)
            {
                ExchangeHelper exchangeHelp;

                string strExchange = cmbExchange.SelectedItem.ToString();
                if (MdiTrading.CurrentExchanges.ContainsKey(strExchange))
                {
                    exchangeHelp = MdiTrading.CurrentExchanges[strExchange];
                }
                else
                {
                    return;
                }

                if (exchangeHelp.SetGetExgType.Equals("CM"))
                {
                    exchangeHelp.GetSymbolList(ref cmbAddSymbol, "CM", true);
                }
                else if (exchangeHelp.SetGetExgType.Equals("FO"))
                {
                    exchangeHelp.GetSymbolList(ref cmbAddSymbol, "FO", true);
                }
            }
        }

        /// <summary>
        /// Any key except Escape opens the drop-down when it has items. Return selects the first
        /// item beginning with the typed text, and FindString returns -1 when none matches, which
        /// clears the selection. Focus then moves to View.
        /// </summary>
        private void cmbAddSymbol_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Escape)
            {
                if (cmbAddSymbol.Items.Count > 0)
                {
                    if (!cmbAddSymbol.DroppedDown)
                        cmbAddSymbol.DroppedDown = true;
                }
            }
            if (e.KeyCode == Keys.Return)
            {
                cmbAddSymbol.SelectedIndex = cmbAddSymbol.FindString(cmbAddSymbol.Text);
                btnView.Focus();
            }
        }

        /// <summary>
        /// Raised only for user choices; a selection set in code reaches only SelectedIndexChanged,
        /// which also calls LoadSymbol.
        /// </summary>
        private void cmbExchange_SelectionChangeCommitted(object sender, EventArgs e)
        {
            LoadSymbol();
            cmbAddSymbol.Focus();
        }

        private void cmbExchange_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadSymbol();
        }

        private void cmbAddSymbol_TextChanged(object sender, EventArgs e)
        {
            var combo = (ComboBox)sender;
            // The caret position is saved and restored because assigning Text moves the caret,
            // which would break typing in the middle of the text.
            int storedSelStart = combo.SelectionStart;
            combo.Text = combo.Text.ToUpper();
            combo.SelectionStart = storedSelStart;
        }

        private void cmbTradeCode_TextChanged(object sender, EventArgs e)
        {
            var combo = (ComboBox)sender;
            int storedSelStart = combo.SelectionStart;
            combo.Text = combo.Text.ToUpper();
            combo.SelectionStart = storedSelStart;
        }

        private void cmbTradeCode_KeyDown(object sender, KeyEventArgs e)
        {
            // Unlike the symbol box, Return also leaves the drop-down closed here, and the form's
            // own handler runs the report.
            if (e.KeyCode != Keys.Escape && e.KeyCode != Keys.Return)
            {
                if (cmbTradeCode.Items.Count > 0)
                {
                    if (!cmbTradeCode.DroppedDown)
                        cmbTradeCode.DroppedDown = true;
                }
            }
        }

        private void saveFormSettingsToolStripMenu_Click(object sender, EventArgs e)
        {
            var tmpSave = new SaveAndRestore3();
            tmpSave.formPropertiesSave(this);
        }

        private void mnuCopyToExcel_Click(object sender, EventArgs e)
        {
            
        }
    }
}
