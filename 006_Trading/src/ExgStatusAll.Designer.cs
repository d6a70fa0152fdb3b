namespace Trading
{
    partial class ExgStatusAll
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
            this.fgcExgStatus = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            ((System.ComponentModel.ISupportInitialize)(this.fgcExgStatus)).BeginInit();
            this.SuspendLayout();
            // 
            // fgcExgStatus
            // 
            this.fgcExgStatus.AllowEditing = false;
            this.fgcExgStatus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.fgcExgStatus.BackColorFixed = System.Drawing.Color.DarkGray;
            this.fgcExgStatus.Cols = 6;
            this.fgcExgStatus.ColumnInfo = "6,1,0,0,0,85,Columns:0{Width:16;}\t1{Name:\"exchange\";Caption:\"Exchange\";Width:80;}\t2{Name:\"type\";Caption:\"Type\";Width:50;}\t3{Name:\"version\";Caption:\"Version\";Width:60;}\t4{Name:\"time\";Caption:\"Time\";Width:80;}\t5{Name:\"status\";Caption:\"Status\";Width:300;}\t";
            this.fgcExgStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fgcExgStatus.ExtendLastCol = true;
            this.fgcExgStatus.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.fgcExgStatus.Location = new System.Drawing.Point(0, 0);
            this.fgcExgStatus.Name = "fgcExgStatus";
            this.fgcExgStatus.Rows = 1;
            this.fgcExgStatus.SelectionMode = C1.Win.C1FlexGrid.Classic.SelModeSettings.flexSelectionByRow;
            this.fgcExgStatus.Size = new System.Drawing.Size(600, 200);
            this.fgcExgStatus.TabIndex = 1;
            // 
            // ExgStatusAll
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 200);
            this.Controls.Add(this.fgcExgStatus);
            this.Name = "ExgStatusAll";
            this.Text = "Market Status";
            ((System.ComponentModel.ISupportInitialize)(this.fgcExgStatus)).EndInit();
            this.ResumeLayout(false);
        }

        public C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcExgStatus;
    }
}
