namespace Trading
{
    partial class CodeCorrectionReport
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnView;
        private System.Windows.Forms.Label lblExchange;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblDealerCode;
        private System.Windows.Forms.TextBox txtDealerCode;
        private System.Windows.Forms.ComboBox cmbExchange;
        private System.Windows.Forms.Panel panel1;
        private C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcCodecorrectionReport;
        private System.Windows.Forms.ContextMenuStrip contextMnuCodeCorrectionReport;
        private System.Windows.Forms.ToolStripMenuItem contextMnuExporttoExcel;
        private System.Windows.Forms.ToolStripMenuItem contextMnuFilterBy;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbStatus;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbAddSymbol;
        private System.Windows.Forms.ComboBox cmbTradeCode;
        private System.Windows.Forms.TextBox txtClientCode;
        private System.Windows.Forms.ToolStripMenuItem mnuCopyToExcel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CodeCorrectionReport));
            this.btnView = new System.Windows.Forms.Button();
            this.lblExchange = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblDealerCode = new System.Windows.Forms.Label();
            this.txtDealerCode = new System.Windows.Forms.TextBox();
            this.cmbExchange = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtClientCode = new System.Windows.Forms.TextBox();
            this.cmbAddSymbol = new System.Windows.Forms.ComboBox();
            this.cmbTradeCode = new System.Windows.Forms.ComboBox();
            this.cmbStatus = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.fgcCodecorrectionReport = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.contextMnuCodeCorrectionReport = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMnuFilterBy = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMnuExporttoExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCopyToExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcCodecorrectionReport)).BeginInit();
            this.contextMnuCodeCorrectionReport.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnView
            // 
            this.btnView.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnView.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnView.Location = new System.Drawing.Point(696, 2);
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(52, 23);
            this.btnView.TabIndex = 6;
            this.btnView.Text = "View";
            this.btnView.UseVisualStyleBackColor = true;
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // lblExchange
            // 
            this.lblExchange.AutoSize = true;
            this.lblExchange.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExchange.Location = new System.Drawing.Point(303, 7);
            this.lblExchange.Name = "lblExchange";
            this.lblExchange.Size = new System.Drawing.Size(54, 13);
            this.lblExchange.TabIndex = 1;
            this.lblExchange.Text = "Exchange";
            this.lblExchange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnCancel
            // 
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCancel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(753, 2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(52, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblDealerCode
            // 
            this.lblDealerCode.AutoSize = true;
            this.lblDealerCode.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDealerCode.Location = new System.Drawing.Point(3, 7);
            this.lblDealerCode.Name = "lblDealerCode";
            this.lblDealerCode.Size = new System.Drawing.Size(66, 13);
            this.lblDealerCode.TabIndex = 4;
            this.lblDealerCode.Text = "Dealer Code";
            this.lblDealerCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtDealerCode
            // 
            this.txtDealerCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDealerCode.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDealerCode.Location = new System.Drawing.Point(78, 3);
            this.txtDealerCode.MaxLength = 20;
            this.txtDealerCode.Name = "txtDealerCode";
            this.txtDealerCode.Size = new System.Drawing.Size(68, 21);
            this.txtDealerCode.TabIndex = 1;
            // 
            // cmbExchange
            // 
            this.cmbExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExchange.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbExchange.FormattingEnabled = true;
            this.cmbExchange.Location = new System.Drawing.Point(366, 3);
            this.cmbExchange.Name = "cmbExchange";
            this.cmbExchange.Size = new System.Drawing.Size(68, 21);
            this.cmbExchange.TabIndex = 3;
            this.cmbExchange.SelectionChangeCommitted += new System.EventHandler(this.cmbExchange_SelectionChangeCommitted);
            this.cmbExchange.SelectedIndexChanged += new System.EventHandler(this.cmbExchange_SelectedIndexChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtClientCode);
            this.panel1.Controls.Add(this.cmbAddSymbol);
            this.panel1.Controls.Add(this.cmbTradeCode);
            this.panel1.Controls.Add(this.cmbStatus);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.cmbExchange);
            this.panel1.Controls.Add(this.txtDealerCode);
            this.panel1.Controls.Add(this.lblDealerCode);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.lblExchange);
            this.panel1.Controls.Add(this.btnView);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(809, 29);
            this.panel1.TabIndex = 0;
            // 
            // txtClientCode
            // 
            this.txtClientCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtClientCode.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtClientCode.Location = new System.Drawing.Point(226, 2);
            this.txtClientCode.MaxLength = 15;
            this.txtClientCode.Name = "txtClientCode";
            this.txtClientCode.Size = new System.Drawing.Size(68, 21);
            this.txtClientCode.TabIndex = 2;
            // 
            // cmbAddSymbol
            // 
            this.cmbAddSymbol.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbAddSymbol.FormattingEnabled = true;
            this.cmbAddSymbol.IntegralHeight = false;
            this.cmbAddSymbol.Location = new System.Drawing.Point(493, 3);
            this.cmbAddSymbol.MaxDropDownItems = 5;
            this.cmbAddSymbol.Name = "cmbAddSymbol";
            this.cmbAddSymbol.Size = new System.Drawing.Size(68, 21);
            this.cmbAddSymbol.TabIndex = 4;
            this.cmbAddSymbol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbAddSymbol_KeyDown);
            this.cmbAddSymbol.TextChanged += new System.EventHandler(this.cmbAddSymbol_TextChanged);
            // 
            // cmbTradeCode
            // 
            this.cmbTradeCode.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbTradeCode.FormattingEnabled = true;
            this.cmbTradeCode.Location = new System.Drawing.Point(226, 3);
            this.cmbTradeCode.Name = "cmbTradeCode";
            this.cmbTradeCode.Size = new System.Drawing.Size(68, 21);
            this.cmbTradeCode.TabIndex = 2;
            this.cmbTradeCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbTradeCode_KeyDown);
            this.cmbTradeCode.TextChanged += new System.EventHandler(this.cmbTradeCode_TextChanged);
            // 
            // cmbStatus
            // 
            this.cmbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStatus.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbStatus.FormattingEnabled = true;
            this.cmbStatus.Items.AddRange(new object[] {
            "ALL",
            "SUCCESS",
            "PENDING",
            "REJECTED"});
            this.cmbStatus.Location = new System.Drawing.Point(617, 3);
            this.cmbStatus.Name = "cmbStatus";
            this.cmbStatus.Size = new System.Drawing.Size(68, 21);
            this.cmbStatus.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(570, 7);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(38, 13);
            this.label3.TabIndex = 9;
            this.label3.Text = "Status";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(443, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "Symbol";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(155, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Client Code";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // fgcCodecorrectionReport
            // 
            this.fgcCodecorrectionReport.AutoResize = false;
            this.fgcCodecorrectionReport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.fgcCodecorrectionReport.BackColorBkg = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.fgcCodecorrectionReport.BackColorFixed = System.Drawing.Color.DarkGray;
            this.fgcCodecorrectionReport.BackColorSel = System.Drawing.Color.LightGreen;
            this.fgcCodecorrectionReport.Cols = 11;
            this.fgcCodecorrectionReport.ColumnInfo = resources.GetString("fgcCodecorrectionReport.ColumnInfo");
            this.fgcCodecorrectionReport.ContextMenuStrip = this.contextMnuCodeCorrectionReport;
            this.fgcCodecorrectionReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fgcCodecorrectionReport.ExtendLastCol = true;
            this.fgcCodecorrectionReport.FixedCols = 0;
            this.fgcCodecorrectionReport.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgcCodecorrectionReport.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fgcCodecorrectionReport.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.fgcCodecorrectionReport.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;
            this.fgcCodecorrectionReport.Location = new System.Drawing.Point(0, 29);
            this.fgcCodecorrectionReport.Name = "fgcCodecorrectionReport";
            this.fgcCodecorrectionReport.NodeClosedPicture = null;
            this.fgcCodecorrectionReport.NodeOpenPicture = null;
            this.fgcCodecorrectionReport.OutlineCol = -1;
            this.fgcCodecorrectionReport.Rows = 1;
            this.fgcCodecorrectionReport.SelectionMode = C1.Win.C1FlexGrid.Classic.SelModeSettings.flexSelectionByRow;
            this.fgcCodecorrectionReport.ShowSort = false;
            this.fgcCodecorrectionReport.Size = new System.Drawing.Size(809, 210);
            this.fgcCodecorrectionReport.StyleInfo = resources.GetString("fgcCodecorrectionReport.StyleInfo");
            this.fgcCodecorrectionReport.TabIndex = 6;
            this.fgcCodecorrectionReport.TabStop = false;
            this.fgcCodecorrectionReport.TreeColor = System.Drawing.Color.DarkGray;
            // 
            // contextMnuCodeCorrectionReport
            // 
            this.contextMnuCodeCorrectionReport.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextMnuFilterBy,
            this.contextMnuExporttoExcel,
            this.mnuCopyToExcel});
            this.contextMnuCodeCorrectionReport.Name = "contextMenuStrip1";
            this.contextMnuCodeCorrectionReport.Size = new System.Drawing.Size(159, 92);
            // 
            // contextMnuFilterBy
            // 
            this.contextMnuFilterBy.Name = "contextMnuFilterBy";
            this.contextMnuFilterBy.Size = new System.Drawing.Size(158, 22);
            this.contextMnuFilterBy.Text = "Filter By";
            this.contextMnuFilterBy.Visible = false;
            // 
            // contextMnuExporttoExcel
            // 
            this.contextMnuExporttoExcel.Name = "contextMnuExporttoExcel";
            this.contextMnuExporttoExcel.Size = new System.Drawing.Size(158, 22);
            this.contextMnuExporttoExcel.Text = "Export to Excel";
            this.contextMnuExporttoExcel.Click += new System.EventHandler(this.contextMnuExporttoExcel_Click);
            // 
            // mnuCopyToExcel
            // 
            this.mnuCopyToExcel.Name = "mnuCopyToExcel";
            this.mnuCopyToExcel.Size = new System.Drawing.Size(158, 22);
            this.mnuCopyToExcel.Text = "Copy To Excel";
            this.mnuCopyToExcel.Click += new System.EventHandler(this.mnuCopyToExcel_Click);
            // 
            // CodeCorrectionReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(809, 239);
            this.Controls.Add(this.fgcCodecorrectionReport);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CodeCorrectionReport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Trade Modification Report";
            this.Load += new System.EventHandler(this.CodeCorrectionReport_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CodeCorrectionReport_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcCodecorrectionReport)).EndInit();
            this.contextMnuCodeCorrectionReport.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
