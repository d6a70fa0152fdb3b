/*
 * Shows a client's fund transfer history between two dates in a grid, fetched as a general report
 * from the OMS service. The constructor fills or locks the client code box from the logged-in
 * user, and the Load handler applies theme colours, sets both dates to today and adjusts the grid
 * columns. The Refresh button or the Return key runs sendQuery, which checks the inputs and checks
 * that a dealer may see the chosen client. It then builds a delimited parameter string and passes
 * the returned table to setBankGateWayDetails, which writes one grid row per record through
 * GetVal. The filled grid can be saved as an Excel file or copied through CommonModule.
 */
#region Using Directives

using System;
using System.Data;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using System.Globalization;

using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Classic;

#endregion
namespace Trading
{
    #region Bank GateWay
    /// <summary>
    /// form to get the details of the Bank Transactions
    /// </summary>
    public class BankGateWay : Form
    {
        #region Constructor
        /// <summary>
        /// Takes the MDI parent so that sendQuery can later post status messages to it through
        /// frmMdi.
        /// </summary>
        public BankGateWay(MdiTrading frm)
        {
            InitializeComponent();
            frmMdi = frm;
            this.Icon = MdiTrading.Appl_Ion;
            if (MdiTrading.UserDetails != null)
            {
                // A client user can only see their own transfers, so their code is forced in upper
                // case and the box is disabled. Any other user gets a list of client codes with
                // the first one selected. If UserDetails is null, the box is left empty.
                if (MdiTrading.UserDetails.m_bClient == true)
                {
                    cmbTradeCode.Text = MdiTrading.UserDetails.m_UserCode.ToUpper();
                    cmbTradeCode.Enabled = false;
                    cmbTradeCode.BackColor = System.Drawing.Color.White;
                }
                else
                {
                    cmbTradeCode.Items.Clear();
                    MdiTrading.m_ClientDetails.GetClientCode(ref cmbTradeCode); ;
                    if (cmbTradeCode.Items.Count > 0)
                    {
                        this.cmbTradeCode.SelectedIndex = 0;
                    }
                }
            }
        }
        #endregion Constructor

        #region Events

        //cancel the present window when pressing the 'Esc' key
        private void BankGateWay_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set to true, so the form sees these keys before the focused control
            // does. Escape closes the form and hands focus back to the market watch grid if one is
            // open, and Return runs the same query as Refresh.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
                if (MdiTrading.m_ActiveWorkSpc != null && MdiTrading.m_ActiveWorkSpc.m_frmWatch != null)
                    MdiTrading.m_ActiveWorkSpc.m_frmWatch.fgcMarketAll.Focus();
            }
            else if (e.KeyCode == Keys.Return)
            {
                sendQuery();
            }
        }

        //to refresh the window
        private void btnRefresh_Click(object sender, System.EventArgs e)
        {
            sendQuery();
        }

        #endregion
        //to send the request to OMS Server to get the bank transfer details.
        public void sendQuery()
        {
            bool bAuth = false;
            // Cuts the grid back to its header row, so a failed check or a failed request leaves
            // an empty grid and not the previous results.
            this.fgcBankGateway.Rows = 1;

            // A blank client code is refused only for role IDs of 50 or more. Lower roles may send
            // a blank code, which goes to the server as a single space.
            if (string.IsNullOrEmpty(this.cmbTradeCode.Text.Trim()) && MdiTrading.UserDetails.GetRoleID() >= 50) //DealerCode Must not be blank
            {
                MessageBox.Show("Enter the Client ID", MdiTrading.resources.GetString("message129"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                this.cmbTradeCode.Focus();
                return;   
            }
            // CompareTo compares the full date and time values, so a from date that is later than
            // the to date stops the query before any request is sent.
            if (dtpFromDate.Value.CompareTo(dtpToDate.Value) > 0)
            {
                MessageBox.Show("Please select t0 date greater than from date", MdiTrading.resources.GetString("message129"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                this.cmbTradeCode.Focus();
                return;   
            }
            try
            {
                // bAuth starts false and is set to true only inside this block, so a null
                // UserDetails or an empty SetGetRoleID makes the method return silently without
                // sending a request.
                if (MdiTrading.UserDetails != null)
                {
                    if (!MdiTrading.UserDetails.SetGetRoleID.Equals(""))
                    {
                        int userid = Convert.ToInt32(MdiTrading.UserDetails.SetGetRoleID);
                        // Only role IDs from 20 up to 59 are checked against the client list. For
                        // example, role 30 asking for "ABC" is allowed only if the client table
                        // has a row with USERCODE 'ABC'. Role 60, a blank code or "ALL" is allowed
                        // without that lookup.
                        if (Convert.ToInt32(MdiTrading.UserDetails.GetRoleID()) >= 20 && Convert.ToInt32(MdiTrading.UserDetails.GetRoleID()) < 60)
                        {
                            if (cmbTradeCode.Text != null && cmbTradeCode.Text.Trim() != "" && cmbTradeCode.Text.Trim() != "ALL")
                            {
                                // Single quotes are doubled so that an apostrophe in the typed
                                // code cannot end the string literal inside the DataTable.Select
                                // filter expression.
                                DataRow[] aValidClients = MdiTrading.m_ClientDetails.GetClientDetailes().Select("USERCODE='" + cmbTradeCode.Text.Replace("'", "''") + "'");
                                for (int i = 0; i < aValidClients.Length; i++)
                                {
                                    bAuth = true;
                                    break;
                                }
                            }
                            else
                                bAuth = true;
                            if (bAuth == false)
                            {
                                MessageBox.Show("You are not authorized to access " + cmbTradeCode.Text.Trim(), "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }
                        }
                        else
                            bAuth = true;
                    }
                }
                if (bAuth == true)
                {
                    OMSMessagingAPI.Messages.Report.Request.OMSGeneralReportRequestDTO lobjOMS_OTP__Req = OMSMessagingAPI.Messages.OMSDTOFactory.getInstance().oMSGeneralReportRequestDTO();
                    lobjOMS_OTP__Req.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
                    lobjOMS_OTP__Req.setMethodName(45);
                    lobjOMS_OTP__Req.getDTOHeader().setMessageType(83);
                    lobjOMS_OTP__Req.setInitRequest(true);
                    // Each parameter is written as its name, char 31, its value and then char 30,
                    // after a header of the database name and the report name separated by char 30
                    // and ended by char 29. Empty parameters are sent as a single space. The '/'
                    // in the date format is replaced by the date separator of the given culture,
                    // and for fr-FR that separator is a slash.
                    string strReqXML = "defaultDB" + (char)30 + "FLIP_FE_REPORT_FLIP_SPBANKTRANSFERDETAILS_NEW" + (char)29
                                + "p_App" + (char)31 + " " + (char)30
                                + "p_EnteringUsercode" + (char)31 + MdiTrading.loginID + (char)30
                                + "P_OrderingUsercode" + (char)31 + (cmbTradeCode.Text == "" ? " " : cmbTradeCode.Text) + (char)30
                                + "p_status" + (char)31 + 0 + (char)30
                                + "p_FromDate" + (char)31 + dtpFromDate.Value.Date.ToString("yyyy/MM/dd", CultureInfo.CreateSpecificCulture("fr-FR")) + (char)30
                                + "p_ToDate" + (char)31 + dtpToDate.Value.Date.ToString("yyyy/MM/dd", CultureInfo.CreateSpecificCulture("fr-FR")) + (char)30
                                + "p_BANKTYPE" + (char)31 + " " + (char)30
                                + "P_DEALERROLEID" + (char)31 + MdiTrading.UserDetails.GetRoleID() + (char)30
                                + "P_MISC1" + (char)31 + " " + (char)30
                                + "P_MISC2" + (char)31 + " " + (char)30
                                + "P_MISC3" + (char)31 + " " + (char)30;
                    fgcBankGateway.Rows = 1;
                    lobjOMS_OTP__Req.setGeneralReportStr(strReqXML);
                    // The call is made on the UI thread, so the form does not respond until the
                    // service returns.
                    OMSMessagingAPI.Messages.Report.Response.ReportResponse ds = (OMSMessagingAPI.Messages.Report.Response.ReportResponse)MdiTrading.ltOMSService.oMSGeneralReportRequestDTO(lobjOMS_OTP__Req);
                    // An error code of 0 means success. Only a table named "Result" is shown. If
                    // there is no such table, only a status message is set.
                    if (ds.getDTOHeader().getErrorCode() == 0)
                    {
                        if (ds.getDataset().Tables.Contains("Result"))
                        {
                            setBankGateWayDetails(ds.getDataset().Tables["Result"]);
                        }
                        else
                            frmMdi.SetStausMessage(MdiTrading.resources.GetString("No data corresponding to the query"));
                    }
                    else if (ds.getDTOHeader().getErrorCode() > 0)
                    {
                        // Positive codes are looked up in the shared error map, and the text is
                        // shown both in a dialog and in red on the status bar. Codes missing from
                        // the map get the generic no-data status. A negative code gets no message
                        // at all.
                        if (MdiTrading.ErrCodes.m_Errorcode.ContainsKey(ds.getDTOHeader().getErrorCode()))
                        {
                            MessageBox.Show(MdiTrading.ErrCodes.m_Errorcode[ds.getDTOHeader().getErrorCode()],
                       MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Stop,
                       MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                            frmMdi.SetStausMessage(MdiTrading.ErrCodes.m_Errorcode[ds.getDTOHeader().getErrorCode()], Color.Red);
                        }
                        else
                        {
                            frmMdi.SetStausMessage(MdiTrading.resources.GetString("No data corresponding to the query"));
                        }
                    }
                }
                else
                {
                    return;
                }
            }
            catch (Exception er)
            {
                // Any exception, for example from the service call or from a failed cast of the
                // response, shows a generic message and logs the stack trace.
                MessageBox.Show(MdiTrading.resources.GetString("message40"), MdiTrading.resources.GetString("message119"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Exception in sendquery" + er.StackTrace);
                cmbTradeCode.Focus();
            }
        }

        //to set the details of the Bank Transactions
        public void setBankGateWayDetails(DataTable DTable)
        {
            // Row 0 is the header, so the rows start at index 1. Each AddItem appends one row, so
            // with a grid reset to one row the appended row is always row i. For example, three
            // records fill rows 1, 2 and 3. The method expects the caller to have reset the grid
            // first.
            int i = 1;
            foreach (DataRow ordRow in DTable.Rows)
            {
                this.fgcBankGateway.AddItem("");
                // Columns are found by their key, and values are found by upper-case field name. A
                // field missing from the table, or a null value, is shown as an empty string.
                this.fgcBankGateway.SetData(i, fgcBankGateway.ColumnCollection.IndexOf("clientid"), (GetVal(ordRow, "USERCODE", DTable).ToString()));
                this.fgcBankGateway.SetData(i, fgcBankGateway.ColumnCollection.IndexOf("transactiontime"), (GetVal(ordRow, "TRANSACTIONTIME", DTable).ToString()));
                this.fgcBankGateway.SetData(i, fgcBankGateway.ColumnCollection.IndexOf("deposit"), (GetVal(ordRow, "DEPOSIT", DTable).ToString()));
                this.fgcBankGateway.SetData(i, fgcBankGateway.ColumnCollection.IndexOf("withdraw"), (GetVal(ordRow, "WITHDRAW", DTable).ToString()));
                this.fgcBankGateway.SetData(i, fgcBankGateway.ColumnCollection.IndexOf("banktype"), (GetVal(ordRow, "BANKTYPE", DTable).ToString()));
                this.fgcBankGateway.SetData(i, fgcBankGateway.ColumnCollection.IndexOf("remarks"), (GetVal(ordRow, "REMARKS", DTable).ToString()));
                this.fgcBankGateway.SetData(i, fgcBankGateway.ColumnCollection.IndexOf("segment"), (GetVal(ordRow, "SEGMENT", DTable).ToString()));
                this.fgcBankGateway.SetData(i, fgcBankGateway.ColumnCollection.IndexOf("reqid"), (GetVal(ordRow, "REQID", DTable).ToString()));
                this.fgcBankGateway.SetData(i, fgcBankGateway.ColumnCollection.IndexOf("bankname"), (GetVal(ordRow, "BANKNAME", DTable).ToString()));
                this.fgcBankGateway.SetData(i, fgcBankGateway.ColumnCollection.IndexOf("bankacno"), (GetVal(ordRow, "BANKACNO", DTable).ToString()));
                i += 1;
            }
        }

        //To Get the value from the Data row 
        private object GetVal(DataRow rw, string fieldName, DataTable OrdDataTable)
        {
            object val = null;
            string setval = "";

            // The Contains check runs first, so a missing column never reaches the row indexer.
            // Both a missing column and DBNull give back "".
            if (OrdDataTable.Columns.Contains(fieldName) == true && rw[fieldName] != DBNull.Value)
                val = rw[fieldName];
            else
                val = setval;
            return val;
        }

        #region FormLoad

        private void BankGateWay_Load(object sender, EventArgs e)
        {
            // The name box and its label are always hidden on this form.
            this.txtName.Visible = false;
            this.lblName.Visible = false;
            // The theme colours are stored as ARGB integers in strings and are parsed here, so a
            // value that is not a number throws from int.Parse. When no theme is set, the default
            // grid colours come from a SaveAndRestore3 that is created once and kept.
            if (!string.IsNullOrEmpty(MdiTrading.strThemes))
            {
                this.fgcBankGateway.BackColorAlternate = System.Drawing.Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorAlternate));
                this.fgcBankGateway.BackColorBkg = System.Drawing.Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorBkg));
                this.fgcBankGateway.BackColor = System.Drawing.Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColor));
            }
            else 
            {
                if (saveandrestre == null)
                {
                    saveandrestre = new SaveAndRestore3();
                }
                saveandrestre.setDefaultColorSetting(fgcBankGateway, null, null, null);
            }
            // Both pickers start at today's date, so the first query covers a single day.
            this.dtpFromDate.Value = System.DateTime.Now.Date;//to put the current date in from date
            this.dtpToDate.Value = System.DateTime.Now.Date;//to put the current date in to date
            // The client code column is shown only for role IDs below 60. The withdraw column is
            // always hidden, whatever the role.
            if (MdiTrading.UserDetails.GetRoleID() < 60)
            {
                this.fgcBankGateway.ColumnCollection["clientid"].Visible = true; //change visibility of clientid
                this.fgcBankGateway.ColumnCollection["clientid"].Caption = "ClientCode"; //change caption of clientid
                this.fgcBankGateway.ColumnCollection["clientid"].Width = 110;
            }
            fgcBankGateway.set_ColHidden(fgcBankGateway.ColumnCollection.IndexOf("withdraw"), true);
        }

        #endregion FormLoad
        #region Control events
        /// <summary>
        /// Event for successive chars validation, opens the drop down list while typing
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbTradeCode_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape and Return are left out so that they reach the form handler without opening
            // the list. Any other key opens the drop-down while the user types, but only when
            // there are items to show.
            if (e.KeyCode != Keys.Escape && e.KeyCode != Keys.Return && this.cmbTradeCode.Items.Count > 0)
            {
                if (!cmbTradeCode.DroppedDown)
                    cmbTradeCode.DroppedDown = true;
            }
        }

        /// <summary>
        /// To change the combobox text to uppercase
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbTradeCode_TextChanged(object sender, EventArgs e)
        {
            // Setting Text moves the caret, so its old position is saved and put back, and the
            // user can keep typing where they were while the text changes to upper case.
            ComboBox csCombo = (ComboBox)sender;
            int initialSelectionStart = csCombo.SelectionStart;
            csCombo.Text = csCombo.Text.ToUpper();
            csCombo.SelectionStart = initialSelectionStart;
        }

        #endregion
        #region Form events

        /// <summary>
        /// Form closing event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BankGateWay_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        #endregion
        //to call ExportToExcel method and export the fgcBankGateway grid
        private void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExporttoExcel(this.fgcBankGateway);
        }
        //to call CopyToExcel method and copy the fgcBankGateway data to clipboard and open excel
        private void mnuCopyToExcel_Click(object sender, EventArgs e)
        {
            CommonModule.CopyToExcel(ref fgcBankGateway);
        }
        /// <summary>
        ///  to export the FundTransfer details in grid to excel
        /// </summary>
        /// <param name="fgcGrid">FundTransfer grid</param>
        private void ExporttoExcel(C1FlexGridClassic fgcGrid)
        {
            try
            {
                // filePath is still empty at this check, so the save dialog is always shown.
                string filePath = "";
                string saveFileName = "";
                SaveFileDialog saveFileDialog = new SaveFileDialog();

                saveFileDialog.AddExtension = true;
                saveFileDialog.CheckPathExists = true;
                saveFileDialog.Filter = "Excel Workbooks (*.xls) | *.xls";
                saveFileDialog.OverwritePrompt = true;
                saveFileName = "FundTransfer";
                // The code is added to the default file name, for example "FundTransferABC".
                // Nothing is added for a blank code or "ALL".
                if (this.cmbTradeCode.Text != "ALL" && cmbTradeCode.Text != "" && cmbTradeCode.Text != null)
                {
                    saveFileName += (this.cmbTradeCode.Text);
                }
                saveFileDialog.FileName = saveFileName;
                saveFileDialog.Title = "Save Excel Formatted Report";
                if (filePath.Equals(""))
                {
                    if (saveFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        filePath = saveFileDialog.FileName;
                    }
                    else
                    {
                        // The dialog can change the process working directory, so it is set back
                        // to the application path whether the user saves or cancels.
                        Environment.CurrentDirectory = MdiTrading.AppPath;
                        return;
                    }
                }

                // IncludeFixedCells keeps the header row in the sheet, and "FundTransfer" is the
                // sheet name. Failures are only logged, and the user is not told.
                fgcGrid.SaveExcel(filePath, "FundTransfer", FileFlags.IncludeFixedCells);
                Environment.CurrentDirectory = MdiTrading.AppPath;
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in export to excel in FundTransfer : " + ex.Message.ToString());
            }
        }

        //to save the form settings
        private void saveFormSettingsToolStripMenu_Click(object sender, EventArgs e)
        {
            SaveAndRestore3 formSettings = new SaveAndRestore3();
            // Saves this form's properties through a new SaveAndRestore3 each time, separate from
            // the instance kept in saveandrestre.
            formSettings.formPropertiesSave(this);
        }

  
        #region "Designer Code"
        #region Controls
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnRefresh;
        private C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcBankGateway;
        private System.Windows.Forms.ComboBox cmbTradeCode;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.DateTimePicker dtpToDate;
        internal System.Windows.Forms.Label label3;
        internal System.Windows.Forms.DateTimePicker dtpFromDate;
        #endregion

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container, which owns the context menu. Controls on the form
            // are released by base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion Dispose

        #region InitializeComponent
        /// <summary>
        /// The grid columns and styles come from the resource strings read below.
        /// setBankGateWayDetails and BankGateWay_Load look columns up by keys such as "clientid",
        /// so those keys must stay in those strings.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(global::Trading.BankGateWay));
            this.panel1 = new System.Windows.Forms.Panel();
            this.Label2 = new System.Windows.Forms.Label();
            this.dtpToDate = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.dtpFromDate = new System.Windows.Forms.DateTimePicker();
            this.cmbTradeCode = new System.Windows.Forms.ComboBox();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.fgcBankGateway = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.contextMnuFundTransfer = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.exportToExcelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCopyToExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcBankGateway)).BeginInit();
            this.contextMnuFundTransfer.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.Label2);
            this.panel1.Controls.Add(this.dtpToDate);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.dtpFromDate);
            this.panel1.Controls.Add(this.cmbTradeCode);
            this.panel1.Controls.Add(this.btnRefresh);
            this.panel1.Controls.Add(this.txtName);
            this.panel1.Controls.Add(this.lblName);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(937, 285);
            this.panel1.TabIndex = 0;
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.BackColor = System.Drawing.Color.Transparent;
            this.Label2.Location = new System.Drawing.Point(449, 12);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(45, 13);
            this.Label2.TabIndex = 52;
            this.Label2.Text = "To Date";
            // 
            // dtpToDate
            // 
            this.dtpToDate.CustomFormat = "dd/MM/yyyy";
            this.dtpToDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpToDate.Location = new System.Drawing.Point(502, 8);
            this.dtpToDate.Name = "dtpToDate";
            this.dtpToDate.Size = new System.Drawing.Size(83, 21);
            this.dtpToDate.TabIndex = 53;
            this.dtpToDate.Value = new System.DateTime(2011, 1, 13, 0, 0, 0, 0);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(291, 12);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(57, 13);
            this.label3.TabIndex = 50;
            this.label3.Text = "From Date";
            // 
            // dtpFromDate
            // 
            this.dtpFromDate.CustomFormat = "dd/MM/yyyy";
            this.dtpFromDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFromDate.Location = new System.Drawing.Point(352, 8);
            this.dtpFromDate.Name = "dtpFromDate";
            this.dtpFromDate.Size = new System.Drawing.Size(85, 21);
            this.dtpFromDate.TabIndex = 51;
            this.dtpFromDate.Value = new System.DateTime(2011, 1, 13, 0, 0, 0, 0);
            // 
            // cmbTradeCode
            // 
            this.cmbTradeCode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbTradeCode.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbTradeCode.FormattingEnabled = true;
            this.cmbTradeCode.Location = new System.Drawing.Point(209, 8);
            this.cmbTradeCode.Name = "cmbTradeCode";
            this.cmbTradeCode.Size = new System.Drawing.Size(76, 21);
            this.cmbTradeCode.TabIndex = 1;
            this.cmbTradeCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbTradeCode_KeyDown);
            this.cmbTradeCode.TextChanged += new System.EventHandler(this.cmbTradeCode_TextChanged);
            // 
            // btnRefresh
            // 
            this.btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnRefresh.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRefresh.Location = new System.Drawing.Point(638, 9);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(75, 23);
            this.btnRefresh.TabIndex = 2;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // txtName
            // 
            this.txtName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtName.Location = new System.Drawing.Point(361, 8);
            this.txtName.Name = "txtName";
            this.txtName.ReadOnly = true;
            this.txtName.Size = new System.Drawing.Size(162, 21);
            this.txtName.TabIndex = 2;
            this.txtName.TabStop = false;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblName.Location = new System.Drawing.Point(320, 12);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(34, 13);
            this.lblName.TabIndex = 1;
            this.lblName.Text = "Name";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(147, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Client Code";
            // 
            // fgcBankGateway
            // 
            this.fgcBankGateway.AutoResize = false;
            this.fgcBankGateway.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.fgcBankGateway.BackColorBkg = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.fgcBankGateway.BackColorFixed = System.Drawing.Color.DarkGray;
            this.fgcBankGateway.BackColorSel = System.Drawing.Color.LightGreen;
            this.fgcBankGateway.ColumnInfo = resources.GetString("fgcBankGateway.ColumnInfo");
            this.fgcBankGateway.ContextMenuStrip = this.contextMnuFundTransfer;
            this.fgcBankGateway.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.fgcBankGateway.Ellipsis = C1.Win.C1FlexGrid.Classic.EllipsisSettings.EllipsisEnd;
            this.fgcBankGateway.ExplorerBar = C1.Win.C1FlexGrid.Classic.ExplorerBarSettings.SortShow;
            this.fgcBankGateway.ExtendLastCol = true;
            this.fgcBankGateway.FixedCols = 0;
            this.fgcBankGateway.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgcBankGateway.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.fgcBankGateway.ForeColorSel = System.Drawing.SystemColors.ControlDarkDark;
            this.fgcBankGateway.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.fgcBankGateway.Location = new System.Drawing.Point(0, 39);
            this.fgcBankGateway.Name = "fgcBankGateway";
            this.fgcBankGateway.NodeClosedPicture = null;
            this.fgcBankGateway.NodeOpenPicture = null;
            this.fgcBankGateway.OutlineCol = -1;
            this.fgcBankGateway.Rows = 1;
            this.fgcBankGateway.SelectionMode = C1.Win.C1FlexGrid.Classic.SelModeSettings.ByRow;
            this.fgcBankGateway.ShowCellLabels = true;
            this.fgcBankGateway.ShowSort = false;
            this.fgcBankGateway.Size = new System.Drawing.Size(937, 246);
            this.fgcBankGateway.StyleInfo = resources.GetString("fgcBankGateway.StyleInfo");
            this.fgcBankGateway.TabIndex = 1;
            this.fgcBankGateway.TabStop = false;
            this.fgcBankGateway.TreeColor = System.Drawing.Color.DarkGray;
            // 
            // contextMnuFundTransfer
            // 
            this.contextMnuFundTransfer.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exportToExcelToolStripMenuItem,
            this.mnuCopyToExcel});
            this.contextMnuFundTransfer.Name = "contextMnuTradeSummary";
            this.contextMnuFundTransfer.Size = new System.Drawing.Size(151, 48);
            // 
            // exportToExcelToolStripMenuItem
            // 
            this.exportToExcelToolStripMenuItem.Name = "exportToExcelToolStripMenuItem";
            this.exportToExcelToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.exportToExcelToolStripMenuItem.Text = "Export to Excel";
            this.exportToExcelToolStripMenuItem.Click += new System.EventHandler(this.exportToExcelToolStripMenuItem_Click);
            // 
            // mnuCopyToExcel
            // 
            this.mnuCopyToExcel.Name = "mnuCopyToExcel";
            this.mnuCopyToExcel.Size = new System.Drawing.Size(150, 22);
            this.mnuCopyToExcel.Text = "Copy To Excel";
            this.mnuCopyToExcel.Click += new System.EventHandler(this.mnuCopyToExcel_Click);
            // 
            // BankGateWay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.ClientSize = new System.Drawing.Size(937, 285);
            this.Controls.Add(this.fgcBankGateway);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BankGateWay";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Fund Transfer History";
            this.Load += new System.EventHandler(this.BankGateWay_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BankGateWay_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BankGateWay_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcBankGateway)).EndInit();
            this.contextMnuFundTransfer.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion InitializeComponent

        /// <summary>
        /// Created on first use in BankGateWay_Load, only when no theme is set.
        /// </summary>
        private SaveAndRestore3 saveandrestre;
        /// <summary>
        /// The MDI parent passed to the constructor, and the target of the status messages set in
        /// sendQuery.
        /// </summary>
        private MdiTrading frmMdi;
        public OMSMessagingAPI.Messages.OMSDTOFactory lobjDTOFactory;
        /// <summary>
        /// Attached to the grid as its context menu, and holds the Export to Excel and Copy To
        /// Excel items.
        /// </summary>
        private ContextMenuStrip contextMnuFundTransfer;
        private ToolStripMenuItem exportToExcelToolStripMenuItem;
        private ToolStripMenuItem mnuCopyToExcel;
        #endregion
    }
    #endregion Bank GateWay
}
