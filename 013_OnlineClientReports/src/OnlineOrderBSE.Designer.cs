namespace OnlineClientReports
{
    partial class OnlineOrderBSE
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OnlineOrderBSE));
            this.lblProtection = new System.Windows.Forms.Label();
            this.gboxBuySell = new System.Windows.Forms.GroupBox();
            this.rdbtnShortSell = new System.Windows.Forms.RadioButton();
            this.rdbtnBuyToCover = new System.Windows.Forms.RadioButton();
            this.rdbtnBuy = new System.Windows.Forms.RadioButton();
            this.rdbtnSell = new System.Windows.Forms.RadioButton();
            this.lblBuySell = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.cmbCode = new System.Windows.Forms.ComboBox();
            this.lblCode = new System.Windows.Forms.Label();
            this.txtTriggerPrice = new System.Windows.Forms.TextBox();
            this.txtClientID = new System.Windows.Forms.TextBox();
            this.txtQty = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbPriceCond = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbProduct = new System.Windows.Forms.ComboBox();
            this.cmbTimeCond = new System.Windows.Forms.ComboBox();
            this.cmbSymbol = new System.Windows.Forms.ComboBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.txtPrice = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtDiscQty = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.cmbClientType = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.lblTrdTTrd = new System.Windows.Forms.Label();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.savePositionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fontStyleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.regularToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.boldToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label16 = new System.Windows.Forms.Label();
            this.txtOrdertype = new System.Windows.Forms.TextBox();
            this.txtProtection = new System.Windows.Forms.TextBox();
            this.cmbSeries = new System.Windows.Forms.ComboBox();
            this.lblSeries = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.gboxBuySell.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblProtection
            // 
            this.lblProtection.AutoSize = true;
            this.lblProtection.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProtection.ForeColor = System.Drawing.Color.White;
            this.lblProtection.Location = new System.Drawing.Point(340, 37);
            this.lblProtection.Name = "lblProtection";
            this.lblProtection.Size = new System.Drawing.Size(70, 13);
            this.lblProtection.TabIndex = 153;
            this.lblProtection.Text = "Protection %";
            // 
            // gboxBuySell
            // 
            this.gboxBuySell.Controls.Add(this.rdbtnShortSell);
            this.gboxBuySell.Controls.Add(this.rdbtnBuyToCover);
            this.gboxBuySell.Controls.Add(this.rdbtnBuy);
            this.gboxBuySell.Controls.Add(this.rdbtnSell);
            this.gboxBuySell.Controls.Add(this.lblBuySell);
            this.gboxBuySell.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gboxBuySell.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gboxBuySell.Location = new System.Drawing.Point(19, 0);
            this.gboxBuySell.Name = "gboxBuySell";
            this.gboxBuySell.Size = new System.Drawing.Size(106, 78);
            this.gboxBuySell.TabIndex = 19;
            this.gboxBuySell.TabStop = false;
            this.gboxBuySell.Text = "Cash";
            // 
            // rdbtnShortSell
            // 
            this.rdbtnShortSell.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbtnShortSell.ForeColor = System.Drawing.Color.White;
            this.rdbtnShortSell.Location = new System.Drawing.Point(6, 60);
            this.rdbtnShortSell.Name = "rdbtnShortSell";
            this.rdbtnShortSell.Size = new System.Drawing.Size(88, 15);
            this.rdbtnShortSell.TabIndex = 23;
            this.rdbtnShortSell.Text = "Short Sell";
            this.rdbtnShortSell.UseVisualStyleBackColor = false;
            this.rdbtnShortSell.Click += new System.EventHandler(this.rdbtnBuySell_Click);
            // 
            // rdbtnBuyToCover
            // 
            this.rdbtnBuyToCover.AutoSize = true;
            this.rdbtnBuyToCover.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbtnBuyToCover.ForeColor = System.Drawing.Color.White;
            this.rdbtnBuyToCover.Location = new System.Drawing.Point(6, 28);
            this.rdbtnBuyToCover.Name = "rdbtnBuyToCover";
            this.rdbtnBuyToCover.Size = new System.Drawing.Size(96, 17);
            this.rdbtnBuyToCover.TabIndex = 34;
            this.rdbtnBuyToCover.Text = "Buy to cover";
            this.rdbtnBuyToCover.UseVisualStyleBackColor = false;
            this.rdbtnBuyToCover.Click += new System.EventHandler(this.rdbtnBuySell_Click);
            // 
            // rdbtnBuy
            // 
            this.rdbtnBuy.Checked = true;
            this.rdbtnBuy.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbtnBuy.ForeColor = System.Drawing.Color.White;
            this.rdbtnBuy.Location = new System.Drawing.Point(6, 11);
            this.rdbtnBuy.Name = "rdbtnBuy";
            this.rdbtnBuy.Size = new System.Drawing.Size(49, 17);
            this.rdbtnBuy.TabIndex = 20;
            this.rdbtnBuy.TabStop = true;
            this.rdbtnBuy.Text = "Buy";
            this.rdbtnBuy.UseVisualStyleBackColor = false;
            this.rdbtnBuy.Click += new System.EventHandler(this.rdbtnBuySell_Click);
            // 
            // rdbtnSell
            // 
            this.rdbtnSell.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbtnSell.ForeColor = System.Drawing.Color.White;
            this.rdbtnSell.Location = new System.Drawing.Point(6, 45);
            this.rdbtnSell.Name = "rdbtnSell";
            this.rdbtnSell.Size = new System.Drawing.Size(49, 15);
            this.rdbtnSell.TabIndex = 22;
            this.rdbtnSell.Text = "Sell";
            this.rdbtnSell.UseVisualStyleBackColor = false;
            this.rdbtnSell.Click += new System.EventHandler(this.rdbtnBuySell_Click);
            // 
            // lblBuySell
            // 
            this.lblBuySell.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBuySell.ForeColor = System.Drawing.Color.White;
            this.lblBuySell.Location = new System.Drawing.Point(12, 35);
            this.lblBuySell.Name = "lblBuySell";
            this.lblBuySell.Size = new System.Drawing.Size(87, 14);
            this.lblBuySell.TabIndex = 33;
            this.lblBuySell.Text = "BS";
            this.lblBuySell.Visible = false;
            // 
            // label13
            // 
            this.label13.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.ForeColor = System.Drawing.Color.DarkTurquoise;
            this.label13.Location = new System.Drawing.Point(0, 7);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(25, 69);
            this.label13.TabIndex = 152;
            this.label13.Text = "BSE";
            // 
            // cmbCode
            // 
            this.cmbCode.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbCode.FormattingEnabled = true;
            this.cmbCode.Location = new System.Drawing.Point(412, 15);
            this.cmbCode.Name = "cmbCode";
            this.cmbCode.Size = new System.Drawing.Size(57, 21);
            this.cmbCode.TabIndex = 5;
            this.cmbCode.Leave += new System.EventHandler(this.cmbCode_Leave);
            this.cmbCode.SelectedIndexChanged += new System.EventHandler(this.cmbCode_SelectedIndexChanged);
            this.cmbCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbCode_KeyDown);
            // 
            // lblCode
            // 
            this.lblCode.AutoSize = true;
            this.lblCode.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCode.ForeColor = System.Drawing.Color.White;
            this.lblCode.Location = new System.Drawing.Point(412, 0);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(32, 13);
            this.lblCode.TabIndex = 137;
            this.lblCode.Text = "Code";
            // 
            // txtTriggerPrice
            // 
            this.txtTriggerPrice.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTriggerPrice.Location = new System.Drawing.Point(678, 15);
            this.txtTriggerPrice.MaxLength = 10;
            this.txtTriggerPrice.Name = "txtTriggerPrice";
            this.txtTriggerPrice.Size = new System.Drawing.Size(66, 21);
            this.txtTriggerPrice.TabIndex = 9;
            this.txtTriggerPrice.Leave += new System.EventHandler(this.txtPrice_Leave);
            this.txtTriggerPrice.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnPrice_KeyUp);
            this.txtTriggerPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckPricevalue);
            this.txtTriggerPrice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnPrice_KeyDown);
            // 
            // txtClientID
            // 
            this.txtClientID.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtClientID.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtClientID.Location = new System.Drawing.Point(196, 53);
            this.txtClientID.MaxLength = 20;
            this.txtClientID.Name = "txtClientID";
            this.txtClientID.Size = new System.Drawing.Size(69, 21);
            this.txtClientID.TabIndex = 12;
            // 
            // txtQty
            // 
            this.txtQty.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtQty.Location = new System.Drawing.Point(536, 15);
            this.txtQty.MaxLength = 10;
            this.txtQty.Name = "txtQty";
            this.txtQty.Size = new System.Drawing.Size(66, 21);
            this.txtQty.TabIndex = 7;
            this.txtQty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckQtyvalue);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.White;
            this.label7.Location = new System.Drawing.Point(196, 37);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(48, 13);
            this.label7.TabIndex = 140;
            this.label7.Text = "Client ID";
            // 
            // cmbPriceCond
            // 
            this.cmbPriceCond.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPriceCond.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbPriceCond.FormattingEnabled = true;
            this.cmbPriceCond.Location = new System.Drawing.Point(474, 15);
            this.cmbPriceCond.Name = "cmbPriceCond";
            this.cmbPriceCond.Size = new System.Drawing.Size(57, 21);
            this.cmbPriceCond.TabIndex = 6;
            this.cmbPriceCond.SelectedValueChanged += new System.EventHandler(this.cmbPriceCond_SelectedValueChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(678, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(67, 13);
            this.label5.TabIndex = 141;
            this.label5.Text = "Trigger Price";
            // 
            // cmbProduct
            // 
            this.cmbProduct.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbProduct.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmbProduct.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbProduct.FormattingEnabled = true;
            this.cmbProduct.Location = new System.Drawing.Point(197, 14);
            this.cmbProduct.Name = "cmbProduct";
            this.cmbProduct.Size = new System.Drawing.Size(65, 21);
            this.cmbProduct.TabIndex = 2;
            this.cmbProduct.SelectedValueChanged += new System.EventHandler(this.cmbProduct_SelectedValueChanged);
            // 
            // cmbTimeCond
            // 
            this.cmbTimeCond.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTimeCond.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbTimeCond.FormattingEnabled = true;
            this.cmbTimeCond.Items.AddRange(new object[] {
            "DAY"});
            this.cmbTimeCond.Location = new System.Drawing.Point(749, 15);
            this.cmbTimeCond.Name = "cmbTimeCond";
            this.cmbTimeCond.Size = new System.Drawing.Size(57, 21);
            this.cmbTimeCond.TabIndex = 10;
            this.cmbTimeCond.TabStop = false;
            // 
            // cmbSymbol
            // 
            this.cmbSymbol.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSymbol.FormattingEnabled = true;
            this.cmbSymbol.Location = new System.Drawing.Point(263, 15);
            this.cmbSymbol.Name = "cmbSymbol";
            this.cmbSymbol.Size = new System.Drawing.Size(93, 21);
            this.cmbSymbol.Sorted = true;
            this.cmbSymbol.TabIndex = 3;
            this.cmbSymbol.Leave += new System.EventHandler(this.Combo_Leave);
            this.cmbSymbol.SelectedIndexChanged += new System.EventHandler(this.cmbSymbol_SelectedIndexChanged);
            this.cmbSymbol.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbSymbol_KeyPress);
            this.cmbSymbol.TextChanged += new System.EventHandler(this.cmbSymbol_TextChanged);
            this.cmbSymbol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbSymbol_KeyDown);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.Control;
            this.btnSave.Enabled = false;
            this.btnSave.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnSave.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnSave.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSave.Location = new System.Drawing.Point(806, 37);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(10, 24);
            this.btnSave.TabIndex = 18;
            this.btnSave.Text = "&Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Visible = false;
            this.btnSave.Click += new System.EventHandler(this.OnSave_Click);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.ForeColor = System.Drawing.Color.White;
            this.label15.Location = new System.Drawing.Point(749, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(61, 13);
            this.label15.TabIndex = 148;
            this.label15.Text = "Time Cond.";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(607, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(30, 13);
            this.label3.TabIndex = 138;
            this.label3.Text = "Price";
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.SystemColors.Control;
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnClose.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnClose.Location = new System.Drawing.Point(634, 51);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(62, 24);
            this.btnClose.TabIndex = 17;
            this.btnClose.Text = "C&lose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(536, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(25, 13);
            this.label4.TabIndex = 139;
            this.label4.Text = "Qty";
            // 
            // btnClear
            // 
            this.btnClear.BackColor = System.Drawing.SystemColors.Control;
            this.btnClear.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnClear.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnClear.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClear.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnClear.Location = new System.Drawing.Point(568, 51);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(62, 24);
            this.btnClear.TabIndex = 16;
            this.btnClear.Text = "Cl&ear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnSubmit
            // 
            this.btnSubmit.BackColor = System.Drawing.SystemColors.Control;
            this.btnSubmit.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnSubmit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnSubmit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSubmit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSubmit.Location = new System.Drawing.Point(502, 51);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(62, 24);
            this.btnSubmit.TabIndex = 15;
            this.btnSubmit.Text = "&Submit";
            this.btnSubmit.UseVisualStyleBackColor = false;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = System.Drawing.Color.White;
            this.label10.Location = new System.Drawing.Point(270, 37);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(47, 13);
            this.label10.TabIndex = 142;
            this.label10.Text = "Disc Qty";
            // 
            // txtPrice
            // 
            this.txtPrice.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPrice.Location = new System.Drawing.Point(607, 15);
            this.txtPrice.MaxLength = 10;
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Size = new System.Drawing.Size(66, 21);
            this.txtPrice.TabIndex = 8;
            this.txtPrice.Leave += new System.EventHandler(this.txtPrice_Leave);
            this.txtPrice.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnPrice_KeyUp);
            this.txtPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckPricevalue);
            this.txtPrice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnPrice_KeyDown);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.White;
            this.label9.Location = new System.Drawing.Point(127, 37);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(61, 13);
            this.label9.TabIndex = 143;
            this.label9.Text = "Client Type";
            // 
            // txtDiscQty
            // 
            this.txtDiscQty.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDiscQty.Location = new System.Drawing.Point(270, 53);
            this.txtDiscQty.MaxLength = 10;
            this.txtDiscQty.Name = "txtDiscQty";
            this.txtDiscQty.Size = new System.Drawing.Size(66, 21);
            this.txtDiscQty.TabIndex = 13;
            this.txtDiscQty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckQtyvalue);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = System.Drawing.Color.White;
            this.label11.Location = new System.Drawing.Point(196, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(44, 13);
            this.label11.TabIndex = 145;
            this.label11.Text = "Product";
            // 
            // cmbClientType
            // 
            this.cmbClientType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbClientType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbClientType.FormattingEnabled = true;
            this.cmbClientType.Items.AddRange(new object[] {
            "CLI"});
            this.cmbClientType.Location = new System.Drawing.Point(127, 53);
            this.cmbClientType.Name = "cmbClientType";
            this.cmbClientType.Size = new System.Drawing.Size(66, 21);
            this.cmbClientType.TabIndex = 11;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.ForeColor = System.Drawing.Color.White;
            this.label12.Location = new System.Drawing.Point(263, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(41, 13);
            this.label12.TabIndex = 146;
            this.label12.Text = "Symbol";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.ForeColor = System.Drawing.Color.White;
            this.label14.Location = new System.Drawing.Point(474, 0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(62, 13);
            this.label14.TabIndex = 147;
            this.label14.Text = "Price Cond.";
            // 
            // lblTrdTTrd
            // 
            this.lblTrdTTrd.AutoSize = true;
            this.lblTrdTTrd.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblTrdTTrd.ForeColor = System.Drawing.Color.White;
            this.lblTrdTTrd.Location = new System.Drawing.Point(352, 43);
            this.lblTrdTTrd.Name = "lblTrdTTrd";
            this.lblTrdTTrd.Size = new System.Drawing.Size(0, 14);
            this.lblTrdTTrd.TabIndex = 154;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.savePositionToolStripMenuItem,
            this.fontStyleToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(150, 48);
            // 
            // savePositionToolStripMenuItem
            // 
            this.savePositionToolStripMenuItem.Name = "savePositionToolStripMenuItem";
            this.savePositionToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
            this.savePositionToolStripMenuItem.Text = "Save Position";
            this.savePositionToolStripMenuItem.Click += new System.EventHandler(this.savePositionToolStripMenuItem_Click);
            // 
            // fontStyleToolStripMenuItem
            // 
            this.fontStyleToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.regularToolStripMenuItem,
            this.boldToolStripMenuItem});
            this.fontStyleToolStripMenuItem.Name = "fontStyleToolStripMenuItem";
            this.fontStyleToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
            this.fontStyleToolStripMenuItem.Text = "FontStyle";
            // 
            // regularToolStripMenuItem
            // 
            this.regularToolStripMenuItem.Name = "regularToolStripMenuItem";
            this.regularToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.regularToolStripMenuItem.Text = "Regular";
            this.regularToolStripMenuItem.Click += new System.EventHandler(this.regularToolStripMenuItem_Click);
            // 
            // boldToolStripMenuItem
            // 
            this.boldToolStripMenuItem.Name = "boldToolStripMenuItem";
            this.boldToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.boldToolStripMenuItem.Text = "Bold";
            this.boldToolStripMenuItem.Click += new System.EventHandler(this.boldToolStripMenuItem_Click);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.ForeColor = System.Drawing.Color.White;
            this.label16.Location = new System.Drawing.Point(125, 0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(62, 13);
            this.label16.TabIndex = 156;
            this.label16.Text = "Order Type";
            // 
            // txtOrdertype
            // 
            this.txtOrdertype.Location = new System.Drawing.Point(128, 15);
            this.txtOrdertype.Name = "txtOrdertype";
            this.txtOrdertype.ReadOnly = true;
            this.txtOrdertype.Size = new System.Drawing.Size(65, 20);
            this.txtOrdertype.TabIndex = 1;
            // 
            // txtProtection
            // 
            this.txtProtection.Location = new System.Drawing.Point(340, 53);
            this.txtProtection.Name = "txtProtection";
            this.txtProtection.Size = new System.Drawing.Size(66, 20);
            this.txtProtection.TabIndex = 14;
            // 
            // cmbSeries
            // 
            this.cmbSeries.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSeries.FormattingEnabled = true;
            this.cmbSeries.Location = new System.Drawing.Point(361, 15);
            this.cmbSeries.Name = "cmbSeries";
            this.cmbSeries.Size = new System.Drawing.Size(46, 21);
            this.cmbSeries.TabIndex = 4;
            // 
            // lblSeries
            // 
            this.lblSeries.AutoSize = true;
            this.lblSeries.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSeries.ForeColor = System.Drawing.Color.White;
            this.lblSeries.Location = new System.Drawing.Point(361, 0);
            this.lblSeries.Name = "lblSeries";
            this.lblSeries.Size = new System.Drawing.Size(36, 13);
            this.lblSeries.TabIndex = 161;
            this.lblSeries.Text = "Series";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.DarkTurquoise;
            this.label1.Location = new System.Drawing.Point(702, 45);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(123, 33);
            this.label1.TabIndex = 159;
            this.label1.Text = "ONLINE";
            // 
            // OnlineOrderBSE
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Highlight;
            this.ClientSize = new System.Drawing.Size(817, 80);
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.Controls.Add(this.txtOrdertype);
            this.Controls.Add(this.lblSeries);
            this.Controls.Add(this.cmbSeries);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.lblTrdTTrd);
            this.Controls.Add(this.lblProtection);
            this.Controls.Add(this.txtProtection);
            this.Controls.Add(this.gboxBuySell);
            this.Controls.Add(this.cmbCode);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtTriggerPrice);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.lblCode);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtClientID);
            this.Controls.Add(this.txtQty);
            this.Controls.Add(this.cmbPriceCond);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cmbProduct);
            this.Controls.Add(this.cmbTimeCond);
            this.Controls.Add(this.cmbSymbol);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txtDiscQty);
            this.Controls.Add(this.btnSubmit);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.cmbClientType);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.txtPrice);
            this.Controls.Add(this.label14);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OnlineOrderBSE";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Online Order BSE";
            this.RightToLeftLayoutChanged += new System.EventHandler(this.On_FormRightToLeft);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnlineOrderBSE_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnlineOrderBSE_KeyDown);
            this.Load += new System.EventHandler(this.OnlineOrderBSE_Load);
            this.gboxBuySell.ResumeLayout(false);
            this.gboxBuySell.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblProtection;
        private System.Windows.Forms.GroupBox gboxBuySell;
        private System.Windows.Forms.RadioButton rdbtnBuy;
        private System.Windows.Forms.RadioButton rdbtnSell;
        private System.Windows.Forms.Label lblBuySell;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox cmbCode;
        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.TextBox txtTriggerPrice;
        private System.Windows.Forms.TextBox txtClientID;
        private System.Windows.Forms.TextBox txtQty;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cmbPriceCond;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmbProduct;
        private System.Windows.Forms.ComboBox cmbTimeCond;
        private System.Windows.Forms.ComboBox cmbSymbol;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnSubmit;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtPrice;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtDiscQty;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox cmbClientType;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label lblTrdTTrd;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem savePositionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fontStyleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem regularToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem boldToolStripMenuItem;
        private System.Windows.Forms.RadioButton rdbtnShortSell;
        private System.Windows.Forms.RadioButton rdbtnBuyToCover;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtOrdertype;
        private System.Windows.Forms.TextBox txtProtection;
        private System.Windows.Forms.ComboBox cmbSeries;
        private System.Windows.Forms.Label lblSeries;
        private System.Windows.Forms.Label label1;
    }
}
