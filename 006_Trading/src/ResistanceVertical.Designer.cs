namespace Trading
{
    partial class ResistanceVertical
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
            this.tsresistance = new System.Windows.Forms.ToolStrip();
            this.tslblResistance = new System.Windows.Forms.ToolStripLabel();
            this.fgcCompanyInfo = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.fgcresistancevertical = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.tsresistance.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcCompanyInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fgcresistancevertical)).BeginInit();
            this.SuspendLayout();
            // 
            // tsresistance
            // 
            this.tsresistance.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslblResistance});
            this.tsresistance.Location = new System.Drawing.Point(0, 0);
            this.tsresistance.Name = "tsresistance";
            this.tsresistance.Size = new System.Drawing.Size(260, 25);
            this.tsresistance.TabIndex = 0;
            // 
            // tslblResistance
            // 
            this.tslblResistance.Name = "tslblResistance";
            this.tslblResistance.Size = new System.Drawing.Size(110, 22);
            this.tslblResistance.Text = "Support / Resistance";
            // 
            // fgcCompanyInfo
            // 
            this.fgcCompanyInfo.AllowEditing = false;
            this.fgcCompanyInfo.Cols = 2;
            this.fgcCompanyInfo.ColumnInfo = "2,0,0,0,0,85,Columns:0{Name:\"field\";Width:90;}\t1{Name:\"value\";Width:150;}\t";
            this.fgcCompanyInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.fgcCompanyInfo.ExtendLastCol = true;
            this.fgcCompanyInfo.FixedRows = 0;
            this.fgcCompanyInfo.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.fgcCompanyInfo.Location = new System.Drawing.Point(0, 25);
            this.fgcCompanyInfo.Name = "fgcCompanyInfo";
            this.fgcCompanyInfo.Rows = 3;
            this.fgcCompanyInfo.Size = new System.Drawing.Size(260, 60);
            this.fgcCompanyInfo.TabIndex = 1;
            // 
            // fgcresistancevertical
            // 
            this.fgcresistancevertical.AllowEditing = false;
            this.fgcresistancevertical.BackColorFixed = System.Drawing.Color.DarkGray;
            this.fgcresistancevertical.Cols = 2;
            this.fgcresistancevertical.ColumnInfo = "2,0,0,0,0,85,Columns:0{Name:\"level\";Width:120;}\t1{Name:\"value\";Width:120;Format:\"0.00\";TextAlign:RightCenter;}\t";
            this.fgcresistancevertical.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fgcresistancevertical.ExtendLastCol = true;
            this.fgcresistancevertical.FixedRows = 0;
            this.fgcresistancevertical.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.fgcresistancevertical.Location = new System.Drawing.Point(0, 85);
            this.fgcresistancevertical.Name = "fgcresistancevertical";
            this.fgcresistancevertical.Rows = 6;
            this.fgcresistancevertical.Size = new System.Drawing.Size(260, 155);
            this.fgcresistancevertical.TabIndex = 2;
            // 
            // ResistanceVertical
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 240);
            this.Controls.Add(this.fgcresistancevertical);
            this.Controls.Add(this.fgcCompanyInfo);
            this.Controls.Add(this.tsresistance);
            this.Name = "ResistanceVertical";
            this.Text = "Support / Resistance";
            this.tsresistance.ResumeLayout(false);
            this.tsresistance.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcCompanyInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fgcresistancevertical)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.ToolStrip tsresistance;
        private System.Windows.Forms.ToolStripLabel tslblResistance;
        public C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcCompanyInfo;
        public C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcresistancevertical;
    }
}
