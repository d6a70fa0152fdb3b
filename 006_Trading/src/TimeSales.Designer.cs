namespace Trading
{
    public partial class TimeSales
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TimeSales));
            this.splitTimeSales = new System.Windows.Forms.SplitContainer();
            this.tstripTime2All = new System.Windows.Forms.ToolStrip();
            this.tslTime2All = new System.Windows.Forms.ToolStripLabel();
            this.tsbFCTime2All = new System.Windows.Forms.ToolStripButton();
            this.fgcTime2All = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.cntxSaveSettings = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.saveFormSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splitTimeSales.Panel1.SuspendLayout();
            this.splitTimeSales.Panel2.SuspendLayout();
            this.splitTimeSales.SuspendLayout();
            this.tstripTime2All.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcTime2All)).BeginInit();
            this.cntxSaveSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitTimeSales
            // 
            this.splitTimeSales.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitTimeSales.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitTimeSales.IsSplitterFixed = true;
            this.splitTimeSales.Location = new System.Drawing.Point(0, 0);
            this.splitTimeSales.Name = "splitTimeSales";
            this.splitTimeSales.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitTimeSales.Panel1
            // 
            this.splitTimeSales.Panel1.Controls.Add(this.tstripTime2All);
            this.splitTimeSales.Panel1MinSize = 20;
            // 
            // splitTimeSales.Panel2
            // 
            this.splitTimeSales.Panel2.Controls.Add(this.fgcTime2All);
            this.splitTimeSales.Size = new System.Drawing.Size(518, 148);
            this.splitTimeSales.SplitterDistance = 25;
            this.splitTimeSales.TabIndex = 0;
            // 
            // tstripTime2All
            // 
            this.tstripTime2All.BackgroundImage = global::Trading.Properties.Resources.bg_2;
            this.tstripTime2All.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tstripTime2All.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.tstripTime2All.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tstripTime2All.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslTime2All,
            this.tsbFCTime2All});
            this.tstripTime2All.Location = new System.Drawing.Point(0, 0);
            this.tstripTime2All.Name = "tstripTime2All";
            this.tstripTime2All.Size = new System.Drawing.Size(518, 25);
            this.tstripTime2All.TabIndex = 0;
            // 
            // tslTime2All
            // 
            this.tslTime2All.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tslTime2All.Image = global::Trading.Properties.Resources.time_sales;
            this.tslTime2All.Name = "tslTime2All";
            this.tslTime2All.Size = new System.Drawing.Size(119, 22);
            this.tslTime2All.Text = "Time And Sales ";
            // 
            // tsbFCTime2All
            // 
            this.tsbFCTime2All.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbFCTime2All.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbFCTime2All.Image = global::Trading.Properties.Resources.field_chooser;
            this.tsbFCTime2All.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFCTime2All.Name = "tsbFCTime2All";
            this.tsbFCTime2All.Size = new System.Drawing.Size(23, 22);
            this.tsbFCTime2All.Text = "Field Chooser";
            this.tsbFCTime2All.Click += new System.EventHandler(this.tsbFCTime2All_Click);
            // 
            // fgcTime2All
            // 
            this.fgcTime2All.AutoResize = false;
            this.fgcTime2All.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.fgcTime2All.BackColorBkg = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.fgcTime2All.BackColorFixed = System.Drawing.Color.DarkGray;
            this.fgcTime2All.BackColorSel = System.Drawing.SystemColors.Window;
            this.fgcTime2All.Cols = 11;
            this.fgcTime2All.ColumnInfo = resources.GetString("fgcTime2All.ColumnInfo");
            this.fgcTime2All.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fgcTime2All.Ellipsis = global::C1.Win.C1FlexGrid.Classic.EllipsisSettings.EllipsisEnd;
            this.fgcTime2All.ExtendLastCol = true;
            this.fgcTime2All.FixedCols = 0;
            this.fgcTime2All.FocusRect = global::C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgcTime2All.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fgcTime2All.ForeColorSel = System.Drawing.Color.Black;
            this.fgcTime2All.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.fgcTime2All.HighLight = global::C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.fgcTime2All.Location = new System.Drawing.Point(0, 0);
            this.fgcTime2All.Name = "fgcTime2All";
            this.fgcTime2All.NodeClosedPicture = null;
            this.fgcTime2All.NodeOpenPicture = null;
            this.fgcTime2All.OutlineCol = -1;
            this.fgcTime2All.Rows = 6;
            this.fgcTime2All.SheetBorder = System.Drawing.Color.Transparent;
            this.fgcTime2All.ShowSort = false;
            this.fgcTime2All.Size = new System.Drawing.Size(518, 119);
            this.fgcTime2All.StyleInfo = resources.GetString("fgcTime2All.StyleInfo");
            this.fgcTime2All.TabIndex = 0;
            this.fgcTime2All.TextStyleFixed = global::C1.Win.C1FlexGrid.Classic.TextStyleSettings.InsetLight;
            this.fgcTime2All.TreeColor = System.Drawing.Color.DarkGray;
            // 
            // cntxSaveSettings
            // 
            this.cntxSaveSettings.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveFormSettingsToolStripMenuItem});
            this.cntxSaveSettings.Name = "contextMenuStrip1";
            this.cntxSaveSettings.Size = new System.Drawing.Size(179, 26);
            // 
            // saveFormSettingsToolStripMenuItem
            // 
            this.saveFormSettingsToolStripMenuItem.Name = "saveFormSettingsToolStripMenuItem";
            this.saveFormSettingsToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.saveFormSettingsToolStripMenuItem.Text = "Save Form Settings";
            this.saveFormSettingsToolStripMenuItem.Click += new System.EventHandler(this.saveFormSettingsToolStripMennu_Click);
            // 
            // TimeSales
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(518, 148);
            this.ContextMenuStrip = this.cntxSaveSettings;
            this.Controls.Add(this.splitTimeSales);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TimeSales";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Time & Sales";
            this.splitTimeSales.Panel1.ResumeLayout(false);
            this.splitTimeSales.Panel1.PerformLayout();
            this.splitTimeSales.Panel2.ResumeLayout(false);
            this.splitTimeSales.ResumeLayout(false);
            this.tstripTime2All.ResumeLayout(false);
            this.tstripTime2All.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcTime2All)).EndInit();
            this.cntxSaveSettings.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitTimeSales;
        private System.Windows.Forms.ToolStrip tstripTime2All;
        private System.Windows.Forms.ToolStripLabel tslTime2All;
        private System.Windows.Forms.ToolStripButton tsbFCTime2All;
        private C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcTime2All;
        private System.Windows.Forms.ContextMenuStrip cntxSaveSettings;
        private System.Windows.Forms.ToolStripMenuItem saveFormSettingsToolStripMenuItem;
    }
}
