namespace Trading
{
    partial class Download_Bandwidth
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
            this.lblCurrentCap = new System.Windows.Forms.Label();
            this.lblCurrent = new System.Windows.Forms.Label();
            this.lblPeakCap = new System.Windows.Forms.Label();
            this.lblPeak = new System.Windows.Forms.Label();
            this.lblTotalCap = new System.Windows.Forms.Label();
            this.lblTotal = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblCurrentCap
            // 
            this.lblCurrentCap.Location = new System.Drawing.Point(10, 10);
            this.lblCurrentCap.Name = "lblCurrentCap";
            this.lblCurrentCap.Size = new System.Drawing.Size(70, 13);
            this.lblCurrentCap.Text = "Current :";
            this.lblCurrentCap.AutoSize = true;
            // 
            // lblCurrent
            // 
            this.lblCurrent.Location = new System.Drawing.Point(90, 10);
            this.lblCurrent.Name = "lblCurrent";
            this.lblCurrent.Size = new System.Drawing.Size(150, 13);
            this.lblCurrent.Text = "0 KB/s";
            this.lblCurrent.AutoSize = true;
            // 
            // lblPeakCap
            // 
            this.lblPeakCap.Location = new System.Drawing.Point(10, 34);
            this.lblPeakCap.Name = "lblPeakCap";
            this.lblPeakCap.Size = new System.Drawing.Size(70, 13);
            this.lblPeakCap.Text = "Peak :";
            this.lblPeakCap.AutoSize = true;
            // 
            // lblPeak
            // 
            this.lblPeak.Location = new System.Drawing.Point(90, 34);
            this.lblPeak.Name = "lblPeak";
            this.lblPeak.Size = new System.Drawing.Size(150, 13);
            this.lblPeak.Text = "0 KB/s";
            this.lblPeak.AutoSize = true;
            // 
            // lblTotalCap
            // 
            this.lblTotalCap.Location = new System.Drawing.Point(10, 58);
            this.lblTotalCap.Name = "lblTotalCap";
            this.lblTotalCap.Size = new System.Drawing.Size(70, 13);
            this.lblTotalCap.Text = "Received :";
            this.lblTotalCap.AutoSize = true;
            // 
            // lblTotal
            // 
            this.lblTotal.Location = new System.Drawing.Point(90, 58);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(150, 13);
            this.lblTotal.Text = "0 KB";
            this.lblTotal.AutoSize = true;
            // 
            // Download_Bandwidth
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 90);
            this.Controls.Add(this.lblCurrentCap);
            this.Controls.Add(this.lblCurrent);
            this.Controls.Add(this.lblPeakCap);
            this.Controls.Add(this.lblPeak);
            this.Controls.Add(this.lblTotalCap);
            this.Controls.Add(this.lblTotal);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Download_Bandwidth";
            this.Text = "Download Bandwidth";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblCurrentCap;
        private System.Windows.Forms.Label lblCurrent;
        private System.Windows.Forms.Label lblPeakCap;
        private System.Windows.Forms.Label lblPeak;
        private System.Windows.Forms.Label lblTotalCap;
        private System.Windows.Forms.Label lblTotal;
    }
}
