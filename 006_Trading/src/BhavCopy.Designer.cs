namespace Trading
{
    partial class BhavCopy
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BhavCopy));
            this.cmbExchange = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnDownload = new System.Windows.Forms.Button();
            this.fgcBhavcopy = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cntxFrmSettings = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.saveFormSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.fgcBhavcopy)).BeginInit();
            this.cntxFrmSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbExchange
            // 
            this.cmbExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExchange.FormattingEnabled = true;
            this.cmbExchange.Location = new System.Drawing.Point(70, 6);
            this.cmbExchange.Name = "cmbExchange";
            this.cmbExchange.Size = new System.Drawing.Size(77, 21);
            this.cmbExchange.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "Exchange";
            // 
            // btnDownload
            // 
            this.btnDownload.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnDownload.Location = new System.Drawing.Point(925, 4);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Size = new System.Drawing.Size(67, 23);
            this.btnDownload.TabIndex = 1;
            this.btnDownload.Text = "&Refresh";
            this.btnDownload.UseVisualStyleBackColor = true;
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            // 
            // fgcBhavcopy
            // 
            this.fgcBhavcopy.AllowBigSelection = false;
            this.fgcBhavcopy.AllowSelection = false;
            this.fgcBhavcopy.AutoResize = false;
            this.fgcBhavcopy.AutoSearch = C1.Win.C1FlexGrid.AutoSearchEnum.FromCursor;
            this.fgcBhavcopy.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.fgcBhavcopy.BackColorBkg = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.fgcBhavcopy.BackColorFixed = System.Drawing.Color.DarkGray;
            this.fgcBhavcopy.BackColorSel = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(204)))), ((int)(((byte)(51)))));
            this.fgcBhavcopy.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.fgcBhavcopy.Cols = 21;
            this.fgcBhavcopy.ColumnInfo = resources.GetString("fgcBhavcopy.ColumnInfo");
            this.fgcBhavcopy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fgcBhavcopy.DragMode = C1.Win.C1FlexGrid.DragModeEnum.AutomaticCopy;
            this.fgcBhavcopy.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.fgcBhavcopy.DropMode = C1.Win.C1FlexGrid.DropModeEnum.Automatic;
            this.fgcBhavcopy.Ellipsis = C1.Win.C1FlexGrid.Classic.EllipsisSettings.flexEllipsisEnd;
            this.fgcBhavcopy.ExtendLastCol = true;
            this.fgcBhavcopy.FixedCols = 0;
            this.fgcBhavcopy.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.fgcBhavcopy.ForeColorSel = System.Drawing.SystemColors.ControlText;
            this.fgcBhavcopy.FrozenCols = 1;
            this.fgcBhavcopy.GridColorFixed = System.Drawing.Color.Black;
            this.fgcBhavcopy.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;
            this.fgcBhavcopy.Location = new System.Drawing.Point(0, 32);
            this.fgcBhavcopy.Name = "fgcBhavcopy";
            this.fgcBhavcopy.NodeClosedPicture = null;
            this.fgcBhavcopy.NodeOpenPicture = null;
            this.fgcBhavcopy.OutlineCol = -1;
            this.fgcBhavcopy.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fgcBhavcopy.Rows = 1;
            this.fgcBhavcopy.SheetBorder = System.Drawing.SystemColors.ControlDark;
            this.fgcBhavcopy.Size = new System.Drawing.Size(996, 241);
            this.fgcBhavcopy.StyleInfo = resources.GetString("fgcBhavcopy.StyleInfo");
            this.fgcBhavcopy.TabIndex = 11;
            this.fgcBhavcopy.TreeColor = System.Drawing.Color.DarkGray;
            this.fgcBhavcopy.AfterSort += new C1.Win.C1FlexGrid.SortColEventHandler(this.fgcBhavcopy_AfterSort);
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(996, 32);
            this.panel1.TabIndex = 12;
            // 
            // cntxFrmSettings
            // 
            this.cntxFrmSettings.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveFormSettingsToolStripMenuItem});
            this.cntxFrmSettings.Name = "contextMenuStrip1";
            this.cntxFrmSettings.Size = new System.Drawing.Size(179, 26);
            // 
            // saveFormSettingsToolStripMenuItem
            // 
            this.saveFormSettingsToolStripMenuItem.Name = "saveFormSettingsToolStripMenuItem";
            this.saveFormSettingsToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.saveFormSettingsToolStripMenuItem.Text = "Save Form Settings";
            this.saveFormSettingsToolStripMenuItem.Click += new System.EventHandler(this.saveFormSettingsToolStripMenu_Click);
            // 
            // BhavCopy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(996, 273);
            this.ContextMenuStrip = this.cntxFrmSettings;
            this.Controls.Add(this.fgcBhavcopy);
            this.Controls.Add(this.btnDownload);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbExchange);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BhavCopy";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Bhav Copy";
            this.Load += new System.EventHandler(this.BhavCopy_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BhavCopy_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BhavCopy_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.fgcBhavcopy)).EndInit();
            this.cntxFrmSettings.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ComboBox cmbExchange;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnDownload;
        public C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcBhavcopy;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ContextMenuStrip cntxFrmSettings;
        private System.Windows.Forms.ToolStripMenuItem saveFormSettingsToolStripMenuItem;

    }
}
