namespace Trading
{
    partial class ExchangeOrderForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblExgName;
        private System.Windows.Forms.RadioButton rdbtnBuy;
        private System.Windows.Forms.RadioButton rdbtnSell;
        private System.Windows.Forms.Label lblBuySell;
        private System.Windows.Forms.Label lblLotSize;
        private System.Windows.Forms.Label lblClient;
        private System.Windows.Forms.TextBox txtClientId;
        private System.Windows.Forms.Label lblInstType;
        private System.Windows.Forms.ComboBox cmbInstType;
        private System.Windows.Forms.Label lblSymbol;
        private System.Windows.Forms.ComboBox cmbSymbol;
        private System.Windows.Forms.Label lblSeries;
        private System.Windows.Forms.ComboBox cmbSeries;
        private System.Windows.Forms.Label lblExpDate;
        private System.Windows.Forms.ComboBox cmbDate;
        private System.Windows.Forms.Label lblStrike;
        private System.Windows.Forms.ComboBox cmbStrike;
        private System.Windows.Forms.Label lblOptType;
        private System.Windows.Forms.ComboBox cmbOptType;
        private System.Windows.Forms.Label lblProduct;
        private System.Windows.Forms.ComboBox cmbProduct;
        private System.Windows.Forms.Label lblPriceCond;
        private System.Windows.Forms.ComboBox cmbPriceCond;
        private System.Windows.Forms.Label lblQty;
        private System.Windows.Forms.TextBox txtQty;
        private System.Windows.Forms.Label lblLot;
        private System.Windows.Forms.TextBox txtLot;
        private System.Windows.Forms.Label lblPrice;
        private System.Windows.Forms.TextBox txtPrice;
        private System.Windows.Forms.Label lblTrigger;
        private System.Windows.Forms.TextBox txtTriggerPrice;
        private System.Windows.Forms.Label lblDiscQty;
        private System.Windows.Forms.TextBox txtDiscQty;
        private System.Windows.Forms.Label lblTimeCond;
        private System.Windows.Forms.ComboBox cmbTimeCond;
        private System.Windows.Forms.Label lblRemarks;
        private System.Windows.Forms.TextBox txtRemarks;
        private System.Windows.Forms.Label lblTranPwd;
        private System.Windows.Forms.TextBox txtTranPwd;
        private System.Windows.Forms.Button btnSubmit;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnClose;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblExgName = new System.Windows.Forms.Label();
            this.rdbtnBuy = new System.Windows.Forms.RadioButton();
            this.rdbtnSell = new System.Windows.Forms.RadioButton();
            this.lblBuySell = new System.Windows.Forms.Label();
            this.lblLotSize = new System.Windows.Forms.Label();
            this.lblClient = new System.Windows.Forms.Label();
            this.txtClientId = new System.Windows.Forms.TextBox();
            this.lblInstType = new System.Windows.Forms.Label();
            this.cmbInstType = new System.Windows.Forms.ComboBox();
            this.lblSymbol = new System.Windows.Forms.Label();
            this.cmbSymbol = new System.Windows.Forms.ComboBox();
            this.lblSeries = new System.Windows.Forms.Label();
            this.cmbSeries = new System.Windows.Forms.ComboBox();
            this.lblExpDate = new System.Windows.Forms.Label();
            this.cmbDate = new System.Windows.Forms.ComboBox();
            this.lblStrike = new System.Windows.Forms.Label();
            this.cmbStrike = new System.Windows.Forms.ComboBox();
            this.lblOptType = new System.Windows.Forms.Label();
            this.cmbOptType = new System.Windows.Forms.ComboBox();
            this.lblProduct = new System.Windows.Forms.Label();
            this.cmbProduct = new System.Windows.Forms.ComboBox();
            this.lblPriceCond = new System.Windows.Forms.Label();
            this.cmbPriceCond = new System.Windows.Forms.ComboBox();
            this.lblQty = new System.Windows.Forms.Label();
            this.txtQty = new System.Windows.Forms.TextBox();
            this.lblLot = new System.Windows.Forms.Label();
            this.txtLot = new System.Windows.Forms.TextBox();
            this.lblPrice = new System.Windows.Forms.Label();
            this.txtPrice = new System.Windows.Forms.TextBox();
            this.lblTrigger = new System.Windows.Forms.Label();
            this.txtTriggerPrice = new System.Windows.Forms.TextBox();
            this.lblDiscQty = new System.Windows.Forms.Label();
            this.txtDiscQty = new System.Windows.Forms.TextBox();
            this.lblTimeCond = new System.Windows.Forms.Label();
            this.cmbTimeCond = new System.Windows.Forms.ComboBox();
            this.lblRemarks = new System.Windows.Forms.Label();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.lblTranPwd = new System.Windows.Forms.Label();
            this.txtTranPwd = new System.Windows.Forms.TextBox();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblExgName
            // 
            this.lblExgName.AutoSize = true;
            this.lblExgName.Location = new System.Drawing.Point(8, 6);
            this.lblExgName.Name = "lblExgName";
            this.lblExgName.TabIndex = 0;
            this.lblExgName.Text = "";
            this.lblExgName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            // 
            // rdbtnBuy
            // 
            this.rdbtnBuy.Location = new System.Drawing.Point(110, 4);
            this.rdbtnBuy.Name = "rdbtnBuy";
            this.rdbtnBuy.Size = new System.Drawing.Size(50, 21);
            this.rdbtnBuy.TabIndex = 1;
            this.rdbtnBuy.Text = "Buy";
            this.rdbtnBuy.Checked = true;
            this.rdbtnBuy.CheckedChanged += new System.EventHandler(this.rdbtnBuySell_CheckedChanged);
            // 
            // rdbtnSell
            // 
            this.rdbtnSell.Location = new System.Drawing.Point(164, 4);
            this.rdbtnSell.Name = "rdbtnSell";
            this.rdbtnSell.Size = new System.Drawing.Size(50, 21);
            this.rdbtnSell.TabIndex = 2;
            this.rdbtnSell.Text = "Sell";
            this.rdbtnSell.CheckedChanged += new System.EventHandler(this.rdbtnBuySell_CheckedChanged);
            // 
            // lblBuySell
            // 
            this.lblBuySell.AutoSize = true;
            this.lblBuySell.Location = new System.Drawing.Point(110, 6);
            this.lblBuySell.Name = "lblBuySell";
            this.lblBuySell.TabIndex = 3;
            this.lblBuySell.Text = "";
            this.lblBuySell.Visible = false;
            // 
            // lblLotSize
            // 
            this.lblLotSize.AutoSize = true;
            this.lblLotSize.Location = new System.Drawing.Point(230, 6);
            this.lblLotSize.Name = "lblLotSize";
            this.lblLotSize.TabIndex = 4;
            this.lblLotSize.Text = "";
            // 
            // lblClient
            // 
            this.lblClient.AutoSize = true;
            this.lblClient.Location = new System.Drawing.Point(8, 30);
            this.lblClient.Name = "lblClient";
            this.lblClient.TabIndex = 5;
            this.lblClient.Text = "Client";
            // 
            // txtClientId
            // 
            this.txtClientId.Location = new System.Drawing.Point(8, 46);
            this.txtClientId.Name = "txtClientId";
            this.txtClientId.Size = new System.Drawing.Size(80, 21);
            this.txtClientId.TabIndex = 6;
            this.txtClientId.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            // 
            // lblInstType
            // 
            this.lblInstType.AutoSize = true;
            this.lblInstType.Location = new System.Drawing.Point(92, 30);
            this.lblInstType.Name = "lblInstType";
            this.lblInstType.TabIndex = 7;
            this.lblInstType.Text = "Instrument";
            // 
            // cmbInstType
            // 
            this.cmbInstType.Location = new System.Drawing.Point(92, 46);
            this.cmbInstType.Name = "cmbInstType";
            this.cmbInstType.Size = new System.Drawing.Size(70, 21);
            this.cmbInstType.TabIndex = 8;
            this.cmbInstType.SelectedIndexChanged += new System.EventHandler(this.cmbInstType_SelectedIndexChanged);
            // 
            // lblSymbol
            // 
            this.lblSymbol.AutoSize = true;
            this.lblSymbol.Location = new System.Drawing.Point(166, 30);
            this.lblSymbol.Name = "lblSymbol";
            this.lblSymbol.TabIndex = 9;
            this.lblSymbol.Text = "Symbol";
            // 
            // cmbSymbol
            // 
            this.cmbSymbol.Location = new System.Drawing.Point(166, 46);
            this.cmbSymbol.Name = "cmbSymbol";
            this.cmbSymbol.Size = new System.Drawing.Size(100, 21);
            this.cmbSymbol.TabIndex = 10;
            this.cmbSymbol.SelectedIndexChanged += new System.EventHandler(this.cmbSymbol_SelectedIndexChanged);
            this.cmbSymbol.Leave += new System.EventHandler(this.cmbSymbol_SelectedIndexChanged);
            // 
            // lblSeries
            // 
            this.lblSeries.AutoSize = true;
            this.lblSeries.Location = new System.Drawing.Point(270, 30);
            this.lblSeries.Name = "lblSeries";
            this.lblSeries.TabIndex = 11;
            this.lblSeries.Text = "Series";
            // 
            // cmbSeries
            // 
            this.cmbSeries.Location = new System.Drawing.Point(270, 46);
            this.cmbSeries.Name = "cmbSeries";
            this.cmbSeries.Size = new System.Drawing.Size(50, 21);
            this.cmbSeries.TabIndex = 12;
            this.cmbSeries.SelectedIndexChanged += new System.EventHandler(this.cmbContract_SelectedIndexChanged);
            // 
            // lblExpDate
            // 
            this.lblExpDate.AutoSize = true;
            this.lblExpDate.Location = new System.Drawing.Point(270, 30);
            this.lblExpDate.Name = "lblExpDate";
            this.lblExpDate.TabIndex = 13;
            this.lblExpDate.Text = "Expiry";
            // 
            // cmbDate
            // 
            this.cmbDate.Location = new System.Drawing.Point(270, 46);
            this.cmbDate.Name = "cmbDate";
            this.cmbDate.Size = new System.Drawing.Size(80, 21);
            this.cmbDate.TabIndex = 14;
            this.cmbDate.SelectedIndexChanged += new System.EventHandler(this.cmbDate_SelectedIndexChanged);
            // 
            // lblStrike
            // 
            this.lblStrike.AutoSize = true;
            this.lblStrike.Location = new System.Drawing.Point(354, 30);
            this.lblStrike.Name = "lblStrike";
            this.lblStrike.TabIndex = 15;
            this.lblStrike.Text = "Strike";
            // 
            // cmbStrike
            // 
            this.cmbStrike.Location = new System.Drawing.Point(354, 46);
            this.cmbStrike.Name = "cmbStrike";
            this.cmbStrike.Size = new System.Drawing.Size(70, 21);
            this.cmbStrike.TabIndex = 16;
            this.cmbStrike.SelectedIndexChanged += new System.EventHandler(this.cmbContract_SelectedIndexChanged);
            // 
            // lblOptType
            // 
            this.lblOptType.AutoSize = true;
            this.lblOptType.Location = new System.Drawing.Point(428, 30);
            this.lblOptType.Name = "lblOptType";
            this.lblOptType.TabIndex = 17;
            this.lblOptType.Text = "Opt";
            // 
            // cmbOptType
            // 
            this.cmbOptType.Location = new System.Drawing.Point(428, 46);
            this.cmbOptType.Name = "cmbOptType";
            this.cmbOptType.Size = new System.Drawing.Size(45, 21);
            this.cmbOptType.TabIndex = 18;
            this.cmbOptType.SelectedIndexChanged += new System.EventHandler(this.cmbContract_SelectedIndexChanged);
            // 
            // lblProduct
            // 
            this.lblProduct.AutoSize = true;
            this.lblProduct.Location = new System.Drawing.Point(8, 74);
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.TabIndex = 19;
            this.lblProduct.Text = "Product";
            // 
            // cmbProduct
            // 
            this.cmbProduct.Location = new System.Drawing.Point(8, 90);
            this.cmbProduct.Name = "cmbProduct";
            this.cmbProduct.Size = new System.Drawing.Size(80, 21);
            this.cmbProduct.TabIndex = 20;
            this.cmbProduct.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblPriceCond
            // 
            this.lblPriceCond.AutoSize = true;
            this.lblPriceCond.Location = new System.Drawing.Point(92, 74);
            this.lblPriceCond.Name = "lblPriceCond";
            this.lblPriceCond.TabIndex = 21;
            this.lblPriceCond.Text = "Type";
            // 
            // cmbPriceCond
            // 
            this.cmbPriceCond.Location = new System.Drawing.Point(92, 90);
            this.cmbPriceCond.Name = "cmbPriceCond";
            this.cmbPriceCond.Size = new System.Drawing.Size(60, 21);
            this.cmbPriceCond.TabIndex = 22;
            this.cmbPriceCond.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPriceCond.SelectedIndexChanged += new System.EventHandler(this.cmbPriceCond_SelectedIndexChanged);
            // 
            // lblQty
            // 
            this.lblQty.AutoSize = true;
            this.lblQty.Location = new System.Drawing.Point(156, 74);
            this.lblQty.Name = "lblQty";
            this.lblQty.TabIndex = 23;
            this.lblQty.Text = "Qty";
            // 
            // txtQty
            // 
            this.txtQty.Location = new System.Drawing.Point(156, 90);
            this.txtQty.Name = "txtQty";
            this.txtQty.Size = new System.Drawing.Size(60, 21);
            this.txtQty.TabIndex = 24;
            this.txtQty.MaxLength = 10;
            this.txtQty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckQtyvalue);
            this.txtQty.Leave += new System.EventHandler(this.txtQty_Leave);
            // 
            // lblLot
            // 
            this.lblLot.AutoSize = true;
            this.lblLot.Location = new System.Drawing.Point(220, 74);
            this.lblLot.Name = "lblLot";
            this.lblLot.TabIndex = 25;
            this.lblLot.Text = "Lots";
            // 
            // txtLot
            // 
            this.txtLot.Location = new System.Drawing.Point(220, 90);
            this.txtLot.Name = "txtLot";
            this.txtLot.Size = new System.Drawing.Size(40, 21);
            this.txtLot.TabIndex = 26;
            this.txtLot.MaxLength = 6;
            this.txtLot.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckQtyvalue);
            this.txtLot.Leave += new System.EventHandler(this.txtLot_Leave);
            // 
            // lblPrice
            // 
            this.lblPrice.AutoSize = true;
            this.lblPrice.Location = new System.Drawing.Point(264, 74);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.TabIndex = 27;
            this.lblPrice.Text = "Price";
            // 
            // txtPrice
            // 
            this.txtPrice.Location = new System.Drawing.Point(264, 90);
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Size = new System.Drawing.Size(60, 21);
            this.txtPrice.TabIndex = 28;
            this.txtPrice.MaxLength = 10;
            this.txtPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckPricevalue);
            // 
            // lblTrigger
            // 
            this.lblTrigger.AutoSize = true;
            this.lblTrigger.Location = new System.Drawing.Point(328, 74);
            this.lblTrigger.Name = "lblTrigger";
            this.lblTrigger.TabIndex = 29;
            this.lblTrigger.Text = "Trigger";
            // 
            // txtTriggerPrice
            // 
            this.txtTriggerPrice.Location = new System.Drawing.Point(328, 90);
            this.txtTriggerPrice.Name = "txtTriggerPrice";
            this.txtTriggerPrice.Size = new System.Drawing.Size(60, 21);
            this.txtTriggerPrice.TabIndex = 30;
            this.txtTriggerPrice.MaxLength = 10;
            this.txtTriggerPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckPricevalue);
            // 
            // lblDiscQty
            // 
            this.lblDiscQty.AutoSize = true;
            this.lblDiscQty.Location = new System.Drawing.Point(392, 74);
            this.lblDiscQty.Name = "lblDiscQty";
            this.lblDiscQty.TabIndex = 31;
            this.lblDiscQty.Text = "Disc Qty";
            // 
            // txtDiscQty
            // 
            this.txtDiscQty.Location = new System.Drawing.Point(392, 90);
            this.txtDiscQty.Name = "txtDiscQty";
            this.txtDiscQty.Size = new System.Drawing.Size(50, 21);
            this.txtDiscQty.TabIndex = 32;
            this.txtDiscQty.MaxLength = 10;
            this.txtDiscQty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckQtyvalue);
            // 
            // lblTimeCond
            // 
            this.lblTimeCond.AutoSize = true;
            this.lblTimeCond.Location = new System.Drawing.Point(446, 74);
            this.lblTimeCond.Name = "lblTimeCond";
            this.lblTimeCond.TabIndex = 33;
            this.lblTimeCond.Text = "Validity";
            // 
            // cmbTimeCond
            // 
            this.cmbTimeCond.Location = new System.Drawing.Point(446, 90);
            this.cmbTimeCond.Name = "cmbTimeCond";
            this.cmbTimeCond.Size = new System.Drawing.Size(50, 21);
            this.cmbTimeCond.TabIndex = 34;
            this.cmbTimeCond.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTimeCond.Items.AddRange(new object[] {
            "DAY",
            "IOC"});
            // 
            // lblRemarks
            // 
            this.lblRemarks.AutoSize = true;
            this.lblRemarks.Location = new System.Drawing.Point(500, 74);
            this.lblRemarks.Name = "lblRemarks";
            this.lblRemarks.TabIndex = 35;
            this.lblRemarks.Text = "Remarks";
            // 
            // txtRemarks
            // 
            this.txtRemarks.Location = new System.Drawing.Point(500, 90);
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.Size = new System.Drawing.Size(90, 21);
            this.txtRemarks.TabIndex = 36;
            this.txtRemarks.MaxLength = 50;
            // 
            // lblTranPwd
            // 
            this.lblTranPwd.AutoSize = true;
            this.lblTranPwd.Location = new System.Drawing.Point(594, 74);
            this.lblTranPwd.Name = "lblTranPwd";
            this.lblTranPwd.TabIndex = 37;
            this.lblTranPwd.Text = "Trans. Pwd";
            // 
            // txtTranPwd
            // 
            this.txtTranPwd.Location = new System.Drawing.Point(594, 90);
            this.txtTranPwd.Name = "txtTranPwd";
            this.txtTranPwd.Size = new System.Drawing.Size(70, 21);
            this.txtTranPwd.TabIndex = 38;
            this.txtTranPwd.PasswordChar = '*';
            this.txtTranPwd.Enabled = false;
            // 
            // btnSubmit
            // 
            this.btnSubmit.Location = new System.Drawing.Point(8, 120);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(72, 23);
            this.btnSubmit.TabIndex = 39;
            this.btnSubmit.Text = "Submit";
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(84, 120);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(72, 23);
            this.btnSave.TabIndex = 40;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(160, 120);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(72, 23);
            this.btnClear.TabIndex = 41;
            this.btnClear.Text = "Clear";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(236, 120);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(72, 23);
            this.btnClose.TabIndex = 42;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ExchangeOrderForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(672, 150);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ExchangeOrderForm_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ExchangeOrderForm_KeyDown);
            this.Controls.Add(this.lblExgName);
            this.Controls.Add(this.rdbtnBuy);
            this.Controls.Add(this.rdbtnSell);
            this.Controls.Add(this.lblBuySell);
            this.Controls.Add(this.lblLotSize);
            this.Controls.Add(this.lblClient);
            this.Controls.Add(this.txtClientId);
            this.Controls.Add(this.lblInstType);
            this.Controls.Add(this.cmbInstType);
            this.Controls.Add(this.lblSymbol);
            this.Controls.Add(this.cmbSymbol);
            this.Controls.Add(this.lblSeries);
            this.Controls.Add(this.cmbSeries);
            this.Controls.Add(this.lblExpDate);
            this.Controls.Add(this.cmbDate);
            this.Controls.Add(this.lblStrike);
            this.Controls.Add(this.cmbStrike);
            this.Controls.Add(this.lblOptType);
            this.Controls.Add(this.cmbOptType);
            this.Controls.Add(this.lblProduct);
            this.Controls.Add(this.cmbProduct);
            this.Controls.Add(this.lblPriceCond);
            this.Controls.Add(this.cmbPriceCond);
            this.Controls.Add(this.lblQty);
            this.Controls.Add(this.txtQty);
            this.Controls.Add(this.lblLot);
            this.Controls.Add(this.txtLot);
            this.Controls.Add(this.lblPrice);
            this.Controls.Add(this.txtPrice);
            this.Controls.Add(this.lblTrigger);
            this.Controls.Add(this.txtTriggerPrice);
            this.Controls.Add(this.lblDiscQty);
            this.Controls.Add(this.txtDiscQty);
            this.Controls.Add(this.lblTimeCond);
            this.Controls.Add(this.cmbTimeCond);
            this.Controls.Add(this.lblRemarks);
            this.Controls.Add(this.txtRemarks);
            this.Controls.Add(this.lblTranPwd);
            this.Controls.Add(this.txtTranPwd);
            this.Controls.Add(this.btnSubmit);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnClose);
            this.Name = "ExchangeOrderForm";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
