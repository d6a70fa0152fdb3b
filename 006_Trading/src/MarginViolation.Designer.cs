namespace Trading
{
    partial class MarginViolation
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
            this.cgdMarginViolation = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.lblClientType = new System.Windows.Forms.Label();
            this.cmbClientType = new System.Windows.Forms.ComboBox();
            this.lblMtm = new System.Windows.Forms.Label();
            this.nudMtm = new System.Windows.Forms.NumericUpDown();
            this.btnView = new System.Windows.Forms.Button();
            this.btnPortfolio = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cgdMarginViolation)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.lblClientType);
            this.panelTop.Controls.Add(this.cmbClientType);
            this.panelTop.Controls.Add(this.lblMtm);
            this.panelTop.Controls.Add(this.nudMtm);
            this.panelTop.Controls.Add(this.btnView);
            this.panelTop.Controls.Add(this.btnPortfolio);
            this.panelTop.Controls.Add(this.lblStatus);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(820, 34);
            // 
            // lblClientType
            // 
            this.lblClientType.Location = new System.Drawing.Point(8, 11);
            this.lblClientType.Name = "lblClientType";
            this.lblClientType.Size = new System.Drawing.Size(60, 13);
            this.lblClientType.Text = "Client Type";
            this.lblClientType.AutoSize = true;
            // 
            // cmbClientType
            // 
            this.cmbClientType.Location = new System.Drawing.Point(72, 7);
            this.cmbClientType.Name = "cmbClientType";
            this.cmbClientType.Size = new System.Drawing.Size(110, 21);
            this.cmbClientType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblMtm
            // 
            this.lblMtm.Location = new System.Drawing.Point(190, 11);
            this.lblMtm.Name = "lblMtm";
            this.lblMtm.Size = new System.Drawing.Size(85, 13);
            this.lblMtm.Text = "MTM Violation %";
            this.lblMtm.AutoSize = true;
            // 
            // nudMtm
            // 
            this.nudMtm.Location = new System.Drawing.Point(278, 7);
            this.nudMtm.Name = "nudMtm";
            this.nudMtm.Size = new System.Drawing.Size(55, 20);
            // 
            // btnView
            // 
            this.btnView.Location = new System.Drawing.Point(342, 6);
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(75, 23);
            this.btnView.Text = "View";
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // btnPortfolio
            // 
            this.btnPortfolio.Location = new System.Drawing.Point(423, 6);
            this.btnPortfolio.Name = "btnPortfolio";
            this.btnPortfolio.Size = new System.Drawing.Size(90, 23);
            this.btnPortfolio.Text = "Segment-wise";
            this.btnPortfolio.Click += new System.EventHandler(this.btnPortfolio_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new System.Drawing.Point(524, 11);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(280, 13);
            this.lblStatus.Text = "";
            this.lblStatus.AutoSize = true;
            // 
            // cgdMarginViolation
            // 
            this.cgdMarginViolation.AllowEditing = false;
            this.cgdMarginViolation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.cgdMarginViolation.BackColorFixed = System.Drawing.Color.DarkGray;
            this.cgdMarginViolation.Cols = 11;
            this.cgdMarginViolation.ColumnInfo = "11,1,0,0,0,85,Columns:0{Width:16;}\t1{Name:\"userCode\";Caption:\"User Code\";Width:90;}\t2{Name:\"clientType\";Caption:\"Client Type\";Width:90;}\t3{Name:\"riskManagement\";Caption:\"Risk Mgmt\";Width:70;}\t4{Name:\"ledger\";Caption:\"Ledger\";Width:90;Format:\"#,##0.00\";}\t5{Name:\"marginUsed\";Caption:\"Margin Used\";Width:90;Format:\"#,##0.00\";}\t6{Name:\"marginAvailablePer\";Caption:\"Margin Avl %\";Width:80;Format:\"0.00\";}\t7{Name:\"mtm\";Caption:\"MTM\";Width:90;Format:\"#,##0.00\";}\t8{Name:\"mtmViolationPer\";Caption:\"MTM Viol. %\";Width:80;Format:\"0.00\";}\t9{Name:\"netPandL\";Caption:\"Net P&L\";Width:90;Format:\"#,##0.00\";}\t10{Name:\"location\";Caption:\"Location\";Width:80;}\t";
            this.cgdMarginViolation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cgdMarginViolation.ExtendLastCol = true;
            this.cgdMarginViolation.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cgdMarginViolation.Location = new System.Drawing.Point(0, 34);
            this.cgdMarginViolation.Name = "cgdMarginViolation";
            this.cgdMarginViolation.Rows = 1;
            this.cgdMarginViolation.SelectionMode = C1.Win.C1FlexGrid.Classic.SelModeSettings.flexSelectionByRow;
            this.cgdMarginViolation.Size = new System.Drawing.Size(820, 346);
            this.cgdMarginViolation.TabIndex = 1;
            // 
            // MarginViolation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(820, 380);
            this.Controls.Add(this.cgdMarginViolation);
            this.Controls.Add(this.panelTop);
            this.Name = "MarginViolation";
            this.Text = "Margin Violation";
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cgdMarginViolation)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panelTop;
        public C1.Win.C1FlexGrid.Classic.C1FlexGridClassic cgdMarginViolation;
        private System.Windows.Forms.Label lblClientType;
        private System.Windows.Forms.ComboBox cmbClientType;
        private System.Windows.Forms.Label lblMtm;
        private System.Windows.Forms.NumericUpDown nudMtm;
        private System.Windows.Forms.Button btnView;
        private System.Windows.Forms.Button btnPortfolio;
        public System.Windows.Forms.Label lblStatus;
    }
}
