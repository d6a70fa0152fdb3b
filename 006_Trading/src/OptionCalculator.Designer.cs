namespace Trading
{
    partial class OptionCalculator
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
            this.fgcResult = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.lblSpot = new System.Windows.Forms.Label();
            this.txtSpot = new System.Windows.Forms.TextBox();
            this.lblStrike = new System.Windows.Forms.Label();
            this.txtStrike = new System.Windows.Forms.TextBox();
            this.lblDays = new System.Windows.Forms.Label();
            this.txtDays = new System.Windows.Forms.TextBox();
            this.lblVolatility = new System.Windows.Forms.Label();
            this.txtVolatility = new System.Windows.Forms.TextBox();
            this.lblRate = new System.Windows.Forms.Label();
            this.txtRate = new System.Windows.Forms.TextBox();
            this.lblDividend = new System.Windows.Forms.Label();
            this.txtDividend = new System.Windows.Forms.TextBox();
            this.btnCalculate = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.fgcResult)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSpot
            // 
            this.lblSpot.Location = new System.Drawing.Point(12, 14);
            this.lblSpot.Name = "lblSpot";
            this.lblSpot.Size = new System.Drawing.Size(100, 13);
            this.lblSpot.Text = "Underlying Price";
            this.lblSpot.AutoSize = true;
            // 
            // txtSpot
            // 
            this.txtSpot.Location = new System.Drawing.Point(130, 11);
            this.txtSpot.Name = "txtSpot";
            this.txtSpot.Size = new System.Drawing.Size(90, 20);
            this.txtSpot.Text = "";
            // 
            // lblStrike
            // 
            this.lblStrike.Location = new System.Drawing.Point(12, 40);
            this.lblStrike.Name = "lblStrike";
            this.lblStrike.Size = new System.Drawing.Size(100, 13);
            this.lblStrike.Text = "Strike Price";
            this.lblStrike.AutoSize = true;
            // 
            // txtStrike
            // 
            this.txtStrike.Location = new System.Drawing.Point(130, 37);
            this.txtStrike.Name = "txtStrike";
            this.txtStrike.Size = new System.Drawing.Size(90, 20);
            this.txtStrike.Text = "";
            // 
            // lblDays
            // 
            this.lblDays.Location = new System.Drawing.Point(12, 66);
            this.lblDays.Name = "lblDays";
            this.lblDays.Size = new System.Drawing.Size(100, 13);
            this.lblDays.Text = "Days to Expiry";
            this.lblDays.AutoSize = true;
            // 
            // txtDays
            // 
            this.txtDays.Location = new System.Drawing.Point(130, 63);
            this.txtDays.Name = "txtDays";
            this.txtDays.Size = new System.Drawing.Size(90, 20);
            this.txtDays.Text = "30";
            // 
            // lblVolatility
            // 
            this.lblVolatility.Location = new System.Drawing.Point(12, 92);
            this.lblVolatility.Name = "lblVolatility";
            this.lblVolatility.Size = new System.Drawing.Size(100, 13);
            this.lblVolatility.Text = "Volatility %";
            this.lblVolatility.AutoSize = true;
            // 
            // txtVolatility
            // 
            this.txtVolatility.Location = new System.Drawing.Point(130, 89);
            this.txtVolatility.Name = "txtVolatility";
            this.txtVolatility.Size = new System.Drawing.Size(90, 20);
            this.txtVolatility.Text = "20";
            // 
            // lblRate
            // 
            this.lblRate.Location = new System.Drawing.Point(12, 118);
            this.lblRate.Name = "lblRate";
            this.lblRate.Size = new System.Drawing.Size(100, 13);
            this.lblRate.Text = "Interest Rate %";
            this.lblRate.AutoSize = true;
            // 
            // txtRate
            // 
            this.txtRate.Location = new System.Drawing.Point(130, 115);
            this.txtRate.Name = "txtRate";
            this.txtRate.Size = new System.Drawing.Size(90, 20);
            this.txtRate.Text = "6";
            // 
            // lblDividend
            // 
            this.lblDividend.Location = new System.Drawing.Point(12, 144);
            this.lblDividend.Name = "lblDividend";
            this.lblDividend.Size = new System.Drawing.Size(100, 13);
            this.lblDividend.Text = "Dividend Yield %";
            this.lblDividend.AutoSize = true;
            // 
            // txtDividend
            // 
            this.txtDividend.Location = new System.Drawing.Point(130, 141);
            this.txtDividend.Name = "txtDividend";
            this.txtDividend.Size = new System.Drawing.Size(90, 20);
            this.txtDividend.Text = "0";
            // 
            // btnCalculate
            // 
            this.btnCalculate.Location = new System.Drawing.Point(130, 170);
            this.btnCalculate.Name = "btnCalculate";
            this.btnCalculate.Size = new System.Drawing.Size(90, 23);
            this.btnCalculate.Text = "Calculate";
            this.btnCalculate.Click += new System.EventHandler(this.btnCalculate_Click);
            // 
            // fgcResult
            // 
            this.fgcResult.AllowEditing = false;
            this.fgcResult.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.fgcResult.BackColorFixed = System.Drawing.Color.DarkGray;
            this.fgcResult.Cols = 4;
            this.fgcResult.ColumnInfo = "4,1,0,0,0,85,Columns:0{Width:16;}\t1{Name:\"greek\";Caption:\"\";Width:90;}\t2{Name:\"call\";Caption:\"Call\";Width:90;Format:\"0.0000\";}\t3{Name:\"put\";Caption:\"Put\";Width:90;Format:\"0.0000\";}\t";
            this.fgcResult.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.fgcResult.ExtendLastCol = true;
            this.fgcResult.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.fgcResult.Location = new System.Drawing.Point(0, 0);
            this.fgcResult.Name = "fgcResult";
            this.fgcResult.Rows = 1;
            this.fgcResult.SelectionMode = C1.Win.C1FlexGrid.Classic.SelModeSettings.flexSelectionByRow;
            this.fgcResult.Size = new System.Drawing.Size(260, 96);
            this.fgcResult.TabIndex = 1;
            // 
            // OptionCalculator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 310);
            this.Controls.Add(this.fgcResult);
            this.Controls.Add(this.lblSpot);
            this.Controls.Add(this.txtSpot);
            this.Controls.Add(this.lblStrike);
            this.Controls.Add(this.txtStrike);
            this.Controls.Add(this.lblDays);
            this.Controls.Add(this.txtDays);
            this.Controls.Add(this.lblVolatility);
            this.Controls.Add(this.txtVolatility);
            this.Controls.Add(this.lblRate);
            this.Controls.Add(this.txtRate);
            this.Controls.Add(this.lblDividend);
            this.Controls.Add(this.txtDividend);
            this.Controls.Add(this.btnCalculate);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "OptionCalculator";
            this.Text = "Option Calculator";
            ((System.ComponentModel.ISupportInitialize)(this.fgcResult)).EndInit();
            this.ResumeLayout(false);
        }

        public C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcResult;
        private System.Windows.Forms.Label lblSpot;
        private System.Windows.Forms.TextBox txtSpot;
        private System.Windows.Forms.Label lblStrike;
        private System.Windows.Forms.TextBox txtStrike;
        private System.Windows.Forms.Label lblDays;
        private System.Windows.Forms.TextBox txtDays;
        private System.Windows.Forms.Label lblVolatility;
        private System.Windows.Forms.TextBox txtVolatility;
        private System.Windows.Forms.Label lblRate;
        private System.Windows.Forms.TextBox txtRate;
        private System.Windows.Forms.Label lblDividend;
        private System.Windows.Forms.TextBox txtDividend;
        private System.Windows.Forms.Button btnCalculate;
    }
}
