namespace Trading
{
    partial class NRIBannedForm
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
            this.fgcNRIBanned = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.lblExchange = new System.Windows.Forms.Label();
            this.cmbExchange = new System.Windows.Forms.ComboBox();
            this.btnView = new System.Windows.Forms.Button();
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcNRIBanned)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.lblExchange);
            this.panelTop.Controls.Add(this.cmbExchange);
            this.panelTop.Controls.Add(this.btnView);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(420, 34);
            // 
            // lblExchange
            // 
            this.lblExchange.Location = new System.Drawing.Point(8, 11);
            this.lblExchange.Name = "lblExchange";
            this.lblExchange.Size = new System.Drawing.Size(50, 13);
            this.lblExchange.Text = "Exchange";
            this.lblExchange.AutoSize = true;
            // 
            // cmbExchange
            // 
            this.cmbExchange.Location = new System.Drawing.Point(64, 7);
            this.cmbExchange.Name = "cmbExchange";
            this.cmbExchange.Size = new System.Drawing.Size(80, 21);
            this.cmbExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // btnView
            // 
            this.btnView.Location = new System.Drawing.Point(152, 6);
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(75, 23);
            this.btnView.Text = "View";
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // fgcNRIBanned
            // 
            this.fgcNRIBanned.AllowEditing = false;
            this.fgcNRIBanned.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.fgcNRIBanned.BackColorFixed = System.Drawing.Color.DarkGray;
            this.fgcNRIBanned.Cols = 3;
            this.fgcNRIBanned.ColumnInfo = "3,1,0,0,0,85,Columns:0{Width:16;}\t1{Name:\"security\";Caption:\"Security\";Width:110;}\t2{Name:\"securityName\";Caption:\"Security Name\";Width:260;}\t";
            this.fgcNRIBanned.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fgcNRIBanned.ExtendLastCol = true;
            this.fgcNRIBanned.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.fgcNRIBanned.Location = new System.Drawing.Point(0, 34);
            this.fgcNRIBanned.Name = "fgcNRIBanned";
            this.fgcNRIBanned.Rows = 1;
            this.fgcNRIBanned.SelectionMode = C1.Win.C1FlexGrid.Classic.SelModeSettings.flexSelectionByRow;
            this.fgcNRIBanned.Size = new System.Drawing.Size(420, 326);
            this.fgcNRIBanned.TabIndex = 1;
            // 
            // NRIBannedForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 360);
            this.Controls.Add(this.fgcNRIBanned);
            this.Controls.Add(this.panelTop);
            this.Name = "NRIBannedForm";
            this.Text = "NRI Banned Scrips";
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcNRIBanned)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panelTop;
        public C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcNRIBanned;
        private System.Windows.Forms.Label lblExchange;
        private System.Windows.Forms.ComboBox cmbExchange;
        private System.Windows.Forms.Button btnView;
    }
}
