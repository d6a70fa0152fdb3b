namespace Trading
{
    partial class DealerVolume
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
            this.fgcDealerVolume = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.lblFrom = new System.Windows.Forms.Label();
            this.dtpFrom = new System.Windows.Forms.DateTimePicker();
            this.lblTo = new System.Windows.Forms.Label();
            this.dtpTo = new System.Windows.Forms.DateTimePicker();
            this.lblExchange = new System.Windows.Forms.Label();
            this.cmbExchange = new System.Windows.Forms.ComboBox();
            this.btnView = new System.Windows.Forms.Button();
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcDealerVolume)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.lblFrom);
            this.panelTop.Controls.Add(this.dtpFrom);
            this.panelTop.Controls.Add(this.lblTo);
            this.panelTop.Controls.Add(this.dtpTo);
            this.panelTop.Controls.Add(this.lblExchange);
            this.panelTop.Controls.Add(this.cmbExchange);
            this.panelTop.Controls.Add(this.btnView);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(720, 34);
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
            // lblExchange
            // 
            this.lblExchange.Location = new System.Drawing.Point(270, 11);
            this.lblExchange.Name = "lblExchange";
            this.lblExchange.Size = new System.Drawing.Size(50, 13);
            this.lblExchange.Text = "Exchange";
            this.lblExchange.AutoSize = true;
            // 
            // cmbExchange
            // 
            this.cmbExchange.Location = new System.Drawing.Point(324, 7);
            this.cmbExchange.Name = "cmbExchange";
            this.cmbExchange.Size = new System.Drawing.Size(80, 21);
            this.cmbExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // btnView
            // 
            this.btnView.Location = new System.Drawing.Point(412, 6);
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(75, 23);
            this.btnView.Text = "View";
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // fgcDealerVolume
            // 
            this.fgcDealerVolume.AllowEditing = false;
            this.fgcDealerVolume.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.fgcDealerVolume.BackColorFixed = System.Drawing.Color.DarkGray;
            this.fgcDealerVolume.Cols = 9;
            this.fgcDealerVolume.ColumnInfo = "9,1,0,0,0,85,Columns:0{Width:16;}\t1{Name:\"dealerCode\";Caption:\"Dealer\";Width:90;}\t2{Name:\"exchange\";Caption:\"Exchange\";Width:70;}\t3{Name:\"buyQty\";Caption:\"Buy Qty\";Width:70;Format:\"#,##0\";}\t4{Name:\"buyValue\";Caption:\"Buy Value\";Width:95;Format:\"#,##0.00\";}\t5{Name:\"sellQty\";Caption:\"Sell Qty\";Width:70;Format:\"#,##0\";}\t6{Name:\"sellValue\";Caption:\"Sell Value\";Width:95;Format:\"#,##0.00\";}\t7{Name:\"turnover\";Caption:\"Turnover\";Width:100;Format:\"#,##0.00\";}\t8{Name:\"pnl\";Caption:\"P&L\";Width:90;Format:\"#,##0.00\";}\t";
            this.fgcDealerVolume.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fgcDealerVolume.ExtendLastCol = true;
            this.fgcDealerVolume.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.fgcDealerVolume.Location = new System.Drawing.Point(0, 34);
            this.fgcDealerVolume.Name = "fgcDealerVolume";
            this.fgcDealerVolume.Rows = 1;
            this.fgcDealerVolume.SelectionMode = C1.Win.C1FlexGrid.Classic.SelModeSettings.flexSelectionByRow;
            this.fgcDealerVolume.Size = new System.Drawing.Size(720, 326);
            this.fgcDealerVolume.TabIndex = 1;
            // 
            // DealerVolume
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(720, 360);
            this.Controls.Add(this.fgcDealerVolume);
            this.Controls.Add(this.panelTop);
            this.Name = "DealerVolume";
            this.Text = "Dealer Volume";
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcDealerVolume)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panelTop;
        public C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcDealerVolume;
        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.DateTimePicker dtpFrom;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.DateTimePicker dtpTo;
        private System.Windows.Forms.Label lblExchange;
        private System.Windows.Forms.ComboBox cmbExchange;
        private System.Windows.Forms.Button btnView;
    }
}
