namespace Trading
{
    partial class TickListings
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
            this.fgcTickListing = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.lblSymbol = new System.Windows.Forms.Label();
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcTickListing)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.lblSymbol);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(520, 34);
            // 
            // lblSymbol
            // 
            this.lblSymbol.Location = new System.Drawing.Point(8, 11);
            this.lblSymbol.Name = "lblSymbol";
            this.lblSymbol.Size = new System.Drawing.Size(480, 13);
            this.lblSymbol.Text = "";
            this.lblSymbol.AutoSize = true;
            // 
            // fgcTickListing
            // 
            this.fgcTickListing.AllowEditing = false;
            this.fgcTickListing.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.fgcTickListing.BackColorFixed = System.Drawing.Color.DarkGray;
            this.fgcTickListing.Cols = 7;
            this.fgcTickListing.ColumnInfo = "7,1,0,0,0,85,Columns:0{Width:16;}\t1{Name:\"time\";Caption:\"Time\";Width:80;}\t2{Name:\"ltp\";Caption:\"LTP\";Width:80;}\t3{Name:\"ltq\";Caption:\"LTQ\";Width:70;Format:\"#,##0\";}\t4{Name:\"change\";Caption:\"Change\";Width:70;}\t5{Name:\"volume\";Caption:\"Volume\";Width:90;Format:\"#,##0\";}\t6{Name:\"direction\";Caption:\"\";Width:40;}\t";
            this.fgcTickListing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fgcTickListing.ExtendLastCol = true;
            this.fgcTickListing.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.fgcTickListing.Location = new System.Drawing.Point(0, 34);
            this.fgcTickListing.Name = "fgcTickListing";
            this.fgcTickListing.Rows = 1;
            this.fgcTickListing.SelectionMode = C1.Win.C1FlexGrid.Classic.SelModeSettings.flexSelectionByRow;
            this.fgcTickListing.Size = new System.Drawing.Size(520, 306);
            this.fgcTickListing.TabIndex = 1;
            // 
            // TickListings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(520, 340);
            this.Controls.Add(this.fgcTickListing);
            this.Controls.Add(this.panelTop);
            this.Name = "TickListings";
            this.Text = "Market Movement";
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcTickListing)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panelTop;
        public C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcTickListing;
        private System.Windows.Forms.Label lblSymbol;
    }
}
