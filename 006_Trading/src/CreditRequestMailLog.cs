/*
 * Window that queries the order-management service for credit request mail log rows and lists them
 * in a grid. The filter boxes, combos and date pickers are packed into one delimited query string
 * by sendquery, which runs on load, on the Query button and on Enter. A successful reply is copied
 * row by row into named grid columns by filldata, with the mail body's marker characters turned
 * into line breaks and tabs. The grid can be saved as an .xls file from its context menu, and a
 * cell button hands that cell's text to the main window to show. The session key, login, service
 * and logger come from static members of MdiTrading.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

namespace Trading 
{
	public class CreditRequestMailLog : System.Windows.Forms.Form
	{
        /// <summary>
        /// Main window passed to the constructor; used to post the status message and to display a
        /// mail from a grid cell button.
        /// </summary>
        public MdiTrading frmMdi;
        
        private System.ComponentModel.IContainer components;
        private C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcCreditRequestMailLog;
        private Label label;
        private TextBox txtUserCode;
        private DateTimePicker dtpfrom;
        private DateTimePicker dtpto;
        private Label label1;
        private Label label2;
        private Label label4;
        private ComboBox cmbstatus;
        private Label label3;
        private ComboBox cmbproduct;
        private Button btnSendQuery;
        private TextBox txtApprovedUserCode;
        private Label label5;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem exportToExcelToolStripMenuItem;
        private Panel panel1;
        private Button bt_mail;

        /// <summary>
        /// Fills the product combo with "ALL" followed by each key of m_Product (its values are not
        /// used), and the status combo with three fixed entries; sendquery maps "ALL" to "A".
        /// </summary>
        public CreditRequestMailLog(Dictionary<string, string> m_Product,MdiTrading frm)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            frmMdi = frm;

            cmbproduct.Items.Clear();
            cmbproduct.Items.Add("ALL");
            foreach (string str in m_Product.Keys)
            {
                cmbproduct.Items.Add(str.ToString());
            }
            cmbstatus.Items.Clear();
            cmbstatus.Items.Add("ALL");
            cmbstatus.Items.Add("New Credit Request");
            cmbstatus.Items.Add("Approved");

        }

        private void CreditRequestMailLog_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in InitializeComponent, so Escape closes the form whichever
            // control has focus.
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        private void CreditRequestMailLog_Load(object sender, EventArgs e)
        {
            sendquery();
        }

        private void sendquery()
        {
            try
            {
                string UserCd = "";
                string Status = "";
                string Product = "";
                // A blank user code is sent as "A", the same value sent for "ALL" in the combos
                // below.
                if (txtUserCode.Text == "")
                {
                    UserCd="A";
                }
                else
                {
                   // Removing 0x1D, 0x1E and 0x1F keeps typed text from ending its field early in
                   // the query string built below.
                   UserCd= txtUserCode.Text.Replace("\x1D", "").Replace("\x1E", "").Replace("\x1F", "");
                }
                string UserApp;
                if (txtApprovedUserCode.Text == "")
                {
                    UserApp = "A";
                }
                else
                {
                    UserApp = txtApprovedUserCode.Text.Replace("\x1D", "").Replace("\x1E", "").Replace("\x1F", "");
                }

                if (cmbproduct.Text == "" || cmbproduct.Text == "ALL")
                {
                    Product = "A";
                }
                else
                {
                    // SelectedItem is the product key added in the constructor, sent unchanged.
                    Product = cmbproduct.SelectedItem.ToString();
                }
                if (cmbstatus.Text == "" || cmbstatus.Text == "ALL")
                {
                    Status = "A";
                }
                else
                {
                    Status = cmbstatus.SelectedItem.ToString();
                }

                string fromDate, toDate;
                // In a custom format "/" becomes the culture's date separator, so a culture that
                // uses "." would give dots; the Replace turns them back, so the server always gets
                // month/day/year with slashes.
                fromDate = dtpfrom.Value.ToString("MM/dd/yyyy").Replace(".", "/");
                toDate = dtpto.Value.ToString("MM/dd/yyyy").Replace(".", "/");

                OMSMessagingAPI.Messages.Report.Request.OMSGeneralReportRequestDTO creditquery = OMSMessagingAPI.Messages.OMSDTOFactory.getInstance().oMSGeneralReportRequestDTO();
                creditquery.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
                creditquery.setMethodName(53);
                creditquery.getDTOHeader().setMessageType(83);
                creditquery.setInitRequest(true);
                creditquery.setRptResponseMsgType(1);
                // The query string packs the database name and procedure name, then parameters as
                // name/value pairs. Each name is split from its value by the unit separator 0x1F,
                // each pair ends with the record separator 0x1E, and the procedure name is closed
                // by the group separator 0x1D. The user codes are stripped of these characters
                // above, so a pasted code cannot shift a later field.
                string strqry = "defaultDB\x1E" + "SPGETCREDITREQUESTMAILLOG\x1D" + "P_ENTERINGUSERCODE" + '\x1F' + UserCd.ToString() + '\x1E' + "P_APPROVEDUSERCODE" + '\x1F' + UserApp.ToString() + '\x1E' + "P_FROMDATE" + '\x1F' + fromDate + '\x1E' + "P_TODATE" + '\x1F' + toDate + '\x1E' + "P_STATUS" + '\x1F' + Status.ToString() + '\x1E' + "P_PRODUCT" + '\x1F' + Product.ToString() + '\x1E' + "P_LOGINID" + '\x1F' + MdiTrading.loginID.ToString() + '\x1E';

                creditquery.setGeneralReportStr(strqry);
                // The call is synchronous on the UI thread; a reply of another type fails the cast
                // and lands in the catch below, where it is only logged.
                OMSMessagingAPI.Messages.Report.Response.ReportResponse ltResponse = (OMSMessagingAPI.Messages.Report.Response.ReportResponse)MdiTrading.ltOMSService.oMSGeneralReportRequestDTO(creditquery);

              
                if (ltResponse.getErrorCode() == 0)
                {
                    DataTable dtMaillog = new DataTable();
                    dtMaillog = ltResponse.getDataset().Tables["Resultset1"];
                    // If the result set carries FROMTIME and TOTIME, the server has returned a
                    // viewing window instead of log rows; the first row's times are shown and the
                    // grid keeps whatever it held before.
                    if (dtMaillog.Columns.Contains("FROMTIME") && dtMaillog.Columns.Contains("TOTIME"))
                    {
                        MessageBox.Show("The Report Should visible only between " + dtMaillog.Rows[0]["FROMTIME"].ToString() + " and " + dtMaillog.Rows[0]["TOTIME"].ToString(), MdiTrading.resources.GetString("message119"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk,MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                        return;
                    }
                    filldata(dtMaillog);
                }
                else
                {
                    // Rows = 1 keeps only the header row, so a failed query clears earlier
                    // results.
                    fgcCreditRequestMailLog.Rows = 1;
                    frmMdi.SetStausMessage(MdiTrading.resources.GetString("No data corresponding to the query"));
                }
            }
            catch (Exception ex)
            {               
                // Any failure in building, sending or reading the query ends here; the user sees
                // no message and the grid is left as it was.
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error,"Error in Credit Request Mail Log Send Query" + ex.Message);
            }
        }

        /// <summary>
        /// Rebuilds the grid from the result table, one grid row per data row, writing by column
        /// key so grid column order does not matter.
        /// </summary>
        private void filldata(DataTable dtMaillog)
        {
            try
            {
                fgcCreditRequestMailLog.Rows = 1;
                // Row 0 is the fixed header row, so data starts at index 1 and i follows each row
                // that AddItem appends.
                int i = 1;
                string content;
                foreach (DataRow dr in dtMaillog.Rows)
                {
                    content = "";
                    fgcCreditRequestMailLog.AddItem("");
                    fgcCreditRequestMailLog.SetData(i, "CREDREQID", dr["CREDREQID"]);
                    fgcCreditRequestMailLog.SetData(i, "CREDREQDATE", dr["CREDREQDATE"]);
                    fgcCreditRequestMailLog.SetData(i, "ENTERINGUSERCODE", dr["ENTERINGUSERCODE"]);
                    fgcCreditRequestMailLog.SetData(i, "ORDERINGUSERCODE", dr["ORDERINGUSERCODE"]);
                    fgcCreditRequestMailLog.SetData(i, "APPROVALAUTHORITY", dr["APPROVALAUTHORITY"]);
                    fgcCreditRequestMailLog.SetData(i, "APPROVALUSER", dr["APPROVALUSER"]);
                    fgcCreditRequestMailLog.SetData(i, "APPROVEDUSER", dr["APPROVEDUSER"]);
                    // Grid keys AMOUNT and PRODUCT take the APPROVEDAMOUNT and APPROVEDPRODUCT
                    // fields; the other keys match the data column names.
                    fgcCreditRequestMailLog.SetData(i, "AMOUNT", dr["APPROVEDAMOUNT"]);
                    fgcCreditRequestMailLog.SetData(i, "PRODUCT", dr["APPROVEDPRODUCT"]);
                    fgcCreditRequestMailLog.SetData(i, "MAILDATE", dr["MAILDATE"]);
                    fgcCreditRequestMailLog.SetData(i, "MAILSENDER", dr["MAILSENDER"]);
                    fgcCreditRequestMailLog.SetData(i, "MAILSUBJECT", dr["MAILSUBJECT"]);
                    fgcCreditRequestMailLog.SetData(i, "REMARKS", dr["REMARKS"]);

                    content = dr["MAILBODY"].ToString();
                    // The body stores '|' for newline, '{' for carriage return and '}' for tab.
                    // The Trim after each step drops converted characters at the ends:
                    // "Dear|{}Sir|" becomes "Dear\n\r\tSir".
                    content = content.Replace("|", "\n").Trim();
                    content = content.Replace("{", "\r").Trim();
                    content = content.Replace("}", "\t").Trim();
                    fgcCreditRequestMailLog.SetData(i, "MAILBODY", content);
                    i++;
                }
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in Credit Request Mail Log filldata" + ex.Message);
            }
        }

        private void btnSendQuery_Click(object sender, EventArgs e)
        {
            sendquery();
        }

        private void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExporttoExcel(fgcCreditRequestMailLog, "CreditRequestMailLog");
        }

        private void ExporttoExcel(C1.Win.C1FlexGrid.Classic.C1FlexGridClassic cgdCreditRequest,string fileName)
        {
            try
            {
                // filename starts empty, so the save dialog is always shown.
                string filename = "";
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.AddExtension = true;
                saveFileDialog.CheckPathExists = true;
                saveFileDialog.Filter = "Excel Workbooks (*.xls) | *.xls";
                saveFileDialog.OverwritePrompt = true;
                saveFileDialog.FileName = fileName;
                saveFileDialog.Title = "Save Excel Formatted Report";
                if (filename.Equals(""))
                {
                    if (saveFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        filename = saveFileDialog.FileName;
                    }
                    else
                    {
                        // The dialog can change the process working directory, so it is reset to
                        // AppPath on both the cancel path and the save path.
                        System.Environment.CurrentDirectory = MdiTrading.AppPath;
                        return;
                    }
                }
                // IncludeFixed writes the header row too, so the sheet carries the column
                // captions.
                cgdCreditRequest.SaveExcel(filename, "CreditRequestMailLog", C1.Win.C1FlexGrid.FileFlags.IncludeFixed);
                System.Environment.CurrentDirectory = MdiTrading.AppPath;
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in export to excel in CreditRequestApproval : " + ex.Message.ToString());
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter runs the query from any control; the key is still passed to the base, so the
            // focused control also gets it.
            if (keyData == (Keys.Return))
            {
                sendquery();
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void bt_mail_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Cell buttons are always shown on the grid; the clicked cell's value is passed as text to
        /// the main window to display.
        /// </summary>
        private void fgcCreditRequestMailLog_CellButtonClick(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            string mail = "";
            mail=fgcCreditRequestMailLog.GetData(e.Row, e.Col).ToString();
            frmMdi.showmail(mail);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// The grid's 19 columns and their keys come from the ColumnInfo resource; filldata's
        /// SetData keys must match those names.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreditRequestMailLog));
            this.fgcCreditRequestMailLog = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.exportToExcelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label = new System.Windows.Forms.Label();
            this.txtUserCode = new System.Windows.Forms.TextBox();
            this.dtpfrom = new System.Windows.Forms.DateTimePicker();
            this.dtpto = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbstatus = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbproduct = new System.Windows.Forms.ComboBox();
            this.btnSendQuery = new System.Windows.Forms.Button();
            this.txtApprovedUserCode = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.bt_mail = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.fgcCreditRequestMailLog)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // fgcCreditRequestMailLog
            // 
            this.fgcCreditRequestMailLog.AutoResize = false;
            this.fgcCreditRequestMailLog.BackColorAlternate = System.Drawing.Color.FromArgb(231, 238, 248);
            this.fgcCreditRequestMailLog.BackColorBkg = System.Drawing.Color.FromArgb(231, 238, 248);
            this.fgcCreditRequestMailLog.BackColorFixed = System.Drawing.Color.DarkGray;
            this.fgcCreditRequestMailLog.BackColorSel = System.Drawing.Color.LightGreen;
            this.fgcCreditRequestMailLog.Cols = 19;
            this.fgcCreditRequestMailLog.ColumnInfo = resources.GetString("fgcCreditRequestMailLog.ColumnInfo");
            this.fgcCreditRequestMailLog.ContextMenuStrip = this.contextMenuStrip1;
            this.fgcCreditRequestMailLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fgcCreditRequestMailLog.Editable = C1.Win.C1FlexGrid.Classic.EditableSettings.flexEDKbdMouse;
            this.fgcCreditRequestMailLog.Ellipsis = C1.Win.C1FlexGrid.Classic.EllipsisSettings.flexEllipsisEnd;
            this.fgcCreditRequestMailLog.ExplorerBar = C1.Win.C1FlexGrid.Classic.ExplorerBarSettings.flexExSortShow;
            this.fgcCreditRequestMailLog.FixedCols = 0;
            this.fgcCreditRequestMailLog.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgcCreditRequestMailLog.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fgcCreditRequestMailLog.ForeColorSel = System.Drawing.SystemColors.ControlDarkDark;
            this.fgcCreditRequestMailLog.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.fgcCreditRequestMailLog.Location = new System.Drawing.Point(0, 0);
            this.fgcCreditRequestMailLog.Name = "fgcCreditRequestMailLog";
            this.fgcCreditRequestMailLog.NodeClosedPicture = null;
            this.fgcCreditRequestMailLog.NodeOpenPicture = null;
            this.fgcCreditRequestMailLog.OutlineCol = -1;
            this.fgcCreditRequestMailLog.Rows = 1;
            this.fgcCreditRequestMailLog.SelectionMode = C1.Win.C1FlexGrid.Classic.SelModeSettings.flexSelectionListBox;
            this.fgcCreditRequestMailLog.ShowButtons = C1.Win.C1FlexGrid.ShowButtonsEnum.Always;
            this.fgcCreditRequestMailLog.Size = new System.Drawing.Size(849, 302);
            this.fgcCreditRequestMailLog.StyleInfo = resources.GetString("fgcCreditRequestMailLog.StyleInfo");
            this.fgcCreditRequestMailLog.TabIndex = 23;
            this.fgcCreditRequestMailLog.TreeColor = System.Drawing.Color.DarkGray;
            this.fgcCreditRequestMailLog.CellButtonClick += new C1.Win.C1FlexGrid.RowColEventHandler(this.fgcCreditRequestMailLog_CellButtonClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exportToExcelToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(161, 26);
            // 
            // exportToExcelToolStripMenuItem
            // 
            this.exportToExcelToolStripMenuItem.Name = "exportToExcelToolStripMenuItem";
            this.exportToExcelToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.exportToExcelToolStripMenuItem.Text = "Export To Excel";
            this.exportToExcelToolStripMenuItem.Click += new System.EventHandler(this.exportToExcelToolStripMenuItem_Click);
            // 
            // label
            // 
            this.label.AutoSize = true;
            this.label.Location = new System.Drawing.Point(18, 23);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(99, 13);
            this.label.TabIndex = 24;
            this.label.Text = "Entering User Code";
            // 
            // txtUserCode
            // 
            this.txtUserCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtUserCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtUserCode.Location = new System.Drawing.Point(20, 43);
            this.txtUserCode.Name = "txtUserCode";
            this.txtUserCode.Size = new System.Drawing.Size(100, 20);
            this.txtUserCode.TabIndex = 0;
            // 
            // dtpfrom
            // 
            this.dtpfrom.CustomFormat = "dd-MM-yyyy";
            this.dtpfrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpfrom.Location = new System.Drawing.Point(249, 44);
            this.dtpfrom.Name = "dtpfrom";
            this.dtpfrom.Size = new System.Drawing.Size(93, 20);
            this.dtpfrom.TabIndex = 2;
            // 
            // dtpto
            // 
            this.dtpto.CustomFormat = "dd-MM-yyyy";
            this.dtpto.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpto.Location = new System.Drawing.Point(355, 44);
            this.dtpto.Name = "dtpto";
            this.dtpto.Size = new System.Drawing.Size(93, 20);
            this.dtpto.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(353, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(46, 13);
            this.label1.TabIndex = 28;
            this.label1.Text = "To Date";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(247, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 13);
            this.label2.TabIndex = 29;
            this.label2.Text = "From Date";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(582, 23);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(116, 13);
            this.label4.TabIndex = 31;
            this.label4.Text = "Action by RM Assistant";
            // 
            // cmbstatus
            // 
            this.cmbstatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbstatus.FormattingEnabled = true;
            this.cmbstatus.Location = new System.Drawing.Point(584, 43);
            this.cmbstatus.Name = "cmbstatus";
            this.cmbstatus.Size = new System.Drawing.Size(130, 21);
            this.cmbstatus.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(472, 23);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(44, 13);
            this.label3.TabIndex = 33;
            this.label3.Text = "Product";
            // 
            // cmbproduct
            // 
            this.cmbproduct.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbproduct.FormattingEnabled = true;
            this.cmbproduct.Location = new System.Drawing.Point(475, 43);
            this.cmbproduct.Name = "cmbproduct";
            this.cmbproduct.Size = new System.Drawing.Size(81, 21);
            this.cmbproduct.TabIndex = 4;
            // 
            // btnSendQuery
            // 
            this.btnSendQuery.Location = new System.Drawing.Point(759, 41);
            this.btnSendQuery.Name = "btnSendQuery";
            this.btnSendQuery.Size = new System.Drawing.Size(86, 23);
            this.btnSendQuery.TabIndex = 6;
            this.btnSendQuery.Text = "Query";
            this.btnSendQuery.UseVisualStyleBackColor = true;
            this.btnSendQuery.Click += new System.EventHandler(this.btnSendQuery_Click);
            // 
            // txtApprovedUserCode
            // 
            this.txtApprovedUserCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtApprovedUserCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtApprovedUserCode.Location = new System.Drawing.Point(132, 43);
            this.txtApprovedUserCode.Name = "txtApprovedUserCode";
            this.txtApprovedUserCode.Size = new System.Drawing.Size(100, 20);
            this.txtApprovedUserCode.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(130, 23);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(106, 13);
            this.label5.TabIndex = 36;
            this.label5.Text = "Approved User Code";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.fgcCreditRequestMailLog);
            this.panel1.Location = new System.Drawing.Point(0, 90);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(849, 302);
            this.panel1.TabIndex = 38;
            // 
            // bt_mail
            // 
            this.bt_mail.Location = new System.Drawing.Point(490, 70);
            this.bt_mail.Name = "bt_mail";
            this.bt_mail.Size = new System.Drawing.Size(86, 23);
            this.bt_mail.TabIndex = 39;
            this.bt_mail.Text = "Query";
            this.bt_mail.UseVisualStyleBackColor = true;
            this.bt_mail.Visible = false;
            this.bt_mail.Click += new System.EventHandler(this.bt_mail_Click);
            // 
            // CreditRequestMailLog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(849, 395);
            this.Controls.Add(this.bt_mail);
            this.Controls.Add(this.txtApprovedUserCode);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.btnSendQuery);
            this.Controls.Add(this.cmbproduct);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmbstatus);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dtpto);
            this.Controls.Add(this.dtpfrom);
            this.Controls.Add(this.txtUserCode);
            this.Controls.Add(this.label);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CreditRequestMailLog";
            this.Text = "Credit Request Mail Log Report";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CreditRequestMailLog_KeyDown);
            this.Load += new System.EventHandler(this.CreditRequestMailLog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.fgcCreditRequestMailLog)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
	}
}
