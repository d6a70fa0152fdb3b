namespace Trading
{
    partial class AboutBoxForm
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
            this.lblProduct = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblOMS = new System.Windows.Forms.Label();
            this.lblFEAPI = new System.Windows.Forms.Label();
            this.lblBooster = new System.Windows.Forms.Label();
            this.lblPlugin = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblProduct
            // 
            this.lblProduct.Location = new System.Drawing.Point(12, 12);
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.Size = new System.Drawing.Size(320, 16);
            this.lblProduct.Text = "";
            this.lblProduct.AutoSize = true;
            // 
            // lblVersion
            // 
            this.lblVersion.Location = new System.Drawing.Point(12, 36);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(320, 16);
            this.lblVersion.Text = "";
            this.lblVersion.AutoSize = true;
            // 
            // lblOMS
            // 
            this.lblOMS.Location = new System.Drawing.Point(12, 60);
            this.lblOMS.Name = "lblOMS";
            this.lblOMS.Size = new System.Drawing.Size(320, 16);
            this.lblOMS.Text = "";
            this.lblOMS.AutoSize = true;
            // 
            // lblFEAPI
            // 
            this.lblFEAPI.Location = new System.Drawing.Point(12, 84);
            this.lblFEAPI.Name = "lblFEAPI";
            this.lblFEAPI.Size = new System.Drawing.Size(320, 16);
            this.lblFEAPI.Text = "";
            this.lblFEAPI.AutoSize = true;
            // 
            // lblBooster
            // 
            this.lblBooster.Location = new System.Drawing.Point(12, 108);
            this.lblBooster.Name = "lblBooster";
            this.lblBooster.Size = new System.Drawing.Size(320, 16);
            this.lblBooster.Text = "";
            this.lblBooster.AutoSize = true;
            // 
            // lblPlugin
            // 
            this.lblPlugin.Location = new System.Drawing.Point(12, 132);
            this.lblPlugin.Name = "lblPlugin";
            this.lblPlugin.Size = new System.Drawing.Size(320, 16);
            this.lblPlugin.Text = "";
            this.lblPlugin.AutoSize = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(268, 180);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // AboutBoxForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 220);
            this.Controls.Add(this.lblProduct);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblOMS);
            this.Controls.Add(this.lblFEAPI);
            this.Controls.Add(this.lblBooster);
            this.Controls.Add(this.lblPlugin);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Name = "AboutBoxForm";
            this.Text = "About";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblProduct;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label lblOMS;
        private System.Windows.Forms.Label lblFEAPI;
        private System.Windows.Forms.Label lblBooster;
        private System.Windows.Forms.Label lblPlugin;
        private System.Windows.Forms.Button btnOK;
    }
}
