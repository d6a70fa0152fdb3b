namespace Trading
{
    partial class FundWithdrawalHistory
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FundWithdrawalHistory));
            this.panel1 = new System.Windows.Forms.Panel();
            this.fgcFundWithdrawal = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.contextMnuFundWithdrawal = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.exportToExcelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCopyToExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.saveFormSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Label2 = new System.Windows.Forms.Label();
            this.dtpToDate = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.dtpFromDate = new System.Windows.Forms.DateTimePicker();
            this.cmbTradeCode = new System.Windows.Forms.ComboBox();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcFundWithdrawal)).BeginInit();
            this.contextMnuFundWithdrawal.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.fgcFundWithdrawal);
            this.panel1.Controls.Add(this.Label2);
            this.panel1.Controls.Add(this.dtpToDate);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.dtpFromDate);
            this.panel1.Controls.Add(this.cmbTradeCode);
            this.panel1.Controls.Add(this.btnRefresh);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(603, 282);
            this.panel1.TabIndex = 1;
            // 
            // fgcFundWithdrawal
            // 
            this.fgcFundWithdrawal.AutoResize = false;
            this.fgcFundWithdrawal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.fgcFundWithdrawal.BackColorBkg = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.fgcFundWithdrawal.BackColorFixed = System.Drawing.Color.DarkGray;
            this.fgcFundWithdrawal.BackColorSel = System.Drawing.Color.LightGreen;
            this.fgcFundWithdrawal.Cols = 6;
            this.fgcFundWithdrawal.ColumnInfo = resources.GetString("fgcFundWithdrawal.ColumnInfo");
            this.fgcFundWithdrawal.ContextMenuStrip = this.contextMnuFundWithdrawal;
            this.fgcFundWithdrawal.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.fgcFundWithdrawal.Ellipsis = C1.Win.C1FlexGrid.Classic.EllipsisSettings.End;
            this.fgcFundWithdrawal.ExplorerBar = C1.Win.C1FlexGrid.Classic.ExplorerBarSettings.Resizable;
            this.fgcFundWithdrawal.ExtendLastCol = true;
            this.fgcFundWithdrawal.FixedCols = 0;
            this.fgcFundWithdrawal.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgcFundWithdrawal.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fgcFundWithdrawal.ForeColorSel = System.Drawing.SystemColors.ControlText;
            this.fgcFundWithdrawal.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.fgcFundWithdrawal.Location = new System.Drawing.Point(0, 46);
            this.fgcFundWithdrawal.Name = "fgcFundWithdrawal";
            this.fgcFundWithdrawal.NodeClosedPicture = null;
            this.fgcFundWithdrawal.NodeOpenPicture = null;
            this.fgcFundWithdrawal.OutlineCol = -1;
            this.fgcFundWithdrawal.Rows = 1;
            this.fgcFundWithdrawal.SelectionMode = C1.Win.C1FlexGrid.Classic.SelModeSettings.ByRow;
            this.fgcFundWithdrawal.ShowCellLabels = true;
            this.fgcFundWithdrawal.ShowSort = false;
            this.fgcFundWithdrawal.Size = new System.Drawing.Size(603, 236);
            this.fgcFundWithdrawal.StyleInfo = resources.GetString("fgcFundWithdrawal.StyleInfo");
            this.fgcFundWithdrawal.TabIndex = 54;
            this.fgcFundWithdrawal.TabStop = false;
            this.fgcFundWithdrawal.TreeColor = System.Drawing.Color.DarkGray;
            // 
            // contextMnuFundWithdrawal
            // 
            this.contextMnuFundWithdrawal.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exportToExcelToolStripMenuItem,
            this.mnuCopyToExcel,
            this.saveFormSettingsToolStripMenuItem});
            this.contextMnuFundWithdrawal.Name = "contextMnuTradeSummary";
            this.contextMnuFundWithdrawal.Size = new System.Drawing.Size(175, 70);
            // 
            // exportToExcelToolStripMenuItem
            // 
            this.exportToExcelToolStripMenuItem.Name = "exportToExcelToolStripMenuItem";
            this.exportToExcelToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.exportToExcelToolStripMenuItem.Text = "Export to Excel";
            this.exportToExcelToolStripMenuItem.Click += new System.EventHandler(this.exportToExcelToolStripMenuItem_Click);
            // 
            // mnuCopyToExcel
            // 
            this.mnuCopyToExcel.Name = "mnuCopyToExcel";
            this.mnuCopyToExcel.Size = new System.Drawing.Size(174, 22);
            this.mnuCopyToExcel.Text = "Copy To Excel";
            this.mnuCopyToExcel.Click += new System.EventHandler(this.mnuCopyToExcel_Click);
            // 
            // saveFormSettingsToolStripMenuItem
            // 
            this.saveFormSettingsToolStripMenuItem.Name = "saveFormSettingsToolStripMenuItem";
            this.saveFormSettingsToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.saveFormSettingsToolStripMenuItem.Text = "Save Form Settings";
            this.saveFormSettingsToolStripMenuItem.Click += new System.EventHandler(this.saveFormSettingsToolStripMenu_Click);
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.BackColor = System.Drawing.Color.Transparent;
            this.Label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label2.Location = new System.Drawing.Point(314, 14);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(45, 13);
            this.Label2.TabIndex = 52;
            this.Label2.Text = "To Date";
            // 
            // dtpToDate
            // 
            this.dtpToDate.CustomFormat = "dd/MM/yyyy";
            this.dtpToDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpToDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpToDate.Location = new System.Drawing.Point(367, 10);
            this.dtpToDate.Name = "dtpToDate";
            this.dtpToDate.Size = new System.Drawing.Size(83, 21);
            this.dtpToDate.TabIndex = 2;
            this.dtpToDate.Value = new System.DateTime(2011, 1, 13, 0, 0, 0, 0);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(156, 14);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(57, 13);
            this.label3.TabIndex = 50;
            this.label3.Text = "From Date";
            // 
            // dtpFromDate
            // 
            this.dtpFromDate.CustomFormat = "dd/MM/yyyy";
            this.dtpFromDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpFromDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFromDate.Location = new System.Drawing.Point(217, 10);
            this.dtpFromDate.Name = "dtpFromDate";
            this.dtpFromDate.Size = new System.Drawing.Size(85, 21);
            this.dtpFromDate.TabIndex = 1;
            this.dtpFromDate.Value = new System.DateTime(2011, 1, 13, 0, 0, 0, 0);
            // 
            // cmbTradeCode
            // 
            this.cmbTradeCode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbTradeCode.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbTradeCode.FormattingEnabled = true;
            this.cmbTradeCode.Location = new System.Drawing.Point(74, 10);
            this.cmbTradeCode.Name = "cmbTradeCode";
            this.cmbTradeCode.Size = new System.Drawing.Size(76, 21);
            this.cmbTradeCode.TabIndex = 0;
            this.cmbTradeCode.TextChanged += new System.EventHandler(this.cmbTradeCode_TextChanged);
            // 
            // btnRefresh
            // 
            this.btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnRefresh.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRefresh.Location = new System.Drawing.Point(458, 10);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(75, 23);
            this.btnRefresh.TabIndex = 3;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(12, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Client Code";
            // 
            // FundWithdrawalHistory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(603, 282);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FundWithdrawalHistory";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Tag = "Fund Withdrawal History";
            this.Text = "Fund Withdrawal History";
            this.Load += new System.EventHandler(this.FundWithdrawalHistory_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FundWithdrawalHistory_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcFundWithdrawal)).EndInit();
            this.contextMnuFundWithdrawal.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.DateTimePicker dtpToDate;
        internal System.Windows.Forms.Label label3;
        internal System.Windows.Forms.DateTimePicker dtpFromDate;
        private System.Windows.Forms.ComboBox cmbTradeCode;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Label label1;
        private C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcFundWithdrawal;
        private System.Windows.Forms.ContextMenuStrip contextMnuFundWithdrawal;
        private System.Windows.Forms.ToolStripMenuItem exportToExcelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuCopyToExcel;
        private System.Windows.Forms.ToolStripMenuItem saveFormSettingsToolStripMenuItem;
    }
}
