namespace Trading
{
    partial class CodeCorrection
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
            this.lblTrade = new System.Windows.Forms.Label();
            this.lblSymbol = new System.Windows.Forms.Label();
            this.lblClient = new System.Windows.Forms.Label();
            this.txtClient = new System.Windows.Forms.TextBox();
            this.lblNewClient = new System.Windows.Forms.Label();
            this.txtNewClient = new System.Windows.Forms.TextBox();
            this.lblStatus = new System.Windows.Forms.Label();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblTrade
            // 
            this.lblTrade.Location = new System.Drawing.Point(12, 12);
            this.lblTrade.Name = "lblTrade";
            this.lblTrade.Size = new System.Drawing.Size(330, 13);
            this.lblTrade.Text = "";
            this.lblTrade.AutoSize = true;
            // 
            // lblSymbol
            // 
            this.lblSymbol.Location = new System.Drawing.Point(12, 34);
            this.lblSymbol.Name = "lblSymbol";
            this.lblSymbol.Size = new System.Drawing.Size(330, 13);
            this.lblSymbol.Text = "";
            this.lblSymbol.AutoSize = true;
            // 
            // lblClient
            // 
            this.lblClient.Location = new System.Drawing.Point(12, 60);
            this.lblClient.Name = "lblClient";
            this.lblClient.Size = new System.Drawing.Size(90, 13);
            this.lblClient.Text = "Client Code";
            this.lblClient.AutoSize = true;
            // 
            // txtClient
            // 
            this.txtClient.Location = new System.Drawing.Point(110, 57);
            this.txtClient.Name = "txtClient";
            this.txtClient.Size = new System.Drawing.Size(120, 20);
            this.txtClient.Text = "";
            // 
            // lblNewClient
            // 
            this.lblNewClient.Location = new System.Drawing.Point(12, 90);
            this.lblNewClient.Name = "lblNewClient";
            this.lblNewClient.Size = new System.Drawing.Size(90, 13);
            this.lblNewClient.Text = "New Client Code";
            this.lblNewClient.AutoSize = true;
            // 
            // txtNewClient
            // 
            this.txtNewClient.Location = new System.Drawing.Point(110, 87);
            this.txtNewClient.Name = "txtNewClient";
            this.txtNewClient.Size = new System.Drawing.Size(120, 20);
            this.txtNewClient.Text = "";
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new System.Drawing.Point(12, 120);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(330, 13);
            this.lblStatus.Text = "";
            this.lblStatus.AutoSize = true;
            // 
            // btnSubmit
            // 
            this.btnSubmit.Location = new System.Drawing.Point(186, 145);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(75, 23);
            this.btnSubmit.Text = "Submit";
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(267, 145);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // CodeCorrection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 200);
            this.Controls.Add(this.lblTrade);
            this.Controls.Add(this.lblSymbol);
            this.Controls.Add(this.lblClient);
            this.Controls.Add(this.txtClient);
            this.Controls.Add(this.lblNewClient);
            this.Controls.Add(this.txtNewClient);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btnSubmit);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Name = "CodeCorrection";
            this.Text = "Code Correction";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblTrade;
        private System.Windows.Forms.Label lblSymbol;
        private System.Windows.Forms.Label lblClient;
        private System.Windows.Forms.TextBox txtClient;
        private System.Windows.Forms.Label lblNewClient;
        private System.Windows.Forms.TextBox txtNewClient;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Button btnSubmit;
        private System.Windows.Forms.Button btnCancel;
    }
}
