namespace Trading
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Drawing;
    using System.Data;
    using System.Windows.Forms;
    using System.ComponentModel;

    using C1.Win.C1Command;
    using C1.Win.C1FlexGrid;

    #endregion



    public partial class GroupOrder : Form
    {







        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GroupOrder));
            this.panelgroupOrderTop = new System.Windows.Forms.Panel();
            this.gbxOrderform = new System.Windows.Forms.GroupBox();
            this.dateTimePickerFrom = new System.Windows.Forms.DateTimePicker();
            this.lbldate = new System.Windows.Forms.Label();
            this.txtDiscQty = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cmbGroup = new System.Windows.Forms.ComboBox();
            this.cmbNseScripCode = new System.Windows.Forms.ComboBox();
            this.cmbBseScripCode = new System.Windows.Forms.ComboBox();
            this.cmbNseSymbol = new System.Windows.Forms.ComboBox();
            this.cmbBseSymbol = new System.Windows.Forms.ComboBox();
            this.lblExchange = new System.Windows.Forms.Label();
            this.cmbExchange = new System.Windows.Forms.ComboBox();
            this.cmbScripcode = new System.Windows.Forms.ComboBox();
            this.lblCode = new System.Windows.Forms.Label();
            this.lblLot = new System.Windows.Forms.Label();
            this.txtLot = new System.Windows.Forms.TextBox();
            this.cmbStrike = new System.Windows.Forms.ComboBox();
            this.cmbDate = new System.Windows.Forms.ComboBox();
            this.cmbInstType = new System.Windows.Forms.ComboBox();
            this.cmbOptType = new System.Windows.Forms.ComboBox();
            this.lblOptType = new System.Windows.Forms.Label();
            this.StrikePrice = new System.Windows.Forms.Label();
            this.lblExpDate = new System.Windows.Forms.Label();
            this.lblInstType = new System.Windows.Forms.Label();
            this.cmbSeries = new System.Windows.Forms.ComboBox();
            this.txtTriggerPrice = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtQty = new System.Windows.Forms.TextBox();
            this.cmbPriceCond = new System.Windows.Forms.ComboBox();
            this.cmbTimeCond = new System.Windows.Forms.ComboBox();
            this.cmbProduct = new System.Windows.Forms.ComboBox();
            this.cmbSymbol = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtPrice = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.btnQuery = new System.Windows.Forms.Button();
            this.btnGenerate = new System.Windows.Forms.Button();
            this.lblGroup = new System.Windows.Forms.Label();
            this.gpGroupOder = new System.Windows.Forms.GroupBox();
            this.rdGroupCancel = new System.Windows.Forms.RadioButton();
            this.rdGroupNew = new System.Windows.Forms.RadioButton();
            this.rdGroupModify = new System.Windows.Forms.RadioButton();
            this.gpBuySell = new System.Windows.Forms.GroupBox();
            this.GrouprdbtnAll = new System.Windows.Forms.RadioButton();
            this.GrouprdbtnBuy = new System.Windows.Forms.RadioButton();
            this.GrouprdbtnSell = new System.Windows.Forms.RadioButton();
            this.panelgroupOrderCenter = new System.Windows.Forms.Panel();

            this.fgcGroupClients = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.contextMnuOrderStatus = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMnuView = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMnuALL = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMnuEXE = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMnuPEND = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMnuCAN = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMnuCONF = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMnuREJ = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMnuOPEN = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMnuPEXE = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMnuPEXECAN = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMNUSE = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMnuSOTR = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMnuCLBV = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMnuPECLBV = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.fieldChooserToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.colorFontSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveColumnSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();

            this.panelGroupOrderBottom = new System.Windows.Forms.Panel();
            this.chkCheckAll = new System.Windows.Forms.CheckBox();
            this.btnGroupClear = new System.Windows.Forms.Button();
            this.btnGroupSubmit = new System.Windows.Forms.Button();
            this.panelgroupOrderTop.SuspendLayout();
            this.gbxOrderform.SuspendLayout();
            this.gpGroupOder.SuspendLayout();
            this.gpBuySell.SuspendLayout();
            this.panelgroupOrderCenter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcGroupClients)).BeginInit();
            this.contextMnuOrderStatus.SuspendLayout();
            this.panelGroupOrderBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelgroupOrderTop
            // 
            this.panelgroupOrderTop.Controls.Add(this.gbxOrderform);
            this.panelgroupOrderTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelgroupOrderTop.Location = new System.Drawing.Point(0, 0);
            this.panelgroupOrderTop.Name = "panelgroupOrderTop";
            this.panelgroupOrderTop.Size = new System.Drawing.Size(896, 88);
            this.panelgroupOrderTop.TabIndex = 0;
            // 
            // gbxOrderform
            // 
            this.gbxOrderform.BackColor = System.Drawing.Color.SteelBlue;
            this.gbxOrderform.Controls.Add(this.dateTimePickerFrom);
            this.gbxOrderform.Controls.Add(this.lbldate);
            this.gbxOrderform.Controls.Add(this.txtDiscQty);
            this.gbxOrderform.Controls.Add(this.label10);
            this.gbxOrderform.Controls.Add(this.cmbGroup);
            this.gbxOrderform.Controls.Add(this.cmbNseScripCode);
            this.gbxOrderform.Controls.Add(this.cmbBseScripCode);
            this.gbxOrderform.Controls.Add(this.cmbNseSymbol);
            this.gbxOrderform.Controls.Add(this.cmbBseSymbol);
            this.gbxOrderform.Controls.Add(this.lblExchange);
            this.gbxOrderform.Controls.Add(this.cmbExchange);
            this.gbxOrderform.Controls.Add(this.cmbScripcode);
            this.gbxOrderform.Controls.Add(this.lblCode);
            this.gbxOrderform.Controls.Add(this.lblLot);
            this.gbxOrderform.Controls.Add(this.txtLot);
            this.gbxOrderform.Controls.Add(this.cmbStrike);
            this.gbxOrderform.Controls.Add(this.cmbDate);
            this.gbxOrderform.Controls.Add(this.cmbInstType);
            this.gbxOrderform.Controls.Add(this.cmbOptType);
            this.gbxOrderform.Controls.Add(this.lblOptType);
            this.gbxOrderform.Controls.Add(this.StrikePrice);
            this.gbxOrderform.Controls.Add(this.lblExpDate);
            this.gbxOrderform.Controls.Add(this.lblInstType);
            this.gbxOrderform.Controls.Add(this.cmbSeries);
            this.gbxOrderform.Controls.Add(this.txtTriggerPrice);
            this.gbxOrderform.Controls.Add(this.label5);
            this.gbxOrderform.Controls.Add(this.txtQty);
            this.gbxOrderform.Controls.Add(this.cmbPriceCond);
            this.gbxOrderform.Controls.Add(this.cmbTimeCond);
            this.gbxOrderform.Controls.Add(this.cmbProduct);
            this.gbxOrderform.Controls.Add(this.cmbSymbol);
            this.gbxOrderform.Controls.Add(this.label15);
            this.gbxOrderform.Controls.Add(this.label3);
            this.gbxOrderform.Controls.Add(this.label4);
            this.gbxOrderform.Controls.Add(this.txtPrice);
            this.gbxOrderform.Controls.Add(this.label11);
            this.gbxOrderform.Controls.Add(this.label14);
            this.gbxOrderform.Controls.Add(this.label12);
            this.gbxOrderform.Controls.Add(this.label13);
            this.gbxOrderform.Controls.Add(this.btnQuery);
            this.gbxOrderform.Controls.Add(this.btnGenerate);
            this.gbxOrderform.Controls.Add(this.lblGroup);
            this.gbxOrderform.Controls.Add(this.gpGroupOder);
            this.gbxOrderform.Controls.Add(this.gpBuySell);
            this.gbxOrderform.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbxOrderform.Location = new System.Drawing.Point(0, 0);
            this.gbxOrderform.Name = "gbxOrderform";
            this.gbxOrderform.Size = new System.Drawing.Size(896, 88);
            this.gbxOrderform.TabIndex = 1;
            this.gbxOrderform.TabStop = false;
            // 
            // dateTimePickerFrom
            // 
            this.dateTimePickerFrom.CustomFormat = "dd-MM-yyyy";
            this.dateTimePickerFrom.Enabled = false;
            this.dateTimePickerFrom.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateTimePickerFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerFrom.Location = new System.Drawing.Point(621, 63);
            this.dateTimePickerFrom.Name = "dateTimePickerFrom";
            this.dateTimePickerFrom.Size = new System.Drawing.Size(76, 21);
            this.dateTimePickerFrom.TabIndex = 45;
            // 
            // lbldate
            // 
            this.lbldate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbldate.ForeColor = System.Drawing.Color.White;
            this.lbldate.Location = new System.Drawing.Point(623, 50);
            this.lbldate.MinimumSize = new System.Drawing.Size(61, 13);
            this.lbldate.Name = "lbldate";
            this.lbldate.Size = new System.Drawing.Size(61, 13);
            this.lbldate.TabIndex = 44;
            this.lbldate.Text = "Date";
            // 
            // txtDiscQty
            // 
            this.txtDiscQty.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDiscQty.Location = new System.Drawing.Point(291, 63);
            this.txtDiscQty.MaxLength = 10;
            this.txtDiscQty.Name = "txtDiscQty";
            this.txtDiscQty.Size = new System.Drawing.Size(70, 21);
            this.txtDiscQty.TabIndex = 37;
            this.txtDiscQty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.discqty_keypress);
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = System.Drawing.Color.White;
            this.label10.Location = new System.Drawing.Point(291, 50);
            this.label10.MinimumSize = new System.Drawing.Size(47, 13);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(59, 13);
            this.label10.TabIndex = 36;
            this.label10.Text = "Disc Qty";
            // 
            // cmbGroup
            // 
            this.cmbGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroup.FormattingEnabled = true;
            this.cmbGroup.Location = new System.Drawing.Point(217, 63);
            this.cmbGroup.Name = "cmbGroup";
            this.cmbGroup.Size = new System.Drawing.Size(69, 21);
            this.cmbGroup.TabIndex = 35;
            // 
            // cmbNseScripCode
            // 
            this.cmbNseScripCode.Enabled = false;
            this.cmbNseScripCode.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbNseScripCode.FormattingEnabled = true;
            this.cmbNseScripCode.Location = new System.Drawing.Point(364, 27);
            this.cmbNseScripCode.Name = "cmbNseScripCode";
            this.cmbNseScripCode.Size = new System.Drawing.Size(70, 21);
            this.cmbNseScripCode.TabIndex = 15;
            this.cmbNseScripCode.SelectedIndexChanged += new System.EventHandler(this.cmbNseScripCode_SelectedIndexChanged);
            this.cmbNseScripCode.Leave += new System.EventHandler(this.Combo_Leave);
            this.cmbNseScripCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbScripcode_KeyPress);
            this.cmbNseScripCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbNseScripCode_KeyDown);
            // 
            // cmbBseScripCode
            // 
            this.cmbBseScripCode.Enabled = false;
            this.cmbBseScripCode.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbBseScripCode.FormattingEnabled = true;
            this.cmbBseScripCode.Location = new System.Drawing.Point(364, 27);
            this.cmbBseScripCode.Name = "cmbBseScripCode";
            this.cmbBseScripCode.Size = new System.Drawing.Size(70, 21);
            this.cmbBseScripCode.TabIndex = 10;
            this.cmbBseScripCode.SelectedIndexChanged += new System.EventHandler(this.cmbBseScripCode_SelectedIndexChanged);
            this.cmbBseScripCode.Leave += new System.EventHandler(this.Combo_Leave);
            this.cmbBseScripCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbScripcode_KeyPress);
            this.cmbBseScripCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbBseScripCode_KeyDown);
            // 
            // cmbNseSymbol
            // 
            this.cmbNseSymbol.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbNseSymbol.FormattingEnabled = true;
            this.cmbNseSymbol.Location = new System.Drawing.Point(438, 27);
            this.cmbNseSymbol.Name = "cmbNseSymbol";
            this.cmbNseSymbol.Size = new System.Drawing.Size(90, 21);
            this.cmbNseSymbol.TabIndex = 17;
            this.cmbNseSymbol.SelectionChangeCommitted += new System.EventHandler(this.cmbNseSymbol_SelectionChangeCommitted);
            this.cmbNseSymbol.SelectedIndexChanged += new System.EventHandler(this.cmbNseSymbol_SelectedIndexChanged);
            this.cmbNseSymbol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbNseSymbol_KeyDown);
            this.cmbNseSymbol.TextChanged += new System.EventHandler(this.cmbSymbol_TextChanged);
            // 
            // cmbBseSymbol
            // 
            this.cmbBseSymbol.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbBseSymbol.FormattingEnabled = true;
            this.cmbBseSymbol.Location = new System.Drawing.Point(438, 27);
            this.cmbBseSymbol.Name = "cmbBseSymbol";
            this.cmbBseSymbol.Size = new System.Drawing.Size(90, 21);
            this.cmbBseSymbol.TabIndex = 18;
            this.cmbBseSymbol.SelectionChangeCommitted += new System.EventHandler(this.cmbBseSymbol_SelectionChangeCommitted);
            this.cmbBseSymbol.SelectedIndexChanged += new System.EventHandler(this.cmbBseSymbol_SelectedIndexChanged);
            this.cmbBseSymbol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbBseSymbol_KeyDown);
            this.cmbBseSymbol.TextChanged += new System.EventHandler(this.cmbSymbol_TextChanged);
            // 
            // lblExchange
            // 
            this.lblExchange.ForeColor = System.Drawing.Color.White;
            this.lblExchange.Location = new System.Drawing.Point(144, 12);
            this.lblExchange.MinimumSize = new System.Drawing.Size(37, 13);
            this.lblExchange.Name = "lblExchange";
            this.lblExchange.Size = new System.Drawing.Size(69, 13);
            this.lblExchange.TabIndex = 8;
            this.lblExchange.Text = "Exchange";
            // 
            // cmbExchange
            // 
            this.cmbExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExchange.FormattingEnabled = true;
            this.cmbExchange.Location = new System.Drawing.Point(144, 27);
            this.cmbExchange.Name = "cmbExchange";
            this.cmbExchange.Size = new System.Drawing.Size(69, 21);
            this.cmbExchange.TabIndex = 9;
            this.cmbExchange.SelectedIndexChanged += new System.EventHandler(this.cmbExchange_SelectionChangeCommitted);
            this.cmbExchange.Leave += new System.EventHandler(this.cmbExchange_Leave);
            this.cmbExchange.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbExchange_KeyDown);
            // 
            // cmbScripcode
            // 
            this.cmbScripcode.Enabled = false;
            this.cmbScripcode.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbScripcode.FormattingEnabled = true;
            this.cmbScripcode.Location = new System.Drawing.Point(364, 27);
            this.cmbScripcode.Name = "cmbScripcode";
            this.cmbScripcode.Size = new System.Drawing.Size(70, 21);
            this.cmbScripcode.TabIndex = 10;
            this.cmbScripcode.SelectedIndexChanged += new System.EventHandler(this.cmbScripcode_SelectedIndexChanged);
            this.cmbScripcode.Leave += new System.EventHandler(this.Combo_Leave);
            this.cmbScripcode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbScripcode_KeyPress);
            this.cmbScripcode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbScripcode_KeyDown);
            // 
            // lblCode
            // 
            this.lblCode.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCode.ForeColor = System.Drawing.Color.White;
            this.lblCode.Location = new System.Drawing.Point(364, 12);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(59, 13);
            this.lblCode.TabIndex = 14;
            this.lblCode.Text = "Code";
            // 
            // lblLot
            // 
            this.lblLot.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLot.ForeColor = System.Drawing.Color.White;
            this.lblLot.Location = new System.Drawing.Point(765, 12);
            this.lblLot.Name = "lblLot";
            this.lblLot.Size = new System.Drawing.Size(44, 13);
            this.lblLot.TabIndex = 28;
            this.lblLot.Text = "Lot(s)";
            // 
            // txtLot
            // 
            this.txtLot.Enabled = false;
            this.txtLot.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLot.Location = new System.Drawing.Point(765, 27);
            this.txtLot.MaxLength = 10;
            this.txtLot.Name = "txtLot";
            this.txtLot.Size = new System.Drawing.Size(61, 21);
            this.txtLot.TabIndex = 29;
            this.txtLot.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtLot_KeyDown);
            this.txtLot.Leave += new System.EventHandler(this.lotLeave);
            this.txtLot.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckQtyvalue);
            this.txtLot.Enter += new System.EventHandler(this.txtLot_Enter);
            // 
            // cmbStrike
            // 
            this.cmbStrike.DropDownHeight = 144;
            this.cmbStrike.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStrike.Enabled = false;
            this.cmbStrike.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbStrike.FormattingEnabled = true;
            this.cmbStrike.IntegralHeight = false;
            this.cmbStrike.Location = new System.Drawing.Point(621, 27);
            this.cmbStrike.MaxDropDownItems = 5;
            this.cmbStrike.Name = "cmbStrike";
            this.cmbStrike.Size = new System.Drawing.Size(76, 21);
            this.cmbStrike.TabIndex = 25;
            this.cmbStrike.SelectedIndexChanged += new System.EventHandler(this.cmbStrike_SelectedIndexChanged);
            this.cmbStrike.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbStrike_KeyPress);
            this.cmbStrike.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbStrike_KeyDown);
            // 
            // cmbDate
            // 
            this.cmbDate.DropDownHeight = 144;
            this.cmbDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbDate.FormattingEnabled = true;
            this.cmbDate.IntegralHeight = false;
            this.cmbDate.Location = new System.Drawing.Point(532, 27);
            this.cmbDate.MaxDropDownItems = 5;
            this.cmbDate.Name = "cmbDate";
            this.cmbDate.Size = new System.Drawing.Size(85, 21);
            this.cmbDate.TabIndex = 22;
            this.cmbDate.SelectionChangeCommitted += new System.EventHandler(this.cmbDate_SelectionChangeCommitted);
            this.cmbDate.SelectedIndexChanged += new System.EventHandler(this.cmbDate_SelectedIndexChanged);
            this.cmbDate.Leave += new System.EventHandler(this.cmbDate_Leave);
            this.cmbDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbDate_KeyDown);
            // 
            // cmbInstType
            // 
            this.cmbInstType.DropDownHeight = 144;
            this.cmbInstType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInstType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbInstType.FormattingEnabled = true;
            this.cmbInstType.IntegralHeight = false;
            this.cmbInstType.Location = new System.Drawing.Point(291, 27);
            this.cmbInstType.MaxDropDownItems = 5;
            this.cmbInstType.Name = "cmbInstType";
            this.cmbInstType.Size = new System.Drawing.Size(70, 21);
            this.cmbInstType.TabIndex = 13;
            this.cmbInstType.SelectionChangeCommitted += new System.EventHandler(this.cmbInstType_SelectionChangeCommitted);
            this.cmbInstType.SelectedIndexChanged += new System.EventHandler(this.cmbInstType_SelectedIndexChanged);
            this.cmbInstType.Leave += new System.EventHandler(this.cmbInstType_Leave);
            this.cmbInstType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbInstType_KeyDown);
            // 
            // cmbOptType
            // 
            this.cmbOptType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOptType.Enabled = false;
            this.cmbOptType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbOptType.FormattingEnabled = true;
            this.cmbOptType.Location = new System.Drawing.Point(701, 27);
            this.cmbOptType.Name = "cmbOptType";
            this.cmbOptType.Size = new System.Drawing.Size(60, 21);
            this.cmbOptType.TabIndex = 27;
            this.cmbOptType.SelectedIndexChanged += new System.EventHandler(this.cmbOptType_SelectedIndexChanged);
            // 
            // lblOptType
            // 
            this.lblOptType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOptType.ForeColor = System.Drawing.Color.White;
            this.lblOptType.Location = new System.Drawing.Point(701, 12);
            this.lblOptType.Name = "lblOptType";
            this.lblOptType.Size = new System.Drawing.Size(53, 13);
            this.lblOptType.TabIndex = 26;
            this.lblOptType.Text = "Opt.Type";
            // 
            // StrikePrice
            // 
            this.StrikePrice.AutoSize = true;
            this.StrikePrice.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StrikePrice.ForeColor = System.Drawing.Color.White;
            this.StrikePrice.Location = new System.Drawing.Point(621, 12);
            this.StrikePrice.Name = "StrikePrice";
            this.StrikePrice.Size = new System.Drawing.Size(60, 13);
            this.StrikePrice.TabIndex = 24;
            this.StrikePrice.Text = "Strike Price";
            // 
            // lblExpDate
            // 
            this.lblExpDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExpDate.ForeColor = System.Drawing.Color.White;
            this.lblExpDate.Location = new System.Drawing.Point(532, 12);
            this.lblExpDate.Name = "lblExpDate";
            this.lblExpDate.Size = new System.Drawing.Size(62, 13);
            this.lblExpDate.TabIndex = 20;
            this.lblExpDate.Text = "Exp.Date";
            // 
            // lblInstType
            // 
            this.lblInstType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInstType.ForeColor = System.Drawing.Color.White;
            this.lblInstType.Location = new System.Drawing.Point(291, 12);
            this.lblInstType.Name = "lblInstType";
            this.lblInstType.Size = new System.Drawing.Size(70, 13);
            this.lblInstType.TabIndex = 12;
            this.lblInstType.Text = "Inst.Type";
            // 
            // cmbSeries
            // 
            this.cmbSeries.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSeries.FormattingEnabled = true;
            this.cmbSeries.Location = new System.Drawing.Point(532, 27);
            this.cmbSeries.Name = "cmbSeries";
            this.cmbSeries.Size = new System.Drawing.Size(85, 21);
            this.cmbSeries.TabIndex = 23;
            this.cmbSeries.SelectedIndexChanged += new System.EventHandler(this.cmbSeries_SelectedIndexChanged);
            this.cmbSeries.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbSeries_KeyDown);
            // 
            // txtTriggerPrice
            // 
            this.txtTriggerPrice.Enabled = false;
            this.txtTriggerPrice.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTriggerPrice.Location = new System.Drawing.Point(364, 63);
            this.txtTriggerPrice.MaxLength = 10;
            this.txtTriggerPrice.Name = "txtTriggerPrice";
            this.txtTriggerPrice.Size = new System.Drawing.Size(70, 21);
            this.txtTriggerPrice.TabIndex = 39;
            this.txtTriggerPrice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnPrice_KeyDown);
            this.txtTriggerPrice.Leave += new System.EventHandler(this.txtPrice_Leave);
            this.txtTriggerPrice.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnPrice_KeyUp);
            this.txtTriggerPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckPricevalue);
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(364, 50);
            this.label5.MinimumSize = new System.Drawing.Size(67, 13);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(67, 13);
            this.label5.TabIndex = 38;
            this.label5.Text = "Trigger Price";
            // 
            // txtQty
            // 
            this.txtQty.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtQty.Location = new System.Drawing.Point(830, 27);
            this.txtQty.MaxLength = 10;
            this.txtQty.MinimumSize = new System.Drawing.Size(59, 21);
            this.txtQty.Name = "txtQty";
            this.txtQty.Size = new System.Drawing.Size(62, 21);
            this.txtQty.TabIndex = 31;
            this.txtQty.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtLot_KeyDown);
            this.txtQty.Leave += new System.EventHandler(this.qtyLeave);
            this.txtQty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckQtyvalue);
            this.txtQty.Enter += new System.EventHandler(this.txtQty_Enter);
            // 
            // cmbPriceCond
            // 
            this.cmbPriceCond.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPriceCond.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbPriceCond.FormattingEnabled = true;
            this.cmbPriceCond.Location = new System.Drawing.Point(217, 27);
            this.cmbPriceCond.Name = "cmbPriceCond";
            this.cmbPriceCond.Size = new System.Drawing.Size(69, 21);
            this.cmbPriceCond.TabIndex = 11;
            this.cmbPriceCond.SelectedIndexChanged += new System.EventHandler(this.OnPriceCondSelectedValue_Change);
            // 
            // cmbTimeCond
            // 
            this.cmbTimeCond.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTimeCond.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbTimeCond.FormattingEnabled = true;
            this.cmbTimeCond.Location = new System.Drawing.Point(532, 63);
            this.cmbTimeCond.Name = "cmbTimeCond";
            this.cmbTimeCond.Size = new System.Drawing.Size(85, 21);
            this.cmbTimeCond.TabIndex = 43;
            this.cmbTimeCond.SelectedIndexChanged += new System.EventHandler(this.Timecond_selectedIndexchanged);
            // 
            // cmbProduct
            // 
            this.cmbProduct.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbProduct.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmbProduct.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbProduct.FormattingEnabled = true;
            this.cmbProduct.Location = new System.Drawing.Point(438, 63);
            this.cmbProduct.Name = "cmbProduct";
            this.cmbProduct.Size = new System.Drawing.Size(90, 21);
            this.cmbProduct.TabIndex = 41;
            // 
            // cmbSymbol
            // 
            this.cmbSymbol.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSymbol.FormattingEnabled = true;
            this.cmbSymbol.Location = new System.Drawing.Point(438, 27);
            this.cmbSymbol.Name = "cmbSymbol";
            this.cmbSymbol.Size = new System.Drawing.Size(90, 21);
            this.cmbSymbol.TabIndex = 19;
            this.cmbSymbol.SelectionChangeCommitted += new System.EventHandler(this.cmbSymbol_SelectionChangeCommitted);
            this.cmbSymbol.SelectedIndexChanged += new System.EventHandler(this.cmbSymbol_SelectedIndexChanged);
            this.cmbSymbol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbSymbol_KeyDown);
            this.cmbSymbol.TextChanged += new System.EventHandler(this.cmbSymbol_TextChanged);
            // 
            // label15
            // 
            this.label15.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.ForeColor = System.Drawing.Color.White;
            this.label15.Location = new System.Drawing.Point(534, 50);
            this.label15.MinimumSize = new System.Drawing.Size(61, 13);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(68, 13);
            this.label15.TabIndex = 42;
            this.label15.Text = "Time Cond.";
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(146, 50);
            this.label3.MinimumSize = new System.Drawing.Size(30, 13);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(57, 13);
            this.label3.TabIndex = 32;
            this.label3.Text = "Price";
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(830, 12);
            this.label4.MinimumSize = new System.Drawing.Size(25, 13);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 13);
            this.label4.TabIndex = 30;
            this.label4.Text = "Qty";
            // 
            // txtPrice
            // 
            this.txtPrice.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPrice.Location = new System.Drawing.Point(146, 63);
            this.txtPrice.MaxLength = 10;
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Size = new System.Drawing.Size(67, 21);
            this.txtPrice.TabIndex = 33;
            this.txtPrice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnPrice_KeyDown);
            this.txtPrice.Leave += new System.EventHandler(this.txtPrice_Leave);
            this.txtPrice.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnPrice_KeyUp);
            this.txtPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckPricevalue);
            // 
            // label11
            // 
            this.label11.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = System.Drawing.Color.White;
            this.label11.Location = new System.Drawing.Point(438, 50);
            this.label11.MinimumSize = new System.Drawing.Size(44, 13);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(79, 13);
            this.label11.TabIndex = 40;
            this.label11.Text = "Product";
            // 
            // label14
            // 
            this.label14.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.ForeColor = System.Drawing.Color.White;
            this.label14.Location = new System.Drawing.Point(217, 12);
            this.label14.MinimumSize = new System.Drawing.Size(62, 13);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(63, 13);
            this.label14.TabIndex = 10;
            this.label14.Text = "Price Cond.";
            // 
            // label12
            // 
            this.label12.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.ForeColor = System.Drawing.Color.White;
            this.label12.Location = new System.Drawing.Point(438, 12);
            this.label12.MinimumSize = new System.Drawing.Size(41, 13);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(82, 13);
            this.label12.TabIndex = 16;
            this.label12.Text = "Symbol";
            // 
            // label13
            // 
            this.label13.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.ForeColor = System.Drawing.Color.White;
            this.label13.Location = new System.Drawing.Point(532, 12);
            this.label13.MinimumSize = new System.Drawing.Size(36, 13);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(58, 13);
            this.label13.TabIndex = 21;
            this.label13.Text = "Series";
            // 
            // btnQuery
            // 
            this.btnQuery.BackColor = System.Drawing.SystemColors.Control;
            this.btnQuery.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnQuery.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnQuery.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnQuery.Location = new System.Drawing.Point(765, 63);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(61, 21);
            this.btnQuery.TabIndex = 46;
            this.btnQuery.Text = "&Query";
            this.btnQuery.UseVisualStyleBackColor = false;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // btnGenerate
            // 
            this.btnGenerate.BackColor = System.Drawing.SystemColors.Control;
            this.btnGenerate.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnGenerate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGenerate.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnGenerate.Location = new System.Drawing.Point(831, 63);
            this.btnGenerate.Name = "btnGenerate";
            this.btnGenerate.Size = new System.Drawing.Size(61, 21);
            this.btnGenerate.TabIndex = 47;
            this.btnGenerate.Text = "&Generate";
            this.btnGenerate.UseVisualStyleBackColor = false;
            this.btnGenerate.Click += new System.EventHandler(this.btnGenerate_Click);
            // 
            // lblGroup
            // 
            this.lblGroup.AutoSize = true;
            this.lblGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGroup.ForeColor = System.Drawing.Color.White;
            this.lblGroup.Location = new System.Drawing.Point(217, 50);
            this.lblGroup.Name = "lblGroup";
            this.lblGroup.Size = new System.Drawing.Size(36, 13);
            this.lblGroup.TabIndex = 34;
            this.lblGroup.Text = "Group";
            // 
            // gpGroupOder
            // 
            this.gpGroupOder.Controls.Add(this.rdGroupCancel);
            this.gpGroupOder.Controls.Add(this.rdGroupNew);
            this.gpGroupOder.Controls.Add(this.rdGroupModify);
            this.gpGroupOder.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gpGroupOder.Location = new System.Drawing.Point(74, 9);
            this.gpGroupOder.Name = "gpGroupOder";
            this.gpGroupOder.Size = new System.Drawing.Size(66, 73);
            this.gpGroupOder.TabIndex = 4;
            this.gpGroupOder.TabStop = false;
            // 
            // rdGroupCancel
            // 
            this.rdGroupCancel.AutoSize = true;
            this.rdGroupCancel.ForeColor = System.Drawing.Color.White;
            this.rdGroupCancel.Location = new System.Drawing.Point(3, 50);
            this.rdGroupCancel.Name = "rdGroupCancel";
            this.rdGroupCancel.Size = new System.Drawing.Size(57, 17);
            this.rdGroupCancel.TabIndex = 7;
            this.rdGroupCancel.TabStop = true;
            this.rdGroupCancel.Text = "Cancel";
            this.rdGroupCancel.UseVisualStyleBackColor = true;
            this.rdGroupCancel.CheckedChanged += new System.EventHandler(this.rdGroup_CheckedChanged);
            // 
            // rdGroupNew
            // 
            this.rdGroupNew.AutoSize = true;
            this.rdGroupNew.Checked = true;
            this.rdGroupNew.ForeColor = System.Drawing.Color.White;
            this.rdGroupNew.Location = new System.Drawing.Point(3, 12);
            this.rdGroupNew.Name = "rdGroupNew";
            this.rdGroupNew.Size = new System.Drawing.Size(46, 17);
            this.rdGroupNew.TabIndex = 5;
            this.rdGroupNew.TabStop = true;
            this.rdGroupNew.Text = "New";
            this.rdGroupNew.UseVisualStyleBackColor = true;
            this.rdGroupNew.CheckedChanged += new System.EventHandler(this.rdGroup_CheckedChanged);
            // 
            // rdGroupModify
            // 
            this.rdGroupModify.AutoSize = true;
            this.rdGroupModify.ForeColor = System.Drawing.Color.White;
            this.rdGroupModify.Location = new System.Drawing.Point(3, 31);
            this.rdGroupModify.Name = "rdGroupModify";
            this.rdGroupModify.Size = new System.Drawing.Size(57, 17);
            this.rdGroupModify.TabIndex = 6;
            this.rdGroupModify.TabStop = true;
            this.rdGroupModify.Text = "Modify";
            this.rdGroupModify.UseVisualStyleBackColor = true;
            this.rdGroupModify.CheckedChanged += new System.EventHandler(this.rdGroup_CheckedChanged);
            // 
            // gpBuySell
            // 
            this.gpBuySell.Controls.Add(this.GrouprdbtnAll);
            this.gpBuySell.Controls.Add(this.GrouprdbtnBuy);
            this.gpBuySell.Controls.Add(this.GrouprdbtnSell);
            this.gpBuySell.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gpBuySell.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gpBuySell.Location = new System.Drawing.Point(7, 9);
            this.gpBuySell.Name = "gpBuySell";
            this.gpBuySell.Size = new System.Drawing.Size(62, 73);
            this.gpBuySell.TabIndex = 0;
            this.gpBuySell.TabStop = false;
            this.gpBuySell.Text = "Buy/Sell";
            // 
            // GrouprdbtnAll
            // 
            this.GrouprdbtnAll.AutoSize = true;
            this.GrouprdbtnAll.ForeColor = System.Drawing.Color.White;
            this.GrouprdbtnAll.Location = new System.Drawing.Point(3, 50);
            this.GrouprdbtnAll.Name = "GrouprdbtnAll";
            this.GrouprdbtnAll.Size = new System.Drawing.Size(36, 17);
            this.GrouprdbtnAll.TabIndex = 4;
            this.GrouprdbtnAll.TabStop = true;
            this.GrouprdbtnAll.Text = "All";
            this.GrouprdbtnAll.UseVisualStyleBackColor = true;
            this.GrouprdbtnAll.CheckedChanged += new System.EventHandler(this.rdGroupbtnBuySell_CheckedChanged);
            // 
            // GrouprdbtnBuy
            // 
            this.GrouprdbtnBuy.AutoSize = true;
            this.GrouprdbtnBuy.Checked = true;
            this.GrouprdbtnBuy.ForeColor = System.Drawing.Color.White;
            this.GrouprdbtnBuy.Location = new System.Drawing.Point(3, 12);
            this.GrouprdbtnBuy.Name = "GrouprdbtnBuy";
            this.GrouprdbtnBuy.Size = new System.Drawing.Size(43, 17);
            this.GrouprdbtnBuy.TabIndex = 2;
            this.GrouprdbtnBuy.TabStop = true;
            this.GrouprdbtnBuy.Text = "Buy";
            this.GrouprdbtnBuy.UseVisualStyleBackColor = true;
            this.GrouprdbtnBuy.CheckedChanged += new System.EventHandler(this.rdGroupbtnBuySell_CheckedChanged);
            // 
            // GrouprdbtnSell
            // 
            this.GrouprdbtnSell.AutoSize = true;
            this.GrouprdbtnSell.ForeColor = System.Drawing.Color.White;
            this.GrouprdbtnSell.Location = new System.Drawing.Point(3, 31);
            this.GrouprdbtnSell.Name = "GrouprdbtnSell";
            this.GrouprdbtnSell.Size = new System.Drawing.Size(41, 17);
            this.GrouprdbtnSell.TabIndex = 3;
            this.GrouprdbtnSell.TabStop = true;
            this.GrouprdbtnSell.Text = "Sell";
            this.GrouprdbtnSell.UseVisualStyleBackColor = true;
            this.GrouprdbtnSell.CheckedChanged += new System.EventHandler(this.rdGroupbtnBuySell_CheckedChanged);
            // 
            // panelgroupOrderCenter
            // 
            this.panelgroupOrderCenter.Controls.Add(this.fgcGroupClients);

            this.panelgroupOrderCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelgroupOrderCenter.Location = new System.Drawing.Point(0, 88);
            this.panelgroupOrderCenter.Name = "panelgroupOrderCenter";
            this.panelgroupOrderCenter.Size = new System.Drawing.Size(896, 230);
            this.panelgroupOrderCenter.TabIndex = 1;
            // 
            // fgcGroupClients
            // 
            this.fgcGroupClients.AutoResize = false;
            this.fgcGroupClients.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.fgcGroupClients.BackColorBkg = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.fgcGroupClients.BackColorFixed = System.Drawing.Color.DarkGray;
            this.fgcGroupClients.BackColorSel = System.Drawing.Color.LightGreen;
            this.fgcGroupClients.Cols = 51;
            this.fgcGroupClients.ColumnInfo = resources.GetString("fgcGroupClients.ColumnInfo");
            this.fgcGroupClients.ContextMenuStrip = this.contextMnuOrderStatus;
            this.fgcGroupClients.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fgcGroupClients.Editable = C1.Win.C1FlexGrid.Classic.EditableSettings.flexEDKbdMouse;
            this.fgcGroupClients.Ellipsis = C1.Win.C1FlexGrid.Classic.EllipsisSettings.flexEllipsisEnd;
            this.fgcGroupClients.ExplorerBar = C1.Win.C1FlexGrid.Classic.ExplorerBarSettings.flexExSortShow;
            this.fgcGroupClients.FixedCols = 0;
            this.fgcGroupClients.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgcGroupClients.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fgcGroupClients.ForeColorSel = System.Drawing.SystemColors.ControlDarkDark;
            this.fgcGroupClients.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.fgcGroupClients.Location = new System.Drawing.Point(0, 0);
            this.fgcGroupClients.Name = "fgcGroupClients";
            this.fgcGroupClients.NodeClosedPicture = null;
            this.fgcGroupClients.NodeOpenPicture = null;
            this.fgcGroupClients.OutlineCol = -1;
            this.fgcGroupClients.Rows = 1;
            this.fgcGroupClients.SelectionMode = C1.Win.C1FlexGrid.Classic.SelModeSettings.flexSelectionListBox;
            this.fgcGroupClients.Size = new System.Drawing.Size(896, 230);
            this.fgcGroupClients.StyleInfo = resources.GetString("fgcGroupClients.StyleInfo");
            this.fgcGroupClients.TabIndex = 27;
            this.fgcGroupClients.TreeColor = System.Drawing.Color.DarkGray;
            this.fgcGroupClients.Click += new System.EventHandler(this.OnSelection_Changed);
            this.fgcGroupClients.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.fgcGroupClients_AfterEdit);
            this.fgcGroupClients.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.fgcGroupClients_BeforeEdit);
            // 
            // contextMnuOrderStatus
            // 
            this.contextMnuOrderStatus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextMnuView,
            this.toolStripSeparator1,
            this.fieldChooserToolStripMenuItem,
            this.colorFontSettingsToolStripMenuItem,
            this.saveColumnSettingsToolStripMenuItem});
            this.contextMnuOrderStatus.Name = "contextMnuOrderStatus";
            this.contextMnuOrderStatus.Size = new System.Drawing.Size(190, 98);
            // 
            // contextMnuView
            // 
            this.contextMnuView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextMnuALL,
            this.contextMnuEXE,
            this.contextMnuPEND,
            this.contextMnuCAN,
            this.contextMnuCONF,
            this.contextMnuREJ,
            this.contextMnuOPEN,
            this.contextMnuPEXE,
            this.contextMnuPEXECAN,
            this.contextMNUSE,
            this.contextMnuSOTR,
            this.contextMnuCLBV,
            this.contextMnuPECLBV});
            this.contextMnuView.Name = "contextMnuView";
            this.contextMnuView.Size = new System.Drawing.Size(189, 22);
            this.contextMnuView.Text = "View";
            // 
            // contextMnuALL
            // 
            this.contextMnuALL.Name = "contextMnuALL";
            this.contextMnuALL.Size = new System.Drawing.Size(339, 22);
            this.contextMnuALL.Text = "ALL";
            this.contextMnuALL.Click += new System.EventHandler(this.contextMnuALL_Click);
            // 
            // contextMnuEXE
            // 
            this.contextMnuEXE.Name = "contextMnuEXE";
            this.contextMnuEXE.Size = new System.Drawing.Size(339, 22);
            this.contextMnuEXE.Text = "EXE-Executed";
            this.contextMnuEXE.Click += new System.EventHandler(this.contextMnuALL_Click);
            // 
            // contextMnuPEND
            // 
            this.contextMnuPEND.Name = "contextMnuPEND";
            this.contextMnuPEND.Size = new System.Drawing.Size(339, 22);
            this.contextMnuPEND.Text = "PEND-Pending";
            this.contextMnuPEND.Click += new System.EventHandler(this.contextMnuALL_Click);
            // 
            // contextMnuCAN
            // 
            this.contextMnuCAN.Name = "contextMnuCAN";
            this.contextMnuCAN.Size = new System.Drawing.Size(339, 22);
            this.contextMnuCAN.Text = "CAN-Cancelled";
            this.contextMnuCAN.Click += new System.EventHandler(this.contextMnuALL_Click);
            // 
            // contextMnuCONF
            // 
            this.contextMnuCONF.Name = "contextMnuCONF";
            this.contextMnuCONF.Size = new System.Drawing.Size(339, 22);
            this.contextMnuCONF.Text = "CONF-Confirmed";
            this.contextMnuCONF.Click += new System.EventHandler(this.contextMnuALL_Click);
            // 
            // contextMnuREJ
            // 
            this.contextMnuREJ.Name = "contextMnuREJ";
            this.contextMnuREJ.Size = new System.Drawing.Size(339, 22);
            this.contextMnuREJ.Text = "REJ-Rejected";
            this.contextMnuREJ.Click += new System.EventHandler(this.contextMnuALL_Click);
            // 
            // contextMnuOPEN
            // 
            this.contextMnuOPEN.Name = "contextMnuOPEN";
            this.contextMnuOPEN.Size = new System.Drawing.Size(339, 22);
            this.contextMnuOPEN.Text = "OPEN";
            this.contextMnuOPEN.Click += new System.EventHandler(this.contextMnuALL_Click);
            // 
            // contextMnuPEXE
            // 
            this.contextMnuPEXE.Name = "contextMnuPEXE";
            this.contextMnuPEXE.Size = new System.Drawing.Size(339, 22);
            this.contextMnuPEXE.Text = "PEXE-Partially executed";
            this.contextMnuPEXE.Click += new System.EventHandler(this.contextMnuALL_Click);
            // 
            // contextMnuPEXECAN
            // 
            this.contextMnuPEXECAN.Name = "contextMnuPEXECAN";
            this.contextMnuPEXECAN.Size = new System.Drawing.Size(339, 22);
            this.contextMnuPEXECAN.Text = "PEXECAN-Partially executed and cancelled";
            this.contextMnuPEXECAN.Click += new System.EventHandler(this.contextMnuALL_Click);
            // 
            // contextMNUSE
            // 
            this.contextMNUSE.Name = "contextMNUSE";
            this.contextMNUSE.Size = new System.Drawing.Size(339, 22);
            this.contextMNUSE.Text = "SE-Send to exchange";
            this.contextMNUSE.Click += new System.EventHandler(this.contextMnuALL_Click);
            // 
            // contextMnuSOTR
            // 
            this.contextMnuSOTR.Name = "contextMnuSOTR";
            this.contextMnuSOTR.Size = new System.Drawing.Size(339, 22);
            this.contextMnuSOTR.Text = "SOTR-Send to one touch receiver";
            this.contextMnuSOTR.Click += new System.EventHandler(this.contextMnuALL_Click);
            // 
            // contextMnuCLBV
            // 
            this.contextMnuCLBV.Name = "contextMnuCLBV";
            this.contextMnuCLBV.Size = new System.Drawing.Size(339, 22);
            this.contextMnuCLBV.Text = "CLBV-Cancelled by venue";
            this.contextMnuCLBV.Click += new System.EventHandler(this.contextMnuALL_Click);
            // 
            // contextMnuPECLBV
            // 
            this.contextMnuPECLBV.Name = "contextMnuPECLBV";
            this.contextMnuPECLBV.Size = new System.Drawing.Size(339, 22);
            this.contextMnuPECLBV.Text = "PECLBV-Partially executed and cancelled by venue";
            this.contextMnuPECLBV.Click += new System.EventHandler(this.contextMnuALL_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(186, 6);
            // 
            // fieldChooserToolStripMenuItem
            // 
            this.fieldChooserToolStripMenuItem.Name = "fieldChooserToolStripMenuItem";
            this.fieldChooserToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.fieldChooserToolStripMenuItem.Text = "Field Chooser";
            this.fieldChooserToolStripMenuItem.Click += new System.EventHandler(this.fieldChooserToolStripMenuItem_Click);
            // 
            // colorFontSettingsToolStripMenuItem
            // 
            this.colorFontSettingsToolStripMenuItem.Name = "colorFontSettingsToolStripMenuItem";
            this.colorFontSettingsToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.colorFontSettingsToolStripMenuItem.Text = "Color && Font Settings";
            this.colorFontSettingsToolStripMenuItem.Click += new System.EventHandler(this.colorFontSettingsToolStripMenuItem_Click);
            // 
            // saveColumnSettingsToolStripMenuItem
            // 
            this.saveColumnSettingsToolStripMenuItem.Name = "saveColumnSettingsToolStripMenuItem";
            this.saveColumnSettingsToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.saveColumnSettingsToolStripMenuItem.Text = "Save Column Settings";
            this.saveColumnSettingsToolStripMenuItem.Click += new System.EventHandler(this.saveColumnSettingsToolStripMenuItem_Click);
            // 
            // panelGroupOrderBottom
            // 
            this.panelGroupOrderBottom.Controls.Add(this.chkCheckAll);
            this.panelGroupOrderBottom.Controls.Add(this.btnGroupClear);
            this.panelGroupOrderBottom.Controls.Add(this.btnGroupSubmit);
            this.panelGroupOrderBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelGroupOrderBottom.Location = new System.Drawing.Point(0, 318);
            this.panelGroupOrderBottom.Name = "panelGroupOrderBottom";
            this.panelGroupOrderBottom.Size = new System.Drawing.Size(896, 38);
            this.panelGroupOrderBottom.TabIndex = 46;
            // 
            // chkCheckAll
            // 
            this.chkCheckAll.AutoSize = true;
            this.chkCheckAll.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkCheckAll.Location = new System.Drawing.Point(5, 11);
            this.chkCheckAll.Name = "chkCheckAll";
            this.chkCheckAll.Size = new System.Drawing.Size(69, 17);
            this.chkCheckAll.TabIndex = 47;
            this.chkCheckAll.Text = "Check All";
            this.chkCheckAll.UseVisualStyleBackColor = true;
            this.chkCheckAll.Click += new System.EventHandler(this.chkCheckAll_Click);
            this.chkCheckAll.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.chkCheckAll_KeyPress);
            // 
            // btnGroupClear
            // 
            this.btnGroupClear.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnGroupClear.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGroupClear.Location = new System.Drawing.Point(829, 7);
            this.btnGroupClear.Name = "btnGroupClear";
            this.btnGroupClear.Size = new System.Drawing.Size(63, 21);
            this.btnGroupClear.TabIndex = 49;
            this.btnGroupClear.Text = "C&lear";
            this.btnGroupClear.UseVisualStyleBackColor = true;
            this.btnGroupClear.Click += new System.EventHandler(this.btnGroupClear_Click);
            // 
            // btnGroupSubmit
            // 
            this.btnGroupSubmit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnGroupSubmit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGroupSubmit.Location = new System.Drawing.Point(759, 7);
            this.btnGroupSubmit.Name = "btnGroupSubmit";
            this.btnGroupSubmit.Size = new System.Drawing.Size(63, 21);
            this.btnGroupSubmit.TabIndex = 48;
            this.btnGroupSubmit.Text = "&Submit";
            this.btnGroupSubmit.UseVisualStyleBackColor = true;
            this.btnGroupSubmit.Click += new System.EventHandler(this.btnGroupSubmit_Click);
            // 
            // GroupOrder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(896, 356);
            this.Controls.Add(this.panelgroupOrderCenter);
            this.Controls.Add(this.panelgroupOrderTop);
            this.Controls.Add(this.panelGroupOrderBottom);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GroupOrder";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Group Order";
            this.Load += new System.EventHandler(this.GroupOrder_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GroupOrder_KeyDown);
            this.panelgroupOrderTop.ResumeLayout(false);
            this.gbxOrderform.ResumeLayout(false);
            this.gbxOrderform.PerformLayout();
            this.gpGroupOder.ResumeLayout(false);
            this.gpGroupOder.PerformLayout();
            this.gpBuySell.ResumeLayout(false);
            this.gpBuySell.PerformLayout();
            this.panelgroupOrderCenter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fgcGroupClients)).EndInit();
            this.contextMnuOrderStatus.ResumeLayout(false);
            this.panelGroupOrderBottom.ResumeLayout(false);
            this.panelGroupOrderBottom.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panelgroupOrderTop;
        private System.Windows.Forms.GroupBox gbxOrderform;
        private System.Windows.Forms.DateTimePicker dateTimePickerFrom;
        private System.Windows.Forms.Label lbldate;
        private System.Windows.Forms.TextBox txtDiscQty;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cmbGroup;
        private System.Windows.Forms.ComboBox cmbNseScripCode;
        private System.Windows.Forms.ComboBox cmbBseScripCode;
        private System.Windows.Forms.ComboBox cmbNseSymbol;
        private System.Windows.Forms.ComboBox cmbBseSymbol;
        private System.Windows.Forms.Label lblExchange;
        private System.Windows.Forms.ComboBox cmbExchange;
        private System.Windows.Forms.ComboBox cmbScripcode;
        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.Label lblLot;
        private System.Windows.Forms.TextBox txtLot;
        private System.Windows.Forms.ComboBox cmbStrike;
        private System.Windows.Forms.ComboBox cmbDate;
        private System.Windows.Forms.ComboBox cmbInstType;
        private System.Windows.Forms.ComboBox cmbOptType;
        private System.Windows.Forms.Label lblOptType;
        private System.Windows.Forms.Label StrikePrice;
        private System.Windows.Forms.Label lblExpDate;
        private System.Windows.Forms.Label lblInstType;
        private System.Windows.Forms.ComboBox cmbSeries;
        private System.Windows.Forms.TextBox txtTriggerPrice;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtQty;
        private System.Windows.Forms.ComboBox cmbPriceCond;
        private System.Windows.Forms.ComboBox cmbTimeCond;
        private System.Windows.Forms.ComboBox cmbProduct;
        private System.Windows.Forms.ComboBox cmbSymbol;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtPrice;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.Button btnGenerate;
        private System.Windows.Forms.Label lblGroup;
        private System.Windows.Forms.GroupBox gpGroupOder;
        private System.Windows.Forms.RadioButton rdGroupCancel;
        private System.Windows.Forms.RadioButton rdGroupNew;
        private System.Windows.Forms.RadioButton rdGroupModify;
        private System.Windows.Forms.GroupBox gpBuySell;
        private System.Windows.Forms.RadioButton GrouprdbtnAll;
        private System.Windows.Forms.RadioButton GrouprdbtnBuy;
        private System.Windows.Forms.RadioButton GrouprdbtnSell;
        private System.Windows.Forms.Panel panelgroupOrderCenter;
        private C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcGroupClients;
        private System.Windows.Forms.ContextMenuStrip contextMnuOrderStatus;
        private System.Windows.Forms.ToolStripMenuItem contextMnuView;
        private System.Windows.Forms.ToolStripMenuItem contextMnuALL;
        private System.Windows.Forms.ToolStripMenuItem contextMnuEXE;
        private System.Windows.Forms.ToolStripMenuItem contextMnuPEND;
        private System.Windows.Forms.ToolStripMenuItem contextMnuCAN;
        private System.Windows.Forms.ToolStripMenuItem contextMnuCONF;
        private System.Windows.Forms.ToolStripMenuItem contextMnuREJ;
        private System.Windows.Forms.ToolStripMenuItem contextMnuOPEN;
        private System.Windows.Forms.ToolStripMenuItem contextMnuPEXE;
        private System.Windows.Forms.ToolStripMenuItem contextMnuPEXECAN;
        private System.Windows.Forms.ToolStripMenuItem contextMNUSE;
        private System.Windows.Forms.ToolStripMenuItem contextMnuSOTR;
        private System.Windows.Forms.ToolStripMenuItem contextMnuCLBV;
        private System.Windows.Forms.ToolStripMenuItem contextMnuPECLBV;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem fieldChooserToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem colorFontSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveColumnSettingsToolStripMenuItem;
        private System.Windows.Forms.Panel panelGroupOrderBottom;
        private System.Windows.Forms.CheckBox chkCheckAll;
        private System.Windows.Forms.Button btnGroupClear;
        private System.Windows.Forms.Button btnGroupSubmit;
    }
}
