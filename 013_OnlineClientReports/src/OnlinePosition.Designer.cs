namespace OnlineClientReports
{
    partial class OnlinePosition
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OnlinePosition));
            this.lblClientID = new System.Windows.Forms.Label();
            this.txtUser = new System.Windows.Forms.TextBox();
            this.panSegment = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.btnPositionSplitUp = new System.Windows.Forms.Button();
            this.txtStatus = new System.Windows.Forms.TextBox();
            this.txtClientName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnBuy = new System.Windows.Forms.Button();
            this.btnPrevPage = new System.Windows.Forms.Button();
            this.btnConverttoDelivery = new System.Windows.Forms.Button();
            this.bntQuery = new System.Windows.Forms.Button();
            this.btnSell = new System.Windows.Forms.Button();
            this.btnNextPage = new System.Windows.Forms.Button();
            this.btnSqrOff = new System.Windows.Forms.Button();
            this.lblInstrType = new System.Windows.Forms.Label();
            this.cmbInstrType = new System.Windows.Forms.ComboBox();
            this.cmbExchange = new System.Windows.Forms.ComboBox();
            this.labExchange = new System.Windows.Forms.Label();
            this.btnConverttoDelvLog = new System.Windows.Forms.Button();
            this.lblProduct = new System.Windows.Forms.Label();
            this.cmbProduct = new System.Windows.Forms.ComboBox();
            this.cmbSegment = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panProduct = new System.Windows.Forms.Panel();
            this.panPosition = new System.Windows.Forms.Panel();
            this.txtTotalReleaseMargin = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtTotalPLper = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtTotalPL = new System.Windows.Forms.TextBox();
            this.txtTotalMarketValue = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtTotalCost = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.fgcCashPosition = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.lblCashPosition = new System.Windows.Forms.Label();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.fgcFaoPosition = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.fgcTradePosition = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.lblTrdPosition = new System.Windows.Forms.Label();
            this.panSegment.SuspendLayout();
            this.panProduct.SuspendLayout();
            this.panPosition.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcCashPosition)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcFaoPosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fgcTradePosition)).BeginInit();
            this.SuspendLayout();
            // 
            // lblClientID
            // 
            this.lblClientID.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClientID.Location = new System.Drawing.Point(9, 9);
            this.lblClientID.Name = "lblClientID";
            this.lblClientID.Size = new System.Drawing.Size(56, 13);
            this.lblClientID.TabIndex = 100;
            this.lblClientID.Text = "Client ID";
            // 
            // txtUser
            // 
            this.txtUser.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtUser.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtUser.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUser.Location = new System.Drawing.Point(63, 5);
            this.txtUser.MaxLength = 20;
            this.txtUser.Name = "txtUser";
            this.txtUser.Size = new System.Drawing.Size(78, 21);
            this.txtUser.TabIndex = 0;
            this.txtUser.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txtUser_MouseClick);
            // 
            // panSegment
            // 
            this.panSegment.Controls.Add(this.label4);
            this.panSegment.Controls.Add(this.btnPositionSplitUp);
            this.panSegment.Controls.Add(this.txtStatus);
            this.panSegment.Controls.Add(this.txtClientName);
            this.panSegment.Controls.Add(this.label3);
            this.panSegment.Controls.Add(this.txtUser);
            this.panSegment.Controls.Add(this.lblClientID);
            this.panSegment.Controls.Add(this.btnBuy);
            this.panSegment.Controls.Add(this.btnPrevPage);
            this.panSegment.Controls.Add(this.btnConverttoDelivery);
            this.panSegment.Dock = System.Windows.Forms.DockStyle.Top;
            this.panSegment.Location = new System.Drawing.Point(0, 0);
            this.panSegment.Name = "panSegment";
            this.panSegment.Size = new System.Drawing.Size(960, 29);
            this.panSegment.TabIndex = 104;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(375, 7);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(114, 20);
            this.label4.TabIndex = 108;
            this.label4.Text = "Mark to Market Status";
            // 
            // btnPositionSplitUp
            // 
            this.btnPositionSplitUp.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnPositionSplitUp.Location = new System.Drawing.Point(737, 3);
            this.btnPositionSplitUp.Name = "btnPositionSplitUp";
            this.btnPositionSplitUp.Size = new System.Drawing.Size(98, 23);
            this.btnPositionSplitUp.TabIndex = 6;
            this.btnPositionSplitUp.Text = "Position SplitUp";
            this.btnPositionSplitUp.UseVisualStyleBackColor = true;
            this.btnPositionSplitUp.Click += new System.EventHandler(this.btnPositionSplitUp_Click);
            // 
            // txtStatus
            // 
            this.txtStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtStatus.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtStatus.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtStatus.Location = new System.Drawing.Point(489, 5);
            this.txtStatus.Name = "txtStatus";
            this.txtStatus.ReadOnly = true;
            this.txtStatus.Size = new System.Drawing.Size(96, 21);
            this.txtStatus.TabIndex = 3;
            this.txtStatus.TabStop = false;
            // 
            // txtClientName
            // 
            this.txtClientName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtClientName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtClientName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtClientName.Location = new System.Drawing.Point(213, 5);
            this.txtClientName.Name = "txtClientName";
            this.txtClientName.ReadOnly = true;
            this.txtClientName.Size = new System.Drawing.Size(155, 21);
            this.txtClientName.TabIndex = 2;
            this.txtClientName.TabStop = false;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(147, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(64, 13);
            this.label3.TabIndex = 106;
            this.label3.Text = "Client Name";
            // 
            // btnBuy
            // 
            this.btnBuy.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnBuy.Location = new System.Drawing.Point(591, 3);
            this.btnBuy.Name = "btnBuy";
            this.btnBuy.Size = new System.Drawing.Size(67, 23);
            this.btnBuy.TabIndex = 4;
            this.btnBuy.Text = "Buy";
            this.btnBuy.UseVisualStyleBackColor = true;
            this.btnBuy.Click += new System.EventHandler(this.btnBuy_Click);
            // 
            // btnPrevPage
            // 
            this.btnPrevPage.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnPrevPage.Location = new System.Drawing.Point(664, 3);
            this.btnPrevPage.Name = "btnPrevPage";
            this.btnPrevPage.Size = new System.Drawing.Size(67, 23);
            this.btnPrevPage.TabIndex = 5;
            this.btnPrevPage.Text = "Prev Page";
            this.btnPrevPage.UseVisualStyleBackColor = true;
            this.btnPrevPage.Click += new System.EventHandler(this.btnPrevPage_Click);
            // 
            // btnConverttoDelivery
            // 
            this.btnConverttoDelivery.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnConverttoDelivery.Location = new System.Drawing.Point(841, 3);
            this.btnConverttoDelivery.Name = "btnConverttoDelivery";
            this.btnConverttoDelivery.Size = new System.Drawing.Size(112, 23);
            this.btnConverttoDelivery.TabIndex = 7;
            this.btnConverttoDelivery.Text = "Convert to Delivery";
            this.btnConverttoDelivery.UseVisualStyleBackColor = true;
            this.btnConverttoDelivery.Click += new System.EventHandler(this.btnConverttoDelivery_Click);
            // 
            // bntQuery
            // 
            this.bntQuery.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bntQuery.Location = new System.Drawing.Point(511, 5);
            this.bntQuery.Name = "bntQuery";
            this.bntQuery.Size = new System.Drawing.Size(74, 23);
            this.bntQuery.TabIndex = 12;
            this.bntQuery.Text = "Query";
            this.bntQuery.UseVisualStyleBackColor = true;
            this.bntQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // btnSell
            // 
            this.btnSell.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSell.Location = new System.Drawing.Point(591, 4);
            this.btnSell.Name = "btnSell";
            this.btnSell.Size = new System.Drawing.Size(67, 23);
            this.btnSell.TabIndex = 13;
            this.btnSell.Text = "Sell";
            this.btnSell.UseVisualStyleBackColor = true;
            this.btnSell.Click += new System.EventHandler(this.btnSell_Click);
            // 
            // btnNextPage
            // 
            this.btnNextPage.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnNextPage.Location = new System.Drawing.Point(664, 4);
            this.btnNextPage.Name = "btnNextPage";
            this.btnNextPage.Size = new System.Drawing.Size(67, 23);
            this.btnNextPage.TabIndex = 14;
            this.btnNextPage.Text = "Next Page";
            this.btnNextPage.UseVisualStyleBackColor = true;
            this.btnNextPage.Click += new System.EventHandler(this.btnNextPage_Click);
            // 
            // btnSqrOff
            // 
            this.btnSqrOff.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSqrOff.Location = new System.Drawing.Point(737, 4);
            this.btnSqrOff.Name = "btnSqrOff";
            this.btnSqrOff.Size = new System.Drawing.Size(98, 23);
            this.btnSqrOff.TabIndex = 15;
            this.btnSqrOff.Text = "Sqr Off Pos";
            this.btnSqrOff.UseVisualStyleBackColor = true;
            // 
            // lblInstrType
            // 
            this.lblInstrType.AutoSize = true;
            this.lblInstrType.Location = new System.Drawing.Point(302, 9);
            this.lblInstrType.Name = "lblInstrType";
            this.lblInstrType.Size = new System.Drawing.Size(57, 13);
            this.lblInstrType.TabIndex = 114;
            this.lblInstrType.Text = "Instr Type";
            // 
            // cmbInstrType
            // 
            this.cmbInstrType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInstrType.FormattingEnabled = true;
            this.cmbInstrType.Items.AddRange(new object[] {
            "ALL",
            "FUTIDX",
            "OPTIDX",
            "FUTSTK",
            "OPTSTK"});
            this.cmbInstrType.Location = new System.Drawing.Point(371, 3);
            this.cmbInstrType.Name = "cmbInstrType";
            this.cmbInstrType.Size = new System.Drawing.Size(78, 21);
            this.cmbInstrType.TabIndex = 10;
            // 
            // cmbExchange
            // 
            this.cmbExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExchange.FormattingEnabled = true;
            this.cmbExchange.Location = new System.Drawing.Point(213, 3);
            this.cmbExchange.Name = "cmbExchange";
            this.cmbExchange.Size = new System.Drawing.Size(78, 21);
            this.cmbExchange.TabIndex = 9;
            this.cmbExchange.SelectedIndexChanged += new System.EventHandler(this.cmbExchange_SelectedIndexChanged);
            // 
            // labExchange
            // 
            this.labExchange.AutoSize = true;
            this.labExchange.Location = new System.Drawing.Point(147, 8);
            this.labExchange.Name = "labExchange";
            this.labExchange.Size = new System.Drawing.Size(54, 13);
            this.labExchange.TabIndex = 2;
            this.labExchange.Text = "Exchange";
            // 
            // btnConverttoDelvLog
            // 
            this.btnConverttoDelvLog.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnConverttoDelvLog.Location = new System.Drawing.Point(841, 4);
            this.btnConverttoDelvLog.Name = "btnConverttoDelvLog";
            this.btnConverttoDelvLog.Size = new System.Drawing.Size(112, 23);
            this.btnConverttoDelvLog.TabIndex = 16;
            this.btnConverttoDelvLog.Text = "Convert to Delv.Log";
            this.btnConverttoDelvLog.UseVisualStyleBackColor = true;
            this.btnConverttoDelvLog.Click += new System.EventHandler(this.btnConverttoDelvLog_Click);
            // 
            // lblProduct
            // 
            this.lblProduct.AutoSize = true;
            this.lblProduct.Location = new System.Drawing.Point(309, 8);
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.Size = new System.Drawing.Size(44, 13);
            this.lblProduct.TabIndex = 1;
            this.lblProduct.Text = "Product";
            // 
            // cmbProduct
            // 
            this.cmbProduct.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbProduct.FormattingEnabled = true;
            this.cmbProduct.Items.AddRange(new object[] {
            "ALL",
            "Intraday",
            "Cash"});
            this.cmbProduct.Location = new System.Drawing.Point(370, 5);
            this.cmbProduct.Name = "cmbProduct";
            this.cmbProduct.Size = new System.Drawing.Size(78, 21);
            this.cmbProduct.TabIndex = 11;
            // 
            // cmbSegment
            // 
            this.cmbSegment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSegment.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSegment.FormattingEnabled = true;
            this.cmbSegment.Items.AddRange(new object[] {
            "CM",
            "FAO"});
            this.cmbSegment.Location = new System.Drawing.Point(63, 3);
            this.cmbSegment.Name = "cmbSegment";
            this.cmbSegment.Size = new System.Drawing.Size(78, 21);
            this.cmbSegment.TabIndex = 8;
            this.cmbSegment.SelectedIndexChanged += new System.EventHandler(this.cmbSegment_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(9, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 13);
            this.label1.TabIndex = 101;
            this.label1.Text = "Segment";
            // 
            // panProduct
            // 
            this.panProduct.Controls.Add(this.btnSqrOff);
            this.panProduct.Controls.Add(this.label1);
            this.panProduct.Controls.Add(this.lblInstrType);
            this.panProduct.Controls.Add(this.cmbExchange);
            this.panProduct.Controls.Add(this.cmbSegment);
            this.panProduct.Controls.Add(this.btnSell);
            this.panProduct.Controls.Add(this.btnNextPage);
            this.panProduct.Controls.Add(this.cmbInstrType);
            this.panProduct.Controls.Add(this.bntQuery);
            this.panProduct.Controls.Add(this.labExchange);
            this.panProduct.Controls.Add(this.btnConverttoDelvLog);
            this.panProduct.Controls.Add(this.cmbProduct);
            this.panProduct.Controls.Add(this.lblProduct);
            this.panProduct.Dock = System.Windows.Forms.DockStyle.Top;
            this.panProduct.Location = new System.Drawing.Point(0, 29);
            this.panProduct.Name = "panProduct";
            this.panProduct.Size = new System.Drawing.Size(960, 31);
            this.panProduct.TabIndex = 109;
            // 
            // panPosition
            // 
            this.panPosition.Controls.Add(this.txtTotalReleaseMargin);
            this.panPosition.Controls.Add(this.label9);
            this.panPosition.Controls.Add(this.txtTotalPLper);
            this.panPosition.Controls.Add(this.label8);
            this.panPosition.Controls.Add(this.txtTotalPL);
            this.panPosition.Controls.Add(this.txtTotalMarketValue);
            this.panPosition.Controls.Add(this.label6);
            this.panPosition.Controls.Add(this.txtTotalCost);
            this.panPosition.Controls.Add(this.label5);
            this.panPosition.Controls.Add(this.label7);
            this.panPosition.Location = new System.Drawing.Point(0, 113);
            this.panPosition.Name = "panPosition";
            this.panPosition.Size = new System.Drawing.Size(953, 25);
            this.panPosition.TabIndex = 108;
            // 
            // txtTotalReleaseMargin
            // 
            this.txtTotalReleaseMargin.Location = new System.Drawing.Point(829, 2);
            this.txtTotalReleaseMargin.Name = "txtTotalReleaseMargin";
            this.txtTotalReleaseMargin.ReadOnly = true;
            this.txtTotalReleaseMargin.Size = new System.Drawing.Size(85, 21);
            this.txtTotalReleaseMargin.TabIndex = 9;
            this.txtTotalReleaseMargin.TabStop = false;
            this.txtTotalReleaseMargin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(712, 6);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(107, 13);
            this.label9.TabIndex = 8;
            this.label9.Text = "Total Release Margin";
            // 
            // txtTotalPLper
            // 
            this.txtTotalPLper.Location = new System.Drawing.Point(613, 2);
            this.txtTotalPLper.Name = "txtTotalPLper";
            this.txtTotalPLper.ReadOnly = true;
            this.txtTotalPLper.Size = new System.Drawing.Size(85, 21);
            this.txtTotalPLper.TabIndex = 7;
            this.txtTotalPLper.TabStop = false;
            this.txtTotalPLper.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(540, 6);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(63, 13);
            this.label8.TabIndex = 6;
            this.label8.Text = "Total P/L %";
            // 
            // txtTotalPL
            // 
            this.txtTotalPL.Location = new System.Drawing.Point(441, 2);
            this.txtTotalPL.Name = "txtTotalPL";
            this.txtTotalPL.ReadOnly = true;
            this.txtTotalPL.Size = new System.Drawing.Size(85, 21);
            this.txtTotalPL.TabIndex = 5;
            this.txtTotalPL.TabStop = false;
            this.txtTotalPL.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtTotalMarketValue
            // 
            this.txtTotalMarketValue.Location = new System.Drawing.Point(283, 2);
            this.txtTotalMarketValue.Name = "txtTotalMarketValue";
            this.txtTotalMarketValue.ReadOnly = true;
            this.txtTotalMarketValue.Size = new System.Drawing.Size(85, 21);
            this.txtTotalMarketValue.TabIndex = 3;
            this.txtTotalMarketValue.TabStop = false;
            this.txtTotalMarketValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(179, 6);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(96, 13);
            this.label6.TabIndex = 2;
            this.label6.Text = "Total Market Value";
            // 
            // txtTotalCost
            // 
            this.txtTotalCost.Location = new System.Drawing.Point(77, 2);
            this.txtTotalCost.Name = "txtTotalCost";
            this.txtTotalCost.ReadOnly = true;
            this.txtTotalCost.Size = new System.Drawing.Size(86, 21);
            this.txtTotalCost.TabIndex = 1;
            this.txtTotalCost.TabStop = false;
            this.txtTotalCost.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(11, 5);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(56, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "Total Cost";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(382, 6);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(49, 13);
            this.label7.TabIndex = 4;
            this.label7.Text = "Total P/L";
            // 
            // fgcCashPosition
            // 
            this.fgcCashPosition.AllowBigSelection = false;
            this.fgcCashPosition.AllowSelection = false;
            this.fgcCashPosition.BackColorAlternate = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.fgcCashPosition.BackColorBkg = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.fgcCashPosition.BackColorFixed = System.Drawing.Color.DarkGray;
            this.fgcCashPosition.BackColorSel = System.Drawing.Color.LightGreen;
            this.fgcCashPosition.Cols = 8;
            this.fgcCashPosition.ColumnInfo = resources.GetString("fgcCashPosition.ColumnInfo");
            this.fgcCashPosition.ColWidthMax = 800;
            this.fgcCashPosition.ColWidthMin = 100;
            this.fgcCashPosition.Dock = System.Windows.Forms.DockStyle.Top;
            this.fgcCashPosition.ExplorerBar = C1.Win.C1FlexGrid.Classic.ExplorerBarSettings.flexExSortShow;
            this.fgcCashPosition.ExtendLastCol = true;
            this.fgcCashPosition.FixedCols = 0;
            this.fgcCashPosition.FixedRows = 0;
            this.fgcCashPosition.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgcCashPosition.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fgcCashPosition.ForeColorSel = System.Drawing.SystemColors.WindowText;
            this.fgcCashPosition.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.fgcCashPosition.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.fgcCashPosition.Location = new System.Drawing.Point(0, 12);
            this.fgcCashPosition.Name = "fgcCashPosition";
            this.fgcCashPosition.NodeClosedPicture = null;
            this.fgcCashPosition.NodeOpenPicture = null;
            this.fgcCashPosition.OutlineCol = -1;
            this.fgcCashPosition.Rows = 5;
            this.fgcCashPosition.ShowSort = false;
            this.fgcCashPosition.Size = new System.Drawing.Size(960, 95);
            this.fgcCashPosition.StyleInfo = resources.GetString("fgcCashPosition.StyleInfo");
            this.fgcCashPosition.TabIndex = 106;
            this.fgcCashPosition.TabStop = false;
            this.fgcCashPosition.TextStyleFixed = C1.Win.C1FlexGrid.Classic.TextStyleSettings.flexTextInsetLight;
            this.fgcCashPosition.TreeColor = System.Drawing.Color.DarkGray;
            // 
            // lblCashPosition
            // 
            this.lblCashPosition.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblCashPosition.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCashPosition.Location = new System.Drawing.Point(0, 0);
            this.lblCashPosition.MinimumSize = new System.Drawing.Size(82, 0);
            this.lblCashPosition.Name = "lblCashPosition";
            this.lblCashPosition.Size = new System.Drawing.Size(960, 12);
            this.lblCashPosition.TabIndex = 107;
            this.lblCashPosition.Text = "Cash Position";
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer3.Location = new System.Drawing.Point(0, 60);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.fgcCashPosition);
            this.splitContainer3.Panel1.Controls.Add(this.lblCashPosition);
            this.splitContainer3.Panel1.Controls.Add(this.panPosition);
            this.splitContainer3.Panel1MinSize = 0;
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.fgcFaoPosition);
            this.splitContainer3.Panel2.Controls.Add(this.fgcTradePosition);
            this.splitContainer3.Panel2.Controls.Add(this.lblTrdPosition);
            this.splitContainer3.Panel2MinSize = 0;
            this.splitContainer3.Size = new System.Drawing.Size(960, 451);
            this.splitContainer3.SplitterDistance = 145;
            this.splitContainer3.SplitterWidth = 1;
            this.splitContainer3.TabIndex = 105;
            this.splitContainer3.TabStop = false;
            this.splitContainer3.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitContainer3_SplitterMoved);
            // 
            // fgcFaoPosition
            // 
            this.fgcFaoPosition.BackColorAlternate = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.fgcFaoPosition.BackColorBkg = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.fgcFaoPosition.BackColorFixed = System.Drawing.Color.DarkGray;
            this.fgcFaoPosition.BackColorSel = System.Drawing.Color.LightGreen;
            this.fgcFaoPosition.Cols = 14;
            this.fgcFaoPosition.ColumnInfo = resources.GetString("fgcFaoPosition.ColumnInfo");
            this.fgcFaoPosition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fgcFaoPosition.ExplorerBar = C1.Win.C1FlexGrid.Classic.ExplorerBarSettings.flexExSortShow;
            this.fgcFaoPosition.ExtendLastCol = true;
            this.fgcFaoPosition.FixedCols = 0;
            this.fgcFaoPosition.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgcFaoPosition.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fgcFaoPosition.ForeColorSel = System.Drawing.SystemColors.WindowText;
            this.fgcFaoPosition.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.fgcFaoPosition.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;
            this.fgcFaoPosition.Location = new System.Drawing.Point(0, 16);
            this.fgcFaoPosition.Name = "fgcFaoPosition";
            this.fgcFaoPosition.NodeClosedPicture = null;
            this.fgcFaoPosition.NodeOpenPicture = null;
            this.fgcFaoPosition.OutlineCol = -1;
            this.fgcFaoPosition.Rows = 1;
            this.fgcFaoPosition.SelectionMode = C1.Win.C1FlexGrid.Classic.SelModeSettings.flexSelectionByRow;
            this.fgcFaoPosition.ShowSort = false;
            this.fgcFaoPosition.Size = new System.Drawing.Size(960, 289);
            this.fgcFaoPosition.StyleInfo = resources.GetString("fgcFaoPosition.StyleInfo");
            this.fgcFaoPosition.TabIndex = 115;
            this.fgcFaoPosition.TabStop = false;
            this.fgcFaoPosition.TextStyleFixed = C1.Win.C1FlexGrid.Classic.TextStyleSettings.flexTextInsetLight;
            this.fgcFaoPosition.TreeColor = System.Drawing.Color.DarkGray;
            this.fgcFaoPosition.Enter += new System.EventHandler(this.fgcFaoPosition_Enter);
            // 
            // fgcTradePosition
            // 
            this.fgcTradePosition.AutoGenerateColumns = false;
            this.fgcTradePosition.AutoResize = false;
            this.fgcTradePosition.BackColorAlternate = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.fgcTradePosition.BackColorBkg = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.fgcTradePosition.BackColorFixed = System.Drawing.Color.DarkGray;
            this.fgcTradePosition.BackColorSel = System.Drawing.Color.LightGreen;
            this.fgcTradePosition.Cols = 15;
            this.fgcTradePosition.ColumnInfo = resources.GetString("fgcTradePosition.ColumnInfo");
            this.fgcTradePosition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fgcTradePosition.ExplorerBar = C1.Win.C1FlexGrid.Classic.ExplorerBarSettings.flexExSortShow;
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
            this.fgcTradePosition.SelectionMode = C1.Win.C1FlexGrid.Classic.SelModeSettings.flexSelectionByRow;
            this.fgcTradePosition.ShowSort = false;
            this.fgcTradePosition.Size = new System.Drawing.Size(960, 289);
            this.fgcTradePosition.StyleInfo = resources.GetString("fgcTradePosition.StyleInfo");
            this.fgcTradePosition.TabIndex = 113;
            this.fgcTradePosition.TextStyleFixed = C1.Win.C1FlexGrid.Classic.TextStyleSettings.flexTextInsetLight;
            this.fgcTradePosition.TreeColor = System.Drawing.Color.DarkGray;
            this.fgcTradePosition.Enter += new System.EventHandler(this.fgcTradePosition_Enter);
            this.fgcTradePosition.KeyUp += new System.Windows.Forms.KeyEventHandler(this.fgcTradePosition_KeyUp);
            this.fgcTradePosition.Click += new System.EventHandler(this.fgcTradePosition_Click);
            // 
            // lblTrdPosition
            // 
            this.lblTrdPosition.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTrdPosition.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTrdPosition.Location = new System.Drawing.Point(0, 0);
            this.lblTrdPosition.Name = "lblTrdPosition";
            this.lblTrdPosition.Size = new System.Drawing.Size(960, 16);
            this.lblTrdPosition.TabIndex = 114;
            this.lblTrdPosition.Text = "Stock In Hand";
            // 
            // OnlinePosition
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(960, 511);
            this.Controls.Add(this.splitContainer3);
            this.Controls.Add(this.panProduct);
            this.Controls.Add(this.panSegment);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OnlinePosition";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Online Client Position";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PositionForm_KeyDown);
            this.Load += new System.EventHandler(this.PositionForm_Load);
            this.panSegment.ResumeLayout(false);
            this.panSegment.PerformLayout();
            this.panProduct.ResumeLayout(false);
            this.panProduct.PerformLayout();
            this.panPosition.ResumeLayout(false);
            this.panPosition.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcCashPosition)).EndInit();
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fgcFaoPosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fgcTradePosition)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblClientID;
        private System.Windows.Forms.TextBox txtUser;
        private System.Windows.Forms.Panel panSegment;
        private System.Windows.Forms.ComboBox cmbSegment;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtStatus;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtClientName;
        private System.Windows.Forms.Panel panProduct;
        private System.Windows.Forms.Label lblProduct;
        private System.Windows.Forms.ComboBox cmbProduct;
        private System.Windows.Forms.Button bntQuery;
        private System.Windows.Forms.ComboBox cmbExchange;
        private System.Windows.Forms.Label labExchange;
        private System.Windows.Forms.Button btnNextPage;
        private System.Windows.Forms.Button btnPrevPage;
        private System.Windows.Forms.Button btnSell;
        private System.Windows.Forms.Button btnBuy;
        private System.Windows.Forms.Button btnConverttoDelvLog;
        private System.Windows.Forms.Button btnConverttoDelivery;
        private System.Windows.Forms.Button btnPositionSplitUp;
        private System.Windows.Forms.Label lblInstrType;
        private System.Windows.Forms.ComboBox cmbInstrType;
        private System.Windows.Forms.Button btnSqrOff;
        private System.Windows.Forms.Panel panPosition;
        private System.Windows.Forms.TextBox txtTotalReleaseMargin;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtTotalPLper;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtTotalPL;
        private System.Windows.Forms.TextBox txtTotalMarketValue;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtTotalCost;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;
        private C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcCashPosition;
        private System.Windows.Forms.Label lblCashPosition;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcFaoPosition;
        private System.Windows.Forms.Label lblTrdPosition;
        private C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcTradePosition;
    }
}
