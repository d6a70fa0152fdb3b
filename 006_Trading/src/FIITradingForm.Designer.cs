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
            this.panel1 = new System.Windows.Forms.Panel();
            this.dateTimePickerTo = new System.Windows.Forms.DateTimePicker();
            this.lblTo = new System.Windows.Forms.Label();
            this.btnView = new System.Windows.Forms.Button();
            this.lblFrom = new System.Windows.Forms.Label();
            this.dateTimePickerFrom = new System.Windows.Forms.DateTimePicker();
            this.cmbExchange = new System.Windows.Forms.ComboBox();
            this.lblExchange = new System.Windows.Forms.Label();
            this.fgcFIITrading = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcFIITrading)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.dateTimePickerTo);
            this.panel1.Controls.Add(this.lblTo);
            this.panel1.Controls.Add(this.btnView);
            this.panel1.Controls.Add(this.lblFrom);
            this.panel1.Controls.Add(this.dateTimePickerFrom);
            this.panel1.Controls.Add(this.cmbExchange);
            this.panel1.Controls.Add(this.lblExchange);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(540, 35);
            this.panel1.TabIndex = 0;
            // 
            // dateTimePickerTo
            // 
            this.dateTimePickerTo.CustomFormat = "dd-MM-yyyy";
            this.dateTimePickerTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerTo.Location = new System.Drawing.Point(358, 6);
            this.dateTimePickerTo.Name = "dateTimePickerTo";
            this.dateTimePickerTo.Size = new System.Drawing.Size(86, 21);
            this.dateTimePickerTo.TabIndex = 2;
            // 
            // lblTo
            // 
            this.lblTo.Location = new System.Drawing.Point(332, 10);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(27, 13);
            this.lblTo.Text = "To";
            // 
            // btnView
            // 
            this.btnView.Location = new System.Drawing.Point(463, 4);
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(75, 23);
            this.btnView.TabIndex = 3;
            this.btnView.Text = "V&iew";
            this.btnView.UseVisualStyleBackColor = true;
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // lblFrom
            // 
            this.lblFrom.Location = new System.Drawing.Point(185, 10);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(38, 13);
            this.lblFrom.Text = "From";
            // 
            // dateTimePickerFrom
            // 
            this.dateTimePickerFrom.CustomFormat = "dd-MM-yyyy";
            this.dateTimePickerFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerFrom.Location = new System.Drawing.Point(223, 6);
            this.dateTimePickerFrom.Name = "dateTimePickerFrom";
            this.dateTimePickerFrom.Size = new System.Drawing.Size(86, 21);
            this.dateTimePickerFrom.TabIndex = 1;
            // 
            // cmbExchange
            // 
            this.cmbExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExchange.Location = new System.Drawing.Point(64, 6);
            this.cmbExchange.Name = "cmbExchange";
            this.cmbExchange.Size = new System.Drawing.Size(106, 21);
            this.cmbExchange.TabIndex = 0;
            // 
            // lblExchange
            // 
            this.lblExchange.Location = new System.Drawing.Point(3, 10);
            this.lblExchange.Name = "lblExchange";
            this.lblExchange.Size = new System.Drawing.Size(63, 13);
            this.lblExchange.Text = "Exchange";
            // 
            // fgcFIITrading
            // 
            this.fgcFIITrading.AutoResize = false;
            this.fgcFIITrading.BackColorBkg = System.Drawing.Color.FromArgb(231, 238, 248);
            this.fgcFIITrading.BackColorFixed = System.Drawing.Color.DarkGray;
            this.fgcFIITrading.Cols = 4;
            this.fgcFIITrading.ColumnInfo = "4,0,0,0,0,85,Columns:0{Name:\"tradedDate\";Caption:\"Traded Date\";Width:90;}\t1{Name:\"buyValue\";Caption:\"Buy Value\";Width:110;Format:\"#,##0.00\";TextAlign:RightCenter;}\t2{Name:\"sellValue\";Caption:\"Sell Value\";Width:110;Format:\"#,##0.00\";TextAlign:RightCenter;}\t3{Name:\"netValue\";Caption:\"Net Value\";Width:110;Format:\"#,##0.00\";TextAlign:RightCenter;}\t";
            this.fgcFIITrading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fgcFIITrading.ExtendLastCol = true;
            this.fgcFIITrading.FixedCols = 0;
            this.fgcFIITrading.FixedRows = 1;
            this.fgcFIITrading.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.fgcFIITrading.Location = new System.Drawing.Point(0, 35);
            this.fgcFIITrading.Name = "fgcFIITrading";
            this.fgcFIITrading.Rows = 1;
            this.fgcFIITrading.Size = new System.Drawing.Size(540, 238);
            this.fgcFIITrading.TabIndex = 4;
            // 
            // FIITradingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(540, 273);
            this.Controls.Add(this.fgcFIITrading);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FIITradingForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "FII Trading";
            this.Load += new System.EventHandler(this.FIITradingForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FIITradingForm_KeyDown);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fgcFIITrading)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblExchange;
        private System.Windows.Forms.Button btnView;
        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.DateTimePicker dateTimePickerFrom;
        private System.Windows.Forms.ComboBox cmbExchange;
        private C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcFIITrading;
        private System.Windows.Forms.DateTimePicker dateTimePickerTo;
        private System.Windows.Forms.Label lblTo;
    }
}
