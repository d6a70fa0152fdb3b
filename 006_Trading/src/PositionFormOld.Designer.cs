namespace Trading
{
    partial class PositionFormOld
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PositionFormOld));
            this.lblUserID = new System.Windows.Forms.Label();
            this.txtUser = new System.Windows.Forms.TextBox();
            this.lblVenue = new System.Windows.Forms.Label();
            this.cmbExchange = new System.Windows.Forms.ComboBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnBuy = new System.Windows.Forms.Button();
            this.btnSell = new System.Windows.Forms.Button();
            this.btnSqrOff = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cb_rmsflag = new System.Windows.Forms.CheckBox();
            this.chkProduct = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.cmbTradeCode = new System.Windows.Forms.ComboBox();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.fgcProductBP = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.contextMnuPosition = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuDetails = new System.Windows.Forms.ToolStripMenuItem();
            this.saveFormSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fgcCash = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.panel4 = new System.Windows.Forms.Panel();
            this.fgconsolidated = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.lblCommodity = new System.Windows.Forms.Label();
            this.lblCurrency = new System.Windows.Forms.Label();
            this.lblEquityDerivative = new System.Windows.Forms.Label();
            this.lblEquity = new System.Windows.Forms.Label();
            this.fgcTradePosition = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.contextmnuStkinHand = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuBuystock = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSellstock = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuprevposproductConvertToToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnustockConversionHistory = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuBTSTReports = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.contxtmnuStkinHandfieldChooser = new System.Windows.Forms.ToolStripMenuItem();
            this.colorFontSettingsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.contxtmnuStkinHandSaveColumn = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.contxtmnuExporttoExcelStkinHand = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCopyToExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSendMail = new System.Windows.Forms.ToolStripMenuItem();
            this.lblNewMTMVAL = new System.Windows.Forms.Label();
            this.lblStatusTooltip = new System.Windows.Forms.Label();
            this.lblNewMTM = new System.Windows.Forms.Label();
            this.lblasteric = new System.Windows.Forms.Label();
            this.lblStock = new System.Windows.Forms.Label();
            this.lblTrdPosition = new System.Windows.Forms.Label();
            this.fgcIntradayPosition = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.contextmnuIntradayPos = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuBuyIntra = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSellintra = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSqrOff = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExercise = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuproductConvertToToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuConversionHistory = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.contextmnuIntradayFieldChooser = new System.Windows.Forms.ToolStripMenuItem();
            this.colorFontSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contxtmnuInradaySaveColumn = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.contxtmnuExporttoExcelIntraday = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCopyToExcel1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSendMails = new System.Windows.Forms.ToolStripMenuItem();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblntpl = new System.Windows.Forms.Label();
            this.lblnetpl = new System.Windows.Forms.Label();
            this.lblBKpl = new System.Windows.Forms.Label();
            this.lblbk = new System.Windows.Forms.Label();
            this.lblmtmval = new System.Windows.Forms.Label();
            this.lblMTM = new System.Windows.Forms.Label();
            this.lblTradeVal = new System.Windows.Forms.Label();
            this.lblTradeValue = new System.Windows.Forms.Label();
            this.lblTotNetVal = new System.Windows.Forms.Label();
            this.lblTotNetValue = new System.Windows.Forms.Label();
            this.lblTotSellVal = new System.Windows.Forms.Label();
            this.lblTotSellValue = new System.Windows.Forms.Label();
            this.lblTotBuyVal = new System.Windows.Forms.Label();
            this.lblTotBuyValue = new System.Windows.Forms.Label();
            this.Total = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblColorConverted = new System.Windows.Forms.Label();
            this.btnColorConverted = new System.Windows.Forms.Button();
            this.lblICommodity = new System.Windows.Forms.Label();
            this.lblICurrency = new System.Windows.Forms.Label();
            this.lblIEquityDerivative = new System.Windows.Forms.Label();
            this.lblIEquity = new System.Windows.Forms.Label();
            this.chkExpiry = new System.Windows.Forms.CheckBox();
            this.lblGainLoss = new System.Windows.Forms.Label();
            this.lblGainLossFO = new System.Windows.Forms.Label();
            this.lblGainLossCash = new System.Windows.Forms.Label();
            this.lblGainFO = new System.Windows.Forms.Label();
            this.lblGainCash = new System.Windows.Forms.Label();
            this.lblMKT = new System.Windows.Forms.Label();
            this.lblTotMktValFO = new System.Windows.Forms.Label();
            this.lblTotMktValCash = new System.Windows.Forms.Label();
            this.lblTotalMktVal = new System.Windows.Forms.Label();
            this.lblFOMktVal = new System.Windows.Forms.Label();
            this.lblCashMktVal = new System.Windows.Forms.Label();
            this.lblTotGainorLossVal = new System.Windows.Forms.Label();
            this.lblTotGainorLoss = new System.Windows.Forms.Label();
            this.lblTotal = new System.Windows.Forms.Label();
            this.lblIntra = new System.Windows.Forms.Label();
            this.toolTipInfo = new System.Windows.Forms.ToolTip(this.components);
            this.panel2.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcProductBP)).BeginInit();
            this.contextMnuPosition.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcCash)).BeginInit();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgconsolidated)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcTradePosition)).BeginInit();
            this.contextmnuStkinHand.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcIntradayPosition)).BeginInit();
            this.contextmnuIntradayPos.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblUserID
            // 
            this.lblUserID.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUserID.Location = new System.Drawing.Point(115, 7);
            this.lblUserID.Name = "lblUserID";
            this.lblUserID.Size = new System.Drawing.Size(64, 13);
            this.lblUserID.TabIndex = 100;
            this.lblUserID.Text = "Client Code";
            // 
            // txtUser
            // 
            this.txtUser.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtUser.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtUser.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUser.Location = new System.Drawing.Point(181, 4);
            this.txtUser.Name = "txtUser";
            this.txtUser.Size = new System.Drawing.Size(74, 21);
            this.txtUser.TabIndex = 0;
            this.txtUser.Visible = false;
            this.txtUser.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txtUser_MouseClick);
            this.txtUser.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtUser_KeyDown);
            // 
            // lblVenue
            // 
            this.lblVenue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVenue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblVenue.Location = new System.Drawing.Point(264, 7);
            this.lblVenue.Name = "lblVenue";
            this.lblVenue.Size = new System.Drawing.Size(58, 13);
            this.lblVenue.TabIndex = 26;
            this.lblVenue.Text = "Exchange";
            // 
            // cmbExchange
            // 
            this.cmbExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExchange.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbExchange.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbExchange.FormattingEnabled = true;
            this.cmbExchange.Location = new System.Drawing.Point(318, 3);
            this.cmbExchange.Name = "cmbExchange";
            this.cmbExchange.Size = new System.Drawing.Size(80, 21);
            this.cmbExchange.TabIndex = 1;
            this.cmbExchange.SelectedIndexChanged += new System.EventHandler(this.cmbExchange_SelectedIndexChanged);
            this.cmbExchange.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbExchange_KeyDown);
            // 
            // btnSearch
            // 
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSearch.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSearch.Location = new System.Drawing.Point(744, 2);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(55, 23);
            this.btnSearch.TabIndex = 3;
            this.btnSearch.Text = "V&iew";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnBuy
            // 
            this.btnBuy.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnBuy.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBuy.Location = new System.Drawing.Point(801, 2);
            this.btnBuy.Name = "btnBuy";
            this.btnBuy.Size = new System.Drawing.Size(55, 23);
            this.btnBuy.TabIndex = 4;
            this.btnBuy.Text = "&Buy";
            this.btnBuy.UseVisualStyleBackColor = true;
            this.btnBuy.Click += new System.EventHandler(this.btnBuy_Click);
            // 
            // btnSell
            // 
            this.btnSell.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSell.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSell.Location = new System.Drawing.Point(858, 2);
            this.btnSell.Name = "btnSell";
            this.btnSell.Size = new System.Drawing.Size(55, 23);
            this.btnSell.TabIndex = 5;
            this.btnSell.Text = "&Sell";
            this.btnSell.UseVisualStyleBackColor = true;
            this.btnSell.Click += new System.EventHandler(this.btnSell_Click);
            // 
            // btnSqrOff
            // 
            this.btnSqrOff.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSqrOff.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSqrOff.Location = new System.Drawing.Point(915, 2);
            this.btnSqrOff.Name = "btnSqrOff";
            this.btnSqrOff.Size = new System.Drawing.Size(55, 23);
            this.btnSqrOff.TabIndex = 6;
            this.btnSqrOff.Text = "Sqr &Off";
            this.btnSqrOff.UseVisualStyleBackColor = true;
            this.btnSqrOff.Click += new System.EventHandler(this.btnSqrOff_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.cb_rmsflag);
            this.panel2.Controls.Add(this.chkProduct);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.txtName);
            this.panel2.Controls.Add(this.cmbTradeCode);
            this.panel2.Controls.Add(this.lblUserID);
            this.panel2.Controls.Add(this.txtUser);
            this.panel2.Controls.Add(this.btnSqrOff);
            this.panel2.Controls.Add(this.btnSell);
            this.panel2.Controls.Add(this.cmbExchange);
            this.panel2.Controls.Add(this.btnBuy);
            this.panel2.Controls.Add(this.lblVenue);
            this.panel2.Controls.Add(this.btnSearch);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(784, 27);
            this.panel2.TabIndex = 1;
            // 
            // cb_rmsflag
            // 
            this.cb_rmsflag.AutoSize = true;
            this.cb_rmsflag.BackColor = System.Drawing.Color.White;
            this.cb_rmsflag.Enabled = false;
            this.cb_rmsflag.Location = new System.Drawing.Point(558, 5);
            this.cb_rmsflag.Name = "cb_rmsflag";
            this.cb_rmsflag.Size = new System.Drawing.Size(103, 17);
            this.cb_rmsflag.TabIndex = 116;
            this.cb_rmsflag.Text = "RMS Square Off";
            this.cb_rmsflag.UseVisualStyleBackColor = false;
            // 
            // chkProduct
            // 
            this.chkProduct.AutoSize = true;
            this.chkProduct.Location = new System.Drawing.Point(667, 5);
            this.chkProduct.Name = "chkProduct";
            this.chkProduct.Size = new System.Drawing.Size(74, 17);
            this.chkProduct.TabIndex = 2;
            this.chkProduct.Text = "Prod Wise";
            this.chkProduct.UseVisualStyleBackColor = true;
            this.chkProduct.CheckedChanged += new System.EventHandler(this.chkProduct_CheckedChanged);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Image = global::Trading.Properties.Resources.intrada;
            this.label2.Location = new System.Drawing.Point(2, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(105, 14);
            this.label2.TabIndex = 115;
            this.label2.Text = "Cash Position";
            // 
            // txtName
            // 
            this.txtName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtName.Location = new System.Drawing.Point(403, 6);
            this.txtName.Name = "txtName";
            this.txtName.ReadOnly = true;
            this.txtName.Size = new System.Drawing.Size(238, 14);
            this.txtName.TabIndex = 102;
            // 
            // cmbTradeCode
            // 
            this.cmbTradeCode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbTradeCode.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbTradeCode.FormattingEnabled = true;
            this.cmbTradeCode.Location = new System.Drawing.Point(179, 3);
            this.cmbTradeCode.Name = "cmbTradeCode";
            this.cmbTradeCode.Size = new System.Drawing.Size(76, 21);
            this.cmbTradeCode.TabIndex = 0;
            this.cmbTradeCode.TextChanged += new System.EventHandler(this.cmbTradeCode_TextChanged);
            this.cmbTradeCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbTradeCode_KeyDown);
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Location = new System.Drawing.Point(0, 27);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.splitContainer2);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.splitContainer1);
            this.splitContainer3.Size = new System.Drawing.Size(784, 513);
            this.splitContainer3.SplitterDistance = 137;
            this.splitContainer3.TabIndex = 105;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.IsSplitterFixed = true;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.fgcProductBP);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.fgcCash);
            this.splitContainer2.Panel2.Controls.Add(this.panel4);
            this.splitContainer2.Size = new System.Drawing.Size(784, 137);
            this.splitContainer2.SplitterDistance = 213;
            this.splitContainer2.SplitterWidth = 1;
            this.splitContainer2.TabIndex = 116;
            // 
            // fgcProductBP
            // 
            this.fgcProductBP.BackColorAlternate = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.fgcProductBP.BackColorBkg = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.fgcProductBP.BackColorFixed = System.Drawing.Color.DarkGray;
            this.fgcProductBP.BackColorSel = System.Drawing.Color.LightGreen;
            this.fgcProductBP.Cols = 3;
            this.fgcProductBP.ColumnInfo = resources.GetString("fgcProductBP.ColumnInfo");
            this.fgcProductBP.ContextMenuStrip = this.contextMnuPosition;
            this.fgcProductBP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fgcProductBP.ExplorerBar = C1.Win.C1FlexGrid.Classic.ExplorerBarSettings.SortShow;
            this.fgcProductBP.ExtendLastCol = true;
            this.fgcProductBP.FixedCols = 0;
            this.fgcProductBP.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgcProductBP.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fgcProductBP.ForeColorSel = System.Drawing.SystemColors.WindowText;
            this.fgcProductBP.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.fgcProductBP.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;
            this.fgcProductBP.Location = new System.Drawing.Point(0, 0);
            this.fgcProductBP.Name = "fgcProductBP";
            this.fgcProductBP.NodeClosedPicture = null;
            this.fgcProductBP.NodeOpenPicture = null;
            this.fgcProductBP.OutlineCol = -1;
            this.fgcProductBP.Rows = 1;
            this.fgcProductBP.SelectionMode = C1.Win.C1FlexGrid.Classic.SelModeSettings.ByRow;
            this.fgcProductBP.Size = new System.Drawing.Size(213, 137);
            this.fgcProductBP.StyleInfo = resources.GetString("fgcProductBP.StyleInfo");
            this.fgcProductBP.TabIndex = 107;
            this.fgcProductBP.TextStyleFixed = C1.Win.C1FlexGrid.Classic.TextStyleSettings.InsetLight;
            this.fgcProductBP.TreeColor = System.Drawing.Color.DarkGray;
            this.fgcProductBP.Click += new System.EventHandler(this.fgcProductBP_Click);
            this.fgcProductBP.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.fgcProductBP_MouseDoubleClick);
            // 
            // contextMnuPosition
            // 
            this.contextMnuPosition.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuDetails,
            this.saveFormSettingsToolStripMenuItem});
            this.contextMnuPosition.Name = "contextMnuPosition";
            this.contextMnuPosition.Size = new System.Drawing.Size(175, 48);
            // 
            // mnuDetails
            // 
            this.mnuDetails.Name = "mnuDetails";
            this.mnuDetails.Size = new System.Drawing.Size(174, 22);
            this.mnuDetails.Text = "Details";
            this.mnuDetails.Click += new System.EventHandler(this.mnuDetails_Click);
            // 
            // saveFormSettingsToolStripMenuItem
            // 
            this.saveFormSettingsToolStripMenuItem.Name = "saveFormSettingsToolStripMenuItem";
            this.saveFormSettingsToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.saveFormSettingsToolStripMenuItem.Text = "Save Form Settings";
            this.saveFormSettingsToolStripMenuItem.Click += new System.EventHandler(this.saveFormSettingsToolStripMenu_Click);
            // 
            // fgcCash
            // 
            this.fgcCash.AllowBigSelection = false;
            this.fgcCash.AllowSelection = false;
            this.fgcCash.BackColorAlternate = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.fgcCash.BackColorBkg = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.fgcCash.BackColorFixed = System.Drawing.Color.DarkGray;
            this.fgcCash.BackColorSel = System.Drawing.Color.LightGreen;
            this.fgcCash.Cols = 4;
            this.fgcCash.ColumnInfo = resources.GetString("fgcCash.ColumnInfo");
            this.fgcCash.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fgcCash.ExplorerBar = C1.Win.C1FlexGrid.Classic.ExplorerBarSettings.SortShow;
            this.fgcCash.ExtendLastCol = true;
            this.fgcCash.FixedCols = 0;
            this.fgcCash.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgcCash.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fgcCash.ForeColorSel = System.Drawing.SystemColors.WindowText;
            this.fgcCash.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.fgcCash.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.fgcCash.Location = new System.Drawing.Point(0, 60);
            this.fgcCash.MergeCells = C1.Win.C1FlexGrid.Classic.MergeSettings.Free;
            this.fgcCash.Name = "fgcCash";
            this.fgcCash.NodeClosedPicture = null;
            this.fgcCash.NodeOpenPicture = null;
            this.fgcCash.OutlineCol = -1;
            this.fgcCash.Rows = 8;
            this.fgcCash.ShowSort = false;
            this.fgcCash.Size = new System.Drawing.Size(570, 77);
            this.fgcCash.StyleInfo = resources.GetString("fgcCash.StyleInfo");
            this.fgcCash.TabIndex = 110;
            this.fgcCash.TextStyleFixed = C1.Win.C1FlexGrid.Classic.TextStyleSettings.InsetLight;
            this.fgcCash.TreeColor = System.Drawing.Color.DarkGray;
            this.fgcCash.Click += new System.EventHandler(this.fgcCash_Click_1);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.fgconsolidated);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(570, 60);
            this.panel4.TabIndex = 0;
            // 
            // fgconsolidated
            // 
            this.fgconsolidated.AllowBigSelection = false;
            this.fgconsolidated.AllowSelection = false;
            this.fgconsolidated.BackColor = System.Drawing.Color.Gainsboro;
            this.fgconsolidated.BackColorAlternate = System.Drawing.Color.Gainsboro;
            this.fgconsolidated.BackColorBkg = System.Drawing.Color.White;
            this.fgconsolidated.BackColorFixed = System.Drawing.Color.DarkGray;
            this.fgconsolidated.BackColorSel = System.Drawing.Color.LightGreen;
            this.fgconsolidated.Cols = 4;
            this.fgconsolidated.ColumnInfo = resources.GetString("fgconsolidated.ColumnInfo");
            this.fgconsolidated.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fgconsolidated.ExplorerBar = C1.Win.C1FlexGrid.Classic.ExplorerBarSettings.SortShow;
            this.fgconsolidated.ExtendLastCol = true;
            this.fgconsolidated.FixedCols = 0;
            this.fgconsolidated.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgconsolidated.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fgconsolidated.ForeColorSel = System.Drawing.SystemColors.WindowText;
            this.fgconsolidated.GridColorFixed = System.Drawing.SystemColors.Control;
            this.fgconsolidated.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.fgconsolidated.Location = new System.Drawing.Point(0, 0);
            this.fgconsolidated.MergeCells = C1.Win.C1FlexGrid.Classic.MergeSettings.Free;
            this.fgconsolidated.Name = "fgconsolidated";
            this.fgconsolidated.NodeClosedPicture = null;
            this.fgconsolidated.NodeOpenPicture = null;
            this.fgconsolidated.OutlineCol = -1;
            this.fgconsolidated.Rows = 3;
            this.fgconsolidated.ShowSort = false;
            this.fgconsolidated.Size = new System.Drawing.Size(570, 60);
            this.fgconsolidated.StyleInfo = resources.GetString("fgconsolidated.StyleInfo");
            this.fgconsolidated.TabIndex = 109;
            this.fgconsolidated.TextStyleFixed = C1.Win.C1FlexGrid.Classic.TextStyleSettings.InsetLight;
            this.fgconsolidated.TreeColor = System.Drawing.Color.DarkGray;
            this.fgconsolidated.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.fgconsolidated_MouseDoubleClick);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.lblCommodity);
            this.splitContainer1.Panel1.Controls.Add(this.lblCurrency);
            this.splitContainer1.Panel1.Controls.Add(this.lblEquityDerivative);
            this.splitContainer1.Panel1.Controls.Add(this.lblEquity);
            this.splitContainer1.Panel1.Controls.Add(this.fgcTradePosition);
            this.splitContainer1.Panel1.Controls.Add(this.lblNewMTMVAL);
            this.splitContainer1.Panel1.Controls.Add(this.lblStatusTooltip);
            this.splitContainer1.Panel1.Controls.Add(this.lblNewMTM);
            this.splitContainer1.Panel1.Controls.Add(this.lblasteric);
            this.splitContainer1.Panel1.Controls.Add(this.lblStock);
            this.splitContainer1.Panel1.Controls.Add(this.lblTrdPosition);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.fgcIntradayPosition);
            this.splitContainer1.Panel2.Controls.Add(this.panel3);
            this.splitContainer1.Panel2.Controls.Add(this.panel1);
            this.splitContainer1.Size = new System.Drawing.Size(784, 372);
            this.splitContainer1.SplitterDistance = 164;
            this.splitContainer1.TabIndex = 0;
            // 
            // lblCommodity
            // 
            this.lblCommodity.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCommodity.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCommodity.Image = global::Trading.Properties.Resources.intrada;
            this.lblCommodity.Location = new System.Drawing.Point(423, 0);
            this.lblCommodity.Name = "lblCommodity";
            this.lblCommodity.Size = new System.Drawing.Size(105, 14);
            this.lblCommodity.TabIndex = 121;
            this.lblCommodity.Text = "Commodity";
            this.lblCommodity.Click += new System.EventHandler(this.lblCommodity_Click);
            // 
            // lblCurrency
            // 
            this.lblCurrency.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrency.Image = global::Trading.Properties.Resources.intrada;
            this.lblCurrency.Location = new System.Drawing.Point(318, 0);
            this.lblCurrency.Name = "lblCurrency";
            this.lblCurrency.Size = new System.Drawing.Size(105, 14);
            this.lblCurrency.TabIndex = 120;
            this.lblCurrency.Text = "Currency";
            this.lblCurrency.Click += new System.EventHandler(this.lblCurrency_Click);
            // 
            // lblEquityDerivative
            // 
            this.lblEquityDerivative.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEquityDerivative.Image = global::Trading.Properties.Resources.intrada;
            this.lblEquityDerivative.Location = new System.Drawing.Point(212, 0);
            this.lblEquityDerivative.Name = "lblEquityDerivative";
            this.lblEquityDerivative.Size = new System.Drawing.Size(105, 14);
            this.lblEquityDerivative.TabIndex = 119;
            this.lblEquityDerivative.Text = "FAO";
            this.lblEquityDerivative.Click += new System.EventHandler(this.lblEquityDerivative_Click);
            // 
            // lblEquity
            // 
            this.lblEquity.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEquity.Image = global::Trading.Properties.Resources.intrada;
            this.lblEquity.Location = new System.Drawing.Point(107, 0);
            this.lblEquity.Name = "lblEquity";
            this.lblEquity.Size = new System.Drawing.Size(105, 14);
            this.lblEquity.TabIndex = 118;
            this.lblEquity.Text = "Equity";
            this.lblEquity.Click += new System.EventHandler(this.lblEquity_Click);
            // 
            // fgcTradePosition
            // 
            this.fgcTradePosition.BackColorAlternate = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.fgcTradePosition.BackColorBkg = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.fgcTradePosition.BackColorFixed = System.Drawing.Color.DarkGray;
            this.fgcTradePosition.BackColorSel = System.Drawing.Color.LightGreen;
            this.fgcTradePosition.Cols = 44;
            this.fgcTradePosition.ColumnInfo = resources.GetString("fgcTradePosition.ColumnInfo");
            this.fgcTradePosition.ContextMenuStrip = this.contextmnuStkinHand;
            this.fgcTradePosition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fgcTradePosition.ExplorerBar = C1.Win.C1FlexGrid.Classic.ExplorerBarSettings.SortShow;
            this.fgcTradePosition.ExtendLastCol = true;
            this.fgcTradePosition.FixedCols = 0;
            this.fgcTradePosition.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgcTradePosition.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fgcTradePosition.ForeColorSel = System.Drawing.SystemColors.WindowText;
            this.fgcTradePosition.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.fgcTradePosition.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;
            this.fgcTradePosition.Location = new System.Drawing.Point(0, 16);
            this.fgcTradePosition.Name = "fgcTradePosition";
            this.fgcTradePosition.NodeClosedPicture = null;
            this.fgcTradePosition.NodeOpenPicture = null;
            this.fgcTradePosition.OutlineCol = -1;
            this.fgcTradePosition.Rows = 1;
            this.fgcTradePosition.SelectionMode = C1.Win.C1FlexGrid.Classic.SelModeSettings.ByRow;
            this.fgcTradePosition.Size = new System.Drawing.Size(784, 148);
            this.fgcTradePosition.StyleInfo = resources.GetString("fgcTradePosition.StyleInfo");
            this.fgcTradePosition.TabIndex = 1;
            this.fgcTradePosition.TextStyleFixed = C1.Win.C1FlexGrid.Classic.TextStyleSettings.InsetLight;
            this.fgcTradePosition.TreeColor = System.Drawing.Color.DarkGray;
            this.fgcTradePosition.BeforeMouseDown += new C1.Win.C1FlexGrid.BeforeMouseDownEventHandler(this.fgcTradePosition_BeforeMouseDown);
            this.fgcTradePosition.AfterSort += new C1.Win.C1FlexGrid.SortColEventHandler(this.fgcTradePosition_AfterSort);
            this.fgcTradePosition.Click += new System.EventHandler(this.fgcTradePosition_Click);
            this.fgcTradePosition.Enter += new System.EventHandler(this.fgcTradePosition_Enter);
            this.fgcTradePosition.Leave += new System.EventHandler(this.fgcTradePosition_Leave);
            this.fgcTradePosition.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tradeposition_doubleclick);
            // 
            // contextmnuStkinHand
            // 
            this.contextmnuStkinHand.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuBuystock,
            this.mnuSellstock,
            this.toolStripSeparator5,
            this.mnuprevposproductConvertToToolStripMenuItem,
            this.mnustockConversionHistory,
            this.toolStripSeparator3,
            this.mnuBTSTReports,
            this.toolStripSeparator2,
            this.contxtmnuStkinHandfieldChooser,
            this.colorFontSettingsToolStripMenuItem1,
            this.contxtmnuStkinHandSaveColumn,
            this.toolStripMenuItem2,
            this.contxtmnuExporttoExcelStkinHand,
            this.mnuCopyToExcel,
            this.mnuSendMail});
            this.contextmnuStkinHand.Name = "contextmnuIntradayPos";
            this.contextmnuStkinHand.Size = new System.Drawing.Size(190, 286);
            this.contextmnuStkinHand.Opening += new System.ComponentModel.CancelEventHandler(this.contextmnuStkinHand_Opening);
            // 
            // mnuBuystock
            // 
            this.mnuBuystock.Name = "mnuBuystock";
            this.mnuBuystock.Size = new System.Drawing.Size(189, 22);
            this.mnuBuystock.Text = "Buy";
            this.mnuBuystock.Click += new System.EventHandler(this.mnuBuystock_Click);
            // 
            // mnuSellstock
            // 
            this.mnuSellstock.Name = "mnuSellstock";
            this.mnuSellstock.Size = new System.Drawing.Size(189, 22);
            this.mnuSellstock.Text = "Sell";
            this.mnuSellstock.Click += new System.EventHandler(this.mnuSellstock_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(186, 6);
            // 
            // mnuprevposproductConvertToToolStripMenuItem
            // 
            this.mnuprevposproductConvertToToolStripMenuItem.Name = "mnuprevposproductConvertToToolStripMenuItem";
            this.mnuprevposproductConvertToToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.mnuprevposproductConvertToToolStripMenuItem.Text = "Convert To";
            this.mnuprevposproductConvertToToolStripMenuItem.Click += new System.EventHandler(this.mnuprevposproductConvertToToolStripMenuItem_Click);
            // 
            // mnustockConversionHistory
            // 
            this.mnustockConversionHistory.Name = "mnustockConversionHistory";
            this.mnustockConversionHistory.Size = new System.Drawing.Size(189, 22);
            this.mnustockConversionHistory.Text = "Conversion History";
            this.mnustockConversionHistory.Click += new System.EventHandler(this.mnustockConversionHistory_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(186, 6);
            // 
            // mnuBTSTReports
            // 
            this.mnuBTSTReports.Enabled = false;
            this.mnuBTSTReports.Name = "mnuBTSTReports";
            this.mnuBTSTReports.Size = new System.Drawing.Size(189, 22);
            this.mnuBTSTReports.Text = "BTST History";
            this.mnuBTSTReports.Visible = false;
            this.mnuBTSTReports.Click += new System.EventHandler(this.mnuBTSTReports_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(186, 6);
            this.toolStripSeparator2.Visible = false;
            // 
            // contxtmnuStkinHandfieldChooser
            // 
            this.contxtmnuStkinHandfieldChooser.Name = "contxtmnuStkinHandfieldChooser";
            this.contxtmnuStkinHandfieldChooser.Size = new System.Drawing.Size(189, 22);
            this.contxtmnuStkinHandfieldChooser.Text = "Field Chooser";
            this.contxtmnuStkinHandfieldChooser.Click += new System.EventHandler(this.On_StkinHand_FieldChooser_Click);
            // 
            // colorFontSettingsToolStripMenuItem1
            // 
            this.colorFontSettingsToolStripMenuItem1.Name = "colorFontSettingsToolStripMenuItem1";
            this.colorFontSettingsToolStripMenuItem1.Size = new System.Drawing.Size(189, 22);
            this.colorFontSettingsToolStripMenuItem1.Text = "Color && Font Settings";
            this.colorFontSettingsToolStripMenuItem1.Click += new System.EventHandler(this.colorFontSettingsToolStripMenuItem1_Click);
            // 
            // contxtmnuStkinHandSaveColumn
            // 
            this.contxtmnuStkinHandSaveColumn.Name = "contxtmnuStkinHandSaveColumn";
            this.contxtmnuStkinHandSaveColumn.Size = new System.Drawing.Size(189, 22);
            this.contxtmnuStkinHandSaveColumn.Text = "Save Column Settings";
            this.contxtmnuStkinHandSaveColumn.Click += new System.EventHandler(this.On_StkinHandSaveColumn_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(189, 22);
            this.toolStripMenuItem2.Text = "Save Form Settings";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.saveFormSettingsToolStripMenu_Clicked);
            // 
            // contxtmnuExporttoExcelStkinHand
            // 
            this.contxtmnuExporttoExcelStkinHand.Name = "contxtmnuExporttoExcelStkinHand";
            this.contxtmnuExporttoExcelStkinHand.Size = new System.Drawing.Size(189, 22);
            this.contxtmnuExporttoExcelStkinHand.Text = "Export to Excel";
            this.contxtmnuExporttoExcelStkinHand.Click += new System.EventHandler(this.exportToExcel_Click);
            // 
            // mnuCopyToExcel
            // 
            this.mnuCopyToExcel.Name = "mnuCopyToExcel";
            this.mnuCopyToExcel.Size = new System.Drawing.Size(189, 22);
            this.mnuCopyToExcel.Text = "Copy To Excel";
            this.mnuCopyToExcel.Click += new System.EventHandler(this.mnuCopyToExcel_Click);
            // 
            // mnuSendMail
            // 
            this.mnuSendMail.Enabled = false;
            this.mnuSendMail.Name = "mnuSendMail";
            this.mnuSendMail.Size = new System.Drawing.Size(189, 22);
            this.mnuSendMail.Text = "Send Mail";
            this.mnuSendMail.Click += new System.EventHandler(this.mnuSendMail_Click);
            // 
            // lblNewMTMVAL
            // 
            this.lblNewMTMVAL.Location = new System.Drawing.Point(613, 1);
            this.lblNewMTMVAL.Name = "lblNewMTMVAL";
            this.lblNewMTMVAL.Size = new System.Drawing.Size(93, 15);
            this.lblNewMTMVAL.TabIndex = 16;
            this.lblNewMTMVAL.Visible = false;
            // 
            // lblStatusTooltip
            // 
            this.lblStatusTooltip.Image = global::Trading.Properties.Resources.Symbols_Info_icon;
            this.lblStatusTooltip.Location = new System.Drawing.Point(945, -1);
            this.lblStatusTooltip.Name = "lblStatusTooltip";
            this.lblStatusTooltip.Size = new System.Drawing.Size(30, 15);
            this.lblStatusTooltip.TabIndex = 117;
            this.lblStatusTooltip.Click += new System.EventHandler(this.lblStatusTooltip_Click);
            // 
            // lblNewMTM
            // 
            this.lblNewMTM.AutoSize = true;
            this.lblNewMTM.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNewMTM.Location = new System.Drawing.Point(548, -1);
            this.lblNewMTM.Name = "lblNewMTM";
            this.lblNewMTM.Size = new System.Drawing.Size(59, 13);
            this.lblNewMTM.TabIndex = 15;
            this.lblNewMTM.Text = "Net MTM:";
            this.lblNewMTM.Visible = false;
            // 
            // lblasteric
            // 
            this.lblasteric.AutoSize = true;
            this.lblasteric.Location = new System.Drawing.Point(724, 0);
            this.lblasteric.Name = "lblasteric";
            this.lblasteric.Size = new System.Drawing.Size(247, 13);
            this.lblasteric.TabIndex = 116;
            this.lblasteric.Text = "*For FO Gain\\Loss =  (MktRate-AvgRate)*NetQty";
            this.lblasteric.Visible = false;
            // 
            // lblStock
            // 
            this.lblStock.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStock.Image = global::Trading.Properties.Resources.intrada;
            this.lblStock.Location = new System.Drawing.Point(2, 0);
            this.lblStock.Name = "lblStock";
            this.lblStock.Size = new System.Drawing.Size(105, 14);
            this.lblStock.TabIndex = 115;
            this.lblStock.Text = "All";
            this.lblStock.Click += new System.EventHandler(this.lblStock_Click);
            // 
            // lblTrdPosition
            // 
            this.lblTrdPosition.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTrdPosition.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTrdPosition.Location = new System.Drawing.Point(0, 0);
            this.lblTrdPosition.Name = "lblTrdPosition";
            this.lblTrdPosition.Size = new System.Drawing.Size(784, 16);
            this.lblTrdPosition.TabIndex = 111;
            this.lblTrdPosition.Text = "Stock In Hand";
            // 
            // fgcIntradayPosition
            // 
            this.fgcIntradayPosition.BackColorAlternate = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.fgcIntradayPosition.BackColorBkg = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.fgcIntradayPosition.BackColorFixed = System.Drawing.Color.DarkGray;
            this.fgcIntradayPosition.BackColorSel = System.Drawing.Color.LightGreen;
            this.fgcIntradayPosition.Cols = 40;
            this.fgcIntradayPosition.ColumnInfo = resources.GetString("fgcIntradayPosition.ColumnInfo");
            this.fgcIntradayPosition.ContextMenuStrip = this.contextmnuIntradayPos;
            this.fgcIntradayPosition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fgcIntradayPosition.ExplorerBar = C1.Win.C1FlexGrid.Classic.ExplorerBarSettings.SortShow;
            this.fgcIntradayPosition.ExtendLastCol = true;
            this.fgcIntradayPosition.FixedCols = 0;
            this.fgcIntradayPosition.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgcIntradayPosition.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fgcIntradayPosition.ForeColorSel = System.Drawing.SystemColors.WindowText;
            this.fgcIntradayPosition.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.fgcIntradayPosition.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;
            this.fgcIntradayPosition.Location = new System.Drawing.Point(0, 34);
            this.fgcIntradayPosition.Name = "fgcIntradayPosition";
            this.fgcIntradayPosition.NodeClosedPicture = null;
            this.fgcIntradayPosition.NodeOpenPicture = null;
            this.fgcIntradayPosition.OutlineCol = -1;
            this.fgcIntradayPosition.Rows = 1;
            this.fgcIntradayPosition.SelectionMode = C1.Win.C1FlexGrid.Classic.SelModeSettings.ByRow;
            this.fgcIntradayPosition.Size = new System.Drawing.Size(784, 149);
            this.fgcIntradayPosition.StyleInfo = resources.GetString("fgcIntradayPosition.StyleInfo");
            this.fgcIntradayPosition.TabIndex = 115;
            this.fgcIntradayPosition.TextStyleFixed = C1.Win.C1FlexGrid.Classic.TextStyleSettings.InsetLight;
            this.fgcIntradayPosition.TreeColor = System.Drawing.Color.DarkGray;
            this.fgcIntradayPosition.BeforeMouseDown += new C1.Win.C1FlexGrid.BeforeMouseDownEventHandler(this.fgcIntradayPosition_BeforeMouseDown);
            this.fgcIntradayPosition.AfterSort += new C1.Win.C1FlexGrid.SortColEventHandler(this.RowIdxSet_AfterSort);
            this.fgcIntradayPosition.Click += new System.EventHandler(this.fgcIntradayPosition_Click);
            this.fgcIntradayPosition.Enter += new System.EventHandler(this.fgcIntradayPosition_Enter);
            this.fgcIntradayPosition.KeyUp += new System.Windows.Forms.KeyEventHandler(this.fgcIntradayPosition_KeyUp);
            this.fgcIntradayPosition.Leave += new System.EventHandler(this.fgcIntradayPosition_Leave);
            this.fgcIntradayPosition.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.Intraday_mouseDoubleClick);
            this.fgcIntradayPosition.MouseDown += new System.Windows.Forms.MouseEventHandler(this.fgcIntradayPosition_MouseDown);
            // 
            // contextmnuIntradayPos
            // 
            this.contextmnuIntradayPos.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuBuyIntra,
            this.mnuSellintra,
            this.mnuSqrOff,
            this.mnuExercise,
            this.toolStripSeparator4,
            this.mnuproductConvertToToolStripMenuItem,
            this.mnuConversionHistory,
            this.toolStripSeparator1,
            this.contextmnuIntradayFieldChooser,
            this.colorFontSettingsToolStripMenuItem,
            this.contxtmnuInradaySaveColumn,
            this.toolStripMenuItem1,
            this.contxtmnuExporttoExcelIntraday,
            this.mnuCopyToExcel1,
            this.mnuSendMails});
            this.contextmnuIntradayPos.Name = "contextmnuStockinHand";
            this.contextmnuIntradayPos.Size = new System.Drawing.Size(190, 302);
            // 
            // mnuBuyIntra
            // 
            this.mnuBuyIntra.Name = "mnuBuyIntra";
            this.mnuBuyIntra.Size = new System.Drawing.Size(189, 22);
            this.mnuBuyIntra.Text = "Buy";
            this.mnuBuyIntra.Click += new System.EventHandler(this.mnuBuyIntra_Click);
            // 
            // mnuSellintra
            // 
            this.mnuSellintra.Name = "mnuSellintra";
            this.mnuSellintra.Size = new System.Drawing.Size(189, 22);
            this.mnuSellintra.Text = "Sell";
            this.mnuSellintra.Click += new System.EventHandler(this.mnuSellintra_Click);
            // 
            // mnuSqrOff
            // 
            this.mnuSqrOff.Name = "mnuSqrOff";
            this.mnuSqrOff.Size = new System.Drawing.Size(189, 22);
            this.mnuSqrOff.Text = "Sqr Off";
            this.mnuSqrOff.Click += new System.EventHandler(this.btnSqrOff_Click);
            // 
            // mnuExercise
            // 
            this.mnuExercise.Enabled = false;
            this.mnuExercise.Name = "mnuExercise";
            this.mnuExercise.Size = new System.Drawing.Size(189, 22);
            this.mnuExercise.Text = "Exercise";
            this.mnuExercise.Visible = false;
            this.mnuExercise.Click += new System.EventHandler(this.mnuExercise_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(186, 6);
            // 
            // mnuproductConvertToToolStripMenuItem
            // 
            this.mnuproductConvertToToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mnuproductConvertToToolStripMenuItem.Name = "mnuproductConvertToToolStripMenuItem";
            this.mnuproductConvertToToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.mnuproductConvertToToolStripMenuItem.Text = "Convert To";
            this.mnuproductConvertToToolStripMenuItem.Click += new System.EventHandler(this.mnuproductConvertToToolStripMenuItem_Click);
            // 
            // mnuConversionHistory
            // 
            this.mnuConversionHistory.Name = "mnuConversionHistory";
            this.mnuConversionHistory.Size = new System.Drawing.Size(189, 22);
            this.mnuConversionHistory.Text = "Conversion History";
            this.mnuConversionHistory.Click += new System.EventHandler(this.mnuConversionHistory_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(186, 6);
            // 
            // contextmnuIntradayFieldChooser
            // 
            this.contextmnuIntradayFieldChooser.Name = "contextmnuIntradayFieldChooser";
            this.contextmnuIntradayFieldChooser.Size = new System.Drawing.Size(189, 22);
            this.contextmnuIntradayFieldChooser.Text = "Field Chooser";
            this.contextmnuIntradayFieldChooser.Click += new System.EventHandler(this.On_Inraday_FieldChooser_Click);
            // 
            // colorFontSettingsToolStripMenuItem
            // 
            this.colorFontSettingsToolStripMenuItem.Name = "colorFontSettingsToolStripMenuItem";
            this.colorFontSettingsToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.colorFontSettingsToolStripMenuItem.Text = "Color && Font Settings";
            this.colorFontSettingsToolStripMenuItem.Click += new System.EventHandler(this.colorFontSettingsToolStripMenuItem_Click);
            // 
            // contxtmnuInradaySaveColumn
            // 
            this.contxtmnuInradaySaveColumn.Name = "contxtmnuInradaySaveColumn";
            this.contxtmnuInradaySaveColumn.Size = new System.Drawing.Size(189, 22);
            this.contxtmnuInradaySaveColumn.Text = "Save Column Settings";
            this.contxtmnuInradaySaveColumn.Click += new System.EventHandler(this.On_Intraday_SaveColumn_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(189, 22);
            this.toolStripMenuItem1.Text = "Save Form Settings";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.saveFormSettingsToolStripMenu_Click);
            // 
            // contxtmnuExporttoExcelIntraday
            // 
            this.contxtmnuExporttoExcelIntraday.Name = "contxtmnuExporttoExcelIntraday";
            this.contxtmnuExporttoExcelIntraday.Size = new System.Drawing.Size(189, 22);
            this.contxtmnuExporttoExcelIntraday.Text = "Export to Excel";
            this.contxtmnuExporttoExcelIntraday.Click += new System.EventHandler(this.exportToExcel_Click);
            // 
            // mnuCopyToExcel1
            // 
            this.mnuCopyToExcel1.Name = "mnuCopyToExcel1";
            this.mnuCopyToExcel1.Size = new System.Drawing.Size(189, 22);
            this.mnuCopyToExcel1.Text = "Copy To Excel";
            this.mnuCopyToExcel1.Click += new System.EventHandler(this.mnuCopyToExcel1_Click);
            // 
            // mnuSendMails
            // 
            this.mnuSendMails.Enabled = false;
            this.mnuSendMails.Name = "mnuSendMails";
            this.mnuSendMails.Size = new System.Drawing.Size(189, 22);
            this.mnuSendMails.Text = "Send Mail";
            this.mnuSendMails.Click += new System.EventHandler(this.mnuSendMail_Click);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.SystemColors.Control;
            this.panel3.Controls.Add(this.lblntpl);
            this.panel3.Controls.Add(this.lblnetpl);
            this.panel3.Controls.Add(this.lblBKpl);
            this.panel3.Controls.Add(this.lblbk);
            this.panel3.Controls.Add(this.lblmtmval);
            this.panel3.Controls.Add(this.lblMTM);
            this.panel3.Controls.Add(this.lblTradeVal);
            this.panel3.Controls.Add(this.lblTradeValue);
            this.panel3.Controls.Add(this.lblTotNetVal);
            this.panel3.Controls.Add(this.lblTotNetValue);
            this.panel3.Controls.Add(this.lblTotSellVal);
            this.panel3.Controls.Add(this.lblTotSellValue);
            this.panel3.Controls.Add(this.lblTotBuyVal);
            this.panel3.Controls.Add(this.lblTotBuyValue);
            this.panel3.Controls.Add(this.Total);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 183);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(784, 21);
            this.panel3.TabIndex = 117;
            // 
            // lblntpl
            // 
            this.lblntpl.Location = new System.Drawing.Point(903, 3);
            this.lblntpl.Name = "lblntpl";
            this.lblntpl.Size = new System.Drawing.Size(67, 14);
            this.lblntpl.TabIndex = 14;
            // 
            // lblnetpl
            // 
            this.lblnetpl.AutoSize = true;
            this.lblnetpl.Location = new System.Drawing.Point(864, 4);
            this.lblnetpl.Name = "lblnetpl";
            this.lblnetpl.Size = new System.Drawing.Size(42, 13);
            this.lblnetpl.TabIndex = 13;
            this.lblnetpl.Text = "Net P&L:";
            // 
            // lblBKpl
            // 
            this.lblBKpl.Location = new System.Drawing.Point(637, 3);
            this.lblBKpl.Name = "lblBKpl";
            this.lblBKpl.Size = new System.Drawing.Size(87, 16);
            this.lblBKpl.TabIndex = 12;
            // 
            // lblbk
            // 
            this.lblbk.AutoSize = true;
            this.lblbk.Location = new System.Drawing.Point(575, 3);
            this.lblbk.Name = "lblbk";
            this.lblbk.Size = new System.Drawing.Size(63, 13);
            this.lblbk.TabIndex = 11;
            this.lblbk.Text = "Booked  P&L:";
            // 
            // lblmtmval
            // 
            this.lblmtmval.Location = new System.Drawing.Point(768, 2);
            this.lblmtmval.Name = "lblmtmval";
            this.lblmtmval.Size = new System.Drawing.Size(93, 15);
            this.lblmtmval.TabIndex = 10;
            // 
            // lblMTM
            // 
            this.lblMTM.AutoSize = true;
            this.lblMTM.Location = new System.Drawing.Point(737, 3);
            this.lblMTM.Name = "lblMTM";
            this.lblMTM.Size = new System.Drawing.Size(33, 13);
            this.lblMTM.TabIndex = 9;
            this.lblMTM.Text = "MTM:";
            // 
            // lblTradeVal
            // 
            this.lblTradeVal.Location = new System.Drawing.Point(492, 3);
            this.lblTradeVal.Name = "lblTradeVal";
            this.lblTradeVal.Size = new System.Drawing.Size(93, 15);
            this.lblTradeVal.TabIndex = 8;
            // 
            // lblTradeValue
            // 
            this.lblTradeValue.AutoSize = true;
            this.lblTradeValue.Location = new System.Drawing.Point(437, 4);
            this.lblTradeValue.Name = "lblTradeValue";
            this.lblTradeValue.Size = new System.Drawing.Size(56, 13);
            this.lblTradeValue.TabIndex = 7;
            this.lblTradeValue.Text = "Trade Val:";
            // 
            // lblTotNetVal
            // 
            this.lblTotNetVal.Location = new System.Drawing.Point(340, 3);
            this.lblTotNetVal.Name = "lblTotNetVal";
            this.lblTotNetVal.Size = new System.Drawing.Size(93, 15);
            this.lblTotNetVal.TabIndex = 6;
            // 
            // lblTotNetValue
            // 
            this.lblTotNetValue.AutoSize = true;
            this.lblTotNetValue.Location = new System.Drawing.Point(297, 3);
            this.lblTotNetValue.Name = "lblTotNetValue";
            this.lblTotNetValue.Size = new System.Drawing.Size(45, 13);
            this.lblTotNetValue.TabIndex = 5;
            this.lblTotNetValue.Text = "Net Val:";
            // 
            // lblTotSellVal
            // 
            this.lblTotSellVal.Location = new System.Drawing.Point(204, 4);
            this.lblTotSellVal.Name = "lblTotSellVal";
            this.lblTotSellVal.Size = new System.Drawing.Size(89, 15);
            this.lblTotSellVal.TabIndex = 4;
            // 
            // lblTotSellValue
            // 
            this.lblTotSellValue.AutoSize = true;
            this.lblTotSellValue.Location = new System.Drawing.Point(163, 4);
            this.lblTotSellValue.Name = "lblTotSellValue";
            this.lblTotSellValue.Size = new System.Drawing.Size(44, 13);
            this.lblTotSellValue.TabIndex = 3;
            this.lblTotSellValue.Text = "Sell Val:";
            // 
            // lblTotBuyVal
            // 
            this.lblTotBuyVal.Location = new System.Drawing.Point(68, 3);
            this.lblTotBuyVal.Name = "lblTotBuyVal";
            this.lblTotBuyVal.Size = new System.Drawing.Size(87, 16);
            this.lblTotBuyVal.TabIndex = 2;
            // 
            // lblTotBuyValue
            // 
            this.lblTotBuyValue.AutoSize = true;
            this.lblTotBuyValue.Location = new System.Drawing.Point(28, 4);
            this.lblTotBuyValue.Name = "lblTotBuyValue";
            this.lblTotBuyValue.Size = new System.Drawing.Size(46, 13);
            this.lblTotBuyValue.TabIndex = 1;
            this.lblTotBuyValue.Text = "Buy Val:";
            // 
            // Total
            // 
            this.Total.AutoSize = true;
            this.Total.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Total.Location = new System.Drawing.Point(-3, 4);
            this.Total.Name = "Total";
            this.Total.Size = new System.Drawing.Size(36, 13);
            this.Total.TabIndex = 0;
            this.Total.Text = "Total";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblColorConverted);
            this.panel1.Controls.Add(this.btnColorConverted);
            this.panel1.Controls.Add(this.lblICommodity);
            this.panel1.Controls.Add(this.lblICurrency);
            this.panel1.Controls.Add(this.lblIEquityDerivative);
            this.panel1.Controls.Add(this.lblIEquity);
            this.panel1.Controls.Add(this.chkExpiry);
            this.panel1.Controls.Add(this.lblGainLoss);
            this.panel1.Controls.Add(this.lblGainLossFO);
            this.panel1.Controls.Add(this.lblGainLossCash);
            this.panel1.Controls.Add(this.lblGainFO);
            this.panel1.Controls.Add(this.lblGainCash);
            this.panel1.Controls.Add(this.lblMKT);
            this.panel1.Controls.Add(this.lblTotMktValFO);
            this.panel1.Controls.Add(this.lblTotMktValCash);
            this.panel1.Controls.Add(this.lblTotalMktVal);
            this.panel1.Controls.Add(this.lblFOMktVal);
            this.panel1.Controls.Add(this.lblCashMktVal);
            this.panel1.Controls.Add(this.lblTotGainorLossVal);
            this.panel1.Controls.Add(this.lblTotGainorLoss);
            this.panel1.Controls.Add(this.lblTotal);
            this.panel1.Controls.Add(this.lblIntra);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(784, 34);
            this.panel1.TabIndex = 116;
            // 
            // lblColorConverted
            // 
            this.lblColorConverted.AutoSize = true;
            this.lblColorConverted.Location = new System.Drawing.Point(575, 16);
            this.lblColorConverted.Name = "lblColorConverted";
            this.lblColorConverted.Size = new System.Drawing.Size(98, 13);
            this.lblColorConverted.TabIndex = 136;
            this.lblColorConverted.Text = "Converted Position";
            // 
            // btnColorConverted
            // 
            this.btnColorConverted.BackColor = System.Drawing.Color.Bisque;
            this.btnColorConverted.Location = new System.Drawing.Point(543, 16);
            this.btnColorConverted.Name = "btnColorConverted";
            this.btnColorConverted.Size = new System.Drawing.Size(30, 15);
            this.btnColorConverted.TabIndex = 135;
            this.btnColorConverted.UseVisualStyleBackColor = false;
            // 
            // lblICommodity
            // 
            this.lblICommodity.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblICommodity.Image = global::Trading.Properties.Resources.intrada;
            this.lblICommodity.Location = new System.Drawing.Point(424, 17);
            this.lblICommodity.Name = "lblICommodity";
            this.lblICommodity.Size = new System.Drawing.Size(105, 14);
            this.lblICommodity.TabIndex = 132;
            this.lblICommodity.Text = "Commodity";
            this.lblICommodity.Click += new System.EventHandler(this.lblICommodity_Click);
            // 
            // lblICurrency
            // 
            this.lblICurrency.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblICurrency.Image = global::Trading.Properties.Resources.intrada;
            this.lblICurrency.Location = new System.Drawing.Point(317, 17);
            this.lblICurrency.Name = "lblICurrency";
            this.lblICurrency.Size = new System.Drawing.Size(105, 14);
            this.lblICurrency.TabIndex = 131;
            this.lblICurrency.Text = "Currency";
            this.lblICurrency.Click += new System.EventHandler(this.lblICurrency_Click);
            // 
            // lblIEquityDerivative
            // 
            this.lblIEquityDerivative.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIEquityDerivative.Image = global::Trading.Properties.Resources.intrada;
            this.lblIEquityDerivative.Location = new System.Drawing.Point(211, 17);
            this.lblIEquityDerivative.Name = "lblIEquityDerivative";
            this.lblIEquityDerivative.Size = new System.Drawing.Size(105, 14);
            this.lblIEquityDerivative.TabIndex = 130;
            this.lblIEquityDerivative.Text = "FAO";
            this.lblIEquityDerivative.Click += new System.EventHandler(this.lblIEquityDerivative_Click);
            // 
            // lblIEquity
            // 
            this.lblIEquity.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIEquity.Image = global::Trading.Properties.Resources.intrada;
            this.lblIEquity.Location = new System.Drawing.Point(105, 17);
            this.lblIEquity.Name = "lblIEquity";
            this.lblIEquity.Size = new System.Drawing.Size(105, 14);
            this.lblIEquity.TabIndex = 129;
            this.lblIEquity.Text = "Equity";
            this.lblIEquity.Click += new System.EventHandler(this.lblIEquity_Click);
            // 
            // chkExpiry
            // 
            this.chkExpiry.AutoSize = true;
            this.chkExpiry.Location = new System.Drawing.Point(702, 15);
            this.chkExpiry.Name = "chkExpiry";
            this.chkExpiry.Size = new System.Drawing.Size(56, 17);
            this.chkExpiry.TabIndex = 118;
            this.chkExpiry.Text = "Expiry";
            this.chkExpiry.UseVisualStyleBackColor = true;
            // 
            // lblGainLoss
            // 
            this.lblGainLoss.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGainLoss.Location = new System.Drawing.Point(519, -2);
            this.lblGainLoss.Name = "lblGainLoss";
            this.lblGainLoss.Size = new System.Drawing.Size(63, 16);
            this.lblGainLoss.TabIndex = 128;
            this.lblGainLoss.Text = "Gain/Loss";
            // 
            // lblGainLossFO
            // 
            this.lblGainLossFO.AutoSize = true;
            this.lblGainLossFO.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGainLossFO.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblGainLossFO.Location = new System.Drawing.Point(852, -2);
            this.lblGainLossFO.Name = "lblGainLossFO";
            this.lblGainLossFO.Size = new System.Drawing.Size(52, 13);
            this.lblGainLossFO.TabIndex = 127;
            this.lblGainLossFO.Text = "               ";
            // 
            // lblGainLossCash
            // 
            this.lblGainLossCash.AutoSize = true;
            this.lblGainLossCash.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGainLossCash.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblGainLossCash.Location = new System.Drawing.Point(732, -2);
            this.lblGainLossCash.Name = "lblGainLossCash";
            this.lblGainLossCash.Size = new System.Drawing.Size(52, 13);
            this.lblGainLossCash.TabIndex = 126;
            this.lblGainLossCash.Text = "               ";
            // 
            // lblGainFO
            // 
            this.lblGainFO.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGainFO.Location = new System.Drawing.Point(820, -2);
            this.lblGainFO.Name = "lblGainFO";
            this.lblGainFO.Size = new System.Drawing.Size(28, 16);
            this.lblGainFO.TabIndex = 125;
            this.lblGainFO.Text = "Der: ";
            // 
            // lblGainCash
            // 
            this.lblGainCash.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGainCash.Location = new System.Drawing.Point(699, -2);
            this.lblGainCash.Name = "lblGainCash";
            this.lblGainCash.Size = new System.Drawing.Size(35, 16);
            this.lblGainCash.TabIndex = 124;
            this.lblGainCash.Text = "Cash: ";
            // 
            // lblMKT
            // 
            this.lblMKT.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMKT.Location = new System.Drawing.Point(103, -2);
            this.lblMKT.Name = "lblMKT";
            this.lblMKT.Size = new System.Drawing.Size(51, 16);
            this.lblMKT.TabIndex = 123;
            this.lblMKT.Text = "MKT Val";
            // 
            // lblTotMktValFO
            // 
            this.lblTotMktValFO.AutoSize = true;
            this.lblTotMktValFO.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotMktValFO.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTotMktValFO.Location = new System.Drawing.Point(431, -2);
            this.lblTotMktValFO.Name = "lblTotMktValFO";
            this.lblTotMktValFO.Size = new System.Drawing.Size(52, 13);
            this.lblTotMktValFO.TabIndex = 122;
            this.lblTotMktValFO.Text = "               ";
            // 
            // lblTotMktValCash
            // 
            this.lblTotMktValCash.AutoSize = true;
            this.lblTotMktValCash.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotMktValCash.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTotMktValCash.Location = new System.Drawing.Point(314, -2);
            this.lblTotMktValCash.Name = "lblTotMktValCash";
            this.lblTotMktValCash.Size = new System.Drawing.Size(52, 13);
            this.lblTotMktValCash.TabIndex = 121;
            this.lblTotMktValCash.Text = "               ";
            // 
            // lblTotalMktVal
            // 
            this.lblTotalMktVal.AutoSize = true;
            this.lblTotalMktVal.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalMktVal.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTotalMktVal.Location = new System.Drawing.Point(181, -2);
            this.lblTotalMktVal.Name = "lblTotalMktVal";
            this.lblTotalMktVal.Size = new System.Drawing.Size(52, 13);
            this.lblTotalMktVal.TabIndex = 120;
            this.lblTotalMktVal.Text = "               ";
            // 
            // lblFOMktVal
            // 
            this.lblFOMktVal.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFOMktVal.Location = new System.Drawing.Point(400, -2);
            this.lblFOMktVal.Name = "lblFOMktVal";
            this.lblFOMktVal.Size = new System.Drawing.Size(28, 16);
            this.lblFOMktVal.TabIndex = 119;
            this.lblFOMktVal.Text = "Der:";
            // 
            // lblCashMktVal
            // 
            this.lblCashMktVal.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCashMktVal.Location = new System.Drawing.Point(277, -2);
            this.lblCashMktVal.Name = "lblCashMktVal";
            this.lblCashMktVal.Size = new System.Drawing.Size(35, 16);
            this.lblCashMktVal.TabIndex = 118;
            this.lblCashMktVal.Text = "Cash: ";
            // 
            // lblTotGainorLossVal
            // 
            this.lblTotGainorLossVal.AutoSize = true;
            this.lblTotGainorLossVal.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotGainorLossVal.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTotGainorLossVal.Location = new System.Drawing.Point(606, -2);
            this.lblTotGainorLossVal.Name = "lblTotGainorLossVal";
            this.lblTotGainorLossVal.Size = new System.Drawing.Size(52, 13);
            this.lblTotGainorLossVal.TabIndex = 117;
            this.lblTotGainorLossVal.Text = "               ";
            // 
            // lblTotGainorLoss
            // 
            this.lblTotGainorLoss.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotGainorLoss.Location = new System.Drawing.Point(580, -1);
            this.lblTotGainorLoss.Name = "lblTotGainorLoss";
            this.lblTotGainorLoss.Size = new System.Drawing.Size(28, 16);
            this.lblTotGainorLoss.TabIndex = 116;
            this.lblTotGainorLoss.Text = "Net: ";
            // 
            // lblTotal
            // 
            this.lblTotal.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotal.Location = new System.Drawing.Point(154, -2);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(28, 16);
            this.lblTotal.TabIndex = 115;
            this.lblTotal.Text = "Net: ";
            // 
            // lblIntra
            // 
            this.lblIntra.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIntra.Image = global::Trading.Properties.Resources.intrada;
            this.lblIntra.Location = new System.Drawing.Point(-1, 17);
            this.lblIntra.Name = "lblIntra";
            this.lblIntra.Size = new System.Drawing.Size(105, 14);
            this.lblIntra.TabIndex = 114;
            this.lblIntra.Text = "All";
            this.lblIntra.Click += new System.EventHandler(this.lblIntra_Click);
            // 
            // toolTipInfo
            // 
            this.toolTipInfo.AutoPopDelay = 20000;
            this.toolTipInfo.InitialDelay = 500;
            this.toolTipInfo.ReshowDelay = 100;
            this.toolTipInfo.ShowAlways = true;
            this.toolTipInfo.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTipInfo.UseAnimation = false;
            // 
            // PositionFormOld
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 540);
            this.Controls.Add(this.splitContainer3);
            this.Controls.Add(this.panel2);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PositionFormOld";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Portfolio";
            this.Activated += new System.EventHandler(this.FormActivated);
            this.Deactivate += new System.EventHandler(this.FormDeactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PositionFormOld_FormClosing);
            this.Load += new System.EventHandler(this.PositionFormOld_Load);
            this.Enter += new System.EventHandler(this.fgcIntradayPosition_Enter);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PositionFormOld_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.PositionFormOld_KeyPress);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fgcProductBP)).EndInit();
            this.contextMnuPosition.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fgcCash)).EndInit();
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fgconsolidated)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fgcTradePosition)).EndInit();
            this.contextmnuStkinHand.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fgcIntradayPosition)).EndInit();
            this.contextmnuIntradayPos.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
