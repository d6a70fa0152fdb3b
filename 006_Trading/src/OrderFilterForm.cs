/*
 * Runs the order-book filter dialog: it fills exchange, instrument, symbol, expiry, strike and
 * product lists from the exchange helpers in MdiTrading.CurrentExchanges and restores a saved
 * filter from the shared OrderFilterClass when the form loads. The exchange checkboxes steer the
 * hidden venue combo: one checked box makes that exchange the venue, more than one makes it ALL,
 * and each venue change cascades through instrument type, symbol, expiry and strike, largely by
 * selecting items in code and so raising the next SelectedIndexChanged handler. gettFilterformData
 * copies values only from enabled controls, so disabling a combo is how a field drops out of the
 * filter. isOk becomes true only when Apply, by button or Return, finds at least one exchange
 * checked.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
#region NameSpaces
using Trading.Plugin;

#endregion

namespace Trading
{
    public partial class OrderFilterForm : Form
    {
        /// <summary>
        /// The main MDI window; only its product map is read here, in FillProductType.
        /// </summary>
        MdiTrading frmMdiMain;
        /// <summary>
        /// Refilled by the exchange helper through a ref argument in LoadSymbol and then copied
        /// into cmbSymbol; a_DateList and a_strikeList below are used the same way by LoadDates and
        /// LoadStrikePrice.
        /// </summary>
        public List<string> a_SymList;
        public List<string> a_DateList;
        public List<string> a_strikeList;
        /// <summary>
        /// The filter object passed in by the caller. setFilterformData reads it on Load and
        /// gettFilterformData overwrites it field by field, so the caller sees the edits through
        /// its own reference.
        /// </summary>
        OrderFilterClass m_ObjOrdFilterClass;
        /// <summary>
        /// Starts false and becomes true only in ApplySettings, just before the form closes; Close,
        /// Escape or the title bar leave it false, so the caller can tell Apply from cancel.
        /// </summary>
        public bool isOk;
        /// <summary>
        /// Running count of checked exchange boxes, kept by OnExchangeChecked (+1 on check, -1 on
        /// uncheck); chbALL has its own handler and is not counted. chbALLSecurity_CheckedChanged
        /// acts only when it is exactly 1.
        /// </summary>
        int chkCount;

        #region OrderBook Filter
        /// <summary>
        /// Constructor to intialize the member variables
        /// </summary>
        public OrderFilterForm(OrderFilterClass OrdFilterClass, MdiTrading frmMdi)
        {

            InitializeComponent();
            frmMdiMain = frmMdi;
            this.Icon = MdiTrading.Appl_Ion;
            m_ObjOrdFilterClass = OrdFilterClass;
            // ALL is the venue used when several exchanges or chbALL are checked; the guard keeps
            // it from being listed twice.
            if (!cmbVenue.Items.Contains("ALL"))
            {
                cmbVenue.Items.Add("ALL");
            }
            if (MdiTrading.UserDetails != null)
            {
                // Role ids below 50 get the dealer code box and the Own box enabled; for example
                // role 40 enables both and role 60 disables them.
                if (Convert.ToInt32(MdiTrading.UserDetails.SetGetRoleID)< 50)
                {
                    txtDealercode.Enabled = true;
                    chkown.Enabled = true;
                }
                else
                {
                    txtDealercode.Enabled = false;
                    chkown.Enabled = false;
                }
                // Client logins are pinned to their own code: the client code box gets the user
                // code in upper case and is locked, and the dealer and Own controls are disabled
                // even when the role check above enabled them.
                if (MdiTrading.UserDetails.m_bClient)
                {
                    tbUserId.Text = MdiTrading.UserDetails.m_UserCode.ToUpper();
                    tbUserId.Enabled = false;
                    txtDealercode.Enabled = false;
                    chkown.Enabled = false;
                }
            }
            // The hidden venue combo lists every loaded exchange by name; setting its Text later
            // selects one of these entries.
            foreach (ExchangeHelper objHelper in MdiTrading.CurrentExchanges.Values)
            {

                if (!cmbVenue.Items.Contains(objHelper.SetGetExgName))
                {
                    cmbVenue.Items.Add(objHelper.SetGetExgName);
                }
            }
            // Exchange boxes are matched to loaded exchanges by their trimmed caption, so a box
            // whose text is not a key of CurrentExchanges stays disabled. chbALL is skipped and
            // stays usable.
            foreach (Control a in gpExchanges.Controls)
            {
                if (a is CheckBox&&!a.Name.Equals("chbALL"))
                {
                    CheckBox chkbox = ((CheckBox)a);
                    if (!MdiTrading.CurrentExchanges.ContainsKey(chkbox.Text.Trim()))
                    {
                        chkbox.Enabled = false;
                    }
                }
            }
            this.isOk = false;
        }

        /// <summary>
        /// Replaces the instrument-type list with the segments of the exchange named by the
        /// selected venue; nothing happens when no venue is selected. Called from the FO branch of
        /// cmbVenue_SelectedIndexChanged, which then selects the first segment.
        /// </summary>
        public void addInstrumentType()
        {
            ExchangeHelper v_ObjExgHelper = null;
            String v_exg, v_segment;

            if (cmbVenue.SelectedItem != null)
            {
                v_exg = cmbVenue.SelectedItem.ToString();
                if (MdiTrading.CurrentExchanges.ContainsKey(v_exg))
                {
                    v_ObjExgHelper = MdiTrading.CurrentExchanges[v_exg];
                }
                cmbInstType.Items.Clear();
                foreach (String st in v_ObjExgHelper.SetGetSegments)
                {
                    this.cmbInstType.Items.Add(st);
                }
            }
        }

        /// <summary>
        /// Clears the symbol, expiry and strike lists first so entries from another exchange or
        /// segment never remain. Needs a selected venue and instrument type, both read with
        /// ToString and no null check; returns after clearing when the venue is not a loaded
        /// exchange.
        /// </summary>
        private void LoadSymbol()
        {
            cmbSymbol.Items.Clear();
            cmbSymbol.Text = "";
            cmbExpDate.Items.Clear();
            cmbExpDate.Text = "";
            cmbStrike.Items.Clear();
            ExchangeHelper v_ObjExgHelper = null;

            String v_exg = cmbVenue.SelectedItem.ToString();

            if (MdiTrading.CurrentExchanges.ContainsKey(v_exg))
                v_ObjExgHelper = MdiTrading.CurrentExchanges[v_exg];
            else
                return;

            v_ObjExgHelper.GetSymbolList(cmbInstType.SelectedItem.ToString(), ref a_SymList);
            foreach (String s in a_SymList)
            {
                cmbSymbol.Items.Add(s);
            }
            // Selecting index 0 raises cmbSymbol_SelectedIndexChanged, which in turn reloads
            // expiries and, for options, strikes; an empty list leaves nothing selected.
            if (cmbSymbol.Items.Count > 0)
                cmbSymbol.SelectedIndex = 0;
            else
                cmbSymbol.SelectedIndex = -1;
        }

        /// <summary>
        /// Calls GetSeriesCombo() to load the ComboBox called cmbSeries with the available series
        /// </summary>
        private void LoadSeries()
        {
            // Needs both a venue and a symbol selected; the helper fills cmbSeries directly
            // through the ref argument, and cmbSymbol_SelectedIndexChanged reads
            // cmbSeries.SelectedItem right after this call.
            ExchangeHelper v_ObjExgHelper;
            String v_exg = cmbVenue.SelectedItem.ToString();
            String v_symbol = cmbSymbol.SelectedItem.ToString();
            if (MdiTrading.CurrentExchanges.ContainsKey(v_exg))
                v_ObjExgHelper = MdiTrading.CurrentExchanges[v_exg];
            else
                return;
            v_ObjExgHelper.GetSeriesCombo(ref cmbSeries, v_symbol);
        }

        /// <summary>
        /// This method retrieves all the available expiry dates for a security 
        /// to be displayed in the ExpDate ComboBox
        /// </summary>
        public void LoadDates()
        {
            // Strikes are cleared along with dates so a strike from an old expiry cannot survive;
            // with no symbol selected, or an empty one, both lists are left empty.
            cmbExpDate.Items.Clear();
            cmbStrike.Items.Clear();
            ExchangeHelper v_ObjExgHelper = null;

            String v_exg = cmbVenue.SelectedItem.ToString();
            String v_symbol = cmbSymbol.SelectedItem != null ? cmbSymbol.SelectedItem.ToString() : "";

            if (MdiTrading.CurrentExchanges.ContainsKey(v_exg))
                v_ObjExgHelper = MdiTrading.CurrentExchanges[v_exg];

            if (cmbSymbol.SelectedItem != null)
                if (!cmbSymbol.SelectedItem.Equals(""))
                {
                    v_ObjExgHelper.GetDates(v_symbol,
                                                cmbInstType.SelectedItem.ToString(),
                                                    ref a_DateList);

                    foreach (String s in a_DateList)
                    {
                        cmbExpDate.Items.Add(s);
                    }

                    // Selecting the first date raises cmbExpDate_SelectedIndexChanged, which loads
                    // strikes only while cmbStrike is enabled, as it is for option instruments.
                    if (cmbExpDate.Items.Count > 0)
                        cmbExpDate.SelectedIndex = 0;
                    else
                        cmbExpDate.SelectedIndex = -1;
                }
        }

        /// <summary>
        /// Enables the strike box, then fills it with the strikes for the selected symbol,
        /// instrument type and expiry. Called for option instruments from the instrument, symbol
        /// and expiry handlers.
        /// </summary>
        public void LoadStrikePrice()
        {
            cmbStrike.Enabled = true;
            cmbStrike.Items.Clear();
            ExchangeHelper v_ObjExgHelper = null;

            String v_exg = cmbVenue.SelectedItem.ToString();
            String v_symbol = cmbSymbol.SelectedItem != null ? cmbSymbol.SelectedItem.ToString() : "";

            if (MdiTrading.CurrentExchanges.ContainsKey(v_exg))
                v_ObjExgHelper = MdiTrading.CurrentExchanges[v_exg];
            
            List<double> v_ListStrike = new List<double>();

            if (cmbExpDate.SelectedItem != null)
                if (!cmbExpDate.SelectedItem.Equals(""))
                {
                    v_ListStrike.Clear();
                    v_ObjExgHelper.GetStrikes(v_symbol, 
                                                cmbInstType.SelectedItem.ToString(), 
                                                    cmbExpDate.SelectedItem.ToString(), ref a_strikeList);

                    foreach (String s in a_strikeList)
                    {
                        cmbStrike.Items.Add(s);
                    }
               }
            // When strikes exist, the first strike and the first option type (CE, as loaded by
            // cmbInstType_SelectedIndexChanged) are preselected; otherwise both selections are
            // cleared.
            if (cmbStrike.Items.Count > 0)
            {
                cmbStrike.SelectedIndex = 0;
                cmbOptType.SelectedIndex = 0;
            }
            else
            {
                cmbStrike.SelectedIndex = -1;
                cmbOptType.SelectedIndex= -1;
            }
        }

        #region Event Handling Routines

        /// <summary>
        /// The venue combo is hidden, so this runs when the exchange checkboxes set its Text or
        /// when chbALL_CheckedChanged and chbALLSecurity_CheckedChanged call it directly. It
        /// decides which security fields apply: FO exchanges use instrument, expiry, strike and
        /// option type, and other exchange types use symbol, series and scrip code.
        /// </summary>
        private void cmbVenue_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbVenue.SelectedItem != null)
            {
                ExchangeHelper v_ObjExgHelper = null;
                // ALL disables every security combo and offers the combined symbol list; without a
                // plugin it also checks ALL securities, so no single symbol is filtered.
                if (cmbVenue.SelectedItem.ToString().Equals("ALL"))
                {
                    enableDisableCombo(false);
                    foreach (string s in ExchangeHelper.m_AllSymList)
                    {
                        cmbSymbol.Items.Add(s);
                    }
                    if (Trading.Plugin.Global.newPlugin == null)
                    {
                        chbALLSecurity.Checked = true;
                        chbALLSecurity.Enabled = true;
                    }
                }
                else
                {
                    enableDisableCombo(true);

                }
                // ALL is normally not an exchange key, so the ALL case usually returns here with
                // the combos still disabled.
                String v_exg = cmbVenue.SelectedItem.ToString();

                // check venue existence
                if (MdiTrading.CurrentExchanges.ContainsKey(v_exg))
                    v_ObjExgHelper = MdiTrading.CurrentExchanges[v_exg];
                else
                    return;

                #region check venue type

                // For FO exchanges, scrip code and series are cleared and disabled;
                // gettFilterformData skips disabled combos, so they drop out of the filter.
                if (v_ObjExgHelper.SetGetExgType.Equals("FO"))
                {
                    cmbInstType.Enabled = true;
                    cmbExpDate.Enabled = true;
                    cmbSeries.Enabled = false;
                    cmbScripCode.Enabled = false;
                    cmbScripCode.SelectedIndex = -1;
                    cmbScripCode.Text = "";
                    cmbSeries.SelectedIndex = -1;
                    cmbSeries.Text = "";
                    cmbInstType.Items.Clear();


                    // add instrument type.
                    addInstrumentType();
                    // Selecting the first segment raises cmbInstType_SelectedIndexChanged, which
                    // already loads symbols and dates; LoadSymbol and LoadDates below then run the
                    // load again for the same selection.
                    cmbInstType.SelectedIndex = 0;

                    // add instrument name
                    LoadSymbol();
                    // add expiry data
                    LoadDates();

                    // Reset Securities
                    cmbSeries.Items.Clear();
                }
                else
                {
                    // For other exchange types every derivative field is cleared and disabled, so
                    // only symbol, series and scrip code reach the filter; the helper loads scrip
                    // codes and symbols and the first of each is selected, raising their change
                    // handlers.
                    cmbInstType.SelectedIndex = -1;
                    cmbInstType.Text = "";
                    cmbExpDate.SelectedIndex = -1;
                    cmbExpDate.Text = "";
                    cmbStrike.SelectedIndex = -1;
                    cmbStrike.Text = "";
                    cmbStrike.SelectedIndex = -1;
                    cmbStrike.Text = "";
                    cmbOptType.SelectedIndex = -1;
                    cmbOptType.Text = "";
                    cmbScripCode.Enabled = true;
                    cmbSeries.Enabled = true;
                    cmbInstType.Enabled = false;
                    cmbExpDate.Enabled = false;
                    cmbStrike.Enabled = false;
                    cmbOptType.Enabled = false;
                    cmbScripCode.Items.Clear();
                    cmbSymbol.Items.Clear();
                    cmbSeries.Items.Clear();
                    // load scrip codes;
                    v_ObjExgHelper.SetScripCodeCombo(ref cmbScripCode);
                    v_ObjExgHelper.SetAllSymbols(ref cmbSymbol);
                    cmbScripCode.SelectedIndex = 0;
                    cmbSymbol.SelectedIndex = 0;
                }
                // With a plugin instance present, the message-type rules in enabledisableconrol
                // are applied again after the venue refresh.
                if (Trading.Plugin.Global.newPlugin != null && Trading.Plugin.Global.newPlugin.Instance != null)
                {
                        enabledisableconrol();
                }
                #endregion
            }
        }

        /// <summary>
        /// The prefix of the instrument type picks the fields: OPT uses expiry, strike and
        /// CE/PE/CA/PA, FUT uses expiry only, and anything else keeps just the symbol. For example
        /// OPTIDX takes the first branch and FUTSTK the second.
        /// </summary>
        private void cmbInstType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbInstType.SelectedItem != null)
            {
                // Enabled up front; the FUT branch and the last branch below disable the ones that
                // do not apply.
                cmbOptType.Enabled = true;
                cmbStrike.Enabled = true;
                cmbExpDate.Enabled = true;
                if (cmbInstType.SelectedItem.ToString().StartsWith("OPT"))
                {
                    cmbStrike.Enabled = true;
                    cmbOptType.Enabled = true;
                    cmbOptType.SelectedIndex = -1;
                    // Clearing before adding the four option types keeps the list from growing on
                    // repeated selections.
                    cmbOptType.Items.Clear();
                    cmbOptType.Items.Add("CE");
                    cmbOptType.Items.Add("PE");
                    cmbOptType.Items.Add("CA");
                    cmbOptType.Items.Add("PA");
                    cmbOptType.SelectedIndex = 0;

                    // load instrument
                    LoadSymbol();
                    // load expdate
                    LoadDates();

                    // load strikeprice
                    LoadStrikePrice();
                }
                else if (cmbInstType.SelectedItem.ToString().StartsWith("FUT"))
                {
                    // Futures have no strike or option type, so those combos are emptied and
                    // disabled and gettFilterformData leaves them blank.
                    cmbStrike.Items.Clear();
                    cmbStrike.Text = "";
                    cmbOptType.Items.Clear();
                    cmbOptType.Text = "";
                    cmbOptType.Enabled = false;
                    cmbStrike.Enabled = false;

                    //load instrument
                    LoadSymbol();
                    //load expdate
                    LoadDates();
                }
                else
                {
                    cmbExpDate.Items.Clear();
                    cmbExpDate.Text = "";
                    cmbStrike.Items.Clear();
                    cmbStrike.Text = "";
                    cmbOptType.Items.Clear();
                    cmbOptType.Text = "";
                    cmbOptType.Enabled = false;
                    cmbStrike.Enabled = false;
                    cmbExpDate.Enabled = false;
                    //load instrument names
                    LoadSymbol();
                }

            }

        }

        /// <summary>
        /// For FO exchanges a symbol change reloads expiries, and strikes for options; for other
        /// exchanges it reloads series and looks up the matching scrip code.
        /// </summary>
        private void cmbSymbol_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbVenue.SelectedItem != null)
            {
                ExchangeHelper v_ObjExgHelper;
                string v_exg = cmbVenue.SelectedItem.ToString();

                // check venue existence
                if (MdiTrading.CurrentExchanges.ContainsKey(v_exg))
                    v_ObjExgHelper = MdiTrading.CurrentExchanges[v_exg];
                else
                    return;

                if (v_ObjExgHelper.SetGetExgType.Equals("FO"))
                {
                    if (cmbInstType.SelectedItem != null)
                    {
                        cmbExpDate.Items.Clear();
                        cmbExpDate.Text = "";
                        // load expiry data
                        LoadDates();

                        //if selected option
                        if (cmbInstType.SelectedItem.ToString().StartsWith("OPT")){
                            // load strike price
                            LoadStrikePrice();
                        }
                    }
                }
                //else equity
                else
                {
                    // get the scrip code for the symbol
                    string v_scripcode = "";
                    SelectedSymbol v_symbol = new SelectedSymbol();

                    if (cmbSymbol.SelectedItem != null)
                    {

                        // The scrip code lookup needs symbol and series together, so series are
                        // loaded first and the series selected after LoadSeries is used.
                        v_symbol.strSymbol = cmbSymbol.SelectedItem.ToString();
                        LoadSeries();
                        v_symbol.strSeries = cmbSeries.SelectedItem.ToString();

                        v_scripcode = v_ObjExgHelper.GetScripCode(v_symbol);

                        cmbScripCode.Text = v_scripcode;
                    }
                }
            }
        }

        /// <summary>
        /// Reverse lookup for cash-market (CM) exchanges: choosing a scrip code fills series and
        /// symbol from the helper's details for that code, and other exchange types ignore the
        /// change.
        /// </summary>
        private void cmbScripCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbVenue.SelectedItem != null)
            {
                ExchangeHelper v_ObjExgHelper;
                string v_exg = cmbVenue.SelectedItem.ToString();

                // check venue existence
                if (MdiTrading.CurrentExchanges.ContainsKey(v_exg))
                    v_ObjExgHelper = MdiTrading.CurrentExchanges[v_exg];
                else
                    return;

                // for only caseh market
                if (v_ObjExgHelper.SetGetExgType.Equals("CM"))
                {
                    if (cmbScripCode.SelectedItem != null)
                    {
                        SelectedSymbol v_symbol = v_ObjExgHelper.GetSymbolDetails(cmbScripCode.SelectedItem.ToString());
                        cmbSeries.Text = v_symbol.strSeries;
                        cmbSymbol.Text = v_symbol.strSymbol;
                    }
                }

            }
        }

        /// <summary>
        /// Strikes are reloaded for a new expiry only when venue, instrument type and symbol are
        /// all selected and the strike box is enabled; futures and non-FO venues disable it, so
        /// they never fetch strikes here.
        /// </summary>
        private void cmbExpDate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbVenue.SelectedItem != null)
                if (cmbInstType.SelectedItem != null)
                    if (cmbSymbol.SelectedItem != null)
                        if (cmbStrike.Enabled)
                            LoadStrikePrice();
        }

        /// <summary>
        /// Enables or disables all seven security combos together; disabling also blanks their text
        /// and the instrument and expiry selections while keeping their item lists. Because
        /// gettFilterformData copies only enabled combos, disabling them removes every security
        /// field from the filter.
        /// </summary>
        public void enableDisableCombo(bool b_enable)
        {
            cmbInstType.Enabled = b_enable;
            cmbSymbol.Enabled = b_enable;
            cmbScripCode.Enabled = b_enable;
            cmbSeries.Enabled = b_enable;

            cmbExpDate.Enabled = b_enable;
            cmbStrike.Enabled = b_enable;
            cmbOptType.Enabled = b_enable;
            if (!b_enable)
            {
                cmbInstType.SelectedIndex = -1;
                cmbInstType.Text = "";
                cmbSymbol.Text = "";
                cmbSeries.Text = "";
                cmbScripCode.Text = "";
                cmbExpDate.SelectedIndex = -1;
                cmbExpDate.Text = "";
                cmbStrike.Text = "";
                cmbOptType.Text = "";
            }
        }
        /// <summary>
        /// Strike entry accepts digits, control keys such as Backspace, and '.'; for example 1050.5
        /// can be typed, while a letter is swallowed by setting Handled.
        /// </summary>
        private void cmbStrike_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(Char.IsDigit(e.KeyChar) || Char.IsControl(e.KeyChar)))
            {
                if (!e.KeyChar.Equals('.'))
                    e.Handled = true;
            }
        }

        /// <summary>
        /// Scrip codes are numeric, so only digits and control keys get through.
        /// </summary>
        private void cmbScripCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(Char.IsDigit(e.KeyChar) || Char.IsControl(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Pattern shared by the combo KeyDown handlers: any key other than Escape or Return opens
        /// the list when it has items and is closed.
        /// </summary>
        private void cmbVenue_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Escape)
            {
                if (cmbVenue.Items.Count > 0)
                {
                    if (!cmbVenue.DroppedDown)
                    {
                        if (e.KeyCode != Keys.Return)
                        {
                            cmbVenue.DroppedDown = true;
                        }
                    }
                }
            }
        }

        private void cmbInstType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Escape)
            {
                if (cmbInstType.Items.Count > 0)
                {
                    if (!cmbInstType.DroppedDown)
                    {
                        if (e.KeyCode != Keys.Return)
                        {
                            cmbInstType.DroppedDown = true;
                        }
                    }
                }
            }
        }

        private void cmbSymbol_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Escape)
            {
                if (cmbSymbol.Items.Count > 0)
                {
                    if (!cmbSymbol.DroppedDown)
                    {
                        if (e.KeyCode != Keys.Return)
                        {
                            cmbSymbol.DroppedDown = true;
                        }
                    }
                }
            }

            // Return picks the first item whose text starts with what was typed (FindString,
            // case-insensitive); for example REL selects the first symbol beginning with REL, and
            // no match gives -1, which clears the selection.
            if (e.KeyCode == Keys.Return)
            {
                cmbSymbol.SelectedIndex = cmbSymbol.FindString(cmbSymbol.Text);
            }
        }

        private void cmbScripCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Escape)
            {
                if (cmbScripCode.Items.Count > 0)
                {
                    if (!cmbScripCode.DroppedDown)
                    {
                        if (e.KeyCode != Keys.Return)
                        {
                            cmbScripCode.DroppedDown = true;
                        }
                    }
                }
            }
            // Same prefix match as the symbol box; a typed code with no match leaves nothing
            // selected.
            if (e.KeyCode == Keys.Return)
            {
                cmbScripCode.SelectedIndex = cmbScripCode.FindString(cmbScripCode.Text);
            }
        }

        private void cmbExpDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Escape)
            {
                if (cmbExpDate.Items.Count > 0)
                {
                    if (!cmbExpDate.DroppedDown)
                    {
                        if (e.KeyCode != Keys.Return)
                        {
                            cmbExpDate.DroppedDown = true;
                        }
                    }
                }
            }
        }

        private void cmbStrike_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Escape)
            {
                if (cmbStrike.Items.Count > 0)
                {
                    if (!cmbStrike.DroppedDown)
                    {
                        if (e.KeyCode != Keys.Return)
                        {
                            cmbStrike.DroppedDown = true;
                        }
                    }
                }
            }
            if (e.KeyCode == Keys.Return)
            {
                cmbStrike.SelectedIndex = cmbStrike.FindString(cmbStrike.Text);
            }
        }

        /// <summary>
        /// Pushes a saved filter into the controls and is called from Load. The exchange value
        /// checks the box whose caption equals it, which raises OnExchangeChecked (or
        /// chbALL_CheckedChanged when the value is ALL) and so drives the venue and security combos
        /// before the texts below are written.
        /// </summary>
        public void setFilterformData(ref OrderFilterClass m_OrdFilter)
        {
            cmbVenue.Text = m_OrdFilter.SetGetExchange;
           
            foreach (Control a in gpExchanges.Controls)
            {
                if (a is CheckBox)
                {
                    CheckBox chkbox = ((CheckBox)a);
                    if (m_OrdFilter.SetGetExchange.Equals(chkbox.Text))
                    {
                        chkbox.Checked = true;
                    }
                }
            }            
            // This test reads m_ObjOrdFilterClass; Load passes that same object as m_OrdFilter, so
            // both names refer to one filter there.
            if (m_ObjOrdFilterClass.SetGetSymbol.Equals("ALL"))
            {
                chbALLSecurity.Checked = true;
                enableDisableCombo(false);
            }            
            else
                chbALLSecurity.Checked = false;
            // Written after the exchange has been applied, so the venue handlers have already
            // loaded the lists these values are matched against.
            cmbInstType.Text = m_OrdFilter.SetGetInstType;
            cmbSymbol.Text = m_OrdFilter.SetGetSymbol;
            cmbExpDate.Text = m_OrdFilter.SetGetExpdate;
            cmbStrike.Text = m_OrdFilter.SetGetStrikePrice;
            cmbOptType.Text = m_OrdFilter.SetGetOptType;
            cmbBuySell.Text = m_OrdFilter.SetGetBuySell;
            cmbProductType.Text = m_OrdFilter.SetGetProductType;
            tbUserId.Text = m_OrdFilter.SetGetUserCode;
            cmbStatus.Text = m_OrdFilter.SetGetOrdStatus;
            cmbChanel.Text = m_OrdFilter.SetGetChannel;
            cmbClientType.Text = m_OrdFilter.SetGetClientType;
            txtDealercode.Text = m_OrdFilter.SetGetDealerCode;

            chkown.Checked = m_OrdFilter.SetGetOwnChecked;
        }

        /// <summary>
        /// Copies the controls back into the shared filter object. Security fields and the dealer
        /// code are first reset to an empty string, so a field whose control is disabled ends up
        /// empty rather than keeping its old value.
        /// </summary>
        public void gettFilterformData()
        {
            // reset if any values are there
            m_ObjOrdFilterClass.SetGetExchange = "";
            m_ObjOrdFilterClass.SetGetSymbol = "";
            m_ObjOrdFilterClass.SetGetSeries = "";
            m_ObjOrdFilterClass.SetGetScripCode = "";
            m_ObjOrdFilterClass.SetGetInstType = "";
            m_ObjOrdFilterClass.SetGetExpdate = "";
            m_ObjOrdFilterClass.SetGetStrikePrice = "";
            m_ObjOrdFilterClass.SetGetOptType = "";
            m_ObjOrdFilterClass.SetGetDealerCode ="";

            // get the data from the view

            m_ObjOrdFilterClass.SetGetExchange = cmbVenue.Text;

            //check if all check box is selected.
            if (chbALLSecurity.Checked)
                m_ObjOrdFilterClass.SetGetSymbol = "ALL";
            else if (cmbSymbol.Enabled)
                m_ObjOrdFilterClass.SetGetSymbol = cmbSymbol.Text;

            // Each security field is taken only from an enabled combo, so a cash-market filter,
            // for example, carries series and scrip code while instrument, expiry, strike and
            // option type stay empty.
            if (cmbSeries.Enabled)
                m_ObjOrdFilterClass.SetGetSeries = cmbSeries.Text;

            if (cmbScripCode.Enabled)
                m_ObjOrdFilterClass.SetGetScripCode = cmbScripCode.Text;

            if (cmbInstType.Enabled)
                m_ObjOrdFilterClass.SetGetInstType = cmbInstType.Text;

            if (cmbExpDate.Enabled)
                m_ObjOrdFilterClass.SetGetExpdate = cmbExpDate.Text;

            if (cmbStrike.Enabled)
                m_ObjOrdFilterClass.SetGetStrikePrice = cmbStrike.Text;

            if (cmbOptType.Enabled)
                m_ObjOrdFilterClass.SetGetOptType = cmbOptType.Text;
            // Message type, date and the Own flag are not reset above, so when their control is
            // disabled they keep whatever value the filter object already held.
            if (cmbxMessageType.Enabled)
                m_ObjOrdFilterClass.SetGetMessageType = cmbxMessageType.Text;
            // The date is stored year-month-day with dashes, whatever the dd/MM/yyyy display
            // format of the picker.
            if (Dtpdate.Enabled)
                m_ObjOrdFilterClass.SetGetDate = Dtpdate.Value.ToString("yyyy-MM-dd");
            // Buy/sell, product, client code, status, channel and client type are always copied,
            // since the security enable rules never touch them.
            m_ObjOrdFilterClass.SetGetBuySell = cmbBuySell.Text;
            m_ObjOrdFilterClass.SetGetProductType = cmbProductType.Text;
            m_ObjOrdFilterClass.SetGetUserCode = tbUserId.Text;
            m_ObjOrdFilterClass.SetGetOrdStatus = cmbStatus.Text;
            m_ObjOrdFilterClass.SetGetChannel = cmbChanel.Text;
            m_ObjOrdFilterClass.SetGetClientType = cmbClientType.Text;
            // The dealer code is sent only while its box is enabled, which depends on the role,
            // client login and message type.
            if (txtDealercode.Enabled)
                m_ObjOrdFilterClass.SetGetDealerCode = txtDealercode.Text;
            if (chkown.Enabled)
                m_ObjOrdFilterClass.SetGetOwnChecked = chkown.Checked;

        }
        #endregion
        #endregion

        #region Controlling Methods

        private void btnQuery_Click(object sender, EventArgs e)
        {
           ApplySettings();
        }

        /// <summary>
        /// Counts every checked box in the exchange group, chbALL included; for example, with only
        /// BSE checked the count is 1 and the form closes with isOk true. With none checked a
        /// warning is shown and the form stays open.
        /// </summary>
        private void ApplySettings()
        {
            int checkedCount = 0;
            foreach (Control a in gpExchanges.Controls)
            {
                if (a is CheckBox)
                {
                    CheckBox chkbox = ((CheckBox)a);
                    if (chkbox.Checked)
                    {
                        checkedCount++;
                    }
                }
            }
            // When the message type selector is enabled and set to anything but Order, the
            // exchange requirement is waived by forcing the count to 1.
            if (cmbxMessageType.Enabled && cmbxMessageType.Text != "Order")
                checkedCount = 1;
            if (checkedCount == 0)
            {
                MessageBox.Show("Select atleast one exchange", "Order Filter", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            
            this.isOk = true;
            this.Close();
        }
       
        #endregion

        #region Event Handling Routines

        /// <summary>
        /// Restores the saved filter, rebuilds the product list, then sets Own from the connection
        /// setting: show-order style 3 checks it and any other value clears it, replacing the value
        /// restored by setFilterformData.
        /// </summary>
        private void OrderFilterForm_Load(object sender, EventArgs e)
        {
            setFilterformData(ref m_ObjOrdFilterClass);
            // FillProductType clears and refills the product list and selects index 0, so the
            // product type written by setFilterformData just before ends up as ALL.
            FillProductType();
            if (MdiTrading.m_ConnSettingsReader.SetGetshowOrderStyle == 3)
            {
                chkown.Checked = true;
            }
            else
            {
                chkown.Checked = false;
            }
        }

        /// <summary>
        /// ALL is always the first entry. For any test exchange other than MCX the keys of the main
        /// window's product map follow, and a fixed list of eight product names is used when the
        /// map is null or empty; for MCX only COMMODITY is added.
        /// </summary>
        public void FillProductType()
        {
            cmbProductType.Items.Clear();
            if (!cmbProductType.Items.Contains("ALL"))
            {
                cmbProductType.Items.Add("ALL");
            }
            if (!MdiTrading.TestExchange.Equals("MCX"))
            {
                if (frmMdiMain.m_Product != null)
                {
                    foreach (string ss in frmMdiMain.m_Product.Keys)
                    {
                        cmbProductType.Items.Add(ss);
                    }
                }
                if (frmMdiMain.m_Product == null || (frmMdiMain.m_Product.Count == 0))
                {
                    cmbProductType.Items.Add("CASH");
                    cmbProductType.Items.Add("INTRADAY");
                    cmbProductType.Items.Add("BTST");
                    cmbProductType.Items.Add("MTF");
                    cmbProductType.Items.Add("FAO");
                    cmbProductType.Items.Add("FAOINTRADAY");
                    cmbProductType.Items.Add("COMMODITY");
                    cmbProductType.Items.Add("COMMINTRADAY");
                }
            }
            else
            {
                cmbProductType.Items.Add("COMMODITY");
            }
            cmbProductType.SelectedIndex = 0;
        }

        /// <summary>
        /// KeyPreview is set in the designer, so the form sees these keys before the focused
        /// control: Escape closes without applying, leaving isOk false, and Return runs the same
        /// check as Apply.
        /// </summary>
        private void OrderFilterForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
            if (e.KeyCode == Keys.Return)
            {
                ApplySettings();
            }
        }

        /// <summary>
        /// Checking chbALL covers every exchange at once: security combos are disabled, ALL
        /// securities is checked, and every other exchange box is unchecked and disabled. Each
        /// uncheck raises OnExchangeChecked and lowers chkCount.
        /// </summary>
        private void chbALL_CheckedChanged(object sender, EventArgs e)
        {
            if (chbALL.Checked)
            {
                enableDisableCombo(false);
                chbALLSecurity.Enabled = true;
                chbALLSecurity.Checked = true;
                 
                foreach (Control a in gpExchanges.Controls)
                {
                    if (a is CheckBox && !a.Name.Equals("chbALL"))
                    {
                        CheckBox chkbox = ((CheckBox)a);
                        chkbox.Enabled = false;
                        chkbox.Checked = false;
                    }
                }
                cmbVenue.Text = "ALL";
                // Called directly so the venue refresh runs even when the venue was already ALL
                // and no selection change fired.
                cmbVenue_SelectedIndexChanged(null, null);
            }
            else
            {
                // Unchecking re-enables only the boxes whose exchange is loaded, the same rule as
                // in the constructor; they stay unchecked.
                this.gpSecurity.Enabled = true;

                foreach (Control a in gpExchanges.Controls)
                {
                    if (a is CheckBox && !a.Name.Equals("chbALL"))
                    {
                        CheckBox chkbox = ((CheckBox)a);
                        if (MdiTrading.CurrentExchanges.ContainsKey(chkbox.Text.Trim()))
                        {
                            chkbox.Enabled = true;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Checking ALL securities disables the security combos so no symbol fields reach the
        /// filter. Unchecking makes the single checked exchange the venue again and reruns the
        /// venue handler to reload its lists; when chkCount is not 1 the venue is left as it is.
        /// </summary>
        private void chbALLSecurity_CheckedChanged(object sender, EventArgs e)
        {
            if (chbALLSecurity.Checked)
            {
                enableDisableCombo(false);
            }
            else
            {
                foreach (Control a in gpExchanges.Controls)
                {
                    if (a is CheckBox)
                    {
                        CheckBox chkbox = ((CheckBox)a);
                        if (chkbox.Checked && chkCount == 1)
                        {
                            cmbVenue.Text = chkbox.Text;
                            cmbVenue_SelectedIndexChanged(null, null);
                        }
                    }
                }
                // chbALL is disabled only by enabledisableconrol for message types other than
                // Order, and in that state the symbol box stays disabled.
                if (chbALL.Enabled)
                    cmbSymbol.Enabled = true;
            }
        }

        /// <summary>
        /// Shared handler for every exchange box except chbALL; it keeps chkCount and sets the
        /// venue from it. Example: check NSE (count 1, venue NSE), check BSE (2, venue ALL),
        /// uncheck NSE (1, venue becomes the remaining checked box, BSE), uncheck BSE (0, security
        /// combos disabled).
        /// </summary>
        private void OnExchangeChecked(object sender, EventArgs e)
        {
            CheckBox chkExch = (CheckBox)sender;
            if (chbALLSecurity.Checked)
            {
                enableDisableCombo(false);
            }
            if (chkExch.Checked)
            {
                chkCount++;
                if (chkCount == 1)
                {
                    cmbVenue.Text = chkExch.Text;
                    // Setting the venue to a single exchange re-enables the combos through the
                    // venue handler, so they are disabled again while ALL securities is checked.
                    if (chbALLSecurity.Checked)
                    {
                        enableDisableCombo(false);
                    }
                }
                else if (chkCount > 1)
                {
                    cmbVenue.Text = "ALL";
                }
            }
            else
            {
                chkCount--;
                if (chkCount == 1)
                {
                    // Only one exchange box is still checked, so the loop finds it and makes its
                    // caption the venue.
                    foreach (Control a in gpExchanges.Controls)
                    {
                        if (a is CheckBox)
                        {
                            CheckBox chkbox = ((CheckBox)a);
                            if (chkbox.Checked)
                            {
                                cmbVenue.Text = chkbox.Text;
                            }
                            if (chbALLSecurity.Checked)
                            {
                                enableDisableCombo(false);
                            }
                        }
                    }
                }
                else if (chkCount > 1)
                {
                    cmbVenue.Text = "ALL";
                }
                else if (chkCount == 0)
                {
                    // With no exchange left, all security fields are disabled.
                    enableDisableCombo(false);
                }
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
        /// <summary>
        /// Forces the symbol text to upper case and puts the caret back where it was, since
        /// assigning Text can move it.
        /// </summary>
        private void cmbSymbol_TextChanged(object sender, EventArgs e)
        {
            ComboBox cmb = (ComboBox)sender;
            int selectionStart = cmb.SelectionStart;
            cmb.Text = cmb.Text.ToUpper();
            cmb.SelectionStart = selectionStart;
        }

        #region  Controls events

        private void lblCli_Click(object sender, EventArgs e)
        {

        }

        private void cmbClientType_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void chkown_CheckedChanged(object sender, EventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// Reapplies the control rules each time the message type changes.
        /// </summary>
        private void cmbxMessageType_SelectedIndexChanged(object sender, EventArgs e)
        {
            enabledisableconrol();
        }
        /// <summary>
        /// Applies the message-type rules. All, Authentication, SurveillanceRejection and
        /// LiveUpdation check and lock chbALL, lock the security group, and clear and disable
        /// product type and buy/sell; Authentication and LiveUpdation also pin the venue to ALL and
        /// disable the dealer code. Order re-enables those controls. With no message type selected
        /// the text is empty and nothing changes.
        /// </summary>
        private void enabledisableconrol()
        {
            if (cmbxMessageType.Text == "All" || cmbxMessageType.Text == "Authentication" || cmbxMessageType.Text == "SurveillanceRejection" || cmbxMessageType.Text == "LiveUpdation")
            {
                chbALL.Checked = true;
                chbALL.Enabled = false;
                gpSecurity.Enabled = false;
                chbALLSecurity.Enabled = false;
                cmbProductType.Enabled = false;
                cmbProductType.Text = "";
                cmbBuySell.Enabled = false;
                cmbBuySell.Text = "";
                if (cmbxMessageType.Text == "Authentication" || cmbxMessageType.Text == "LiveUpdation")
                {
                    txtDealercode.Enabled = false;
                    cmbVenue.Text = "ALL";
                    cmbVenue.Enabled = false;
                }
                else
                {
                    // These branches set the dealer code box directly, replacing the state the
                    // constructor chose from the role and client login.
                    txtDealercode.Enabled = true;
                    cmbVenue.Enabled = true;
                }
            }
            else if (cmbxMessageType.Text == "Order")
            {
                chbALL.Enabled = true;
                chbALLSecurity.Enabled = true;
                txtDealercode.Enabled = true;
                cmbBuySell.Enabled = true;
                cmbProductType.Enabled = true;
                gpSecurity.Enabled = true;                
                cmbVenue.Enabled = true;
            }
        }
    }
}
