namespace Trading
{
    partial class SmartPlusSquareOff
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
            this.lblClient = new System.Windows.Forms.Label();
            this.lblClientVal = new System.Windows.Forms.Label();
            this.lblExchange = new System.Windows.Forms.Label();
            this.lblExchangeVal = new System.Windows.Forms.Label();
            this.lblSymbol = new System.Windows.Forms.Label();
            this.lblSymbolVal = new System.Windows.Forms.Label();
            this.lblProduct = new System.Windows.Forms.Label();
            this.lblProductVal = new System.Windows.Forms.Label();
            this.lblNetPos = new System.Windows.Forms.Label();
            this.lblNetPosVal = new System.Windows.Forms.Label();
            this.btnSquareOff = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.lblClient.Location = new System.Drawing.Point(12, 12);
            this.lblClient.Name = "lblClient";
            this.lblClient.Size = new System.Drawing.Size(90, 20);
            this.lblClient.Text = "Client";
            this.lblClientVal.Location = new System.Drawing.Point(105, 12);
            this.lblClientVal.Name = "lblClientVal";
            this.lblClientVal.Size = new System.Drawing.Size(180, 20);
            this.lblExchange.Location = new System.Drawing.Point(12, 36);
            this.lblExchange.Name = "lblExchange";
            this.lblExchange.Size = new System.Drawing.Size(90, 20);
            this.lblExchange.Text = "Exchange";
            this.lblExchangeVal.Location = new System.Drawing.Point(105, 36);
            this.lblExchangeVal.Name = "lblExchangeVal";
            this.lblExchangeVal.Size = new System.Drawing.Size(180, 20);
            this.lblSymbol.Location = new System.Drawing.Point(12, 60);
            this.lblSymbol.Name = "lblSymbol";
            this.lblSymbol.Size = new System.Drawing.Size(90, 20);
            this.lblSymbol.Text = "Symbol";
            this.lblSymbolVal.Location = new System.Drawing.Point(105, 60);
            this.lblSymbolVal.Name = "lblSymbolVal";
            this.lblSymbolVal.Size = new System.Drawing.Size(180, 20);
            this.lblProduct.Location = new System.Drawing.Point(12, 84);
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.Size = new System.Drawing.Size(90, 20);
            this.lblProduct.Text = "Product";
            this.lblProductVal.Location = new System.Drawing.Point(105, 84);
            this.lblProductVal.Name = "lblProductVal";
            this.lblProductVal.Size = new System.Drawing.Size(180, 20);
            this.lblNetPos.Location = new System.Drawing.Point(12, 108);
            this.lblNetPos.Name = "lblNetPos";
            this.lblNetPos.Size = new System.Drawing.Size(90, 20);
            this.lblNetPos.Text = "Net Position";
            this.lblNetPosVal.Location = new System.Drawing.Point(105, 108);
            this.lblNetPosVal.Name = "lblNetPosVal";
            this.lblNetPosVal.Size = new System.Drawing.Size(180, 20);
            this.btnSquareOff.Location = new System.Drawing.Point(105, 136);
            this.btnSquareOff.Name = "btnSquareOff";
            this.btnSquareOff.Size = new System.Drawing.Size(85, 25);
            this.btnSquareOff.Text = "Square Off";
            this.btnSquareOff.Click += new System.EventHandler(this.btnSquareOff_Click);
            this.btnCancel.Location = new System.Drawing.Point(200, 136);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(85, 25);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.ClientSize = new System.Drawing.Size(300, 172);
            this.Controls.Add(this.lblClient);
            this.Controls.Add(this.lblClientVal);
            this.Controls.Add(this.lblExchange);
            this.Controls.Add(this.lblExchangeVal);
            this.Controls.Add(this.lblSymbol);
            this.Controls.Add(this.lblSymbolVal);
            this.Controls.Add(this.lblProduct);
            this.Controls.Add(this.lblProductVal);
            this.Controls.Add(this.lblNetPos);
            this.Controls.Add(this.lblNetPosVal);
            this.Controls.Add(this.btnSquareOff);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SmartPlusSquareOff";
            this.Text = "Smart Plus Square Off";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblClient;
        private System.Windows.Forms.Label lblClientVal;
        private System.Windows.Forms.Label lblExchange;
        private System.Windows.Forms.Label lblExchangeVal;
        private System.Windows.Forms.Label lblSymbol;
        private System.Windows.Forms.Label lblSymbolVal;
        private System.Windows.Forms.Label lblProduct;
        private System.Windows.Forms.Label lblProductVal;
        private System.Windows.Forms.Label lblNetPos;
        private System.Windows.Forms.Label lblNetPosVal;
        private System.Windows.Forms.Button btnSquareOff;
        private System.Windows.Forms.Button btnCancel;
    }
}
