/*
 * Event handlers for a spread market-by-price form. They tie the exchange, symbol, series and
 * scrip-code combo boxes to ExchangeHelper objects, looked up in MdiTrading.CurrentExchanges by
 * the exchange combo's text. Committing an exchange decides which exchange-specific symbol and
 * scrip-code combos are shown and fills their lists. Symbol and scrip-code handlers then keep
 * cmbSeries and the matching partner combo in step through GetScripCode and GetSymbolDetails. The
 * remaining handlers publish the form's position and active state to MdiTrading, refuse closing,
 * and apply colour, column and form settings. Most handlers read cmbExchange.SelectedItem, so an
 * exchange must be chosen first.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid.Classic;


namespace Trading
{
    public partial class SPREADMBPForm : MagicForm
	{
        /// <summary>
        /// Lays out the selection controls for the chosen exchange. A "CM" exchange type disables
        /// the instrument, date, strike and option combos and shows one exchange-specific symbol
        /// combo; any other type shows the generic symbol and instrument combos instead.
        /// cmbExchange_Leave also calls this directly with null arguments, which is harmless
        /// because neither argument is read.
        /// </summary>
        private void cmbExchange_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            if (cmbExchange.SelectedItem != null)
            {
                ExchangeHelper ExchangeObj;
                string strExchange = cmbExchange.SelectedItem.ToString();

                // The dictionary key is the combo item's ToString text. A name that is not
                // registered returns at once, leaving every control and nPrecision unchanged.
                if (MdiTrading.CurrentExchanges.ContainsKey(strExchange))
                {
                    ExchangeObj = MdiTrading.CurrentExchanges[strExchange];
                    nPrecision = ExchangeObj.GetPrecision();
                }
                else
                {
                    return;
                }

                // The type check is an exact, case-sensitive comparison against "CM"; every other
                // value, including an empty string, takes the else branch.
                if (ExchangeObj.SetGetExgType.Equals("CM"))
                {
                    cmbInstType.SelectedIndex = -1;
                    cmbDate.Items.Clear();
                    cmbDate.Text = "";
                    cmbStrike.Items.Clear();
                    cmbStrike.Text = "";
                    cmbOptType.SelectedIndex = -1;

                    cmbInstType.Enabled = false;
                    cmbDate.Enabled = false;
                    cmbStrike.Enabled = false;
                    cmbOptType.Enabled = false;

                    cmbSeries.Items.Clear();
                    cmbSeries.Text = "";
                    cmbSeries.Enabled = true;

                    cmbScripcode.Enabled = false;
                    cmbScripcode.Visible = false;

                    cmbSymbol.Visible = false;
                    cmbScripcode.SendToBack();

                    // Each exchange name is matched exactly. A "CM" exchange that matches none of
                    // the four names still gets the derivative combos disabled and cmbSymbol
                    // hidden, but no exchange-specific combo is shown.
                    if (strExchange == "NSE")
                    {
                        cmbNseSymbol.Enabled = true;
                        cmbNseSymbol.Visible = true;

                        cmbNseScripCode.Enabled = true;
                        cmbNseScripCode.Visible = true;
                        // Index 0 is set only when the list has items, because assigning
                        // SelectedIndex 0 to an empty ComboBox throws ArgumentOutOfRangeException.
                        if (cmbNseScripCode.Items.Count > 0) cmbNseScripCode.SelectedIndex = 0;

                        cmbBseSymbol.Enabled = false;
                        cmbTadawulsymbol.Enabled = false;
                        cmbTadawulsymbol.Visible = false;

                        cmbBseSymbol.Visible = false;

                        cmbBseScripCode.Enabled = false;
                        cmbBseScripCode.Visible = false;
                        
                        cmbMCXSXCMSymbol.Visible = false;

                        cmbNseSymbol.Focus();

                    }
                    else if (strExchange == "BSE")
                    {
                        cmbBseSymbol.Enabled = true;
                        cmbBseSymbol.Visible = true;

                        cmbBseScripCode.Enabled = true;
                        cmbBseScripCode.Visible = true;
                        if (cmbBseScripCode.Items.Count > 0) cmbBseScripCode.SelectedIndex = 0;

                        cmbNseSymbol.Enabled = false;
                        cmbNseSymbol.Visible = false;
                        cmbNseScripCode.Enabled = false;
                        cmbTadawulsymbol.Enabled = false;
                        cmbTadawulsymbol.Visible = false;
                        cmbNseScripCode.Visible = false;
                        cmbMCXSXCMSymbol.Visible = false;
                        cmbBseSymbol.Focus();

                    }
                    else if (strExchange == "MCXSXCM")
                    {
                        cmbBseSymbol.Enabled = false;
                        cmbBseSymbol.Visible = false;

                        cmbBseScripCode.Enabled = false;
                        cmbBseScripCode.Visible = false;
                        // MCXSXCM has no scrip-code combo of its own, so it uses the shared
                        // cmbScripcode. That combo is made visible and brought to the front below,
                        // but it stays disabled.
                        if (cmbScripcode.Items.Count > 0) cmbScripcode.SelectedIndex = 0;

                        cmbNseSymbol.Enabled = false;
                        cmbNseSymbol.Visible = false;

                        cmbNseScripCode.Enabled = false;
                        cmbNseScripCode.Visible = false;

                        cmbMCXSXCMSymbol.Enabled = true;
                        cmbTadawulsymbol.Enabled = false;
                        cmbTadawulsymbol.Visible = false;
                        cmbMCXSXCMSymbol.Visible = true;

                        cmbScripcode.Enabled = false;
                        cmbScripcode.Visible = true;
                        cmbScripcode.BringToFront();

                        cmbMCXSXCMSymbol.Focus();

                    }
                    else if (strExchange == "TADAWUL")
                    {
                        cmbBseSymbol.Enabled = false;
                        cmbBseSymbol.Visible = false;

                        cmbBseScripCode.Enabled = false;
                        cmbBseScripCode.Visible = false;
                        // Tadawul also pre-selects from the shared cmbScripcode. Further down,
                        // though, cmbScripcode is hidden and disabled, so only the Tadawul symbol
                        // combo stays visible.
                        if (cmbScripcode.Items.Count > 0) cmbScripcode.SelectedIndex = 0;

                        cmbNseSymbol.Enabled = false;
                        cmbNseSymbol.Visible = false;

                        cmbNseScripCode.Enabled = false;
                        cmbNseScripCode.Visible = false;

                        cmbMCXSXCMSymbol.Enabled = false;
                        cmbMCXSXCMSymbol.Visible = false;

                        cmbScripcode.Enabled = false;
                        cmbScripcode.Visible = false;
                        cmbScripcode.BringToFront();

                        cmbTadawulsymbol.Enabled = true;
                        cmbTadawulsymbol.Visible = true;

                        cmbTadawulsymbol.Focus();

                    }

                    // This first-fill block runs only while the exchange's symbol combo is still
                    // empty. The unconditional block that follows runs on every commit, so on a
                    // first visit NSE, MCXSXCM and Tadawul run their symbol loaders twice and BSE
                    // reloads its series twice.
                    if (strExchange == "NSE" && cmbNseSymbol.Items.Count == 0)
                    {
                        // The scrip-code combo is filled before the symbol and series loaders run,
                        // so the index-0 selection those loaders trigger can already find codes in
                        // the list.
                        ExchangeObj.SetScripCodeCombo(ref cmbNseScripCode);
                        LoadNSESymbol();
                        LoadNseSeries();

                        cmbNseSymbol.Focus();
                    }
                    else if (strExchange == "BSE" && cmbBseSymbol.Items.Count == 0)
                    {
                        ExchangeObj.SetScripCodeCombo(ref cmbBseScripCode);
                        LoadBSESybol();
                        LoadBseSeries();

                        cmbBseSymbol.Focus();
                    }
                    else if (strExchange == "MCXSXCM" && cmbMCXSXCMSymbol.Items.Count == 0)
                    {
                        ExchangeObj.SetScripCodeCombo(ref cmbScripcode);
                        // The order matters. LoadMCXSXCMSybol selects item 0, and
                        // LoadMCXSXCMSeries reads cmbMCXSXCMSymbol.SelectedItem, so swapping these
                        // two calls would read a null selection.
                        LoadMCXSXCMSybol();
                        LoadMCXSXCMSeries();

                        cmbMCXSXCMSymbol.Focus();
                    }
                    else if (strExchange == "TADAWUL" && cmbTadawulsymbol.Items.Count == 0)
                    {
                        ExchangeObj.SetScripCodeCombo(ref cmbScripcode);
                        // Same order as MCXSXCM: LoadTADAWULSeries reads
                        // cmbTadawulsymbol.SelectedItem, which LoadTADAWULSybol is expected to
                        // set.
                        LoadTADAWULSybol();
                        LoadTADAWULSeries();

                        cmbTadawulsymbol.Focus();
                    }
                    if (strExchange == "NSE")
                    {
                        LoadNSESymbol();
                    }
                    if (strExchange == "BSE")
                    {

                        LoadBseSeries();
                        
                    }
                    if (strExchange == "MCXSXCM")
                    {

                        LoadMCXSXCMSybol();
                        LoadMCXSXCMSeries();
                    }

                    if (strExchange == "TADAWUL")
                    {
                        
                        LoadTADAWULSybol();
                        LoadTADAWULSeries();
                    }
                    


                    // Every "CM" exchange ends by refilling the shared cmbScripcode, whichever
                    // exchange-specific combo is in use.
                    ExchangeObj.SetScripCodeCombo(ref cmbScripcode);

                }
                else
                {
                    // Non-"CM" path: the generic symbol and scrip-code combos are shown and every
                    // exchange-specific combo is hidden. The derivative combos are cleared and
                    // re-enabled.
                    cmbScripcode.Enabled = true;
                    cmbScripcode.Visible = true;

                    cmbSymbol.Enabled = true;
                    cmbSymbol.Visible = true;

                    cmbNseSymbol.Enabled = false;
                    cmbNseSymbol.Visible = false;
                    cmbMCXSXCMSymbol.Visible = false;
                    cmbMCXSXCMSymbol.Enabled = false;
                    cmbNseScripCode.Enabled = false;
                    cmbNseScripCode.Visible = false;


                    cmbBseSymbol.Enabled = false;
                    cmbBseSymbol.Visible = false;
                    cmbBseScripCode.Enabled = false;
                    cmbBseScripCode.Visible = false;

                    // cmbTadawulsymbol is only hidden here; its Enabled state is left as it was.
                    cmbTadawulsymbol.Visible = false;
                    cmbTadawulsymbol.Visible = false;

                    cmbInstType.Items.Clear();
                    cmbInstType.Text = "";

                    cmbSymbol.Items.Clear();
                    cmbSymbol.Text = "";
                    cmbDate.Items.Clear();
                    cmbDate.Text = "";
                    cmbStrike.Items.Clear();
                    cmbStrike.Text = "";
                    cmbOptType.SelectedIndex = -1;

                    cmbInstType.Enabled = true;
                    cmbDate.Enabled = true;
                    addInstrumentType();
                    // addInstrumentType must add at least one item, or selecting index 0 throws.
                    cmbInstType.SelectedIndex = 0;
                    cmbInstType.Focus();

                    cmbSeries.Items.Clear();
                    cmbSeries.Text = "";
                    cmbSeries.Enabled = false;

                    // cmbScripcode is cleared and disabled at the end of this branch, after being
                    // made visible above, so it shows as an empty, read-only box.
                    cmbScripcode.Items.Clear();
                    cmbScripcode.Text = "";
                    cmbScripcode.Enabled = false;
                }

                // The reset only happens once b_AfterLoad is true and the committed exchange
                // differs from m_record.p_Exchange. Example: with m_record.p_Exchange "NSE",
                // committing "BSE" resets the content, while re-committing "NSE" keeps it.
                if (b_AfterLoad && m_record.p_Exchange != cmbExchange.SelectedItem.ToString())
                {
                    ResetFAOMBPContent();
                }
            }
        }


        /// <summary>
        /// Requires both cmbExchange and cmbMCXSXCMSymbol to have a selected item; ToString on a
        /// null SelectedItem throws NullReferenceException. The symbol is read before the exchange
        /// lookup, so that throw comes even for an unregistered exchange.
        /// </summary>
        private void LoadMCXSXCMSeries()
        {
            ExchangeHelper ExchangeObj;

            string strExchange = cmbExchange.SelectedItem.ToString();
            string strsymbol = cmbMCXSXCMSymbol.SelectedItem.ToString();
            if (MdiTrading.CurrentExchanges.ContainsKey(strExchange))
            {
                ExchangeObj = MdiTrading.CurrentExchanges[strExchange];
            }
            else
            {
                return;
            }
            // GetSeriesCombo fills cmbSeries through a ref argument with the series for the given
            // symbol.
            ExchangeObj.GetSeriesCombo(ref cmbSeries, strsymbol);
        }

        /// <summary>
        /// Same precondition as LoadMCXSXCMSeries, using cmbTadawulsymbol. This is a different
        /// member from LoadTadawulSeries, which cmbTadawulsymbol_SelectionChangeCommitted calls,
        /// because C# names are case-sensitive.
        /// </summary>
        private void LoadTADAWULSeries()
        {
            ExchangeHelper ExchangeObj;

            string strExchange = cmbExchange.SelectedItem.ToString();
            string strsymbol = cmbTadawulsymbol.SelectedItem.ToString();
            if (MdiTrading.CurrentExchanges.ContainsKey(strExchange))
            {
                ExchangeObj = MdiTrading.CurrentExchanges[strExchange];
            }
            else
            {
                return;
            }
            ExchangeObj.GetSeriesCombo(ref cmbSeries, strsymbol);
        }
        /// <summary>
        /// Public so it can be called from outside the form. It does nothing when no exchange is
        /// selected or the exchange is not registered.
        /// </summary>
        public void LoadMCXSXCMSybol()
        {
            if (cmbExchange.SelectedItem != null)
            {
                ExchangeHelper ExchangeObj;

                string strExchange = cmbExchange.SelectedItem.ToString();
                if (MdiTrading.CurrentExchanges.ContainsKey(strExchange))
                {
                    ExchangeObj = MdiTrading.CurrentExchanges[strExchange];
                }
                else
                {
                    return;
                }
                // Clearing first keeps a repeated load from appending duplicates. Selecting index
                // 0 afterwards expects SetAllSymbols to add at least one item, otherwise
                // ArgumentOutOfRangeException is thrown.
                cmbMCXSXCMSymbol.Items.Clear();
                ExchangeObj.SetAllSymbols(ref cmbMCXSXCMSymbol);
                cmbMCXSXCMSymbol.SelectedIndex = 0;

            }
        }
        /// <summary>
        /// Opens the drop-down on any key other than Escape, F5, F6 or Return, so typing in the box
        /// shows the list. The Items.Count check keeps an empty combo from dropping down.
        /// </summary>
        private void cmbExchange_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != System.Windows.Forms.Keys.Escape && e.KeyCode != System.Windows.Forms.Keys.F5 &&
                e.KeyCode != System.Windows.Forms.Keys.F6 && cmbExchange.Items.Count > 0 && cmbExchange.DroppedDown == false
                && e.KeyCode != System.Windows.Forms.Keys.Return)
            {
                cmbExchange.DroppedDown = true;
            }
        }

        private void cmbDate_SelectedIndexChanged(object sender, System.EventArgs e)
		{

			// A null selection or an item equal to "" is ignored. Otherwise the second-leg data is
			// loaded before the committed handler runs, so that handler sees it.
			if (cmbDate.SelectedItem != null && !cmbDate.SelectedItem.Equals(""))
			{

                Loadleg2datas();
				cmbDate_SelectionChangeCommitted(sender,e);
			}

		}

        /// <summary>
        /// Shared Leave handler; the sender is cast to ComboBox, so it must only be attached to
        /// ComboBox controls. FindString is a case-insensitive prefix search that returns -1 when
        /// nothing matches. Example: items "ABC" and "ABD" with typed text "ab" select index 0, so
        /// the text becomes "ABC". The Contains check then re-selects "ABC" and puts the caret at
        /// its end.
        /// </summary>
        private void Combo_Leave(object sender, System.EventArgs e)
        {
            ComboBox cmbObj = (ComboBox)sender;
            if (cmbObj.Items.Count > 0)
            {
                cmbObj.SelectedIndex = cmbObj.FindString(cmbObj.Text);

            }
            if (cmbObj.Items.Contains(cmbObj.Text))
            {
                cmbObj.SelectedItem = cmbObj.Text;
                cmbObj.SelectionStart = cmbObj.Text.Length;
            }
        }

        /// <summary>
        /// Every close request is cancelled, so the form is never closed through the FormClosing
        /// path and the instance stays alive.
        /// </summary>
        private void FAOMBPForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                e.Cancel = true;
                return;

            }
            catch (System.Exception)
            {

            }
        }

        /// <summary>
        /// When the typed exchange text matches an item but differs from the record's exchange, it
        /// is committed as a selection and the committed handler runs. Text that matches no item is
        /// left untouched.
        /// </summary>
        private void cmbExchange_Leave(object sender, EventArgs e)
        {
            if (m_record.p_Exchange != cmbExchange.Text && cmbExchange.Items.Contains(cmbExchange.Text))
            {
                cmbExchange.SelectedItem = cmbExchange.Text;
                cmbExchange_SelectionChangeCommitted(null, null);
            }
        }

        /// <summary>
        /// Acts only when the record already has an instrument type and the combo text differs from
        /// it. The index-changed handler is then called directly with null arguments.
        /// </summary>
        private void cmbInstType_Leave(object sender, EventArgs e)
        {
            if (!m_record.p_instType.Equals("") && m_record.p_instType != cmbInstType.Text)
            {
                cmbInstType.SelectedItem = cmbInstType.Text;
                cmbInstType_SelectedIndexChanged(null, null);
            }
        }

        /// <summary>
        /// Same rule as cmbInstType_Leave, using the record's expiry date. Going through
        /// cmbDate_SelectedIndexChanged means an empty or null selection still does nothing.
        /// </summary>
        private void cmbDate_Leave(object sender, EventArgs e)
        {
            if (!m_record.p_expDate.Equals("") && m_record.p_expDate != cmbDate.Text)
            {
                cmbDate.SelectedItem = cmbDate.Text;
                cmbDate_SelectedIndexChanged(null, null);
            }
        }

        /// <summary>
        /// Dealer mode hides row 0 of both grids and takes 15 pixels off the form height.
        /// Non-dealer mode shows the rows again but does not give the height back, so each call
        /// with true shrinks the form by another 15 pixels.
        /// </summary>
        public void SetFormSize(bool m_Dealer)
        {
            if (m_Dealer == true)
            {
                fgcMBPFAO.set_RowHidden(0, true);
                fgcFaoSymbols.set_RowHidden(0, true);

                this.Height = this.Height - 15;
            }
            else
            {
                fgcMBPFAO.set_RowHidden(0, false);
                fgcFaoSymbols.set_RowHidden(0, false);
            }
        }

        private void FAOMBPForm_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Marking '+' and '-' as handled stops those characters from reaching the focused
            // control.
            if (e.KeyChar == '+' || e.KeyChar == '-')
            {
                e.Handled = true;
            }
            // Any other printable character typed while neither fgcMBPFAO nor fgcValues has focus,
            // for example in a combo box, resets the content. Control characters such as Backspace
            // do not.
            if (!char.IsControl(e.KeyChar) && e.KeyChar != '+' && e.KeyChar != '-'
                && fgcMBPFAO.Focused == false && fgcValues.Focused == false)
            {
                //added to change the content when the keys are entered on the form.
                ResetFAOMBPContent();

            }
        }

        /// <summary>
        /// Takes 10 pixels off the height, hides panel1 and shows tstripMBPAll. Like SetFormSize,
        /// it never restores these, so repeated calls keep shrinking the form.
        /// </summary>
        public void SetFAOMBPinWsp()
        {
            this.Height = this.Height - 10;
            panel1.Visible = false;
            tstripMBPAll.Visible = true;

        }

        /// <summary>
        /// Registers this instance as MdiTrading.faoSPREADOrderMBP while it is active.
        /// </summary>
        private void FAOMBPForm_Activated(object sender, System.EventArgs e)
        {
            MdiTrading.faoSPREADOrderMBP = this;

            // The flag is toggled rather than set, so it tracks activation only while Activated
            // and Deactivate strictly alternate. Example: it starts false, becomes true on
            // Activated, and false again on Deactivate.
            IsActiveMBPFAO = !IsActiveMBPFAO;
        }

        private void FAOMBPForm_Deactivate(object sender, System.EventArgs e)
        {
            // Clears the shared reference, so code reading MdiTrading.faoSPREADOrderMBP sees null
            // while this form is inactive.
            MdiTrading.faoSPREADOrderMBP = null;



            IsActiveMBPFAO = !IsActiveMBPFAO;
        }

        /// <summary>
        /// Publishes the form's current screen position to MdiTrading's static fields and sets
        /// b_MBPPosition to show a position has been recorded. X and Y both come from the same
        /// Location value.
        /// </summary>
        private void FAOMBPForm_LocationChanged(object sender, System.EventArgs e)
        {
            MdiTrading.b_MBPPosition = true;
            Point sendPoint;

            sendPoint = this.Location;
                 MdiTrading.m_MBPXPos = sendPoint.X;
                 MdiTrading.m_MBPYPos = this.Location.Y;
        }

        private void colorFontSettingsToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            bool dealer = false;
            // The dialog gets both grids by ref and dealer is fixed to false. It runs modally, so
            // the code below runs only after the dialog closes.
            ColorFontSettings fmSett = new ColorFontSettings(ref fgcMBPFAO, ref fgcValues, dealer);
            fmSett.ColorFontSetFormName(this, true);
            fmSett.disableSelFont();
            fmSett.ShowDialog();

            int isdefault = 0;

            // Nothing is applied unless the dialog reports IsApply. isDefault 1 loads the custom
            // colours, 2 loads the defaults, and any other value changes nothing.
            if (fmSett.IsApply)
            {
                isdefault = fmSett.isDefault;

                switch (isdefault)
                {

                    case 1:
                        {
                            //load the custom color fonts
                            setCustomFlexGrid();
                            break;
                        }

                    case 2:
                        {
                            //load the default color fonts
                            setDefaultFlexGrid();
                            break;
                        }

                }

            }


        }

        private void saveColumnSettingsToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            // Writes the column layout of both grids through the form's saveandrestre field, then
            // CloseFile is called. That order is kept so the close comes after the write.
            saveandrestre.setColumnDetails(fgcMBPFAO, fgcValues, this, true);
            saveandrestre.CloseFile();
        }

        /// <summary>
        /// Unlike the date and instrument-type Leave handlers, this one only re-selects the typed
        /// strike and calls no follow-up handler.
        /// </summary>
        private void cmbStrike_Leave(object sender, EventArgs e)
        {
            if (!m_record.p_strikePrice.Equals("") && m_record.p_strikePrice != cmbStrike.Text)
            {
                cmbStrike.SelectedItem = cmbStrike.Text;
            }
        }

        /// <summary>
        /// true hides column 0 of both fgcMBPFAO and fgcValues, false shows it again.
        /// </summary>
        private void hideCaption(bool b_hide)
        {

            fgcMBPFAO.set_ColHidden(0, b_hide);
            fgcValues.set_ColHidden(0, b_hide);
        }

        /// <summary>
        /// Reverse lookup: the selected scrip code is turned into symbol details, whose series and
        /// symbol are written into the Text of cmbSeries and cmbSymbol. This happens only for "CM"
        /// exchanges with a non-null selection; an unregistered exchange returns without changes.
        /// </summary>
        private void cmbScripcode_SelectedIndexChanged(object sender, System.EventArgs e)
        {


            ExchangeHelper ExchangeObj;


            if (cmbExchange.SelectedItem != null)
            {
                string strExchange = cmbExchange.SelectedItem.ToString();

                if (MdiTrading.CurrentExchanges.ContainsKey(strExchange))
                {
                    ExchangeObj = MdiTrading.CurrentExchanges[strExchange];

                    if (ExchangeObj.SetGetExgType.Equals("CM") && cmbScripcode.SelectedItem!= null)
                    {
                        SelectedSymbol Symbol = ExchangeObj.GetSymbolDetails(cmbScripcode.SelectedItem.ToString());

                        cmbSeries.Text = Symbol.strSeries;
                        cmbSymbol.Text = Symbol.strSymbol;


                    }

                }
                else
                {
                    return;
                }

            }
        }

        /// <summary>
        /// Builds a symbol and series pair and writes the matching scrip code into the scrip-code
        /// combo for that symbol combo. Branches are tried in the order generic, BSE, NSE, MCXSXCM,
        /// Tadawul, and the first symbol combo with a selected item wins. Hiding a combo does not
        /// clear its selection, so a selection left from an earlier exchange is checked ahead of
        /// later branches.
        /// </summary>
        private void cmbSeries_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            
            ExchangeHelper ExchangeObj;

            string strScripCode = "";
            SelectedSymbol Symbol = new SelectedSymbol();


            if (cmbExchange.SelectedItem != null)
            {
                string strExchange = cmbExchange.SelectedItem.ToString();

                if (MdiTrading.CurrentExchanges.ContainsKey(strExchange))
                {
                    ExchangeObj = MdiTrading.CurrentExchanges[strExchange];


                    if (cmbSymbol.SelectedItem != null && cmbSeries.SelectedItem != null)
                    {
                        Symbol.strSymbol = cmbSymbol.SelectedItem.ToString();
                        Symbol.strSeries = cmbSeries.SelectedItem.ToString();

                        strScripCode = ExchangeObj.GetScripCode(Symbol);
                        cmbScripcode.Text = strScripCode;
                    }
                    else if (cmbBseSymbol.SelectedItem != null && cmbSeries.SelectedItem != null)
                    {
                        Symbol.strSymbol = cmbBseSymbol.SelectedItem.ToString();
                        Symbol.strSeries = cmbSeries.SelectedItem.ToString();

                        strScripCode = ExchangeObj.GetScripCode(Symbol);
                        cmbBseScripCode.Text = strScripCode;
                    }
                    else if (cmbNseSymbol.SelectedItem != null && cmbSeries.SelectedItem != null)
                    {
                        Symbol.strSymbol = cmbNseSymbol.SelectedItem.ToString();
                        Symbol.strSeries = cmbSeries.SelectedItem.ToString();

                        strScripCode = ExchangeObj.GetScripCode(Symbol);
                        cmbNseScripCode.Text = strScripCode;

                    }
                    else if (cmbMCXSXCMSymbol.SelectedItem != null && cmbSeries.SelectedItem != null)
                    {
                        Symbol.strSymbol = cmbMCXSXCMSymbol.SelectedItem.ToString();
                        Symbol.strSeries = cmbSeries.SelectedItem.ToString();

                        strScripCode = ExchangeObj.GetScripCode(Symbol);
                        // MCXSXCM and Tadawul both write their code into the shared cmbScripcode,
                        // the same target as the generic branch.
                        cmbScripcode.Text = strScripCode;

                    }
                    else if (cmbTadawulsymbol.SelectedItem != null && cmbSeries.SelectedItem != null)
                    {
                        Symbol.strSymbol = cmbTadawulsymbol.SelectedItem.ToString();
                        Symbol.strSeries = cmbSeries.SelectedItem.ToString();

                        strScripCode = ExchangeObj.GetScripCode(Symbol);
                        cmbScripcode.Text = strScripCode;

                    }
                }
                else
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Plain get/set over the m_ShowMBPForm field, with no side effects.
        /// </summary>
        public bool SetGetShowMBPForm
        {
            set
            {
                m_ShowMBPForm = value;
            }
            get { return m_ShowMBPForm; }
        }

        /// <summary>
        /// Return selects the first case-insensitive prefix match for the typed text, or -1 if
        /// there is none, and then calls addSymol. Any other key except Escape, F5 and F6 opens the
        /// drop-down if it has items. The same pattern is repeated for the BSE, NSE, MCXSXCM and
        /// Tadawul symbol and scrip-code combos.
        /// </summary>
        private void cmbNseScripCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                cmbNseScripCode.SelectedIndex = cmbNseScripCode.FindString(cmbNseScripCode.Text);
                addSymol();
            }
            else if (e.KeyCode != System.Windows.Forms.Keys.Escape && e.KeyCode != System.Windows.Forms.Keys.F5 &&
                e.KeyCode != System.Windows.Forms.Keys.F6 && cmbNseScripCode.Items.Count > 0 && cmbNseScripCode.DroppedDown == false
                && e.KeyCode != System.Windows.Forms.Keys.Return)
            {
                cmbNseScripCode.DroppedDown = true;
            }
        }

        private void cmbBseScripCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                cmbBseScripCode.SelectedIndex = cmbBseScripCode.FindString(cmbBseScripCode.Text);
                addSymol();
            }
            else if (e.KeyCode != System.Windows.Forms.Keys.Escape && e.KeyCode != System.Windows.Forms.Keys.F5 &&
                e.KeyCode != System.Windows.Forms.Keys.F6 && cmbBseScripCode.Items.Count > 0 && cmbBseScripCode.DroppedDown == false
                && e.KeyCode != System.Windows.Forms.Keys.Return)
            {
                cmbBseScripCode.DroppedDown = true;
            }
        }

        /// <summary>
        /// The BSE counterpart of cmbScripcode_SelectedIndexChanged: it looks up the selected BSE
        /// scrip code and writes the series and symbol text into cmbSeries and cmbBseSymbol.
        /// </summary>
        private void cmbBseScripCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            
            ExchangeHelper ExchangeObj;


            if (cmbExchange.SelectedItem != null)
            {
                string strExchange = cmbExchange.SelectedItem.ToString();

                if (MdiTrading.CurrentExchanges.ContainsKey(strExchange))
                {
                    ExchangeObj = MdiTrading.CurrentExchanges[strExchange];

                    if (ExchangeObj.SetGetExgType.Equals("CM") && cmbBseScripCode.SelectedItem!=null)
                    {
                        SelectedSymbol Symbol = ExchangeObj.GetSymbolDetails(cmbBseScripCode.SelectedItem.ToString());

                        cmbSeries.Text = Symbol.strSeries;
                        cmbBseSymbol.Text = Symbol.strSymbol;


                    }

                }
                else
                {
                    return;
                }
            }

        }

        /// <summary>
        /// The NSE counterpart: it looks up the selected NSE scrip code and writes the series and
        /// symbol text into cmbSeries and cmbNseSymbol.
        /// </summary>
        private void cmbNseScripCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            ExchangeHelper ExchangeObj;

            if (cmbExchange.SelectedItem != null)
            {
                string strExchange = cmbExchange.SelectedItem.ToString();

                if (MdiTrading.CurrentExchanges.ContainsKey(strExchange))
                {
                    ExchangeObj = MdiTrading.CurrentExchanges[strExchange];

                    if (ExchangeObj.SetGetExgType.Equals("CM") && cmbNseScripCode.SelectedItem!=null)
                    {
                        SelectedSymbol Symbol = ExchangeObj.GetSymbolDetails(cmbNseScripCode.SelectedItem.ToString());

                        cmbSeries.Text = Symbol.strSeries;
                        cmbNseSymbol.Text = Symbol.strSymbol;

                    }

                }
                else
                {
                    return;
                }
            }
        }

        private void cmbBseSymbol_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                cmbBseSymbol.SelectedIndex = cmbBseSymbol.FindString(cmbBseSymbol.Text);
                addSymol();
            }
            else if (e.KeyCode != System.Windows.Forms.Keys.Escape && e.KeyCode != System.Windows.Forms.Keys.F5 &&
                e.KeyCode != System.Windows.Forms.Keys.F6 && cmbBseSymbol.Items.Count > 0 && cmbBseSymbol.DroppedDown == false
                && e.KeyCode != System.Windows.Forms.Keys.Return)
            {
                cmbBseSymbol.DroppedDown = true;
            }
        }

        private void cmbNseSymbol_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                cmbNseSymbol.SelectedIndex = cmbNseSymbol.FindString(cmbNseSymbol.Text);
                addSymol();
            }
            else if (e.KeyCode != System.Windows.Forms.Keys.Escape && e.KeyCode != System.Windows.Forms.Keys.F5 &&
                e.KeyCode != System.Windows.Forms.Keys.F6 && cmbNseSymbol.Items.Count > 0 && cmbNseSymbol.DroppedDown == false
                && e.KeyCode != System.Windows.Forms.Keys.Return)
            {
                cmbNseSymbol.DroppedDown = true;
            }
        }

        /// <summary>
        /// There is no null check on cmbExchange.SelectedItem, so this must not run before an
        /// exchange is selected.
        /// </summary>
        private void cmbBseSymbol_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ExchangeHelper ExchangeObj;

            string strExchange = cmbExchange.SelectedItem.ToString();

            if (MdiTrading.CurrentExchanges.ContainsKey(strExchange))
            {
                ExchangeObj = MdiTrading.CurrentExchanges[strExchange];
            }
            else
            {
                return;
            }

            if (ExchangeObj.SetGetExgType.Equals("CM"))
            {
                string strScripCode = "";
                SelectedSymbol Symbol = new SelectedSymbol();

                if (cmbBseSymbol.SelectedItem != null)
                {
                    Symbol.strSymbol = cmbBseSymbol.SelectedItem.ToString();
                    // cmbSeries is refreshed for the new symbol before its selection is read.
                    // cmbSeries must have a selected item after LoadBseSeries, or the ToString
                    // call below throws.
                    LoadBseSeries();
                    Symbol.strSeries = cmbSeries.SelectedItem.ToString();
                    strScripCode = ExchangeObj.GetScripCode(Symbol);
                    cmbBseScripCode.Text = strScripCode;
                }
                // Refreshes the series list again after the scrip code has been written, so
                // cmbSeries ends up matching the current BSE symbol.
                if (cmbBseSymbol.SelectedItem != null)
                {
                    LoadBseSeries();
                }
            }
            // Resets the content only after load and only when the chosen symbol differs from
            // m_record.p_strName. This check runs even for non-"CM" exchanges.
            if (cmbBseSymbol.SelectedItem != null && b_AfterLoad &&
                m_record.p_strName != cmbBseSymbol.SelectedItem.ToString())
            {
                ResetFAOMBPContent();
            }
        }

        /// <summary>
        /// Same flow as the BSE handler, but for MCXSXCM; the scrip code goes into the shared
        /// cmbScripcode.
        /// </summary>
        private void cmbMCXSXCMSymbol_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ExchangeHelper ExchangeObj;

            string strExchange = cmbExchange.SelectedItem.ToString();

            if (MdiTrading.CurrentExchanges.ContainsKey(strExchange))
            {
                ExchangeObj = MdiTrading.CurrentExchanges[strExchange];
            }
            else
            {
                return;
            }

            if (ExchangeObj.SetGetExgType.Equals("CM"))
            {
                string strScripCode = "";
                SelectedSymbol Symbol = new SelectedSymbol();

                if (cmbMCXSXCMSymbol.SelectedItem != null)
                {
                    Symbol.strSymbol = cmbMCXSXCMSymbol.SelectedItem.ToString();
                    LoadMCXSXCMSeries();
                    Symbol.strSeries = cmbSeries.SelectedItem.ToString();
                    strScripCode = ExchangeObj.GetScripCode(Symbol);
                    cmbScripcode.Text = strScripCode;
                }
                if (cmbMCXSXCMSymbol.SelectedItem != null)
                {
                    LoadMCXSXCMSeries();
                }
            }
            if (cmbMCXSXCMSymbol.SelectedItem != null && b_AfterLoad &&
                m_record.p_strName != cmbMCXSXCMSymbol.SelectedItem.ToString())
            {
                ResetFAOMBPContent();
            }
        }

        /// <summary>
        /// Same flow as the BSE handler, but for NSE; the scrip code goes into cmbNseScripCode.
        /// </summary>
        private void cmbNseSymbol_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ExchangeHelper ExchangeObj;

            string strExchange = cmbExchange.SelectedItem.ToString();

            if (MdiTrading.CurrentExchanges.ContainsKey(strExchange))
            {
                ExchangeObj = MdiTrading.CurrentExchanges[strExchange];
            }
            else
            {
                return;
            }

            if (ExchangeObj.SetGetExgType.Equals("CM"))
            {
                string strScripCode = "";
                SelectedSymbol Symbol = new SelectedSymbol();

                if (cmbNseSymbol.SelectedItem != null)
                {
                    Symbol.strSymbol = cmbNseSymbol.SelectedItem.ToString();
                    LoadNseSeries();
                    Symbol.strSeries = cmbSeries.SelectedItem.ToString();
                    strScripCode = ExchangeObj.GetScripCode(Symbol);
                    cmbNseScripCode.Text = strScripCode;
                }
                if (cmbNseSymbol.SelectedItem != null)
                {
                    LoadNseSeries();
                }
            }
            if (cmbNseSymbol.SelectedItem != null && b_AfterLoad &&
                m_record.p_strName != cmbNseSymbol.SelectedItem.ToString())
            {
                ResetFAOMBPContent();
            }
        }

        /// <summary>
        /// SelectionChangeCommitted is raised only for user changes. Forwarding from
        /// SelectedIndexChanged means selections made in code, such as the index-0 selection in
        /// LoadMCXSXCMSybol, also run the committed logic. A null item or an item equal to "" is
        /// skipped.
        /// </summary>
        private void ccmbMCXSXCMSymbol_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbMCXSXCMSymbol.SelectedItem != null && !cmbMCXSXCMSymbol.SelectedItem.Equals(""))
            {
                cmbMCXSXCMSymbol_SelectionChangeCommitted(sender, e);
            }
        }

        /// <summary>
        /// Forwards non-empty BSE symbol selections, including ones made in code, to the committed
        /// handler.
        /// </summary>
        private void cmbBseSymbol_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbBseSymbol.SelectedItem != null && !cmbBseSymbol.SelectedItem.Equals(""))
            {
                cmbBseSymbol_SelectionChangeCommitted(sender, e);
            }
        }

        /// <summary>
        /// Forwards non-empty NSE symbol selections, including ones made in code, to the committed
        /// handler.
        /// </summary>
        private void cmbNseSymbol_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbNseSymbol.SelectedItem != null && !cmbNseSymbol.SelectedItem.Equals(""))
            {
                cmbNseSymbol_SelectionChangeCommitted(sender, e);
            }
        }

        private void saveFormSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This local SaveAndRestore3 hides the form's saveandrestre field, so the form
            // properties are saved through a fresh instance.
            SaveAndRestore3 saveandrestre = new SaveAndRestore3();
            saveandrestre.formPropertiesSave(this);


        }

        private void cmbExchange_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void cmbMCXSXCMSymbol_TextChanged(object sender, EventArgs e)
        {
            // The sender is cast to ComboBox, so this handler may be shared by several combo
            // boxes.
            ComboBox cmb = (ComboBox)sender;
            int curssorPos = cmb.SelectionStart;
            // Assigning Text moves the caret, so the position saved above is put back. Example:
            // typing "d" into "abc" with the caret at 4 gives "ABCD" with the caret still at 4.
            cmb.Text = cmb.Text.ToUpper();
            cmb.SelectionStart = curssorPos;
        }

        private void cmbMCXSXCMSymbol_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                cmbMCXSXCMSymbol.SelectedIndex = cmbMCXSXCMSymbol.FindString(cmbMCXSXCMSymbol.Text);
                addSymol();
            }
            else if (e.KeyCode != System.Windows.Forms.Keys.Escape && e.KeyCode != System.Windows.Forms.Keys.F5 &&
                e.KeyCode != System.Windows.Forms.Keys.F6 && cmbMCXSXCMSymbol.Items.Count > 0 && cmbMCXSXCMSymbol.DroppedDown == false
                && e.KeyCode != System.Windows.Forms.Keys.Return)
            {
                cmbMCXSXCMSymbol.DroppedDown = true;
            }
        }

        private void cmbTadawul_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void cmbTadawulsymbol_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                cmbTadawulsymbol.SelectedIndex = cmbTadawulsymbol.FindString(cmbTadawulsymbol.Text);
                addSymol();
            }
            else if (e.KeyCode != System.Windows.Forms.Keys.Escape && e.KeyCode != System.Windows.Forms.Keys.F5 &&
                e.KeyCode != System.Windows.Forms.Keys.F6 && cmbTadawulsymbol.Items.Count > 0 && cmbTadawulsymbol.DroppedDown == false
                && e.KeyCode != System.Windows.Forms.Keys.Return)
            {
                cmbTadawulsymbol.DroppedDown = true;
            }
        }

        /// <summary>
        /// Same flow as the other symbol handlers, except the code returned by GetScripCode is not
        /// stored and no scrip-code combo is updated. The series loader called here is
        /// LoadTadawulSeries, not LoadTADAWULSeries.
        /// </summary>
        private void cmbTadawulsymbol_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ExchangeHelper ExchangeObj;

            string strExchange = cmbExchange.SelectedItem.ToString();

            if (MdiTrading.CurrentExchanges.ContainsKey(strExchange))
            {
                ExchangeObj = MdiTrading.CurrentExchanges[strExchange];
            }
            else
            {
                return;
            }

            if (ExchangeObj.SetGetExgType.Equals("CM"))
            {
                SelectedSymbol Symbol = new SelectedSymbol();

                if (cmbTadawulsymbol.SelectedItem != null)
                {
                    Symbol.strSymbol = cmbTadawulsymbol.SelectedItem.ToString();
                    LoadTadawulSeries();
                    Symbol.strSeries = cmbSeries.SelectedItem.ToString();
                    ExchangeObj.GetScripCode(Symbol);
                }
                if (cmbTadawulsymbol.SelectedItem != null)
                {
                    LoadTadawulSeries();
                }
            }
            // Resets the content after load when the Tadawul symbol differs from
            // m_record.p_strName.
            if (cmbTadawulsymbol.SelectedItem != null && b_AfterLoad &&
                m_record.p_strName != cmbTadawulsymbol.SelectedItem.ToString())
            {
                ResetFAOMBPContent();
            }
        }

        private void fgcValues_Click(object sender, EventArgs e)
        {

        }

        private void cmbDate2_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Disposes the designer-created components container, if any, before the base form
        /// releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }

}
