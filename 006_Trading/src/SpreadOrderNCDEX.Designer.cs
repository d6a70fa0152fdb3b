namespace Trading
{
	partial class SpreadOrderNCDEX
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        public System.Windows.Forms.ComboBox cmbStrikeLeg2;
        public System.Windows.Forms.ComboBox cmbOptTypeLeg2;
        public System.Windows.Forms.ComboBox cmbStrikeLeg1;
        private System.Windows.Forms.Label lblBuySell;
        public System.Windows.Forms.ComboBox cmbOptTypeLeg1;
        private System.Windows.Forms.Label lblOptType;
        private System.Windows.Forms.Label StrikePrice;
        public System.Windows.Forms.ComboBox cmbInsttypeLeg2;
        public System.Windows.Forms.ComboBox cmbInsttypeLeg1;
        private System.Windows.Forms.Label lblInstType1;
        private System.Windows.Forms.ComboBox cmbBuySellLeg2;
        private System.Windows.Forms.ComboBox cmbBuySellLeg1;
        private System.Windows.Forms.TextBox txtQtyLeg1;
        private System.Windows.Forms.TextBox txtQtyLeg2;
        private System.Windows.Forms.Label lblQty;
        public System.Windows.Forms.ComboBox cmbDateLeg2;
        public System.Windows.Forms.ComboBox cmbSymbolLeg2;
        private System.Windows.Forms.TextBox txtPriceLeg2;
        public System.Windows.Forms.ComboBox cmbDateLeg1;
        private System.Windows.Forms.Label lblPrice;
        public System.Windows.Forms.ComboBox cmbSymbolLeg1;
        private System.Windows.Forms.Label lblExpDate;
        private System.Windows.Forms.Label lblSymbol;
        private System.Windows.Forms.TextBox txtPriceLeg1;
        private System.Windows.Forms.Label lblLeg2;
        private System.Windows.Forms.Label lblLeg1;
        private System.Windows.Forms.Button btnSubmit;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.GroupBox gBoxBuySell;
        private System.Windows.Forms.RadioButton rdbtnSell;
        private System.Windows.Forms.RadioButton rdbtnBuy;
        private System.Windows.Forms.TextBox txtClientIdLeg1;
        private System.Windows.Forms.Label lblClientID;

        private System.Windows.Forms.TextBox txtClientIdLeg2;
        private System.Windows.Forms.ComboBox cmbTimeCond;
        private System.Windows.Forms.Label lblTimeCond;
        public System.Windows.Forms.ComboBox cmbDateLeg1New;
        private System.Windows.Forms.Label lblLotSizeDisplay;
        private System.Windows.Forms.TextBox txtLotLeg1;
        private System.Windows.Forms.Label lblLot;

        private System.Windows.Forms.Label lblSellContracts;
        private System.Windows.Forms.Label lblSell;
        private System.Windows.Forms.Label lblBuy;
        private System.Windows.Forms.Label lblBuyContracts;
        /// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SpreadOrderNCDEX));
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.cmbStrikeLeg2 = new System.Windows.Forms.ComboBox();
			this.cmbOptTypeLeg2 = new System.Windows.Forms.ComboBox();
			this.cmbStrikeLeg1 = new System.Windows.Forms.ComboBox();
			this.lblBuySell = new System.Windows.Forms.Label();
			this.cmbOptTypeLeg1 = new System.Windows.Forms.ComboBox();
			this.lblOptType = new System.Windows.Forms.Label();
			this.StrikePrice = new System.Windows.Forms.Label();
			this.cmbInsttypeLeg2 = new System.Windows.Forms.ComboBox();
			this.cmbInsttypeLeg1 = new System.Windows.Forms.ComboBox();
			this.lblInstType1 = new System.Windows.Forms.Label();
			this.cmbBuySellLeg2 = new System.Windows.Forms.ComboBox();
			this.cmbBuySellLeg1 = new System.Windows.Forms.ComboBox();
			this.txtQtyLeg1 = new System.Windows.Forms.TextBox();
			this.txtQtyLeg2 = new System.Windows.Forms.TextBox();
			this.lblQty = new System.Windows.Forms.Label();
			this.cmbDateLeg2 = new System.Windows.Forms.ComboBox();
			this.cmbSymbolLeg2 = new System.Windows.Forms.ComboBox();
			this.txtPriceLeg2 = new System.Windows.Forms.TextBox();
			this.cmbDateLeg1 = new System.Windows.Forms.ComboBox();
			this.lblPrice = new System.Windows.Forms.Label();
			this.cmbSymbolLeg1 = new System.Windows.Forms.ComboBox();
			this.lblExpDate = new System.Windows.Forms.Label();
			this.lblSymbol = new System.Windows.Forms.Label();
			this.txtPriceLeg1 = new System.Windows.Forms.TextBox();
			this.lblLeg2 = new System.Windows.Forms.Label();
			this.lblLeg1 = new System.Windows.Forms.Label();
			this.btnSubmit = new System.Windows.Forms.Button();
			this.btnClear = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.gBoxBuySell = new System.Windows.Forms.GroupBox();
			this.rdbtnSell = new System.Windows.Forms.RadioButton();
			this.rdbtnBuy = new System.Windows.Forms.RadioButton();
			this.txtClientIdLeg1 = new System.Windows.Forms.TextBox();
			this.lblClientID = new System.Windows.Forms.Label();
			this.txtClientIdLeg2 = new System.Windows.Forms.TextBox();
			this.cmbTimeCond = new System.Windows.Forms.ComboBox();
			this.lblTimeCond = new System.Windows.Forms.Label();
			this.cmbDateLeg1New = new System.Windows.Forms.ComboBox();
			this.lblLotSizeDisplay = new System.Windows.Forms.Label();
			this.txtLotLeg1 = new System.Windows.Forms.TextBox();
			this.lblLot = new System.Windows.Forms.Label();
            this.lblSellContracts = new System.Windows.Forms.Label();
            this.lblSell = new System.Windows.Forms.Label();
            this.lblBuy = new System.Windows.Forms.Label();
            this.lblBuyContracts = new System.Windows.Forms.Label();
			this.gBoxBuySell.SuspendLayout();
			this.SuspendLayout();
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
			// 
			// cmbStrikeLeg2
			// 
			this.cmbStrikeLeg2.BackColor = System.Drawing.SystemColors.Window;
			this.cmbStrikeLeg2.DropDownHeight = 144;
			this.cmbStrikeLeg2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStrikeLeg2.Enabled = false;
            this.cmbStrikeLeg2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmbStrikeLeg2.FormattingEnabled = true;
			this.cmbStrikeLeg2.IntegralHeight = false;
			this.cmbStrikeLeg2.Location = new System.Drawing.Point(390, 39);
			this.cmbStrikeLeg2.MaxDropDownItems = 5;
			this.cmbStrikeLeg2.Name = "cmbStrikeLeg2";
			this.cmbStrikeLeg2.Size = new System.Drawing.Size(63, 21);
			this.cmbStrikeLeg2.TabIndex = 337;
            this.cmbStrikeLeg2.Visible = false;
			this.cmbStrikeLeg2.SelectedIndexChanged += new System.EventHandler(this.cmbStrikeLeg2_SelectedIndexChanged);
            this.cmbStrikeLeg2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbStrike_KeyDown);
			// 
			// cmbOptTypeLeg2
			// 
			this.cmbOptTypeLeg2.BackColor = System.Drawing.SystemColors.Window;
			this.cmbOptTypeLeg2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOptTypeLeg2.Enabled = false;
            this.cmbOptTypeLeg2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmbOptTypeLeg2.FormattingEnabled = true;
			this.cmbOptTypeLeg2.Location = new System.Drawing.Point(457, 39);
			this.cmbOptTypeLeg2.Name = "cmbOptTypeLeg2";
			this.cmbOptTypeLeg2.Size = new System.Drawing.Size(55, 21);
			this.cmbOptTypeLeg2.TabIndex = 337;
			this.cmbOptTypeLeg2.Visible = false;
			this.cmbOptTypeLeg2.SelectedIndexChanged += new System.EventHandler(this.cmbOptTypeLeg2_SelectedIndexChanged);
			// 
			// cmbStrikeLeg1
			// 
			this.cmbStrikeLeg1.BackColor = System.Drawing.SystemColors.Window;
			this.cmbStrikeLeg1.DropDownHeight = 144;
			this.cmbStrikeLeg1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStrikeLeg1.Enabled = false;
            this.cmbStrikeLeg1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmbStrikeLeg1.FormattingEnabled = true;
			this.cmbStrikeLeg1.IntegralHeight = false;
			this.cmbStrikeLeg1.Location = new System.Drawing.Point(120, 40);
			this.cmbStrikeLeg1.MaxDropDownItems = 5;
			this.cmbStrikeLeg1.Name = "cmbStrikeLeg1";
			this.cmbStrikeLeg1.Size = new System.Drawing.Size(63, 21);
			this.cmbStrikeLeg1.TabIndex = 342;
            this.cmbStrikeLeg1.Visible = false;
			this.cmbStrikeLeg1.SelectedIndexChanged += new System.EventHandler(this.cmbStrikeLeg1_SelectedIndexChanged);
            this.cmbStrikeLeg1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbStrike_KeyDown);
			// 
			// lblBuySell
			// 
            this.lblBuySell.ForeColor = System.Drawing.Color.White;
			this.lblBuySell.Location = new System.Drawing.Point(50, 113);
			this.lblBuySell.Name = "lblBuySell";
			this.lblBuySell.Size = new System.Drawing.Size(48, 13);
            this.lblBuySell.Text = "Buy/Sell";
            this.lblBuySell.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblBuySell.TabIndex = 228;
			// 
			// cmbOptTypeLeg1
			// 
			this.cmbOptTypeLeg1.BackColor = System.Drawing.SystemColors.Window;
			this.cmbOptTypeLeg1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOptTypeLeg1.Enabled = false;
            this.cmbOptTypeLeg1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmbOptTypeLeg1.FormattingEnabled = true;
			this.cmbOptTypeLeg1.Location = new System.Drawing.Point(116, 40);
			this.cmbOptTypeLeg1.Name = "cmbOptTypeLeg1";
			this.cmbOptTypeLeg1.Size = new System.Drawing.Size(55, 21);
			this.cmbOptTypeLeg1.TabIndex = 8;
			this.cmbOptTypeLeg1.Visible = false;
			this.cmbOptTypeLeg1.SelectedIndexChanged += new System.EventHandler(this.cmbOptTypeLeg1_SelectedIndexChanged);
			// 
			// lblOptType
			// 
            this.lblOptType.ForeColor = System.Drawing.Color.White;
			this.lblOptType.Location = new System.Drawing.Point(189, 136);
			this.lblOptType.Name = "lblOptType";
			this.lblOptType.Size = new System.Drawing.Size(53, 13);
			this.lblOptType.TabIndex = 230;
            this.lblOptType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblOptType.Text = "Opt.Type";
			this.lblOptType.Visible = false;
			// 
			// StrikePrice
			// 
			this.StrikePrice.AutoSize = true;
            this.StrikePrice.ForeColor = System.Drawing.Color.White;
			this.StrikePrice.Location = new System.Drawing.Point(122, 136);
			this.StrikePrice.Name = "StrikePrice";
			this.StrikePrice.Size = new System.Drawing.Size(60, 13);
			this.StrikePrice.TabIndex = 229;
            this.StrikePrice.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.StrikePrice.Text = "Strike Price";
			this.StrikePrice.Visible = false;
			// 
			// cmbInsttypeLeg2
			// 
			this.cmbInsttypeLeg2.BackColor = System.Drawing.SystemColors.Window;
			this.cmbInsttypeLeg2.DropDownHeight = 144;
			this.cmbInsttypeLeg2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInsttypeLeg2.Enabled = false;
            this.cmbInsttypeLeg2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmbInsttypeLeg2.FormattingEnabled = true;
			this.cmbInsttypeLeg2.IntegralHeight = false;
			this.cmbInsttypeLeg2.Location = new System.Drawing.Point(85, 39);
			this.cmbInsttypeLeg2.MaxDropDownItems = 5;
			this.cmbInsttypeLeg2.Name = "cmbInsttypeLeg2";
			this.cmbInsttypeLeg2.Size = new System.Drawing.Size(100, 21);
			this.cmbInsttypeLeg2.TabIndex = 340;
            this.cmbInsttypeLeg2.Visible = false;
			this.cmbInsttypeLeg2.SelectionChangeCommitted += new System.EventHandler(this.cmbInstTypeLeg2_SelectionChangeCommitted);
			this.cmbInsttypeLeg2.SelectedIndexChanged += new System.EventHandler(this.cmbInstTypeLeg2_SelectedIndexChanged);
            this.cmbInsttypeLeg2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbInstType_KeyDown);
			// 
			// cmbInsttypeLeg1
			// 
			this.cmbInsttypeLeg1.BackColor = System.Drawing.SystemColors.Window;
			this.cmbInsttypeLeg1.DropDownHeight = 144;
			this.cmbInsttypeLeg1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInsttypeLeg1.Enabled = false;
            this.cmbInsttypeLeg1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmbInsttypeLeg1.FormattingEnabled = true;
			this.cmbInsttypeLeg1.IntegralHeight = false;
			this.cmbInsttypeLeg1.Location = new System.Drawing.Point(85, 17);
			this.cmbInsttypeLeg1.MaxDropDownItems = 4;
			this.cmbInsttypeLeg1.Name = "cmbInsttypeLeg1";
			this.cmbInsttypeLeg1.Size = new System.Drawing.Size(100, 21);
			this.cmbInsttypeLeg1.TabIndex = 4;
			this.cmbInsttypeLeg1.SelectionChangeCommitted += new System.EventHandler(this.cmbInstTypeLeg1_SelectionChangeCommitted);
			this.cmbInsttypeLeg1.SelectedIndexChanged += new System.EventHandler(this.cmbInstTypeLeg1_SelectedIndexChanged);
            this.cmbInsttypeLeg1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbInstType_KeyDown);
			// 
			// lblInstType1
			// 
            this.lblInstType1.ForeColor = System.Drawing.Color.White;
			this.lblInstType1.Location = new System.Drawing.Point(85, 3);
			this.lblInstType1.Name = "lblInstType1";
			this.lblInstType1.Size = new System.Drawing.Size(70, 13);
			this.lblInstType1.TabIndex = 227;
			this.lblInstType1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblInstType1.Text = "Inst Type";
			// 
			// cmbBuySellLeg2
			// 
			this.cmbBuySellLeg2.BackColor = System.Drawing.SystemColors.Window;
			this.cmbBuySellLeg2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBuySellLeg2.Enabled = false;
            this.cmbBuySellLeg2.FormattingEnabled = true;
			this.cmbBuySellLeg2.Items.AddRange(new object[] {
            "BUY",
            "SELL"});
			this.cmbBuySellLeg2.Location = new System.Drawing.Point(50, 149);
			this.cmbBuySellLeg2.Name = "cmbBuySellLeg2";
			this.cmbBuySellLeg2.Size = new System.Drawing.Size(55, 21);
			this.cmbBuySellLeg2.TabIndex = 343;
            this.cmbBuySellLeg2.Visible = false;
			// 
			// cmbBuySellLeg1
			// 
			this.cmbBuySellLeg1.BackColor = System.Drawing.SystemColors.Window;
			this.cmbBuySellLeg1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBuySellLeg1.Enabled = false;
            this.cmbBuySellLeg1.FormattingEnabled = true;
			this.cmbBuySellLeg1.Items.AddRange(new object[] {
            "BUY",
            "SELL"});
			this.cmbBuySellLeg1.Location = new System.Drawing.Point(50, 127);
			this.cmbBuySellLeg1.Name = "cmbBuySellLeg1";
			this.cmbBuySellLeg1.Size = new System.Drawing.Size(55, 21);
			this.cmbBuySellLeg1.TabIndex = 3;
			// 
			// txtQtyLeg1
			// 
			this.txtQtyLeg1.BackColor = System.Drawing.Color.White;
            this.txtQtyLeg1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtQtyLeg1.Location = new System.Drawing.Point(504, 17);
			this.txtQtyLeg1.MaxLength = 10;
			this.txtQtyLeg1.Name = "txtQtyLeg1";
			this.txtQtyLeg1.Size = new System.Drawing.Size(62, 21);
			this.txtQtyLeg1.TabIndex = 8;
			this.txtQtyLeg1.TextChanged += new System.EventHandler(this.txtQtyLeg1_TextChanged);
			this.txtQtyLeg1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtLot_KeyDown);
			this.txtQtyLeg1.Leave += new System.EventHandler(this.txtQtyLeg1_Leave);
			this.txtQtyLeg1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckQtyvalue);
			// 
			// txtQtyLeg2
			// 
			this.txtQtyLeg2.BackColor = System.Drawing.SystemColors.Window;
            this.txtQtyLeg2.Enabled = false;
            this.txtQtyLeg2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtQtyLeg2.Location = new System.Drawing.Point(516, 39);
			this.txtQtyLeg2.MaxLength = 10;
			this.txtQtyLeg2.Name = "txtQtyLeg2";
			this.txtQtyLeg2.Size = new System.Drawing.Size(62, 21);
			this.txtQtyLeg2.TabIndex = 335;
            this.txtQtyLeg2.Visible = false;
			this.txtQtyLeg2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckQtyvalue);
			// 
			// lblQty
			// 
            this.lblQty.ForeColor = System.Drawing.Color.White;
			this.lblQty.Location = new System.Drawing.Point(502, 3);
			this.lblQty.Name = "lblQty";
			this.lblQty.Size = new System.Drawing.Size(54, 13);
			this.lblQty.TabIndex = 226;
			this.lblQty.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblQty.Text = "Qty";
			// 
			// cmbDateLeg2
			// 
			this.cmbDateLeg2.BackColor = System.Drawing.SystemColors.Window;
			this.cmbDateLeg2.DropDownHeight = 144;
			this.cmbDateLeg2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDateLeg2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmbDateLeg2.FormattingEnabled = true;
			this.cmbDateLeg2.IntegralHeight = false;
			this.cmbDateLeg2.Location = new System.Drawing.Point(250, 42);
			this.cmbDateLeg2.MaxDropDownItems = 5;
			this.cmbDateLeg2.Name = "cmbDateLeg2";
			this.cmbDateLeg2.Size = new System.Drawing.Size(93, 21);
			this.cmbDateLeg2.TabIndex = 15;
            this.cmbDateLeg2.Visible = false;
			this.cmbDateLeg2.SelectionChangeCommitted += new System.EventHandler(this.cmbDateLeg2_SelectionChangeCommitted);
			this.cmbDateLeg2.SelectedIndexChanged += new System.EventHandler(this.cmbDateLeg2_SelectedIndexChanged);
			this.cmbDateLeg2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbDate_KeyDown);
			// 
			// cmbSymbolLeg2
			// 
			this.cmbSymbolLeg2.BackColor = System.Drawing.SystemColors.Window;
			this.cmbSymbolLeg2.DropDownHeight = 144;
            this.cmbSymbolLeg2.Enabled = false;
            this.cmbSymbolLeg2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmbSymbolLeg2.FormattingEnabled = true;
			this.cmbSymbolLeg2.IntegralHeight = false;
			this.cmbSymbolLeg2.Location = new System.Drawing.Point(189, 39);
			this.cmbSymbolLeg2.MaxDropDownItems = 5;
			this.cmbSymbolLeg2.Name = "cmbSymbolLeg2";
			this.cmbSymbolLeg2.Size = new System.Drawing.Size(100, 21);
			this.cmbSymbolLeg2.TabIndex = 14;
            this.cmbSymbolLeg2.Visible = false;
			this.cmbSymbolLeg2.SelectionChangeCommitted += new System.EventHandler(this.cmbSymbolLeg2_SelectionChangeCommitted);
			this.cmbSymbolLeg2.SelectedIndexChanged += new System.EventHandler(this.cmbSymbolLeg2_SelectedIndexChanged);
			this.cmbSymbolLeg2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbSymbol_KeyPress);
			this.cmbSymbolLeg2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbSymbol_KeyDown);
			this.cmbSymbolLeg2.TextChanged += new System.EventHandler(this.cmbSymbol_TextChanged);
			// 
			// txtPriceLeg2
			// 
			this.txtPriceLeg2.BackColor = System.Drawing.SystemColors.Window;
            this.txtPriceLeg2.Enabled = false;
            this.txtPriceLeg2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtPriceLeg2.Location = new System.Drawing.Point(583, 39);
			this.txtPriceLeg2.MaxLength = 10;
			this.txtPriceLeg2.Name = "txtPriceLeg2";
            this.txtPriceLeg2.Size = new System.Drawing.Size(62, 21);
			this.txtPriceLeg2.TabIndex = 334;
            this.txtPriceLeg2.Visible = false;
			this.txtPriceLeg2.Leave += new System.EventHandler(this.txtPrice_Leave);
			this.txtPriceLeg2.KeyUp +=
				new System.Windows.Forms.KeyEventHandler(this.OnPrice_KeyUp);
			this.txtPriceLeg2.KeyPress +=
				new System.Windows.Forms.KeyPressEventHandler(this.CheckPricevalue);
			// 
			// cmbDateLeg1
			// 
			this.cmbDateLeg1.BackColor = System.Drawing.SystemColors.Window;
			this.cmbDateLeg1.DropDownHeight = 144;
			this.cmbDateLeg1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDateLeg1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmbDateLeg1.FormattingEnabled = true;
			this.cmbDateLeg1.IntegralHeight = false;
			this.cmbDateLeg1.Location = new System.Drawing.Point(291, 40);
			this.cmbDateLeg1.MaxDropDownItems = 5;
			this.cmbDateLeg1.Name = "cmbDateLeg1";
			this.cmbDateLeg1.Size = new System.Drawing.Size(93, 21);
			this.cmbDateLeg1.TabIndex = 338;
            this.cmbDateLeg1.Visible = false;
			this.cmbDateLeg1.SelectionChangeCommitted += new System.EventHandler(this.cmbDateLeg1_SelectionChangeCommitted);
			this.cmbDateLeg1.SelectedIndexChanged += new System.EventHandler(this.cmbDateLeg1_SelectedIndexChanged);
			this.cmbDateLeg1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbDate_KeyDown);
			// 
			// lblPrice
			// 
            this.lblPrice.ForeColor = System.Drawing.Color.White;
			this.lblPrice.Location = new System.Drawing.Point(567, 3);
			this.lblPrice.Name = "lblPrice";
			this.lblPrice.Size = new System.Drawing.Size(56, 13);
			this.lblPrice.TabIndex = 222;
			this.lblPrice.Text = "Price Diff";
            this.lblPrice.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			// 
			// cmbSymbolLeg1
			// 
			this.cmbSymbolLeg1.BackColor = System.Drawing.SystemColors.Window;
			this.cmbSymbolLeg1.DropDownHeight = 144;
			this.cmbSymbolLeg1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmbSymbolLeg1.IntegralHeight = false;
			this.cmbSymbolLeg1.Location = new System.Drawing.Point(187, 17);
			this.cmbSymbolLeg1.MaxDropDownItems = 5;
			this.cmbSymbolLeg1.Name = "cmbSymbolLeg1";
			this.cmbSymbolLeg1.Size = new System.Drawing.Size(194, 21);
			this.cmbSymbolLeg1.TabIndex = 5;
			this.cmbSymbolLeg1.SelectionChangeCommitted += new System.EventHandler(this.cmbSymbolLeg1_SelectionChangeCommitted);
			this.cmbSymbolLeg1.SelectedIndexChanged += new System.EventHandler(this.cmbSymbolLeg1_SelectedIndexChanged);
			this.cmbSymbolLeg1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbSymbol_KeyPress);
			this.cmbSymbolLeg1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbSymbol_KeyDown);
			this.cmbSymbolLeg1.TextChanged += new System.EventHandler(this.cmbSymbol_TextChanged);
			// 
			// lblExpDate
			// 
            this.lblExpDate.ForeColor = System.Drawing.Color.White;
			this.lblExpDate.Location = new System.Drawing.Point(435, 136);
			this.lblExpDate.Name = "lblExpDate";
			this.lblExpDate.Size = new System.Drawing.Size(65, 13);
			this.lblExpDate.TabIndex = 224;
            this.lblExpDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblExpDate.Text = "Exp.Date";
			this.lblExpDate.Visible = false;
			// 
			// lblSymbol
			// 
            this.lblSymbol.ForeColor = System.Drawing.Color.White;
			this.lblSymbol.Location = new System.Drawing.Point(189, 3);
			this.lblSymbol.Name = "lblSymbol";
			this.lblSymbol.Size = new System.Drawing.Size(49, 13);
			this.lblSymbol.TabIndex = 223;
            this.lblSymbol.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblSymbol.Text = "Symbol";
			// 
			// txtPriceLeg1
			// 
			this.txtPriceLeg1.BackColor = System.Drawing.Color.White;
            this.txtPriceLeg1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtPriceLeg1.Location = new System.Drawing.Point(568, 17);
			this.txtPriceLeg1.MaxLength = 10;
			this.txtPriceLeg1.Name = "txtPriceLeg1";
			this.txtPriceLeg1.Size = new System.Drawing.Size(62, 21);
			this.txtPriceLeg1.TabIndex = 9;
			this.txtPriceLeg1.TextChanged += new System.EventHandler(this.txtPriceLeg1_TextChanged);
			this.txtPriceLeg1.KeyDown +=
				new System.Windows.Forms.KeyEventHandler(this.OnPrice_KeyDown);
			this.txtPriceLeg1.Leave += new System.EventHandler(this.txtPrice_Leave);
			this.txtPriceLeg1.KeyUp +=
				new System.Windows.Forms.KeyEventHandler(this.OnPrice_KeyUp);
			this.txtPriceLeg1.KeyPress +=
				new System.Windows.Forms.KeyPressEventHandler(this.CheckPricevalue);
			// 
			// lblLeg2
			// 
			this.lblLeg2.AutoSize = true;
			this.lblLeg2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.lblLeg2.Location = new System.Drawing.Point(77, 43);
			this.lblLeg2.Name = "lblLeg2";
			this.lblLeg2.Size = new System.Drawing.Size(19, 13);
			this.lblLeg2.TabIndex = 203;
			this.lblLeg2.Text = "L2";
			this.lblLeg2.Visible = false;
			// 
			// lblLeg1
			// 
			this.lblLeg1.AutoSize = true;
			this.lblLeg1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.lblLeg1.Location = new System.Drawing.Point(77, 21);
			this.lblLeg1.Name = "lblLeg1";
			this.lblLeg1.Size = new System.Drawing.Size(19, 13);
			this.lblLeg1.TabIndex = 202;
			this.lblLeg1.Text = "L1";
			this.lblLeg1.Visible = false;
			// 
			// btnSubmit
			// 
			this.btnSubmit.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnSubmit.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnSubmit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.btnSubmit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnSubmit.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnSubmit.Location = new System.Drawing.Point(602, 39);
			this.btnSubmit.Name = "btnSubmit";
			this.btnSubmit.Size = new System.Drawing.Size(62, 24);
			this.btnSubmit.TabIndex = 11;
			this.btnSubmit.Text = "&Submit";
			this.btnSubmit.UseVisualStyleBackColor = false;
			this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
			// 
			// btnClear
			// 
			this.btnClear.BackColor = System.Drawing.SystemColors.Control;
			this.btnClear.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnClear.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.btnClear.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnClear.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnClear.Location = new System.Drawing.Point(534, 149);
			this.btnClear.Name = "btnClear";
			this.btnClear.Size = new System.Drawing.Size(62, 24);
			this.btnClear.TabIndex = 346;
			this.btnClear.Text = "Cl&ear";
			this.btnClear.UseVisualStyleBackColor = true;
			this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
			// 
			// btnClose
			// 
			this.btnClose.BackColor = System.Drawing.SystemColors.Control;
			this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.btnClose.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnClose.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnClose.Location = new System.Drawing.Point(664, 39);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(62, 24);
			this.btnClose.TabIndex = 13;
			this.btnClose.Text = "C&lose";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// gBoxBuySell
			// 
			this.gBoxBuySell.Controls.Add(this.rdbtnSell);
			this.gBoxBuySell.Controls.Add(this.rdbtnBuy);
			this.gBoxBuySell.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gBoxBuySell.ForeColor = System.Drawing.Color.White;
			this.gBoxBuySell.Location = new System.Drawing.Point(4, 4);
			this.gBoxBuySell.Name = "gBoxBuySell";
			this.gBoxBuySell.Size = new System.Drawing.Size(73, 59);
			this.gBoxBuySell.TabIndex = 0;
			this.gBoxBuySell.TabStop = false;
			this.gBoxBuySell.Text = "Buy/Sell";
			// 
			// rdbtnSell
			// 
            this.rdbtnSell.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbtnSell.ForeColor = System.Drawing.Color.White;
			this.rdbtnSell.Location = new System.Drawing.Point(8, 36);
			this.rdbtnSell.Name = "rdbtnSell";
			this.rdbtnSell.Size = new System.Drawing.Size(53, 17);
			this.rdbtnSell.TabIndex = 2;
			this.rdbtnSell.Text = "Sell";
			this.rdbtnSell.UseVisualStyleBackColor = false;
			this.rdbtnSell.CheckedChanged += new System.EventHandler(this.rdbtnSell_CheckedChanged);
			// 
			// rdbtnBuy
			// 
			this.rdbtnBuy.Checked = true;
            this.rdbtnBuy.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbtnBuy.ForeColor = System.Drawing.Color.White;
			this.rdbtnBuy.Location = new System.Drawing.Point(8, 16);
			this.rdbtnBuy.Name = "rdbtnBuy";
			this.rdbtnBuy.Size = new System.Drawing.Size(53, 17);
			this.rdbtnBuy.TabIndex = 1;
			this.rdbtnBuy.TabStop = true;
			this.rdbtnBuy.Text = "Buy";
			this.rdbtnBuy.UseVisualStyleBackColor = false;
			this.rdbtnBuy.CheckedChanged += new System.EventHandler(this.rdbtnBuy_CheckedChanged);
			// 
			// txtClientIdLeg1
			// 
			this.txtClientIdLeg1.BackColor = System.Drawing.Color.White;
			this.txtClientIdLeg1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtClientIdLeg1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtClientIdLeg1.Location = new System.Drawing.Point(632, 17);
			this.txtClientIdLeg1.Name = "txtClientIdLeg1";
			this.txtClientIdLeg1.Size = new System.Drawing.Size(93, 21);
			this.txtClientIdLeg1.TabIndex = 10;
			this.txtClientIdLeg1.TextChanged += new System.EventHandler(this.txtClientIdLeg1_TextChanged);
			this.txtClientIdLeg1.Leave += new System.EventHandler(this.txtClientId_Leave);
			this.txtClientIdLeg1.Enter += new System.EventHandler(this.txtClientId_Enter);
			// 
			// lblClientID
			// 
            this.lblClientID.ForeColor = System.Drawing.Color.White;
			this.lblClientID.Location = new System.Drawing.Point(630, 3);
			this.lblClientID.Name = "lblClientID";
			this.lblClientID.Size = new System.Drawing.Size(68, 13);
			this.lblClientID.TabIndex = 236;
            this.lblClientID.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblClientID.Text = "Client Code";
			// 
			// txtClientIdLeg2
			// 
			this.txtClientIdLeg2.BackColor = System.Drawing.SystemColors.Window;
			this.txtClientIdLeg2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtClientIdLeg2.Enabled = false;
            this.txtClientIdLeg2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtClientIdLeg2.Location = new System.Drawing.Point(602, 152);
			this.txtClientIdLeg2.Name = "txtClientIdLeg2";
			this.txtClientIdLeg2.Size = new System.Drawing.Size(62, 21);
			this.txtClientIdLeg2.TabIndex = 300;
            this.txtClientIdLeg2.Visible = false;
			// 
			// cmbTimeCond
			// 
			this.cmbTimeCond.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmbTimeCond.FormattingEnabled = true;
			this.cmbTimeCond.ItemHeight = 13;
			this.cmbTimeCond.Items.AddRange(new object[] {
            "DAY",
            "IOC",
            "AON"});
			this.cmbTimeCond.Location = new System.Drawing.Point(383, 17);
			this.cmbTimeCond.Name = "cmbTimeCond";
			this.cmbTimeCond.Size = new System.Drawing.Size(55, 21);
			this.cmbTimeCond.TabIndex = 6;
			this.cmbTimeCond.SelectedIndexChanged += new System.EventHandler(this.cmbTimeCond_SelectedIndexChanged);
			// 
			// lblTimeCond
			// 
            this.lblTimeCond.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTimeCond.ForeColor = System.Drawing.Color.White;
			this.lblTimeCond.Location = new System.Drawing.Point(380, 3);
			this.lblTimeCond.Name = "lblTimeCond";
			this.lblTimeCond.Size = new System.Drawing.Size(61, 13);
			this.lblTimeCond.TabIndex = 238;
			this.lblTimeCond.Text = "Time Cond.";
			// 
			// cmbDateLeg1New
			// 
			this.cmbDateLeg1New.BackColor = System.Drawing.SystemColors.Window;
			this.cmbDateLeg1New.DropDownHeight = 144;
			this.cmbDateLeg1New.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDateLeg1New.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmbDateLeg1New.FormattingEnabled = true;
			this.cmbDateLeg1New.IntegralHeight = false;
			this.cmbDateLeg1New.Location = new System.Drawing.Point(189, 40);
			this.cmbDateLeg1New.MaxDropDownItems = 5;
			this.cmbDateLeg1New.Name = "cmbDateLeg1New";
			this.cmbDateLeg1New.Size = new System.Drawing.Size(93, 21);
			this.cmbDateLeg1New.TabIndex = 339;
			this.cmbDateLeg1New.Visible = false;
			// 
			// lblLotSizeDisplay
			// 
			this.lblLotSizeDisplay.AutoSize = true;
			this.lblLotSizeDisplay.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.lblLotSizeDisplay.Location = new System.Drawing.Point(398, 123);
			this.lblLotSizeDisplay.Name = "lblLotSizeDisplay";
			this.lblLotSizeDisplay.Size = new System.Drawing.Size(46, 13);
			this.lblLotSizeDisplay.TabIndex = 240;
			this.lblLotSizeDisplay.Text = "Lot size ";
			this.lblLotSizeDisplay.Visible = false;
			// 
			// txtLotLeg1
			// 
			this.txtLotLeg1.BackColor = System.Drawing.Color.White;
            this.txtLotLeg1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtLotLeg1.Location = new System.Drawing.Point(440, 17);
			this.txtLotLeg1.MaxLength = 10;
			this.txtLotLeg1.Name = "txtLotLeg1";
			this.txtLotLeg1.Size = new System.Drawing.Size(62, 21);
			this.txtLotLeg1.TabIndex = 7;
			this.txtLotLeg1.Leave += new System.EventHandler(this.txtLotLeg1_Leave);
			// 
			// lblLot
			// 
            this.lblLot.ForeColor = System.Drawing.Color.White;
			this.lblLot.Location = new System.Drawing.Point(441, 3);
			this.lblLot.Name = "lblLot";
			this.lblLot.Size = new System.Drawing.Size(54, 13);
			this.lblLot.TabIndex = 242;
			this.lblLot.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblLot.Text = "Lot(s)";
			// 
			// lblSellContracts
			// 
			this.lblSellContracts.AutoSize = true;
			this.lblSellContracts.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.7f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblSellContracts.ForeColor = System.Drawing.Color.White;
			this.lblSellContracts.Location = new System.Drawing.Point(120, 47);
			this.lblSellContracts.Name = "lblSellContracts";
			this.lblSellContracts.Size = new System.Drawing.Size(48, 15);
			this.lblSellContracts.TabIndex = 243;
			this.lblSellContracts.Text = "BuySell";
			// 
			// lblSell
			// 
            this.lblSell.AutoSize = true;
			this.lblSell.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.7f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblSell.ForeColor = System.Drawing.Color.White;
            this.lblSell.Location = new System.Drawing.Point(83, 47);
			this.lblSell.Name = "lblSell";
			this.lblSell.Size = new System.Drawing.Size(28, 15);
			this.lblSell.TabIndex = 244;
			this.lblSell.Text = "Sell";
			// 
			// lblBuy
			// 
            this.lblBuy.AutoSize = true;
			this.lblBuy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.7f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblBuy.ForeColor = System.Drawing.Color.White;
			this.lblBuy.Location = new System.Drawing.Point(335, 47);
			this.lblBuy.Name = "lblBuy";
			this.lblBuy.Size = new System.Drawing.Size(27, 15);
			this.lblBuy.TabIndex = 245;
			this.lblBuy.Text = "Buy";
			// 
			// lblBuyContracts
			// 
            this.lblBuyContracts.AutoSize = true;
			this.lblBuyContracts.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.7f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblBuyContracts.ForeColor = System.Drawing.Color.White;
			this.lblBuyContracts.Location = new System.Drawing.Point(372, 47);
			this.lblBuyContracts.Name = "lblBuyContracts";
			this.lblBuyContracts.Size = new System.Drawing.Size(48, 15);
			this.lblBuyContracts.TabIndex = 246;
			this.lblBuyContracts.Text = "BuySell";
			// 
			// SpreadOrderNCDEX
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Highlight;
			this.ClientSize = new System.Drawing.Size(729, 67);
			this.ContextMenuStrip = this.contextMenuStrip1;
			this.Controls.Add(this.lblBuyContracts);
            this.Controls.Add(this.lblBuy);
            this.Controls.Add(this.lblSell);
            this.Controls.Add(this.lblSellContracts);			
			this.Controls.Add(this.txtLotLeg1);
			this.Controls.Add(this.lblLot);
			this.Controls.Add(this.lblTimeCond);
			this.Controls.Add(this.lblLotSizeDisplay);
			this.Controls.Add(this.cmbTimeCond);
			this.Controls.Add(this.cmbDateLeg1New);
			this.Controls.Add(this.txtClientIdLeg1);
			this.Controls.Add(this.txtClientIdLeg2);
			this.Controls.Add(this.lblClientID);
			this.Controls.Add(this.gBoxBuySell);
			this.Controls.Add(this.btnSubmit);
			this.Controls.Add(this.cmbStrikeLeg2);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnClear);
			this.Controls.Add(this.cmbOptTypeLeg2);
			this.Controls.Add(this.lblBuySell);
			this.Controls.Add(this.cmbStrikeLeg1);
			this.Controls.Add(this.cmbInsttypeLeg2);
			this.Controls.Add(this.cmbOptTypeLeg1);
			this.Controls.Add(this.lblOptType);
			this.Controls.Add(this.cmbInsttypeLeg1);
			this.Controls.Add(this.StrikePrice);
			this.Controls.Add(this.lblInstType1);
			this.Controls.Add(this.cmbBuySellLeg2);
			this.Controls.Add(this.cmbBuySellLeg1);
			this.Controls.Add(this.txtQtyLeg1);
			this.Controls.Add(this.txtQtyLeg2);
			this.Controls.Add(this.lblQty);
			this.Controls.Add(this.cmbSymbolLeg2);
			this.Controls.Add(this.cmbDateLeg2);
			this.Controls.Add(this.txtPriceLeg2);
			this.Controls.Add(this.lblPrice);
			this.Controls.Add(this.cmbDateLeg1);
			this.Controls.Add(this.cmbSymbolLeg1);
			this.Controls.Add(this.lblSymbol);
			this.Controls.Add(this.lblExpDate);
			this.Controls.Add(this.txtPriceLeg1);
			this.Controls.Add(this.lblLeg2);
			this.Controls.Add(this.lblLeg1);
			this.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SpreadOrderNCDEX";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Spread Order NCDEX";
			this.Load += new System.EventHandler(this.FOSpreadOrder_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FOSpreadOrder_FormClosing);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OrderFOSpreadOrder_KeyDown);
			this.gBoxBuySell.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
