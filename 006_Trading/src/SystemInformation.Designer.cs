namespace Trading
{
    partial class SystemInformation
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
            this.fgcSystemInfo = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            ((System.ComponentModel.ISupportInitialize)(this.fgcSystemInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // fgcSystemInfo
            // 
            this.fgcSystemInfo.AllowEditing = false;
            this.fgcSystemInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.fgcSystemInfo.BackColorFixed = System.Drawing.Color.DarkGray;
            this.fgcSystemInfo.Cols = 3;
            this.fgcSystemInfo.ColumnInfo = "3,1,0,0,0,85,Columns:0{Width:16;}\t1{Name:\"item\";Caption:\"Item\";Width:160;}\t2{Name:\"value\";Caption:\"Value\";Width:230;}\t";
            this.fgcSystemInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fgcSystemInfo.ExtendLastCol = true;
            this.fgcSystemInfo.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.fgcSystemInfo.Location = new System.Drawing.Point(0, 0);
            this.fgcSystemInfo.Name = "fgcSystemInfo";
            this.fgcSystemInfo.Rows = 1;
            this.fgcSystemInfo.SelectionMode = C1.Win.C1FlexGrid.Classic.SelModeSettings.flexSelectionByRow;
            this.fgcSystemInfo.Size = new System.Drawing.Size(420, 320);
            this.fgcSystemInfo.TabIndex = 1;
            // 
            // SystemInformation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 320);
            this.Controls.Add(this.fgcSystemInfo);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Name = "SystemInformation";
            this.Text = "System Information";
            ((System.ComponentModel.ISupportInitialize)(this.fgcSystemInfo)).EndInit();
            this.ResumeLayout(false);
        }

        public C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcSystemInfo;
    }
}
