namespace Trading
{
    partial class frmSecurityInformation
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
            this.fgcSecurityInfo = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            ((System.ComponentModel.ISupportInitialize)(this.fgcSecurityInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // fgcSecurityInfo
            // 
            this.fgcSecurityInfo.AllowEditing = false;
            this.fgcSecurityInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.fgcSecurityInfo.BackColorFixed = System.Drawing.Color.DarkGray;
            this.fgcSecurityInfo.Cols = 3;
            this.fgcSecurityInfo.ColumnInfo = "3,1,0,0,0,85,Columns:0{Width:16;}\t1{Name:\"field\";Caption:\"Field\";Width:180;}\t2{Name:\"value\";Caption:\"Value\";Width:400;}\t";
            this.fgcSecurityInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fgcSecurityInfo.ExtendLastCol = true;
            this.fgcSecurityInfo.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.fgcSecurityInfo.Location = new System.Drawing.Point(0, 0);
            this.fgcSecurityInfo.Name = "fgcSecurityInfo";
            this.fgcSecurityInfo.Rows = 1;
            this.fgcSecurityInfo.SelectionMode = C1.Win.C1FlexGrid.Classic.SelModeSettings.flexSelectionByRow;
            this.fgcSecurityInfo.Size = new System.Drawing.Size(620, 300);
            this.fgcSecurityInfo.TabIndex = 1;
            // 
            // frmSecurityInformation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(620, 300);
            this.Controls.Add(this.fgcSecurityInfo);
            this.Name = "frmSecurityInformation";
            this.Text = "Security Information";
            ((System.ComponentModel.ISupportInitialize)(this.fgcSecurityInfo)).EndInit();
            this.ResumeLayout(false);
        }

        public C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcSecurityInfo;
    }
}
