using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Resources;

namespace Trading
    {
    /// <summary>
    /// This Class Accepts Inputs to the Watch Window
    /// </summary>
    public partial class frmAddSymbols : Form
        {
        #region Member Attributes
        private MagicForm ParentWatch;
        private String Sector;
        public C1.Win.C1FlexGrid.Classic.C1FlexGridClassic FlexGridClass;
        int Row = 0, Column = 0;
        #endregion
        /// <summary>
        /// Initializes a new instance of the <see cref="frmAddSymbols"/> class.
        /// </summary>
        /// <param name="frm">The FRM.</param>
        public frmAddSymbols(Form frm)
            {
            InitializeComponent();
            Column = 0;
            Row = 0;
            Icon = MdiTrading.Appl_Ion;
            try
                {
                foreach (ExchangeHelper eH in MdiTrading.CurrentExchanges.Values)
                    {
                    // && binds tighter than ||, so CM exchanges are always listed and MF exchanges
                    // only when the calling form is named "Watch".
                    if (eH.SetGetExgType.Equals("CM") || eH.SetGetExgType.Equals("MF") && frm.Name.Equals("Watch"))
                        cmbMarket.Items.Add(eH.SetGetExgName);      // add all market penetration exchange in the combo

                    }
                // Selecting a market raises SelectedIndexChanged, which loads the symbols, selects
                // the first one and so fills the series list. That is why the series can only be
                // set to EQ after the market.
                if (cmbMarket.Items.Contains("NSE")) //set default exchange to NSE if available
                    {
                    //set default exchange to NSE if available
                    cmbMarket.SelectedItem = "NSE";
                    //set defaul series to EQ
                    cmbSeries.SelectedItem = "EQ";
                    }
                else
                    cmbMarket.SelectedIndex = 0;
                }
            catch
                {
                }
            }
        /// <summary>
        /// Load Event of Add Symbols window
        /// </summary>
        private void AddSymbols_Load(object sender, System.EventArgs e)
            {
            }

        public void SetWatchInAddSymbol(MagicForm frm, String strsector, String strexg)
            {
            StartPosition = FormStartPosition.CenterScreen;
            //Assign the parent from which it is being called
            ParentWatch = frm;
            }

        /// <summary>
        /// Sets the watch in add symbol.
        /// </summary>
        /// <param name="frm">The FRM.</param>
        public void SetWatchInAddSymbol(MagicForm frm, String strexg)
            {
            //Assign the parent from which it is being called
            ParentWatch = frm;
            StartPosition = FormStartPosition.CenterScreen;
            // An exchange that is not listed keeps the default chosen in the constructor.
            if (cmbMarket.Items.Contains(strexg))
                cmbMarket.SelectedItem = strexg;
            }

        /// <summary>
        /// Loads all the symbols in the combo box based on the chosen market penetration 
        /// </summary>
        private void LoadSymbol()
            {
            if (cmbMarket.SelectedItem != null)
                {
                String ExgName = cmbMarket.SelectedItem.ToString();
                ExchangeHelper eH;
                // An exchange listed in the combo but missing from CurrentExchanges leaves the
                // previous symbol list in place.
                if (MdiTrading.CurrentExchanges.ContainsKey(ExgName))
                    eH = MdiTrading.CurrentExchanges[ExgName];       //if there is a instance of that exchange exists
                else
                    return;

                eH.SetAllSymbols(ref cmbAddSymbol);
                                
                //select the first symbol as soon as the combo is loaded

                if (cmbAddSymbol.Items.Count > 0)
                    cmbAddSymbol.SelectedIndex = 0;
                }
            }
        private void LoadSeries()
            {
            ExchangeHelper eH;
            String ExgName = cmbMarket.SelectedItem.ToString();
            // FindString does a case-insensitive prefix match and returns -1 when nothing matches.
            // Setting the index can re-enter this method through SelectedIndexChanged, but the
            // second pass finds the same index and raises no further event.
            cmbAddSymbol.SelectedIndex = cmbAddSymbol.FindString(cmbAddSymbol.Text);
            String SymName = cmbAddSymbol.Text.ToString();

            if (MdiTrading.CurrentExchanges.ContainsKey(ExgName))
                eH = MdiTrading.CurrentExchanges[ExgName];       //if there is a instance of that exchange exists
            else
                return;
            eH.GetSeriesCombo(ref cmbSeries, SymName);
            }
        /// <summary>
        /// Calls the appropraite instance of the exchange to pass the request for adding a symbol.Internally passes it to the connection layer.
        /// </summary>
        public void SymbolAdd()
            {
            // ParentWatch stays null until SetWatchInAddSymbol is called, and then nothing is
            // added.
            if (ParentWatch != null && cmbAddSymbol.SelectedItem != null && cmbMarket.SelectedItem != null && cmbSeries.FindString(cmbSeries.Text) > -1)
                {
                SelectedSymbol sS = new SelectedSymbol();
                
                // Snaps the series to the first entry whose name starts with the typed text.
                cmbSeries.SelectedIndex = cmbSeries.FindString(cmbSeries.Text);

                sS.strExchange = cmbMarket.SelectedItem.ToString();             //assign the exchange name
                sS.strSymbol = cmbAddSymbol.SelectedItem.ToString();            //assign the symbol name
                sS.strSeries = cmbSeries.SelectedItem.ToString();

                ParentWatch.AddSelectedSymbols(sS);
                }
            // The dialog closes even when nothing was added.
            Close();
            }
        /// <summary>
        /// Loads all the symbols in the combo boxes when keys are pressed inside the  symbol exchange combo
        /// for  Arrow Keys-->PgUp    ,PgDn   ,Up,  Down
        /// </summary>
        private void cmbAddSymbol_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
            {
            // This handler is also wired to cmbSeries, so di may be either combo, while the lookup
            // below always works on the symbol combo.
            ComboBox di = (ComboBox)sender;
            if (e.KeyCode == Keys.Return)
                {
                // Enter snaps partly typed text to the first symbol starting with it, so "REL"
                // selects the first symbol beginning with REL.
                cmbAddSymbol.SelectedIndex = cmbAddSymbol.FindString(cmbAddSymbol.Text);
                if (di.SelectedIndex > -1)
                    {
                    SymbolAdd();       //Add the symbol to watch
                    }
                else
                    {
                    MessageBox.Show(MdiTrading.resources.GetString("message25"), MdiTrading.resources.GetString("message26"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    }
                }
            else if (e.KeyCode == Keys.Escape)
                {
                Close();
                }
            else
                {
                // Any other key opens the list, so the matching symbols show while the user types.
                if (di.Items.Count > 0 && (!di.DroppedDown))
                    di.DroppedDown = true;
                }
            }
        /// <summary>
        /// Prevents the selection change committed in symbol combo box.
        /// </summary>
        private void cmbAddSymbol_SelectionChangeCommitted(object sender, EventArgs e)
            {
            return;
            }
        /// <summary>
        /// Handles the KeyDown event of the cmbMarket control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyEventArgs"/> instance containing the event data.</param>
        private void cmbMarket_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
            {
            // Enter reloads the symbols only when the symbol combo already holds items. Otherwise
            // it falls through and reopens the market list below.
            if (e.KeyCode == Keys.Return && cmbAddSymbol.Items.Count > 0)
                {
                //load the symbols in the symbol combo
                this.LoadSymbol();
                cmbAddSymbol.Focus();
                }
            else if (e.KeyCode == Keys.Escape)
                {
                Close();
                return;
                }
            // This also runs after Enter, reopening the market drop-down.
            if (cmbMarket.Items.Count > 0)
                cmbMarket.DroppedDown = true;
            }
        /// <summary>
        /// SelectionChangeCommitted handler of the market  combo load the symbols in the combo.
        /// </summary>
        private void cmbMarket_SelectionChangeCommitted(object sender, System.EventArgs e)
            {
            this.LoadSymbol();
            cmbAddSymbol.Focus();
            }
        /// <summary>
        /// Handles the SelectedIndexChanged event of the cmbMarket control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void cmbMarket_SelectedIndexChanged(object sender, EventArgs e)
            {
            this.LoadSymbol();
            }
        /// <summary>
        /// Places the window relative to the current mouse position and the width of the parent watch.
        /// </summary>
        private void WindowPosition()
            {
            Point mLocation = System.Windows.Forms.Cursor.Position;
            //convert mouse location to local co ordinates
            mLocation = this.PointToClient(mLocation);
            int x = mLocation.X;
            int y = mLocation.Y;

            // Example: a cursor at client x 500 with a parent watch 400 wide gives x = 500 - 200 -
            // 100 = 200. The window also sits 80 pixels below the cursor.
            x = x - ParentWatch.Width / 2 - 100;

            y = y + 80;


            Location = new Point(x, y);
            }
        /// <summary>
        /// Keys down handler of the Add Symbol window. Closes the window on Escape.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyEventArgs"/> instance containing the event data.</param>
        private void frmAddSymbols_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
            {
            if (e.KeyCode == Keys.Escape)
                {
                Close();
                return;
                }
            }
        /// <summary>
        /// KeyPress handler of the symbol combo box.
        /// </summary>
        private void cmbAddSymbol_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
            {
            }
        /// <summary>
        /// TextChanged handler of all symbols combo box. Making it capitail case always
        /// </summary>
        private void cmbAddSymbol_TextChanged(object sender, System.EventArgs e)
            {
            ComboBox di = (ComboBox)sender;
            // Assigning Text moves the caret to the start, so the caret position is saved and
            // restored to keep typing in place. The nested TextChanged this raises finds the text
            // already upper case.
            int star = di.SelectionStart;
            di.Text = di.Text.ToUpper();
            di.SelectionStart = star;
            }
        private void cmbAddSymbol_SelectedIndexChanged(object sender, EventArgs e)
            {
            this.LoadSeries();
            }
        }
    }
