/*
 * Turns a tool strip into a cascading picker for exchange, symbol, expiry and strike, backed by
 * the lists in AutoSearchSymbols. Picking an exchange clears the three fields below it and raises
 * ExchangeChanged. Entering the symbol box loads that exchange's names as autocomplete. Pressing
 * Enter on a known symbol fills the expiry list if the symbol expires, and for options each chosen
 * expiry loads its strikes. When a choice is complete, SymbolClick is raised and Focusflag records
 * which box SetFocus should return to; GetSymbol then builds the result from the current
 * selections.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace Trading
{
    public class AutoSymbolSerachControl : ToolStrip
    {
        #region User Events
        public event EventHandler SymbolClick;
        public event EventHandler EscapeClick;
        public event EventHandler ExchangeChanged;
        #endregion

        #region Private Members
        /// <summary>
        /// Each box is read by index or text in the handlers below, so the venue index must stay in
        /// step with AutoSearchSymbols' venue order.
        /// </summary>
        private ToolStripComboBox venues = new ToolStripComboBox();
        private ToolStripTextBox symbol = new ToolStripTextBox();
        private ToolStripComboBox expiry = new ToolStripComboBox();
        private ToolStripComboBox strike = new ToolStripComboBox();

        private int selectedindex = -1;
        private string prevsym = "";
        private string prevstrike = "";
        /// <summary>
        /// Holds "S", "ED" or "SP" for the symbol, expiry or strike box, set just before
        /// SymbolClick and read by SetFocus.
        /// </summary>
        private string Focusflag = "S";
        #endregion

        #region Constructor
        public AutoSymbolSerachControl()
        {

            GripStyle = ToolStripGripStyle.Hidden;
            Dock = DockStyle.Top;



            ToolStripLabel vLabel = new ToolStripLabel("Exchange");
            vLabel.ForeColor = Color.Black;
            Items.Add(vLabel);

            venues.ComboBox.Width = 70;
            venues.AutoCompleteMode = AutoCompleteMode.Append;
            venues.AutoCompleteSource = AutoCompleteSource.ListItems;
            Items.Add(venues);
            // The item order here must match AutoSearchSymbols.Venuenames, because venues_Leave
            // and SetValues turn a name from that list into an index of this combo.
            venues.Items.AddRange(AutoSearchSymbols.VenuesList);

            //Add Symbol Box
            addSymbolBox();

            venues.SelectedIndexChanged += new EventHandler(venues_SelectedIndexChanged);
            venues.Leave += new EventHandler(venues_Leave);
            venues.KeyDown+=new KeyEventHandler(venues_KeyDown);

            //Default Select
            venues.SelectedIndex = 0;
        }

        void venues_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // These keys close the list and skip the reopen below; any other key opens the
            // dropdown so the typed text can be matched.
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab || e.KeyCode == Keys.Escape)
            {
                venues.DroppedDown = false;
                return;
            }
            if (venues.Items.Count > 0 && !venues.DroppedDown)
            {
                venues.DroppedDown = true;
            }
        }

        void venues_Leave(System.Object sender, System.EventArgs e)
        {
            // Upper-cases the typed text so it can match Venuenames, then uses the found position
            // as the combo index.
            string name = venues.Text.ToUpper();
            int indx = AutoSearchSymbols.Venuenames.IndexOf(name);
            if (indx < 0)
            {
                // An exchange name not in the list pulls focus back, so the user cannot leave the
                // box until the name is known.
                venues.Focus();
                return;
            }
            venues.SelectedIndex=indx;
            venues.DroppedDown = false;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                // The key is still passed on to the base, so Escape is reported and not consumed.
                if (this.EscapeClick != null)
                    this.EscapeClick(this, EventArgs.Empty);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void addSymbolBox()
        {
            //Symbol
            ToolStripLabel vLabel = new ToolStripLabel("Symbol");
            vLabel.ForeColor = Color.Black;
            Items.Add(vLabel);

            symbol.TextBox.Width = 150;
            // Text is forced to upper case, and the Contains checks below match exactly, so the
            // names in the custom source must be upper case too.
            symbol.CharacterCasing = CharacterCasing.Upper;
            symbol.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            symbol.AutoCompleteSource = AutoCompleteSource.CustomSource;
            symbol.AutoCompleteCustomSource = new AutoCompleteStringCollection();
            Items.Add(symbol);

            symbol.Enter += new EventHandler(symbol_Enter);
            symbol.Leave += new EventHandler(symbol_Leave);
            symbol.KeyUp += new KeyEventHandler(symbol_KeyUp);

            //Expiry
            ToolStripLabel eLabel = new ToolStripLabel("Expiry");
            eLabel.ForeColor = Color.Black;
            Items.Add(eLabel);

            expiry.ComboBox.Width = 80;
            expiry.ComboBox.SelectionChangeCommitted += new EventHandler(expiry_SelectionChangeCommitted);
            // Entering the box runs the same code as committing a choice: for an option it reloads
            // strikes for the shown expiry, and otherwise it raises SymbolClick at once.
            expiry.ComboBox.Enter += new EventHandler(expiry_SelectionChangeCommitted);
            expiry.ComboBox.KeyUp += new KeyEventHandler(expiry_KeyUp);
            Items.Add(expiry);

            //Strike
            ToolStripLabel sLabel = new ToolStripLabel("Strike");
            sLabel.ForeColor = Color.Black;
            Items.Add(sLabel);

            strike.ComboBox.Width = 95;
            strike.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            strike.AutoCompleteSource = AutoCompleteSource.ListItems;
            Items.Add(strike);
            strike.Enter += new EventHandler(strike_Enter);
            strike.KeyUp += new KeyEventHandler(strike_KeyUp);
            strike.ComboBox.SelectionChangeCommitted += new EventHandler(strike_SelectionChangeCommitted);
        }

        private void strike_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return)
                return;
            Focusflag = "SP";
            if (this.SymbolClick != null)
                this.SymbolClick(this, EventArgs.Empty);
        }

        void symbol_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return)
                return;
            string sym = symbol.Text;
            // Only a name in the exchange's autocomplete list is accepted; otherwise Enter does
            // nothing and focus stays here.
            if (!symbol.AutoCompleteCustomSource.Contains(sym))
                return;

            VenueList lst = AutoSearchSymbols.VenueList(venues.SelectedIndex);
            if (lst[sym].Expires())
            {
                expiry.Enabled = true;
                expiry.Items.Clear();
                expiry.Items.AddRange(lst[sym].ExpiryList());
                // The first expiry is preselected; a new symbol also clears any strikes left from
                // the last one.
                expiry.SelectedIndex = 0;
                if (!lst[sym].IsOption())
                {
                    strike.Text = "";
                    strike.Items.Clear();
                    strike.Enabled = false;
                }
                else
                {
                    strike.Enabled = true;
                    strike.Items.Clear();
                    strike.Text = "";
                }

                expiry.Focus();
            }
            else
            {
                expiry.Items.Clear();
                expiry.Text = "";
                expiry.Enabled = false;
                // A symbol with no expiry is complete on its own, so the choice is reported right
                // away.
                Focusflag = "S";
                if (this.SymbolClick != null)
                    this.SymbolClick(this, EventArgs.Empty);
            }
        }

        void expiry_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return)
                return;
            string sym = symbol.Text;
            VenueList lst = AutoSearchSymbols.VenueList(venues.SelectedIndex);


            // Unlike the commit handler, this does not first check the symbol against the
            // autocomplete list.
            if (lst[sym].IsOption())
            {
                // This overload returns the strike strings for the symbol and the expiry at this
                // index of the expiry list.
                string[] strikes = AutoSearchSymbols.SearchList(venues.SelectedIndex, sym, expiry.SelectedIndex);
                strike.Enabled = true;
                strike.Items.Clear();
                strike.Items.AddRange(strikes);
                strike.SelectedIndex = 0;
                strike.Focus();
            }
            else
            {
                Focusflag = "ED";
                if (this.SymbolClick != null)
                    this.SymbolClick(this, EventArgs.Empty);
            }
        }

        void expiry_SelectionChangeCommitted(object sender, EventArgs e)
        {
            string sym = symbol.Text;
            if (!symbol.AutoCompleteCustomSource.Contains(sym))
                return;
            VenueList lst = AutoSearchSymbols.VenueList(venues.SelectedIndex);
            if (lst[sym].IsOption())
            {
                string[] strikes = AutoSearchSymbols.SearchList(venues.SelectedIndex, sym, expiry.SelectedIndex);
                strike.Enabled = true;
                strike.Items.Clear();
                strike.Items.AddRange(strikes);
                strike.SelectedIndex = 0;
            }
            else
            {
                Focusflag = "ED";
                if (this.SymbolClick != null)
                    this.SymbolClick(this, EventArgs.Empty);
            }
        }

        void strike_SelectionChangeCommitted(object sender, EventArgs e)
        {
            Focusflag = "SP";
            if (this.SymbolClick != null)
                this.SymbolClick(this, EventArgs.Empty);
        }

        void symbol_Leave(object sender, EventArgs e)
        {
            // This only enables the boxes; the expiry list is filled when Enter is pressed in
            // symbol_KeyUp.
            prevsym = symbol.Text;
            selectedindex = venues.SelectedIndex;
            string sym = symbol.Text;
            if (!symbol.AutoCompleteCustomSource.Contains(sym))
                return;

            VenueList lst = AutoSearchSymbols.VenueList(venues.SelectedIndex);
            if (lst[sym].Expires())
            {
                expiry.Enabled = true;
                if (!lst[sym].IsOption())
                {
                    strike.Text = "";
                    strike.Items.Clear();
                    strike.Enabled = false;
                }
            }
        }

        void symbol_Enter(object sender, EventArgs e)
        {
            int selected = venues.SelectedIndex;
            if (selected < 0) return;

            AutoCompleteStringCollection MyCollection = symbol.AutoCompleteCustomSource;
            MyCollection.Clear();
            // The list is rebuilt on each entry, so it always matches the current exchange.
            MyCollection.AddRange(AutoSearchSymbols.SearchList(selected));
        }

        void strike_Enter(object sender, EventArgs e)
        {
        }

        void venues_SelectedIndexChanged(object sender, EventArgs e)
        {
            int selected = venues.SelectedIndex;
            // Skipped when nothing is selected, so clearing the combo does not wipe the other
            // fields.
            if (selected < 0) return;

            symbol.Text = "";
            expiry.Items.Clear();
            expiry.Text = "";
            expiry.Enabled = false;
            strike.Items.Clear();
            strike.Text = "";
            strike.Enabled = false;

            if (this.ExchangeChanged != null)
                this.ExchangeChanged(this, EventArgs.Empty);
        } 
        #endregion

        #region Public Methods
        public bool IsValid()
        {
            // A symbol counts as valid only if its text is in the autocomplete list that
            // symbol_Enter or SetValues last loaded.
            bool ret = symbol.AutoCompleteCustomSource.Contains(symbol.Text);

            return ret;
        }
        public int GetVenue()
        {
            return venues.SelectedIndex;
        }

        public string GetVenueName()
        {
            return venues.Text;
        }

        public string GetSymname()
        {
            return symbol.Text;
        }

        public string GetStrikePrice()
        {
            return strike.Text;
        }

        public void SetValues(AutoSearchSymbol sym)
        {
            int idx = AutoSearchSymbols.Venuenames.IndexOf(sym.Venue);
            if (idx < 0) return;

            // The change handler runs only if the index actually changes, clearing the fields and
            // raising ExchangeChanged; the code below fills them again.
            venues.SelectedIndex = idx;
            AutoCompleteStringCollection MyCollection = symbol.AutoCompleteCustomSource;
            MyCollection.Clear();
            MyCollection.AddRange(AutoSearchSymbols.SearchList(idx));


            symbol.Text = sym.GetName();
            VenueListItem lst = AutoSearchSymbols.VenueList(idx)[sym.GetName()];

            if (lst.Expires())
            {
                expiry.Items.Clear();
                expiry.Items.AddRange(lst.ExpiryList());
                expiry.SelectedItem = sym.Expirydate;
                expiry.Enabled = true;
                if (lst.IsOption())
                {
                    string[] strikes = AutoSearchSymbols.SearchList(venues.SelectedIndex, symbol.Text, expiry.SelectedIndex);
                    strike.Enabled = true;
                    strike.Items.Clear();
                    strike.Items.AddRange(strikes);
                    // The strike is matched as text in "0.00" form, e.g. 1500 becomes "1500.00",
                    // so it is only selected when a list item reads exactly that.
                    strike.SelectedItem = Convert.ToDecimal(sym.Strikeprice).ToString("0.00");
                    strike.Focus();
                }
                else
                {
                    strike.Text = "";
                    strike.Items.Clear();
                    strike.Enabled = false;
                }
            }
            else
            {
                expiry.Items.Clear();
                strike.Items.Clear();
                expiry.Enabled = false;
                strike.Enabled = false;
            }

            // Symbol focus comes last, so it overrides the strike focus set above and leaves the
            // symbol text selected.
            symbol.Focus();
            symbol.TextBox.SelectAll();

        }
        public void SetFocus()
        {
            if (Focusflag.Equals("ED"))
                expiry.Focus();
            else if (Focusflag.Equals("SP"))
                strike.Focus();
            else
            {
                symbol.Focus();
                symbol.TextBox.SelectAll();
            }
        }
        public AutoSearchSymbol GetSymbol()
        {
            int selected = venues.SelectedIndex;
            // The indexer uses the symbol text as typed.
            VenueListItem lst = AutoSearchSymbols.VenueList(selected)[symbol.Text];
            if (!lst.Expires())
                return lst.Symbol;
            else if (lst.IsOption())
            {
                if (strike.SelectedItem == null)
                {
                    // A typed strike that is not in the list is turned into a decimal and
                    // reformatted, e.g. "1500.50" becomes "1500.5"; text that is not a number
                    // makes Convert.ToDecimal throw.
                    decimal dec = Convert.ToDecimal(strike.Text);
                    string s = dec.ToString("#.##");
                    return lst.GetSymbol(expiry.SelectedItem.ToString(), s);
                }
                else
                    return lst.GetSymbol(expiry.SelectedItem.ToString(), strike.SelectedItem.ToString());
            }
            else
                return lst.GetSymbol(expiry.SelectedItem.ToString());
        } 
        #endregion
    }
}
