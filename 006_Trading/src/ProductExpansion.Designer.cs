namespace Trading
{
    partial class ProductExpansion
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductExpansion));
            this.contextMenueSave = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.SaveColumn = new System.Windows.Forms.ToolStripMenuItem();
            this.saveFormToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.fgcProductExpansion = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.cgdallocationgrid = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.contextMenueSave.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcProductExpansion)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cgdallocationgrid)).BeginInit();
            this.SuspendLayout();
            // 
            // contextMenueSave
            // 
            this.contextMenueSave.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SaveColumn,
            this.saveFormToolStripMenuItem});
            this.contextMenueSave.Name = "contextMenueSave";
            this.contextMenueSave.Size = new System.Drawing.Size(188, 48);
            // 
            // SaveColumn
            // 
            this.SaveColumn.Name = "SaveColumn";
            this.SaveColumn.Size = new System.Drawing.Size(187, 22);
            this.SaveColumn.Text = "Save Column";
            // 
            // saveFormToolStripMenuItem
            // 
            this.saveFormToolStripMenuItem.Name = "saveFormToolStripMenuItem";
            this.saveFormToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.saveFormToolStripMenuItem.Text = "Save Form Settings";
            this.saveFormToolStripMenuItem.Click += new System.EventHandler(this.saveFormSettingsToolStripMenu_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.fgcProductExpansion);
            this.splitContainer1.Panel1.Controls.Add(this.panel2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.cgdallocationgrid);
            this.splitContainer1.Panel2.Controls.Add(this.panel1);
            this.splitContainer1.Size = new System.Drawing.Size(603, 462);
            this.splitContainer1.SplitterDistance = 362;
            this.splitContainer1.TabIndex = 1;
            // 
            // fgcProductExpansion
            // 
            this.fgcProductExpansion.AllowBigSelection = false;
            this.fgcProductExpansion.AllowSelection = false;
            this.fgcProductExpansion.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.fgcProductExpansion.BackColorBkg = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.fgcProductExpansion.BackColorFixed = System.Drawing.Color.DarkGray;
            this.fgcProductExpansion.BackColorSel = System.Drawing.Color.LightGreen;
            this.fgcProductExpansion.Cols = 4;
            this.fgcProductExpansion.ColumnInfo = resources.GetString("fgcProductExpansion.ColumnInfo");
            this.fgcProductExpansion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fgcProductExpansion.ExplorerBar = C1.Win.C1FlexGrid.Classic.ExplorerBarSettings.flexExSortShow;
            this.fgcProductExpansion.ExtendLastCol = true;
            this.fgcProductExpansion.FixedCols = 0;
            this.fgcProductExpansion.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgcProductExpansion.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fgcProductExpansion.ForeColorSel = System.Drawing.SystemColors.WindowText;
            this.fgcProductExpansion.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.fgcProductExpansion.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.fgcProductExpansion.Location = new System.Drawing.Point(0, 0);
            this.fgcProductExpansion.MergeCells = C1.Win.C1FlexGrid.Classic.MergeSettings.flexMergeFree;
            this.fgcProductExpansion.Name = "fgcProductExpansion";
            this.fgcProductExpansion.NodeClosedPicture = null;
            this.fgcProductExpansion.NodeOpenPicture = null;
            this.fgcProductExpansion.OutlineCol = -1;
            this.fgcProductExpansion.Rows = 1;
            this.fgcProductExpansion.ShowSort = false;
            this.fgcProductExpansion.Size = new System.Drawing.Size(603, 339);
            this.fgcProductExpansion.StyleInfo = resources.GetString("fgcProductExpansion.StyleInfo");
            this.fgcProductExpansion.TabIndex = 120;
            this.fgcProductExpansion.TextStyleFixed = C1.Win.C1FlexGrid.Classic.TextStyleSettings.flexTextInsetLight;
            this.fgcProductExpansion.TreeColor = System.Drawing.Color.DarkGray;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 339);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(603, 23);
            this.panel2.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(5, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(336, 13);
            this.label1.TabIndex = 109;
            this.label1.Text = "*  Buying Power will be booked in the order of rows starting from top";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(603, 22);
            this.panel1.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Image = global::Trading.Properties.Resources.intrada1;
            this.label2.Location = new System.Drawing.Point(4, 5);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(103, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "* Other Information";
            // 
            // cgdallocationgrid
            // 
            this.cgdallocationgrid.AllowBigSelection = false;
            this.cgdallocationgrid.AllowSelection = false;
            this.cgdallocationgrid.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.cgdallocationgrid.BackColorBkg = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.cgdallocationgrid.BackColorFixed = System.Drawing.Color.DarkGray;
            this.cgdallocationgrid.BackColorSel = System.Drawing.Color.LightGreen;
            this.cgdallocationgrid.Cols = 4;
            this.cgdallocationgrid.ColumnInfo = resources.GetString("cgdallocationgrid.ColumnInfo");
            this.cgdallocationgrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cgdallocationgrid.ExplorerBar = C1.Win.C1FlexGrid.Classic.ExplorerBarSettings.flexExSortShow;
            this.cgdallocationgrid.ExtendLastCol = true;
            this.cgdallocationgrid.FixedCols = 0;
            this.cgdallocationgrid.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.cgdallocationgrid.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cgdallocationgrid.ForeColorSel = System.Drawing.SystemColors.WindowText;
            this.cgdallocationgrid.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.cgdallocationgrid.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.cgdallocationgrid.Location = new System.Drawing.Point(0, 22);
            this.cgdallocationgrid.MergeCells = C1.Win.C1FlexGrid.Classic.MergeSettings.flexMergeFree;
            this.cgdallocationgrid.Name = "cgdallocationgrid";
            this.cgdallocationgrid.NodeClosedPicture = null;
            this.cgdallocationgrid.NodeOpenPicture = null;
            this.cgdallocationgrid.OutlineCol = -1;
            this.cgdallocationgrid.Rows = 1;
            this.cgdallocationgrid.ShowSort = false;
            this.cgdallocationgrid.Size = new System.Drawing.Size(603, 74);
            this.cgdallocationgrid.StyleInfo = resources.GetString("cgdallocationgrid.StyleInfo");
            this.cgdallocationgrid.TabIndex = 121;
            this.cgdallocationgrid.TextStyleFixed = C1.Win.C1FlexGrid.Classic.TextStyleSettings.flexTextInsetLight;
            this.cgdallocationgrid.TreeColor = System.Drawing.Color.DarkGray;
            // 
            // ProductExpansion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(603, 462);
            this.Controls.Add(this.splitContainer1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProductExpansion";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Product Expansion";
            this.Load += new System.EventHandler(this.ProductExpansion_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ProductExpansion_KeyDown);
            this.contextMenueSave.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fgcProductExpansion)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cgdallocationgrid)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip contextMenueSave;
        private System.Windows.Forms.ToolStripMenuItem SaveColumn;
        private System.Windows.Forms.ToolStripMenuItem saveFormToolStripMenuItem;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label1;
        private C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcProductExpansion;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label2;
        private C1.Win.C1FlexGrid.Classic.C1FlexGridClassic cgdallocationgrid;
    }
}
