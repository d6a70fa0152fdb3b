namespace Trading
{
    partial class OrderStatus
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OrderStatus));
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.btnModify = new System.Windows.Forms.Button();
            this.dtpToDate = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.btnQuery = new System.Windows.Forms.Button();
            this.dtpFromDate = new System.Windows.Forms.DateTimePicker();
            this.cmbProductType = new System.Windows.Forms.ComboBox();
            this.cmbOrderSource = new System.Windows.Forms.ComboBox();
            this.Label8 = new System.Windows.Forms.Label();
            this.cmbSymbol = new System.Windows.Forms.ComboBox();
            this.lblBuySell = new System.Windows.Forms.Label();
            this.cmbBuySell = new System.Windows.Forms.ComboBox();
            this.lblChannel = new System.Windows.Forms.Label();
            this.btnCancelAll = new System.Windows.Forms.Button();
            this.cmbChanel = new System.Windows.Forms.ComboBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblProduct = new System.Windows.Forms.Label();
            this.cmbStatus = new System.Windows.Forms.ComboBox();
            this.lblExchange = new System.Windows.Forms.Label();
            this.lblSymbol = new System.Windows.Forms.Label();
            this.lblClientId = new System.Windows.Forms.Label();
            this.txtUserId = new System.Windows.Forms.TextBox();
            this.btnOrderLog = new System.Windows.Forms.Button();
            this.cmbVenue = new System.Windows.Forms.ComboBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblStatusTooltip = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.fgcOrderStatus = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.contextMnuOrderStatus = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMnuFilterBy = new System.Windows.Forms.ToolStripMenuItem();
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
            this.contextMnuModify = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMnuModifyAll = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMnuCancel = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMnuCancelAll = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMnuSquareOff = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.contextMnuOrderLog = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.contextMnuNext = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMnuPrevious = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.fieldChooserToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveCurrentStatusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.colorFontSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.frmpropertysettings = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.exportToExcelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCopyToExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEnableFilterBar = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.rejectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsOrderStatus = new System.Windows.Forms.ToolStrip();
            this.tslOrderStatus = new System.Windows.Forms.ToolStripLabel();
            this.toolTipStatus = new System.Windows.Forms.ToolTip(this.components);
            this.statusStripOrdStatus = new System.Windows.Forms.StatusStrip();
            this.tslOrdStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.tslTotalBuy = new System.Windows.Forms.ToolStripStatusLabel();
            this.tslTotalSell = new System.Windows.Forms.ToolStripStatusLabel();
            this.tslTotalOrder = new System.Windows.Forms.ToolStripStatusLabel();
            this.chkTempOwn = new System.Windows.Forms.CheckBox();
            this.chkSelect = new System.Windows.Forms.CheckBox();
            this.chkAll = new System.Windows.Forms.CheckBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblopenorderscount = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.lblcompleteorders = new System.Windows.Forms.Label();
            this.contextMenuOrdexec = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.fieldChooserToolStripMenuItemexec = new System.Windows.Forms.ToolStripMenuItem();
            this.contextExecMnuModifyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextExecMnuSquareOFF = new System.Windows.Forms.ToolStripMenuItem();
            this.panel6 = new System.Windows.Forms.Panel();
            this.fgcExecOrderStatus = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.panel7 = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcOrderStatus)).BeginInit();
            this.contextMnuOrderStatus.SuspendLayout();
            this.tsOrderStatus.SuspendLayout();
            this.statusStripOrdStatus.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.contextMenuOrdexec.SuspendLayout();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcExecOrderStatus)).BeginInit();
            this.panel7.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.lblStatusTooltip);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1007, 46);
            this.panel1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.Control;
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.btnModify);
            this.panel2.Controls.Add(this.dtpToDate);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.label9);
            this.panel2.Controls.Add(this.btnQuery);
            this.panel2.Controls.Add(this.dtpFromDate);
            this.panel2.Controls.Add(this.cmbProductType);
            this.panel2.Controls.Add(this.cmbOrderSource);
            this.panel2.Controls.Add(this.Label8);
            this.panel2.Controls.Add(this.cmbSymbol);
            this.panel2.Controls.Add(this.lblBuySell);
            this.panel2.Controls.Add(this.cmbBuySell);
            this.panel2.Controls.Add(this.lblChannel);
            this.panel2.Controls.Add(this.btnCancelAll);
            this.panel2.Controls.Add(this.cmbChanel);
            this.panel2.Controls.Add(this.btnClose);
            this.panel2.Controls.Add(this.lblStatus);
            this.panel2.Controls.Add(this.lblProduct);
            this.panel2.Controls.Add(this.cmbStatus);
            this.panel2.Controls.Add(this.lblExchange);
            this.panel2.Controls.Add(this.lblSymbol);
            this.panel2.Controls.Add(this.lblClientId);
            this.panel2.Controls.Add(this.txtUserId);
            this.panel2.Controls.Add(this.btnOrderLog);
            this.panel2.Controls.Add(this.cmbVenue);
            this.panel2.Controls.Add(this.btnCancel);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(519, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(526, 42);
            this.panel2.TabIndex = 74;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(93, 36);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(45, 13);
            this.label2.TabIndex = 113;
            this.label2.Text = "To Date";
            this.label2.Visible = false;
            // 
            // btnModify
            // 
            this.btnModify.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnModify.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnModify.Enabled = false;
            this.btnModify.Location = new System.Drawing.Point(437, 15);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(47, 23);
            this.btnModify.TabIndex = 12;
            this.btnModify.Text = "&Modify";
            this.btnModify.UseVisualStyleBackColor = false;
            this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
            // 
            // dtpToDate
            // 
            this.dtpToDate.CustomFormat = "dd/MM/yyyy";
            this.dtpToDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpToDate.Location = new System.Drawing.Point(93, 50);
            this.dtpToDate.Name = "dtpToDate";
            this.dtpToDate.Size = new System.Drawing.Size(78, 21);
            this.dtpToDate.TabIndex = 10;
            this.dtpToDate.Value = new System.DateTime(2011, 1, 13, 0, 0, 0, 0);
            this.dtpToDate.Visible = false;
            // 
            // label3
            // 
            this.label3.Image = global::Trading.Properties.Resources.sell_cash;
            this.label3.Location = new System.Drawing.Point(309, -16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(30, 15);
            this.label3.TabIndex = 16;
            this.label3.Visible = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Location = new System.Drawing.Point(4, 36);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(57, 13);
            this.label9.TabIndex = 112;
            this.label9.Text = "From Date";
            this.label9.Visible = false;
            // 
            // btnQuery
            // 
            this.btnQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnQuery.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnQuery.Location = new System.Drawing.Point(389, 15);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(48, 23);
            this.btnQuery.TabIndex = 11;
            this.btnQuery.Text = "&Query";
            this.btnQuery.UseVisualStyleBackColor = false;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // dtpFromDate
            // 
            this.dtpFromDate.CustomFormat = "dd/MM/yyyy";
            this.dtpFromDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFromDate.Location = new System.Drawing.Point(4, 50);
            this.dtpFromDate.Name = "dtpFromDate";
            this.dtpFromDate.Size = new System.Drawing.Size(81, 21);
            this.dtpFromDate.TabIndex = 9;
            this.dtpFromDate.Value = new System.DateTime(2011, 1, 13, 0, 0, 0, 0);
            this.dtpFromDate.Visible = false;
            // 
            // cmbProductType
            // 
            this.cmbProductType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbProductType.DropDownWidth = 85;
            this.cmbProductType.FormattingEnabled = true;
            this.cmbProductType.Items.AddRange(new object[] {
            "ALL"});
            this.cmbProductType.Location = new System.Drawing.Point(6, 16);
            this.cmbProductType.Name = "cmbProductType";
            this.cmbProductType.Size = new System.Drawing.Size(81, 21);
            this.cmbProductType.TabIndex = 2;
            this.cmbProductType.SelectedIndexChanged += new System.EventHandler(this.cmbProductType_SelectedIndexChanged);
            // 
            // cmbOrderSource
            // 
            this.cmbOrderSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOrderSource.FormattingEnabled = true;
            this.cmbOrderSource.Location = new System.Drawing.Point(324, 16);
            this.cmbOrderSource.Name = "cmbOrderSource";
            this.cmbOrderSource.Size = new System.Drawing.Size(64, 21);
            this.cmbOrderSource.TabIndex = 8;
            this.cmbOrderSource.SelectedIndexChanged += new System.EventHandler(this.cmbOrderSource_SelectedIndexChanged);
            // 
            // Label8
            // 
            this.Label8.AutoSize = true;
            this.Label8.BackColor = System.Drawing.Color.Transparent;
            this.Label8.Location = new System.Drawing.Point(324, 1);
            this.Label8.Name = "Label8";
            this.Label8.Size = new System.Drawing.Size(41, 13);
            this.Label8.TabIndex = 294;
            this.Label8.Text = "EC REJ";
            // 
            // cmbSymbol
            // 
            this.cmbSymbol.AllowDrop = true;
            this.cmbSymbol.FormattingEnabled = true;
            this.cmbSymbol.Location = new System.Drawing.Point(174, 15);
            this.cmbSymbol.Name = "cmbSymbol";
            this.cmbSymbol.Size = new System.Drawing.Size(98, 21);
            this.cmbSymbol.TabIndex = 4;
            this.cmbSymbol.Visible = false;
            this.cmbSymbol.Leave += new System.EventHandler(this.OnCombo_Leave);
            this.cmbSymbol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbSymbol_KeyDown);
            this.cmbSymbol.TextChanged += new System.EventHandler(this.cmbSymbol_TextChanged);
            // 
            // lblBuySell
            // 
            this.lblBuySell.Location = new System.Drawing.Point(276, 1);
            this.lblBuySell.MinimumSize = new System.Drawing.Size(46, 13);
            this.lblBuySell.Name = "lblBuySell";
            this.lblBuySell.Size = new System.Drawing.Size(46, 13);
            this.lblBuySell.TabIndex = 17;
            this.lblBuySell.Text = "Buy/Sell";
            // 
            // cmbBuySell
            // 
            this.cmbBuySell.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBuySell.FormattingEnabled = true;
            this.cmbBuySell.Items.AddRange(new object[] {
            "ALL",
            "BUY",
            "SELL"});
            this.cmbBuySell.Location = new System.Drawing.Point(277, 16);
            this.cmbBuySell.Name = "cmbBuySell";
            this.cmbBuySell.Size = new System.Drawing.Size(44, 21);
            this.cmbBuySell.TabIndex = 7;
            // 
            // lblChannel
            // 
            this.lblChannel.Location = new System.Drawing.Point(172, 1);
            this.lblChannel.MinimumSize = new System.Drawing.Size(46, 13);
            this.lblChannel.Name = "lblChannel";
            this.lblChannel.Size = new System.Drawing.Size(68, 13);
            this.lblChannel.TabIndex = 0;
            this.lblChannel.Text = "Channel";
            // 
            // btnCancelAll
            // 
            this.btnCancelAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancelAll.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancelAll.Enabled = false;
            this.btnCancelAll.Location = new System.Drawing.Point(245, 13);
            this.btnCancelAll.Name = "btnCancelAll";
            this.btnCancelAll.Size = new System.Drawing.Size(61, 23);
            this.btnCancelAll.TabIndex = 13;
            this.btnCancelAll.Text = "Cancel &All";
            this.btnCancelAll.UseVisualStyleBackColor = false;
            this.btnCancelAll.Visible = false;
            this.btnCancelAll.Click += new System.EventHandler(this.btnCancelAll_Click);
            // 
            // cmbChanel
            // 
            this.cmbChanel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChanel.FormattingEnabled = true;
            this.cmbChanel.Items.AddRange(new object[] {
            "ALL",
            "FLIP_THICK_TRD",
            "FLIP_THICK_WEB",
            "FLIP_WEB",
            "FLIP_ME"});
            this.cmbChanel.Location = new System.Drawing.Point(173, 16);
            this.cmbChanel.Name = "cmbChanel";
            this.cmbChanel.Size = new System.Drawing.Size(102, 21);
            this.cmbChanel.TabIndex = 6;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnClose.Location = new System.Drawing.Point(358, 13);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(61, 23);
            this.btnClose.TabIndex = 15;
            this.btnClose.Text = "C&lose";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Visible = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new System.Drawing.Point(89, 1);
            this.lblStatus.MinimumSize = new System.Drawing.Size(38, 13);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(69, 13);
            this.lblStatus.TabIndex = 0;
            this.lblStatus.Text = "Status";
            // 
            // lblProduct
            // 
            this.lblProduct.Location = new System.Drawing.Point(6, 1);
            this.lblProduct.MinimumSize = new System.Drawing.Size(71, 13);
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.Size = new System.Drawing.Size(71, 13);
            this.lblProduct.TabIndex = 0;
            this.lblProduct.Text = "Product Type";
            // 
            // cmbStatus
            // 
            this.cmbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStatus.FormattingEnabled = true;
            this.cmbStatus.Items.AddRange(new object[] {
            "ALL",
            "EXE",
            "PEND",
            "CAN",
            "CONF",
            "REJ",
            "OPEN",
            "PEXE",
            "PEXECAN",
            "SOTR",
            "CLBV",
            "PECLBV",
            "OMS_REJECT"});
            this.cmbStatus.Location = new System.Drawing.Point(89, 16);
            this.cmbStatus.Name = "cmbStatus";
            this.cmbStatus.Size = new System.Drawing.Size(81, 21);
            this.cmbStatus.TabIndex = 5;
            this.cmbStatus.SelectedIndexChanged += new System.EventHandler(this.cmbStatus_SelectedIndexChanged);
            // 
            // lblExchange
            // 
            this.lblExchange.Location = new System.Drawing.Point(91, 23);
            this.lblExchange.MinimumSize = new System.Drawing.Size(37, 13);
            this.lblExchange.Name = "lblExchange";
            this.lblExchange.Size = new System.Drawing.Size(69, 13);
            this.lblExchange.TabIndex = 0;
            this.lblExchange.Text = "Exchange";
            this.lblExchange.Visible = false;
            // 
            // lblSymbol
            // 
            this.lblSymbol.Location = new System.Drawing.Point(175, 0);
            this.lblSymbol.MinimumSize = new System.Drawing.Size(41, 13);
            this.lblSymbol.Name = "lblSymbol";
            this.lblSymbol.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSymbol.Size = new System.Drawing.Size(98, 13);
            this.lblSymbol.TabIndex = 0;
            this.lblSymbol.Text = "Symbol";
            this.lblSymbol.Visible = false;
            // 
            // lblClientId
            // 
            this.lblClientId.Location = new System.Drawing.Point(452, 22);
            this.lblClientId.MinimumSize = new System.Drawing.Size(40, 13);
            this.lblClientId.Name = "lblClientId";
            this.lblClientId.Size = new System.Drawing.Size(63, 13);
            this.lblClientId.TabIndex = 0;
            this.lblClientId.Text = "Client Code";
            this.lblClientId.Visible = false;
            // 
            // txtUserId
            // 
            this.txtUserId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtUserId.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtUserId.Location = new System.Drawing.Point(450, 14);
            this.txtUserId.MaxLength = 15;
            this.txtUserId.Name = "txtUserId";
            this.txtUserId.Size = new System.Drawing.Size(63, 21);
            this.txtUserId.TabIndex = 0;
            this.txtUserId.Visible = false;
            // 
            // btnOrderLog
            // 
            this.btnOrderLog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOrderLog.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnOrderLog.Location = new System.Drawing.Point(300, 13);
            this.btnOrderLog.Name = "btnOrderLog";
            this.btnOrderLog.Size = new System.Drawing.Size(61, 23);
            this.btnOrderLog.TabIndex = 14;
            this.btnOrderLog.Text = "&Ord Log";
            this.btnOrderLog.UseVisualStyleBackColor = false;
            this.btnOrderLog.Visible = false;
            this.btnOrderLog.Click += new System.EventHandler(this.btnOrderLog_Click);
            // 
            // cmbVenue
            // 
            this.cmbVenue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVenue.FormattingEnabled = true;
            this.cmbVenue.Location = new System.Drawing.Point(91, 16);
            this.cmbVenue.Name = "cmbVenue";
            this.cmbVenue.Size = new System.Drawing.Size(69, 21);
            this.cmbVenue.TabIndex = 3;
            this.cmbVenue.Visible = false;
            this.cmbVenue.SelectedIndexChanged += new System.EventHandler(this.cmbVenue_SelectedIndexChanged);
            this.cmbVenue.Leave += new System.EventHandler(this.cmbVenue_Leave);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Location = new System.Drawing.Point(178, 13);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(61, 23);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Visible = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblStatusTooltip
            // 
            this.lblStatusTooltip.Image = global::Trading.Properties.Resources.sell_cash;
            this.lblStatusTooltip.Location = new System.Drawing.Point(309, -16);
            this.lblStatusTooltip.Name = "lblStatusTooltip";
            this.lblStatusTooltip.Size = new System.Drawing.Size(30, 15);
            this.lblStatusTooltip.TabIndex = 16;
            this.lblStatusTooltip.Visible = false;
            this.lblStatusTooltip.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblStatusTooltip_MouseClick);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.SystemColors.Control;
            this.panel3.Controls.Add(this.label1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(519, 42);
            this.panel3.TabIndex = 296;
            // 
            // label1
            // 
            this.label1.Image = global::Trading.Properties.Resources.sell_cash;
            this.label1.Location = new System.Drawing.Point(309, -16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(30, 15);
            this.label1.TabIndex = 16;
            this.label1.Visible = false;
            // 
            // fgcOrderStatus
            // 
            this.fgcOrderStatus.AutoResize = false;
            this.fgcOrderStatus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.fgcOrderStatus.BackColorBkg = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.fgcOrderStatus.BackColorFixed = System.Drawing.Color.DarkGray;
            this.fgcOrderStatus.BackColorSel = System.Drawing.Color.LightGreen;
            this.fgcOrderStatus.Cols = 58;
            this.fgcOrderStatus.ColumnInfo = resources.GetString("fgcOrderStatus.ColumnInfo");
            this.fgcOrderStatus.ContextMenuStrip = this.contextMnuOrderStatus;
            this.fgcOrderStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fgcOrderStatus.Editable = C1.Win.C1FlexGrid.Classic.EditableSettings.flexEDKbdMouse;
            this.fgcOrderStatus.Ellipsis = C1.Win.C1FlexGrid.Classic.EllipsisSettings.flexEllipsisEnd;
            this.fgcOrderStatus.ExplorerBar = C1.Win.C1FlexGrid.Classic.ExplorerBarSettings.flexExSortShow;
            this.fgcOrderStatus.FixedCols = 0;
            this.fgcOrderStatus.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgcOrderStatus.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fgcOrderStatus.ForeColorSel = System.Drawing.SystemColors.ControlDarkDark;
            this.fgcOrderStatus.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.fgcOrderStatus.Location = new System.Drawing.Point(0, 22);
            this.fgcOrderStatus.Name = "fgcOrderStatus";
            this.fgcOrderStatus.NodeClosedPicture = null;
            this.fgcOrderStatus.NodeOpenPicture = null;
            this.fgcOrderStatus.OutlineCol = -1;
            this.fgcOrderStatus.Rows = 1;
            this.fgcOrderStatus.SelectionMode = C1.Win.C1FlexGrid.Classic.SelModeSettings.flexSelectionListBox;
            this.fgcOrderStatus.Size = new System.Drawing.Size(1007, 218);
            this.fgcOrderStatus.StyleInfo = resources.GetString("fgcOrderStatus.StyleInfo");
            this.fgcOrderStatus.TabIndex = 20;
            this.fgcOrderStatus.TreeColor = System.Drawing.Color.DarkGray;
            this.fgcOrderStatus.Click += new System.EventHandler(this.OnSelection_Changed);
            this.fgcOrderStatus.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fgcOrderStatus_KeyDown);
            this.fgcOrderStatus.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.fgcOrderStatus_MouseDoubleClick);
            this.fgcOrderStatus.KeyUp += new System.Windows.Forms.KeyEventHandler(this.fgcOrderStatus_KeyUp);
            // 
            // contextMnuOrderStatus
            // 
            this.contextMnuOrderStatus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextMnuFilterBy,
            this.contextMnuView,
            this.toolStripSeparator1,
            this.contextMnuModify,
            this.contextMnuModifyAll,
            this.contextMnuCancel,
            this.contextMnuCancelAll,
            this.contextMnuSquareOff,
            this.toolStripSeparator2,
            this.contextMnuOrderLog,
            this.toolStripSeparator3,
            this.contextMnuNext,
            this.contextMnuPrevious,
            this.toolStripSeparator4,
            this.fieldChooserToolStripMenuItem,
            this.saveCurrentStatusToolStripMenuItem,
            this.colorFontSettingsToolStripMenuItem,
            this.frmpropertysettings,
            this.toolStripSeparator6,
            this.exportToExcelToolStripMenuItem,
            this.mnuCopyToExcel,
            this.mnuEnableFilterBar,
            this.toolStripSeparator5,
            this.rejectToolStripMenuItem});
            this.contextMnuOrderStatus.Name = "contextMnuOrderStatus";
            this.contextMnuOrderStatus.Size = new System.Drawing.Size(209, 436);
            // 
            // contextMnuFilterBy
            // 
            this.contextMnuFilterBy.Name = "contextMnuFilterBy";
            this.contextMnuFilterBy.Size = new System.Drawing.Size(208, 22);
            this.contextMnuFilterBy.Text = "Filter By";
            this.contextMnuFilterBy.Click += new System.EventHandler(this.contextMnuFilterBy_Click);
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
            this.contextMnuView.Size = new System.Drawing.Size(208, 22);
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
            this.toolStripSeparator1.Size = new System.Drawing.Size(205, 6);
            // 
            // contextMnuModify
            // 
            this.contextMnuModify.Enabled = false;
            this.contextMnuModify.Name = "contextMnuModify";
            this.contextMnuModify.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F2 | System.Windows.Forms.Keys.Shift)));
            this.contextMnuModify.Size = new System.Drawing.Size(208, 22);
            this.contextMnuModify.Text = "Modify Order";
            this.contextMnuModify.Click += new System.EventHandler(this.btnModify_Click);
            // 
            // contextMnuModifyAll
            // 
            this.contextMnuModifyAll.Name = "contextMnuModifyAll";
            this.contextMnuModifyAll.Size = new System.Drawing.Size(208, 22);
            this.contextMnuModifyAll.Text = "Modify All";
            this.contextMnuModifyAll.Click += new System.EventHandler(this.contextMnuModifyAll_Click);
            // 
            // contextMnuCancel
            // 
            this.contextMnuCancel.Enabled = false;
            this.contextMnuCancel.Name = "contextMnuCancel";
            this.contextMnuCancel.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F1 | System.Windows.Forms.Keys.Shift)));
            this.contextMnuCancel.Size = new System.Drawing.Size(208, 22);
            this.contextMnuCancel.Text = "Cancel Order";
            this.contextMnuCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // contextMnuCancelAll
            // 
            this.contextMnuCancelAll.Enabled = false;
            this.contextMnuCancelAll.Name = "contextMnuCancelAll";
            this.contextMnuCancelAll.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F3 | System.Windows.Forms.Keys.Shift)));
            this.contextMnuCancelAll.Size = new System.Drawing.Size(208, 22);
            this.contextMnuCancelAll.Text = "Cancel All";
            this.contextMnuCancelAll.Click += new System.EventHandler(this.btnCancelAll_Click);
            // 
            // contextMnuSquareOff
            // 
            this.contextMnuSquareOff.Enabled = false;
            this.contextMnuSquareOff.Name = "contextMnuSquareOff";
            this.contextMnuSquareOff.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Shift)));
            this.contextMnuSquareOff.Size = new System.Drawing.Size(208, 22);
            this.contextMnuSquareOff.Text = "Square Off";
            this.contextMnuSquareOff.Visible = false;
            this.contextMnuSquareOff.Click += new System.EventHandler(this.contextMnuSquareOff_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(205, 6);
            // 
            // contextMnuOrderLog
            // 
            this.contextMnuOrderLog.Enabled = false;
            this.contextMnuOrderLog.Name = "contextMnuOrderLog";
            this.contextMnuOrderLog.Size = new System.Drawing.Size(208, 22);
            this.contextMnuOrderLog.Text = "Order Log";
            this.contextMnuOrderLog.Click += new System.EventHandler(this.btnOrderLog_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(205, 6);
            // 
            // contextMnuNext
            // 
            this.contextMnuNext.Name = "contextMnuNext";
            this.contextMnuNext.Size = new System.Drawing.Size(208, 22);
            this.contextMnuNext.Text = "Next Page";
            this.contextMnuNext.Click += new System.EventHandler(this.btnNextPage_Click);
            // 
            // contextMnuPrevious
            // 
            this.contextMnuPrevious.Name = "contextMnuPrevious";
            this.contextMnuPrevious.Size = new System.Drawing.Size(208, 22);
            this.contextMnuPrevious.Text = "Previous Page";
            this.contextMnuPrevious.Click += new System.EventHandler(this.btnPrevPage_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(205, 6);
            // 
            // fieldChooserToolStripMenuItem
            // 
            this.fieldChooserToolStripMenuItem.Name = "fieldChooserToolStripMenuItem";
            this.fieldChooserToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
            this.fieldChooserToolStripMenuItem.Text = "Field Chooser";
            this.fieldChooserToolStripMenuItem.Click += new System.EventHandler(this.fieldChooserToolStripMenuItem_Click);
            // 
            // saveCurrentStatusToolStripMenuItem
            // 
            this.saveCurrentStatusToolStripMenuItem.Name = "saveCurrentStatusToolStripMenuItem";
            this.saveCurrentStatusToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
            this.saveCurrentStatusToolStripMenuItem.Text = "Color && Font Settings";
            this.saveCurrentStatusToolStripMenuItem.Click += new System.EventHandler(this.colorFontSettingsToolStripMenuItem_Click);
            // 
            // colorFontSettingsToolStripMenuItem
            // 
            this.colorFontSettingsToolStripMenuItem.Name = "colorFontSettingsToolStripMenuItem";
            this.colorFontSettingsToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
            this.colorFontSettingsToolStripMenuItem.Text = "Save Column Settings";
            this.colorFontSettingsToolStripMenuItem.Click += new System.EventHandler(this.saveCurrentStatusToolStripMenuItem_Click);
            // 
            // frmpropertysettings
            // 
            this.frmpropertysettings.Name = "frmpropertysettings";
            this.frmpropertysettings.Size = new System.Drawing.Size(208, 22);
            this.frmpropertysettings.Text = "Save Form Settings";
            this.frmpropertysettings.Click += new System.EventHandler(this.saveCurrentFormPropertyToolStripMenu_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(205, 6);
            // 
            // exportToExcelToolStripMenuItem
            // 
            this.exportToExcelToolStripMenuItem.Name = "exportToExcelToolStripMenuItem";
            this.exportToExcelToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
            this.exportToExcelToolStripMenuItem.Text = "Export to Excel";
            this.exportToExcelToolStripMenuItem.Click += new System.EventHandler(this.exportToExcelToolStripMenuItem_Click);
            // 
            // mnuCopyToExcel
            // 
            this.mnuCopyToExcel.Name = "mnuCopyToExcel";
            this.mnuCopyToExcel.Size = new System.Drawing.Size(208, 22);
            this.mnuCopyToExcel.Text = "Copy To Excel";
            this.mnuCopyToExcel.Click += new System.EventHandler(this.mnuCopyToExcel_Click);
            // 
            // mnuEnableFilterBar
            // 
            this.mnuEnableFilterBar.Name = "mnuEnableFilterBar";
            this.mnuEnableFilterBar.Size = new System.Drawing.Size(208, 22);
            this.mnuEnableFilterBar.Text = "Enable Filter Bar";
            this.mnuEnableFilterBar.Click += new System.EventHandler(this.mnuEnableFilterBar_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(205, 6);
            // 
            // rejectToolStripMenuItem
            // 
            this.rejectToolStripMenuItem.Name = "rejectToolStripMenuItem";
            this.rejectToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
            this.rejectToolStripMenuItem.Text = "Reject PEND Order By Sur";
            this.rejectToolStripMenuItem.Click += new System.EventHandler(this.rejectToolStripMenuItem_Click);
            // 
            // tsOrderStatus
            // 
            this.tsOrderStatus.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsOrderStatus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslOrderStatus});
            this.tsOrderStatus.Location = new System.Drawing.Point(0, 0);
            this.tsOrderStatus.Name = "tsOrderStatus";
            this.tsOrderStatus.Size = new System.Drawing.Size(1007, 25);
            this.tsOrderStatus.TabIndex = 71;
            this.tsOrderStatus.Text = "toolStrip1";
            this.tsOrderStatus.Visible = false;
            // 
            // tslOrderStatus
            // 
            this.tslOrderStatus.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tslOrderStatus.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.tslOrderStatus.Name = "tslOrderStatus";
            this.tslOrderStatus.Size = new System.Drawing.Size(120, 22);
            this.tslOrderStatus.Text = "Order Status Form";
            // 
            // toolTipStatus
            // 
            this.toolTipStatus.ShowAlways = true;
            this.toolTipStatus.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTipStatus.ToolTipTitle = "Order Status";
            this.toolTipStatus.UseAnimation = false;
            // 
            // statusStripOrdStatus
            // 
            this.statusStripOrdStatus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslOrdStatus,
            this.tslTotalBuy,
            this.tslTotalSell,
            this.tslTotalOrder});
            this.statusStripOrdStatus.Location = new System.Drawing.Point(0, 439);
            this.statusStripOrdStatus.Name = "statusStripOrdStatus";
            this.statusStripOrdStatus.Size = new System.Drawing.Size(1007, 22);
            this.statusStripOrdStatus.TabIndex = 22;
            this.statusStripOrdStatus.Text = "statusStrip1";
            // 
            // tslOrdStatus
            // 
            this.tslOrdStatus.BackColor = System.Drawing.Color.Transparent;
            this.tslOrdStatus.Name = "tslOrdStatus";
            this.tslOrdStatus.Size = new System.Drawing.Size(0, 17);
            // 
            // tslTotalBuy
            // 
            this.tslTotalBuy.BackColor = System.Drawing.Color.Transparent;
            this.tslTotalBuy.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tslTotalBuy.ForeColor = System.Drawing.Color.DodgerBlue;
            this.tslTotalBuy.Name = "tslTotalBuy";
            this.tslTotalBuy.Size = new System.Drawing.Size(330, 17);
            this.tslTotalBuy.Spring = true;
            // 
            // tslTotalSell
            // 
            this.tslTotalSell.BackColor = System.Drawing.Color.Transparent;
            this.tslTotalSell.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tslTotalSell.ForeColor = System.Drawing.Color.OrangeRed;
            this.tslTotalSell.Name = "tslTotalSell";
            this.tslTotalSell.Size = new System.Drawing.Size(330, 17);
            this.tslTotalSell.Spring = true;
            // 
            // tslTotalOrder
            // 
            this.tslTotalOrder.BackColor = System.Drawing.Color.Transparent;
            this.tslTotalOrder.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tslTotalOrder.ForeColor = System.Drawing.Color.Black;
            this.tslTotalOrder.Name = "tslTotalOrder";
            this.tslTotalOrder.Size = new System.Drawing.Size(330, 17);
            this.tslTotalOrder.Spring = true;
            // 
            // chkTempOwn
            // 
            this.chkTempOwn.AutoSize = true;
            this.chkTempOwn.Location = new System.Drawing.Point(285, 65);
            this.chkTempOwn.Name = "chkTempOwn";
            this.chkTempOwn.Size = new System.Drawing.Size(77, 17);
            this.chkTempOwn.TabIndex = 18;
            this.chkTempOwn.Text = "checkBox1";
            this.chkTempOwn.UseVisualStyleBackColor = true;
            this.chkTempOwn.Visible = false;
            // 
            // chkSelect
            // 
            this.chkSelect.AutoSize = true;
            this.chkSelect.Location = new System.Drawing.Point(243, 77);
            this.chkSelect.Name = "chkSelect";
            this.chkSelect.Size = new System.Drawing.Size(15, 14);
            this.chkSelect.TabIndex = 73;
            this.chkSelect.UseVisualStyleBackColor = true;
            this.chkSelect.Visible = false;
            // 
            // chkAll
            // 
            this.chkAll.AutoSize = true;
            this.chkAll.Location = new System.Drawing.Point(3, 25);
            this.chkAll.Name = "chkAll";
            this.chkAll.Size = new System.Drawing.Size(15, 14);
            this.chkAll.TabIndex = 74;
            this.chkAll.UseVisualStyleBackColor = true;
            this.chkAll.CheckedChanged += new System.EventHandler(this.chkAll_CheckedChanged);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.lblopenorderscount);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1007, 22);
            this.panel4.TabIndex = 75;
            // 
            // lblopenorderscount
            // 
            this.lblopenorderscount.AutoSize = true;
            this.lblopenorderscount.Location = new System.Drawing.Point(8, 4);
            this.lblopenorderscount.Name = "lblopenorderscount";
            this.lblopenorderscount.Size = new System.Drawing.Size(85, 13);
            this.lblopenorderscount.TabIndex = 0;
            this.lblopenorderscount.Text = "Open Orders : 0";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.lblcompleteorders);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(1007, 25);
            this.panel5.TabIndex = 76;
            // 
            // lblcompleteorders
            // 
            this.lblcompleteorders.AutoSize = true;
            this.lblcompleteorders.Location = new System.Drawing.Point(8, 5);
            this.lblcompleteorders.Name = "lblcompleteorders";
            this.lblcompleteorders.Size = new System.Drawing.Size(110, 13);
            this.lblcompleteorders.TabIndex = 1;
            this.lblcompleteorders.Text = "Completed Orders : 0";
            // 
            // contextMenuOrdexec
            // 
            this.contextMenuOrdexec.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fieldChooserToolStripMenuItemexec,
            this.contextExecMnuModifyToolStripMenuItem,
            this.contextExecMnuSquareOFF});
            this.contextMenuOrdexec.Name = "contextMenuOrdexec";
            this.contextMenuOrdexec.Size = new System.Drawing.Size(197, 70);
            // 
            // fieldChooserToolStripMenuItemexec
            // 
            this.fieldChooserToolStripMenuItemexec.Name = "fieldChooserToolStripMenuItemexec";
            this.fieldChooserToolStripMenuItemexec.Size = new System.Drawing.Size(196, 22);
            this.fieldChooserToolStripMenuItemexec.Text = "Field Chooser";
            this.fieldChooserToolStripMenuItemexec.Click += new System.EventHandler(this.fieldChooserToolStripMenuItemexec_Click);
            // 
            // contextExecMnuModifyToolStripMenuItem
            // 
            this.contextExecMnuModifyToolStripMenuItem.Enabled = false;
            this.contextExecMnuModifyToolStripMenuItem.Name = "contextExecMnuModifyToolStripMenuItem";
            this.contextExecMnuModifyToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F2 | System.Windows.Forms.Keys.Shift)));
            this.contextExecMnuModifyToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.contextExecMnuModifyToolStripMenuItem.Text = "Modify Order";
            this.contextExecMnuModifyToolStripMenuItem.Visible = false;
            this.contextExecMnuModifyToolStripMenuItem.Click += new System.EventHandler(this.contextExecMnuModifyToolStripMenuItem_Click);
            // 
            // contextExecMnuSquareOFF
            // 
            this.contextExecMnuSquareOFF.Enabled = false;
            this.contextExecMnuSquareOFF.Name = "contextExecMnuSquareOFF";
            this.contextExecMnuSquareOFF.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Shift)));
            this.contextExecMnuSquareOFF.Size = new System.Drawing.Size(196, 22);
            this.contextExecMnuSquareOFF.Text = "Square Off";
            this.contextExecMnuSquareOFF.Click += new System.EventHandler(this.contextExecMnuSquareOFF_Click);
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.fgcExecOrderStatus);
            this.panel6.Controls.Add(this.panel5);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(1007, 149);
            this.panel6.TabIndex = 78;
            // 
            // fgcExecOrderStatus
            // 
            this.fgcExecOrderStatus.AutoResize = false;
            this.fgcExecOrderStatus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.fgcExecOrderStatus.BackColorBkg = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.fgcExecOrderStatus.BackColorFixed = System.Drawing.Color.DarkGray;
            this.fgcExecOrderStatus.BackColorSel = System.Drawing.Color.LightGreen;
            this.fgcExecOrderStatus.Cols = 59;
            this.fgcExecOrderStatus.ColumnInfo = resources.GetString("fgcExecOrderStatus.ColumnInfo");
            this.fgcExecOrderStatus.ContextMenuStrip = this.contextMenuOrdexec;
            this.fgcExecOrderStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fgcExecOrderStatus.Ellipsis = C1.Win.C1FlexGrid.Classic.EllipsisSettings.flexEllipsisEnd;
            this.fgcExecOrderStatus.ExplorerBar = C1.Win.C1FlexGrid.Classic.ExplorerBarSettings.flexExSortShow;
            this.fgcExecOrderStatus.FixedCols = 0;
            this.fgcExecOrderStatus.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgcExecOrderStatus.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fgcExecOrderStatus.ForeColorSel = System.Drawing.SystemColors.ControlDarkDark;
            this.fgcExecOrderStatus.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.fgcExecOrderStatus.Location = new System.Drawing.Point(0, 25);
            this.fgcExecOrderStatus.Name = "fgcExecOrderStatus";
            this.fgcExecOrderStatus.NodeClosedPicture = null;
            this.fgcExecOrderStatus.NodeOpenPicture = null;
            this.fgcExecOrderStatus.OutlineCol = -1;
            this.fgcExecOrderStatus.Rows = 1;
            this.fgcExecOrderStatus.SelectionMode = C1.Win.C1FlexGrid.Classic.SelModeSettings.flexSelectionListBox;
            this.fgcExecOrderStatus.Size = new System.Drawing.Size(1007, 124);
            this.fgcExecOrderStatus.StyleInfo = resources.GetString("fgcExecOrderStatus.StyleInfo");
            this.fgcExecOrderStatus.TabIndex = 77;
            this.fgcExecOrderStatus.TreeColor = System.Drawing.Color.DarkGray;
            this.fgcExecOrderStatus.Click += new System.EventHandler(this.fgcExecOrderStatus_Click);
            this.fgcExecOrderStatus.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fgcExecOrderStatus_KeyDown);
            this.fgcExecOrderStatus.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.fgcExecOrderStatus_MouseDoubleClick);
            this.fgcExecOrderStatus.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.fgcExecOrderStatus_KeyPress);
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.chkAll);
            this.panel7.Controls.Add(this.fgcOrderStatus);
            this.panel7.Controls.Add(this.chkSelect);
            this.panel7.Controls.Add(this.panel4);
            this.panel7.Controls.Add(this.chkTempOwn);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel7.Location = new System.Drawing.Point(0, 0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(1007, 240);
            this.panel7.TabIndex = 79;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 46);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.panel7);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.panel6);
            this.splitContainer1.Size = new System.Drawing.Size(1007, 393);
            this.splitContainer1.SplitterDistance = 240;
            this.splitContainer1.TabIndex = 80;
            // 
            // OrderStatus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.ClientSize = new System.Drawing.Size(1007, 461);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.statusStripOrdStatus);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tsOrderStatus);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OrderStatus";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Order Status";
            this.Deactivate += new System.EventHandler(this.OrderStatus_Activated);
            this.Load += new System.EventHandler(this.OrderStatus_Load);
            this.Activated += new System.EventHandler(this.OrderStatus_Activated);
            this.VisibleChanged += new System.EventHandler(this.OrderStatus_VisibleChanged);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OrderStatus_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OrderStatus_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OrderStatus_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fgcOrderStatus)).EndInit();
            this.contextMnuOrderStatus.ResumeLayout(false);
            this.tsOrderStatus.ResumeLayout(false);
            this.tsOrderStatus.PerformLayout();
            this.statusStripOrdStatus.ResumeLayout(false);
            this.statusStripOrdStatus.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.contextMenuOrdexec.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fgcExecOrderStatus)).EndInit();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
