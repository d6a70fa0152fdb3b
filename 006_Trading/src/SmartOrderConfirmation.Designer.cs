namespace Trading
{
    partial class SmartOrderConfirmation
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SmartOrderConfirmation));
            this.pnlBuySell = new System.Windows.Forms.Panel();
            this.lblPerChange = new System.Windows.Forms.Label();
            this.lblPercnge = new System.Windows.Forms.Label();
            this.lblLTP = new System.Windows.Forms.Label();
            this.lblBuySell = new System.Windows.Forms.Label();
            this.lblBuy = new System.Windows.Forms.Label();
            this.lblSymbol = new System.Windows.Forms.Label();
            this.lblquantity = new System.Windows.Forms.Label();
            this.lblQty = new System.Windows.Forms.Label();
            this.lbllasttrdprce = new System.Windows.Forms.Label();
            this.lblsymbl = new System.Windows.Forms.Label();
            this.tsBuySell = new System.Windows.Forms.ToolStrip();
            this.tslblbuysell = new System.Windows.Forms.ToolStripLabel();
            this.lblVenue = new System.Windows.Forms.Label();
            this.lblVenues = new System.Windows.Forms.Label();
            this.pnlprofit = new System.Windows.Forms.Panel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.lblprofit = new System.Windows.Forms.Label();
            this.pnlSTL = new System.Windows.Forms.Panel();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.lblloss = new System.Windows.Forms.Label();
            this.btnconfrm = new System.Windows.Forms.Button();
            this.btnback = new System.Windows.Forms.Button();
            this.pnlBuySell.SuspendLayout();
            this.tsBuySell.SuspendLayout();
            this.pnlprofit.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.pnlSTL.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBuySell
            // 
            this.pnlBuySell.BackColor = System.Drawing.SystemColors.MenuHighlight;
            this.pnlBuySell.Controls.Add(this.lblPerChange);
            this.pnlBuySell.Controls.Add(this.lblPercnge);
            this.pnlBuySell.Controls.Add(this.lblLTP);
            this.pnlBuySell.Controls.Add(this.lblBuySell);
            this.pnlBuySell.Controls.Add(this.lblBuy);
            this.pnlBuySell.Controls.Add(this.lblSymbol);
            this.pnlBuySell.Controls.Add(this.lblquantity);
            this.pnlBuySell.Controls.Add(this.lblQty);
            this.pnlBuySell.Controls.Add(this.lbllasttrdprce);
            this.pnlBuySell.Controls.Add(this.lblsymbl);
            this.pnlBuySell.Controls.Add(this.tsBuySell);
            this.pnlBuySell.Controls.Add(this.lblVenue);
            this.pnlBuySell.Controls.Add(this.lblVenues);
            this.pnlBuySell.Location = new System.Drawing.Point(4, 12);
            this.pnlBuySell.Name = "pnlBuySell";
            this.pnlBuySell.Size = new System.Drawing.Size(160, 149);
            this.pnlBuySell.TabIndex = 255;
            // 
            // lblPerChange
            // 
            this.lblPerChange.BackColor = System.Drawing.Color.Transparent;
            this.lblPerChange.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPerChange.ForeColor = System.Drawing.Color.White;
            this.lblPerChange.Location = new System.Drawing.Point(70, 131);
            this.lblPerChange.MinimumSize = new System.Drawing.Size(36, 13);
            this.lblPerChange.Name = "lblPerChange";
            this.lblPerChange.Size = new System.Drawing.Size(64, 13);
            this.lblPerChange.TabIndex = 257;
            // 
            // lblPercnge
            // 
            this.lblPercnge.BackColor = System.Drawing.Color.Transparent;
            this.lblPercnge.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPercnge.ForeColor = System.Drawing.Color.White;
            this.lblPercnge.Location = new System.Drawing.Point(9, 131);
            this.lblPercnge.MinimumSize = new System.Drawing.Size(36, 13);
            this.lblPercnge.Name = "lblPercnge";
            this.lblPercnge.Size = new System.Drawing.Size(55, 13);
            this.lblPercnge.TabIndex = 256;
            this.lblPercnge.Text = "%Change";
            // 
            // lblLTP
            // 
            this.lblLTP.BackColor = System.Drawing.Color.Transparent;
            this.lblLTP.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLTP.ForeColor = System.Drawing.Color.White;
            this.lblLTP.Location = new System.Drawing.Point(70, 112);
            this.lblLTP.MinimumSize = new System.Drawing.Size(36, 13);
            this.lblLTP.Name = "lblLTP";
            this.lblLTP.Size = new System.Drawing.Size(64, 13);
            this.lblLTP.TabIndex = 255;
            // 
            // lblBuySell
            // 
            this.lblBuySell.BackColor = System.Drawing.Color.Transparent;
            this.lblBuySell.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBuySell.ForeColor = System.Drawing.Color.White;
            this.lblBuySell.Location = new System.Drawing.Point(9, 43);
            this.lblBuySell.MinimumSize = new System.Drawing.Size(36, 13);
            this.lblBuySell.Name = "lblBuySell";
            this.lblBuySell.Size = new System.Drawing.Size(50, 13);
            this.lblBuySell.TabIndex = 254;
            this.lblBuySell.Text = "Buy/Sell";
            // 
            // lblBuy
            // 
            this.lblBuy.BackColor = System.Drawing.Color.Transparent;
            this.lblBuy.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBuy.ForeColor = System.Drawing.Color.White;
            this.lblBuy.Location = new System.Drawing.Point(70, 43);
            this.lblBuy.MinimumSize = new System.Drawing.Size(36, 13);
            this.lblBuy.Name = "lblBuy";
            this.lblBuy.Size = new System.Drawing.Size(64, 13);
            this.lblBuy.TabIndex = 253;
            // 
            // lblSymbol
            // 
            this.lblSymbol.BackColor = System.Drawing.Color.Transparent;
            this.lblSymbol.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSymbol.ForeColor = System.Drawing.Color.White;
            this.lblSymbol.Location = new System.Drawing.Point(9, 66);
            this.lblSymbol.MinimumSize = new System.Drawing.Size(36, 13);
            this.lblSymbol.Name = "lblSymbol";
            this.lblSymbol.Size = new System.Drawing.Size(51, 13);
            this.lblSymbol.TabIndex = 252;
            this.lblSymbol.Text = "Symbol";
            // 
            // lblquantity
            // 
            this.lblquantity.BackColor = System.Drawing.Color.Transparent;
            this.lblquantity.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblquantity.ForeColor = System.Drawing.Color.White;
            this.lblquantity.Location = new System.Drawing.Point(70, 89);
            this.lblquantity.MinimumSize = new System.Drawing.Size(36, 13);
            this.lblquantity.Name = "lblquantity";
            this.lblquantity.Size = new System.Drawing.Size(72, 13);
            this.lblquantity.TabIndex = 251;
            // 
            // lblQty
            // 
            this.lblQty.BackColor = System.Drawing.Color.Transparent;
            this.lblQty.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQty.ForeColor = System.Drawing.Color.White;
            this.lblQty.Location = new System.Drawing.Point(9, 89);
            this.lblQty.MinimumSize = new System.Drawing.Size(36, 13);
            this.lblQty.Name = "lblQty";
            this.lblQty.Size = new System.Drawing.Size(41, 13);
            this.lblQty.TabIndex = 250;
            this.lblQty.Text = "Qty";
            // 
            // lbllasttrdprce
            // 
            this.lbllasttrdprce.BackColor = System.Drawing.Color.Transparent;
            this.lbllasttrdprce.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbllasttrdprce.ForeColor = System.Drawing.Color.White;
            this.lbllasttrdprce.Location = new System.Drawing.Point(9, 112);
            this.lbllasttrdprce.MinimumSize = new System.Drawing.Size(36, 13);
            this.lbllasttrdprce.Name = "lbllasttrdprce";
            this.lbllasttrdprce.Size = new System.Drawing.Size(41, 13);
            this.lbllasttrdprce.TabIndex = 249;
            this.lbllasttrdprce.Text = "LTP";
            // 
            // lblsymbl
            // 
            this.lblsymbl.BackColor = System.Drawing.Color.Transparent;
            this.lblsymbl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblsymbl.ForeColor = System.Drawing.Color.White;
            this.lblsymbl.Location = new System.Drawing.Point(70, 66);
            this.lblsymbl.MinimumSize = new System.Drawing.Size(36, 13);
            this.lblsymbl.Name = "lblsymbl";
            this.lblsymbl.Size = new System.Drawing.Size(87, 13);
            this.lblsymbl.TabIndex = 248;
            // 
            // tsBuySell
            // 
            this.tsBuySell.AutoSize = false;
            this.tsBuySell.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsBuySell.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsBuySell.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslblbuysell});
            this.tsBuySell.Location = new System.Drawing.Point(0, 0);
            this.tsBuySell.Name = "tsBuySell";
            this.tsBuySell.Size = new System.Drawing.Size(160, 15);
            this.tsBuySell.TabIndex = 247;
            this.tsBuySell.Text = "toolStrip1";
            // 
            // tslblbuysell
            // 
            this.tslblbuysell.Name = "tslblbuysell";
            this.tslblbuysell.Size = new System.Drawing.Size(45, 12);
            this.tslblbuysell.Text = "ORDER";
            // 
            // lblVenue
            // 
            this.lblVenue.BackColor = System.Drawing.Color.Transparent;
            this.lblVenue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVenue.ForeColor = System.Drawing.Color.White;
            this.lblVenue.Location = new System.Drawing.Point(9, 20);
            this.lblVenue.MinimumSize = new System.Drawing.Size(36, 13);
            this.lblVenue.Name = "lblVenue";
            this.lblVenue.Size = new System.Drawing.Size(55, 13);
            this.lblVenue.TabIndex = 241;
            this.lblVenue.Text = "Venue";
            // 
            // lblVenues
            // 
            this.lblVenues.BackColor = System.Drawing.Color.Transparent;
            this.lblVenues.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVenues.ForeColor = System.Drawing.Color.White;
            this.lblVenues.Location = new System.Drawing.Point(70, 20);
            this.lblVenues.MinimumSize = new System.Drawing.Size(36, 13);
            this.lblVenues.Name = "lblVenues";
            this.lblVenues.Size = new System.Drawing.Size(64, 13);
            this.lblVenues.TabIndex = 242;
            // 
            // pnlprofit
            // 
            this.pnlprofit.BackColor = System.Drawing.Color.Green;
            this.pnlprofit.Controls.Add(this.toolStrip1);
            this.pnlprofit.Controls.Add(this.lblprofit);
            this.pnlprofit.Location = new System.Drawing.Point(168, 12);
            this.pnlprofit.Name = "pnlprofit";
            this.pnlprofit.Size = new System.Drawing.Size(350, 69);
            this.pnlprofit.TabIndex = 256;
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(350, 15);
            this.toolStrip1.TabIndex = 247;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(89, 12);
            this.toolStripLabel1.Text = "PROFIT ORDER";
            // 
            // lblprofit
            // 
            this.lblprofit.BackColor = System.Drawing.Color.Transparent;
            this.lblprofit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblprofit.ForeColor = System.Drawing.Color.White;
            this.lblprofit.Location = new System.Drawing.Point(11, 31);
            this.lblprofit.MinimumSize = new System.Drawing.Size(36, 13);
            this.lblprofit.Name = "lblprofit";
            this.lblprofit.Size = new System.Drawing.Size(325, 13);
            this.lblprofit.TabIndex = 241;
            // 
            // pnlSTL
            // 
            this.pnlSTL.BackColor = System.Drawing.Color.DarkRed;
            this.pnlSTL.Controls.Add(this.toolStrip2);
            this.pnlSTL.Controls.Add(this.lblloss);
            this.pnlSTL.Location = new System.Drawing.Point(168, 92);
            this.pnlSTL.Name = "pnlSTL";
            this.pnlSTL.Size = new System.Drawing.Size(350, 69);
            this.pnlSTL.TabIndex = 257;
            // 
            // toolStrip2
            // 
            this.toolStrip2.AutoSize = false;
            this.toolStrip2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel2});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(350, 15);
            this.toolStrip2.TabIndex = 247;
            this.toolStrip2.Text = "toolStrip1";
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(108, 12);
            this.toolStripLabel2.Text = "STOP LOSS ORDER";
            // 
            // lblloss
            // 
            this.lblloss.BackColor = System.Drawing.Color.Transparent;
            this.lblloss.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblloss.ForeColor = System.Drawing.Color.White;
            this.lblloss.Location = new System.Drawing.Point(11, 31);
            this.lblloss.MinimumSize = new System.Drawing.Size(36, 13);
            this.lblloss.Name = "lblloss";
            this.lblloss.Size = new System.Drawing.Size(325, 13);
            this.lblloss.TabIndex = 241;
            // 
            // btnconfrm
            // 
            this.btnconfrm.BackColor = System.Drawing.Color.LightSteelBlue;
            this.btnconfrm.Location = new System.Drawing.Point(397, 165);
            this.btnconfrm.Name = "btnconfrm";
            this.btnconfrm.Size = new System.Drawing.Size(60, 23);
            this.btnconfrm.TabIndex = 1;
            this.btnconfrm.Text = "Yes";
            this.btnconfrm.UseVisualStyleBackColor = false;
            this.btnconfrm.Click += new System.EventHandler(this.btnconfrm_Click);
            // 
            // btnback
            // 
            this.btnback.BackColor = System.Drawing.Color.LightSteelBlue;
            this.btnback.Location = new System.Drawing.Point(458, 165);
            this.btnback.Name = "btnback";
            this.btnback.Size = new System.Drawing.Size(60, 23);
            this.btnback.TabIndex = 2;
            this.btnback.Text = "No";
            this.btnback.UseVisualStyleBackColor = false;
            this.btnback.Click += new System.EventHandler(this.btnback_Click);
            // 
            // SmartOrderConfirmation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.ClientSize = new System.Drawing.Size(520, 192);
            this.Controls.Add(this.btnback);
            this.Controls.Add(this.btnconfrm);
            this.Controls.Add(this.pnlSTL);
            this.Controls.Add(this.pnlprofit);
            this.Controls.Add(this.pnlBuySell);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SmartOrderConfirmation";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Smart Plus Order";
            this.Load += new System.EventHandler(this.SmartOrderConfirmation_Load);
            this.pnlBuySell.ResumeLayout(false);
            this.tsBuySell.ResumeLayout(false);
            this.tsBuySell.PerformLayout();
            this.pnlprofit.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.pnlSTL.ResumeLayout(false);
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel pnlBuySell;
        private System.Windows.Forms.ToolStrip tsBuySell;
        private System.Windows.Forms.ToolStripLabel tslblbuysell;
        private System.Windows.Forms.Label lblVenue;
        private System.Windows.Forms.Label lblVenues;
        private System.Windows.Forms.Panel pnlprofit;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.Label lblprofit;
        private System.Windows.Forms.Panel pnlSTL;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.Label lblloss;
        private System.Windows.Forms.Button btnconfrm;
        private System.Windows.Forms.Button btnback;
        private System.Windows.Forms.Label lblBuySell;
        private System.Windows.Forms.Label lblBuy;
        private System.Windows.Forms.Label lblSymbol;
        private System.Windows.Forms.Label lblquantity;
        private System.Windows.Forms.Label lblQty;
        private System.Windows.Forms.Label lbllasttrdprce;
        private System.Windows.Forms.Label lblsymbl;
        private System.Windows.Forms.Label lblLTP;
        private System.Windows.Forms.Label lblPerChange;
        private System.Windows.Forms.Label lblPercnge;
    }
}
