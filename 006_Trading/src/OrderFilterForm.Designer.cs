namespace Trading
{
    partial class OrderFilterForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OrderFilterForm));
            this.btnClose = new System.Windows.Forms.Button();
            this.btnQuery = new System.Windows.Forms.Button();
            this.gpSecurity = new System.Windows.Forms.GroupBox();
            this.chbALLSecurity = new System.Windows.Forms.CheckBox();
            this.cmbScripCode = new System.Windows.Forms.ComboBox();
            this.lblScipCode = new System.Windows.Forms.Label();
            this.cmbSeries = new System.Windows.Forms.ComboBox();
            this.lblSeries = new System.Windows.Forms.Label();
            this.cmbStrike = new System.Windows.Forms.ComboBox();
            this.cmbExpDate = new System.Windows.Forms.ComboBox();
            this.cmbSymbol = new System.Windows.Forms.ComboBox();
            this.cmbInstType = new System.Windows.Forms.ComboBox();
            this.cmbOptType = new System.Windows.Forms.ComboBox();
            this.lblOptType = new System.Windows.Forms.Label();
            this.StrikePrice = new System.Windows.Forms.Label();
            this.lblExpDate = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblInstType = new System.Windows.Forms.Label();
            this.lblExchange = new System.Windows.Forms.Label();
            this.cmbVenue = new System.Windows.Forms.ComboBox();
            this.gpExchanges = new System.Windows.Forms.GroupBox();
            this.chbNSEMF = new System.Windows.Forms.CheckBox();
            this.chbMCXSX = new System.Windows.Forms.CheckBox();
            this.chbMCX = new System.Windows.Forms.CheckBox();
            this.chbMSM = new System.Windows.Forms.CheckBox();
            this.chbALL = new System.Windows.Forms.CheckBox();
            this.chbTADAWUL = new System.Windows.Forms.CheckBox();
            this.chbNCDEX = new System.Windows.Forms.CheckBox();
            this.chbNMCE = new System.Windows.Forms.CheckBox();
            this.chbNSEFO = new System.Windows.Forms.CheckBox();
            this.chbNSECD = new System.Windows.Forms.CheckBox();
            this.chbBSE = new System.Windows.Forms.CheckBox();
            this.chbNSE = new System.Windows.Forms.CheckBox();
            this.gpOther = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtDealercode = new System.Windows.Forms.TextBox();
            this.lblCli = new System.Windows.Forms.Label();
            this.cmbClientType = new System.Windows.Forms.ComboBox();
            this.lblBuySell = new System.Windows.Forms.Label();
            this.cmbBuySell = new System.Windows.Forms.ComboBox();
            this.lblChannel = new System.Windows.Forms.Label();
            this.cmbChanel = new System.Windows.Forms.ComboBox();
            this.lblProduct = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.cmbProductType = new System.Windows.Forms.ComboBox();
            this.cmbStatus = new System.Windows.Forms.ComboBox();
            this.lblClientId = new System.Windows.Forms.Label();
            this.tbUserId = new System.Windows.Forms.TextBox();
            this.chkown = new System.Windows.Forms.CheckBox();
            this.cmbxMessageType = new System.Windows.Forms.ComboBox();
            this.lblmessagetype = new System.Windows.Forms.Label();
            this.Dtpdate = new System.Windows.Forms.DateTimePicker();
            this.lblDate = new System.Windows.Forms.Label();
            this.gpSecurity.SuspendLayout();
            this.gpExchanges.SuspendLayout();
            this.gpOther.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnClose.Location = new System.Drawing.Point(532, 188);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(61, 23);
            this.btnClose.TabIndex = 29;
            this.btnClose.Text = "C&lose";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnQuery
            // 
            this.btnQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnQuery.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnQuery.Location = new System.Drawing.Point(464, 188);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(61, 23);
            this.btnQuery.TabIndex = 28;
            this.btnQuery.Text = "&Apply";
            this.btnQuery.UseVisualStyleBackColor = false;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // gpSecurity
            // 
            this.gpSecurity.Controls.Add(this.chbALLSecurity);
            this.gpSecurity.Controls.Add(this.cmbScripCode);
            this.gpSecurity.Controls.Add(this.lblScipCode);
            this.gpSecurity.Controls.Add(this.cmbSeries);
            this.gpSecurity.Controls.Add(this.lblSeries);
            this.gpSecurity.Controls.Add(this.cmbStrike);
            this.gpSecurity.Controls.Add(this.cmbExpDate);
            this.gpSecurity.Controls.Add(this.cmbSymbol);
            this.gpSecurity.Controls.Add(this.cmbInstType);
            this.gpSecurity.Controls.Add(this.cmbOptType);
            this.gpSecurity.Controls.Add(this.lblOptType);
            this.gpSecurity.Controls.Add(this.StrikePrice);
            this.gpSecurity.Controls.Add(this.lblExpDate);
            this.gpSecurity.Controls.Add(this.label1);
            this.gpSecurity.Controls.Add(this.lblInstType);
            this.gpSecurity.Location = new System.Drawing.Point(6, 56);
            this.gpSecurity.Name = "gpSecurity";
            this.gpSecurity.Size = new System.Drawing.Size(585, 64);
            this.gpSecurity.TabIndex = 177;
            this.gpSecurity.TabStop = false;
            this.gpSecurity.Text = "Security";
            // 
            // chbALLSecurity
            // 
            this.chbALLSecurity.AutoSize = true;
            this.chbALLSecurity.Location = new System.Drawing.Point(10, 31);
            this.chbALLSecurity.Name = "chbALLSecurity";
            this.chbALLSecurity.Size = new System.Drawing.Size(43, 17);
            this.chbALLSecurity.TabIndex = 8;
            this.chbALLSecurity.Text = "ALL";
            this.chbALLSecurity.UseVisualStyleBackColor = true;
            this.chbALLSecurity.CheckedChanged += new System.EventHandler(this.chbALLSecurity_CheckedChanged);
            // 
            // cmbScripCode
            // 
            this.cmbScripCode.DropDownHeight = 144;
            this.cmbScripCode.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbScripCode.FormattingEnabled = true;
            this.cmbScripCode.IntegralHeight = false;
            this.cmbScripCode.Location = new System.Drawing.Point(285, 31);
            this.cmbScripCode.MaxDropDownItems = 5;
            this.cmbScripCode.Name = "cmbScripCode";
            this.cmbScripCode.Size = new System.Drawing.Size(90, 21);
            this.cmbScripCode.TabIndex = 12;
            this.cmbScripCode.SelectedIndexChanged += new System.EventHandler(this.cmbScripCode_SelectedIndexChanged);
            this.cmbScripCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbScripCode_KeyPress);
            this.cmbScripCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbScripCode_KeyDown);
            // 
            // lblScipCode
            // 
            this.lblScipCode.AutoSize = true;
            this.lblScipCode.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblScipCode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblScipCode.Location = new System.Drawing.Point(285, 17);
            this.lblScipCode.Name = "lblScipCode";
            this.lblScipCode.Size = new System.Drawing.Size(58, 13);
            this.lblScipCode.TabIndex = 188;
            this.lblScipCode.Text = "Scrip Code";
            // 
            // cmbSeries
            // 
            this.cmbSeries.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSeries.FormattingEnabled = true;
            this.cmbSeries.Location = new System.Drawing.Point(240, 31);
            this.cmbSeries.Name = "cmbSeries";
            this.cmbSeries.Size = new System.Drawing.Size(42, 21);
            this.cmbSeries.TabIndex = 11;
            // 
            // lblSeries
            // 
            this.lblSeries.AutoSize = true;
            this.lblSeries.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSeries.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSeries.Location = new System.Drawing.Point(240, 17);
            this.lblSeries.Name = "lblSeries";
            this.lblSeries.Size = new System.Drawing.Size(36, 13);
            this.lblSeries.TabIndex = 186;
            this.lblSeries.Text = "Series";
            // 
            // cmbStrike
            // 
            this.cmbStrike.DropDownHeight = 144;
            this.cmbStrike.Enabled = false;
            this.cmbStrike.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbStrike.FormattingEnabled = true;
            this.cmbStrike.IntegralHeight = false;
            this.cmbStrike.Location = new System.Drawing.Point(456, 31);
            this.cmbStrike.MaxDropDownItems = 5;
            this.cmbStrike.Name = "cmbStrike";
            this.cmbStrike.Size = new System.Drawing.Size(75, 21);
            this.cmbStrike.TabIndex = 14;
            this.cmbStrike.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbStrike_KeyPress);
            this.cmbStrike.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbStrike_KeyDown);
            // 
            // cmbExpDate
            // 
            this.cmbExpDate.DropDownHeight = 144;
            this.cmbExpDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExpDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbExpDate.FormattingEnabled = true;
            this.cmbExpDate.IntegralHeight = false;
            this.cmbExpDate.Location = new System.Drawing.Point(378, 31);
            this.cmbExpDate.MaxDropDownItems = 5;
            this.cmbExpDate.Name = "cmbExpDate";
            this.cmbExpDate.Size = new System.Drawing.Size(75, 21);
            this.cmbExpDate.TabIndex = 13;
            this.cmbExpDate.SelectedIndexChanged += new System.EventHandler(this.cmbExpDate_SelectedIndexChanged);
            this.cmbExpDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbExpDate_KeyDown);
            // 
            // cmbSymbol
            // 
            this.cmbSymbol.DropDownHeight = 144;
            this.cmbSymbol.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSymbol.FormattingEnabled = true;
            this.cmbSymbol.IntegralHeight = false;
            this.cmbSymbol.Location = new System.Drawing.Point(152, 31);
            this.cmbSymbol.MaxDropDownItems = 5;
            this.cmbSymbol.Name = "cmbSymbol";
            this.cmbSymbol.Size = new System.Drawing.Size(85, 21);
            this.cmbSymbol.TabIndex = 10;
            this.cmbSymbol.SelectedIndexChanged += new System.EventHandler(this.cmbSymbol_SelectedIndexChanged);
            this.cmbSymbol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbSymbol_KeyDown);
            this.cmbSymbol.TextChanged += new System.EventHandler(this.cmbSymbol_TextChanged);
            // 
            // cmbInstType
            // 
            this.cmbInstType.DropDownHeight = 144;
            this.cmbInstType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInstType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbInstType.FormattingEnabled = true;
            this.cmbInstType.IntegralHeight = false;
            this.cmbInstType.Location = new System.Drawing.Point(79, 31);
            this.cmbInstType.MaxDropDownItems = 5;
            this.cmbInstType.Name = "cmbInstType";
            this.cmbInstType.Size = new System.Drawing.Size(70, 21);
            this.cmbInstType.TabIndex = 9;
            this.cmbInstType.SelectedIndexChanged += new System.EventHandler(this.cmbInstType_SelectedIndexChanged);
            this.cmbInstType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbInstType_KeyDown);
            // 
            // cmbOptType
            // 
            this.cmbOptType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOptType.Enabled = false;
            this.cmbOptType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbOptType.FormattingEnabled = true;
            this.cmbOptType.Location = new System.Drawing.Point(534, 31);
            this.cmbOptType.Name = "cmbOptType";
            this.cmbOptType.Size = new System.Drawing.Size(42, 21);
            this.cmbOptType.TabIndex = 15;
            // 
            // lblOptType
            // 
            this.lblOptType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOptType.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblOptType.Location = new System.Drawing.Point(531, 17);
            this.lblOptType.Name = "lblOptType";
            this.lblOptType.Size = new System.Drawing.Size(53, 13);
            this.lblOptType.TabIndex = 184;
            this.lblOptType.Text = "Opt.Type";
            // 
            // StrikePrice
            // 
            this.StrikePrice.AutoSize = true;
            this.StrikePrice.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StrikePrice.ForeColor = System.Drawing.SystemColors.ControlText;
            this.StrikePrice.Location = new System.Drawing.Point(456, 17);
            this.StrikePrice.Name = "StrikePrice";
            this.StrikePrice.Size = new System.Drawing.Size(60, 13);
            this.StrikePrice.TabIndex = 183;
            this.StrikePrice.Text = "Strike Price";
            // 
            // lblExpDate
            // 
            this.lblExpDate.AutoSize = true;
            this.lblExpDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExpDate.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblExpDate.Location = new System.Drawing.Point(378, 17);
            this.lblExpDate.Name = "lblExpDate";
            this.lblExpDate.Size = new System.Drawing.Size(52, 13);
            this.lblExpDate.TabIndex = 182;
            this.lblExpDate.Text = "Exp.Date";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(152, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 13);
            this.label1.TabIndex = 181;
            this.label1.Text = "Symbol";
            // 
            // lblInstType
            // 
            this.lblInstType.AutoSize = true;
            this.lblInstType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInstType.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblInstType.Location = new System.Drawing.Point(79, 17);
            this.lblInstType.Name = "lblInstType";
            this.lblInstType.Size = new System.Drawing.Size(54, 13);
            this.lblInstType.TabIndex = 180;
            this.lblInstType.Text = "Inst.Type";
            // 
            // lblExchange
            // 
            this.lblExchange.Location = new System.Drawing.Point(7, 25);
            this.lblExchange.MinimumSize = new System.Drawing.Size(37, 13);
            this.lblExchange.Name = "lblExchange";
            this.lblExchange.Size = new System.Drawing.Size(69, 13);
            this.lblExchange.TabIndex = 173;
            this.lblExchange.Text = "Exchange";
            this.lblExchange.Visible = false;
            // 
            // cmbVenue
            // 
            this.cmbVenue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVenue.FormattingEnabled = true;
            this.cmbVenue.Location = new System.Drawing.Point(67, 22);
            this.cmbVenue.Name = "cmbVenue";
            this.cmbVenue.Size = new System.Drawing.Size(69, 21);
            this.cmbVenue.TabIndex = 8;
            this.cmbVenue.Visible = false;
            this.cmbVenue.SelectedIndexChanged += new System.EventHandler(this.cmbVenue_SelectedIndexChanged);
            this.cmbVenue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbVenue_KeyDown);
            // 
            // gpExchanges
            // 
            this.gpExchanges.Controls.Add(this.chbNSEMF);
            this.gpExchanges.Controls.Add(this.chbMCXSX);
            this.gpExchanges.Controls.Add(this.chbMCX);
            this.gpExchanges.Controls.Add(this.chbMSM);
            this.gpExchanges.Controls.Add(this.chbALL);
            this.gpExchanges.Controls.Add(this.chbTADAWUL);
            this.gpExchanges.Controls.Add(this.chbNCDEX);
            this.gpExchanges.Controls.Add(this.chbNMCE);
            this.gpExchanges.Controls.Add(this.chbNSEFO);
            this.gpExchanges.Controls.Add(this.chbNSECD);
            this.gpExchanges.Controls.Add(this.chbBSE);
            this.gpExchanges.Controls.Add(this.chbNSE);
            this.gpExchanges.Location = new System.Drawing.Point(6, 2);
            this.gpExchanges.Name = "gpExchanges";
            this.gpExchanges.Size = new System.Drawing.Size(585, 48);
            this.gpExchanges.TabIndex = 175;
            this.gpExchanges.TabStop = false;
            this.gpExchanges.Text = "Exchange";
            // 
            // chbNSEMF
            // 
            this.chbNSEMF.AutoSize = true;
            this.chbNSEMF.Location = new System.Drawing.Point(513, 20);
            this.chbNSEMF.Name = "chbNSEMF";
            this.chbNSEMF.Size = new System.Drawing.Size(59, 17);
            this.chbNSEMF.TabIndex = 12;
            this.chbNSEMF.Text = "NSEMF";
            this.chbNSEMF.UseVisualStyleBackColor = true;
            this.chbNSEMF.CheckedChanged += new System.EventHandler(this.OnExchangeChecked);
            // 
            // chbMCXSX
            // 
            this.chbMCXSX.AutoSize = true;
            this.chbMCXSX.Location = new System.Drawing.Point(450, 20);
            this.chbMCXSX.Name = "chbMCXSX";
            this.chbMCXSX.Size = new System.Drawing.Size(59, 17);
            this.chbMCXSX.TabIndex = 11;
            this.chbMCXSX.Text = "MCXSX";
            this.chbMCXSX.UseVisualStyleBackColor = true;
            this.chbMCXSX.CheckedChanged += new System.EventHandler(this.OnExchangeChecked);
            // 
            // chbMCX
            // 
            this.chbMCX.AutoSize = true;
            this.chbMCX.Location = new System.Drawing.Point(399, 20);
            this.chbMCX.Name = "chbMCX";
            this.chbMCX.Size = new System.Drawing.Size(47, 17);
            this.chbMCX.TabIndex = 9;
            this.chbMCX.Text = "MCX";
            this.chbMCX.UseVisualStyleBackColor = true;
            this.chbMCX.CheckedChanged += new System.EventHandler(this.OnExchangeChecked);
            // 
            // chbMSM
            // 
            this.chbMSM.AutoSize = true;
            this.chbMSM.Location = new System.Drawing.Point(517, 20);
            this.chbMSM.Name = "chbMSM";
            this.chbMSM.Size = new System.Drawing.Size(48, 17);
            this.chbMSM.TabIndex = 8;
            this.chbMSM.Text = "MSM";
            this.chbMSM.UseVisualStyleBackColor = true;
            this.chbMSM.Visible = false;
            this.chbMSM.CheckedChanged += new System.EventHandler(this.OnExchangeChecked);
            // 
            // chbALL
            // 
            this.chbALL.AutoSize = true;
            this.chbALL.Location = new System.Drawing.Point(7, 20);
            this.chbALL.Name = "chbALL";
            this.chbALL.Size = new System.Drawing.Size(43, 17);
            this.chbALL.TabIndex = 0;
            this.chbALL.Text = "ALL";
            this.chbALL.UseVisualStyleBackColor = true;
            this.chbALL.CheckedChanged += new System.EventHandler(this.chbALL_CheckedChanged);
            // 
            // chbTADAWUL
            // 
            this.chbTADAWUL.AutoSize = true;
            this.chbTADAWUL.Location = new System.Drawing.Point(439, 20);
            this.chbTADAWUL.Name = "chbTADAWUL";
            this.chbTADAWUL.Size = new System.Drawing.Size(75, 17);
            this.chbTADAWUL.TabIndex = 7;
            this.chbTADAWUL.Text = "TADAWUL";
            this.chbTADAWUL.UseVisualStyleBackColor = true;
            this.chbTADAWUL.Visible = false;
            this.chbTADAWUL.CheckedChanged += new System.EventHandler(this.OnExchangeChecked);
            // 
            // chbNCDEX
            // 
            this.chbNCDEX.AutoSize = true;
            this.chbNCDEX.Location = new System.Drawing.Point(336, 20);
            this.chbNCDEX.Name = "chbNCDEX";
            this.chbNCDEX.Size = new System.Drawing.Size(59, 17);
            this.chbNCDEX.TabIndex = 6;
            this.chbNCDEX.Text = "NCDEX";
            this.chbNCDEX.UseVisualStyleBackColor = true;
            this.chbNCDEX.CheckedChanged += new System.EventHandler(this.OnExchangeChecked);
            // 
            // chbNMCE
            // 
            this.chbNMCE.AutoSize = true;
            this.chbNMCE.Location = new System.Drawing.Point(278, 20);
            this.chbNMCE.Name = "chbNMCE";
            this.chbNMCE.Size = new System.Drawing.Size(54, 17);
            this.chbNMCE.TabIndex = 5;
            this.chbNMCE.Text = "NMCE";
            this.chbNMCE.UseVisualStyleBackColor = true;
            this.chbNMCE.CheckedChanged += new System.EventHandler(this.OnExchangeChecked);
            // 
            // chbNSEFO
            // 
            this.chbNSEFO.AutoSize = true;
            this.chbNSEFO.Location = new System.Drawing.Point(152, 20);
            this.chbNSEFO.Name = "chbNSEFO";
            this.chbNSEFO.Size = new System.Drawing.Size(59, 17);
            this.chbNSEFO.TabIndex = 3;
            this.chbNSEFO.Text = "NSEFO";
            this.chbNSEFO.UseVisualStyleBackColor = true;
            this.chbNSEFO.CheckedChanged += new System.EventHandler(this.OnExchangeChecked);
            // 
            // chbNSECD
            // 
            this.chbNSECD.AutoSize = true;
            this.chbNSECD.Location = new System.Drawing.Point(215, 20);
            this.chbNSECD.Name = "chbNSECD";
            this.chbNSECD.Size = new System.Drawing.Size(59, 17);
            this.chbNSECD.TabIndex = 4;
            this.chbNSECD.Text = "NSECD";
            this.chbNSECD.UseVisualStyleBackColor = true;
            this.chbNSECD.CheckedChanged += new System.EventHandler(this.OnExchangeChecked);
            // 
            // chbBSE
            // 
            this.chbBSE.AutoSize = true;
            this.chbBSE.Location = new System.Drawing.Point(104, 20);
            this.chbBSE.Name = "chbBSE";
            this.chbBSE.Size = new System.Drawing.Size(44, 17);
            this.chbBSE.TabIndex = 2;
            this.chbBSE.Text = "BSE";
            this.chbBSE.UseVisualStyleBackColor = true;
            this.chbBSE.CheckedChanged += new System.EventHandler(this.OnExchangeChecked);
            // 
            // chbNSE
            // 
            this.chbNSE.AutoSize = true;
            this.chbNSE.Location = new System.Drawing.Point(55, 20);
            this.chbNSE.Name = "chbNSE";
            this.chbNSE.Size = new System.Drawing.Size(45, 17);
            this.chbNSE.TabIndex = 1;
            this.chbNSE.Text = "NSE";
            this.chbNSE.UseVisualStyleBackColor = true;
            this.chbNSE.CheckedChanged += new System.EventHandler(this.OnExchangeChecked);
            // 
            // gpOther
            // 
            this.gpOther.Controls.Add(this.label2);
            this.gpOther.Controls.Add(this.txtDealercode);
            this.gpOther.Controls.Add(this.lblCli);
            this.gpOther.Controls.Add(this.cmbClientType);
            this.gpOther.Controls.Add(this.lblBuySell);
            this.gpOther.Controls.Add(this.cmbBuySell);
            this.gpOther.Controls.Add(this.lblChannel);
            this.gpOther.Controls.Add(this.cmbChanel);
            this.gpOther.Controls.Add(this.lblProduct);
            this.gpOther.Controls.Add(this.lblStatus);
            this.gpOther.Controls.Add(this.cmbProductType);
            this.gpOther.Controls.Add(this.cmbStatus);
            this.gpOther.Controls.Add(this.lblClientId);
            this.gpOther.Controls.Add(this.tbUserId);
            this.gpOther.Controls.Add(this.chkown);
            this.gpOther.Location = new System.Drawing.Point(6, 122);
            this.gpOther.Name = "gpOther";
            this.gpOther.Size = new System.Drawing.Size(585, 59);
            this.gpOther.TabIndex = 179;
            this.gpOther.TabStop = false;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(514, 11);
            this.label2.MinimumSize = new System.Drawing.Size(40, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 13);
            this.label2.TabIndex = 190;
            this.label2.Text = "Dealer Code";
            // 
            // txtDealercode
            // 
            this.txtDealercode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDealercode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDealercode.Enabled = false;
            this.txtDealercode.Location = new System.Drawing.Point(515, 25);
            this.txtDealercode.MaxLength = 15;
            this.txtDealercode.Name = "txtDealercode";
            this.txtDealercode.Size = new System.Drawing.Size(63, 21);
            this.txtDealercode.TabIndex = 189;
            // 
            // lblCli
            // 
            this.lblCli.Location = new System.Drawing.Point(407, 11);
            this.lblCli.MinimumSize = new System.Drawing.Size(46, 13);
            this.lblCli.Name = "lblCli";
            this.lblCli.Size = new System.Drawing.Size(46, 13);
            this.lblCli.TabIndex = 188;
            this.lblCli.Text = "Pro/Cli";
            this.lblCli.Click += new System.EventHandler(this.lblCli_Click);
            // 
            // cmbClientType
            // 
            this.cmbClientType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbClientType.FormattingEnabled = true;
            this.cmbClientType.Items.AddRange(new object[] {
            "ALL",
            "CLI"});
            this.cmbClientType.Location = new System.Drawing.Point(403, 25);
            this.cmbClientType.Name = "cmbClientType";
            this.cmbClientType.Size = new System.Drawing.Size(50, 21);
            this.cmbClientType.TabIndex = 27;
            this.cmbClientType.SelectedIndexChanged += new System.EventHandler(this.cmbClientType_SelectedIndexChanged);
            // 
            // lblBuySell
            // 
            this.lblBuySell.Location = new System.Drawing.Point(349, 11);
            this.lblBuySell.MinimumSize = new System.Drawing.Size(46, 13);
            this.lblBuySell.Name = "lblBuySell";
            this.lblBuySell.Size = new System.Drawing.Size(46, 13);
            this.lblBuySell.TabIndex = 186;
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
            this.cmbBuySell.Location = new System.Drawing.Point(346, 25);
            this.cmbBuySell.Name = "cmbBuySell";
            this.cmbBuySell.Size = new System.Drawing.Size(50, 21);
            this.cmbBuySell.TabIndex = 26;
            // 
            // lblChannel
            // 
            this.lblChannel.Location = new System.Drawing.Point(238, 11);
            this.lblChannel.MinimumSize = new System.Drawing.Size(46, 13);
            this.lblChannel.Name = "lblChannel";
            this.lblChannel.Size = new System.Drawing.Size(68, 13);
            this.lblChannel.TabIndex = 181;
            this.lblChannel.Text = "Channel";
            // 
            // cmbChanel
            // 
            this.cmbChanel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChanel.FormattingEnabled = true;
            this.cmbChanel.Items.AddRange(new object[] {
            "ALL",
            "EVROMEX_THICK_TRD",
            "EVROMEX_THICK_WEB",
            "EVROMEX_WEB",
            "EVROMEX_ME"});
            this.cmbChanel.Location = new System.Drawing.Point(236, 25);
            this.cmbChanel.Name = "cmbChanel";
            this.cmbChanel.Size = new System.Drawing.Size(103, 21);
            this.cmbChanel.TabIndex = 25;
            // 
            // lblProduct
            // 
            this.lblProduct.Location = new System.Drawing.Point(76, 11);
            this.lblProduct.MinimumSize = new System.Drawing.Size(71, 13);
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.Size = new System.Drawing.Size(71, 13);
            this.lblProduct.TabIndex = 180;
            this.lblProduct.Text = "Product Type";
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new System.Drawing.Point(162, 11);
            this.lblStatus.MinimumSize = new System.Drawing.Size(38, 13);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(69, 13);
            this.lblStatus.TabIndex = 179;
            this.lblStatus.Text = "Status";
            // 
            // cmbProductType
            // 
            this.cmbProductType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbProductType.FormattingEnabled = true;
            this.cmbProductType.Items.AddRange(new object[] {
            "ALL"});
            this.cmbProductType.Location = new System.Drawing.Point(76, 25);
            this.cmbProductType.Name = "cmbProductType";
            this.cmbProductType.Size = new System.Drawing.Size(79, 21);
            this.cmbProductType.TabIndex = 23;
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
            "SE",
            "CLBV",
            "SOTR",
            "PECLBV"});
            this.cmbStatus.Location = new System.Drawing.Point(161, 25);
            this.cmbStatus.Name = "cmbStatus";
            this.cmbStatus.Size = new System.Drawing.Size(69, 21);
            this.cmbStatus.TabIndex = 24;
            // 
            // lblClientId
            // 
            this.lblClientId.Location = new System.Drawing.Point(7, 11);
            this.lblClientId.MinimumSize = new System.Drawing.Size(40, 13);
            this.lblClientId.Name = "lblClientId";
            this.lblClientId.Size = new System.Drawing.Size(63, 13);
            this.lblClientId.TabIndex = 178;
            this.lblClientId.Text = "Client Code";
            // 
            // tbUserId
            // 
            this.tbUserId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbUserId.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbUserId.Location = new System.Drawing.Point(7, 25);
            this.tbUserId.MaxLength = 15;
            this.tbUserId.Name = "tbUserId";
            this.tbUserId.Size = new System.Drawing.Size(63, 21);
            this.tbUserId.TabIndex = 22;
            // 
            // chkown
            // 
            this.chkown.Location = new System.Drawing.Point(470, 26);
            this.chkown.Name = "chkown";
            this.chkown.Size = new System.Drawing.Size(48, 19);
            this.chkown.TabIndex = 0;
            this.chkown.Text = "Own";
            this.chkown.UseVisualStyleBackColor = true;
            this.chkown.CheckedChanged += new System.EventHandler(this.chkown_CheckedChanged);
            // 
            // cmbxMessageType
            // 
            this.cmbxMessageType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbxMessageType.Enabled = false;
            this.cmbxMessageType.FormattingEnabled = true;
            this.cmbxMessageType.Items.AddRange(new object[] {
            "All",
            "Order",
            "Authentication",
            "LiveUpdation",
            "SurveillanceRejection"});
            this.cmbxMessageType.Location = new System.Drawing.Point(364, 21);
            this.cmbxMessageType.Name = "cmbxMessageType";
            this.cmbxMessageType.Size = new System.Drawing.Size(127, 21);
            this.cmbxMessageType.TabIndex = 214;
            this.cmbxMessageType.Visible = false;
            this.cmbxMessageType.SelectedIndexChanged += new System.EventHandler(this.cmbxMessageType_SelectedIndexChanged);
            // 
            // lblmessagetype
            // 
            this.lblmessagetype.BackColor = System.Drawing.Color.Transparent;
            this.lblmessagetype.Enabled = false;
            this.lblmessagetype.Location = new System.Drawing.Point(283, 26);
            this.lblmessagetype.MinimumSize = new System.Drawing.Size(46, 13);
            this.lblmessagetype.Name = "lblmessagetype";
            this.lblmessagetype.Size = new System.Drawing.Size(79, 13);
            this.lblmessagetype.TabIndex = 215;
            this.lblmessagetype.Text = "Message Type";
            this.lblmessagetype.Visible = false;
            // 
            // Dtpdate
            // 
            this.Dtpdate.CustomFormat = "dd/MM/yyyy";
            this.Dtpdate.Enabled = false;
            this.Dtpdate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.Dtpdate.Location = new System.Drawing.Point(183, 22);
            this.Dtpdate.Name = "Dtpdate";
            this.Dtpdate.Size = new System.Drawing.Size(90, 21);
            this.Dtpdate.TabIndex = 216;
            this.Dtpdate.Visible = false;
            // 
            // lblDate
            // 
            this.lblDate.BackColor = System.Drawing.Color.Transparent;
            this.lblDate.Enabled = false;
            this.lblDate.Location = new System.Drawing.Point(147, 26);
            this.lblDate.MinimumSize = new System.Drawing.Size(46, 13);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(46, 13);
            this.lblDate.TabIndex = 217;
            this.lblDate.Text = "Date";
            this.lblDate.Visible = false;
            // 
            // OrderFilterForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(599, 220);
            this.Controls.Add(this.gpExchanges);
            this.Controls.Add(this.Dtpdate);
            this.Controls.Add(this.lblmessagetype);
            this.Controls.Add(this.cmbxMessageType);
            this.Controls.Add(this.gpOther);
            this.Controls.Add(this.gpSecurity);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnQuery);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.cmbVenue);
            this.Controls.Add(this.lblExchange);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OrderFilterForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Order Filter";
            this.Load += new System.EventHandler(this.OrderFilterForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OrderFilterForm_KeyDown);
            this.gpSecurity.ResumeLayout(false);
            this.gpSecurity.PerformLayout();
            this.gpExchanges.ResumeLayout(false);
            this.gpExchanges.PerformLayout();
            this.gpOther.ResumeLayout(false);
            this.gpOther.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.GroupBox gpSecurity;
        public System.Windows.Forms.ComboBox cmbScripCode;
        private System.Windows.Forms.Label lblScipCode;
        private System.Windows.Forms.ComboBox cmbSeries;
        private System.Windows.Forms.Label lblSeries;
        public System.Windows.Forms.ComboBox cmbStrike;
        public System.Windows.Forms.ComboBox cmbExpDate;
        public System.Windows.Forms.ComboBox cmbSymbol;
        public System.Windows.Forms.ComboBox cmbInstType;
        public System.Windows.Forms.ComboBox cmbOptType;
        private System.Windows.Forms.Label lblOptType;
        private System.Windows.Forms.Label StrikePrice;
        private System.Windows.Forms.Label lblExpDate;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblInstType;
        private System.Windows.Forms.CheckBox chbTADAWUL;
        private System.Windows.Forms.CheckBox chbNCDEX;
        private System.Windows.Forms.CheckBox chbNMCE;
        private System.Windows.Forms.CheckBox chbNSEFO;
        private System.Windows.Forms.CheckBox chbNSECD;
        private System.Windows.Forms.CheckBox chbBSE;
        private System.Windows.Forms.CheckBox chbNSE;
        private System.Windows.Forms.CheckBox chbALL;
        private System.Windows.Forms.GroupBox gpOther;
        private System.Windows.Forms.Label lblCli;
        private System.Windows.Forms.Label lblBuySell;
        private System.Windows.Forms.Label lblChannel;
        private System.Windows.Forms.Label lblProduct;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Label lblClientId;
        private System.Windows.Forms.CheckBox chbALLSecurity;
        public System.Windows.Forms.ComboBox cmbClientType;
        public System.Windows.Forms.ComboBox cmbBuySell;
        public System.Windows.Forms.ComboBox cmbChanel;
        public System.Windows.Forms.ComboBox cmbProductType;
        public System.Windows.Forms.ComboBox cmbStatus;
        private System.Windows.Forms.CheckBox chbMSM;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox chbNSEMF;
        private System.Windows.Forms.CheckBox chbMCXSX;
        private System.Windows.Forms.CheckBox chbMCX;
        public System.Windows.Forms.ComboBox cmbxMessageType;
        public System.Windows.Forms.CheckBox chkown;
        public System.Windows.Forms.Label lblmessagetype;
        public System.Windows.Forms.DateTimePicker Dtpdate;
        public System.Windows.Forms.Label lblDate;
        public System.Windows.Forms.GroupBox gpExchanges;
        public System.Windows.Forms.Label lblExchange;
        public System.Windows.Forms.ComboBox cmbVenue;
        public System.Windows.Forms.TextBox tbUserId;
        public System.Windows.Forms.TextBox txtDealercode;
    }
}
