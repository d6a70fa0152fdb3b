/*
 * A Windows Forms dialog where the user picks an exchange and ticks checkboxes to switch on
 * matching filter inputs (scrip code, symbol, series, market lot, issued capital, instrument
 * type). On load it fills the exchange list with "ALL" followed by every key of
 * MdiTrading.CurrentExchanges, then selects the first entry. That selection raises
 * cmbExchange_SelectedIndexChanged, which refills the symbol combo through the selected
 * ExchangeHelper. Each checkbox handler enables or disables its paired input. KeyPreview lets
 * Escape close the form from any control.
 */
using System;
using System.Windows.Forms;

namespace Trading
{
    public class  SecuritiesFilterForm : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblExchange;
        private System.Windows.Forms.ComboBox cmbExchange;
        private System.Windows.Forms.CheckBox chbScripCode;
        private System.Windows.Forms.TextBox txtScripCode;
        private System.Windows.Forms.CheckBox chbSymbol;
        private System.Windows.Forms.TextBox txtSeries;
        private System.Windows.Forms.CheckBox chbSeries;
        private System.Windows.Forms.TextBox txtMarketLot;
        private System.Windows.Forms.CheckBox chbMarketLot;
        private System.Windows.Forms.TextBox txtIssuedCapital;
        private System.Windows.Forms.CheckBox chbIssuedCapital;
        private System.Windows.Forms.CheckBox chbInstType;
        private System.Windows.Forms.TextBox txtListingDate;
        private System.Windows.Forms.CheckBox chbListingDate;
        private System.Windows.Forms.TextBox txtBookClosureDate;
        private System.Windows.Forms.CheckBox chbBookClosureDate;
        private System.Windows.Forms.TextBox txtIndexParticipant;
        private System.Windows.Forms.CheckBox chbIndexParticipant;
        private System.Windows.Forms.ComboBox cmbSymbol;
        private System.Windows.Forms.ComboBox cmbInstType;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TextBox txtSymbol;

        public SecuritiesFilterForm()
        {
            InitializeComponent();
            // Replaces the icon that InitializeComponent loads from resources, so this line must
            // come after that call.
            Icon = MdiTrading.Appl_Ion;
        }

        /// <summary>
        /// The Contains guards keep each exchange name from being listed twice. Selecting index 0
        /// picks "ALL", because it is added first to a list the designer leaves empty. The
        /// selection also raises SelectedIndexChanged, which fills the symbol list.
        /// </summary>
        private void SecuritiesFilterForm_Load(object sender, System.EventArgs e)
        {
            // If exchange items does not contains ALL then add
            if (!cmbExchange.Items.Contains("ALL"))
                cmbExchange.Items.Add("ALL");

            // Add all exchanges in the exchanges hash table to the exchange combobox
            foreach (string strExchange in MdiTrading.CurrentExchanges.Keys)
            {
                if (!cmbExchange.Items.Contains(strExchange))
                    cmbExchange.Items.Add(strExchange);
            }
            // Select first one by default
            cmbExchange.SelectedIndex = 0;
        }

        /// <summary>
        /// Accepts the character codes 48 to 57 ('0' to '9'), plus 8 (Backspace) and 127 (Delete).
        /// For example, '7' is 55 and returns true, while 'a' is 97 and returns false.
        /// </summary>
        public bool NumericNumber(int NO)
        {
            if ((NO >= 48 && NO <= 57) || (NO == 8 || NO == 127))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Each checkbox handler follows this pattern: checking enables the paired input and moves
        /// focus to it, unchecking disables it. The text in the input is kept either way.
        /// </summary>
        private void chbScripCode_CheckedChanged(object sender, System.EventArgs e)
        {
            if (chbScripCode.Checked)
            {
                txtScripCode.Enabled = true;
                txtScripCode.Focus();
            }
            else
                txtScripCode.Enabled = false;
        }

        /// <summary>
        /// Toggles txtSymbol, the visible input. cmbSymbol sits at the same location but is hidden.
        /// </summary>
        private void chbSymbol_CheckedChanged(object sender, System.EventArgs e)
        {
            if (chbSymbol.Checked)
            {
                txtSymbol.Enabled = true;
                txtSymbol.Focus();
            }
            else
                txtSymbol.Enabled = false;
        }

        private void chbSeries_CheckedChanged(object sender, System.EventArgs e)
        {
            if (chbSeries.Checked)
            {
                txtSeries.Enabled = true;
                txtSeries.Focus();
            }
            else
                txtSeries.Enabled = false;
        }

        private void chbMarketLot_CheckedChanged(object sender, System.EventArgs e)
        {
            if (chbMarketLot.Checked)
            {
                txtMarketLot.Enabled = true;
                txtMarketLot.Focus();
            }
            else
                txtMarketLot.Enabled = false;
        }

        private void chbIssuedCapital_CheckedChanged(object sender, System.EventArgs e)
        {
            if (chbIssuedCapital.Checked)
            {
                txtIssuedCapital.Enabled = true;
                txtIssuedCapital.Focus();
            }
            else
                txtIssuedCapital.Enabled = false;
        }

        private void chbInstType_CheckedChanged(object sender, System.EventArgs e)
        {
            if (chbInstType.Checked)
            {
                cmbInstType.Enabled = true;
                cmbInstType.Focus();
            }
            else
                cmbInstType.Enabled = false;
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Fires before the focused control handles the key, because InitializeComponent sets
        /// KeyPreview to true.
        /// </summary>
        private void SecuritiesFilterForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }

        private void cmbExchange_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Clearing first ensures symbols from the previous exchange never remain. When the
            // early return is taken, the list stays empty.
            cmbSymbol.Items.Clear();
            string strExchange = cmbExchange.SelectedItem.ToString();
            ExchangeHelper eHelper;
            if (MdiTrading.CurrentExchanges.ContainsKey(strExchange))
                eHelper = MdiTrading.CurrentExchanges[strExchange];
            else return;

            // Symbols are loaded for a "CM" exchange whose name is not "ALL", or for any "FO"
            // exchange. Every other type leaves the list empty.
            if (eHelper.SetGetExgType.Equals("CM") && !strExchange.Equals("ALL"))
                eHelper.SetAllSymbols(ref cmbSymbol);
            else if (eHelper.SetGetExgType.Equals("FO"))
                eHelper.SetAllSymbols(ref cmbSymbol);
        }

        private void cmbSymbol_TextChanged(object sender, System.EventArgs e)
        {
            ComboBox cmb = (ComboBox)sender;
            // Assigning Text moves the caret, so the position is saved and restored. Typing "a"
            // after "INF" gives "INFA" with the caret still after the A.
            int index = cmb.SelectionStart;
            cmb.Text = cmb.Text.ToUpper();
            cmb.SelectionStart = index;
        }

        private void cmbExchange_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Any key except Escape opens the closed list, provided it has items.
            if (e.KeyCode != Keys.Escape && cmbExchange.Items.Count > 0 && !cmbExchange.DroppedDown)
                cmbExchange.DroppedDown = true;
        }

        private void cmbSymbol_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Escape && cmbSymbol.Items.Count > 0 && !cmbSymbol.DroppedDown)
                cmbSymbol.DroppedDown = true;
            // On Return, selects the first item that starts with the typed text. For example,
            // "INF" selects "INFY". If nothing matches, FindString returns -1 and the selection is
            // cleared.
            if (e.KeyCode == Keys.Return && cmbSymbol.Items.Count > 0)
                cmbSymbol.SelectedIndex = cmbSymbol.FindString(cmbSymbol.Text);
        }

        private void txtScripCode_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Marking the key handled drops the character, so only digits, Backspace and Delete
            // reach the box.
            if (!NumericNumber((int)e.KeyChar))
                e.Handled = true;
        }

        private void txtScripCode_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        private void txtSymbol_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        private void txtSeries_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        private void cmbInstType_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Escape && cmbInstType.Items.Count > 0 && !cmbInstType.DroppedDown)
                cmbInstType.DroppedDown = true;
        }

        private void btnApply_Click(object sender, System.EventArgs e)
        {
            Close();	
        }

        #region Windows Form Designer generated code
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal. The base call always
            // runs.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }


        /// <summary>
        /// Most inputs start disabled so that only their checkboxes can enable them. The Listing
        /// Date, Book Closure Date and Index Participant checkboxes are disabled and have no
        /// handlers, so their inputs stay disabled.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SecuritiesFilterForm));
            this.lblExchange = new System.Windows.Forms.Label();
            this.cmbExchange = new System.Windows.Forms.ComboBox();
            this.chbScripCode = new System.Windows.Forms.CheckBox();
            this.txtScripCode = new System.Windows.Forms.TextBox();
            this.chbSymbol = new System.Windows.Forms.CheckBox();
            this.txtSeries = new System.Windows.Forms.TextBox();
            this.chbSeries = new System.Windows.Forms.CheckBox();
            this.txtMarketLot = new System.Windows.Forms.TextBox();
            this.chbMarketLot = new System.Windows.Forms.CheckBox();
            this.txtIssuedCapital = new System.Windows.Forms.TextBox();
            this.chbIssuedCapital = new System.Windows.Forms.CheckBox();
            this.chbInstType = new System.Windows.Forms.CheckBox();
            this.txtListingDate = new System.Windows.Forms.TextBox();
            this.chbListingDate = new System.Windows.Forms.CheckBox();
            this.txtBookClosureDate = new System.Windows.Forms.TextBox();
            this.chbBookClosureDate = new System.Windows.Forms.CheckBox();
            this.txtIndexParticipant = new System.Windows.Forms.TextBox();
            this.chbIndexParticipant = new System.Windows.Forms.CheckBox();
            this.cmbSymbol = new System.Windows.Forms.ComboBox();
            this.cmbInstType = new System.Windows.Forms.ComboBox();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.txtSymbol = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lblExchange
            // 
            this.lblExchange.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblExchange.Location = new System.Drawing.Point(12, 10);
            this.lblExchange.Name = "lblExchange";
            this.lblExchange.Size = new System.Drawing.Size(128, 13);
            this.lblExchange.TabIndex = 0;
            this.lblExchange.Text = "Exchange Code";
            // 
            // cmbExchange
            // 
            this.cmbExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExchange.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmbExchange.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.cmbExchange.FormattingEnabled = true;
            this.cmbExchange.Location = new System.Drawing.Point(156, 6);
            this.cmbExchange.Name = "cmbExchange";
            this.cmbExchange.Size = new System.Drawing.Size(100, 21);
            this.cmbExchange.TabIndex = 1;
            this.cmbExchange.SelectedIndexChanged += new System.EventHandler(this.cmbExchange_SelectedIndexChanged);
            this.cmbExchange.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbExchange_KeyDown);
            // 
            // chbScripCode
            // 
            this.chbScripCode.AutoSize = true;
            this.chbScripCode.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chbScripCode.Location = new System.Drawing.Point(15, 40);
            this.chbScripCode.Name = "chbScripCode";
            this.chbScripCode.Size = new System.Drawing.Size(75, 17);
            this.chbScripCode.TabIndex = 2;
            this.chbScripCode.Text = "Scrip Code";
            this.chbScripCode.UseVisualStyleBackColor = true;
            this.chbScripCode.CheckedChanged += new System.EventHandler(this.chbScripCode_CheckedChanged);
            // 
            // txtScripCode
            // 
            this.txtScripCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtScripCode.Enabled = false;
            this.txtScripCode.Location = new System.Drawing.Point(156, 38);
            this.txtScripCode.Name = "txtScripCode";
            this.txtScripCode.Size = new System.Drawing.Size(100, 21);
            this.txtScripCode.TabIndex = 3;
            this.txtScripCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtScripCode_KeyDown);
            this.txtScripCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtScripCode_KeyPress);
            // 
            // chbSymbol
            // 
            this.chbSymbol.AutoSize = true;
            this.chbSymbol.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chbSymbol.Location = new System.Drawing.Point(15, 72);
            this.chbSymbol.Name = "chbSymbol";
            this.chbSymbol.Size = new System.Drawing.Size(58, 17);
            this.chbSymbol.TabIndex = 4;
            this.chbSymbol.Text = "Symbol";
            this.chbSymbol.UseVisualStyleBackColor = true;
            this.chbSymbol.CheckedChanged += new System.EventHandler(this.chbSymbol_CheckedChanged);
            // 
            // txtSeries
            // 
            this.txtSeries.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSeries.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSeries.Enabled = false;
            this.txtSeries.Location = new System.Drawing.Point(156, 102);
            this.txtSeries.Name = "txtSeries";
            this.txtSeries.Size = new System.Drawing.Size(100, 21);
            this.txtSeries.TabIndex = 7;
            this.txtSeries.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSeries_KeyDown);
            // 
            // chbSeries
            // 
            this.chbSeries.AutoSize = true;
            this.chbSeries.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chbSeries.Location = new System.Drawing.Point(15, 104);
            this.chbSeries.Name = "chbSeries";
            this.chbSeries.Size = new System.Drawing.Size(53, 17);
            this.chbSeries.TabIndex = 6;
            this.chbSeries.Text = "Series";
            this.chbSeries.UseVisualStyleBackColor = true;
            this.chbSeries.CheckedChanged += new System.EventHandler(this.chbSeries_CheckedChanged);
            // 
            // txtMarketLot
            // 
            this.txtMarketLot.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMarketLot.Enabled = false;
            this.txtMarketLot.Location = new System.Drawing.Point(156, 134);
            this.txtMarketLot.Name = "txtMarketLot";
            this.txtMarketLot.Size = new System.Drawing.Size(100, 21);
            this.txtMarketLot.TabIndex = 9;
            this.txtMarketLot.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSeries_KeyDown);
            // 
            // chbMarketLot
            // 
            this.chbMarketLot.AutoSize = true;
            this.chbMarketLot.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chbMarketLot.Location = new System.Drawing.Point(15, 136);
            this.chbMarketLot.Name = "chbMarketLot";
            this.chbMarketLot.Size = new System.Drawing.Size(75, 17);
            this.chbMarketLot.TabIndex = 8;
            this.chbMarketLot.Text = "Market Lot";
            this.chbMarketLot.UseVisualStyleBackColor = true;
            this.chbMarketLot.CheckedChanged += new System.EventHandler(this.chbMarketLot_CheckedChanged);
            // 
            // txtIssuedCapital
            // 
            this.txtIssuedCapital.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtIssuedCapital.Enabled = false;
            this.txtIssuedCapital.Location = new System.Drawing.Point(156, 166);
            this.txtIssuedCapital.Name = "txtIssuedCapital";
            this.txtIssuedCapital.Size = new System.Drawing.Size(100, 21);
            this.txtIssuedCapital.TabIndex = 11;
            // 
            // chbIssuedCapital
            // 
            this.chbIssuedCapital.AutoSize = true;
            this.chbIssuedCapital.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chbIssuedCapital.Location = new System.Drawing.Point(15, 168);
            this.chbIssuedCapital.Name = "chbIssuedCapital";
            this.chbIssuedCapital.Size = new System.Drawing.Size(125, 17);
            this.chbIssuedCapital.TabIndex = 10;
            this.chbIssuedCapital.Text = "Issued Capital(Lacs.)";
            this.chbIssuedCapital.UseVisualStyleBackColor = true;
            this.chbIssuedCapital.CheckedChanged += new System.EventHandler(this.chbIssuedCapital_CheckedChanged);
            // 
            // chbInstType
            // 
            this.chbInstType.AutoSize = true;
            this.chbInstType.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chbInstType.Location = new System.Drawing.Point(15, 200);
            this.chbInstType.Name = "chbInstType";
            this.chbInstType.Size = new System.Drawing.Size(104, 17);
            this.chbInstType.TabIndex = 12;
            this.chbInstType.Text = "Instrument Type";
            this.chbInstType.UseVisualStyleBackColor = true;
            this.chbInstType.CheckedChanged += new System.EventHandler(this.chbInstType_CheckedChanged);
            // 
            // txtListingDate
            // 
            this.txtListingDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtListingDate.Enabled = false;
            this.txtListingDate.Location = new System.Drawing.Point(156, 230);
            this.txtListingDate.Name = "txtListingDate";
            this.txtListingDate.Size = new System.Drawing.Size(100, 21);
            this.txtListingDate.TabIndex = 15;
            // 
            // chbListingDate
            // 
            this.chbListingDate.AutoSize = true;
            this.chbListingDate.Enabled = false;
            this.chbListingDate.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chbListingDate.Location = new System.Drawing.Point(15, 232);
            this.chbListingDate.Name = "chbListingDate";
            this.chbListingDate.Size = new System.Drawing.Size(80, 17);
            this.chbListingDate.TabIndex = 14;
            this.chbListingDate.Text = "Listing Date";
            this.chbListingDate.UseVisualStyleBackColor = true;
            // 
            // txtBookClosureDate
            // 
            this.txtBookClosureDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBookClosureDate.Enabled = false;
            this.txtBookClosureDate.Location = new System.Drawing.Point(156, 262);
            this.txtBookClosureDate.Name = "txtBookClosureDate";
            this.txtBookClosureDate.Size = new System.Drawing.Size(100, 21);
            this.txtBookClosureDate.TabIndex = 17;
            // 
            // chbBookClosureDate
            // 
            this.chbBookClosureDate.AutoSize = true;
            this.chbBookClosureDate.Enabled = false;
            this.chbBookClosureDate.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chbBookClosureDate.Location = new System.Drawing.Point(15, 264);
            this.chbBookClosureDate.Name = "chbBookClosureDate";
            this.chbBookClosureDate.Size = new System.Drawing.Size(112, 17);
            this.chbBookClosureDate.TabIndex = 16;
            this.chbBookClosureDate.Text = "Book Closure Date";
            this.chbBookClosureDate.UseVisualStyleBackColor = true;
            // 
            // txtIndexParticipant
            // 
            this.txtIndexParticipant.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtIndexParticipant.Enabled = false;
            this.txtIndexParticipant.Location = new System.Drawing.Point(156, 294);
            this.txtIndexParticipant.Name = "txtIndexParticipant";
            this.txtIndexParticipant.Size = new System.Drawing.Size(100, 21);
            this.txtIndexParticipant.TabIndex = 19;
            // 
            // chbIndexParticipant
            // 
            this.chbIndexParticipant.AutoSize = true;
            this.chbIndexParticipant.Enabled = false;
            this.chbIndexParticipant.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chbIndexParticipant.Location = new System.Drawing.Point(15, 296);
            this.chbIndexParticipant.Name = "chbIndexParticipant";
            this.chbIndexParticipant.Size = new System.Drawing.Size(106, 17);
            this.chbIndexParticipant.TabIndex = 18;
            this.chbIndexParticipant.Text = "Index Participant";
            this.chbIndexParticipant.UseVisualStyleBackColor = true;
            // 
            // cmbSymbol
            // 
            this.cmbSymbol.Enabled = false;
            this.cmbSymbol.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmbSymbol.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.cmbSymbol.FormattingEnabled = true;
            this.cmbSymbol.Location = new System.Drawing.Point(156, 70);
            this.cmbSymbol.Name = "cmbSymbol";
            this.cmbSymbol.Size = new System.Drawing.Size(100, 21);
            this.cmbSymbol.TabIndex = 20;
            this.cmbSymbol.Visible = false;
            this.cmbSymbol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbSymbol_KeyDown);
            this.cmbSymbol.TextChanged += new System.EventHandler(this.cmbSymbol_TextChanged);
            // 
            // cmbInstType
            // 
            this.cmbInstType.Enabled = false;
            this.cmbInstType.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmbInstType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.cmbInstType.FormattingEnabled = true;
            this.cmbInstType.Location = new System.Drawing.Point(156, 198);
            this.cmbInstType.Name = "cmbInstType";
            this.cmbInstType.Size = new System.Drawing.Size(100, 21);
            this.cmbInstType.TabIndex = 13;
            this.cmbInstType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbInstType_KeyDown);
            // 
            // btnApply
            // 
            this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnApply.Location = new System.Drawing.Point(107, 331);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(75, 23);
            this.btnApply.TabIndex = 20;
            this.btnApply.Text = "&Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCancel.Location = new System.Drawing.Point(193, 331);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 21;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // txtSymbol
            // 
            this.txtSymbol.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSymbol.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSymbol.Enabled = false;
            this.txtSymbol.Location = new System.Drawing.Point(156, 70);
            this.txtSymbol.Name = "txtSymbol";
            this.txtSymbol.Size = new System.Drawing.Size(100, 21);
            this.txtSymbol.TabIndex = 5;
            this.txtSymbol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSymbol_KeyDown);
            // 
            // SecuritiesFilterForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(281, 367);
            this.Controls.Add(this.txtSymbol);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.cmbInstType);
            this.Controls.Add(this.cmbSymbol);
            this.Controls.Add(this.txtIndexParticipant);
            this.Controls.Add(this.chbIndexParticipant);
            this.Controls.Add(this.txtBookClosureDate);
            this.Controls.Add(this.chbBookClosureDate);
            this.Controls.Add(this.txtListingDate);
            this.Controls.Add(this.chbListingDate);
            this.Controls.Add(this.chbInstType);
            this.Controls.Add(this.txtIssuedCapital);
            this.Controls.Add(this.chbIssuedCapital);
            this.Controls.Add(this.txtMarketLot);
            this.Controls.Add(this.chbMarketLot);
            this.Controls.Add(this.txtSeries);
            this.Controls.Add(this.chbSeries);
            this.Controls.Add(this.chbSymbol);
            this.Controls.Add(this.txtScripCode);
            this.Controls.Add(this.chbScripCode);
            this.Controls.Add(this.cmbExchange);
            this.Controls.Add(this.lblExchange);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SecuritiesFilterForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Securities Filter";
            this.Load += new System.EventHandler(this.SecuritiesFilterForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SecuritiesFilterForm_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
