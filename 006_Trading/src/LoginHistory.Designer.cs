namespace Trading
{
    partial class LoginHistory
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
            this.fgcLoginHistory = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.lblFrom = new System.Windows.Forms.Label();
            this.dtpFrom = new System.Windows.Forms.DateTimePicker();
            this.lblTo = new System.Windows.Forms.Label();
            this.dtpTo = new System.Windows.Forms.DateTimePicker();
            this.btnView = new System.Windows.Forms.Button();
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcLoginHistory)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.lblFrom);
            this.panelTop.Controls.Add(this.dtpFrom);
            this.panelTop.Controls.Add(this.lblTo);
            this.panelTop.Controls.Add(this.dtpTo);
            this.panelTop.Controls.Add(this.btnView);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(600, 34);
            // 
            // lblFrom
            // 
            this.lblFrom.Location = new System.Drawing.Point(8, 11);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(30, 13);
            this.lblFrom.Text = "From";
            this.lblFrom.AutoSize = true;
            // 
            // dtpFrom
            // 
            this.dtpFrom.Location = new System.Drawing.Point(40, 7);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new System.Drawing.Size(95, 20);
            this.dtpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFrom.CustomFormat = "dd-MM-yyyy";
            // 
            // lblTo
            // 
            this.lblTo.Location = new System.Drawing.Point(143, 11);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(20, 13);
            this.lblTo.Text = "To";
            this.lblTo.AutoSize = true;
            // 
            // dtpTo
            // 
            this.dtpTo.Location = new System.Drawing.Point(166, 7);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new System.Drawing.Size(95, 20);
            this.dtpTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTo.CustomFormat = "dd-MM-yyyy";
            // 
            // btnView
            // 
            this.btnView.Location = new System.Drawing.Point(270, 6);
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(75, 23);
            this.btnView.Text = "View";
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // fgcLoginHistory
            // 
            this.fgcLoginHistory.AllowEditing = false;
            this.fgcLoginHistory.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.fgcLoginHistory.BackColorFixed = System.Drawing.Color.DarkGray;
            this.fgcLoginHistory.Cols = 5;
            this.fgcLoginHistory.ColumnInfo = "5,1,0,0,0,85,Columns:0{Width:16;}\t1{Name:\"loginTime\";Caption:\"Login Time\";Width:140;}\t2{Name:\"logoutTime\";Caption:\"Logout Time\";Width:140;}\t3{Name:\"ipAddress\";Caption:\"IP Address\";Width:110;}\t4{Name:\"status\";Caption:\"Status\";Width:160;}\t";
            this.fgcLoginHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fgcLoginHistory.ExtendLastCol = true;
            this.fgcLoginHistory.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.fgcLoginHistory.Location = new System.Drawing.Point(0, 34);
            this.fgcLoginHistory.Name = "fgcLoginHistory";
            this.fgcLoginHistory.Rows = 1;
            this.fgcLoginHistory.SelectionMode = C1.Win.C1FlexGrid.Classic.SelModeSettings.flexSelectionByRow;
            this.fgcLoginHistory.Size = new System.Drawing.Size(600, 286);
            this.fgcLoginHistory.TabIndex = 1;
            // 
            // LoginHistory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 320);
            this.Controls.Add(this.fgcLoginHistory);
            this.Controls.Add(this.panelTop);
            this.Name = "LoginHistory";
            this.Text = "Login History";
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcLoginHistory)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panelTop;
        public C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcLoginHistory;
        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.DateTimePicker dtpFrom;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.DateTimePicker dtpTo;
        private System.Windows.Forms.Button btnView;
    }
}
