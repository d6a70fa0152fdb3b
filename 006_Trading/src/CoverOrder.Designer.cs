namespace Trading
{
    partial class CoverOrder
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CoverOrder));
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtClientId = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label15 = new System.Windows.Forms.Label();
            this.txttrgrrateleg2 = new System.Windows.Forms.TextBox();
            this.txtCounterBuySell1 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.cmbMinLoss = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.cmbOrderType = new System.Windows.Forms.ComboBox();
            this.txtrateleg2 = new System.Windows.Forms.TextBox();
            this.txtMinLossval = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.CmbCountrOrdTyp2 = new System.Windows.Forms.ComboBox();
            this.cmbBuySell = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtRate = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.txtQty = new System.Windows.Forms.TextBox();
            this.txtLot = new System.Windows.Forms.TextBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.fgcMBPFAO = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.fgcValues = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcMBPFAO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fgcValues)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(8, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(214, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Place Order For : Cover Order";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Location = new System.Drawing.Point(201, 35);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(797, 31);
            this.panel1.TabIndex = 1;
            // 
            // txtClientId
            // 
            this.txtClientId.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtClientId.Location = new System.Drawing.Point(577, 36);
            this.txtClientId.Name = "txtClientId";
            this.txtClientId.Size = new System.Drawing.Size(78, 20);
            this.txtClientId.TabIndex = 22;
            this.txtClientId.TextChanged += new System.EventHandler(this.txtClientId_TextChanged);
            this.txtClientId.Leave += new System.EventHandler(this.txtClientId_Leave);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(578, 19);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(62, 13);
            this.label8.TabIndex = 21;
            this.label8.Text = "Client Code";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.label15);
            this.panel2.Controls.Add(this.txttrgrrateleg2);
            this.panel2.Controls.Add(this.txtClientId);
            this.panel2.Controls.Add(this.label8);
            this.panel2.Controls.Add(this.txtCounterBuySell1);
            this.panel2.Controls.Add(this.label25);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.label19);
            this.panel2.Controls.Add(this.cmbMinLoss);
            this.panel2.Controls.Add(this.label17);
            this.panel2.Controls.Add(this.label11);
            this.panel2.Controls.Add(this.label10);
            this.panel2.Controls.Add(this.cmbOrderType);
            this.panel2.Controls.Add(this.txtrateleg2);
            this.panel2.Controls.Add(this.txtMinLossval);
            this.panel2.Controls.Add(this.label9);
            this.panel2.Controls.Add(this.CmbCountrOrdTyp2);
            this.panel2.Controls.Add(this.cmbBuySell);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.txtRate);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.label23);
            this.panel2.Controls.Add(this.txtQty);
            this.panel2.Controls.Add(this.txtLot);
            this.panel2.Location = new System.Drawing.Point(201, 73);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(797, 275);
            this.panel2.TabIndex = 2;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.ForeColor = System.Drawing.Color.Red;
            this.label15.Location = new System.Drawing.Point(476, 74);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(55, 13);
            this.label15.TabIndex = 31;
            this.label15.Text = "Loss Rate";
            // 
            // txttrgrrateleg2
            // 
            this.txttrgrrateleg2.BackColor = System.Drawing.SystemColors.Control;
            this.txttrgrrateleg2.ForeColor = System.Drawing.Color.Red;
            this.txttrgrrateleg2.Location = new System.Drawing.Point(577, 97);
            this.txttrgrrateleg2.Name = "txttrgrrateleg2";
            this.txttrgrrateleg2.ReadOnly = true;
            this.txttrgrrateleg2.Size = new System.Drawing.Size(78, 20);
            this.txttrgrrateleg2.TabIndex = 34;
            this.txttrgrrateleg2.Visible = false;
            this.txttrgrrateleg2.Leave += new System.EventHandler(this.txtRate_Leave);
            this.txttrgrrateleg2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckPricevalue);
            // 
            // txtCounterBuySell1
            // 
            this.txtCounterBuySell1.AutoSize = true;
            this.txtCounterBuySell1.ForeColor = System.Drawing.Color.Black;
            this.txtCounterBuySell1.Location = new System.Drawing.Point(76, 98);
            this.txtCounterBuySell1.Margin = new System.Windows.Forms.Padding(0);
            this.txtCounterBuySell1.Name = "txtCounterBuySell1";
            this.txtCounterBuySell1.Size = new System.Drawing.Size(0, 13);
            this.txtCounterBuySell1.TabIndex = 12;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.ForeColor = System.Drawing.Color.Red;
            this.label25.Location = new System.Drawing.Point(378, 74);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(34, 13);
            this.label25.TabIndex = 29;
            this.label25.Text = "Value";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.Red;
            this.label7.Location = new System.Drawing.Point(226, 74);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(72, 13);
            this.label7.TabIndex = 27;
            this.label7.Text = "Minimize Loss";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.ForeColor = System.Drawing.Color.Red;
            this.label19.Location = new System.Drawing.Point(577, 74);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(66, 13);
            this.label19.TabIndex = 33;
            this.label19.Text = "Trigger Rate";
            this.label19.Visible = false;
            // 
            // cmbMinLoss
            // 
            this.cmbMinLoss.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMinLoss.ForeColor = System.Drawing.Color.Red;
            this.cmbMinLoss.FormattingEnabled = true;
            this.cmbMinLoss.Location = new System.Drawing.Point(226, 96);
            this.cmbMinLoss.Name = "cmbMinLoss";
            this.cmbMinLoss.Size = new System.Drawing.Size(114, 21);
            this.cmbMinLoss.TabIndex = 28;
            this.cmbMinLoss.SelectedIndexChanged += new System.EventHandler(this.cmbMinLoss_SelectedIndexChanged);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.ForeColor = System.Drawing.Color.Red;
            this.label17.Location = new System.Drawing.Point(122, 74);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(57, 13);
            this.label17.TabIndex = 25;
            this.label17.Text = "OrderType";
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.LightSeaGreen;
            this.label11.Location = new System.Drawing.Point(52, 57);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(2, 50);
            this.label11.TabIndex = 10;
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.LightSeaGreen;
            this.label10.Location = new System.Drawing.Point(53, 106);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(68, 2);
            this.label10.TabIndex = 11;
            // 
            // cmbOrderType
            // 
            this.cmbOrderType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOrderType.FormattingEnabled = true;
            this.cmbOrderType.Location = new System.Drawing.Point(378, 36);
            this.cmbOrderType.Name = "cmbOrderType";
            this.cmbOrderType.Size = new System.Drawing.Size(61, 21);
            this.cmbOrderType.TabIndex = 7;
            this.cmbOrderType.SelectedValueChanged += new System.EventHandler(this.OnOrderTypeSelectedValue_Change);
            // 
            // txtrateleg2
            // 
            this.txtrateleg2.BackColor = System.Drawing.Color.White;
            this.txtrateleg2.ForeColor = System.Drawing.Color.Red;
            this.txtrateleg2.Location = new System.Drawing.Point(476, 97);
            this.txtrateleg2.Name = "txtrateleg2";
            this.txtrateleg2.ReadOnly = true;
            this.txtrateleg2.Size = new System.Drawing.Size(68, 20);
            this.txtrateleg2.TabIndex = 32;
            this.txtrateleg2.TextChanged += new System.EventHandler(this.txtrateleg2_TextChanged);
            // 
            // txtMinLossval
            // 
            this.txtMinLossval.ForeColor = System.Drawing.Color.Red;
            this.txtMinLossval.Location = new System.Drawing.Point(378, 97);
            this.txtMinLossval.Name = "txtMinLossval";
            this.txtMinLossval.Size = new System.Drawing.Size(61, 20);
            this.txtMinLossval.TabIndex = 30;
            this.txtMinLossval.Leave += new System.EventHandler(this.txtMinLoss_Leave);
            this.txtMinLossval.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMinLossval_KeyUp);
            this.txtMinLossval.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckQtyvalue);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(376, 20);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(57, 13);
            this.label9.TabIndex = 6;
            this.label9.Text = "OrderType";
            // 
            // CmbCountrOrdTyp2
            // 
            this.CmbCountrOrdTyp2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbCountrOrdTyp2.ForeColor = System.Drawing.Color.Red;
            this.CmbCountrOrdTyp2.FormattingEnabled = true;
            this.CmbCountrOrdTyp2.Location = new System.Drawing.Point(122, 96);
            this.CmbCountrOrdTyp2.Name = "CmbCountrOrdTyp2";
            this.CmbCountrOrdTyp2.Size = new System.Drawing.Size(62, 21);
            this.CmbCountrOrdTyp2.TabIndex = 26;
            this.CmbCountrOrdTyp2.SelectedValueChanged += new System.EventHandler(this.OncmbCountrOrdTyp2_SelectedValue_Change);
            // 
            // cmbBuySell
            // 
            this.cmbBuySell.BackColor = System.Drawing.SystemColors.Window;
            this.cmbBuySell.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBuySell.FormattingEnabled = true;
            this.cmbBuySell.Items.AddRange(new object[] {
            "Buy",
            "Sell"});
            this.cmbBuySell.Location = new System.Drawing.Point(13, 35);
            this.cmbBuySell.Name = "cmbBuySell";
            this.cmbBuySell.Size = new System.Drawing.Size(84, 21);
            this.cmbBuySell.TabIndex = 1;
            this.cmbBuySell.SelectedIndexChanged += new System.EventHandler(this.cmbBuySell_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(473, 19);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(30, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Rate";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(10, 19);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(47, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Buy/Sell";
            // 
            // txtRate
            // 
            this.txtRate.Location = new System.Drawing.Point(476, 36);
            this.txtRate.Name = "txtRate";
            this.txtRate.Size = new System.Drawing.Size(68, 20);
            this.txtRate.TabIndex = 9;
            this.txtRate.TextChanged += new System.EventHandler(this.txtRate_TextChanged);
            this.txtRate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnPrice_KeyDown);
            this.txtRate.Leave += new System.EventHandler(this.txtRate_Leave);
            this.txtRate.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnPrice_KeyUp);
            this.txtRate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckPricevalue);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(122, 18);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(33, 13);
            this.label4.TabIndex = 4;
            this.label4.Text = "Lot(s)";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.ForeColor = System.Drawing.Color.Black;
            this.label23.Location = new System.Drawing.Point(228, 17);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(46, 13);
            this.label23.TabIndex = 2;
            this.label23.Text = "Quantity";
            // 
            // txtQty
            // 
            this.txtQty.Location = new System.Drawing.Point(226, 36);
            this.txtQty.MaxLength = 10;
            this.txtQty.Name = "txtQty";
            this.txtQty.Size = new System.Drawing.Size(62, 20);
            this.txtQty.TabIndex = 3;
            this.txtQty.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtLot_KeyDown);
            this.txtQty.Leave += new System.EventHandler(this.txtQty_Leave);
            this.txtQty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckQtyvalue);
            // 
            // txtLot
            // 
            this.txtLot.Location = new System.Drawing.Point(122, 36);
            this.txtLot.Name = "txtLot";
            this.txtLot.Size = new System.Drawing.Size(62, 20);
            this.txtLot.TabIndex = 5;
            this.txtLot.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtLot_KeyDown);
            this.txtLot.Leave += new System.EventHandler(this.lotLeave);
            this.txtLot.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckQtyvalue);
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.LightSeaGreen;
            this.panel4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.label1);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1004, 29);
            this.panel4.TabIndex = 0;
            // 
            // fgcMBPFAO
            // 
            this.fgcMBPFAO.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.fgcMBPFAO.Cols = 2;
            this.fgcMBPFAO.ColumnInfo = "2,0,0,0,0,85,Columns:0{Name:\"0\";}\t1{Name:\"1\";}\t";
            this.fgcMBPFAO.ExplorerBar = C1.Win.C1FlexGrid.Classic.ExplorerBarSettings.flexExSortShow;
            this.fgcMBPFAO.ExtendLastCol = true;
            this.fgcMBPFAO.FixedCols = 0;
            this.fgcMBPFAO.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.fgcMBPFAO.Location = new System.Drawing.Point(4, 34);
            this.fgcMBPFAO.Name = "fgcMBPFAO";
            this.fgcMBPFAO.NodeClosedPicture = null;
            this.fgcMBPFAO.NodeOpenPicture = null;
            this.fgcMBPFAO.OutlineCol = -1;
            this.fgcMBPFAO.RowHeightMax = 20;
            this.fgcMBPFAO.Rows = 1;
            this.fgcMBPFAO.ShowSort = false;
            this.fgcMBPFAO.Size = new System.Drawing.Size(190, 20);
            this.fgcMBPFAO.StyleInfo = resources.GetString("fgcMBPFAO.StyleInfo");
            this.fgcMBPFAO.TabIndex = 389;
            this.fgcMBPFAO.TabStop = false;
            this.fgcMBPFAO.TextStyleFixed = C1.Win.C1FlexGrid.Classic.TextStyleSettings.flexTextInsetLight;
            this.fgcMBPFAO.TreeColor = System.Drawing.Color.DarkGray;
            // 
            // fgcValues
            // 
            this.fgcValues.BackColor = System.Drawing.Color.Transparent;
            this.fgcValues.BackColorAlternate = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.fgcValues.BackColorBkg = System.Drawing.Color.Transparent;
            this.fgcValues.BackColorFixed = System.Drawing.Color.White;
            this.fgcValues.BackColorSel = System.Drawing.SystemColors.Window;
            this.fgcValues.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.fgcValues.Cols = 2;
            this.fgcValues.ColumnInfo = resources.GetString("fgcValues.ColumnInfo");
            this.fgcValues.ExplorerBar = C1.Win.C1FlexGrid.Classic.ExplorerBarSettings.flexExSortShow;
            this.fgcValues.ExtendLastCol = true;
            this.fgcValues.FixedCols = 0;
            this.fgcValues.ForeColorSel = System.Drawing.Color.Black;
            this.fgcValues.GridColor = System.Drawing.Color.DarkGray;
            this.fgcValues.GridColorFixed = System.Drawing.Color.LimeGreen;
            this.fgcValues.Location = new System.Drawing.Point(5, 56);
            this.fgcValues.Name = "fgcValues";
            this.fgcValues.NodeClosedPicture = null;
            this.fgcValues.NodeOpenPicture = null;
            this.fgcValues.OutlineCol = -1;
            this.fgcValues.RowHeightMax = 20;
            this.fgcValues.Rows = 16;
            this.fgcValues.SheetBorder = System.Drawing.SystemColors.ActiveCaption;
            this.fgcValues.ShowSort = false;
            this.fgcValues.Size = new System.Drawing.Size(190, 292);
            this.fgcValues.StyleInfo = resources.GetString("fgcValues.StyleInfo");
            this.fgcValues.TabIndex = 390;
            this.fgcValues.TabStop = false;
            this.fgcValues.TextStyleFixed = C1.Win.C1FlexGrid.Classic.TextStyleSettings.flexTextInsetLight;
            this.fgcValues.TreeColor = System.Drawing.Color.DarkGray;
            // 
            // CoverOrder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.fgcValues);
            this.Controls.Add(this.fgcMBPFAO);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "CoverOrder";
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Size = new System.Drawing.Size(1004, 372);
            this.Load += new System.EventHandler(this.OneCancelsOther_Load);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcMBPFAO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fgcValues)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox txtClientId;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.ComboBox cmbMinLoss;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox cmbOrderType;
        private System.Windows.Forms.TextBox txtrateleg2;
        private System.Windows.Forms.TextBox txtMinLossval;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox CmbCountrOrdTyp2;
        private System.Windows.Forms.ComboBox cmbBuySell;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtRate;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox txtLot;
        private System.Windows.Forms.Label txtCounterBuySell1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txttrgrrateleg2;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txtQty;
        private System.Windows.Forms.Panel panel4;
        private C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcMBPFAO;
        private C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcValues;
    }
}
