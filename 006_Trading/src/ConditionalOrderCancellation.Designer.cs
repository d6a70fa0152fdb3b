namespace Trading
{
    partial class ConditionalOrderCancellation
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConditionalOrderCancellation));
            this.gBoxInstType = new System.Windows.Forms.GroupBox();
            this.chkOption = new System.Windows.Forms.CheckBox();
            this.chkFuture = new System.Windows.Forms.CheckBox();
            this.chkAll = new System.Windows.Forms.CheckBox();
            this.grbContract = new System.Windows.Forms.GroupBox();
            this.cmbSeries = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cmbStrikePrice = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbStyle = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.rdbULProduct = new System.Windows.Forms.RadioButton();
            this.cmbULSymbol = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbULInstType = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.rdbProduct = new System.Windows.Forms.RadioButton();
            this.rdbProductAll = new System.Windows.Forms.RadioButton();
            this.cmbOptType = new System.Windows.Forms.ComboBox();
            this.lblOptType = new System.Windows.Forms.Label();
            this.cmbDate = new System.Windows.Forms.ComboBox();
            this.lblExpDate = new System.Windows.Forms.Label();
            this.cmbSymbol = new System.Windows.Forms.ComboBox();
            this.lblSymbol = new System.Windows.Forms.Label();
            this.cmbInstType = new System.Windows.Forms.ComboBox();
            this.lblInstType = new System.Windows.Forms.Label();
            this.gBoxBuySell = new System.Windows.Forms.GroupBox();
            this.rdbBoth = new System.Windows.Forms.RadioButton();
            this.rdbSell = new System.Windows.Forms.RadioButton();
            this.rdbBuy = new System.Windows.Forms.RadioButton();
            this.grbPriceCondition = new System.Windows.Forms.GroupBox();
            this.lblTimeCond = new System.Windows.Forms.Label();
            this.cmbTimeCond = new System.Windows.Forms.ComboBox();
            this.cmbPriceCond = new System.Windows.Forms.ComboBox();
            this.lblPriceCond = new System.Windows.Forms.Label();
            this.gBoxOrderNo = new System.Windows.Forms.GroupBox();
            this.txtOrderNo = new System.Windows.Forms.TextBox();
            this.chkOrderNo = new System.Windows.Forms.CheckBox();
            this.gBoxAccountType = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtPartID = new System.Windows.Forms.TextBox();
            this.txtClientcode = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbClientType = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.gBoxRemarks = new System.Windows.Forms.GroupBox();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.cmbExchange = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.gBoxInstType.SuspendLayout();
            this.grbContract.SuspendLayout();
            this.gBoxBuySell.SuspendLayout();
            this.grbPriceCondition.SuspendLayout();
            this.gBoxOrderNo.SuspendLayout();
            this.gBoxAccountType.SuspendLayout();
            this.gBoxRemarks.SuspendLayout();
            this.SuspendLayout();
            // 
            // gBoxInstType
            // 
            this.gBoxInstType.Controls.Add(this.chkOption);
            this.gBoxInstType.Controls.Add(this.chkFuture);
            this.gBoxInstType.Controls.Add(this.chkAll);
            this.gBoxInstType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gBoxInstType.ForeColor = System.Drawing.Color.Black;
            this.gBoxInstType.Location = new System.Drawing.Point(81, 5);
            this.gBoxInstType.Name = "gBoxInstType";
            this.gBoxInstType.Size = new System.Drawing.Size(78, 125);
            this.gBoxInstType.TabIndex = 0;
            this.gBoxInstType.TabStop = false;
            this.gBoxInstType.Text = "Inst.Type";
            // 
            // chkOption
            // 
            this.chkOption.AutoSize = true;
            this.chkOption.Enabled = false;
            this.chkOption.Location = new System.Drawing.Point(6, 90);
            this.chkOption.Name = "chkOption";
            this.chkOption.Size = new System.Drawing.Size(63, 17);
            this.chkOption.TabIndex = 3;
            this.chkOption.Text = "Option";
            this.chkOption.UseVisualStyleBackColor = true;
            // 
            // chkFuture
            // 
            this.chkFuture.AutoSize = true;
            this.chkFuture.Location = new System.Drawing.Point(6, 56);
            this.chkFuture.Name = "chkFuture";
            this.chkFuture.Size = new System.Drawing.Size(63, 17);
            this.chkFuture.TabIndex = 2;
            this.chkFuture.Text = "Future";
            this.chkFuture.UseVisualStyleBackColor = true;
            // 
            // chkAll
            // 
            this.chkAll.AutoSize = true;
            this.chkAll.Location = new System.Drawing.Point(6, 22);
            this.chkAll.Name = "chkAll";
            this.chkAll.Size = new System.Drawing.Size(40, 17);
            this.chkAll.TabIndex = 1;
            this.chkAll.Text = "All";
            this.chkAll.UseVisualStyleBackColor = true;
            this.chkAll.CheckedChanged += new System.EventHandler(this.chkAll_CheckedChanged);
            // 
            // grbContract
            // 
            this.grbContract.Controls.Add(this.cmbSeries);
            this.grbContract.Controls.Add(this.label9);
            this.grbContract.Controls.Add(this.cmbStrikePrice);
            this.grbContract.Controls.Add(this.label7);
            this.grbContract.Controls.Add(this.cmbStyle);
            this.grbContract.Controls.Add(this.label6);
            this.grbContract.Controls.Add(this.rdbULProduct);
            this.grbContract.Controls.Add(this.cmbULSymbol);
            this.grbContract.Controls.Add(this.label3);
            this.grbContract.Controls.Add(this.cmbULInstType);
            this.grbContract.Controls.Add(this.label4);
            this.grbContract.Controls.Add(this.rdbProduct);
            this.grbContract.Controls.Add(this.rdbProductAll);
            this.grbContract.Controls.Add(this.cmbOptType);
            this.grbContract.Controls.Add(this.lblOptType);
            this.grbContract.Controls.Add(this.cmbDate);
            this.grbContract.Controls.Add(this.lblExpDate);
            this.grbContract.Controls.Add(this.cmbSymbol);
            this.grbContract.Controls.Add(this.lblSymbol);
            this.grbContract.Controls.Add(this.cmbInstType);
            this.grbContract.Controls.Add(this.lblInstType);
            this.grbContract.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grbContract.ForeColor = System.Drawing.Color.Black;
            this.grbContract.Location = new System.Drawing.Point(162, 5);
            this.grbContract.Name = "grbContract";
            this.grbContract.Size = new System.Drawing.Size(472, 125);
            this.grbContract.TabIndex = 4;
            this.grbContract.TabStop = false;
            this.grbContract.Text = "Contract";
            // 
            // cmbSeries
            // 
            this.cmbSeries.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSeries.Enabled = false;
            this.cmbSeries.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSeries.FormattingEnabled = true;
            this.cmbSeries.Location = new System.Drawing.Point(272, 53);
            this.cmbSeries.Name = "cmbSeries";
            this.cmbSeries.Size = new System.Drawing.Size(71, 21);
            this.cmbSeries.TabIndex = 172;
            this.cmbSeries.Visible = false;
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(272, 38);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 13);
            this.label9.TabIndex = 173;
            this.label9.Text = "Series";
            this.label9.Visible = false;
            // 
            // cmbStrikePrice
            // 
            this.cmbStrikePrice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStrikePrice.Enabled = false;
            this.cmbStrikePrice.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbStrikePrice.FormattingEnabled = true;
            this.cmbStrikePrice.Location = new System.Drawing.Point(347, 54);
            this.cmbStrikePrice.Name = "cmbStrikePrice";
            this.cmbStrikePrice.Size = new System.Drawing.Size(65, 21);
            this.cmbStrikePrice.TabIndex = 170;
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(347, 40);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 13);
            this.label7.TabIndex = 171;
            this.label7.Text = "Strike Price";
            // 
            // cmbStyle
            // 
            this.cmbStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStyle.Enabled = false;
            this.cmbStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbStyle.FormattingEnabled = true;
            this.cmbStyle.Location = new System.Drawing.Point(414, 54);
            this.cmbStyle.Name = "cmbStyle";
            this.cmbStyle.Size = new System.Drawing.Size(55, 21);
            this.cmbStyle.TabIndex = 168;
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(414, 40);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 13);
            this.label6.TabIndex = 169;
            this.label6.Text = "Opt.Type";
            // 
            // rdbULProduct
            // 
            this.rdbULProduct.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbULProduct.ForeColor = System.Drawing.Color.Black;
            this.rdbULProduct.Location = new System.Drawing.Point(5, 81);
            this.rdbULProduct.Name = "rdbULProduct";
            this.rdbULProduct.Size = new System.Drawing.Size(92, 17);
            this.rdbULProduct.TabIndex = 10;
            this.rdbULProduct.Text = "U/L Product";
            this.rdbULProduct.UseVisualStyleBackColor = false;
            this.rdbULProduct.Visible = false;
            this.rdbULProduct.CheckedChanged += new System.EventHandler(this.rdbULProduct_CheckedChanged);
            // 
            // cmbULSymbol
            // 
            this.cmbULSymbol.DropDownHeight = 144;
            this.cmbULSymbol.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbULSymbol.FormattingEnabled = true;
            this.cmbULSymbol.IntegralHeight = false;
            this.cmbULSymbol.Location = new System.Drawing.Point(177, 95);
            this.cmbULSymbol.MaxDropDownItems = 5;
            this.cmbULSymbol.Name = "cmbULSymbol";
            this.cmbULSymbol.Size = new System.Drawing.Size(92, 21);
            this.cmbULSymbol.TabIndex = 12;
            this.cmbULSymbol.Visible = false;
            this.cmbULSymbol.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbULSymbol_KeyPress);
            this.cmbULSymbol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbULSymbol_KeyDown);
            this.cmbULSymbol.TextChanged += new System.EventHandler(this.cmbULSymbol_TextChanged);
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(177, 81);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(76, 13);
            this.label3.TabIndex = 167;
            this.label3.Text = "Symbol";
            this.label3.Visible = false;
            // 
            // cmbULInstType
            // 
            this.cmbULInstType.DropDownHeight = 144;
            this.cmbULInstType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbULInstType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbULInstType.FormattingEnabled = true;
            this.cmbULInstType.IntegralHeight = false;
            this.cmbULInstType.ItemHeight = 13;
            this.cmbULInstType.Location = new System.Drawing.Point(104, 95);
            this.cmbULInstType.MaxDropDownItems = 5;
            this.cmbULInstType.Name = "cmbULInstType";
            this.cmbULInstType.Size = new System.Drawing.Size(70, 21);
            this.cmbULInstType.TabIndex = 11;
            this.cmbULInstType.Visible = false;
            this.cmbULInstType.SelectedIndexChanged += new System.EventHandler(this.cmbULInstType_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(104, 81);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(70, 13);
            this.label4.TabIndex = 166;
            this.label4.Text = "Inst.Type";
            this.label4.Visible = false;
            // 
            // rdbProduct
            // 
            this.rdbProduct.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbProduct.ForeColor = System.Drawing.Color.Black;
            this.rdbProduct.Location = new System.Drawing.Point(5, 39);
            this.rdbProduct.Name = "rdbProduct";
            this.rdbProduct.Size = new System.Drawing.Size(77, 17);
            this.rdbProduct.TabIndex = 6;
            this.rdbProduct.Text = "Product";
            this.rdbProduct.UseVisualStyleBackColor = false;
            this.rdbProduct.CheckedChanged += new System.EventHandler(this.rdbProduct_CheckedChanged);
            // 
            // rdbProductAll
            // 
            this.rdbProductAll.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbProductAll.ForeColor = System.Drawing.Color.Black;
            this.rdbProductAll.Location = new System.Drawing.Point(5, 16);
            this.rdbProductAll.Name = "rdbProductAll";
            this.rdbProductAll.Size = new System.Drawing.Size(53, 17);
            this.rdbProductAll.TabIndex = 5;
            this.rdbProductAll.Text = "ALL";
            this.rdbProductAll.UseVisualStyleBackColor = false;
            this.rdbProductAll.CheckedChanged += new System.EventHandler(this.rdbProductAll_CheckedChanged);
            // 
            // cmbOptType
            // 
            this.cmbOptType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOptType.Enabled = false;
            this.cmbOptType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbOptType.FormattingEnabled = true;
            this.cmbOptType.Location = new System.Drawing.Point(276, 94);
            this.cmbOptType.Name = "cmbOptType";
            this.cmbOptType.Size = new System.Drawing.Size(55, 21);
            this.cmbOptType.TabIndex = 10;
            this.cmbOptType.Visible = false;
            // 
            // lblOptType
            // 
            this.lblOptType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOptType.ForeColor = System.Drawing.Color.Black;
            this.lblOptType.Location = new System.Drawing.Point(276, 80);
            this.lblOptType.Name = "lblOptType";
            this.lblOptType.Size = new System.Drawing.Size(53, 13);
            this.lblOptType.TabIndex = 160;
            this.lblOptType.Text = "Opt.Type";
            this.lblOptType.Visible = false;
            // 
            // cmbDate
            // 
            this.cmbDate.DropDownHeight = 144;
            this.cmbDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbDate.FormattingEnabled = true;
            this.cmbDate.IntegralHeight = false;
            this.cmbDate.Location = new System.Drawing.Point(272, 54);
            this.cmbDate.MaxDropDownItems = 5;
            this.cmbDate.Name = "cmbDate";
            this.cmbDate.Size = new System.Drawing.Size(72, 21);
            this.cmbDate.TabIndex = 9;
            this.cmbDate.SelectionChangeCommitted += new System.EventHandler(this.cmbDate_SelectionChangeCommitted);
            this.cmbDate.SelectedIndexChanged += new System.EventHandler(this.cmbDate_SelectedIndexChanged);
            // 
            // lblExpDate
            // 
            this.lblExpDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExpDate.ForeColor = System.Drawing.Color.Black;
            this.lblExpDate.Location = new System.Drawing.Point(272, 40);
            this.lblExpDate.Name = "lblExpDate";
            this.lblExpDate.Size = new System.Drawing.Size(62, 13);
            this.lblExpDate.TabIndex = 158;
            this.lblExpDate.Text = "Exp.Date";
            // 
            // cmbSymbol
            // 
            this.cmbSymbol.DropDownHeight = 144;
            this.cmbSymbol.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSymbol.FormattingEnabled = true;
            this.cmbSymbol.IntegralHeight = false;
            this.cmbSymbol.Location = new System.Drawing.Point(177, 54);
            this.cmbSymbol.MaxDropDownItems = 5;
            this.cmbSymbol.Name = "cmbSymbol";
            this.cmbSymbol.Size = new System.Drawing.Size(92, 21);
            this.cmbSymbol.TabIndex = 8;
            this.cmbSymbol.SelectionChangeCommitted += new System.EventHandler(this.cmbSymbol_SelectionChangeCommitted);
            this.cmbSymbol.SelectedIndexChanged += new System.EventHandler(this.cmbSymbol_SelectedIndexChanged);
            this.cmbSymbol.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbSymbol_KeyPress);
            this.cmbSymbol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbSymbol_KeyDown);
            this.cmbSymbol.TextChanged += new System.EventHandler(this.cmbSymbol_TextChanged);
            // 
            // lblSymbol
            // 
            this.lblSymbol.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSymbol.ForeColor = System.Drawing.Color.Black;
            this.lblSymbol.Location = new System.Drawing.Point(177, 40);
            this.lblSymbol.Name = "lblSymbol";
            this.lblSymbol.Size = new System.Drawing.Size(76, 13);
            this.lblSymbol.TabIndex = 156;
            this.lblSymbol.Text = "Symbol";
            // 
            // cmbInstType
            // 
            this.cmbInstType.DropDownHeight = 144;
            this.cmbInstType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInstType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbInstType.FormattingEnabled = true;
            this.cmbInstType.IntegralHeight = false;
            this.cmbInstType.ItemHeight = 13;
            this.cmbInstType.Location = new System.Drawing.Point(104, 54);
            this.cmbInstType.MaxDropDownItems = 5;
            this.cmbInstType.Name = "cmbInstType";
            this.cmbInstType.Size = new System.Drawing.Size(70, 21);
            this.cmbInstType.TabIndex = 7;
            this.cmbInstType.SelectionChangeCommitted += new System.EventHandler(this.cmbInstType_SelectionChangeCommitted);
            this.cmbInstType.SelectedIndexChanged += new System.EventHandler(this.cmbInstType_SelectedIndexChanged);
            this.cmbInstType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbInstType_KeyDown);
            // 
            // lblInstType
            // 
            this.lblInstType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInstType.ForeColor = System.Drawing.Color.Black;
            this.lblInstType.Location = new System.Drawing.Point(104, 40);
            this.lblInstType.Name = "lblInstType";
            this.lblInstType.Size = new System.Drawing.Size(70, 13);
            this.lblInstType.TabIndex = 154;
            this.lblInstType.Text = "Inst.Type";
            // 
            // gBoxBuySell
            // 
            this.gBoxBuySell.Controls.Add(this.rdbBoth);
            this.gBoxBuySell.Controls.Add(this.rdbSell);
            this.gBoxBuySell.Controls.Add(this.rdbBuy);
            this.gBoxBuySell.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gBoxBuySell.ForeColor = System.Drawing.Color.Black;
            this.gBoxBuySell.Location = new System.Drawing.Point(81, 133);
            this.gBoxBuySell.Name = "gBoxBuySell";
            this.gBoxBuySell.Size = new System.Drawing.Size(78, 84);
            this.gBoxBuySell.TabIndex = 13;
            this.gBoxBuySell.TabStop = false;
            this.gBoxBuySell.Text = "Buy/Sell";
            // 
            // rdbBoth
            // 
            this.rdbBoth.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbBoth.ForeColor = System.Drawing.Color.Black;
            this.rdbBoth.Location = new System.Drawing.Point(6, 66);
            this.rdbBoth.Name = "rdbBoth";
            this.rdbBoth.Size = new System.Drawing.Size(53, 17);
            this.rdbBoth.TabIndex = 16;
            this.rdbBoth.Text = "Both";
            this.rdbBoth.UseVisualStyleBackColor = false;
            // 
            // rdbSell
            // 
            this.rdbSell.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbSell.ForeColor = System.Drawing.Color.Black;
            this.rdbSell.Location = new System.Drawing.Point(6, 43);
            this.rdbSell.Name = "rdbSell";
            this.rdbSell.Size = new System.Drawing.Size(53, 17);
            this.rdbSell.TabIndex = 15;
            this.rdbSell.Text = "Sell";
            this.rdbSell.UseVisualStyleBackColor = false;
            // 
            // rdbBuy
            // 
            this.rdbBuy.Checked = true;
            this.rdbBuy.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbBuy.ForeColor = System.Drawing.Color.Black;
            this.rdbBuy.Location = new System.Drawing.Point(6, 20);
            this.rdbBuy.Name = "rdbBuy";
            this.rdbBuy.Size = new System.Drawing.Size(53, 17);
            this.rdbBuy.TabIndex = 14;
            this.rdbBuy.TabStop = true;
            this.rdbBuy.Text = "Buy";
            this.rdbBuy.UseVisualStyleBackColor = false;
            // 
            // grbPriceCondition
            // 
            this.grbPriceCondition.Controls.Add(this.lblTimeCond);
            this.grbPriceCondition.Controls.Add(this.cmbTimeCond);
            this.grbPriceCondition.Controls.Add(this.cmbPriceCond);
            this.grbPriceCondition.Controls.Add(this.lblPriceCond);
            this.grbPriceCondition.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grbPriceCondition.ForeColor = System.Drawing.Color.Black;
            this.grbPriceCondition.Location = new System.Drawing.Point(160, 133);
            this.grbPriceCondition.Name = "grbPriceCondition";
            this.grbPriceCondition.Size = new System.Drawing.Size(174, 84);
            this.grbPriceCondition.TabIndex = 17;
            this.grbPriceCondition.TabStop = false;
            this.grbPriceCondition.Text = "Order Condition";
            // 
            // lblTimeCond
            // 
            this.lblTimeCond.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTimeCond.ForeColor = System.Drawing.Color.Black;
            this.lblTimeCond.Location = new System.Drawing.Point(86, 20);
            this.lblTimeCond.Name = "lblTimeCond";
            this.lblTimeCond.Size = new System.Drawing.Size(63, 13);
            this.lblTimeCond.TabIndex = 154;
            this.lblTimeCond.Text = "Time Cond.";
            // 
            // cmbTimeCond
            // 
            this.cmbTimeCond.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTimeCond.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbTimeCond.FormattingEnabled = true;
            this.cmbTimeCond.Items.AddRange(new object[] {
            "DAY",
            "IOC"});
            this.cmbTimeCond.Location = new System.Drawing.Point(86, 33);
            this.cmbTimeCond.Name = "cmbTimeCond";
            this.cmbTimeCond.Size = new System.Drawing.Size(70, 21);
            this.cmbTimeCond.TabIndex = 19;
            // 
            // cmbPriceCond
            // 
            this.cmbPriceCond.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPriceCond.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbPriceCond.FormattingEnabled = true;
            this.cmbPriceCond.Location = new System.Drawing.Point(10, 34);
            this.cmbPriceCond.Name = "cmbPriceCond";
            this.cmbPriceCond.Size = new System.Drawing.Size(59, 21);
            this.cmbPriceCond.TabIndex = 18;
            this.cmbPriceCond.SelectedIndexChanged += new System.EventHandler(this.cmbPriceCond_SelectedIndexChanged);
            // 
            // lblPriceCond
            // 
            this.lblPriceCond.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPriceCond.ForeColor = System.Drawing.Color.Black;
            this.lblPriceCond.Location = new System.Drawing.Point(10, 18);
            this.lblPriceCond.Name = "lblPriceCond";
            this.lblPriceCond.Size = new System.Drawing.Size(62, 13);
            this.lblPriceCond.TabIndex = 152;
            this.lblPriceCond.Text = "Price Cond.";
            // 
            // gBoxOrderNo
            // 
            this.gBoxOrderNo.Controls.Add(this.txtOrderNo);
            this.gBoxOrderNo.Controls.Add(this.chkOrderNo);
            this.gBoxOrderNo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gBoxOrderNo.ForeColor = System.Drawing.Color.Black;
            this.gBoxOrderNo.Location = new System.Drawing.Point(339, 133);
            this.gBoxOrderNo.Name = "gBoxOrderNo";
            this.gBoxOrderNo.Size = new System.Drawing.Size(295, 84);
            this.gBoxOrderNo.TabIndex = 20;
            this.gBoxOrderNo.TabStop = false;
            this.gBoxOrderNo.Text = "Order No";
            // 
            // txtOrderNo
            // 
            this.txtOrderNo.Enabled = false;
            this.txtOrderNo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOrderNo.Location = new System.Drawing.Point(5, 39);
            this.txtOrderNo.MaxLength = 15;
            this.txtOrderNo.Name = "txtOrderNo";
            this.txtOrderNo.Size = new System.Drawing.Size(153, 21);
            this.txtOrderNo.TabIndex = 22;
            this.txtOrderNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOrderNo_KeyPress);
            // 
            // chkOrderNo
            // 
            this.chkOrderNo.AutoSize = true;
            this.chkOrderNo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkOrderNo.Location = new System.Drawing.Point(6, 17);
            this.chkOrderNo.Name = "chkOrderNo";
            this.chkOrderNo.Size = new System.Drawing.Size(70, 17);
            this.chkOrderNo.TabIndex = 21;
            this.chkOrderNo.Text = "Order No";
            this.chkOrderNo.UseVisualStyleBackColor = true;
            this.chkOrderNo.CheckedChanged += new System.EventHandler(this.chkOrderNo_CheckedChanged);
            // 
            // gBoxAccountType
            // 
            this.gBoxAccountType.Controls.Add(this.label8);
            this.gBoxAccountType.Controls.Add(this.txtPartID);
            this.gBoxAccountType.Controls.Add(this.txtClientcode);
            this.gBoxAccountType.Controls.Add(this.label1);
            this.gBoxAccountType.Controls.Add(this.cmbClientType);
            this.gBoxAccountType.Controls.Add(this.label2);
            this.gBoxAccountType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gBoxAccountType.ForeColor = System.Drawing.Color.Black;
            this.gBoxAccountType.Location = new System.Drawing.Point(81, 221);
            this.gBoxAccountType.Name = "gBoxAccountType";
            this.gBoxAccountType.Size = new System.Drawing.Size(255, 61);
            this.gBoxAccountType.TabIndex = 23;
            this.gBoxAccountType.TabStop = false;
            this.gBoxAccountType.Text = "Account Type";
            // 
            // label8
            // 
            this.label8.Enabled = false;
            this.label8.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(173, 19);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(69, 14);
            this.label8.TabIndex = 176;
            this.label8.Text = "Part. ID";
            // 
            // txtPartID
            // 
            this.txtPartID.Enabled = false;
            this.txtPartID.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPartID.Location = new System.Drawing.Point(173, 33);
            this.txtPartID.MaxLength = 10;
            this.txtPartID.Name = "txtPartID";
            this.txtPartID.Size = new System.Drawing.Size(69, 21);
            this.txtPartID.TabIndex = 26;
            // 
            // txtClientcode
            // 
            this.txtClientcode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtClientcode.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtClientcode.Location = new System.Drawing.Point(80, 33);
            this.txtClientcode.MaxLength = 10;
            this.txtClientcode.Name = "txtClientcode";
            this.txtClientcode.Size = new System.Drawing.Size(88, 21);
            this.txtClientcode.TabIndex = 25;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(80, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 13);
            this.label1.TabIndex = 154;
            this.label1.Text = "Client Code";
            // 
            // cmbClientType
            // 
            this.cmbClientType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbClientType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbClientType.FormattingEnabled = true;
            this.cmbClientType.Location = new System.Drawing.Point(7, 33);
            this.cmbClientType.Name = "cmbClientType";
            this.cmbClientType.Size = new System.Drawing.Size(70, 21);
            this.cmbClientType.TabIndex = 24;
            this.cmbClientType.SelectedIndexChanged += new System.EventHandler(this.cmbClientType_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(7, 17);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 13);
            this.label2.TabIndex = 152;
            this.label2.Text = "Client Type";
            // 
            // gBoxRemarks
            // 
            this.gBoxRemarks.Controls.Add(this.txtRemarks);
            this.gBoxRemarks.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gBoxRemarks.ForeColor = System.Drawing.Color.Black;
            this.gBoxRemarks.Location = new System.Drawing.Point(341, 220);
            this.gBoxRemarks.Name = "gBoxRemarks";
            this.gBoxRemarks.Size = new System.Drawing.Size(293, 61);
            this.gBoxRemarks.TabIndex = 27;
            this.gBoxRemarks.TabStop = false;
            this.gBoxRemarks.Text = "Remarks";
            // 
            // txtRemarks
            // 
            this.txtRemarks.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRemarks.Location = new System.Drawing.Point(5, 28);
            this.txtRemarks.MaxLength = 10;
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.ShortcutsEnabled = false;
            this.txtRemarks.Size = new System.Drawing.Size(153, 21);
            this.txtRemarks.TabIndex = 28;
            this.txtRemarks.TextChanged += new System.EventHandler(this.txtRemarks_TextChanged);
            this.txtRemarks.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRemarks_KeyPress);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Location = new System.Drawing.Point(573, 287);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(60, 24);
            this.btnCancel.TabIndex = 30;
            this.btnCancel.Text = "&Close";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSubmit
            // 
            this.btnSubmit.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSubmit.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnSubmit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnSubmit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSubmit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSubmit.Location = new System.Drawing.Point(508, 287);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(60, 24);
            this.btnSubmit.TabIndex = 29;
            this.btnSubmit.Text = "&Submit";
            this.btnSubmit.UseVisualStyleBackColor = false;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // cmbExchange
            // 
            this.cmbExchange.DropDownHeight = 144;
            this.cmbExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExchange.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbExchange.FormattingEnabled = true;
            this.cmbExchange.IntegralHeight = false;
            this.cmbExchange.ItemHeight = 13;
            this.cmbExchange.Location = new System.Drawing.Point(2, 27);
            this.cmbExchange.MaxDropDownItems = 5;
            this.cmbExchange.Name = "cmbExchange";
            this.cmbExchange.Size = new System.Drawing.Size(74, 21);
            this.cmbExchange.TabIndex = 168;
            this.cmbExchange.SelectedIndexChanged += new System.EventHandler(this.cmbExchange_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(2, 11);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(70, 13);
            this.label5.TabIndex = 168;
            this.label5.Text = "Exchange";
            // 
            // ConditionalOrderCancellation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(635, 316);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cmbExchange);
            this.Controls.Add(this.btnSubmit);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.gBoxBuySell);
            this.Controls.Add(this.gBoxRemarks);
            this.Controls.Add(this.gBoxAccountType);
            this.Controls.Add(this.gBoxOrderNo);
            this.Controls.Add(this.grbPriceCondition);
            this.Controls.Add(this.grbContract);
            this.Controls.Add(this.gBoxInstType);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConditionalOrderCancellation";
            this.ShowInTaskbar = false;
            this.Text = "Conditional Order Cancellation";
            this.Load += new System.EventHandler(this.ConditionalOrderCancellation_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ConditionalOrderCancellation_KeyDown);
            this.gBoxInstType.ResumeLayout(false);
            this.gBoxInstType.PerformLayout();
            this.grbContract.ResumeLayout(false);
            this.gBoxBuySell.ResumeLayout(false);
            this.grbPriceCondition.ResumeLayout(false);
            this.gBoxOrderNo.ResumeLayout(false);
            this.gBoxOrderNo.PerformLayout();
            this.gBoxAccountType.ResumeLayout(false);
            this.gBoxAccountType.PerformLayout();
            this.gBoxRemarks.ResumeLayout(false);
            this.gBoxRemarks.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gBoxInstType;
        private System.Windows.Forms.CheckBox chkAll;
        private System.Windows.Forms.CheckBox chkOption;
        private System.Windows.Forms.CheckBox chkFuture;
        private System.Windows.Forms.GroupBox grbContract;
        public System.Windows.Forms.ComboBox cmbInstType;
        private System.Windows.Forms.Label lblInstType;
        public System.Windows.Forms.ComboBox cmbSymbol;
        private System.Windows.Forms.Label lblSymbol;
        public System.Windows.Forms.ComboBox cmbDate;
        private System.Windows.Forms.Label lblExpDate;
        public System.Windows.Forms.ComboBox cmbOptType;
        private System.Windows.Forms.Label lblOptType;
        private System.Windows.Forms.GroupBox gBoxBuySell;
        private System.Windows.Forms.RadioButton rdbBoth;
        private System.Windows.Forms.RadioButton rdbSell;
        private System.Windows.Forms.RadioButton rdbBuy;
        private System.Windows.Forms.GroupBox grbPriceCondition;
        private System.Windows.Forms.GroupBox gBoxOrderNo;
        private System.Windows.Forms.CheckBox chkOrderNo;
        private System.Windows.Forms.TextBox txtOrderNo;
        private System.Windows.Forms.GroupBox gBoxAccountType;
        private System.Windows.Forms.TextBox txtClientcode;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.ComboBox cmbClientType;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtPartID;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.GroupBox gBoxRemarks;
        private System.Windows.Forms.TextBox txtRemarks;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSubmit;
        private System.Windows.Forms.Label lblTimeCond;
        private System.Windows.Forms.ComboBox cmbTimeCond;
        public System.Windows.Forms.ComboBox cmbPriceCond;
        private System.Windows.Forms.Label lblPriceCond;
        private System.Windows.Forms.RadioButton rdbProduct;
        private System.Windows.Forms.RadioButton rdbProductAll;
        private System.Windows.Forms.RadioButton rdbULProduct;
        public System.Windows.Forms.ComboBox cmbULSymbol;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.ComboBox cmbULInstType;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.ComboBox cmbExchange;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.ComboBox cmbStrikePrice;
        private System.Windows.Forms.Label label7;
        public System.Windows.Forms.ComboBox cmbStyle;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.ComboBox cmbSeries;
        private System.Windows.Forms.Label label9;
    }
}
