using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
namespace Trading
{
    public class SpreadOrderNSECD : MagicForm
    {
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SpreadOrderNSECD));
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmbStrikeLeg2 = new System.Windows.Forms.ComboBox();
            this.cmbOptTypeLeg2 = new System.Windows.Forms.ComboBox();
            this.cmbStrikeLeg1 = new System.Windows.Forms.ComboBox();
            this.lblBuySell = new System.Windows.Forms.Label();
            this.cmbOptTypeLeg1 = new System.Windows.Forms.ComboBox();
            this.lblOptType = new System.Windows.Forms.Label();
            this.StrikePrice = new System.Windows.Forms.Label();
            this.cmbInsttypeLeg2 = new System.Windows.Forms.ComboBox();
            this.cmbInsttypeLeg1 = new System.Windows.Forms.ComboBox();
            this.lblInstType1 = new System.Windows.Forms.Label();
            this.cmbBuySellLeg2 = new System.Windows.Forms.ComboBox();
            this.cmbBuySellLeg1 = new System.Windows.Forms.ComboBox();
            this.txtQtyLeg1 = new System.Windows.Forms.TextBox();
            this.txtQtyLeg2 = new System.Windows.Forms.TextBox();
            this.lblQty = new System.Windows.Forms.Label();
            this.cmbDateLeg2 = new System.Windows.Forms.ComboBox();
            this.cmbSymbolLeg2 = new System.Windows.Forms.ComboBox();
            this.txtPriceLeg2 = new System.Windows.Forms.TextBox();
            this.cmbDateLeg1 = new System.Windows.Forms.ComboBox();
            this.lblPrice = new System.Windows.Forms.Label();
            this.cmbSymbolLeg1 = new System.Windows.Forms.ComboBox();
            this.lblExpDate = new System.Windows.Forms.Label();
            this.lblSymbol = new System.Windows.Forms.Label();
            this.txtPriceLeg1 = new System.Windows.Forms.TextBox();
            this.lblLeg2 = new System.Windows.Forms.Label();
            this.lblLeg1 = new System.Windows.Forms.Label();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.gBoxBuySell = new System.Windows.Forms.GroupBox();
            this.rdbtnSell = new System.Windows.Forms.RadioButton();
            this.rdbtnBuy = new System.Windows.Forms.RadioButton();
            this.txtClientIdLeg1 = new System.Windows.Forms.TextBox();
            this.lblClientID = new System.Windows.Forms.Label();
            this.txtClientIdLeg2 = new System.Windows.Forms.TextBox();
            gBoxBuySell.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            // 
            // cmbStrikeLeg2
            // 
            this.cmbStrikeLeg2.BackColor = System.Drawing.SystemColors.Window;
            this.cmbStrikeLeg2.DropDownHeight = 144;
            this.cmbStrikeLeg2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStrikeLeg2.Enabled = false;
            this.cmbStrikeLeg2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbStrikeLeg2.FormattingEnabled = true;
            this.cmbStrikeLeg2.IntegralHeight = false;
            this.cmbStrikeLeg2.Location = new System.Drawing.Point(461, 39);
            this.cmbStrikeLeg2.MaxDropDownItems = 5;
            this.cmbStrikeLeg2.Name = "cmbStrikeLeg2";
            this.cmbStrikeLeg2.Size = new System.Drawing.Size(63, 21);
            this.cmbStrikeLeg2.TabIndex = 16;
            this.cmbStrikeLeg2.SelectedIndexChanged += new System.EventHandler(this.cmbStrikeLeg2_SelectedIndexChanged);
            this.cmbStrikeLeg2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbStrike_KeyDown);
            // 
            // cmbOptTypeLeg2
            // 
            this.cmbOptTypeLeg2.BackColor = System.Drawing.SystemColors.Window;
            this.cmbOptTypeLeg2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOptTypeLeg2.Enabled = false;
            this.cmbOptTypeLeg2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbOptTypeLeg2.FormattingEnabled = true;
            this.cmbOptTypeLeg2.Location = new System.Drawing.Point(528, 39);
            this.cmbOptTypeLeg2.Name = "cmbOptTypeLeg2";
            this.cmbOptTypeLeg2.Size = new System.Drawing.Size(55, 21);
            this.cmbOptTypeLeg2.TabIndex = 17;
            this.cmbOptTypeLeg2.SelectedIndexChanged += new System.EventHandler(this.cmbOptTypeLeg2_SelectedIndexChanged);
            // 
            // cmbStrikeLeg1
            // 
            this.cmbStrikeLeg1.BackColor = System.Drawing.SystemColors.Window;
            this.cmbStrikeLeg1.DropDownHeight = 144;
            this.cmbStrikeLeg1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStrikeLeg1.Enabled = false;
            this.cmbStrikeLeg1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbStrikeLeg1.FormattingEnabled = true;
            this.cmbStrikeLeg1.IntegralHeight = false;
            this.cmbStrikeLeg1.Location = new System.Drawing.Point(461, 17);
            this.cmbStrikeLeg1.MaxDropDownItems = 5;
            this.cmbStrikeLeg1.Name = "cmbStrikeLeg1";
            this.cmbStrikeLeg1.Size = new System.Drawing.Size(63, 21);
            this.cmbStrikeLeg1.TabIndex = 7;
            this.cmbStrikeLeg1.SelectedIndexChanged += new System.EventHandler(this.cmbStrikeLeg1_SelectedIndexChanged);
            this.cmbStrikeLeg1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbStrike_KeyDown);
            // 
            // lblBuySell
            // 
            this.lblBuySell.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBuySell.ForeColor = System.Drawing.Color.White;
            this.lblBuySell.Location = new System.Drawing.Point(97, 3);
            this.lblBuySell.Name = "lblBuySell";
            this.lblBuySell.Size = new System.Drawing.Size(48, 13);
            this.lblBuySell.TabIndex = 228;
            this.lblBuySell.Text = "Buy/Sell";
            // 
            // cmbOptTypeLeg1
            // 
            this.cmbOptTypeLeg1.BackColor = System.Drawing.SystemColors.Window;
            this.cmbOptTypeLeg1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOptTypeLeg1.Enabled = false;
            this.cmbOptTypeLeg1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbOptTypeLeg1.FormattingEnabled = true;
            this.cmbOptTypeLeg1.Location = new System.Drawing.Point(528, 17);
            this.cmbOptTypeLeg1.Name = "cmbOptTypeLeg1";
            this.cmbOptTypeLeg1.Size = new System.Drawing.Size(55, 21);
            this.cmbOptTypeLeg1.TabIndex = 8;
            this.cmbOptTypeLeg1.SelectedIndexChanged += new System.EventHandler(this.cmbOptTypeLeg1_SelectedIndexChanged);
            // 
            // lblOptType
            // 
            this.lblOptType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOptType.ForeColor = System.Drawing.Color.White;
            this.lblOptType.Location = new System.Drawing.Point(528, 3);
            this.lblOptType.Name = "lblOptType";
            this.lblOptType.Size = new System.Drawing.Size(53, 13);
            this.lblOptType.TabIndex = 230;
            this.lblOptType.Text = "Opt.Type";
            // 
            // StrikePrice
            // 
            this.StrikePrice.AutoSize = true;
            this.StrikePrice.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StrikePrice.ForeColor = System.Drawing.Color.White;
            this.StrikePrice.Location = new System.Drawing.Point(461, 3);
            this.StrikePrice.Name = "StrikePrice";
            this.StrikePrice.Size = new System.Drawing.Size(60, 13);
            this.StrikePrice.TabIndex = 229;
            this.StrikePrice.Text = "Strike Price";
            // 
            // cmbInsttypeLeg2
            // 
            this.cmbInsttypeLeg2.BackColor = System.Drawing.SystemColors.Window;
            this.cmbInsttypeLeg2.DropDownHeight = 144;
            this.cmbInsttypeLeg2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInsttypeLeg2.Enabled = false;
            this.cmbInsttypeLeg2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbInsttypeLeg2.FormattingEnabled = true;
            this.cmbInsttypeLeg2.IntegralHeight = false;
            this.cmbInsttypeLeg2.Location = new System.Drawing.Point(156, 39);
            this.cmbInsttypeLeg2.MaxDropDownItems = 5;
            this.cmbInsttypeLeg2.Name = "cmbInsttypeLeg2";
            this.cmbInsttypeLeg2.Size = new System.Drawing.Size(100, 21);
            this.cmbInsttypeLeg2.TabIndex = 13;
            this.cmbInsttypeLeg2.SelectionChangeCommitted += new System.EventHandler(this.cmbInstTypeLeg2_SelectionChangeCommitted);
            this.cmbInsttypeLeg2.SelectedIndexChanged += new System.EventHandler(this.cmbInstTypeLeg2_SelectedIndexChanged);
            this.cmbInsttypeLeg2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbInstType_KeyDown);
            // 
            // cmbInsttypeLeg1
            // 
            this.cmbInsttypeLeg1.BackColor = System.Drawing.SystemColors.Window;
            this.cmbInsttypeLeg1.DropDownHeight = 144;
            this.cmbInsttypeLeg1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInsttypeLeg1.Enabled = false;
            this.cmbInsttypeLeg1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbInsttypeLeg1.FormattingEnabled = true;
            this.cmbInsttypeLeg1.IntegralHeight = false;
            this.cmbInsttypeLeg1.Location = new System.Drawing.Point(156, 17);
            this.cmbInsttypeLeg1.MaxDropDownItems = 4;
            this.cmbInsttypeLeg1.Name = "cmbInsttypeLeg1";
            this.cmbInsttypeLeg1.Size = new System.Drawing.Size(100, 21);
            this.cmbInsttypeLeg1.TabIndex = 4;
            this.cmbInsttypeLeg1.SelectionChangeCommitted += new System.EventHandler(this.cmbInstTypeLeg1_SelectionChangeCommitted);
            this.cmbInsttypeLeg1.SelectedIndexChanged += new System.EventHandler(this.cmbInstTypeLeg1_SelectedIndexChanged);
            this.cmbInsttypeLeg1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbInstType_KeyDown);
            // 
            // lblInstType1
            // 
            this.lblInstType1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInstType1.ForeColor = System.Drawing.Color.White;
            this.lblInstType1.Location = new System.Drawing.Point(156, 3);
            this.lblInstType1.Name = "lblInstType1";
            this.lblInstType1.Size = new System.Drawing.Size(70, 13);
            this.lblInstType1.TabIndex = 227;
            this.lblInstType1.Text = "Inst Type";
            // 
            // cmbBuySellLeg2
            // 
            this.cmbBuySellLeg2.BackColor = System.Drawing.SystemColors.Window;
            this.cmbBuySellLeg2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBuySellLeg2.Enabled = false;
            this.cmbBuySellLeg2.FormattingEnabled = true;
            this.cmbBuySellLeg2.Items.AddRange(new object[] {
            "BUY",
            "SELL"});
            this.cmbBuySellLeg2.Location = new System.Drawing.Point(97, 39);
            this.cmbBuySellLeg2.Name = "cmbBuySellLeg2";
            this.cmbBuySellLeg2.Size = new System.Drawing.Size(55, 21);
            this.cmbBuySellLeg2.TabIndex = 12;
            // 
            // cmbBuySellLeg1
            // 
            this.cmbBuySellLeg1.BackColor = System.Drawing.SystemColors.Window;
            this.cmbBuySellLeg1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBuySellLeg1.Enabled = false;
            this.cmbBuySellLeg1.FormattingEnabled = true;
            this.cmbBuySellLeg1.Items.AddRange(new object[] {
            "BUY",
            "SELL"});
            this.cmbBuySellLeg1.Location = new System.Drawing.Point(97, 17);
            this.cmbBuySellLeg1.Name = "cmbBuySellLeg1";
            this.cmbBuySellLeg1.Size = new System.Drawing.Size(55, 21);
            this.cmbBuySellLeg1.TabIndex = 3;
            // 
            // txtQtyLeg1
            // 
            this.txtQtyLeg1.BackColor = System.Drawing.Color.White;
            this.txtQtyLeg1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtQtyLeg1.Location = new System.Drawing.Point(587, 17);
            this.txtQtyLeg1.MaxLength = 10;
            this.txtQtyLeg1.Name = "txtQtyLeg1";
            this.txtQtyLeg1.Size = new System.Drawing.Size(54, 21);
            this.txtQtyLeg1.TabIndex = 9;
            this.txtQtyLeg1.TextChanged += new System.EventHandler(this.txtQtyLeg1_TextChanged);
            this.txtQtyLeg1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtLot_KeyDown);
            this.txtQtyLeg1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckQtyvalue);
            // 
            // txtQtyLeg2
            // 
            this.txtQtyLeg2.BackColor = System.Drawing.SystemColors.Window;
            this.txtQtyLeg2.Enabled = false;
            this.txtQtyLeg2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtQtyLeg2.Location = new System.Drawing.Point(587, 39);
            this.txtQtyLeg2.MaxLength = 10;
            this.txtQtyLeg2.Name = "txtQtyLeg2";
            this.txtQtyLeg2.Size = new System.Drawing.Size(54, 21);
            this.txtQtyLeg2.TabIndex = 18;
            this.txtQtyLeg2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckQtyvalue);
            // 
            // lblQty
            // 
            this.lblQty.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQty.ForeColor = System.Drawing.Color.White;
            this.lblQty.Location = new System.Drawing.Point(587, 3);
            this.lblQty.Name = "lblQty";
            this.lblQty.Size = new System.Drawing.Size(54, 13);
            this.lblQty.TabIndex = 226;
            this.lblQty.Text = "Qty";
            // 
            // cmbDateLeg2
            // 
            this.cmbDateLeg2.BackColor = System.Drawing.SystemColors.Window;
            this.cmbDateLeg2.DropDownHeight = 144;
            this.cmbDateLeg2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDateLeg2.Enabled = false;
            this.cmbDateLeg2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbDateLeg2.FormattingEnabled = true;
            this.cmbDateLeg2.IntegralHeight = false;
            this.cmbDateLeg2.Location = new System.Drawing.Point(364, 39);
            this.cmbDateLeg2.MaxDropDownItems = 5;
            this.cmbDateLeg2.Name = "cmbDateLeg2";
            this.cmbDateLeg2.Size = new System.Drawing.Size(93, 21);
            this.cmbDateLeg2.TabIndex = 15;
            this.cmbDateLeg2.SelectionChangeCommitted += new System.EventHandler(this.cmbDateLeg2_SelectionChangeCommitted);
            this.cmbDateLeg2.SelectedIndexChanged += new System.EventHandler(this.cmbDateLeg2_SelectedIndexChanged);
            this.cmbDateLeg2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbDate_KeyDown);
            // 
            // cmbSymbolLeg2
            // 
            this.cmbSymbolLeg2.BackColor = System.Drawing.SystemColors.Window;
            this.cmbSymbolLeg2.DropDownHeight = 144;
            this.cmbSymbolLeg2.Enabled = false;
            this.cmbSymbolLeg2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSymbolLeg2.FormattingEnabled = true;
            this.cmbSymbolLeg2.IntegralHeight = false;
            this.cmbSymbolLeg2.Location = new System.Drawing.Point(260, 39);
            this.cmbSymbolLeg2.MaxDropDownItems = 5;
            this.cmbSymbolLeg2.Name = "cmbSymbolLeg2";
            this.cmbSymbolLeg2.Size = new System.Drawing.Size(100, 21);
            this.cmbSymbolLeg2.TabIndex = 14;
            this.cmbSymbolLeg2.SelectionChangeCommitted += new System.EventHandler(this.cmbSymbolLeg2_SelectionChangeCommitted);
            this.cmbSymbolLeg2.SelectedIndexChanged += new System.EventHandler(this.cmbSymbolLeg2_SelectedIndexChanged);
            this.cmbSymbolLeg2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbSymbol_KeyPress);
            this.cmbSymbolLeg2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbSymbol_KeyDown);
            this.cmbSymbolLeg2.TextChanged += new System.EventHandler(this.cmbSymbol_TextChanged);
            // 
            // txtPriceLeg2
            // 
            this.txtPriceLeg2.BackColor = System.Drawing.SystemColors.Window;
            this.txtPriceLeg2.Enabled = false;
            this.txtPriceLeg2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPriceLeg2.Location = new System.Drawing.Point(645, 39);
            this.txtPriceLeg2.MaxLength = 10;
            this.txtPriceLeg2.Name = "txtPriceLeg2";
            this.txtPriceLeg2.Size = new System.Drawing.Size(54, 21);
            this.txtPriceLeg2.TabIndex = 19;
            this.txtPriceLeg2.Leave += new System.EventHandler(this.txtPrice_Leave);
            this.txtPriceLeg2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnPrice_KeyUp);
            this.txtPriceLeg2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckPricevalue);
            // 
            // cmbDateLeg1
            // 
            this.cmbDateLeg1.BackColor = System.Drawing.SystemColors.Window;
            this.cmbDateLeg1.DropDownHeight = 144;
            this.cmbDateLeg1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDateLeg1.Enabled = false;
            this.cmbDateLeg1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbDateLeg1.FormattingEnabled = true;
            this.cmbDateLeg1.IntegralHeight = false;
            this.cmbDateLeg1.Location = new System.Drawing.Point(364, 17);
            this.cmbDateLeg1.MaxDropDownItems = 5;
            this.cmbDateLeg1.Name = "cmbDateLeg1";
            this.cmbDateLeg1.Size = new System.Drawing.Size(93, 21);
            this.cmbDateLeg1.TabIndex = 6;
            this.cmbDateLeg1.SelectionChangeCommitted += new System.EventHandler(this.cmbDateLeg1_SelectionChangeCommitted);
            this.cmbDateLeg1.SelectedIndexChanged += new System.EventHandler(this.cmbDateLeg1_SelectedIndexChanged);
            this.cmbDateLeg1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbDate_KeyDown);
            // 
            // lblPrice
            // 
            this.lblPrice.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPrice.ForeColor = System.Drawing.Color.White;
            this.lblPrice.Location = new System.Drawing.Point(645, 3);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new System.Drawing.Size(56, 13);
            this.lblPrice.TabIndex = 222;
            this.lblPrice.Text = "Price Diff";
            // 
            // cmbSymbolLeg1
            // 
            this.cmbSymbolLeg1.BackColor = System.Drawing.SystemColors.Window;
            this.cmbSymbolLeg1.DropDownHeight = 144;
            this.cmbSymbolLeg1.Enabled = false;
            this.cmbSymbolLeg1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSymbolLeg1.IntegralHeight = false;
            this.cmbSymbolLeg1.Location = new System.Drawing.Point(260, 17);
            this.cmbSymbolLeg1.MaxDropDownItems = 5;
            this.cmbSymbolLeg1.Name = "cmbSymbolLeg1";
            this.cmbSymbolLeg1.Size = new System.Drawing.Size(100, 21);
            this.cmbSymbolLeg1.TabIndex = 5;
            this.cmbSymbolLeg1.SelectionChangeCommitted += new System.EventHandler(this.cmbSymbolLeg1_SelectionChangeCommitted);
            this.cmbSymbolLeg1.SelectedIndexChanged += new System.EventHandler(this.cmbSymbolLeg1_SelectedIndexChanged);
            this.cmbSymbolLeg1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbSymbol_KeyPress);
            this.cmbSymbolLeg1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbSymbol_KeyDown);
            this.cmbSymbolLeg1.TextChanged += new System.EventHandler(this.cmbSymbol_TextChanged);
            // 
            // lblExpDate
            // 
            this.lblExpDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExpDate.ForeColor = System.Drawing.Color.White;
            this.lblExpDate.Location = new System.Drawing.Point(364, 3);
            this.lblExpDate.Name = "lblExpDate";
            this.lblExpDate.Size = new System.Drawing.Size(65, 13);
            this.lblExpDate.TabIndex = 224;
            this.lblExpDate.Text = "Exp.Date";
            // 
            // lblSymbol
            // 
            this.lblSymbol.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSymbol.ForeColor = System.Drawing.Color.White;
            this.lblSymbol.Location = new System.Drawing.Point(260, 3);
            this.lblSymbol.Name = "lblSymbol";
            this.lblSymbol.Size = new System.Drawing.Size(49, 13);
            this.lblSymbol.TabIndex = 223;
            this.lblSymbol.Text = "Symbol";
            // 
            // txtPriceLeg1
            // 
            this.txtPriceLeg1.BackColor = System.Drawing.Color.White;
            this.txtPriceLeg1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPriceLeg1.Location = new System.Drawing.Point(645, 17);
            this.txtPriceLeg1.MaxLength = 10;
            this.txtPriceLeg1.Name = "txtPriceLeg1";
            this.txtPriceLeg1.Size = new System.Drawing.Size(54, 21);
            this.txtPriceLeg1.TabIndex = 10;
            this.txtPriceLeg1.TextChanged += new System.EventHandler(this.txtPriceLeg1_TextChanged);
            this.txtPriceLeg1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnPrice_KeyDown);
            this.txtPriceLeg1.Leave += new System.EventHandler(this.txtPrice_Leave);
            this.txtPriceLeg1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnPrice_KeyUp);
            this.txtPriceLeg1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckPricevalue);
            // 
            // lblLeg2
            // 
            this.lblLeg2.AutoSize = true;
            this.lblLeg2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblLeg2.Location = new System.Drawing.Point(77, 43);
            this.lblLeg2.Name = "lblLeg2";
            this.lblLeg2.Size = new System.Drawing.Size(19, 13);
            this.lblLeg2.TabIndex = 203;
            this.lblLeg2.Text = "L2";
            // 
            // lblLeg1
            // 
            this.lblLeg1.AutoSize = true;
            this.lblLeg1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblLeg1.Location = new System.Drawing.Point(77, 21);
            this.lblLeg1.Name = "lblLeg1";
            this.lblLeg1.Size = new System.Drawing.Size(19, 13);
            this.lblLeg1.TabIndex = 202;
            this.lblLeg1.Text = "L1";
            // 
            // btnSubmit
            // 
            this.btnSubmit.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSubmit.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnSubmit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnSubmit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSubmit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSubmit.Location = new System.Drawing.Point(601, 62);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(55, 24);
            this.btnSubmit.TabIndex = 21;
            this.btnSubmit.Text = "&Submit";
            this.btnSubmit.UseVisualStyleBackColor = false;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // btnClear
            // 
            this.btnClear.BackColor = System.Drawing.SystemColors.Control;
            this.btnClear.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnClear.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnClear.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClear.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnClear.Location = new System.Drawing.Point(656, 62);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(55, 24);
            this.btnClear.TabIndex = 22;
            this.btnClear.Text = "Cl&ear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.SystemColors.Control;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnClose.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnClose.Location = new System.Drawing.Point(711, 62);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(55, 24);
            this.btnClose.TabIndex = 23;
            this.btnClose.Text = "C&lose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // gBoxBuySell
            // 
            this.gBoxBuySell.Controls.Add(this.rdbtnSell);
            this.gBoxBuySell.Controls.Add(this.rdbtnBuy);
            this.gBoxBuySell.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gBoxBuySell.ForeColor = System.Drawing.Color.White;
            this.gBoxBuySell.Location = new System.Drawing.Point(4, 4);
            this.gBoxBuySell.Name = "gBoxBuySell";
            this.gBoxBuySell.Size = new System.Drawing.Size(73, 64);
            this.gBoxBuySell.TabIndex = 0;
            this.gBoxBuySell.TabStop = false;
            this.gBoxBuySell.Text = "Buy/Sell";
            // 
            // rdbtnSell
            // 
            this.rdbtnSell.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbtnSell.ForeColor = System.Drawing.Color.White;
            this.rdbtnSell.Location = new System.Drawing.Point(8, 36);
            this.rdbtnSell.Name = "rdbtnSell";
            this.rdbtnSell.Size = new System.Drawing.Size(53, 17);
            this.rdbtnSell.TabIndex = 2;
            this.rdbtnSell.Text = "Sell";
            this.rdbtnSell.UseVisualStyleBackColor = false;
            this.rdbtnSell.CheckedChanged += new System.EventHandler(this.rdbtnSell_CheckedChanged);
            // 
            // rdbtnBuy
            // 
            this.rdbtnBuy.Checked = true;
            this.rdbtnBuy.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbtnBuy.ForeColor = System.Drawing.Color.White;
            this.rdbtnBuy.Location = new System.Drawing.Point(8, 16);
            this.rdbtnBuy.Name = "rdbtnBuy";
            this.rdbtnBuy.Size = new System.Drawing.Size(53, 17);
            this.rdbtnBuy.TabIndex = 1;
            this.rdbtnBuy.TabStop = true;
            this.rdbtnBuy.Text = "Buy";
            this.rdbtnBuy.UseVisualStyleBackColor = false;
            this.rdbtnBuy.CheckedChanged += new System.EventHandler(this.rdbtnBuy_CheckedChanged);
            // 
            // txtClientIdLeg1
            // 
            this.txtClientIdLeg1.BackColor = System.Drawing.Color.White;
            this.txtClientIdLeg1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtClientIdLeg1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtClientIdLeg1.Location = new System.Drawing.Point(703, 17);
            this.txtClientIdLeg1.Name = "txtClientIdLeg1";
            this.txtClientIdLeg1.Size = new System.Drawing.Size(62, 21);
            this.txtClientIdLeg1.TabIndex = 11;
            this.txtClientIdLeg1.TextChanged += new System.EventHandler(this.txtClientIdLeg1_TextChanged);
            this.txtClientIdLeg1.Leave += new System.EventHandler(this.txtClientId_Leave);
            this.txtClientIdLeg1.Enter += new System.EventHandler(this.txtClientId_Enter);
            // 
            // lblClientID
            // 
            this.lblClientID.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClientID.ForeColor = System.Drawing.Color.White;
            this.lblClientID.Location = new System.Drawing.Point(700, 3);
            this.lblClientID.Name = "lblClientID";
            this.lblClientID.Size = new System.Drawing.Size(68, 13);
            this.lblClientID.TabIndex = 236;
            this.lblClientID.Text = "Client Code";
            // 
            // txtClientIdLeg2
            // 
            this.txtClientIdLeg2.BackColor = System.Drawing.SystemColors.Window;
            this.txtClientIdLeg2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtClientIdLeg2.Enabled = false;
            this.txtClientIdLeg2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtClientIdLeg2.Location = new System.Drawing.Point(703, 39);
            this.txtClientIdLeg2.Name = "txtClientIdLeg2";
            this.txtClientIdLeg2.Size = new System.Drawing.Size(62, 21);
            this.txtClientIdLeg2.TabIndex = 20;
            // 
            // SpreadOrderNSECD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Highlight;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(766, 88);
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.Controls.Add(this.txtClientIdLeg2);
            this.Controls.Add(this.txtClientIdLeg1);
            this.Controls.Add(this.lblClientID);
            this.Controls.Add(this.gBoxBuySell);
            this.Controls.Add(this.btnSubmit);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.cmbStrikeLeg2);
            this.Controls.Add(this.cmbOptTypeLeg2);
            this.Controls.Add(this.cmbStrikeLeg1);
            this.Controls.Add(this.lblBuySell);
            this.Controls.Add(this.cmbOptTypeLeg1);
            this.Controls.Add(this.lblOptType);
            this.Controls.Add(this.StrikePrice);
            this.Controls.Add(this.cmbInsttypeLeg2);
            this.Controls.Add(this.cmbInsttypeLeg1);
            this.Controls.Add(this.lblInstType1);
            this.Controls.Add(this.cmbBuySellLeg2);
            this.Controls.Add(this.cmbBuySellLeg1);
            this.Controls.Add(this.txtQtyLeg1);
            this.Controls.Add(this.txtQtyLeg2);
            this.Controls.Add(this.lblQty);
            this.Controls.Add(this.cmbDateLeg2);
            this.Controls.Add(this.cmbSymbolLeg2);
            this.Controls.Add(this.txtPriceLeg2);
            this.Controls.Add(this.cmbDateLeg1);
            this.Controls.Add(this.lblPrice);
            this.Controls.Add(this.cmbSymbolLeg1);
            this.Controls.Add(this.lblExpDate);
            this.Controls.Add(this.lblSymbol);
            this.Controls.Add(this.txtPriceLeg1);
            this.Controls.Add(this.lblLeg2);
            this.Controls.Add(this.lblLeg1);
            this.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SpreadOrderNSECD";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "SpreadOrder NSECD";
            this.Load += new System.EventHandler(this.FOSpreadOrder_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FOSpreadOrder_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OrderFOSpreadOrder_KeyDown);
            gBoxBuySell.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region " Declarations "
        private IContainer components;

        private ContextMenuStrip contextMenuStrip1;

        #region " Exchange Controls "

        public ComboBox cmbStrikeLeg2;
        public ComboBox cmbOptTypeLeg2;
        public ComboBox cmbStrikeLeg1;
        private Label lblBuySell;
        public ComboBox cmbOptTypeLeg1;
        private Label lblOptType;
        private Label StrikePrice;
        public ComboBox cmbInsttypeLeg2;
        public ComboBox cmbInsttypeLeg1;
        private Label lblInstType1;
        private ComboBox cmbBuySellLeg2;
        private ComboBox cmbBuySellLeg1;
        private System.Windows.Forms.TextBox txtQtyLeg1;
        private System.Windows.Forms.TextBox txtQtyLeg2;
        private Label lblQty;
        public ComboBox cmbDateLeg2;
        public ComboBox cmbSymbolLeg2;
        private System.Windows.Forms.TextBox txtPriceLeg2;
        public ComboBox cmbDateLeg1;
        private Label lblPrice;
        public ComboBox cmbSymbolLeg1;
        private Label lblExpDate;
        private Label lblSymbol;
        private System.Windows.Forms.TextBox txtPriceLeg1;
        private Label lblLeg2;
        private Label lblLeg1;

        #endregion

        #region " Buttons "
        private Button btnSubmit;
        private Button btnClear;
        private Button btnClose;
        #endregion

        #region " GroupBoxes "
        private GroupBox gBoxBuySell;
        private RadioButton rdbtnSell;
        private RadioButton rdbtnBuy;
        private System.Windows.Forms.TextBox txtClientIdLeg1;
        #endregion
        #region " Panel "
        #endregion

        private Label lblClientID;
        private System.Windows.Forms.TextBox txtClientIdLeg2;

        ExchangeHelper a_ExgHelper;
        public List<string> a_SymList;
        public List<string> a_DateList;
        public List<string> a_strikeList;
        #region Variables
        Double TICK_SIZE = 0.01;

        private string DealerLoc = "";
        String strScripCode = "";
        OrderInfo m_OrdInfo;
        OrderInfo m_ModifyOrdInfo;
        OrderInfo m_OrdInfoLeg1;
        OrderInfo m_OrdInfoLeg2;
        Double n_ExecQty;
        OMSWrapper m_Order;
        String nPrecision = "0.0000";
        public String batchmodifyID = "";
        MdiTrading m_frmMdi;
        CustomInfo pCustomInfo;
        private string TradeName = string.Empty;
        OrderFactory m_ordFactory;
        long m_TrandId;
        bool m_ModifyOrder;
        bool b_BatchOrder;
        long actQty;
        bool b_QtyLeave;
        private string Exchange = "NSECD";
        private RecordUpdater recUpd;
        private CiRecord RecCiRecord;
        private string[] SpreadScripCode1;

        #endregion

        #endregion


        #region " Constructor "
        private SaveAndRestore3 saveNrestre;
        private string FormXPos;
        private string FormYPos;
        public static int xPos;
        public static int yPos;
        public String ClientCode;
        public String SymbolCode;
        public String Quantity;
        public String Price;
        public String LotZize;
        bool IsBatch = false;
        public SpreadOrderNSECD(MdiTrading frmMdi)
        {
            InitializeComponent();
            m_frmMdi = frmMdi;
            m_ordFactory = new OrderFactory();
            saveNrestre = new SaveAndRestore3();
            xPos = 12;
            yPos = 469;
            if (MdiTrading.UserDetails != null)
            {
                if (MdiTrading.UserDetails.m_bClient)
                {
                    txtClientIdLeg1.Text = MdiTrading.UserDetails.m_UserCode.ToUpper();
                    txtClientIdLeg2.Text = MdiTrading.UserDetails.m_UserCode.ToUpper();
                }
                else
                {
                    DealerLoc = MdiTrading.m_ConnSettingsReader.GetDealerLocation();
                }
            }
            a_DateList = new List<string>();
            a_strikeList = new List<string>();
            a_SymList = new List<string>();
            if (MdiTrading.CurrentExchanges.ContainsKey("NSECD"))
            {
                a_ExgHelper = MdiTrading.CurrentExchanges["NSECD"];
            }
            else
            {
                return;
            }
            ColorChange();
            setSpread();
        }

        #endregion
        #region " Form Events "
        /// <summary>
        /// Event triggered When the FO Spread Order form load 
        /// </summary>
        /// <param name="sender">default parameter</param>
        /// <param name="e">default parameter</param>
        private void FOSpreadOrder_Load(object sender, EventArgs e)
        {
            bool m_bLocation = false;
            bool m_bFontSize = false;
            float fontsize = 0;
            saveNrestre.LoadFormPosition(this, ref FormXPos, ref FormYPos, ref m_bLocation, ref m_bFontSize);
            if (FormXPos != null && FormYPos != null)
            {
                Location = new System.Drawing.Point(Int32.Parse(FormXPos), Int32.Parse(FormYPos));
                System.Drawing.Point point = this.Location;
                xPos = point.X;
                yPos = this.Location.Y;
            }

            if (m_bFontSize == true)
            {
                foreach (System.Windows.Forms.Control ctrl in this.Controls)
                {
                    if (ctrl is System.Windows.Forms.Label)
                    {
                        fontsize = ctrl.Font.Size;
                        ctrl.Font = new System.Drawing.Font("Tahoma", fontsize, System.Drawing.FontStyle.Bold);
                    }
                    else
                    {
                        ctrl.Font = new System.Drawing.Font("Tahoma", 8, System.Drawing.FontStyle.Bold);
                    }
                }
            }
            else
            {
                foreach (System.Windows.Forms.Control ctrl in this.Controls)
                {
                    if (ctrl is System.Windows.Forms.Label)
                    {
                        fontsize = ctrl.Font.Size;
                        ctrl.Font = new System.Drawing.Font("Tahoma", fontsize, System.Drawing.FontStyle.Regular);
                    }
                    else
                    {
                        ctrl.Font = new System.Drawing.Font("Tahoma", 8, System.Drawing.FontStyle.Regular);
                    }
                }
            }
            {
                ExchangeHelper a_ExgHelper = null;
                string strExchange = "NSECD";
                if (MdiTrading.CurrentExchanges.ContainsKey(strExchange))
                {
                    a_ExgHelper = MdiTrading.CurrentExchanges[strExchange];
                    cmbInsttypeLeg1.Items.Clear();
                    cmbInsttypeLeg2.Items.Clear();
                    foreach (string strSeg in a_ExgHelper.SetGetSegments)
                    {
                        cmbInsttypeLeg1.Items.Add(strSeg);
                        cmbInsttypeLeg2.Items.Add(strSeg);
                    }
                }
                cmbInsttypeLeg1.SelectedIndex = 0;
                cmbInsttypeLeg2.SelectedIndex = 0;
                setQtyLotFocus();
                b_QtyLeave = true;
            }
        }

        /// <summary>
        /// To check Buy/Sell selection and set the spread according to selection
        /// </summary>
        private void setSpread()
        {
            cmbBuySellLeg1.Text = (rdbtnBuy.Checked == true) ? "SELL" : "BUY";
            cmbBuySellLeg2.Text = (rdbtnBuy.Checked == true) ? "BUY" : "SELL";
        }

        /// <summary>
        /// To loads the symbol
        /// </summary>
        public void LoadSymbol()
        {
            cmbSymbolLeg1.Items.Clear();
            cmbDateLeg1.Items.Clear();
            cmbStrikeLeg1.Items.Clear();
            if (cmbInsttypeLeg1.SelectedItem != null)
            {
                a_ExgHelper.GetSymbolList(cmbInsttypeLeg1.SelectedItem.ToString(), ref a_SymList);
                foreach (string strSym in a_SymList)
                {
                    cmbSymbolLeg1.Items.Add(strSym);
                }
            }
            if (cmbSymbolLeg1.Items.Count > 0)
            {
                cmbSymbolLeg1.SelectedIndex = 0;
            }
            else
            {
                cmbSymbolLeg1.SelectedIndex = -1;
            }
        }
        /// <summary>
        /// to load second leg symbol
        /// </summary>
        public void loadSymbolLeg2()
        {
            cmbSymbolLeg2.Items.Clear();
            cmbDateLeg2.Items.Clear();
            cmbStrikeLeg2.Items.Clear();
            if (cmbInsttypeLeg2.SelectedItem != null)
            {
                a_ExgHelper.GetSymbolList(cmbInsttypeLeg2.SelectedItem.ToString(), ref a_SymList);
                foreach (string strSym in a_SymList)
                {
                    cmbSymbolLeg2.Items.Add(strSym);
                }
            }
            if (cmbSymbolLeg2.Items.Count > 0)
            {
                cmbSymbolLeg2.SelectedIndex = 0;
            }
            else
            {
                cmbSymbolLeg2.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// To loads the dates
        /// </summary>
        public void LoadDates()
        {
            cmbDateLeg1.Items.Clear();
            if (cmbInsttypeLeg1.SelectedItem != null && cmbSymbolLeg1.SelectedItem != null)
            {
                a_ExgHelper.GetDates(cmbSymbolLeg1.SelectedItem.ToString(), cmbInsttypeLeg1.SelectedItem.ToString(), ref a_DateList);
                foreach (string strSym in a_DateList)
                {
                    cmbDateLeg1.Items.Add(strSym);
                }
                if (cmbDateLeg1.Items.Count > 0)
                {
                    cmbDateLeg1.SelectedIndex = 0;
                }
                else
                {
                    cmbDateLeg1.SelectedIndex = -1;
                }
            }
        }

        /// <summary>
        /// To loads the dates for the second leg
        /// </summary>
        public void LoadDatesLeg2()
        {
            cmbDateLeg2.Items.Clear();
            if (cmbInsttypeLeg2.SelectedItem != null && cmbSymbolLeg2.SelectedItem != null)
            {
                a_ExgHelper.GetDates(cmbSymbolLeg2.SelectedItem.ToString(), cmbInsttypeLeg2.SelectedItem.ToString(), ref a_DateList);
                foreach (string strSym in a_DateList)
                {
                    cmbDateLeg2.Items.Add(strSym);
                }
                if (cmbDateLeg2.Items.Count > 0)
                {
                    cmbDateLeg2.SelectedIndex = 0;
                }
                else
                {
                    cmbDateLeg2.SelectedIndex = -1;
                }
            }
        }

        /// <summary>
        /// To Loads the Strike Price
        /// </summary>
        public void LoadStrikePrice()
        {
            cmbStrikeLeg1.Enabled = true;
            cmbStrikeLeg1.Items.Clear();
            List<double> strikes = new List<double>();
            if (cmbInsttypeLeg1.SelectedItem != null && cmbSymbolLeg1.SelectedItem != null && cmbDateLeg1.SelectedItem != null && !cmbDateLeg1.SelectedItem.Equals(""))
            {
                strikes.Clear();
                a_ExgHelper.GetStrikes(cmbSymbolLeg1.SelectedItem.ToString(), cmbInsttypeLeg1.SelectedItem.ToString(), cmbDateLeg1.SelectedItem.ToString(), ref a_strikeList);

                foreach (String strike in a_strikeList)
                {
                    cmbStrikeLeg1.Items.Add(strike);
                }
            }
            cmbStrikeLeg1.SelectedIndex = -1;
            cmbStrikeLeg1.Text = "";
        }
        /// <summary>
        /// To Loads the Strike Price of the second leg
        /// </summary>
        public void LoadStrikePriceLeg2()
        {
            cmbStrikeLeg2.Enabled = true;
            cmbStrikeLeg2.Items.Clear();
            List<double> strikes = new List<double>();
            if (cmbInsttypeLeg2.SelectedItem != null && cmbSymbolLeg2.SelectedItem != null && cmbDateLeg2.SelectedItem != null && !cmbDateLeg2.SelectedItem.Equals(""))
            {
                strikes.Clear();
                a_ExgHelper.GetStrikes(cmbSymbolLeg2.SelectedItem.ToString(), cmbInsttypeLeg2.SelectedItem.ToString(), cmbDateLeg2.SelectedItem.ToString(), ref a_strikeList);

                foreach (String strike in a_strikeList)
                {
                    cmbStrikeLeg2.Items.Add(strike);
                }
            }
            cmbStrikeLeg2.SelectedIndex = -1;
            cmbStrikeLeg2.Text = "";
        }


        /// <summary>
        /// Changes the Background colour according to the Buy or Sell
        /// </summary>
        public void ColorChange()
        {
            if (rdbtnBuy.Checked)
            {
                base.BackColor = System.Drawing.ColorTranslator.FromHtml("#325FA3");
            }
            else if (rdbtnSell.Checked)
            {
                base.BackColor = System.Drawing.ColorTranslator.FromHtml("#97496C");
            }
        }
        #endregion
        #region "CheckedChanged"

        private void rdbtnBuy_CheckedChanged(object sender, EventArgs e)
        {
            CheckChanged();
        }

        private void rdbtnSell_CheckedChanged(object sender, EventArgs e)
        {
            CheckChanged();
        }

        /// <summary>
        /// To select the boackground color according to order Buy or Sell
        /// </summary>
        private void CheckChanged()
        {
            ColorChange();
            setSpread();
            setQtyLotFocus();
        }
        #endregion

        #region "Keydown/KeyPress/KeyUp/"

        /// <summary>
        /// Event triggered When a button is pressed in the Fo Spread Order form
        /// </summary>
        /// <param name="sender">default parameter</param>
        /// <param name="e">default parameter</param>
        private void OrderFOSpreadOrder_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (MdiTrading.UserDetails != null)
                {
                    if (MdiTrading.UserDetails.m_bClient == true)
                    {
                        SubmitOrder();
                    }
                    else if (txtClientIdLeg1.Text.Equals(DealerLoc) && txtClientIdLeg1.Enabled)
                    {
                        txtClientIdLeg1.Focus();
                    }
                    else
                    {
                        SubmitOrder();
                    }
                }
            }
            if (e.KeyCode == Keys.Escape)
            {
                b_QtyLeave = false;
                btnClose_Click(null, null);
                e.Handled = true;
            }
        }
        #endregion
        #region "Clear,Buy,sell,UpdateCustomerInformation,GetMarketLot"
        /// <summary>
        /// To Clear the complete forms 
        /// </summary>
        public void ClearAll()
        {
            this.Text = "NSECD Spread Order";
            TradeName = string.Empty;
            txtQtyLeg1.Text = string.Empty;
            txtQtyLeg2.Text = string.Empty;
            txtPriceLeg1.Text = string.Empty;
            txtPriceLeg2.Text = string.Empty;
            if (!m_ModifyOrder && !MdiTrading.UserDetails.m_bClient)
            {
                txtClientIdLeg1.Text = string.Empty;
                txtClientIdLeg2.Text = string.Empty;
            }
            SetCustomerInfo();
            b_QtyLeave = true;
        }
        /// <summary>
        /// To Set the Buy Sell in Spread Order(Buy-true,Sell-false)
        /// </summary>
        /// <param name="m_bBuy">bool parameter</param>
        public void SetBuySell(Boolean m_bBuy)
        {
            rdbtnBuy.Checked = m_bBuy;
            rdbtnSell.Checked = !m_bBuy;
        }

        /// <summary>
        /// To update customer information
        /// </summary>
        public void SetCustomerInfo()
        {
            if ((MdiTrading.UserDetails.m_bClient) && (pCustomInfo == null))
            {
                return;
            }
            if (pCustomInfo != null)
            {
                txtClientIdLeg1.Text = pCustomInfo.clientCode.ToString().ToUpper();
                txtClientIdLeg2.Text = pCustomInfo.clientCode.ToString().ToUpper();
            }
            else if (!m_ModifyOrder)
            {
                txtClientIdLeg1.Text = DealerLoc;
                txtClientIdLeg2.Text = DealerLoc;
            }
        }
        /// <summary>
        /// To get the MarketLot
        /// </summary>
        /// <returns>Market Lot size as string</returns>
        private string GetMarketLot()
        {
            SelectedSymbol a_sym = new SelectedSymbol();
            a_sym.strExchange = "NSECD";
            a_sym.strSymbol = cmbSymbolLeg1.Text;
            a_sym.strInstType = cmbInsttypeLeg1.Text;
            a_sym.strExpDate = cmbDateLeg1.Text;
            return a_ExgHelper.GetFOLotSize(a_sym);
        }
        /// <summary>
        /// To get the MarketLot
        /// </summary>
        /// <returns>Market Lot size as string</returns>
        private string GetMarketLot(CiRecord a_CiRec)
        {
            return a_ExgHelper.GetFOLotSize(a_CiRec);
        }
        /// <summary>
        /// To set the buy sell parameter and to fill the order
        /// </summary>
        /// <param name="m_bBuy">bool</param>
        /// <param name="strProduct">string</param>
        /// <param name="pRec">CiRecord</param>
        /// <param name="pCustInfo">CustomInfo</param>
        public void FillOrder(Boolean m_bBuy, string strProduct, CiRecord pRec, CustomInfo pCustInfo)
        {
            b_QtyLeave = true;
            m_ModifyOrder = false;
            pCustomInfo = pCustInfo;
            SetControls(m_ModifyOrder);
            ClearAll();
            SetBuySell(m_bBuy);
            ColorChange();
            if (pRec != null)
            {
                cmbInsttypeLeg1.SelectedItem = pRec.p_instType;
                cmbInsttypeLeg2.SelectedItem = pRec.p_instType;
                cmbSymbolLeg1.SelectedItem = pRec.p_strName;
                cmbSymbolLeg2.SelectedItem = pRec.p_strName;
                cmbDateLeg1.SelectedItem = DateTime.Parse(pRec.p_expDate1).ToString("dMMMyy");
                cmbDateLeg2.Items.Clear();
                cmbDateLeg2.Items.Add(DateTime.Parse(pRec.p_expDate2).ToString("dMMMyy"));
                cmbDateLeg2.SelectedItem = DateTime.Parse(pRec.p_expDate2).ToString("dMMMyy");
                SpreadScripCode1 = pRec.p_spreadscripcode.Split(':');
                if (pRec.p_instType.StartsWith("OPT"))
                {
                    cmbStrikeLeg1.SelectedItem = Convert.ToDouble(pRec.p_strikePrice).ToString(nPrecision);
                    cmbStrikeLeg2.SelectedItem = Convert.ToDouble(pRec.p_strikePrice).ToString(nPrecision);
                }
                if (pRec.p_instType.StartsWith("OPT"))
                {
                    cmbOptTypeLeg1.SelectedItem = pRec.p_optType;
                    cmbOptTypeLeg2.SelectedItem = pRec.p_optType;
                }
                if (m_bBuy == true && pRec.GetFieldByFid(9) != null)
                {
                    txtPriceLeg1.Text = ((Double)pRec.GetFieldByFid(9).p_Data).ToString(pRec.GetFieldByFid(9).SetGetPrecision);
                    txtPriceLeg2.Text = ((Double)pRec.GetFieldByFid(9).p_Data).ToString(pRec.GetFieldByFid(9).SetGetPrecision);
                }
                else if (pRec.GetFieldByFid(7) != null)
                {
                    txtPriceLeg1.Text = ((Double)pRec.GetFieldByFid(7).p_Data).ToString(pRec.GetFieldByFid(7).SetGetPrecision);
                    txtPriceLeg2.Text = ((Double)pRec.GetFieldByFid(7).p_Data).ToString(pRec.GetFieldByFid(7).SetGetPrecision);
                }
                if (pCustomInfo != null && pCustomInfo.orderType.ToUpper() == "MKT")
                {
                    txtPriceLeg1.Text = a_ExgHelper.GetPrecision();
                    txtPriceLeg2.Text = a_ExgHelper.GetPrecision();
                }
                strScripCode = pRec.p_strScripcode;
                String strMktLot = GetMarketLot(pRec);
                txtQtyLeg1.Text = strMktLot;
                txtQtyLeg2.Text = strMktLot;
                long.TryParse(strMktLot, out actQty);
                if (actQty > 0)
                {
                    LotZize = "1";
                }
                else
                {
                    if (MessageBox.Show(MdiTrading.resources.GetString("msgInvalidContract"), MdiTrading.resources.GetString("InvalidContract"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation).Equals(DialogResult.OK))
                    {
                        btnClose_Click(null, null);
                    }
                }
                setQtyLotFocus();
            }
            Stopsubscribe();
            StartSubscribe();
        }
        /// <summary>
        /// To set the buy sell parameter and to fill the order
        /// </summary>
        /// <param name="b_Modify">bool</param>
        /// <param name="a_OrdInfo">OrderInfo</param>
        /// <param name="b_BatchOrd">bool</param>
        public void FillOrder(bool b_Modify, OrderInfo a_OrdInfo, bool b_BatchOrd)
        {
            ClearAll();
            Focus();
            b_QtyLeave = true;
            bool m_buy = false;
            m_ModifyOrder = b_Modify;
            b_BatchOrder = b_BatchOrd;
            m_TrandId = a_OrdInfo.SetGetTransID;
            m_ModifyOrdInfo = a_OrdInfo;
            n_ExecQty = (Double)a_OrdInfo.SetGetExecQty;
            m_buy = a_OrdInfo.SetGetBuy_sell.ToString().Equals("BUY");
            SetControls(m_ModifyOrder);

            SetBuySell(m_buy);
            SetOrdinfoData(m_buy, a_OrdInfo);
            setQtyLotFocus();
            if ((BatchOrder.m_BatchOrd != null) && (BatchOrder.m_BatchOrd.SetGetBatchModify == true) && (a_OrdInfo.SetGetBatchOrdID != null))
            {
                batchmodifyID = a_OrdInfo.SetGetBatchOrdID;
            }
            if (m_ModifyOrder && ClientDetails.ClientDtl != null)
            {
                if (MdiTrading.UserDetails.GetRoleID() == 50 || MdiTrading.UserDetails.GetRoleID() == 40)
                {
                    TradeCodes traderCodes = new TradeCodes();
                    TradeName = traderCodes.GetTradeName(txtClientIdLeg1.Text.Trim());
                    this.Text = "NSECD Spread Order".PadRight(90) + TradeName;
                }
            }
            Stopsubscribe();
            StartSubscribe();
        }
        /// <summary>
        /// To enable/disable the controls  according to the order
        /// </summary>
        /// <param name="b_ctrl">bool</param>
        private void SetControls(bool b_ctrl)
        {
            rdbtnBuy.Enabled = !b_ctrl;
            rdbtnSell.Enabled = !b_ctrl;
            txtClientIdLeg1.Enabled = !(m_ModifyOrder == true || (MdiTrading.UserDetails.m_bClient == true));
            if (m_ModifyOrder == true)
            {
                txtQtyLeg1.Enabled = m_ModifyOrder;
                txtPriceLeg1.Enabled = m_ModifyOrder;
            }
        }
        /// <summary>
        /// To set the order information to the controls in the forms
        /// </summary>
        /// <param name="m_buy">bool </param>
        /// <param name="a_OrdInfo"></param>
        private void SetOrdinfoData(bool m_buy, OrderInfo a_OrdInfo)
        {
            txtClientIdLeg1.Text = a_OrdInfo.SetGetOrdering_client_id.ToString();
            txtClientIdLeg2.Text = a_OrdInfo.SetGetOrdering_client_id.ToString();
            cmbInsttypeLeg1.Text = a_OrdInfo.SetGetInstType;
            cmbInsttypeLeg2.Text = a_OrdInfo.SetGetInstType;
            cmbSymbolLeg1.Text = a_OrdInfo.SetGetLookup_symbol;
            cmbSymbolLeg2.Text = a_OrdInfo.SetGetLookup_symbol;
            SpreadScripCode1 = a_OrdInfo.SetGetSpreadScripCode.Split(':');
            DateTime a_ExpDate1 = (DateTime)a_OrdInfo.SetGetExpDate1;
            String strExpDate1 = (a_ExpDate1.Day).ToString() + ((MonthType)(a_ExpDate1.Month)) + (a_ExpDate1.Year.ToString().Substring(2, 2));
            cmbDateLeg1.Text = strExpDate1;
            DateTime a_ExpDate2 = (DateTime)a_OrdInfo.SetGetExpDate2;
            String strExpDate2 = (a_ExpDate2.Day).ToString() + ((MonthType)(a_ExpDate2.Month)) + (a_ExpDate2.Year.ToString().Substring(2, 2));
            cmbDateLeg2.Text = strExpDate2;
            if (a_OrdInfo.SetGetStrikePrice != null)
            {
                cmbStrikeLeg1.Text = Convert.ToDouble(a_OrdInfo.SetGetStrikePrice).ToString(nPrecision);
                cmbStrikeLeg2.Text = Convert.ToDouble(a_OrdInfo.SetGetStrikePrice).ToString(nPrecision);
            }
            if (a_OrdInfo.SetGetCallPut != null && a_OrdInfo.SetGetStyle != null)
            {
                cmbOptTypeLeg1.Text = a_OrdInfo.SetGetCallPut.Trim() + a_OrdInfo.SetGetStyle.Trim();
                cmbOptTypeLeg2.Text = a_OrdInfo.SetGetCallPut.Trim() + a_OrdInfo.SetGetStyle.Trim();
            }
            if (a_OrdInfo.SetGetstrOrdStatus.ToString().Equals("PEXE"))
            {
                txtQtyLeg1.Text = ((Double)a_OrdInfo.SetGetQty - (Double)a_OrdInfo.SetGetExecQty).ToString();
                txtQtyLeg2.Text = ((Double)a_OrdInfo.SetGetQty - (Double)a_OrdInfo.SetGetExecQty).ToString();
            }
            else
            {
                txtQtyLeg1.Text = a_OrdInfo.SetGetQty.ToString();
                txtQtyLeg2.Text = a_OrdInfo.SetGetQty.ToString();
            }
            long qty = 0;
            long.TryParse(txtQtyLeg1.Text.ToString().Trim(), out qty);
            long.TryParse(GetMarketLot(), out actQty);
            if (actQty > 0)
            {
                LotZize = (qty / actQty).ToString();
            }
            Double nPrice = Double.Parse(a_OrdInfo.SetGetPrice.ToString());
            txtPriceLeg1.Text = nPrice.ToString("0.0000");
            txtPriceLeg2.Text = nPrice.ToString("0.0000");
        }
        #endregion
        #region " Button Events "
        /// <summary>
        /// Event triggered When the client clicks the close button 
        /// </summary>
        /// <param name="sender">default parameter</param>
        /// <param name="e">default parameter</param>
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            Stopsubscribe();
            CloseWithoutModify();
            MdiTrading m_frmMdi = (MdiTrading)this.MdiParent;
            if ((MdiTrading.m_ActiveWorkSpc != null) && (MdiTrading.m_ActiveWorkSpc.m_frmWatch != null))
            {
                (MdiTrading.m_ActiveWorkSpc.m_frmWatch.fgcMarketAll).Focus();
            }
            else if ((MdiTrading.m_ActiveWorkSpc != null) && MdiTrading.m_ActiveWorkSpc.GetName().Equals("Googly") && MdiTrading.m_ActiveWorkSpc.m_WrkGooglyForm != null && MdiTrading.m_ActiveWorkSpc.m_WrkGooglyForm.Name.Equals("GooglyForm"))
            {
                (((GooglyForm)MdiTrading.m_ActiveWorkSpc.m_WrkGooglyForm).fgcGoogly).Focus();
            }
            m_frmMdi.OrderfrmnsecdSpread_FormClosing(null, null);

        }
        /// <summary>
        /// To close the batch order form without modification
        /// </summary> 
        private void CloseWithoutModify()
        {
            if (b_BatchOrder == true)
            {
                ClearAll();
                if (BatchOrder.m_BatchOrd != null)
                {
                    if (MdiTrading.m_bEnableBooster == true)
                    {
                        BatchOrder.m_BatchOrd.SendQuery();
                    }
                    else
                    {
                        m_OrdInfo = m_ModifyOrdInfo;
                        m_ordFactory.SaveOrder(m_OrdInfo);
                        BatchOrder.m_BatchOrd.SaveOrderLoad(m_OrdInfo);
                    }
                    BatchOrder.m_BatchOrd.SetGetFlag = false;
                    BatchOrder.m_BatchOrd.SetGetBatchModify = false;
                }
                b_BatchOrder = false;
            }
        }
        /// <summary>
        /// Event triggered When the client clicks the Submit button 
        /// </summary>
        /// <param name="sender">default parameter</param>
        /// <param name="e">default parameter</param>
        private void btnSubmit_Click(object sender, EventArgs e)
        {
            SubmitOrder();
        }
        /// <summary>
        /// Event triggered When the client clicks the clear button 
        /// </summary>
        /// <param name="sender">default parameter</param>
        /// <param name="e">default parameter</param>
        private void btnClear_Click(object sender, EventArgs e)
        {
            ClearAll();
        }
        #endregion
        #region SubmitOrder"
        /// <summary>
        /// To submit the order
        /// </summary>
        public void SubmitOrder()
        {
            List<OrderInfo> manyOrderInfo = new List<OrderInfo>();
            m_OrdInfoLeg1 = new OrderInfo();
            m_OrdInfoLeg2 = new OrderInfo();

            int m_Status = -1;
            MdiTrading.ClientCode = txtClientIdLeg1.Text;
            MdiTrading.Quantity = txtQtyLeg1.Text;
            MdiTrading.Symbol = cmbSymbolLeg1.Text;
            String strXTRMsg = "";
            MdiTrading.Price = txtPriceLeg1.Text;
            try
            {
                if (a_ExgHelper == null)
                {
                    if (MdiTrading.CurrentExchanges.ContainsKey("NSECD"))
                    {
                        a_ExgHelper = MdiTrading.CurrentExchanges["NSECD"];
                    }
                    else
                    {
                        return;
                    }
                }

                nPrecision = a_ExgHelper.GetPrecision(); ;

                if (ValidateOrder(ref m_OrdInfoLeg1, ref m_OrdInfoLeg2))
                {
                    m_Order = new OMSWrapper();
                    if (m_ModifyOrder == true)
                    {
                        m_OrdInfoLeg1.SetGetTransID = m_TrandId;
                        m_OrdInfoLeg1.SetGetExecQty = n_ExecQty;
                        m_OrdInfoLeg1.SetGetAppType = m_ModifyOrdInfo.SetGetAppType;
                        m_OrdInfoLeg1.SetGetPendingQty = m_ModifyOrdInfo.SetGetPendingQty;
                        m_OrdInfoLeg1.SetGetorder_source = m_ModifyOrdInfo.SetGetorder_source;
                    }
                    manyOrderInfo.Add(m_OrdInfoLeg1);
                    manyOrderInfo.Add(m_OrdInfoLeg2);

                    if (MdiTrading.PopupStyle.Contains("OrderConfirm"))
                    {
                        String strCaption = "";
                        String strMsgText = " " + MdiTrading.resources.GetString("message103");
                        int count = 0;
                        foreach (OrderInfo o in manyOrderInfo)
                        {
                            Exchange = o.SetGetExchange;
                            if (o.SetGetBuy_sell.ToString().Equals("BUY"))
                                strMsgText += MdiTrading.resources.GetString("message104");
                            else
                                strMsgText += MdiTrading.resources.GetString("message105");
                            strMsgText += o.SetGetQty + " " + o.SetGetLookup_symbol + "-" + o.SetGetInstType + "-" + ((DateTime)o.SetGetExpDate).ToString("ddMMMyy");
                            if (o.SetGetInstType.StartsWith("OPT"))
                            {
                                strMsgText += "-" + Convert.ToDouble(o.SetGetStrikePrice) + "-" + o.SetGetCallPut + o.SetGetStyle + " ";
                            }
                            if (o.SetGetPrice_cond.ToString().Equals("MKT"))
                                strMsgText += MdiTrading.resources.GetString("message107");
                            else
                                strMsgText += "@" + (Convert.ToDouble(o.SetGetSpreadPrice.ToString())).ToString();
                            if (manyOrderInfo.Count - 1 > count)
                            {
                                strMsgText += " and";
                                strMsgText += '\r';
                            }
                            count++;
                        }

                        strCaption = "Spread " + MdiTrading.resources.GetString("message180");
                        strMsgText += " in " + Exchange;
                        if (strXTRMsg != "")
                        {
                            strMsgText += " for the user " + strXTRMsg + "?";
                        }
                        else
                        {
                            strMsgText += " ?";
                        }
                        DialogResult dlgResult = MessageBox.Show(strMsgText, strCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                        if (dlgResult == DialogResult.No)
                            return;
                    }
                    if (m_ModifyOrder == true)
                    {
                        m_Status = m_Order.SendModifyOrder(m_OrdInfoLeg1);
                    }
                    else
                    {
                        m_Status = m_Order.SendMultilegOrder(manyOrderInfo, m_OrdInfoLeg1.SetGetTime_cond.ToString(), cmbSymbolLeg1.Text.Trim());
                    }
                    if (m_Status == 0)
                    {
                        btnClose_Click(null, null);
                    }
                }
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, ex.ToString());
            }
        }

        #endregion
        #region"ValidateOrder"
        /// <summary>
        /// A public method to validate order before actual submission.
        /// </summary>
        /// <param name="a_OrdInfo"></param>
        /// <returns>OMSWrapper</returns>
        /// 
        public bool ValidateOrder(ref OrderInfo newOrdInfo, ref OrderInfo newOrdInfo2)
        {
            try
            {
                string strikePrice = "";
                string OptionType = "";
                Double priceLeg1 = 0;
                long quantityLeg1 = 0;
                Double priceLeg2 = 0;
                long quantityLeg2 = 0;
                double.TryParse(txtPriceLeg1.Text, out priceLeg1);
                double.TryParse(txtPriceLeg2.Text, out priceLeg2);
                long.TryParse(txtQtyLeg1.Text.Trim(), out quantityLeg1);
                long.TryParse(txtQtyLeg2.Text.Trim(), out quantityLeg2);

                bool bOk = true;
                String strMsg = MdiTrading.resources.GetString("message163");
                if (cmbInsttypeLeg1.Text == "")
                {
                    cmbInsttypeLeg1.Focus();
                    strMsg = "Please select Instruments of first leg";
                    bOk = false;
                }
                else if (cmbInsttypeLeg2.Text == "")
                {
                    cmbInsttypeLeg2.Focus();
                    strMsg = "Please select Instruments of second leg";
                    bOk = false;
                }
                else if (cmbSymbolLeg1.Text == "")
                {
                    cmbSymbolLeg1.Focus();
                    strMsg = MdiTrading.resources.GetString("message166");
                    bOk = false;
                }
                else if (cmbSymbolLeg2.Text == "")
                {
                    cmbSymbolLeg2.Focus();
                    strMsg = MdiTrading.resources.GetString("message166");
                    bOk = false;
                }
                else if (cmbDateLeg1.SelectedIndex == -1 || cmbDateLeg1.Text == "")
                {
                    cmbDateLeg1.Focus();
                    strMsg = "Please select a expiration date of first leg";
                    bOk = false;
                }
                else if (cmbDateLeg2.SelectedIndex == -1 || cmbDateLeg2.Text == "")
                {
                    cmbDateLeg2.Focus();
                    strMsg = "Please select a expiration date of second leg";
                    bOk = false;
                }
                else if (cmbInsttypeLeg1.SelectedItem.ToString().StartsWith("OPT") && ((cmbStrikeLeg1.SelectedIndex == -1) || (cmbStrikeLeg1.Text == "")))
                {
                    cmbStrikeLeg1.Focus();
                    strMsg = "Please select a strike price of first leg";
                    bOk = false;
                }
                else if (cmbInsttypeLeg2.SelectedItem.ToString().StartsWith("OPT") && ((cmbStrikeLeg2.SelectedIndex == -1) || (cmbStrikeLeg2.Text == "")))
                {
                    cmbStrikeLeg2.Focus();
                    strMsg = "Please select a strike price of second leg";
                    bOk = false;
                }
                else if (cmbInsttypeLeg1.SelectedItem.ToString().StartsWith("OPT") && ((cmbOptTypeLeg1.SelectedIndex == -1) || (cmbOptTypeLeg1.Text == "")))
                {
                    cmbOptTypeLeg1.Focus();
                    strMsg = "Please select an option type of first leg";
                    bOk = false;
                }
                else if (cmbInsttypeLeg2.SelectedItem.ToString().StartsWith("OPT") && ((cmbOptTypeLeg2.SelectedIndex == -1) || (cmbOptTypeLeg2.Text == "")))
                {
                    cmbOptTypeLeg2.Focus();
                    strMsg = "Please select an option type of second leg";
                    bOk = false;
                }
                else if (txtQtyLeg1.Text.Trim().Equals("") ||
                    (long.TryParse(txtQtyLeg1.Text.Trim(), out quantityLeg1) && quantityLeg1 < 1))
                {
                    txtQtyLeg1.Focus();
                    strMsg = strMsg +MdiTrading.resources.GetString("message168");
                    bOk = false;
                }
                else if (txtQtyLeg2.Text.Trim().Equals("") ||
                    (long.TryParse(txtQtyLeg2.Text.Trim(), out quantityLeg2) && quantityLeg2 < 1))
                {
                    txtQtyLeg2.Focus();
                    strMsg = strMsg + MdiTrading.resources.GetString("message168");
                    bOk = false;
                }
                else if ((txtPriceLeg1.Text == null) || (txtPriceLeg1.Text == ""))
                {
                    txtPriceLeg1.Focus();
                    strMsg = "Please enter the price for first leg.(Zero for market order)";
                    bOk = false;
                }
                else if ((txtPriceLeg2.Text == null) || (txtPriceLeg2.Text == ""))
                {
                    txtPriceLeg2.Focus();
                    strMsg = "Please enter the price for second leg.(Zero for market order)";
                    bOk = false;
                }
                else if (txtClientIdLeg1.Text.Equals("") && txtClientIdLeg1.Enabled)
                {
                    txtClientIdLeg1.Focus();
                    strMsg = MdiTrading.resources.GetString("message54");
                    bOk = false;
                }
                else if (this.SpreadScripCode1 == null || this.SpreadScripCode1.Length < 2)
                {
                    strMsg = "Spread scrip codes can not be empty.";
                    bOk = false;
                }
                if (bOk == true)
                {
                    newOrdInfo.SetGetOrdering_User_id = MdiTrading.UserDetails.m_UserCode;
                    newOrdInfo2.SetGetOrdering_User_id = MdiTrading.UserDetails.m_UserCode;
                    string strSym = cmbSymbolLeg1.Text.ToString().ToUpper().Trim();
                    string strSym2 = cmbSymbolLeg2.Text.ToString().ToUpper().Trim();
                    if (rdbtnBuy.Checked)
                    {
                        newOrdInfo.SetGetBuy_sell = OMSMessagingAPI.Messages.FieldType.BuySellValues.SELL;
                        newOrdInfo2.SetGetBuy_sell = OMSMessagingAPI.Messages.FieldType.BuySellValues.BUY;
                    }
                    else if (rdbtnSell.Checked)
                    {
                        newOrdInfo.SetGetBuy_sell = OMSMessagingAPI.Messages.FieldType.BuySellValues.BUY;
                        newOrdInfo2.SetGetBuy_sell = OMSMessagingAPI.Messages.FieldType.BuySellValues.SELL;
                    }
                    newOrdInfo.SetGetLogin_id = MdiTrading.loginID;
                    newOrdInfo2.SetGetLogin_id = MdiTrading.loginID;
                    newOrdInfo.SetGetExchange = Exchange;
                    newOrdInfo2.SetGetExchange = Exchange;

                    newOrdInfo.SetGetProduct_type = OMSMessagingAPI.Messages.FieldType.ProductTypeValue.FAOINTRADAY;
                    newOrdInfo2.SetGetProduct_type = OMSMessagingAPI.Messages.FieldType.ProductTypeValue.FAOINTRADAY;

                    newOrdInfo.SetGetQty = txtQtyLeg1.Text;
                    newOrdInfo2.SetGetQty = txtQtyLeg2.Text;

                    decimal priceleg1 = new decimal();
                    decimal.TryParse(txtPriceLeg1.Text, out priceleg1);
                    newOrdInfo.SetGetSpreadPrice = priceleg1;

                    decimal priceleg2 = new decimal();
                    decimal.TryParse(txtPriceLeg2.Text, out priceleg2);
                    newOrdInfo2.SetGetSpreadPrice = priceleg2;

                    newOrdInfo.SetGetPrice_cond = "LMT";
                    newOrdInfo2.SetGetPrice_cond = "LMT";

                    newOrdInfo.SetGetLookup_symbol = cmbSymbolLeg1.Text.ToString().ToUpper().Trim();
                    newOrdInfo2.SetGetLookup_symbol = cmbSymbolLeg2.Text.ToString().ToUpper().Trim();

                    newOrdInfo.SetGetOrdering_client_id = txtClientIdLeg1.Text.Trim();
                    newOrdInfo2.SetGetOrdering_client_id = txtClientIdLeg2.Text.Trim();

                    if (Int32.Parse(MdiTrading.UserDetails.SetGetRoleID) >= 60)
                    {
                        newOrdInfo.SetGetChannel = OMSMessagingAPI.Messages.FieldType.ChannelValue.FLIP_THICK_TRD;
                        newOrdInfo2.SetGetChannel = OMSMessagingAPI.Messages.FieldType.ChannelValue.FLIP_THICK_TRD;
                    }
                    else
                    {
                        newOrdInfo.SetGetChannel = OMSMessagingAPI.Messages.FieldType.ChannelValue.FLIP_CC;
                        newOrdInfo2.SetGetChannel = OMSMessagingAPI.Messages.FieldType.ChannelValue.FLIP_CC;
                    }

                    # region FO related
                    newOrdInfo.SetGetSegment = OMSMessagingAPI.Messages.FieldType.SegmentValue.FO;
                    newOrdInfo2.SetGetSegment = OMSMessagingAPI.Messages.FieldType.SegmentValue.FO;

                    newOrdInfo.SetGetLegNo = 1;
                    newOrdInfo2.SetGetLegNo = 2;


                    newOrdInfo.SetGetInstType = cmbInsttypeLeg1.Text.Trim();
                    newOrdInfo2.SetGetInstType = cmbInsttypeLeg2.Text.Trim();

                    String strSymbol = cmbSymbolLeg1.Text.ToString().ToUpper().Trim();
                    String strSymbol2 = cmbSymbolLeg2.Text.ToString().ToUpper().Trim();
                    String strInsttype = cmbInsttypeLeg1.Text.Trim();
                    String strInsttype2 = cmbInsttypeLeg2.Text.Trim();

                    newOrdInfo.SetGetExpDate = Convert.ToDateTime(cmbDateLeg1.Text.ToString().Trim()).Date.ToString();
                    newOrdInfo2.SetGetExpDate = Convert.ToDateTime(cmbDateLeg2.Text.ToString().Trim()).Date.ToString();

                    string strExpDate = cmbDateLeg1.Text.ToString().Trim();
                    string strExpDate2 = cmbDateLeg2.Text.ToString().Trim();

                    newOrdInfo.SetGetOrderSubType = OMSMessagingAPI.Messages.FieldType.OrderSubTypeValue.SPREAD;
                    newOrdInfo2.SetGetOrderSubType = OMSMessagingAPI.Messages.FieldType.OrderSubTypeValue.SPREAD;

                    if (m_ModifyOrder == false)
                    {
                        newOrdInfo.SetGetOrder_type = OMSMessagingAPI.Messages.FieldType.OrderTypeValue.SPREAD_NEW_ORDER;
                        newOrdInfo2.SetGetOrder_type = OMSMessagingAPI.Messages.FieldType.OrderTypeValue.SPREAD_NEW_ORDER;
                    }
                    else
                    {
                        newOrdInfo.SetGetOrder_type = OMSMessagingAPI.Messages.FieldType.OrderTypeValue.SPREAD_MODIFY_ORDER;
                        newOrdInfo2.SetGetOrder_type = OMSMessagingAPI.Messages.FieldType.OrderTypeValue.SPREAD_MODIFY_ORDER;
                    }


                    newOrdInfo.SetGetSpreadScripCode = this.SpreadScripCode1[0].ToString();
                    newOrdInfo2.SetGetSpreadScripCode = this.SpreadScripCode1[1].ToString();


                    if (cmbInsttypeLeg1.SelectedItem.ToString().StartsWith("OPT"))
                    {
                        newOrdInfo.SetGetStrikePrice = cmbStrikeLeg1.Text.ToString().Trim();
                        strikePrice = cmbStrikeLeg1.Text.ToString().Trim();
                    }
                    else
                    {
                        newOrdInfo.SetGetStrikePrice = 0;
                        strikePrice = "";
                    }
                    if (cmbInsttypeLeg2.SelectedItem.ToString().StartsWith("OPT"))
                    {
                        newOrdInfo2.SetGetStrikePrice = cmbStrikeLeg2.Text.ToString().Trim();
                        String strstrikePrice = cmbStrikeLeg2.Text.ToString().Trim();
                    }
                    else
                    {
                        newOrdInfo2.SetGetStrikePrice = 0;
                    }

                    if (cmbInsttypeLeg1.SelectedItem.ToString().StartsWith("OPT"))
                    {
                        newOrdInfo.SetGetCallPut = cmbOptTypeLeg1.Text.ToString().Trim().Substring(0, 1);
                        newOrdInfo.SetGetStyle = cmbOptTypeLeg1.Text.ToString().Trim().Substring(1, 1);
                        OptionType = cmbOptTypeLeg1.Text.ToString().Trim();
                    }
                    else
                    {
                        newOrdInfo.SetGetCallPut = "";
                        newOrdInfo.SetGetStyle = "";
                        OptionType = "";
                    }
                    if (cmbInsttypeLeg2.SelectedItem.ToString().StartsWith("OPT"))
                    {
                        newOrdInfo2.SetGetCallPut = cmbOptTypeLeg2.Text.ToString().Trim().Substring(0, 1);
                        newOrdInfo2.SetGetStyle = cmbOptTypeLeg2.Text.ToString().Trim().Substring(1, 1);
                        String strOpttype = cmbOptTypeLeg2.Text.ToString().Trim();
                    }
                    else
                    {
                        newOrdInfo2.SetGetCallPut = "";
                        newOrdInfo2.SetGetStyle = "";
                    }
                    newOrdInfo.SetGetTime_cond = "DAY";
                    newOrdInfo2.SetGetTime_cond = "DAY";
                    #endregion

                    SelectedSymbol a_sym = new SelectedSymbol();
                    a_sym.strExchange = Exchange;
                    a_sym.strSymbol = strSymbol;
                    a_sym.strInstType = strInsttype;
                    a_sym.strExpDate = strExpDate;
                    a_sym.strStrike = strikePrice;
                    a_sym.strOptType = OptionType;
                    newOrdInfo.SetGetScripCode = a_ExgHelper.GetScripCode(a_sym);
                    newOrdInfo2.SetGetScripCode = String.Empty;
                }
                else
                {
                    MessageBox.Show(strMsg, MdiTrading.resources.GetString("message29"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                }
                return bOk;
            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region " Validattion Events "
        /// <summary>
        /// To Allow Only Digits in the Price textBox, Tick only supports Digits
        /// </summary>
        /// <param name="sender">default parameter</param>
        /// <param name="e">default parameter</param>
        private void CheckPricevalue(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            TextBox current = (TextBox)sender;
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                if (!e.KeyChar.Equals('.') && !e.KeyChar.Equals('-'))
                {
                    e.Handled = true;
                }
            }
            if (current.Text.Contains("-") && !char.IsControl(e.KeyChar))
            {
                if (e.KeyChar.Equals('-'))
                {
                    e.Handled = true;
                }
            }

            if (current.Text.Contains(".") && !char.IsControl(e.KeyChar))
            {
                if (e.KeyChar.Equals('.'))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (current.Text.Contains("-") && !char.IsControl(e.KeyChar))
            {
                if (e.KeyChar.Equals('-'))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (current.Text.Length > 6 && !char.IsControl(e.KeyChar))
            {
                if (!e.KeyChar.Equals('.')) e.Handled = true;
            }
        }
        /// <summary>
        /// To Allow two digits after the decimal point in Price textBox
        /// </summary>
        /// <param name="sender">default parameter</param>
        /// <param name="e">default parameter</param>
        private void OnPrice_KeyUp(object sender, KeyEventArgs e)
        {
            TextBox current = (TextBox)sender;
            if (current.Text.Contains("."))
            {
                string[] prc = current.Text.Split('.');
                if (prc[1].Length > 4)
                {
                    current.Text = prc[0] + "." + prc[1].Remove(4);
                    current.SelectionStart = current.Text.Length;
                }
            }
        }
        /// <summary>
        /// To Change the Price of the Spead order with the help of Tick size
        /// </summary>
        /// <param name="sender">default parameter</param>
        /// <param name="e">default parameter</param>
        private void OnPrice_KeyDown(object sender, KeyEventArgs e)
        {
            TextBox current = (TextBox)sender;
            try
            {
                if (!current.Text.Equals("") && !current.Text.Equals(".") && !current.Text.Equals("-"))
                {
                    LoadTickSize();

                    double nprice = double.Parse(current.Text.ToString());
                    if (e.KeyCode == Keys.Up)
                    {
                        if (nprice < 9.99999999E+06)
                        {
                            nprice = nprice + TICK_SIZE;
                            current.Text = nprice.ToString("0.0000");
                            current.SelectionStart = current.TextLength;
                            e.Handled = true;
                        }
                    }
                    else if (e.KeyCode == Keys.Down)
                    {
                        nprice = nprice - TICK_SIZE;
                        current.Text = nprice.ToString("0.0000");
                        current.SelectionStart = current.TextLength;
                    }
                }
            }
            catch (FormatException)
            {
                MessageBox.Show(MdiTrading.resources.GetString("message178"), MdiTrading.resources.GetString("message177"), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                current.Focus();
            }
        }
        /// <summary>
        /// To Show 4 decimal points in  Price textBox
        /// </summary>
        /// <param name="sender">default parameter</param>
        /// <param name="e">default parameter</param>
        private void txtPrice_Leave(object sender, EventArgs e)
        {
            TextBox current = (TextBox)sender;
            try
            {
                if (!current.Text.Equals(""))
                {
                    Double nResult = Double.Parse(current.Text.ToString().Trim());
                    current.Text = nResult.ToString("0.0000");
                }
                else
                {
                    current.Text = "0.0000";
                }
            }
            catch (FormatException)
            {
                MessageBox.Show(MdiTrading.resources.GetString("message178"), MdiTrading.resources.GetString("message177"), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                current.Focus();
            }
        }
        /// <summary>
        /// To Allow Only Digit in Quantity Text Box
        /// </summary>
        /// <param name="sender">default parameter</param>
        /// <param name="e">default parameter</param>
        private void CheckQtyvalue(object sender, KeyPressEventArgs e)
        {
            TextBox current = (TextBox)sender;
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        #endregion

        #region " Function Events "
        /// <summary>
        /// To Loads the Tick Size of the particular Symbol
        /// </summary>
        private void LoadTickSize()
        {
            SelectedSymbol a_sym = new SelectedSymbol();
            a_sym.strExchange = "NSECD";
            a_sym.strSymbol = cmbSymbolLeg1.Text;
            a_sym.strInstType = cmbInsttypeLeg1.Text;
            a_sym.strExpDate = cmbDateLeg1.Text;
            a_sym.strStrike = cmbStrikeLeg1.Text;
            a_sym.strOptType = cmbOptTypeLeg1.Text;
            TICK_SIZE = a_ExgHelper.GetTickSize(a_sym);

        }
        /// <summary>
        /// To change the symbol in the Symbol ComboBox to Upper case 
        /// </summary>
        /// <param name="sender">default parameter</param>
        /// <param name="e">default parameter</param>
        private void cmbSymbol_TextChanged(object sender, EventArgs e)
        {
            ComboBox current = (ComboBox)sender;
            int _curpos = current.SelectionStart;
            current.Text = current.Text.ToUpper();
            current.SelectionStart = _curpos;
        }
     
        /// <summary>
        /// Event triggered When the client changes a item in the InstrumentTypes combobox
        /// </summary>
        /// <param name="sender">default parameter</param>
        /// <param name="e">default parameter</param>
        private void cmbInstTypeLeg1_SelectionChangeCommitted(object sender, EventArgs e)
        {
            cmbSymbolLeg1.SelectedIndex = -1;
            cmbSymbolLeg1.Items.Clear();
            cmbDateLeg1.SelectedIndex = -1;
            cmbDateLeg1.Items.Clear();
            cmbStrikeLeg1.SelectedIndex = -1;
            cmbStrikeLeg1.Items.Clear();
            cmbOptTypeLeg1.SelectedIndex = -1;
            cmbOptTypeLeg1.Items.Clear();
            if (cmbInsttypeLeg1.SelectedItem.ToString().StartsWith("OPT"))
            {
                cmbOptTypeLeg1.Items.Add("CE");
                cmbOptTypeLeg1.Items.Add("PE");
            }
            if (cmbInsttypeLeg1.SelectedItem != null)
            {
                this.LoadSymbol();
                cmbOptTypeLeg1.SelectedIndex = -1;
            }
        }
        /// <summary>
        /// Event triggered When the client changes a item in the instrumenttype leg2 combobox
        /// </summary>
        /// <param name="sender">default parameter</param>
        /// <param name="e">default parameter</param>
        private void cmbInstTypeLeg2_SelectionChangeCommitted(object sender, EventArgs e)
        {
            cmbSymbolLeg2.SelectedIndex = -1;
            cmbSymbolLeg2.Items.Clear();
            cmbDateLeg2.SelectedIndex = -1;
            cmbDateLeg2.Items.Clear();
            cmbStrikeLeg2.SelectedIndex = -1;
            cmbStrikeLeg2.Items.Clear();
            cmbOptTypeLeg2.SelectedIndex = -1;
            cmbOptTypeLeg2.Items.Clear();
            if (cmbInsttypeLeg2.SelectedItem.ToString().StartsWith("OPT"))
            {
                cmbOptTypeLeg2.Items.Add("CE");
                cmbOptTypeLeg2.Items.Add("PE");
            }
            if (cmbInsttypeLeg2.SelectedItem != null)
            {
                this.loadSymbolLeg2();
                cmbOptTypeLeg2.SelectedIndex = -1;
            }
        }
        /// <summary>
        /// Event triggered When the client changes a item in the symboltype  combobox
        /// </summary>
        /// <param name="sender">default parameter</param>
        /// <param name="e">default parameter</param>
        private void cmbSymbolLeg1_SelectionChangeCommitted(object sender, EventArgs e)
        {

            cmbDateLeg1.SelectedIndex = -1;
            cmbDateLeg1.Items.Clear();
            cmbStrikeLeg1.SelectedIndex = -1;
            cmbStrikeLeg1.Items.Clear();
            cmbOptTypeLeg1.SelectedIndex = -1;
            if (cmbInsttypeLeg1.SelectedItem != null && cmbSymbolLeg1.SelectedItem != null)
            {
                this.LoadDates();
            }
            txtPriceLeg1.Text = "";
        }
        /// <summary>
        /// Event triggered When the client changes a item in the Symbol leg2  combobox
        /// </summary>
        /// <param name="sender">default parameter</param>
        /// <param name="e">default parameter</param>
        private void cmbSymbolLeg2_SelectionChangeCommitted(object sender, EventArgs e)
        {
            cmbDateLeg2.SelectedIndex = -1;
            cmbDateLeg2.Items.Clear();
            cmbStrikeLeg2.SelectedIndex = -1;
            cmbStrikeLeg2.Items.Clear();
            cmbOptTypeLeg2.SelectedIndex = -1;
            if (cmbInsttypeLeg2.SelectedItem != null && cmbSymbolLeg2.SelectedItem != null)
            {
                this.LoadDatesLeg2();
            }
            txtPriceLeg2.Text = "";
        }
        /// <summary>
        /// Event triggered When the client changes a item in the ExpiryDate combobox and to Load Strike Price
        /// </summary>
        /// <param name="sender">default parameter</param>
        /// <param name="e">default parameter</param>
        private void cmbDateLeg1_SelectionChangeCommitted(object sender, EventArgs e)
        {
            cmbStrikeLeg1.SelectedIndex = -1;
            cmbStrikeLeg1.Items.Clear();
            cmbOptTypeLeg1.SelectedIndex = -1;
            if (cmbInsttypeLeg1.SelectedItem != null && cmbSymbolLeg1.SelectedItem != null && cmbInsttypeLeg1.SelectedItem.ToString().StartsWith("OPT"))
            {
                this.LoadStrikePrice();
            }
            txtPriceLeg1.Text = "";
        }
        /// <summary>
        /// Event triggered When the client changes a item in the ExpiryDate leg2 combobox and to Load Strike Price
        /// </summary>
        /// <param name="sender">default parameter</param>
        /// <param name="e">default parameter</param>
        private void cmbDateLeg2_SelectionChangeCommitted(object sender, EventArgs e)
        {
            cmbStrikeLeg2.SelectedIndex = -1;
            cmbStrikeLeg2.Items.Clear();
            cmbOptTypeLeg2.SelectedIndex = -1;
            if (cmbInsttypeLeg2.SelectedItem != null && cmbSymbolLeg2.SelectedItem != null && cmbInsttypeLeg2.SelectedItem.ToString().StartsWith("OPT"))
            {
                this.LoadStrikePriceLeg2();
            }
            txtPriceLeg2.Text = "";
        }
        #endregion
        #region " Keydown Events"

        private void cmbSymbol_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != System.Windows.Forms.Keys.Escape && e.KeyCode != System.Windows.Forms.Keys.Return && ((ComboBox)sender).Items.Count > 0 && !((ComboBox)sender).DroppedDown)
                ((ComboBox)sender).DroppedDown = true;
            if (e.KeyCode == Keys.Return)
                ((ComboBox)sender).SelectedIndex = ((ComboBox)sender).FindString(((ComboBox)sender).Text);
        }


        private void cmbDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != System.Windows.Forms.Keys.Escape && ((ComboBox)sender).Items.Count > 0 && !((ComboBox)sender).DroppedDown)
                ((ComboBox)sender).DroppedDown = true;
        }

        private void cmbStrike_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != System.Windows.Forms.Keys.Escape && ((ComboBox)sender).Items.Count > 0 && !((ComboBox)sender).DroppedDown && e.KeyCode != System.Windows.Forms.Keys.Return)
                ((ComboBox)sender).DroppedDown = true;
        }

        private void cmbSymbolLeg1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbSymbolLeg1.SelectedItem != null && !cmbSymbolLeg1.SelectedItem.Equals(""))
            {
                cmbSymbolLeg1_SelectionChangeCommitted(sender, e);
            }
        }

        private void cmbSymbolLeg2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbSymbolLeg2.SelectedItem != null && !cmbSymbolLeg2.SelectedItem.Equals(""))
            {
                cmbSymbolLeg2_SelectionChangeCommitted(sender, e);
            }
        }

        private void cmbInstType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != System.Windows.Forms.Keys.Escape && ((ComboBox)sender).Items.Count > 0 && !((ComboBox)sender).DroppedDown && e.KeyCode != System.Windows.Forms.Keys.Return)
                ((ComboBox)sender).DroppedDown = true;
        }


        private void cmbInstTypeLeg1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbInsttypeLeg1.SelectedItem != null)
            {
                if (cmbInsttypeLeg1.SelectedItem.ToString().StartsWith("OPT"))
                {
                    cmbOptTypeLeg1.SelectedIndex = -1;
                    cmbOptTypeLeg1.Items.Clear();
                    cmbOptTypeLeg1.Items.Add("CE");
                    cmbOptTypeLeg1.Items.Add("PE");
                    LoadSymbol();
                    LoadDates();
                    LoadStrikePrice();
                    cmbOptTypeLeg1.SelectedIndex = -1;
                }
                else if (cmbInsttypeLeg1.SelectedItem.ToString().StartsWith("FUT"))
                {
                    cmbStrikeLeg1.Items.Clear();
                    cmbStrikeLeg1.Text = "";
                    cmbOptTypeLeg1.Items.Clear();
                    cmbOptTypeLeg1.Text = "";
                    LoadSymbol();
                    LoadDates();
                }
                txtPriceLeg1.Text = "";
            }
        }

        private void cmbInstTypeLeg2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbInsttypeLeg2.SelectedItem != null)
            {
                if (cmbInsttypeLeg2.SelectedItem.ToString().StartsWith("OPT"))
                {
                    cmbOptTypeLeg2.SelectedIndex = -1;
                    cmbOptTypeLeg2.Items.Clear();
                    cmbOptTypeLeg2.Items.Add("CE");
                    cmbOptTypeLeg2.Items.Add("PE");
                    loadSymbolLeg2();
                    LoadDatesLeg2();
                    LoadStrikePriceLeg2();
                    cmbOptTypeLeg2.SelectedIndex = -1;
                }
                else if (cmbInsttypeLeg2.SelectedItem.ToString().StartsWith("FUT"))
                {
                    cmbStrikeLeg2.Items.Clear();
                    cmbStrikeLeg2.Text = "";
                    cmbOptTypeLeg2.Items.Clear();
                    cmbOptTypeLeg2.Text = "";
                    loadSymbolLeg2();
                    LoadDatesLeg2();
                }
                txtPriceLeg2.Text = "";
            }
        }

        private void cmbDateLeg1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbDateLeg1.SelectedItem != null && !cmbDateLeg1.SelectedItem.Equals(""))
            {
                cmbDateLeg1_SelectionChangeCommitted(sender, e);
            }
            if (cmbInsttypeLeg1.SelectedItem.ToString().StartsWith("FUT"))
            {
                Stopsubscribe();
                StartSubscribe();
            }
        }

        private void cmbDateLeg2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbDateLeg2.SelectedItem != null && !cmbDateLeg2.SelectedItem.Equals(""))
            {
                cmbDateLeg2_SelectionChangeCommitted(sender, e);
            }
            if (cmbInsttypeLeg2.SelectedItem.ToString().StartsWith("FUT"))
            {
                Stopsubscribe();
                StartSubscribe();
            }
        }

        private void cmbOptTypeLeg1_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtPriceLeg1.Text = "";
            if (cmbInsttypeLeg1.SelectedItem.ToString().StartsWith("OPT"))
            {
                Stopsubscribe();
                StartSubscribe();
            }
        }

        private void cmbOptTypeLeg2_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtPriceLeg2.Text = "";
            if (cmbInsttypeLeg2.SelectedItem.ToString().StartsWith("OPT"))
            {
                Stopsubscribe();
                StartSubscribe();
            }
        }

        private void cmbStrikeLeg1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbInsttypeLeg1.SelectedItem.ToString().StartsWith("OPT"))
            {
                Stopsubscribe();
                StartSubscribe();
            }
        }

        private void cmbStrikeLeg2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbInsttypeLeg2.SelectedItem.ToString().StartsWith("OPT"))
            {
                Stopsubscribe();
                StartSubscribe();
            }
        }
        private void FOSpreadOrder_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = true;
            btnClose_Click(null, null);
        }
        #endregion

        private void cmbSymbol_KeyPress(object sender, KeyPressEventArgs e)
        {
            ComboBox current = (ComboBox)sender;
            if (e.KeyChar == '+' || e.KeyChar == '-')
            {
                e.Handled = true;
            }
        }
        private void txtClientId_Enter(object sender, EventArgs e)
        {
            txtClientIdLeg1.Select(DealerLoc.Length, 0);
        }

        private void setQtyLotFocus()
        {
            txtQtyLeg1.Focus();
            txtQtyLeg1.SelectAll();
        }

        private void txtClientId_Leave(object sender, EventArgs e)
        {
            if (!txtClientIdLeg1.Text.Trim().Equals(""))
            {
                if (ClientDetails.ClientDtl != null)
                {
                    if (MdiTrading.UserDetails.GetRoleID() == 50 || MdiTrading.UserDetails.GetRoleID() == 40)
                    {
                        TradeCodes traderCodes = new TradeCodes();
                        TradeName = traderCodes.GetTradeName(txtClientIdLeg1.Text.Trim());
                        this.Text = "FOSPREAD".PadRight(90) + TradeName;
                    }
                }
            }
        }

        #region Streaming Quote
        public void StartSubscribe()
        {
            try
            {
                RecCiRecord = new CiRecord();
                recUpd = new RecordUpdater();
                RecCiRecord.p_Exchange = "NSECD";
                subscribe = false;
                RecCiRecord.p_expDate = cmbDateLeg1.Text;
                RecCiRecord.p_instType = cmbInsttypeLeg1.Text;
                RecCiRecord.p_strName = cmbSymbolLeg1.Text;
                RecCiRecord.p_strikePrice = cmbStrikeLeg1.Text;
                RecCiRecord.p_optType = cmbOptTypeLeg1.Text;
                a_ExgHelper = MdiTrading.CurrentExchanges[RecCiRecord.p_Exchange];
                a_ExgHelper.GetRIC(ref RecCiRecord, "FD");
                RecCiRecord.LoadFIDs(MdiTrading.WatchFid);
                RecCiRecord.setVenueDisplayFormat = a_ExgHelper.SetGetPrecision;
                RecCiRecord.SetFieldDisplayFormat();
                RecCiRecord.SetDisplayForm(this);
                recUpd.ListenSubject = RecCiRecord.p_RIC;
                recUpd.RemoveSubject = RecCiRecord.p_RIC;
                recUpd.SetDisplayRecord(ref RecCiRecord);
                recUpd.Subscribe();
                subscribe = true;

            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, ex.ToString());
            }
        }

        private double lastTradePrice = 0;
        private bool subscribe = false;

        public override void UpdateWatch(CiRecord rec)
        {
            try
            {
                if (!IsDisposed)
                {
                    DoUpdateDelegate up = new DoUpdateDelegate(DoUpdate);
                    BeginInvoke(up, rec);
                }
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Order form data updation error");
            }
        }

        private delegate void DoUpdateDelegate(CiRecord a_rec);

        public void DoUpdate(CiRecord a_rec)
        {
            try
            {
                double.TryParse(a_rec.GetFieldByFid(10).p_Data.ToString(), out lastTradePrice);
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Update Data : " + ex.ToString());
            }
        }

        public void Stopsubscribe()
        {
            if (recUpd != null)
            {
                if (subscribe)
                {
                    recUpd.UnSubscribe();
                    lastTradePrice = 0;
                }
                if (RecCiRecord != null)
                {
                    RecCiRecord.ResetContent();
                }
            }
        }
        #endregion


        private void txtLot_KeyDown(object sender, KeyEventArgs e)
        {
            TextBox current = (TextBox)sender;
            long nquant = 0;
            long.TryParse(txtQtyLeg1.Text.ToString(), out nquant);
            long nLot = 0;
            long.TryParse(LotZize, out nLot);
            try
            {
                if (!current.Text.Equals("") && nLot > 0)
                {
                    nquant = actQty * nLot;
                    if (e.KeyCode == Keys.Up)
                    {
                        nquant = nquant + actQty;
                        nLot = nLot + 1;
                        txtQtyLeg1.Text = nquant.ToString();
                        LotZize = nLot.ToString();
                        current.SelectionStart = current.TextLength;
                        e.Handled = true;
                    }
                    else if (e.KeyCode == Keys.Down)
                    {
                        if (nLot > 1)
                        {
                            nquant = nquant - actQty;
                            nLot = nLot - 1;
                            txtQtyLeg1.Text = nquant.ToString();
                            LotZize = nLot.ToString();
                            current.SelectionStart = current.TextLength;
                        }
                    }
                }
            }
            catch (FormatException)
            {
                MessageBox.Show(MdiTrading.resources.GetString("message178"), MdiTrading.resources.GetString("message177"), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                current.Focus();
            }
        }

        private void txtQtyLeg1_TextChanged(object sender, EventArgs e)
        {
            txtQtyLeg2.Text = txtQtyLeg1.Text;
        }

        private void txtPriceLeg1_TextChanged(object sender, EventArgs e)
        {
            txtPriceLeg2.Text = txtPriceLeg1.Text;
        }

        private void txtClientIdLeg1_TextChanged(object sender, EventArgs e)
        {
            txtClientIdLeg2.Text = txtClientIdLeg1.Text;
        }
    }
}
