namespace Trading
{
    partial class HolidayCalendar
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
            this.fgcHoliday = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.lblExchange = new System.Windows.Forms.Label();
            this.cmbExchange = new System.Windows.Forms.ComboBox();
            this.lblYear = new System.Windows.Forms.Label();
            this.nudYear = new System.Windows.Forms.NumericUpDown();
            this.btnView = new System.Windows.Forms.Button();
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcHoliday)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.lblExchange);
            this.panelTop.Controls.Add(this.cmbExchange);
            this.panelTop.Controls.Add(this.lblYear);
            this.panelTop.Controls.Add(this.nudYear);
            this.panelTop.Controls.Add(this.btnView);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(460, 34);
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
            // lblYear
            // 
            this.lblYear.Location = new System.Drawing.Point(152, 11);
            this.lblYear.Name = "lblYear";
            this.lblYear.Size = new System.Drawing.Size(30, 13);
            this.lblYear.Text = "Year";
            this.lblYear.AutoSize = true;
            // 
            // nudYear
            // 
            this.nudYear.Location = new System.Drawing.Point(184, 7);
            this.nudYear.Name = "nudYear";
            this.nudYear.Size = new System.Drawing.Size(60, 20);
            // 
            // btnView
            // 
            this.btnView.Location = new System.Drawing.Point(252, 6);
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(75, 23);
            this.btnView.Text = "View";
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // fgcHoliday
            // 
            this.fgcHoliday.AllowEditing = false;
            this.fgcHoliday.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.fgcHoliday.BackColorFixed = System.Drawing.Color.DarkGray;
            this.fgcHoliday.Cols = 4;
            this.fgcHoliday.ColumnInfo = "4,1,0,0,0,85,Columns:0{Width:16;}\t1{Name:\"holidayDate\";Caption:\"Date\";Width:100;}\t2{Name:\"day\";Caption:\"Day\";Width:90;}\t3{Name:\"description\";Caption:\"Description\";Width:230;}\t";
            this.fgcHoliday.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fgcHoliday.ExtendLastCol = true;
            this.fgcHoliday.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.fgcHoliday.Location = new System.Drawing.Point(0, 34);
            this.fgcHoliday.Name = "fgcHoliday";
            this.fgcHoliday.Rows = 1;
            this.fgcHoliday.SelectionMode = C1.Win.C1FlexGrid.Classic.SelModeSettings.flexSelectionByRow;
            this.fgcHoliday.Size = new System.Drawing.Size(460, 326);
            this.fgcHoliday.TabIndex = 1;
            // 
            // HolidayCalendar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(460, 360);
            this.Controls.Add(this.fgcHoliday);
            this.Controls.Add(this.panelTop);
            this.Name = "HolidayCalendar";
            this.Text = "Holiday Calendar";
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcHoliday)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panelTop;
        public C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcHoliday;
        private System.Windows.Forms.Label lblExchange;
        private System.Windows.Forms.ComboBox cmbExchange;
        private System.Windows.Forms.Label lblYear;
        private System.Windows.Forms.NumericUpDown nudYear;
        private System.Windows.Forms.Button btnView;
    }
}
