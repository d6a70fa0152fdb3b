namespace Trading
{
    partial class FIITradingForm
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
            this.fgcFIITrading = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.lblExchange = new System.Windows.Forms.Label();
            this.cmbExchange = new System.Windows.Forms.ComboBox();
            this.lblFrom = new System.Windows.Forms.Label();
            this.dateTimePickerFrom = new System.Windows.Forms.DateTimePicker();
            this.lblTo = new System.Windows.Forms.Label();
            this.dateTimePickerTo = new System.Windows.Forms.DateTimePicker();
            this.btnView = new System.Windows.Forms.Button();
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcFIITrading)).BeginInit();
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
            this.panelTop.Size = new System.Drawing.Size(520, 34);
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
            // fgcFIITrading
            // 
            this.fgcFIITrading.AllowEditing = false;
            this.fgcFIITrading.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.fgcFIITrading.BackColorFixed = System.Drawing.Color.DarkGray;
            this.fgcFIITrading.Cols = 5;
            this.fgcFIITrading.ColumnInfo = "5,1,0,0,0,85,Columns:0{Width:16;}\t1{Name:\"tradeDate\";Caption:\"Trade Date\";Width:100;}\t2{Name:\"buyValue\";Caption:\"Buy Value\";Width:110;Format:\"#,##0.00\";}\t3{Name:\"sellValue\";Caption:\"Sell Value\";Width:110;Format:\"#,##0.00\";}\t4{Name:\"netValue\";Caption:\"Net Value\";Width:110;Format:\"#,##0.00\";}\t";
            this.fgcFIITrading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fgcFIITrading.ExtendLastCol = true;
            this.fgcFIITrading.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.fgcFIITrading.Location = new System.Drawing.Point(0, 34);
            this.fgcFIITrading.Name = "fgcFIITrading";
            this.fgcFIITrading.Rows = 1;
            this.fgcFIITrading.SelectionMode = C1.Win.C1FlexGrid.Classic.SelModeSettings.flexSelectionByRow;
            this.fgcFIITrading.Size = new System.Drawing.Size(520, 306);
            this.fgcFIITrading.TabIndex = 1;
            // 
            // FIITradingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(520, 340);
            this.Controls.Add(this.fgcFIITrading);
            this.Controls.Add(this.panelTop);
            this.Name = "FIITradingForm";
            this.Text = "FII Trading";
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcFIITrading)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panelTop;
        public C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcFIITrading;
        private System.Windows.Forms.Label lblExchange;
        private System.Windows.Forms.ComboBox cmbExchange;
        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.DateTimePicker dateTimePickerFrom;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.DateTimePicker dateTimePickerTo;
        private System.Windows.Forms.Button btnView;
    }
}
