namespace Trading
{
    partial class WorldIndexForm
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

        private void InitializeComponent()
        {
            this.panelTop = new System.Windows.Forms.Panel();
            this.fgcWorldIndex = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.lblDate = new System.Windows.Forms.Label();
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcWorldIndex)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.btnRefresh);
            this.panelTop.Controls.Add(this.lblDate);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(640, 34);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(8, 6);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(75, 23);
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // lblDate
            // 
            this.lblDate.Location = new System.Drawing.Point(96, 11);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(10, 13);
            this.lblDate.Text = "";
            this.lblDate.AutoSize = true;
            // 
            // fgcWorldIndex
            // 
            this.fgcWorldIndex.AllowEditing = false;
            this.fgcWorldIndex.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.fgcWorldIndex.BackColorFixed = System.Drawing.Color.DarkGray;
            this.fgcWorldIndex.Cols = 8;
            this.fgcWorldIndex.ColumnInfo = "8,1,0,0,0,85,Columns:0{Width:16;}\t1{Name:\"market\";Caption:\"Market\";Width:90;}\t2{Name:\"indexName\";Caption:\"Index\";Width:140;}\t3{Name:\"openValue\";Caption:\"Open\";Width:70;Format:\"0.00\";}\t4{Name:\"highValue\";Caption:\"High\";Width:70;Format:\"0.00\";}\t5{Name:\"lowValue\";Caption:\"Low\";Width:70;Format:\"0.00\";}\t6{Name:\"closeValue\";Caption:\"Close\";Width:70;Format:\"0.00\";}\t7{Name:\"percentChange\";Caption:\"% Change\";Width:70;Format:\"0.00\";}\t";
            this.fgcWorldIndex.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fgcWorldIndex.ExtendLastCol = true;
            this.fgcWorldIndex.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.fgcWorldIndex.Location = new System.Drawing.Point(0, 34);
            this.fgcWorldIndex.Name = "fgcWorldIndex";
            this.fgcWorldIndex.Rows = 1;
            this.fgcWorldIndex.SelectionMode = C1.Win.C1FlexGrid.Classic.SelModeSettings.flexSelectionByRow;
            this.fgcWorldIndex.Size = new System.Drawing.Size(640, 326);
            this.fgcWorldIndex.TabIndex = 1;
            // 
            // WorldIndexForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 360);
            this.Controls.Add(this.fgcWorldIndex);
            this.Controls.Add(this.panelTop);
            this.Name = "WorldIndexForm";
            this.Text = "World Indices";
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcWorldIndex)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panelTop;
        public C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcWorldIndex;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Label lblDate;
    }
}
