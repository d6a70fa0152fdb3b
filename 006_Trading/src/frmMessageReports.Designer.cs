namespace Trading
{
    partial class frmMessageReports
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcMessageReports;
        private System.Windows.Forms.Button btnView;
        private System.Windows.Forms.Label lblToDate;
        private System.Windows.Forms.Label lblFromDate;
        public System.Windows.Forms.DateTimePicker dateTimePickerTo;
        public System.Windows.Forms.DateTimePicker dateTimePickerFrom;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cmbVenue;
        private System.Windows.Forms.ContextMenuStrip ContextmnuMessangerReport;
        private System.Windows.Forms.ToolStripMenuItem mnuFieldChooser;
        private System.Windows.Forms.ToolStripMenuItem mnuExporttoExcel;
        private System.Windows.Forms.ToolStripMenuItem mnuSavecolumnSettings;
        private System.Windows.Forms.ToolStripMenuItem mnuColorandfontsettings;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMessageReports));
            this.panel1 = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbVenue = new System.Windows.Forms.ComboBox();
            this.lblToDate = new System.Windows.Forms.Label();
            this.lblFromDate = new System.Windows.Forms.Label();
            this.dateTimePickerTo = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerFrom = new System.Windows.Forms.DateTimePicker();
            this.btnView = new System.Windows.Forms.Button();
            this.ContextmnuMessangerReport = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuFieldChooser = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuColorandfontsettings = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSavecolumnSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExporttoExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fgcMessageReports = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.panel1.SuspendLayout();
            this.ContextmnuMessangerReport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcMessageReports)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.ContextMenuStrip = this.ContextmnuMessangerReport;
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.cmbVenue);
            this.panel1.Controls.Add(this.lblToDate);
            this.panel1.Controls.Add(this.lblFromDate);
            this.panel1.Controls.Add(this.dateTimePickerTo);
            this.panel1.Controls.Add(this.dateTimePickerFrom);
            this.panel1.Controls.Add(this.btnView);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(695, 37);
            this.panel1.TabIndex = 0;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(12, 13);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(37, 13);
            this.label7.TabIndex = 126;
            this.label7.Text = "Venue";
            // 
            // cmbVenue
            // 
            this.cmbVenue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVenue.FormattingEnabled = true;
            this.cmbVenue.Location = new System.Drawing.Point(53, 9);
            this.cmbVenue.Name = "cmbVenue";
            this.cmbVenue.Size = new System.Drawing.Size(67, 21);
            this.cmbVenue.TabIndex = 125;
            // 
            // lblToDate
            // 
            this.lblToDate.Location = new System.Drawing.Point(243, 13);
            this.lblToDate.Name = "lblToDate";
            this.lblToDate.Size = new System.Drawing.Size(26, 13);
            this.lblToDate.TabIndex = 124;
            this.lblToDate.Text = "To Date";
            // 
            // lblFromDate
            // 
            this.lblFromDate.Location = new System.Drawing.Point(124, 13);
            this.lblFromDate.Name = "lblFromDate";
            this.lblFromDate.Size = new System.Drawing.Size(31, 13);
            this.lblFromDate.TabIndex = 123;
            this.lblFromDate.Text = "From Date";
            // 
            // dateTimePickerTo
            // 
            this.dateTimePickerTo.CustomFormat = "";
            this.dateTimePickerTo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateTimePickerTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerTo.Location = new System.Drawing.Point(273, 9);
            this.dateTimePickerTo.Name = "dateTimePickerTo";
            this.dateTimePickerTo.Size = new System.Drawing.Size(80, 21);
            this.dateTimePickerTo.TabIndex = 3;
            // 
            // dateTimePickerFrom
            // 
            this.dateTimePickerFrom.CustomFormat = "";
            this.dateTimePickerFrom.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateTimePickerFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerFrom.Location = new System.Drawing.Point(159, 9);
            this.dateTimePickerFrom.Name = "dateTimePickerFrom";
            this.dateTimePickerFrom.Size = new System.Drawing.Size(80, 21);
            this.dateTimePickerFrom.TabIndex = 2;
            // 
            // btnView
            // 
            this.btnView.Location = new System.Drawing.Point(600, 8);
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(75, 23);
            this.btnView.TabIndex = 4;
            this.btnView.Text = "&View";
            this.btnView.UseVisualStyleBackColor = true;
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // ContextmnuMessangerReport
            // 
            this.ContextmnuMessangerReport.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFieldChooser,
            this.mnuColorandfontsettings,
            this.mnuSavecolumnSettings,
            this.mnuExporttoExcel,
            this.copyToolStripMenuItem});
            this.ContextmnuMessangerReport.Name = "ContextmnuRejectedOrder";
            this.ContextmnuMessangerReport.Size = new System.Drawing.Size(184, 114);
            // 
            // mnuFieldChooser
            // 
            this.mnuFieldChooser.Name = "mnuFieldChooser";
            this.mnuFieldChooser.Size = new System.Drawing.Size(183, 22);
            this.mnuFieldChooser.Text = "FieldChooser";
            this.mnuFieldChooser.Click += new System.EventHandler(this.mnuFieldChooser_Click);
            // 
            // mnuColorandfontsettings
            // 
            this.mnuColorandfontsettings.Name = "mnuColorandfontsettings";
            this.mnuColorandfontsettings.Size = new System.Drawing.Size(183, 22);
            this.mnuColorandfontsettings.Text = "Color&&FontSettings";
            this.mnuColorandfontsettings.Click += new System.EventHandler(this.mnuColorandfontsettings_Click);
            // 
            // mnuSavecolumnSettings
            // 
            this.mnuSavecolumnSettings.Name = "mnuSavecolumnSettings";
            this.mnuSavecolumnSettings.Size = new System.Drawing.Size(183, 22);
            this.mnuSavecolumnSettings.Text = "SaveColumnSettings";
            this.mnuSavecolumnSettings.Click += new System.EventHandler(this.mnuSavecolumnSettings_Click);
            // 
            // mnuExporttoExcel
            // 
            this.mnuExporttoExcel.Name = "mnuExporttoExcel";
            this.mnuExporttoExcel.Size = new System.Drawing.Size(183, 22);
            this.mnuExporttoExcel.Text = "ExportToExcel";
            this.mnuExporttoExcel.Click += new System.EventHandler(this.mnuExporttoExcel_Click);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.copyToolStripMenuItem.Text = "Copy       ";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // fgcMessageReports
            // 
            this.fgcMessageReports.AutoClipboard = true;
            this.fgcMessageReports.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.fgcMessageReports.BackColorBkg = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.fgcMessageReports.BackColorFixed = System.Drawing.Color.DarkGray;
            this.fgcMessageReports.Cols = 12;
            this.fgcMessageReports.ColumnInfo = resources.GetString("fgcMessageReports.ColumnInfo");
            this.fgcMessageReports.ContextMenuStrip = this.ContextmnuMessangerReport;
            this.fgcMessageReports.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fgcMessageReports.FixedCols = 0;
            this.fgcMessageReports.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.fgcMessageReports.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;
            this.fgcMessageReports.Location = new System.Drawing.Point(0, 37);
            this.fgcMessageReports.Name = "fgcMessageReports";
            this.fgcMessageReports.NodeClosedPicture = null;
            this.fgcMessageReports.NodeOpenPicture = null;
            this.fgcMessageReports.OutlineCol = -1;
            this.fgcMessageReports.Rows = 1;
            this.fgcMessageReports.Size = new System.Drawing.Size(695, 229);
            this.fgcMessageReports.StyleInfo = resources.GetString("fgcMessageReports.StyleInfo");
            this.fgcMessageReports.TabIndex = 1;
            this.fgcMessageReports.TreeColor = System.Drawing.Color.DarkGray;
            this.fgcMessageReports.WordWrap = true;
            this.fgcMessageReports.Click += new System.EventHandler(this.fgcMessageReports_Click);
            // 
            // frmMessageReports
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(695, 266);
            this.ContextMenuStrip = this.ContextmnuMessangerReport;
            this.Controls.Add(this.fgcMessageReports);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMessageReports";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Message Reports";
            this.TopMost = true;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMessageReports_KeyDown);
            this.Load += new System.EventHandler(this.frmMessageReports_Load);
            this.panel1.ResumeLayout(false);
            this.ContextmnuMessangerReport.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fgcMessageReports)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
