namespace Trading
{
    partial class IntradayPosition
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {

            components = new System.ComponentModel.Container();

            System.ComponentModel.ComponentResourceManager resources =
                new
                System.ComponentModel.ComponentResourceManager(typeof(IntradayPosition));
            this.tslMarketALL = new System.Windows.Forms.ToolStripLabel();
            this.tstripClassic = new System.Windows.Forms.ToolStrip();
            this.panel2 = new System.Windows.Forms.Panel();
            this.PnlUCcontainer = new System.Windows.Forms.Panel();
            this.tstripSymbolSearch = new System.Windows.Forms.ToolStrip();
            this.tsbtnBSEIdx = new System.Windows.Forms.ToolStripDropDownButton();
            this.tscmbExchange = new System.Windows.Forms.ToolStripComboBox();
            this.tscmbInstType = new System.Windows.Forms.ToolStripComboBox();
            this.tStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tscmbScripCode = new System.Windows.Forms.ToolStripComboBox();
            this.tscmbSymbol = new System.Windows.Forms.ToolStripComboBox();
            this.tStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tscmbCompany = new System.Windows.Forms.ToolStripComboBox();
            this.tscmbSeries = new System.Windows.Forms.ToolStripComboBox();
            this.tscmbExpDate = new System.Windows.Forms.ToolStripComboBox();
            this.tscmbStrike = new System.Windows.Forms.ToolStripComboBox();
            this.tscmbOptType = new System.Windows.Forms.ToolStripComboBox();
            this.cmbDaily = new System.Windows.Forms.ComboBox();
            this.rb_deliveryOnly = new System.Windows.Forms.CheckBox();
            this.txtDealerCode = new System.Windows.Forms.TextBox();
            this.lblDealerCode = new System.Windows.Forms.Label();
            this.lblDetails = new System.Windows.Forms.Label();
            this.chkHODB = new System.Windows.Forms.CheckBox();
            this.lblSymbol = new System.Windows.Forms.Label();
            this.lblUserID = new System.Windows.Forms.Label();
            this.btnSqrOff = new System.Windows.Forms.Button();
            this.btnSell = new System.Windows.Forms.Button();
            this.btnBuy = new System.Windows.Forms.Button();
            this.lblVenue = new System.Windows.Forms.Label();
            this.btnSearch = new System.Windows.Forms.Button();
            this.chkProd = new System.Windows.Forms.CheckBox();
            this.cmbTradeCode = new System.Windows.Forms.ComboBox();
            this.txtUser = new System.Windows.Forms.TextBox();
            this.fgcIntradayPosition = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.contextMenuStripIntraday = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuFilterBy = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();           
            this.mnuIntraBuy = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuIntraSell = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSqrOff = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.fieldChooserToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveCurrentStatusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.colorFontSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.exportToExcelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCopyToExcel = new System.Windows.Forms.ToolStripMenuItem();          
            this.mnuSendMail = new System.Windows.Forms.ToolStripMenuItem();
            this.panelTotal = new System.Windows.Forms.Panel();
            this.contextMenuStripPanel = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.fontAndColorSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label23 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.lblTotBoughtQnty = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lblTotalDelVol = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblTotSoldQnty = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lblTotNetPos = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblTotalIntraVol = new System.Windows.Forms.Label();
            this.lblNewMtmVal = new System.Windows.Forms.Label();
            this.lblNewMTM = new System.Windows.Forms.Label();
            this.lblNetPandL = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblTotBookedP_L = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblTotMTM = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblTotTrdVal = new System.Windows.Forms.Label();
            this.lblTotal = new System.Windows.Forms.Label();
            this.lblTotBuyValue = new System.Windows.Forms.Label();
            this.lblTotSellValue = new System.Windows.Forms.Label();    
            this.lblNetVal = new System.Windows.Forms.Label();
            this.lblNetValue = new System.Windows.Forms.Label();
            this.lblTotSellVal = new System.Windows.Forms.Label();
            this.lblTotBuyVal = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.tstripClassic.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tstripSymbolSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcIntradayPosition)).BeginInit();
            this.contextMenuStripIntraday.SuspendLayout();
            this.panelTotal.SuspendLayout();
            this.contextMenuStripPanel.SuspendLayout();
            this.SuspendLayout();

            this.tslMarketALL.Font = new System.Drawing.Font("Tahoma",
                9F,
                System.Drawing.FontStyle.Bold);
            this.tslMarketALL.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tslMarketALL.Name = "tslMarketALL";
            this.tslMarketALL.Size = new System.Drawing.Size(114, 22);
            this.tslMarketALL.Text = "Net Position";

            this.tstripClassic.Font = new System.Drawing.Font("Tahoma",
                9F,
                System.Drawing.FontStyle.Bold);
            this.tstripClassic.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tstripClassic.Items.AddRange(new System.Windows.Forms.ToolStripItem[] 
			{
				this.tslMarketALL
			});
            this.tstripClassic.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tstripClassic.Location = new System.Drawing.Point(0, 0);
            this.tstripClassic.Name = "tstripClassic";
            this.tstripClassic.Size = new System.Drawing.Size(1246, 25);
            this.tstripClassic.TabIndex = 105;
            this.tstripClassic.TabStop = true;

            this.panel2.Controls.Add(this.PnlUCcontainer);
            this.panel2.Controls.Add(this.tstripSymbolSearch);
            this.panel2.Controls.Add(this.cmbDaily);
            this.panel2.Controls.Add(this.rb_deliveryOnly);
            this.panel2.Controls.Add(this.txtDealerCode);
            this.panel2.Controls.Add(this.lblDealerCode);
            this.panel2.Controls.Add(this.lblDetails);
            this.panel2.Controls.Add(this.chkHODB);
            this.panel2.Controls.Add(this.lblSymbol);
            this.panel2.Controls.Add(this.lblUserID);
            this.panel2.Controls.Add(this.btnSqrOff);
            this.panel2.Controls.Add(this.btnSell);
            this.panel2.Controls.Add(this.btnBuy);
            this.panel2.Controls.Add(this.lblVenue);
            this.panel2.Controls.Add(this.btnSearch);
            this.panel2.Controls.Add(this.chkProd);
            this.panel2.Controls.Add(this.cmbTradeCode);
            this.panel2.Controls.Add(this.txtUser);
            this.panel2.Dock = 
                System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 25);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1246, 42);
            this.panel2.TabIndex = 1;

            this.PnlUCcontainer.Location = new System.Drawing.Point(82, 0);
            this.PnlUCcontainer.Name = "PnlUCcontainer";
            this.PnlUCcontainer.Size = new System.Drawing.Size(586, 38);
            this.PnlUCcontainer.TabIndex = 1;
            this.PnlUCcontainer.Visible = false;

            this.tstripSymbolSearch.Dock = System.Windows.Forms.DockStyle.None;
            this.tstripSymbolSearch.Items.AddRange(new System.Windows.Forms.ToolStripItem[] 
			{
				this.tsbtnBSEIdx,
				this.tscmbExchange,
				this.tscmbInstType,
                this.tStripSeparator2,
				this.tscmbScripCode,
                this.tscmbSymbol,
                this.tStripSeparator3,
				this.tscmbCompany,
			    this.tscmbSeries,
				this.tscmbExpDate,
				this.tscmbStrike,
				this.tscmbOptType
			});
            this.tstripSymbolSearch.Location = new System.Drawing.Point(84, 15);
            this.tstripSymbolSearch.MaximumSize = new System.Drawing.Size(476, 25);
            this.tstripSymbolSearch.MinimumSize = new System.Drawing.Size(476, 25);
            this.tstripSymbolSearch.Name = "tstripSymbolSearch";
            this.tstripSymbolSearch.Padding = new System.Windows.Forms.Padding(0);
            this.tstripSymbolSearch.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.tstripSymbolSearch.Size = new System.Drawing.Size(476, 25);
            this.tstripSymbolSearch.TabIndex = 2;
            this.tstripSymbolSearch.Text = "toolStrip1";

            this.tsbtnBSEIdx.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtnBSEIdx.AutoSize = false;
            this.tsbtnBSEIdx.BackColor = System.Drawing.SystemColors.Control;
            this.tsbtnBSEIdx.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnBSEIdx.Name = "tsbtnBSEIdx";
            this.tsbtnBSEIdx.ShowDropDownArrow = false;
            this.tsbtnBSEIdx.Size = new System.Drawing.Size(0, 0);
            this.tsbtnBSEIdx.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tsbtnBSEIdx.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.tsbtnBSEIdx.ToolTipText = "Select Index Names";

            this.tscmbExchange.AutoSize = false;
            this.tscmbExchange.BackColor = System.Drawing.SystemColors.Window;
            this.tscmbExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tscmbExchange.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tscmbExchange.Name = "tscmbExchange";
            this.tscmbExchange.Size = new System.Drawing.Size(80, 23);
            this.tscmbExchange.SelectedIndexChanged += new System.EventHandler(this.tscmbExchange_SelectedIndexChanged);
            this.tscmbExchange.Leave += new System.EventHandler(this.tscmbExchange_Leave);
            this.tscmbExchange.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tscmbExchange_KeyDown);

            this.tscmbInstType.AutoSize = false;
            this.tscmbInstType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tscmbInstType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tscmbInstType.Name = "tscmbInstType";
            this.tscmbInstType.Size = new System.Drawing.Size(67, 23);
            this.tscmbInstType.SelectedIndexChanged += new System.EventHandler(this.tscmbInstType_SelectedIndexChanged);            
            this.tscmbInstType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tscmbInstType_KeyDown);

            this.tStripSeparator2.Name = "tStripSeparator2";
            this.tStripSeparator2.Size = new System.Drawing.Size(6, 25);

            this.tscmbScripCode.AutoSize = false;
            this.tscmbScripCode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tscmbScripCode.Name = "tscmbScripCode";
            this.tscmbScripCode.Size = new System.Drawing.Size(70, 23);
            this.tscmbScripCode.Visible = false;
            this.tscmbScripCode.SelectedIndexChanged += new System.EventHandler(this.tscmbScripCode_SelectedIndexChanged);
            this.tscmbScripCode.Leave += new System.EventHandler(this.tscmbScripCode_Leave);
            this.tscmbScripCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tscmbScripCode_KeyDown);
            this.tscmbScripCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tscmbScripCode_KeyPress);

            this.tscmbSymbol.AutoSize = false;
            this.tscmbSymbol.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tscmbSymbol.Name = "tscmbSymbol";
            this.tscmbSymbol.Size = new System.Drawing.Size(90, 23);
            this.tscmbSymbol.SelectedIndexChanged += new System.EventHandler(this.tscmbSymbol_SelectedIndexChanged);
            this.tscmbSymbol.Leave += new System.EventHandler(this.tscmbSymbol_Leave);
            this.tscmbSymbol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tscmbSymbol_KeyDown);
            this.tscmbSymbol.TextChanged += new System.EventHandler(this.tscmbSymbol_TextChanged);

            this.tStripSeparator3.Name = "tStripSeparator3";
            this.tStripSeparator3.Size = new System.Drawing.Size(6, 25);

            this.tscmbCompany.AutoSize = false;
            this.tscmbCompany.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tscmbCompany.Name = "tscmbCompany";
            this.tscmbCompany.Size = new System.Drawing.Size(160, 23);
            this.tscmbCompany.SelectedIndexChanged += new System.EventHandler(this.tscmbCompany_SelectedIndexChanged);
            this.tscmbCompany.Leave += new System.EventHandler(this.tscmbCompany_Leave);
            this.tscmbCompany.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tscmbCompany_KeyDown);
            this.tscmbCompany.TextChanged += new System.EventHandler(this.tscmbCompany_TextChanged);


            this.tscmbSeries.AutoSize = false;
            this.tscmbSeries.BackColor = System.Drawing.SystemColors.Window;
            this.tscmbSeries.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tscmbSeries.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tscmbSeries.Name = "tscmbSeries";
            this.tscmbSeries.Size = new System.Drawing.Size(50, 23);
            this.tscmbSeries.SelectedIndexChanged += new System.EventHandler(this.tscmbSeries_SelectedIndexChanged);
            this.tscmbSeries.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tscmbSeries_KeyDown);

            this.tscmbExpDate.AutoSize = false;
            this.tscmbExpDate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tscmbExpDate.Name = "tscmbExpDate";
            this.tscmbExpDate.Size = new System.Drawing.Size(80, 23);
            this.tscmbExpDate.SelectedIndexChanged += new System.EventHandler(this.tscmbExpDate_SelectedIndexChanged);
            this.tscmbExpDate.Leave += new System.EventHandler(this.tscmbExpDate_Leave);
            this.tscmbExpDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tscmbExpDate_KeyDown);

            this.tscmbStrike.AutoSize = false;
            this.tscmbStrike.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tscmbStrike.Name = "tscmbStrike";
            this.tscmbStrike.Size = new System.Drawing.Size(75, 23);
            this.tscmbStrike.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tscmbStrike_KeyDown);
            this.tscmbStrike.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tscmbStrike_KeyPress);

            this.tscmbOptType.AutoSize = false;
            this.tscmbOptType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tscmbOptType.DropDownWidth = 40;
            this.tscmbOptType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tscmbOptType.Name = "tscmbOptType";
            this.tscmbOptType.Size = new System.Drawing.Size(43, 23);
            this.tscmbOptType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tscmbOptType_KeyDown);

            this.cmbDaily.FormattingEnabled = true;
            this.cmbDaily.Location = new System.Drawing.Point(669, 16);
            this.cmbDaily.Name = "cmbDaily";
            this.cmbDaily.Size = new System.Drawing.Size(58, 21);
            this.cmbDaily.TabIndex = 4;

            this.rb_deliveryOnly.AutoSize = true;
            this.rb_deliveryOnly.Location = new System.Drawing.Point(814, 5);
            this.rb_deliveryOnly.Name = "rb_deliveryOnly";
            this.rb_deliveryOnly.Size = new System.Drawing.Size(90, 17);
            this.rb_deliveryOnly.TabIndex = 6;
            this.rb_deliveryOnly.Text = "Delivery Only";
            this.rb_deliveryOnly.UseVisualStyleBackColor = true;

            this.txtDealerCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDealerCode.Enabled = false;
            this.txtDealerCode.Location = new System.Drawing.Point(732, 16);
            this.txtDealerCode.Name = "txtDealerCode";
            this.txtDealerCode.Size = new System.Drawing.Size(76, 21);
            this.txtDealerCode.TabIndex = 5;
            this.txtDealerCode.Visible = false;

            this.lblDealerCode.AutoSize = true;
            this.lblDealerCode.Enabled = false;
            this.lblDealerCode.Location = new System.Drawing.Point(730, 0);
            this.lblDealerCode.Name = "lblDealerCode";
            this.lblDealerCode.Size = new System.Drawing.Size(63, 13);
            this.lblDealerCode.TabIndex = 104;
            this.lblDealerCode.Text = "DealerCode";
            this.lblDealerCode.Visible = false;

            this.lblDetails.AutoSize = true;
            this.lblDetails.Font = new System.Drawing.Font("Tahoma",
                8.25F,
                System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.lblDetails.Location = new System.Drawing.Point(483, 9);
            this.lblDetails.MaximumSize = new System.Drawing.Size(450, 13);
            this.lblDetails.Name = "lblDetails";
            this.lblDetails.Size = new System.Drawing.Size(0, 13);
            this.lblDetails.TabIndex = 2;

            this.chkHODB.AutoSize = true;
            this.chkHODB.Location = new System.Drawing.Point(908, 22);
            this.chkHODB.Name = "chkHODB";
            this.chkHODB.Size = new System.Drawing.Size(76, 17);
            this.chkHODB.TabIndex = 8;
            this.chkHODB.Text = "HO Server";
            this.chkHODB.UseVisualStyleBackColor = true;
            this.chkHODB.CheckedChanged += new System.EventHandler(this.chkHODB_CheckedChanged);

            this.lblSymbol.Font = new System.Drawing.Font("Tahoma",
                8.25F,
                System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.lblSymbol.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSymbol.Location = new System.Drawing.Point(188, 0);
            this.lblSymbol.Name = "lblSymbol";
            this.lblSymbol.Size = new System.Drawing.Size(60, 13);
            this.lblSymbol.TabIndex = 102;
            this.lblSymbol.Text = "Inst. Type";

            this.lblUserID.Font = new System.Drawing.Font("Tahoma",
                8.25F,
                System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.lblUserID.Location = new System.Drawing.Point(5, 0);
            this.lblUserID.Name = "lblUserID";
            this.lblUserID.Size = new System.Drawing.Size(64, 13);
            this.lblUserID.TabIndex = 100;
            this.lblUserID.Text = "Client Code";
            
            this.btnSqrOff.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSqrOff.Font = new System.Drawing.Font("Tahoma",
                8.25F,
                System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.btnSqrOff.Location = new System.Drawing.Point(1186, 15);
            this.btnSqrOff.Name = "btnSqrOff";
            this.btnSqrOff.Size = new System.Drawing.Size(55, 23);
            this.btnSqrOff.TabIndex = 12;
            this.btnSqrOff.Text = "Sqr &Off";
            this.btnSqrOff.UseVisualStyleBackColor = true;
            this.btnSqrOff.Click += new System.EventHandler(this.btnSqrOff_Click);

            this.btnSell.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSell.Font = new System.Drawing.Font("Tahoma",
                8.25F,
                System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.btnSell.Location = new System.Drawing.Point(1128, 15);
            this.btnSell.Name = "btnSell";
            this.btnSell.Size = new System.Drawing.Size(55, 23);
            this.btnSell.TabIndex = 11;
            this.btnSell.Text = "&Sell";
            this.btnSell.UseVisualStyleBackColor = true;
            this.btnSell.Click += new System.EventHandler(this.btnSell_Click);

            this.btnBuy.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnBuy.Font = new System.Drawing.Font("Tahoma",
                8.25F,
                System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.btnBuy.Location = new System.Drawing.Point(1070, 15);
            this.btnBuy.Name = "btnBuy";
            this.btnBuy.Size = new System.Drawing.Size(55, 23);
            this.btnBuy.TabIndex = 10;
            this.btnBuy.Text = "&Buy";
            this.btnBuy.UseVisualStyleBackColor = true;
            this.btnBuy.Click += new System.EventHandler(this.btnBuy_Click);

            this.lblVenue.Font = new System.Drawing.Font("Tahoma",
                8.25F,
                System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.lblVenue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblVenue.Location = new System.Drawing.Point(98, 0);
            this.lblVenue.Name = "lblVenue";
            this.lblVenue.Size = new System.Drawing.Size(54, 13);
            this.lblVenue.TabIndex = 1;
            this.lblVenue.Text = "Venue";

            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSearch.Font = new System.Drawing.Font("Tahoma",
                8.25F,
                System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.btnSearch.Location = new System.Drawing.Point(1011, 15);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(55, 23);
            this.btnSearch.TabIndex = 9;
            this.btnSearch.Text = "V&iew";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);

            this.chkProd.AutoSize = true;
            this.chkProd.Location = new System.Drawing.Point(814, 22);
            this.chkProd.Name = "chkProd";
            this.chkProd.Size = new System.Drawing.Size(74, 17);
            this.chkProd.TabIndex = 7;
            this.chkProd.Text = "Prod Wise";
            this.chkProd.UseVisualStyleBackColor = true;
            this.chkProd.CheckedChanged += new System.EventHandler(this.chkProd_CheckedChanged);

            this.cmbTradeCode.FormattingEnabled = true;
            this.cmbTradeCode.Location = new System.Drawing.Point(5, 16);
            this.cmbTradeCode.Name = "cmbTradeCode";
            this.cmbTradeCode.Size = new System.Drawing.Size(76, 21);
            this.cmbTradeCode.TabIndex = 0;
            this.cmbTradeCode.TextChanged += new System.EventHandler(this.cmbSymbol_TextChanged);

            this.txtUser.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtUser.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtUser.Font = new System.Drawing.Font("Tahoma", 8.25F, 
                System.Drawing.FontStyle.Regular, 
                System.Drawing.GraphicsUnit.Point, 
                ((byte)(0)));
            this.txtUser.Location = new System.Drawing.Point(7, 16);
            this.txtUser.Name = "txtUser";
            this.txtUser.Size = new System.Drawing.Size(86, 21);
            this.txtUser.TabIndex = 0;
            this.txtUser.Visible = false;
            this.txtUser.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtUser_KeyDown);

            this.fgcIntradayPosition.AllowBigSelection = false;
            this.fgcIntradayPosition.AllowDelete = true;
            this.fgcIntradayPosition.AutoClipboard = true;
            this.fgcIntradayPosition.BackColorAlternate = System.Drawing.Color.FromArgb(231, 238, 248);
            this.fgcIntradayPosition.BackColorBkg = System.Drawing.Color.FromArgb(231, 238, 248);
            this.fgcIntradayPosition.BackColorFixed = System.Drawing.Color.DarkGray;
            this.fgcIntradayPosition.BackColorSel = System.Drawing.Color.LightGreen;
            this.fgcIntradayPosition.Cols = 50;
            this.fgcIntradayPosition.ColumnInfo = resources.GetString("fgcIntradayPosition.ColumnInfo");
            this.fgcIntradayPosition.ContextMenuStrip = this.contextMenuStripIntraday;
            this.fgcIntradayPosition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fgcIntradayPosition.ExplorerBar = C1.Win.C1FlexGrid.Classic.ExplorerBarSettings.SortShow;
            this.fgcIntradayPosition.FixedCols = 0;
            this.fgcIntradayPosition.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgcIntradayPosition.Font = new System.Drawing.Font("Tahoma", 8.25F, 
                System.Drawing.FontStyle.Regular, 
                System.Drawing.GraphicsUnit.Point, 
                ((byte)(0)));
            this.fgcIntradayPosition.ForeColorSel = System.Drawing.SystemColors.WindowText;
            this.fgcIntradayPosition.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.fgcIntradayPosition.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;
            this.fgcIntradayPosition.Location = new System.Drawing.Point(0, 67);
            this.fgcIntradayPosition.Name = "fgcIntradayPosition";
            this.fgcIntradayPosition.NodeClosedPicture = null;
            this.fgcIntradayPosition.NodeOpenPicture = null;
            this.fgcIntradayPosition.OutlineCol = -1;
            this.fgcIntradayPosition.Rows = 1;
            this.fgcIntradayPosition.Size = new System.Drawing.Size(1246, 372);
            this.fgcIntradayPosition.StyleInfo = resources.GetString("fgcIntradayPosition.StyleInfo");
            this.fgcIntradayPosition.TabIndex = 2;
            this.fgcIntradayPosition.TextStyleFixed = C1.Win.C1FlexGrid.Classic.TextStyleSettings.InsetLight;
            this.fgcIntradayPosition.TreeColor = System.Drawing.Color.DarkGray;
            this.fgcIntradayPosition.BeforeMouseDown += new C1.Win.C1FlexGrid.BeforeMouseDownEventHandler(this.fgcIntradayPosition_BeforeMouseDown);
            this.fgcIntradayPosition.AfterSort += new C1.Win.C1FlexGrid.SortColEventHandler(this.RowIdxSet_AfterSort);
            this.fgcIntradayPosition.Click += new System.EventHandler(this.fgcIntradayPosition_Click);
            this.fgcIntradayPosition.Enter += new System.EventHandler(this.fgcIntradayPosition_Enter);
            this.fgcIntradayPosition.KeyUp += new System.Windows.Forms.KeyEventHandler(this.fgcIntradayPosition_KeyUp);
            this.fgcIntradayPosition.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.fgcIntradayPosition_MouseDoubleClick);

            this.contextMenuStripIntraday.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFilterBy,
            this.toolStripSeparator2,           
            this.mnuIntraBuy,
            this.mnuIntraSell,
            this.mnuSqrOff,
            this.toolStripSeparator3,
            this.fieldChooserToolStripMenuItem,
            this.saveCurrentStatusToolStripMenuItem,
            this.colorFontSettingsToolStripMenuItem,
            this.toolStripMenuItem1,
            this.toolStripSeparator1,
            this.exportToExcelToolStripMenuItem,            
            this.mnuCopyToExcel,           
            this.mnuSendMail});
            this.contextMenuStripIntraday.Name = "contextMenuStripIntraday";
            this.contextMenuStripIntraday.Size = new System.Drawing.Size(190, 264);

            this.mnuFilterBy.Name = "mnuFilterBy";
            this.mnuFilterBy.Size = new System.Drawing.Size(189, 22);
            this.mnuFilterBy.Text = "Filter By";
            this.mnuFilterBy.Click += new System.EventHandler(this.mnuFilterBy_Click);

            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(186, 6);

            this.mnuIntraBuy.Name = "mnuIntraBuy";
            this.mnuIntraBuy.Size = new System.Drawing.Size(189, 22);
            this.mnuIntraBuy.Text = "Buy";
            this.mnuIntraBuy.Click += new System.EventHandler(this.mnuIntraBuy_Click);

            this.mnuIntraSell.Name = "mnuIntraSell";
            this.mnuIntraSell.Size = new System.Drawing.Size(189, 22);
            this.mnuIntraSell.Text = "Sell";
            this.mnuIntraSell.Click += new System.EventHandler(this.mnuIntraSell_Click);

            this.mnuSqrOff.Enabled = false;
            this.mnuSqrOff.Name = "mnuSqrOff";
            this.mnuSqrOff.Size = new System.Drawing.Size(189, 22);
            this.mnuSqrOff.Text = "Sqr Off";
            this.mnuSqrOff.Click += new System.EventHandler(this.btnSqrOff_Click);

            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(186, 6);

            this.fieldChooserToolStripMenuItem.Name = "fieldChooserToolStripMenuItem";
            this.fieldChooserToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.fieldChooserToolStripMenuItem.Text = "Field Chooser";
            this.fieldChooserToolStripMenuItem.Click += new System.EventHandler(this.fieldChooserToolStripMenuItem_Click);

            this.saveCurrentStatusToolStripMenuItem.Name = "saveCurrentStatusToolStripMenuItem";
            this.saveCurrentStatusToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.saveCurrentStatusToolStripMenuItem.Text = "Color && Font Settings";
            this.saveCurrentStatusToolStripMenuItem.Click += new System.EventHandler(this.colorFontSettingsToolStripMenuItem_Click);

            this.colorFontSettingsToolStripMenuItem.Name = "colorFontSettingsToolStripMenuItem";
            this.colorFontSettingsToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.colorFontSettingsToolStripMenuItem.Text = "Save Column Settings";
            this.colorFontSettingsToolStripMenuItem.Click += new System.EventHandler(this.saveCurrentStatusToolStripMenuItem_Click);

            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(189, 22);
            this.toolStripMenuItem1.Text = "Save Form Settings";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.saveFormSettingsToolStripMenu_Click);

            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(186, 6);

            this.exportToExcelToolStripMenuItem.Name = "exportToExcelToolStripMenuItem";
            this.exportToExcelToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.exportToExcelToolStripMenuItem.Text = "Export to Excel";
            this.exportToExcelToolStripMenuItem.Click += new System.EventHandler(this.exportToExcelToolStripMenuItem_Click);

            this.mnuCopyToExcel.Name = "mnuCopyToExcel";
            this.mnuCopyToExcel.Size = new System.Drawing.Size(189, 22);
            this.mnuCopyToExcel.Text = "Copy To Excel";
            this.mnuCopyToExcel.Click += new System.EventHandler(this.mnuCopyToExcel_Click);

            this.mnuSendMail.Enabled = false;
            this.mnuSendMail.Name = "mnuSendMail";
            this.mnuSendMail.Size = new System.Drawing.Size(189, 22);
            this.mnuSendMail.Text = "Send Mail";
            this.mnuSendMail.Click += new System.EventHandler(this.mnuSendMail_Click);

            this.panelTotal.ContextMenuStrip = this.contextMenuStripPanel;
            this.panelTotal.Controls.Add(this.label23);
            this.panelTotal.Controls.Add(this.label22);
            this.panelTotal.Controls.Add(this.label21);
            this.panelTotal.Controls.Add(this.label20);
            this.panelTotal.Controls.Add(this.label19);
            this.panelTotal.Controls.Add(this.label18);
            this.panelTotal.Controls.Add(this.label17);
            this.panelTotal.Controls.Add(this.label16);
            this.panelTotal.Controls.Add(this.label15);
            this.panelTotal.Controls.Add(this.label14);
            this.panelTotal.Controls.Add(this.label13);
            this.panelTotal.Controls.Add(this.label12);
            this.panelTotal.Controls.Add(this.label11);
            this.panelTotal.Controls.Add(this.label10);
            this.panelTotal.Controls.Add(this.lblTotBoughtQnty);
            this.panelTotal.Controls.Add(this.label8);
            this.panelTotal.Controls.Add(this.lblTotalDelVol);
            this.panelTotal.Controls.Add(this.label6);
            this.panelTotal.Controls.Add(this.lblTotSoldQnty);
            this.panelTotal.Controls.Add(this.label9);
            this.panelTotal.Controls.Add(this.lblTotNetPos);
            this.panelTotal.Controls.Add(this.label7);
            this.panelTotal.Controls.Add(this.label3);
            this.panelTotal.Controls.Add(this.lblTotalIntraVol);
            this.panelTotal.Controls.Add(this.lblNewMtmVal);
            this.panelTotal.Controls.Add(this.lblNewMTM);
            this.panelTotal.Controls.Add(this.lblNetPandL);
            this.panelTotal.Controls.Add(this.label5);
            this.panelTotal.Controls.Add(this.label1);
            this.panelTotal.Controls.Add(this.lblTotBookedP_L);
            this.panelTotal.Controls.Add(this.label2);
            this.panelTotal.Controls.Add(this.lblTotMTM);
            this.panelTotal.Controls.Add(this.label4);
            this.panelTotal.Controls.Add(this.lblTotTrdVal);
            this.panelTotal.Controls.Add(this.lblTotal);
            this.panelTotal.Controls.Add(this.lblTotBuyValue);
            this.panelTotal.Controls.Add(this.lblTotSellValue);
            this.panelTotal.Controls.Add(this.lblNetVal);
            this.panelTotal.Controls.Add(this.lblNetValue);
            this.panelTotal.Controls.Add(this.lblTotSellVal);
            this.panelTotal.Controls.Add(this.lblTotBuyVal);
            this.panelTotal.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelTotal.Location = new System.Drawing.Point(0, 439);
            this.panelTotal.Name = "panelTotal";
            this.panelTotal.Size = new System.Drawing.Size(1246, 88);
            this.panelTotal.TabIndex = 117;

            this.contextMenuStripPanel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fontAndColorSettingsToolStripMenuItem});
            this.contextMenuStripPanel.Name = "contextMenuStripPanel";
            this.contextMenuStripPanel.Size = new System.Drawing.Size(118, 26);

            this.fontAndColorSettingsToolStripMenuItem.Name = "fontAndColorSettingsToolStripMenuItem";
            this.fontAndColorSettingsToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.fontAndColorSettingsToolStripMenuItem.Text = "Set Font";
            this.fontAndColorSettingsToolStripMenuItem.Click += new System.EventHandler(this.colorFontSettingsToolStripMenuItem_Panel_Click);

            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(981, 8);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(11, 13);
            this.label23.TabIndex = 68;
            this.label23.Text = ":";

            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(838, 38);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(11, 13);
            this.label22.TabIndex = 67;
            this.label22.Text = ":";

            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(838, 8);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(11, 13);
            this.label21.TabIndex = 66;
            this.label21.Text = ":";

            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(652, 38);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(11, 13);
            this.label20.TabIndex = 65;
            this.label20.Text = ":";

            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(652, 8);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(11, 13);
            this.label19.TabIndex = 64;
            this.label19.Text = ":";

            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(491, 38);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(11, 13);
            this.label18.TabIndex = 63;
            this.label18.Text = ":";

            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(491, 8);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(11, 13);
            this.label17.TabIndex = 62;
            this.label17.Text = ":";

            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(356, 38);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(11, 13);
            this.label16.TabIndex = 61;
            this.label16.Text = ":";

            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(356, 8);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(11, 13);
            this.label15.TabIndex = 60;
            this.label15.Text = ":";

            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(216, 38);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(11, 13);
            this.label14.TabIndex = 59;
            this.label14.Text = ":";

            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(216, 8);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(11, 13);
            this.label13.TabIndex = 58;
            this.label13.Text = ":";

            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(82, 38);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(11, 13);
            this.label12.TabIndex = 57;
            this.label12.Text = ":";

            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(82, 8);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(11, 13);
            this.label11.TabIndex = 56;
            this.label11.Text = ":";

            this.label10.Font = new System.Drawing.Font("Tahoma",
                8.25F,
                System.Drawing.FontStyle.Bold,
                System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.label10.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label10.Location = new System.Drawing.Point(4, 38);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(36, 13);
            this.label10.TabIndex = 55;
            this.label10.Text = "Total";

            this.lblTotBoughtQnty.Location = new System.Drawing.Point(90, 38);
            this.lblTotBoughtQnty.Name = "lblTotBoughtQnty";
            this.lblTotBoughtQnty.Size = new System.Drawing.Size(85, 13);
            this.lblTotBoughtQnty.TabIndex = 54;

            this.label8.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label8.Location = new System.Drawing.Point(37, 38);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(48, 13);
            this.label8.TabIndex = 53;
            this.label8.Text = "Buy Qty";

            this.lblTotalDelVol.Location = new System.Drawing.Point(505, 38);
            this.lblTotalDelVol.Name = "lblTotalDelVol";
            this.lblTotalDelVol.Size = new System.Drawing.Size(85, 13);
            this.lblTotalDelVol.TabIndex = 52;

            this.label6.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label6.Location = new System.Drawing.Point(447, 38);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(56, 13);
            this.label6.TabIndex = 51;
            this.label6.Text = "Del Vol";

            this.lblTotSoldQnty.Location = new System.Drawing.Point(226, 38);
            this.lblTotSoldQnty.Name = "lblTotSoldQnty";
            this.lblTotSoldQnty.Size = new System.Drawing.Size(80, 13);
            this.lblTotSoldQnty.TabIndex = 50;

            this.label9.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label9.Location = new System.Drawing.Point(175, 38);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(52, 13);
            this.label9.TabIndex = 49;
            this.label9.Text = "Sell Qty";

            this.lblTotNetPos.Location = new System.Drawing.Point(366, 38);
            this.lblTotNetPos.Name = "lblTotNetPos";
            this.lblTotNetPos.Size = new System.Drawing.Size(79, 13);
            this.lblTotNetPos.TabIndex = 46;

            this.label7.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label7.Location = new System.Drawing.Point(307, 38);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(60, 13);
            this.label7.TabIndex = 45;
            this.label7.Text = "Net Pos";

            this.label3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label3.Location = new System.Drawing.Point(447, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 13);
            this.label3.TabIndex = 41;
            this.label3.Text = "Intra Vol";

            this.lblTotalIntraVol.Location = new System.Drawing.Point(504, 8);
            this.lblTotalIntraVol.Name = "lblTotalIntraVol";
            this.lblTotalIntraVol.Size = new System.Drawing.Size(85, 13);
            this.lblTotalIntraVol.TabIndex = 43;

            this.lblNewMtmVal.Location = new System.Drawing.Point(669, 38);
            this.lblNewMtmVal.Name = "lblNewMtmVal";
            this.lblNewMtmVal.Size = new System.Drawing.Size(85, 13);
            this.lblNewMtmVal.TabIndex = 40;

            this.lblNewMTM.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblNewMTM.Location = new System.Drawing.Point(597, 38);
            this.lblNewMTM.Name = "lblNewMTM";
            this.lblNewMTM.Size = new System.Drawing.Size(59, 13);
            this.lblNewMTM.TabIndex = 39;
            this.lblNewMTM.Text = "Net MTM";

            this.lblNetPandL.Location = new System.Drawing.Point(853, 8);
            this.lblNetPandL.Name = "lblNetPandL";
            this.lblNetPandL.Size = new System.Drawing.Size(79, 13);
            this.lblNetPandL.TabIndex = 38;

            this.label5.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label5.Location = new System.Drawing.Point(776, 8);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(73, 13);
            this.label5.TabIndex = 37;
            this.label5.Text = "Net P&L";
            this.label5.UseMnemonic = false;

            this.label1.Font = new System.Drawing.Font("Tahoma",
                8.25F,
                System.Drawing.FontStyle.Bold,
                System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.label1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label1.Location = new System.Drawing.Point(4, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(36, 13);
            this.label1.TabIndex = 36;
            this.label1.Text = "Total";

            this.lblTotBookedP_L.Location = new System.Drawing.Point(853, 38);
            this.lblTotBookedP_L.Name = "lblTotBookedP_L";
            this.lblTotBookedP_L.Size = new System.Drawing.Size(79, 13);
            this.lblTotBookedP_L.TabIndex = 35;

            this.label2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label2.Location = new System.Drawing.Point(776, 38);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(73, 13);
            this.label2.TabIndex = 34;
            this.label2.Text = " Booked P&L ";
            this.label2.UseMnemonic = false;

            this.lblTotMTM.Location = new System.Drawing.Point(997, 8);
            this.lblTotMTM.Name = "lblTotMTM";
            this.lblTotMTM.Size = new System.Drawing.Size(79, 13);
            this.lblTotMTM.TabIndex = 33;

            this.label4.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label4.Location = new System.Drawing.Point(935, 8);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(40, 13);
            this.label4.TabIndex = 32;
            this.label4.Text = " MTM";

            this.lblTotTrdVal.Location = new System.Drawing.Point(669, 8);
            this.lblTotTrdVal.Name = "lblTotTrdVal";
            this.lblTotTrdVal.Size = new System.Drawing.Size(85, 13);
            this.lblTotTrdVal.TabIndex = 31;

            this.lblTotal.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTotal.Location = new System.Drawing.Point(597, 8);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(59, 13);
            this.lblTotal.TabIndex = 30;
            this.lblTotal.Text = "Trade Val";

            this.lblTotBuyValue.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTotBuyValue.Location = new System.Drawing.Point(37, 8);
            this.lblTotBuyValue.Name = "lblTotBuyValue";
            this.lblTotBuyValue.Size = new System.Drawing.Size(45, 13);
            this.lblTotBuyValue.TabIndex = 24;
            this.lblTotBuyValue.Text = "Buy Val";

            this.lblTotSellValue.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTotSellValue.Location = new System.Drawing.Point(175, 8);
            this.lblTotSellValue.Name = "lblTotSellValue";
            this.lblTotSellValue.Size = new System.Drawing.Size(52, 13);
            this.lblTotSellValue.TabIndex = 25;
            this.lblTotSellValue.Text = "Sell Val";

            this.lblNetVal.Location = new System.Drawing.Point(366, 8);
            this.lblNetVal.Name = "lblNetVal";
            this.lblNetVal.Size = new System.Drawing.Size(79, 13);
            this.lblNetVal.TabIndex = 29;
            
            this.lblNetValue.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblNetValue.Location = new System.Drawing.Point(307, 8);
            this.lblNetValue.Name = "lblNetValue";
            this.lblNetValue.Size = new System.Drawing.Size(60, 13);
            this.lblNetValue.TabIndex = 26;
            this.lblNetValue.Text = "Net Val";

            this.lblTotSellVal.Location = new System.Drawing.Point(226, 8);
            this.lblTotSellVal.Name = "lblTotSellVal";
            this.lblTotSellVal.Size = new System.Drawing.Size(80, 13);
            this.lblTotSellVal.TabIndex = 28;

            this.lblTotBuyVal.Location = new System.Drawing.Point(90, 8);
            this.lblTotBuyVal.Name = "lblTotBuyVal";
            this.lblTotBuyVal.Size = new System.Drawing.Size(85, 13);
            this.lblTotBuyVal.TabIndex = 27;

            this.openFileDialog1.FileName = "openFileDialog1";

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1246, 527);
            this.Controls.Add(this.fgcIntradayPosition);
            this.Controls.Add(this.panelTotal);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.tstripClassic);
            this.Font = new System.Drawing.Font("Tahoma",
                8.25F,
                System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "IntradayPosition";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Intraday Position";
            this.Activated += new System.EventHandler(this.IntradayPosition_Activate);
            this.Deactivate += new System.EventHandler(this.IntradayPosition_Deactivate);			
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.IntradayPosition_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.IntradayPosition_FormClosed);
            this.Load += new System.EventHandler(this.IntradayPosition_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.IntradayPosition_KeyDown);
            this.Leave += new System.EventHandler(this.IntradayPosition_Leave);

            this.tstripClassic.ResumeLayout(false);
            this.tstripClassic.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.tstripSymbolSearch.ResumeLayout(false);
            this.tstripSymbolSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcIntradayPosition)).EndInit();
            this.contextMenuStripIntraday.ResumeLayout(false);
            this.panelTotal.ResumeLayout(false);
            this.panelTotal.PerformLayout();
            this.contextMenuStripPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip tstripClassic;
        private System.Windows.Forms.ToolStripLabel tslMarketALL;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnSqrOff;
        private System.Windows.Forms.Button btnSell;
        private System.Windows.Forms.Button btnBuy;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.CheckBox chkProd;
        private System.Windows.Forms.ComboBox cmbTradeCode;
        private System.Windows.Forms.TextBox txtUser;
        public C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcIntradayPosition;
        private System.Windows.Forms.Label lblDetails;
        private System.Windows.Forms.CheckBox chkHODB;
        private System.Windows.Forms.Label lblDealerCode;
        private System.Windows.Forms.TextBox txtDealerCode;
        private System.Windows.Forms.CheckBox rb_deliveryOnly;
        private System.Windows.Forms.ComboBox cmbDaily;
        private System.Windows.Forms.Label lblSymbol;
        private System.Windows.Forms.Label lblVenue;
        private System.Windows.Forms.Label lblUserID;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripIntraday;
        private System.Windows.Forms.ToolStripMenuItem fieldChooserToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveCurrentStatusToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem colorFontSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem exportToExcelToolStripMenuItem;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ToolStripMenuItem mnuCopyToExcel;
        private System.Windows.Forms.ToolStripMenuItem mnuSendMail;
        private System.Windows.Forms.ToolStripMenuItem mnuFilterBy;
        private System.Windows.Forms.ToolStripMenuItem mnuIntraSell;
        private System.Windows.Forms.ToolStripMenuItem mnuIntraBuy;
        private System.Windows.Forms.ToolStripMenuItem mnuSqrOff;
        private System.Windows.Forms.Panel panelTotal;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.Label lblTotBuyValue;
        private System.Windows.Forms.Label lblTotSellValue;
        private System.Windows.Forms.Label lblNetVal;
        private System.Windows.Forms.Label lblNetValue;
        private System.Windows.Forms.Label lblTotSellVal;
        private System.Windows.Forms.Label lblTotBuyVal;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripPanel;
        private System.Windows.Forms.ToolStripMenuItem fontAndColorSettingsToolStripMenuItem;
        private System.Windows.Forms.Label lblTotNetPos;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblTotalIntraVol;
        private System.Windows.Forms.Label lblNewMtmVal;
        private System.Windows.Forms.Label lblNewMTM;
        private System.Windows.Forms.Label lblNetPandL;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblTotBookedP_L;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblTotMTM;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblTotTrdVal;
        private System.Windows.Forms.Label lblTotalDelVol;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblTotSoldQnty;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lblTotBoughtQnty;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ToolStrip tstripSymbolSearch;
        private System.Windows.Forms.ToolStripDropDownButton tsbtnBSEIdx;
        private System.Windows.Forms.ToolStripComboBox tscmbExchange;
		private System.Windows.Forms.ToolStripComboBox tscmbInstType;
        private System.Windows.Forms.ToolStripSeparator tStripSeparator2;
        private System.Windows.Forms.ToolStripComboBox tscmbScripCode;
		private System.Windows.Forms.ToolStripComboBox tscmbSymbol;
        private System.Windows.Forms.ToolStripSeparator tStripSeparator3;
        private System.Windows.Forms.ToolStripComboBox tscmbCompany;
		private System.Windows.Forms.ToolStripComboBox tscmbExpDate;
		private System.Windows.Forms.ToolStripComboBox tscmbSeries;
		private System.Windows.Forms.ToolStripComboBox tscmbStrike;
		private System.Windows.Forms.ToolStripComboBox tscmbOptType;
        private System.Windows.Forms.Panel PnlUCcontainer;
    }
}
