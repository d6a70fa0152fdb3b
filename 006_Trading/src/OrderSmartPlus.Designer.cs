// The smart-plus order window's layout, written from OrderSmartPlus's declared controls and how its code uses them.
namespace Trading
{
    partial class OrderSmartPlus
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// The smart-plus order window: the contract and main leg on top, the loss leg (groupBox2)
        /// and profit leg (groupBox1) below; cmbProduct_SelectedIndexChanged moves the buttons and sets
        /// the height per product.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tsOrderForm = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.savePositionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fontStyleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.regularToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.boldToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lblVenue = new System.Windows.Forms.Label();
            this.cmbVenue = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.cmbProduct = new System.Windows.Forms.ComboBox();
            this.lblBSell = new System.Windows.Forms.Label();
            this.cmbBuySell = new System.Windows.Forms.ComboBox();
            this.lblOrderTypes = new System.Windows.Forms.Label();
            this.cmbOrderType = new System.Windows.Forms.ComboBox();
            this.lblInstType = new System.Windows.Forms.Label();
            this.cmbInstType = new System.Windows.Forms.ComboBox();
            this.lblSymbol = new System.Windows.Forms.Label();
            this.cmbSymbol = new System.Windows.Forms.ComboBox();
            this.lblSeries = new System.Windows.Forms.Label();
            this.cmbSeries = new System.Windows.Forms.ComboBox();
            this.lblExpDate = new System.Windows.Forms.Label();
            this.cmbDate = new System.Windows.Forms.ComboBox();
            this.StrikePrice = new System.Windows.Forms.Label();
            this.cmbStrike = new System.Windows.Forms.ComboBox();
            this.lblOptType = new System.Windows.Forms.Label();
            this.cmbOptType = new System.Windows.Forms.ComboBox();
            this.lblQty = new System.Windows.Forms.Label();
            this.txtQty = new System.Windows.Forms.TextBox();
            this.lblLot = new System.Windows.Forms.Label();
            this.txtLot = new System.Windows.Forms.TextBox();
            this.lblPrice = new System.Windows.Forms.Label();
            this.txtPrice = new System.Windows.Forms.TextBox();
            this.lblTrigger = new System.Windows.Forms.Label();
            this.txtTriggerPrice = new System.Windows.Forms.TextBox();
            this.lblPriceCond = new System.Windows.Forms.Label();
            this.cmbPriceCond = new System.Windows.Forms.ComboBox();
            this.lblClientID = new System.Windows.Forms.Label();
            this.txtClientId = new System.Windows.Forms.TextBox();
            this.lblPartID = new System.Windows.Forms.Label();
            this.txtPartiID = new System.Windows.Forms.TextBox();
            this.lblClientType = new System.Windows.Forms.Label();
            this.cmbClientType = new System.Windows.Forms.ComboBox();
            this.lblTimeCond = new System.Windows.Forms.Label();
            this.cmbTimeCond = new System.Windows.Forms.ComboBox();
            this.chkIOC = new System.Windows.Forms.CheckBox();
            this.chkAnyWhere = new System.Windows.Forms.CheckBox();
            this.chkDNC = new System.Windows.Forms.CheckBox();
            this.lblInsType = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.gBoxBuySell = new System.Windows.Forms.GroupBox();
            this.rdbtnBuy = new System.Windows.Forms.RadioButton();
            this.rdbtnSell = new System.Windows.Forms.RadioButton();
            this.lblBuySell = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblLossGroup = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.CmbCountrOrdBs2 = new System.Windows.Forms.ComboBox();
            this.lblLine21 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.CmbCountrOrdTyp2 = new System.Windows.Forms.ComboBox();
            this.lblLine22 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbMinLoss = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txtMinLossval = new System.Windows.Forms.TextBox();
            this.lblLine23 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtrateleg2 = new System.Windows.Forms.TextBox();
            this.lblLine24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.txttrgrrateleg2 = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblProfitGroup = new System.Windows.Forms.Label();
            this.lblLineHead1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.CmbCountrOrdBs1 = new System.Windows.Forms.ComboBox();
            this.lblLine1 = new System.Windows.Forms.Label();
            this.lblOrderType = new System.Windows.Forms.Label();
            this.CmbCountrOrdTyp1 = new System.Windows.Forms.ComboBox();
            this.lblLine2 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.cmbMaxProfit = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txtmaxproftval = new System.Windows.Forms.TextBox();
            this.lblLine3 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtrateleg1 = new System.Windows.Forms.TextBox();
            this.lblLine4 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.txttrigrrateleg1 = new System.Windows.Forms.TextBox();
            this.lblRemarks = new System.Windows.Forms.Label();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.lblDPRValue = new System.Windows.Forms.Label();
            this.lblDPRFloor = new System.Windows.Forms.Label();
            this.lblDPRFloorVal = new System.Windows.Forms.Label();
            this.lblDPRCeil = new System.Windows.Forms.Label();
            this.lblDPRCeilVal = new System.Windows.Forms.Label();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.tsOrderForm.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.gBoxBuySell.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsOrderForm
            // 
            this.tsOrderForm.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsOrderForm.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1});
            this.tsOrderForm.Location = new System.Drawing.Point(0, 0);
            this.tsOrderForm.Name = "tsOrderForm";
            this.tsOrderForm.Size = new System.Drawing.Size(706, 25);
            this.tsOrderForm.TabIndex = 0;
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Text = "Smart Plus Order";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.savePositionToolStripMenuItem,
            this.fontStyleToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.fontStyleToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.regularToolStripMenuItem,
            this.boldToolStripMenuItem});
            this.savePositionToolStripMenuItem.Name = "savePositionToolStripMenuItem";
            this.savePositionToolStripMenuItem.Text = "Save Position";
            this.fontStyleToolStripMenuItem.Name = "fontStyleToolStripMenuItem";
            this.fontStyleToolStripMenuItem.Text = "Font Style";
            this.regularToolStripMenuItem.Name = "regularToolStripMenuItem";
            this.regularToolStripMenuItem.Text = "Regular";
            this.boldToolStripMenuItem.Name = "boldToolStripMenuItem";
            this.boldToolStripMenuItem.Text = "Bold";
            // 
            // lblVenue
            // 
            this.lblVenue.Location = new System.Drawing.Point(3, 28);
            this.lblVenue.Name = "lblVenue";
            this.lblVenue.Size = new System.Drawing.Size(70, 15);
            this.lblVenue.TabIndex = 1;
            this.lblVenue.Text = "Venue";
            // 
            // cmbVenue
            // 
            this.cmbVenue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVenue.Location = new System.Drawing.Point(3, 44);
            this.cmbVenue.Name = "cmbVenue";
            this.cmbVenue.Size = new System.Drawing.Size(70, 21);
            this.cmbVenue.TabIndex = 2;
            this.cmbVenue.SelectedIndexChanged += new System.EventHandler(this.cmbVenue_SelectedIndexChanged);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(76, 28);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(70, 15);
            this.label11.TabIndex = 3;
            this.label11.Text = "Product";
            // 
            // cmbProduct
            // 
            this.cmbProduct.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbProduct.Location = new System.Drawing.Point(76, 44);
            this.cmbProduct.Name = "cmbProduct";
            this.cmbProduct.Size = new System.Drawing.Size(70, 21);
            this.cmbProduct.TabIndex = 4;
            this.cmbProduct.SelectedIndexChanged += new System.EventHandler(this.cmbProduct_SelectedIndexChanged);
            this.cmbProduct.SelectedValueChanged += new System.EventHandler(this.cmbProduct_SelectedValueChanged);
            // 
            // lblBSell
            // 
            this.lblBSell.Location = new System.Drawing.Point(149, 28);
            this.lblBSell.Name = "lblBSell";
            this.lblBSell.Size = new System.Drawing.Size(50, 15);
            this.lblBSell.TabIndex = 5;
            this.lblBSell.Text = "B/S";
            // 
            // cmbBuySell
            // 
            this.cmbBuySell.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBuySell.Items.AddRange(new object[] {
            "Buy",
            "Sell"});
            this.cmbBuySell.Location = new System.Drawing.Point(149, 44);
            this.cmbBuySell.Name = "cmbBuySell";
            this.cmbBuySell.Size = new System.Drawing.Size(50, 21);
            this.cmbBuySell.TabIndex = 6;
            this.cmbBuySell.SelectedIndexChanged += new System.EventHandler(this.cmbBuySell_SelectedIndexChanged);
            // 
            // lblOrderTypes
            // 
            this.lblOrderTypes.Location = new System.Drawing.Point(202, 28);
            this.lblOrderTypes.Name = "lblOrderTypes";
            this.lblOrderTypes.Size = new System.Drawing.Size(60, 15);
            this.lblOrderTypes.TabIndex = 7;
            this.lblOrderTypes.Text = "Order Type";
            // 
            // cmbOrderType
            // 
            this.cmbOrderType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOrderType.Location = new System.Drawing.Point(202, 44);
            this.cmbOrderType.Name = "cmbOrderType";
            this.cmbOrderType.Size = new System.Drawing.Size(60, 21);
            this.cmbOrderType.TabIndex = 8;
            this.cmbOrderType.SelectedIndexChanged += new System.EventHandler(this.cmbOrderType_SelectedIndexChanged);
            // 
            // lblInstType
            // 
            this.lblInstType.Location = new System.Drawing.Point(265, 28);
            this.lblInstType.Name = "lblInstType";
            this.lblInstType.Size = new System.Drawing.Size(65, 15);
            this.lblInstType.TabIndex = 9;
            this.lblInstType.Text = "Inst Type";
            // 
            // cmbInstType
            // 
            this.cmbInstType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInstType.Location = new System.Drawing.Point(265, 44);
            this.cmbInstType.Name = "cmbInstType";
            this.cmbInstType.Size = new System.Drawing.Size(65, 21);
            this.cmbInstType.TabIndex = 10;
            this.cmbInstType.SelectedIndexChanged += new System.EventHandler(this.cmbInstType_SelectedIndexChanged);
            // 
            // lblSymbol
            // 
            this.lblSymbol.Location = new System.Drawing.Point(333, 28);
            this.lblSymbol.Name = "lblSymbol";
            this.lblSymbol.Size = new System.Drawing.Size(95, 15);
            this.lblSymbol.TabIndex = 11;
            this.lblSymbol.Text = "Symbol";
            // 
            // cmbSymbol
            // 
            this.cmbSymbol.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbSymbol.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbSymbol.Location = new System.Drawing.Point(333, 44);
            this.cmbSymbol.Name = "cmbSymbol";
            this.cmbSymbol.Size = new System.Drawing.Size(95, 21);
            this.cmbSymbol.TabIndex = 12;
            this.cmbSymbol.SelectedIndexChanged += new System.EventHandler(this.cmbSymbol_SelectedIndexChanged);
            // 
            // lblSeries
            // 
            this.lblSeries.Location = new System.Drawing.Point(431, 28);
            this.lblSeries.Name = "lblSeries";
            this.lblSeries.Size = new System.Drawing.Size(45, 15);
            this.lblSeries.TabIndex = 13;
            this.lblSeries.Text = "Series";
            // 
            // cmbSeries
            // 
            this.cmbSeries.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSeries.Location = new System.Drawing.Point(431, 44);
            this.cmbSeries.Name = "cmbSeries";
            this.cmbSeries.Size = new System.Drawing.Size(45, 21);
            this.cmbSeries.TabIndex = 14;
            this.cmbSeries.SelectedIndexChanged += new System.EventHandler(this.OnContract_Changed);
            // 
            // lblExpDate
            // 
            this.lblExpDate.Location = new System.Drawing.Point(479, 28);
            this.lblExpDate.Name = "lblExpDate";
            this.lblExpDate.Size = new System.Drawing.Size(80, 15);
            this.lblExpDate.TabIndex = 15;
            this.lblExpDate.Text = "Expiry Date";
            // 
            // cmbDate
            // 
            this.cmbDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDate.Location = new System.Drawing.Point(479, 44);
            this.cmbDate.Name = "cmbDate";
            this.cmbDate.Size = new System.Drawing.Size(80, 21);
            this.cmbDate.TabIndex = 16;
            this.cmbDate.SelectedIndexChanged += new System.EventHandler(this.cmbDate_SelectedIndexChanged);
            // 
            // StrikePrice
            // 
            this.StrikePrice.Location = new System.Drawing.Point(562, 28);
            this.StrikePrice.Name = "StrikePrice";
            this.StrikePrice.Size = new System.Drawing.Size(65, 15);
            this.StrikePrice.TabIndex = 17;
            this.StrikePrice.Text = "Strike";
            // 
            // cmbStrike
            // 
            this.cmbStrike.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStrike.Location = new System.Drawing.Point(562, 44);
            this.cmbStrike.Name = "cmbStrike";
            this.cmbStrike.Size = new System.Drawing.Size(65, 21);
            this.cmbStrike.TabIndex = 18;
            this.cmbStrike.SelectedIndexChanged += new System.EventHandler(this.OnContract_Changed);
            // 
            // lblOptType
            // 
            this.lblOptType.Location = new System.Drawing.Point(630, 28);
            this.lblOptType.Name = "lblOptType";
            this.lblOptType.Size = new System.Drawing.Size(55, 15);
            this.lblOptType.TabIndex = 19;
            this.lblOptType.Text = "Opt Type";
            // 
            // cmbOptType
            // 
            this.cmbOptType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOptType.Items.AddRange(new object[] {
            "CE",
            "PE"});
            this.cmbOptType.Location = new System.Drawing.Point(630, 44);
            this.cmbOptType.Name = "cmbOptType";
            this.cmbOptType.Size = new System.Drawing.Size(55, 21);
            this.cmbOptType.TabIndex = 20;
            this.cmbOptType.SelectedIndexChanged += new System.EventHandler(this.OnContract_Changed);
            // 
            // lblQty
            // 
            this.lblQty.Location = new System.Drawing.Point(3, 70);
            this.lblQty.Name = "lblQty";
            this.lblQty.Size = new System.Drawing.Size(60, 15);
            this.lblQty.TabIndex = 21;
            this.lblQty.Text = "Qty";
            // 
            // txtQty
            // 
            this.txtQty.MaxLength = 9;
            this.txtQty.Location = new System.Drawing.Point(3, 86);
            this.txtQty.Name = "txtQty";
            this.txtQty.Size = new System.Drawing.Size(60, 20);
            this.txtQty.TabIndex = 22;
            this.txtQty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckQtyvalue);
            // 
            // lblLot
            // 
            this.lblLot.Location = new System.Drawing.Point(66, 70);
            this.lblLot.Name = "lblLot";
            this.lblLot.Size = new System.Drawing.Size(40, 15);
            this.lblLot.TabIndex = 23;
            this.lblLot.Text = "Lot";
            // 
            // txtLot
            // 
            this.txtLot.MaxLength = 6;
            this.txtLot.Location = new System.Drawing.Point(66, 86);
            this.txtLot.Name = "txtLot";
            this.txtLot.Size = new System.Drawing.Size(40, 20);
            this.txtLot.TabIndex = 24;
            this.txtLot.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckQtyvalue);
            this.txtLot.Leave += new System.EventHandler(this.lotLeave);
            // 
            // lblPrice
            // 
            this.lblPrice.Location = new System.Drawing.Point(109, 70);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new System.Drawing.Size(70, 15);
            this.lblPrice.TabIndex = 25;
            this.lblPrice.Text = "Price";
            // 
            // txtPrice
            // 
            this.txtPrice.Location = new System.Drawing.Point(109, 86);
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Size = new System.Drawing.Size(70, 20);
            this.txtPrice.TabIndex = 26;
            this.txtPrice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnPrice_KeyDown);
            this.txtPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckPricevalue);
            this.txtPrice.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnPrice_KeyUp);
            this.txtPrice.Leave += new System.EventHandler(this.txtPrice_Leave);
            // 
            // lblTrigger
            // 
            this.lblTrigger.Location = new System.Drawing.Point(182, 70);
            this.lblTrigger.Name = "lblTrigger";
            this.lblTrigger.Size = new System.Drawing.Size(70, 15);
            this.lblTrigger.TabIndex = 27;
            this.lblTrigger.Text = "Trigger Price";
            // 
            // txtTriggerPrice
            // 
            this.txtTriggerPrice.Enabled = false;
            this.txtTriggerPrice.Location = new System.Drawing.Point(182, 86);
            this.txtTriggerPrice.Name = "txtTriggerPrice";
            this.txtTriggerPrice.Size = new System.Drawing.Size(70, 20);
            this.txtTriggerPrice.TabIndex = 28;
            this.txtTriggerPrice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnPrice_KeyDown);
            this.txtTriggerPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckPricevalue);
            this.txtTriggerPrice.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnPrice_KeyUp);
            // 
            // lblPriceCond
            // 
            this.lblPriceCond.Visible = false;
            this.lblPriceCond.Location = new System.Drawing.Point(255, 70);
            this.lblPriceCond.Name = "lblPriceCond";
            this.lblPriceCond.Size = new System.Drawing.Size(50, 15);
            this.lblPriceCond.TabIndex = 29;
            this.lblPriceCond.Text = "Price Cond";
            // 
            // cmbPriceCond
            // 
            this.cmbPriceCond.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPriceCond.Items.AddRange(new object[] {
            "LMT",
            "MKT",
            "STL"});
            this.cmbPriceCond.Visible = false;
            this.cmbPriceCond.Location = new System.Drawing.Point(255, 86);
            this.cmbPriceCond.Name = "cmbPriceCond";
            this.cmbPriceCond.Size = new System.Drawing.Size(50, 21);
            this.cmbPriceCond.TabIndex = 30;
            this.cmbPriceCond.SelectedIndexChanged += new System.EventHandler(this.cmbPriceCond_SelectedIndexChanged);
            // 
            // lblClientID
            // 
            this.lblClientID.Location = new System.Drawing.Point(308, 70);
            this.lblClientID.Name = "lblClientID";
            this.lblClientID.Size = new System.Drawing.Size(80, 15);
            this.lblClientID.TabIndex = 31;
            this.lblClientID.Text = "Client Id";
            // 
            // txtClientId
            // 
            this.txtClientId.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtClientId.Location = new System.Drawing.Point(308, 86);
            this.txtClientId.Name = "txtClientId";
            this.txtClientId.Size = new System.Drawing.Size(80, 20);
            this.txtClientId.TabIndex = 32;
            this.txtClientId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtClientId_KeyPress);
            this.txtClientId.TextChanged += new System.EventHandler(this.txtClientId_TextChanged);
            // 
            // lblPartID
            // 
            this.lblPartID.Location = new System.Drawing.Point(391, 70);
            this.lblPartID.Name = "lblPartID";
            this.lblPartID.Size = new System.Drawing.Size(70, 15);
            this.lblPartID.TabIndex = 33;
            this.lblPartID.Text = "Part Id";
            // 
            // txtPartiID
            // 
            this.txtPartiID.Location = new System.Drawing.Point(391, 86);
            this.txtPartiID.Name = "txtPartiID";
            this.txtPartiID.Size = new System.Drawing.Size(70, 20);
            this.txtPartiID.TabIndex = 34;
            // 
            // lblClientType
            // 
            this.lblClientType.Location = new System.Drawing.Point(464, 70);
            this.lblClientType.Name = "lblClientType";
            this.lblClientType.Size = new System.Drawing.Size(50, 15);
            this.lblClientType.TabIndex = 35;
            this.lblClientType.Text = "Cli Type";
            // 
            // cmbClientType
            // 
            this.cmbClientType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbClientType.Location = new System.Drawing.Point(464, 86);
            this.cmbClientType.Name = "cmbClientType";
            this.cmbClientType.Size = new System.Drawing.Size(50, 21);
            this.cmbClientType.TabIndex = 36;
            // 
            // lblTimeCond
            // 
            this.lblTimeCond.Location = new System.Drawing.Point(517, 70);
            this.lblTimeCond.Name = "lblTimeCond";
            this.lblTimeCond.Size = new System.Drawing.Size(50, 15);
            this.lblTimeCond.TabIndex = 37;
            this.lblTimeCond.Text = "Validity";
            // 
            // cmbTimeCond
            // 
            this.cmbTimeCond.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTimeCond.Items.AddRange(new object[] {
            "DAY",
            "IOC"});
            this.cmbTimeCond.Location = new System.Drawing.Point(517, 86);
            this.cmbTimeCond.Name = "cmbTimeCond";
            this.cmbTimeCond.Size = new System.Drawing.Size(50, 21);
            this.cmbTimeCond.TabIndex = 38;
            // 
            // chkIOC
            // 
            this.chkIOC.AutoSize = true;
            this.chkIOC.Location = new System.Drawing.Point(572, 88);
            this.chkIOC.Name = "chkIOC";
            this.chkIOC.Size = new System.Drawing.Size(45, 17);
            this.chkIOC.TabIndex = 39;
            this.chkIOC.Text = "IOC";
            this.chkIOC.UseVisualStyleBackColor = true;
            // 
            // chkAnyWhere
            // 
            this.chkAnyWhere.AutoSize = true;
            this.chkAnyWhere.Location = new System.Drawing.Point(620, 88);
            this.chkAnyWhere.Name = "chkAnyWhere";
            this.chkAnyWhere.Size = new System.Drawing.Size(40, 17);
            this.chkAnyWhere.TabIndex = 40;
            this.chkAnyWhere.Text = "AW";
            this.chkAnyWhere.UseVisualStyleBackColor = true;
            // 
            // chkDNC
            // 
            this.chkDNC.AutoSize = true;
            this.chkDNC.Location = new System.Drawing.Point(660, 88);
            this.chkDNC.Name = "chkDNC";
            this.chkDNC.Size = new System.Drawing.Size(45, 17);
            this.chkDNC.TabIndex = 41;
            this.chkDNC.Text = "DNC";
            this.chkDNC.UseVisualStyleBackColor = true;
            // 
            // lblInsType
            // 
            this.lblInsType.Visible = false;
            this.lblInsType.Location = new System.Drawing.Point(3, 108);
            this.lblInsType.Name = "lblInsType";
            this.lblInsType.Size = new System.Drawing.Size(60, 2);
            this.lblInsType.TabIndex = 42;
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.Location = new System.Drawing.Point(3, 110);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(700, 1);
            this.label1.TabIndex = 43;
            // 
            // gBoxBuySell
            // 
            this.gBoxBuySell.Controls.Add(this.rdbtnBuy);
            this.gBoxBuySell.Controls.Add(this.rdbtnSell);
            this.gBoxBuySell.Visible = false;
            this.gBoxBuySell.Location = new System.Drawing.Point(560, 0);
            this.gBoxBuySell.Name = "gBoxBuySell";
            this.gBoxBuySell.Size = new System.Drawing.Size(120, 26);
            this.gBoxBuySell.TabIndex = 44;
            // 
            // rdbtnBuy
            // 
            this.rdbtnBuy.AutoSize = true;
            this.rdbtnBuy.Checked = true;
            this.rdbtnBuy.Location = new System.Drawing.Point(5, 8);
            this.rdbtnBuy.Name = "rdbtnBuy";
            this.rdbtnBuy.Size = new System.Drawing.Size(50, 17);
            this.rdbtnBuy.TabIndex = 45;
            this.rdbtnBuy.Text = "Buy";
            this.rdbtnBuy.UseVisualStyleBackColor = true;
            this.rdbtnBuy.CheckedChanged += new System.EventHandler(this.rdbtnBuy_CheckedChanged);
            // 
            // rdbtnSell
            // 
            this.rdbtnSell.AutoSize = true;
            this.rdbtnSell.Location = new System.Drawing.Point(60, 8);
            this.rdbtnSell.Name = "rdbtnSell";
            this.rdbtnSell.Size = new System.Drawing.Size(50, 17);
            this.rdbtnSell.TabIndex = 46;
            this.rdbtnSell.Text = "Sell";
            this.rdbtnSell.UseVisualStyleBackColor = true;
            this.rdbtnSell.CheckedChanged += new System.EventHandler(this.rdbtnSell_CheckedChanged);
            // 
            // lblBuySell
            // 
            this.lblBuySell.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblBuySell.Visible = false;
            this.lblBuySell.Location = new System.Drawing.Point(600, 4);
            this.lblBuySell.Name = "lblBuySell";
            this.lblBuySell.Size = new System.Drawing.Size(80, 15);
            this.lblBuySell.TabIndex = 47;
            this.lblBuySell.Text = "BUY";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lblLossGroup);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.CmbCountrOrdBs2);
            this.groupBox2.Controls.Add(this.lblLine21);
            this.groupBox2.Controls.Add(this.label15);
            this.groupBox2.Controls.Add(this.CmbCountrOrdTyp2);
            this.groupBox2.Controls.Add(this.lblLine22);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.cmbMinLoss);
            this.groupBox2.Controls.Add(this.label19);
            this.groupBox2.Controls.Add(this.txtMinLossval);
            this.groupBox2.Controls.Add(this.lblLine23);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.txtrateleg2);
            this.groupBox2.Controls.Add(this.lblLine24);
            this.groupBox2.Controls.Add(this.label25);
            this.groupBox2.Controls.Add(this.txttrgrrateleg2);
            this.groupBox2.Location = new System.Drawing.Point(3, 112);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(458, 36);
            this.groupBox2.TabIndex = 48;
            // 
            // lblLossGroup
            // 
            this.lblLossGroup.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblLossGroup.Location = new System.Drawing.Point(3, 10);
            this.lblLossGroup.Name = "lblLossGroup";
            this.lblLossGroup.Size = new System.Drawing.Size(36, 20);
            this.lblLossGroup.TabIndex = 49;
            this.lblLossGroup.Text = "Loss";
            // 
            // label5
            // 
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label5.Location = new System.Drawing.Point(41, 10);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(1, 20);
            this.label5.TabIndex = 50;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(43, 12);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(22, 15);
            this.label4.TabIndex = 51;
            this.label4.Text = "B/S";
            // 
            // CmbCountrOrdBs2
            // 
            this.CmbCountrOrdBs2.Enabled = false;
            this.CmbCountrOrdBs2.Items.AddRange(new object[] {
            "Buy",
            "Sell"});
            this.CmbCountrOrdBs2.Location = new System.Drawing.Point(66, 9);
            this.CmbCountrOrdBs2.Name = "CmbCountrOrdBs2";
            this.CmbCountrOrdBs2.Size = new System.Drawing.Size(40, 21);
            this.CmbCountrOrdBs2.TabIndex = 52;
            // 
            // lblLine21
            // 
            this.lblLine21.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblLine21.Location = new System.Drawing.Point(108, 10);
            this.lblLine21.Name = "lblLine21";
            this.lblLine21.Size = new System.Drawing.Size(1, 20);
            this.lblLine21.TabIndex = 53;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(110, 12);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(26, 15);
            this.label15.TabIndex = 54;
            this.label15.Text = "Type";
            // 
            // CmbCountrOrdTyp2
            // 
            this.CmbCountrOrdTyp2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbCountrOrdTyp2.Location = new System.Drawing.Point(137, 9);
            this.CmbCountrOrdTyp2.Name = "CmbCountrOrdTyp2";
            this.CmbCountrOrdTyp2.Size = new System.Drawing.Size(46, 21);
            this.CmbCountrOrdTyp2.TabIndex = 55;
            // 
            // lblLine22
            // 
            this.lblLine22.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblLine22.Location = new System.Drawing.Point(185, 10);
            this.lblLine22.Name = "lblLine22";
            this.lblLine22.Size = new System.Drawing.Size(1, 20);
            this.lblLine22.TabIndex = 56;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(187, 12);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(12, 15);
            this.label7.TabIndex = 57;
            this.label7.Text = "In";
            // 
            // cmbMinLoss
            // 
            this.cmbMinLoss.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMinLoss.Location = new System.Drawing.Point(200, 9);
            this.cmbMinLoss.Name = "cmbMinLoss";
            this.cmbMinLoss.Size = new System.Drawing.Size(70, 21);
            this.cmbMinLoss.TabIndex = 58;
            this.cmbMinLoss.SelectedIndexChanged += new System.EventHandler(this.cmbMinLoss_SelectedIndexChanged);
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(271, 12);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(8, 15);
            this.label19.TabIndex = 59;
            this.label19.Text = "=";
            // 
            // txtMinLossval
            // 
            this.txtMinLossval.Location = new System.Drawing.Point(280, 9);
            this.txtMinLossval.Name = "txtMinLossval";
            this.txtMinLossval.Size = new System.Drawing.Size(40, 20);
            this.txtMinLossval.TabIndex = 60;
            this.txtMinLossval.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMinLossval_KeyPress);
            this.txtMinLossval.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMinLossval_KeyUp);
            this.txtMinLossval.Leave += new System.EventHandler(this.txtMinLossval_Leave);
            // 
            // lblLine23
            // 
            this.lblLine23.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblLine23.Location = new System.Drawing.Point(322, 10);
            this.lblLine23.Name = "lblLine23";
            this.lblLine23.Size = new System.Drawing.Size(1, 20);
            this.lblLine23.TabIndex = 61;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(324, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(26, 15);
            this.label2.TabIndex = 62;
            this.label2.Text = "Rate";
            // 
            // txtrateleg2
            // 
            this.txtrateleg2.Location = new System.Drawing.Point(351, 9);
            this.txtrateleg2.Name = "txtrateleg2";
            this.txtrateleg2.Size = new System.Drawing.Size(45, 20);
            this.txtrateleg2.TabIndex = 63;
            this.txtrateleg2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnPrice_KeyDown);
            this.txtrateleg2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckPricevalue);
            this.txtrateleg2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnPrice_KeyUp);
            this.txtrateleg2.TextChanged += new System.EventHandler(this.txtrateleg2_TextChanged);
            // 
            // lblLine24
            // 
            this.lblLine24.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblLine24.Location = new System.Drawing.Point(398, 10);
            this.lblLine24.Name = "lblLine24";
            this.lblLine24.Size = new System.Drawing.Size(1, 20);
            this.lblLine24.TabIndex = 64;
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(400, 12);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(20, 15);
            this.label25.TabIndex = 65;
            this.label25.Text = "Trg";
            // 
            // txttrgrrateleg2
            // 
            this.txttrgrrateleg2.Enabled = false;
            this.txttrgrrateleg2.Location = new System.Drawing.Point(421, 9);
            this.txttrgrrateleg2.Name = "txttrgrrateleg2";
            this.txttrgrrateleg2.Size = new System.Drawing.Size(35, 20);
            this.txttrgrrateleg2.TabIndex = 66;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblProfitGroup);
            this.groupBox1.Controls.Add(this.lblLineHead1);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.CmbCountrOrdBs1);
            this.groupBox1.Controls.Add(this.lblLine1);
            this.groupBox1.Controls.Add(this.lblOrderType);
            this.groupBox1.Controls.Add(this.CmbCountrOrdTyp1);
            this.groupBox1.Controls.Add(this.lblLine2);
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Controls.Add(this.cmbMaxProfit);
            this.groupBox1.Controls.Add(this.label18);
            this.groupBox1.Controls.Add(this.txtmaxproftval);
            this.groupBox1.Controls.Add(this.lblLine3);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.txtrateleg1);
            this.groupBox1.Controls.Add(this.lblLine4);
            this.groupBox1.Controls.Add(this.label24);
            this.groupBox1.Controls.Add(this.txttrigrrateleg1);
            this.groupBox1.Location = new System.Drawing.Point(3, 148);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(458, 36);
            this.groupBox1.TabIndex = 67;
            // 
            // lblProfitGroup
            // 
            this.lblProfitGroup.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblProfitGroup.Location = new System.Drawing.Point(3, 10);
            this.lblProfitGroup.Name = "lblProfitGroup";
            this.lblProfitGroup.Size = new System.Drawing.Size(36, 20);
            this.lblProfitGroup.TabIndex = 68;
            this.lblProfitGroup.Text = "Profit";
            // 
            // lblLineHead1
            // 
            this.lblLineHead1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblLineHead1.Location = new System.Drawing.Point(41, 10);
            this.lblLineHead1.Name = "lblLineHead1";
            this.lblLineHead1.Size = new System.Drawing.Size(1, 20);
            this.lblLineHead1.TabIndex = 69;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(43, 12);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(22, 15);
            this.label3.TabIndex = 70;
            this.label3.Text = "B/S";
            // 
            // CmbCountrOrdBs1
            // 
            this.CmbCountrOrdBs1.Enabled = false;
            this.CmbCountrOrdBs1.Items.AddRange(new object[] {
            "Buy",
            "Sell"});
            this.CmbCountrOrdBs1.Location = new System.Drawing.Point(66, 9);
            this.CmbCountrOrdBs1.Name = "CmbCountrOrdBs1";
            this.CmbCountrOrdBs1.Size = new System.Drawing.Size(40, 21);
            this.CmbCountrOrdBs1.TabIndex = 71;
            // 
            // lblLine1
            // 
            this.lblLine1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblLine1.Location = new System.Drawing.Point(108, 10);
            this.lblLine1.Name = "lblLine1";
            this.lblLine1.Size = new System.Drawing.Size(1, 20);
            this.lblLine1.TabIndex = 72;
            // 
            // lblOrderType
            // 
            this.lblOrderType.Location = new System.Drawing.Point(110, 12);
            this.lblOrderType.Name = "lblOrderType";
            this.lblOrderType.Size = new System.Drawing.Size(26, 15);
            this.lblOrderType.TabIndex = 73;
            this.lblOrderType.Text = "Type";
            // 
            // CmbCountrOrdTyp1
            // 
            this.CmbCountrOrdTyp1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbCountrOrdTyp1.Location = new System.Drawing.Point(137, 9);
            this.CmbCountrOrdTyp1.Name = "CmbCountrOrdTyp1";
            this.CmbCountrOrdTyp1.Size = new System.Drawing.Size(46, 21);
            this.CmbCountrOrdTyp1.TabIndex = 74;
            // 
            // lblLine2
            // 
            this.lblLine2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblLine2.Location = new System.Drawing.Point(185, 10);
            this.lblLine2.Name = "lblLine2";
            this.lblLine2.Size = new System.Drawing.Size(1, 20);
            this.lblLine2.TabIndex = 75;
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(187, 12);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(12, 15);
            this.label17.TabIndex = 76;
            this.label17.Text = "In";
            // 
            // cmbMaxProfit
            // 
            this.cmbMaxProfit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMaxProfit.Location = new System.Drawing.Point(200, 9);
            this.cmbMaxProfit.Name = "cmbMaxProfit";
            this.cmbMaxProfit.Size = new System.Drawing.Size(70, 21);
            this.cmbMaxProfit.TabIndex = 77;
            this.cmbMaxProfit.SelectedIndexChanged += new System.EventHandler(this.cmbMaxProfit_SelectedIndexChanged);
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(271, 12);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(8, 15);
            this.label18.TabIndex = 78;
            this.label18.Text = "=";
            // 
            // txtmaxproftval
            // 
            this.txtmaxproftval.Location = new System.Drawing.Point(280, 9);
            this.txtmaxproftval.Name = "txtmaxproftval";
            this.txtmaxproftval.Size = new System.Drawing.Size(40, 20);
            this.txtmaxproftval.TabIndex = 79;
            this.txtmaxproftval.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtmaxproftval_KeyPress);
            this.txtmaxproftval.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtmaxproftval_KeyUp);
            this.txtmaxproftval.Leave += new System.EventHandler(this.txtmaxproftval_Leave);
            // 
            // lblLine3
            // 
            this.lblLine3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblLine3.Location = new System.Drawing.Point(322, 10);
            this.lblLine3.Name = "lblLine3";
            this.lblLine3.Size = new System.Drawing.Size(1, 20);
            this.lblLine3.TabIndex = 80;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(324, 12);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(26, 15);
            this.label6.TabIndex = 81;
            this.label6.Text = "Rate";
            // 
            // txtrateleg1
            // 
            this.txtrateleg1.Location = new System.Drawing.Point(351, 9);
            this.txtrateleg1.Name = "txtrateleg1";
            this.txtrateleg1.Size = new System.Drawing.Size(45, 20);
            this.txtrateleg1.TabIndex = 82;
            this.txtrateleg1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnPrice_KeyDown);
            this.txtrateleg1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckPricevalue);
            this.txtrateleg1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnPrice_KeyUp);
            this.txtrateleg1.TextChanged += new System.EventHandler(this.txtrateleg1_TextChanged);
            // 
            // lblLine4
            // 
            this.lblLine4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblLine4.Location = new System.Drawing.Point(398, 10);
            this.lblLine4.Name = "lblLine4";
            this.lblLine4.Size = new System.Drawing.Size(1, 20);
            this.lblLine4.TabIndex = 83;
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(400, 12);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(20, 15);
            this.label24.TabIndex = 84;
            this.label24.Text = "Trg";
            // 
            // txttrigrrateleg1
            // 
            this.txttrigrrateleg1.Enabled = false;
            this.txttrigrrateleg1.Location = new System.Drawing.Point(421, 9);
            this.txttrigrrateleg1.Name = "txttrigrrateleg1";
            this.txttrigrrateleg1.Size = new System.Drawing.Size(35, 20);
            this.txttrigrrateleg1.TabIndex = 85;
            // 
            // lblRemarks
            // 
            this.lblRemarks.Location = new System.Drawing.Point(3, 190);
            this.lblRemarks.Name = "lblRemarks";
            this.lblRemarks.Size = new System.Drawing.Size(50, 15);
            this.lblRemarks.TabIndex = 86;
            this.lblRemarks.Text = "Remarks";
            // 
            // txtRemarks
            // 
            this.txtRemarks.Enabled = false;
            this.txtRemarks.Location = new System.Drawing.Point(55, 187);
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.Size = new System.Drawing.Size(100, 20);
            this.txtRemarks.TabIndex = 87;
            // 
            // btnSave
            // 
            this.btnSave.Enabled = false;
            this.btnSave.Location = new System.Drawing.Point(160, 185);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(60, 23);
            this.btnSave.TabIndex = 88;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            // 
            // lblDPRValue
            // 
            this.lblDPRValue.Location = new System.Drawing.Point(225, 190);
            this.lblDPRValue.Name = "lblDPRValue";
            this.lblDPRValue.Size = new System.Drawing.Size(30, 15);
            this.lblDPRValue.TabIndex = 89;
            this.lblDPRValue.Text = "DPR";
            // 
            // lblDPRFloor
            // 
            this.lblDPRFloor.Location = new System.Drawing.Point(257, 190);
            this.lblDPRFloor.Name = "lblDPRFloor";
            this.lblDPRFloor.Size = new System.Drawing.Size(35, 15);
            this.lblDPRFloor.TabIndex = 90;
            this.lblDPRFloor.Text = "Floor";
            // 
            // lblDPRFloorVal
            // 
            this.lblDPRFloorVal.Location = new System.Drawing.Point(294, 190);
            this.lblDPRFloorVal.Name = "lblDPRFloorVal";
            this.lblDPRFloorVal.Size = new System.Drawing.Size(60, 15);
            this.lblDPRFloorVal.TabIndex = 91;
            this.lblDPRFloorVal.Text = "";
            // 
            // lblDPRCeil
            // 
            this.lblDPRCeil.Location = new System.Drawing.Point(357, 190);
            this.lblDPRCeil.Name = "lblDPRCeil";
            this.lblDPRCeil.Size = new System.Drawing.Size(30, 15);
            this.lblDPRCeil.TabIndex = 92;
            this.lblDPRCeil.Text = "Ceil";
            // 
            // lblDPRCeilVal
            // 
            this.lblDPRCeilVal.Location = new System.Drawing.Point(389, 190);
            this.lblDPRCeilVal.Name = "lblDPRCeilVal";
            this.lblDPRCeilVal.Size = new System.Drawing.Size(60, 15);
            this.lblDPRCeilVal.TabIndex = 93;
            this.lblDPRCeilVal.Text = "";
            // 
            // btnSubmit
            // 
            this.btnSubmit.Location = new System.Drawing.Point(463, 185);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(72, 23);
            this.btnSubmit.TabIndex = 94;
            this.btnSubmit.Text = "Submit";
            this.btnSubmit.UseVisualStyleBackColor = true;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(539, 185);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(72, 23);
            this.btnClear.TabIndex = 95;
            this.btnClear.Text = "Clear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(615, 185);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(72, 23);
            this.btnClose.TabIndex = 96;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // OrderSmartPlus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(706, 213);
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.Controls.Add(this.lblVenue);
            this.Controls.Add(this.cmbVenue);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.cmbProduct);
            this.Controls.Add(this.lblBSell);
            this.Controls.Add(this.cmbBuySell);
            this.Controls.Add(this.lblOrderTypes);
            this.Controls.Add(this.cmbOrderType);
            this.Controls.Add(this.lblInstType);
            this.Controls.Add(this.cmbInstType);
            this.Controls.Add(this.lblSymbol);
            this.Controls.Add(this.cmbSymbol);
            this.Controls.Add(this.lblSeries);
            this.Controls.Add(this.cmbSeries);
            this.Controls.Add(this.lblExpDate);
            this.Controls.Add(this.cmbDate);
            this.Controls.Add(this.StrikePrice);
            this.Controls.Add(this.cmbStrike);
            this.Controls.Add(this.lblOptType);
            this.Controls.Add(this.cmbOptType);
            this.Controls.Add(this.lblQty);
            this.Controls.Add(this.txtQty);
            this.Controls.Add(this.lblLot);
            this.Controls.Add(this.txtLot);
            this.Controls.Add(this.lblPrice);
            this.Controls.Add(this.txtPrice);
            this.Controls.Add(this.lblTrigger);
            this.Controls.Add(this.txtTriggerPrice);
            this.Controls.Add(this.lblPriceCond);
            this.Controls.Add(this.cmbPriceCond);
            this.Controls.Add(this.lblClientID);
            this.Controls.Add(this.txtClientId);
            this.Controls.Add(this.lblPartID);
            this.Controls.Add(this.txtPartiID);
            this.Controls.Add(this.lblClientType);
            this.Controls.Add(this.cmbClientType);
            this.Controls.Add(this.lblTimeCond);
            this.Controls.Add(this.cmbTimeCond);
            this.Controls.Add(this.chkIOC);
            this.Controls.Add(this.chkAnyWhere);
            this.Controls.Add(this.chkDNC);
            this.Controls.Add(this.lblInsType);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.gBoxBuySell);
            this.Controls.Add(this.lblBuySell);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lblRemarks);
            this.Controls.Add(this.txtRemarks);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.lblDPRValue);
            this.Controls.Add(this.lblDPRFloor);
            this.Controls.Add(this.lblDPRFloorVal);
            this.Controls.Add(this.lblDPRCeil);
            this.Controls.Add(this.lblDPRCeilVal);
            this.Controls.Add(this.btnSubmit);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.tsOrderForm);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OrderSmartPlus";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Smart Plus Order";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OrderSmartPlus_KeyDown);
            this.tsOrderForm.ResumeLayout(false);
            this.tsOrderForm.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.gBoxBuySell.ResumeLayout(false);
            this.gBoxBuySell.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
