namespace Trading
{
    partial class SymbolDetails
    {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SymbolDetails));
            this.tstripSymbolDetails = new System.Windows.Forms.ToolStrip();
            this.tsLblSymbolDetails = new System.Windows.Forms.ToolStripLabel();
            this.btnExpandAll = new System.Windows.Forms.ToolStripButton();
            this.btnColorSettings = new System.Windows.Forms.ToolStripButton();
            this.btnCollapseAll = new System.Windows.Forms.ToolStripButton();
            this.btnAddSymbol = new System.Windows.Forms.ToolStripButton();
            this.splitClassic = new System.Windows.Forms.SplitContainer();
            this.fgcSymbolDetails = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.cntxSaveFrmsettings = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.saveFormSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tstripSymbolDetails.SuspendLayout();
            this.splitClassic.Panel1.SuspendLayout();
            this.splitClassic.Panel2.SuspendLayout();
            this.splitClassic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcSymbolDetails)).BeginInit();
            this.cntxSaveFrmsettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // tstripSymbolDetails
            // 
            this.tstripSymbolDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tstripSymbolDetails.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.tstripSymbolDetails.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tstripSymbolDetails.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsLblSymbolDetails,
            this.btnExpandAll,
            this.btnColorSettings,
            this.btnCollapseAll,
            this.btnAddSymbol});
            this.tstripSymbolDetails.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tstripSymbolDetails.Location = new System.Drawing.Point(0, 0);
            this.tstripSymbolDetails.Name = "tstripSymbolDetails";
            this.tstripSymbolDetails.Size = new System.Drawing.Size(476, 25);
            this.tstripSymbolDetails.TabIndex = 1;
            // 
            // tsLblSymbolDetails
            // 
            this.tsLblSymbolDetails.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.tsLblSymbolDetails.Image = global::Trading.Properties.Resources.market_watch;
            this.tsLblSymbolDetails.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tsLblSymbolDetails.Name = "tsLblSymbolDetails";
            this.tsLblSymbolDetails.Size = new System.Drawing.Size(117, 22);
            this.tsLblSymbolDetails.Text = "Symbol Details ";
            // 
            // btnExpandAll
            // 
            this.btnExpandAll.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnExpandAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnExpandAll.Image = global::Trading.Properties.Resources.expand;
            this.btnExpandAll.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.btnExpandAll.Name = "btnExpandAll";
            this.btnExpandAll.Size = new System.Drawing.Size(23, 22);
            this.btnExpandAll.Text = "Expand";
            this.btnExpandAll.Click += new System.EventHandler(this.btnExpandAll_Click);
            // 
            // btnColorSettings
            // 
            this.btnColorSettings.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnColorSettings.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnColorSettings.Image = global::Trading.Properties.Resources.font_settings;
            this.btnColorSettings.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.btnColorSettings.Name = "btnColorSettings";
            this.btnColorSettings.Size = new System.Drawing.Size(23, 22);
            this.btnColorSettings.Text = "Color n Font Settings";
            this.btnColorSettings.Visible = false;
            this.btnColorSettings.Click += new System.EventHandler(this.btnColorSettings_Click);
            // 
            // btnCollapseAll
            // 
            this.btnCollapseAll.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnCollapseAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCollapseAll.Image = global::Trading.Properties.Resources.reduce;
            this.btnCollapseAll.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.btnCollapseAll.Name = "btnCollapseAll";
            this.btnCollapseAll.Size = new System.Drawing.Size(23, 22);
            this.btnCollapseAll.Text = "Collapse";
            this.btnCollapseAll.Visible = false;
            this.btnCollapseAll.Click += new System.EventHandler(this.btnCollapseAll_Click);
            // 
            // btnAddSymbol
            // 
            this.btnAddSymbol.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnAddSymbol.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnAddSymbol.Image = global::Trading.Properties.Resources.add_symbol;
            this.btnAddSymbol.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.btnAddSymbol.Name = "btnAddSymbol";
            this.btnAddSymbol.Size = new System.Drawing.Size(23, 22);
            this.btnAddSymbol.Text = "Add Symbols";
            this.btnAddSymbol.Click += new System.EventHandler(this.btnAddSymbol_Click);
            // 
            // splitClassic
            // 
            this.splitClassic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitClassic.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitClassic.IsSplitterFixed = true;
            this.splitClassic.Location = new System.Drawing.Point(0, 0);
            this.splitClassic.Name = "splitClassic";
            this.splitClassic.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitClassic.Panel1
            // 
            this.splitClassic.Panel1.Controls.Add(this.tstripSymbolDetails);
            this.splitClassic.Panel1MinSize = 20;
            // 
            // splitClassic.Panel2
            // 
            this.splitClassic.Panel2.Controls.Add(this.fgcSymbolDetails);
            this.splitClassic.Size = new System.Drawing.Size(476, 232);
            this.splitClassic.SplitterDistance = 25;
            this.splitClassic.TabIndex = 8;
            // 
            // fgcSymbolDetails
            // 
            this.fgcSymbolDetails.AutoResize = false;
            this.fgcSymbolDetails.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.fgcSymbolDetails.BackColorBkg = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.fgcSymbolDetails.BackColorFixed = System.Drawing.Color.DarkGray;
            this.fgcSymbolDetails.BackColorSel = System.Drawing.Color.LightGreen;
            this.fgcSymbolDetails.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.fgcSymbolDetails.Cols = 4;
            this.fgcSymbolDetails.ColumnInfo = resources.GetString("fgcSymbolDetails.ColumnInfo");
            this.fgcSymbolDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fgcSymbolDetails.ExtendLastCol = true;
            this.fgcSymbolDetails.FixedCols = 0;
            this.fgcSymbolDetails.FixedRows = 0;
            this.fgcSymbolDetails.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgcSymbolDetails.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fgcSymbolDetails.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.fgcSymbolDetails.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.fgcSymbolDetails.Location = new System.Drawing.Point(0, 0);
            this.fgcSymbolDetails.Name = "fgcSymbolDetails";
            this.fgcSymbolDetails.NodeClosedPicture = null;
            this.fgcSymbolDetails.NodeOpenPicture = null;
            this.fgcSymbolDetails.OutlineCol = -1;
            this.fgcSymbolDetails.RowHeightMax = 25;
            this.fgcSymbolDetails.RowHeightMin = 20;
            this.fgcSymbolDetails.Rows = 10;
            this.fgcSymbolDetails.SheetBorder = System.Drawing.Color.Transparent;
            this.fgcSymbolDetails.Size = new System.Drawing.Size(476, 203);
            this.fgcSymbolDetails.StyleInfo = resources.GetString("fgcSymbolDetails.StyleInfo");
            this.fgcSymbolDetails.TabIndex = 1;
            this.fgcSymbolDetails.TreeColor = System.Drawing.Color.DarkGray;
            // 
            // cntxSaveFrmsettings
            // 
            this.cntxSaveFrmsettings.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveFormSettingsToolStripMenuItem});
            this.cntxSaveFrmsettings.Name = "contextMenuStrip1";
            this.cntxSaveFrmsettings.Size = new System.Drawing.Size(179, 26);
            // 
            // saveFormSettingsToolStripMenuItem
            // 
            this.saveFormSettingsToolStripMenuItem.Name = "saveFormSettingsToolStripMenuItem";
            this.saveFormSettingsToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.saveFormSettingsToolStripMenuItem.Text = "Save Form Settings";
            this.saveFormSettingsToolStripMenuItem.Click += new System.EventHandler(this.saveSettingsToolStripMenu_Click);
            // 
            // SymbolDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(476, 232);
            this.ContextMenuStrip = this.cntxSaveFrmsettings;
            this.Controls.Add(this.splitClassic);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SymbolDetails";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Symbol Details";
            this.Load += new System.EventHandler(this.SymbolDetails_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SymbolDetails_KeyDown);
            this.tstripSymbolDetails.ResumeLayout(false);
            this.tstripSymbolDetails.PerformLayout();
            this.splitClassic.Panel1.ResumeLayout(false);
            this.splitClassic.Panel1.PerformLayout();
            this.splitClassic.Panel2.ResumeLayout(false);
            this.splitClassic.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fgcSymbolDetails)).EndInit();
            this.cntxSaveFrmsettings.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
