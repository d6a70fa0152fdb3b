namespace Trading
{
    partial class MutualFundForm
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
            this.fgcMutualFund = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.lblExchange = new System.Windows.Forms.Label();
            this.cmbExchange = new System.Windows.Forms.ComboBox();
            this.lblFrom = new System.Windows.Forms.Label();
            this.dateTimePickerFrom = new System.Windows.Forms.DateTimePicker();
            this.lblTo = new System.Windows.Forms.Label();
            this.dateTimePickerTo = new System.Windows.Forms.DateTimePicker();
            this.btnView = new System.Windows.Forms.Button();
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcMutualFund)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.lblExchange);
            this.panelTop.Controls.Add(this.cmbExchange);
            this.panelTop.Controls.Add(this.lblFrom);
            this.panelTop.Controls.Add(this.dateTimePickerFrom);
            this.panelTop.Controls.Add(this.lblTo);
            this.panelTop.Controls.Add(this.dateTimePickerTo);
            this.panelTop.Controls.Add(this.btnView);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(640, 34);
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
            // lblFrom
            // 
            this.lblFrom.Location = new System.Drawing.Point(152, 11);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(30, 13);
            this.lblFrom.Text = "From";
            this.lblFrom.AutoSize = true;
            // 
            // dateTimePickerFrom
            // 
            this.dateTimePickerFrom.Location = new System.Drawing.Point(184, 7);
            this.dateTimePickerFrom.Name = "dateTimePickerFrom";
            this.dateTimePickerFrom.Size = new System.Drawing.Size(95, 20);
            this.dateTimePickerFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerFrom.CustomFormat = "dd-MM-yyyy";
            // 
            // lblTo
            // 
            this.lblTo.Location = new System.Drawing.Point(287, 11);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(20, 13);
            this.lblTo.Text = "To";
            this.lblTo.AutoSize = true;
            // 
            // dateTimePickerTo
            // 
            this.dateTimePickerTo.Location = new System.Drawing.Point(310, 7);
            this.dateTimePickerTo.Name = "dateTimePickerTo";
            this.dateTimePickerTo.Size = new System.Drawing.Size(95, 20);
            this.dateTimePickerTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerTo.CustomFormat = "dd-MM-yyyy";
            // 
            // btnView
            // 
            this.btnView.Location = new System.Drawing.Point(413, 6);
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(75, 23);
            this.btnView.Text = "View";
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // fgcMutualFund
            // 
            this.fgcMutualFund.AllowEditing = false;
            this.fgcMutualFund.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.fgcMutualFund.BackColorFixed = System.Drawing.Color.DarkGray;
            this.fgcMutualFund.Cols = 7;
            this.fgcMutualFund.ColumnInfo = "7,0,0,0,0,85,Columns:0{Name:\"tradedDate\";Caption:\"Traded Date\";Width:90;}\t1{Name:\"salesEquity\";Caption:\"Sales\";Width:85;Format:\"#,##0.00\";}\t2{Name:\"purchaseEquity\";Caption:\"Purchase\";Width:85;Format:\"#,##0.00\";}\t3{Name:\"netEquity\";Caption:\"Net\";Width:85;Format:\"#,##0.00\";}\t4{Name:\"salesDebit\";Caption:\"Sales\";Width:85;Format:\"#,##0.00\";}\t5{Name:\"purchaseDebit\";Caption:\"Purchase\";Width:85;Format:\"#,##0.00\";}\t6{Name:\"netDebit\";Caption:\"Net\";Width:85;Format:\"#,##0.00\";}\t";
            this.fgcMutualFund.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fgcMutualFund.ExtendLastCol = true;
            this.fgcMutualFund.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.fgcMutualFund.Location = new System.Drawing.Point(0, 34);
            this.fgcMutualFund.Name = "fgcMutualFund";
            this.fgcMutualFund.Rows = 1;
            this.fgcMutualFund.SelectionMode = C1.Win.C1FlexGrid.Classic.SelModeSettings.flexSelectionByRow;
            this.fgcMutualFund.Size = new System.Drawing.Size(640, 306);
            this.fgcMutualFund.TabIndex = 1;
            this.fgcMutualFund.FixedRows = 2;
            this.fgcMutualFund.Rows = 2;
            this.fgcMutualFund.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.FixedOnly;
            // 
            // MutualFundForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 340);
            this.Controls.Add(this.fgcMutualFund);
            this.Controls.Add(this.panelTop);
            this.Name = "MutualFundForm";
            this.Text = "Mutual Funds";
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcMutualFund)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panelTop;
        public C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcMutualFund;
        private System.Windows.Forms.Label lblExchange;
        private System.Windows.Forms.ComboBox cmbExchange;
        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.DateTimePicker dateTimePickerFrom;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.DateTimePicker dateTimePickerTo;
        private System.Windows.Forms.Button btnView;
    }
}
