namespace Trading
{
    partial class frmTradeCodes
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
            this.fgcTradeCode = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            ((System.ComponentModel.ISupportInitialize)(this.fgcTradeCode)).BeginInit();
            this.SuspendLayout();
            // 
            // fgcTradeCode
            // 
            this.fgcTradeCode.AllowEditing = false;
            this.fgcTradeCode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.fgcTradeCode.BackColorFixed = System.Drawing.Color.DarkGray;
            this.fgcTradeCode.Cols = 5;
            this.fgcTradeCode.ColumnInfo = "5,1,0,0,0,85,Columns:0{Width:16;}\t1{Name:\"usercode\";Caption:\"Trade Code\";Width:100;}\t2{Name:\"username\";Caption:\"Name\";Width:170;}\t3{Name:\"clienttype\";Caption:\"Client Type\";Width:90;}\t4{Name:\"phoneno\";Caption:\"Phone No\";Width:100;}\t";
            this.fgcTradeCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fgcTradeCode.ExtendLastCol = true;
            this.fgcTradeCode.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.fgcTradeCode.Location = new System.Drawing.Point(0, 0);
            this.fgcTradeCode.Name = "fgcTradeCode";
            this.fgcTradeCode.Rows = 1;
            this.fgcTradeCode.SelectionMode = C1.Win.C1FlexGrid.Classic.SelModeSettings.flexSelectionByRow;
            this.fgcTradeCode.Size = new System.Drawing.Size(480, 260);
            this.fgcTradeCode.TabIndex = 1;
            // 
            // frmTradeCodes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 260);
            this.Controls.Add(this.fgcTradeCode);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.KeyPreview = true;
            this.Name = "frmTradeCodes";
            this.Text = "Trade Codes";
            ((System.ComponentModel.ISupportInitialize)(this.fgcTradeCode)).EndInit();
            this.ResumeLayout(false);
        }

        public C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcTradeCode;
    }
}
