namespace Trading
{
    partial class SecuritiesForm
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
            this.fgcSecurities = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.lblExchange = new System.Windows.Forms.Label();
            this.cmbExchange = new System.Windows.Forms.ComboBox();
            this.lblSymbol = new System.Windows.Forms.Label();
            this.txtSymbol = new System.Windows.Forms.TextBox();
            this.btnFilter = new System.Windows.Forms.Button();
            this.lblCount = new System.Windows.Forms.Label();
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcSecurities)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.lblExchange);
            this.panelTop.Controls.Add(this.cmbExchange);
            this.panelTop.Controls.Add(this.lblSymbol);
            this.panelTop.Controls.Add(this.txtSymbol);
            this.panelTop.Controls.Add(this.btnFilter);
            this.panelTop.Controls.Add(this.lblCount);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(700, 34);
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
            this.cmbExchange.Size = new System.Drawing.Size(90, 21);
            this.cmbExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExchange.SelectedIndexChanged += new System.EventHandler(this.cmbExchange_SelectedIndexChanged);
            // 
            // lblSymbol
            // 
            this.lblSymbol.Location = new System.Drawing.Point(164, 11);
            this.lblSymbol.Name = "lblSymbol";
            this.lblSymbol.Size = new System.Drawing.Size(40, 13);
            this.lblSymbol.Text = "Symbol";
            this.lblSymbol.AutoSize = true;
            // 
            // txtSymbol
            // 
            this.txtSymbol.Location = new System.Drawing.Point(208, 7);
            this.txtSymbol.Name = "txtSymbol";
            this.txtSymbol.Size = new System.Drawing.Size(110, 20);
            this.txtSymbol.Text = "";
            // 
            // btnFilter
            // 
            this.btnFilter.Location = new System.Drawing.Point(326, 6);
            this.btnFilter.Name = "btnFilter";
            this.btnFilter.Size = new System.Drawing.Size(75, 23);
            this.btnFilter.Text = "Filter";
            this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
            // 
            // lblCount
            // 
            this.lblCount.Location = new System.Drawing.Point(410, 11);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(200, 13);
            this.lblCount.Text = "";
            this.lblCount.AutoSize = true;
            // 
            // fgcSecurities
            // 
            this.fgcSecurities.AllowEditing = false;
            this.fgcSecurities.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.fgcSecurities.BackColorFixed = System.Drawing.Color.DarkGray;
            this.fgcSecurities.Cols = 10;
            this.fgcSecurities.ColumnInfo = "10,1,0,0,0,85,Columns:0{Width:16;}\t1{Name:\"SecurityCode\";Caption:\"Symbol\";Width:100;}\t2{Name:\"Series\";Caption:\"Series\";Width:50;}\t3{Name:\"InstrumentType\";Caption:\"Inst. Type\";Width:70;}\t4{Name:\"ExpirationDate\";Caption:\"Expiry\";Width:90;}\t5{Name:\"StrikePrice\";Caption:\"Strike\";Width:70;}\t6{Name:\"OptionType\";Caption:\"Opt. Type\";Width:60;}\t7{Name:\"SecurityName\";Caption:\"Security Name\";Width:200;}\t8{Name:\"VenueScripCode\";Caption:\"Scrip Code\";Width:80;}\t9{Name:\"ClosingRate\";Caption:\"Close\";Width:70;}\t";
            this.fgcSecurities.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fgcSecurities.ExtendLastCol = true;
            this.fgcSecurities.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.fgcSecurities.Location = new System.Drawing.Point(0, 34);
            this.fgcSecurities.Name = "fgcSecurities";
            this.fgcSecurities.Rows = 1;
            this.fgcSecurities.SelectionMode = C1.Win.C1FlexGrid.Classic.SelModeSettings.flexSelectionByRow;
            this.fgcSecurities.Size = new System.Drawing.Size(700, 346);
            this.fgcSecurities.TabIndex = 1;
            // 
            // SecuritiesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 380);
            this.Controls.Add(this.fgcSecurities);
            this.Controls.Add(this.panelTop);
            this.Name = "SecuritiesForm";
            this.Text = "Securities";
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcSecurities)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panelTop;
        public C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcSecurities;
        private System.Windows.Forms.Label lblExchange;
        private System.Windows.Forms.ComboBox cmbExchange;
        private System.Windows.Forms.Label lblSymbol;
        private System.Windows.Forms.TextBox txtSymbol;
        private System.Windows.Forms.Button btnFilter;
        private System.Windows.Forms.Label lblCount;
    }
}
