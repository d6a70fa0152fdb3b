/*
 * Works out span and additional margin for a client, either on current holdings or on a list of
 * derivative positions built up in a grid. Contract selection cascades from exchange to instrument
 * type, symbol, expiry and strike: each combo's change handler reloads the next combo from the
 * exchange's ExchangeHelper in MdiTrading.CurrentExchanges and selects its first entry, which
 * fires the next handler in turn. The expiry handler stores the contract's lot size in actQty, and
 * the Lot and Qty boxes are kept in step through that value. GetMargin turns the grid rows (or, in
 * HOLDING mode, only the header choices) into OrderInfo entries, and SendMarginCalculationRequest
 * sends them through MdiTrading.ltOMSService and shows the span, additional and total margin. Grid
 * colours, fonts and column layout are restored on load and saved from the grid's context menu.
 */
#region Using Directives

using System;
using System.Text;
using System.Windows;
using System.Configuration;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;
using C1.Win.C1Command;


using OMSMessagingAPI;
using OMSMessagingAPI.Messages;
using OMSMessagingAPI.Messages.AS;
using OMSMessagingAPI.Messages.AS.Request;
using OMSMessagingAPI.Messages.AS.Response;
using OMSMessagingAPI.Messages.Order;
using OMSMessagingAPI.Messages.Order.Request;
using OMSMessagingAPI.Messages.Order.Response;
using OMSMessagingAPI.Messages.Report.Request;
using OMSMessagingAPI.Messages.Report.Response;
using System;
#endregion

namespace Trading
{
    /// <summary>
    /// Most state lives in the controls rather than in parameters: methods read the current combo
    /// selections directly. They therefore depend on the cascade having filled the combos first.
    /// </summary>
    public  class MarginCalculator : System.Windows.Forms.Form
    {
        /// <summary>
        /// Default width of each grid column by name, recorded in the constructor from the designer
        /// layout, where a width of -1 is stored as 90. It is handed by reference to the field
        /// chooser.
        /// </summary>
        Dictionary<String, int> m_WidthDict = new Dictionary<String, int>();
        /// <summary>
        /// MDI parent passed to the constructor; error text from a margin response is shown in its
        /// status bar.
        /// </summary>
        MdiTrading frmMdi;

        /// <summary>
        /// Buffer that ExchangeHelper.GetSymbolList fills by ref for the selected instrument type;
        /// LoadSymbol copies it into cmbSymbol.
        /// </summary>
        public System.Collections.Generic.List<string> a_SymList;
        /// <summary>
        /// Expiry buffer filled by GetDates in LoadDates and copied into cmbDate.
        /// </summary>
        public System.Collections.Generic.List<string> a_DateList;
        /// <summary>
        /// Strike buffer filled as strings by GetStrikes in LoadStrikePrice.
        /// </summary>
        public System.Collections.Generic.List<string> a_strikeList;
        /// <summary>
        /// Helper for the exchange in cmbExchange, set by LoadSymbol. GetMarketLot reads it, so
        /// LoadSymbol must have run for the current exchange before a lot size is fetched.
        /// </summary>
        ExchangeHelper a_ExgHelper = null;
        /// <summary>
        /// DTO factory singleton, fetched again each time a request is built.
        /// </summary>
        public OMSDTOFactory lobjDTOFactory;
        ReportResponse userPosResponse;
        String nPrecision = null;
        /// <summary>
        /// Lot size (units per lot) of the selected contract, parsed in
        /// cmbDate_SelectedIndexChanged. It is 0 when the lookup returns nothing numeric. Every
        /// Lot/Qty conversion multiplies or divides by it.
        /// </summary>
        long actQty = 0;
        /// <summary>
        /// Gates the lot-multiple check when txtQty loses focus. MarginCalculator_Load sets it to
        /// true, and Escape sets it to false just before Close, so the warning is not raised while
        /// the form shuts down.
        /// </summary>
        private bool b_QtyLeave = false;
        OMSWrapper m_Order;
        /// <summary>
        /// Settings persister; the field-chooser and save-column menu clicks replace it with a new
        /// instance.
        /// </summary>
        SaveAndRestore3 saveandrestre;
        /// <summary>
        /// Column name mapped to a visible flag, filled by ColorandColumnSettings; the key order is
        /// the saved column order.
        /// </summary>
        Dictionary<string, bool> colDetails;
        /// <summary>
        /// Dealer location read from the connection settings and prefilled into txtUser for logins
        /// that are not clients.
        /// </summary>
        private String DealerLoc = "";
        #region Constructor

        /// <summary>
        /// Builds the form and fills the combos in a fixed order. Setting SelectedIndex in code
        /// raises SelectedIndexChanged, so FillProduct, LoadExchange and FillMgnType each trigger
        /// their handlers here. LoadExchange runs the whole exchange cascade, and FillMgnType,
        /// which comes last, applies the HOLDING control state. cmbMgnCalcType is still empty while
        /// the exchange cascade runs, so cmbExchange_SelectedIndexChanged skips
        /// EnableDisableControls at that point.
        /// </summary>
        public MarginCalculator(MdiTrading m_frmMdi)
        {
            InitializeComponent();
            this.frmMdi = m_frmMdi;
            a_SymList = new System.Collections.Generic.List<string>();
            a_DateList = new System.Collections.Generic.List<string>();
            a_strikeList = new System.Collections.Generic.List<string>();
            saveandrestre = new SaveAndRestore3();

            cmbTradeCode.Items.Clear();
            // Fills cmbTradeCode by ref with the client codes available to this login. For role id
            // 50, GetMargin later accepts only codes found in this list.
            MdiTrading.m_ClientDetails.GetClientCode(ref cmbTradeCode);

            if (MdiTrading.UserDetails != null)
            {
                // A client login works only on its own code: that code is written into both boxes
                // and both are locked.
                if (MdiTrading.UserDetails.m_bClient)
                {
                    txtUser.Text = MdiTrading.UserDetails.m_UserCode.ToUpper();
                    txtUser.Enabled = false;
                    txtUser.BackColor = Color.White;
                    cmbTradeCode.Text = MdiTrading.UserDetails.m_UserCode.ToUpper();
                    cmbTradeCode.Enabled = false;
                }
                else
                {
                 
                    // Dealers start with the location prefix in txtUser, and the caret is placed
                    // after it.
                    DealerLoc = MdiTrading.m_ConnSettingsReader.GetDealerLocation();
                    txtUser.Enabled = true;
                    txtUser.Text = DealerLoc;

                    txtUser.Focus();
                    txtUser.Select(DealerLoc.Length, 0);
                }

            }
            // Product and exchange are filled before FillMgnType, so the HOLDING state applied
            // last overrides the enabling done by the instrument-type handler during the exchange
            // cascade.
            FillProduct();
            LoadExchange();
            
            //Buy/Sell

            cmbBuySell.Items.Clear();
            // Only these two strings exist; AddPosition copies the chosen text into the BuySell
            // column and matches existing rows on it.
            cmbBuySell.Items.Add("BUY");
            cmbBuySell.Items.Add("SELL");
            cmbBuySell.SelectedIndex = 0;

            FillMgnType();

            // Records each designer column's width before MarginCalculator_Load applies saved
            // settings, and turns on sorting for every column.
            foreach (Column fieldInfo in fgcTradePosition.ColumnCollection)
            {
                // A width of -1 means the column has no explicit width, so 90 is recorded instead.
                if (fieldInfo.Width == -1)
                    m_WidthDict.Add(fieldInfo.Name, 90);
                else
                    m_WidthDict.Add(fieldInfo.Name, fieldInfo.Width);

                fieldInfo.AllowSorting = true;
            }



        }

        #endregion

        #region LoadingExchnages
        /// <summary>
        /// To Load Exchnanges
        /// </summary>
        private void LoadExchange()
        {
            // Lists only exchanges whose helper type is "FO", leaving out NSEDEBT and any name
            // already present. A failure is logged and keeps whatever was added before it.
            try
            {

                ExchangeHelper exghelper = null;
                cmbExchange.Items.Clear();
                foreach (string exg in MdiTrading.CurrentExchanges.Keys)
                {
                    exghelper = MdiTrading.CurrentExchanges[exg];
                    if (exghelper != null && exghelper.SetGetExgType == "FO")
                        if (cmbExchange.Items.Contains(exg) == false && exg != "NSEDEBT")
                            cmbExchange.Items.Add(exg);

                }
                // With no FO exchange the combo stays empty and no cascade runs; Validate then
                // stops Add Position at the exchange check.
                if (this.cmbExchange.Items.Count > 0)
                {
                    // Selecting the first exchange raises SelectedIndexChanged, which loads
                    // instrument types, symbols, expiries and strikes for it.
                    cmbExchange.SelectedIndex = 0;
                }

            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in LoadExchange() in Margin calculator Exception : " + ex.Message + " Stacktrace : " + ex.StackTrace);
            }
        }
        #endregion LoadingExchnages

        #region ExchangeChanged
        /// <summary>
        /// On Exchange Select Index Change
        /// </summary>
        private void cmbExchange_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reloads everything below the exchange. ClearAll drops positions and results from the
            // previous exchange, because the request built later takes its venue from the first
            // row only.
            try
            {


                // The symbol box is made editable so a symbol can be typed; cmbSymbol_KeyDown and
                // cmbSymbol_Leave match the typed text against the list.
                cmbSymbol.DropDownStyle = ComboBoxStyle.DropDown;
                cmbSymbol.FlatStyle = FlatStyle.Standard;

                cmbInstType.Items.Clear();

                // Bind Instrumenttype with exchange.
                addInstrumentType();

                ClearAll();

                // Selecting the first type fires cmbInstType_SelectedIndexChanged, which already
                // loads symbols, expiries and strikes. The LoadSymbol and LoadDates calls below
                // then run again and leave the first symbol and expiry selected.
                if (this.cmbInstType.Items.Count > 0)
                {
                    this.cmbInstType.SelectedIndex = 0;
                }
                // Bind symbol with instrumentType

                LoadSymbol();
                LoadDates();


                if (cmbMgnCalcType.SelectedItem != null)
                {
                    // Reapplies the current mode's enabled state, because the instrument-type
                    // handler re-enables the expiry, strike and option-type boxes.
                    EnableDisableControls(cmbMgnCalcType.SelectedItem.ToString().Trim());
                }
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in cmbExchange_SelectedIndexChanged() in Margin calculator Exception : " + ex.Message + " Stacktrace : " + ex.StackTrace);
            }
        }
        #endregion ExchangeChanged

        #region Add instrument type
        /// <summary>
        /// To add instrument type
        /// </summary>
        public void addInstrumentType()
        {
            // Fills cmbInstType with the selected exchange's segments in the helper's order. An
            // unknown or unselected exchange leaves the list as the caller cleared it.
            try
            {
                ExchangeHelper exhelper = null;
                string safxExchange = null;
                if (this.cmbExchange.SelectedItem != null)
                {
                    safxExchange = this.cmbExchange.SelectedItem.ToString();
                    if (MdiTrading.CurrentExchanges.ContainsKey(safxExchange))
                    {
                        exhelper = MdiTrading.CurrentExchanges[safxExchange];
                    }
                    else
                    {
                        return;
                    }
                    this.cmbInstType.Items.Clear();

                    // Binding Segements(Instrument Types)
                    foreach (string segement in exhelper.SetGetSegments)
                    {
                        this.cmbInstType.Items.Add(segement);
                    }
                }
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in addInstrumentType() in Margin calculator Exception : " + ex.Message + " Stacktrace : " + ex.StackTrace);
            }
        }
        #endregion Add Instrument Type


        #region LOAD SYMBOL
        /// <summary>
        /// To load symbol
        /// </summary>
        private void LoadSymbol()
        {
            // Clears symbol, expiry and strike first, so no child list survives from the previous
            // exchange or type. The exchange is looked up by the combo's Text, and the helper
            // found is kept in a_ExgHelper for GetMarketLot.
            try
            {
                cmbSymbol.Items.Clear();
                cmbSymbol.Text = "";
                cmbDate.Items.Clear();
                cmbStrike.Items.Clear();
                if (MdiTrading.CurrentExchanges.ContainsKey(cmbExchange.Text.Trim()))
                {
                    a_ExgHelper = MdiTrading.CurrentExchanges[cmbExchange.Text.Trim()];
                }
                else
                {
                    return;
                }
                if (a_ExgHelper != null)
                {
                    if (cmbInstType.SelectedItem != null)
                    {
                        // The helper refills a_SymList by ref with the symbols for this instrument
                        // type.
                        a_ExgHelper.GetSymbolList(cmbInstType.SelectedItem.ToString(), ref a_SymList);
                    }
                }

                foreach (string str in a_SymList)
                {
                    cmbSymbol.Items.Add(str);
                }

                if (this.cmbSymbol.Items.Count > 0)
                {
                    // Selecting the first symbol raises SelectedIndexChanged, which forwards to
                    // cmbSymbol_SelectionChangeCommitted and loads that symbol's expiries.
                    cmbSymbol.SelectedIndex = 0;
                }
                else
                {
                    // With an empty list no symbol is selected, and LoadDates then adds nothing.
                    cmbSymbol.SelectedIndex = -1;
                }
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in LoadSymbol() in Margin calculator Exception : " + ex.Message + " Stacktrace : " + ex.StackTrace);
            }
        }
        #endregion LOAD SYMBOL

        #region LOAD DATES
        /// <summary>
        /// To load dates
        /// </summary>
        public void LoadDates()
        {
            // Rebuilds the expiries (and clears the strikes) for the selected exchange, instrument
            // type and symbol. cmbExchange.SelectedItem must be set; otherwise the ToString call
            // throws and the error is only logged.
            try
            {
                cmbDate.Items.Clear();
                cmbStrike.Items.Clear();
                ExchangeHelper exhelper = null;
                string safxExchange = this.cmbExchange.SelectedItem.ToString();
                string symbol = "";
                if (cmbSymbol.SelectedItem != null)
                {
                    symbol = cmbSymbol.SelectedItem.ToString();
                }
                if (MdiTrading.CurrentExchanges.ContainsKey(safxExchange))
                {
                    exhelper = MdiTrading.CurrentExchanges[safxExchange];
                }
                else
                {
                    return;
                }

                // No expiries are fetched for a missing, empty or "Item 1" symbol selection.
                if (this.cmbSymbol.SelectedItem != null && !this.cmbSymbol.SelectedItem.Equals("") && !this.cmbSymbol.SelectedItem.Equals("Item 1"))
                {
                    exhelper.GetDates(symbol, this.cmbInstType.SelectedItem.ToString(), ref a_DateList);

                    foreach (string strDate in a_DateList)
                    {
                        this.cmbDate.Items.Add(strDate);
                    }
                    if (cmbDate.Items.Count > 0)
                    {
                        // Selecting the first expiry raises cmbDate_SelectedIndexChanged, which
                        // loads strikes when that box is enabled and resets Qty to one lot of the
                        // contract.
                        this.cmbDate.SelectedIndex = 0;
                    }
                    else
                    {
                        this.cmbDate.SelectedIndex = -1;
                    }
                }
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in LoadDates() in Margin calculator Exception : " + ex.Message + " Stacktrace : " + ex.StackTrace);
            }
        }
        #endregion LOAD DATES

        #region EVENT HANDLER
        private void cmbExchange_Leave(object sender, EventArgs e)
        {
            try
            {
                cmbExchange.SelectedItem = cmbExchange.Text;
                cmbExchange_SelectedIndexChanged(null, null);
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in cmbExchange_Leave() in Margin calculator Exception : " + ex.Message + " Stacktrace : " + ex.StackTrace);
            }
        }

        private void cmbExchange_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Any key except Escape drops the list open when it has entries and is closed; the
                // combo still handles the keystroke itself.
                if ((e.KeyCode != Keys.Escape) && (cmbExchange.Items.Count > 0) && (!cmbExchange.DroppedDown))
                {
                    cmbExchange.DroppedDown = true;
                }
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in cmbExchange_KeyDown() in Margin calculator Exception : " + ex.Message + " Stacktrace : " + ex.StackTrace);
            }
        }

        private void cmbSymbol_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Type-ahead handling applies only in the editable style. The list opens on the
                // first key, and Enter selects the first entry that begins with the typed text.
                // FindString is a case-insensitive prefix search; when nothing matches it returns
                // -1, which clears the selection.
                if (cmbSymbol.DropDownStyle == ComboBoxStyle.DropDown)
                {
                    if ((cmbSymbol.Items.Count > 0) && (!cmbSymbol.DroppedDown))
                    {
                        cmbSymbol.DroppedDown = true;
                    }
                    if (e.KeyCode == Keys.Enter)
                    {
                        cmbSymbol.SelectedIndex = cmbSymbol.FindString(cmbSymbol.Text);
                    }
                }
                else
                {
                    switch (e.KeyCode)
                    {

                    }
                }
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in cmbSymbol_KeyDown() in Margin calculator Exception : " + ex.Message + " Stacktrace : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Reloads the expiries for the new symbol and, for instrument types starting with OPT, the
        /// strikes as well. It runs when the user commits a choice and also, through
        /// cmbSymbol_SelectedIndexChanged, whenever the index changes in code. Exchanges whose type
        /// is not "FO" are ignored.
        /// </summary>
        private void cmbSymbol_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                ExchangeHelper exhelper;
                string safxExchange = this.cmbExchange.SelectedItem.ToString();
                if (MdiTrading.CurrentExchanges.ContainsKey(safxExchange))
                {
                    exhelper = MdiTrading.CurrentExchanges[safxExchange];
                }
                else
                {
                    return;
                }
                if (exhelper.SetGetExgType.Equals("FO"))
                {
                    cmbDate.Items.Clear();
                    cmbDate.Text = "";

                    // LoadDates selects the first expiry, which already reloads strikes when the
                    // strike box is enabled. The call below loads strikes for option types whether
                    // or not the box was enabled at that moment.
                    LoadDates();

                    if (cmbInstType.SelectedItem.ToString().StartsWith("OPT") == true)
                        LoadStrikePrice();
                }
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in cmbSymbol_SelectionChangeCommitted() in Margin calculator Exception : " + ex.Message + " Stacktrace : " + ex.StackTrace);
            }
        }

        #region LOAD STRIKE PRICE
        /// <summary> 
        /// Load StrikePrice
        /// </summary>
        public void LoadStrikePrice()
        {
            // Enables the strike box and fills it with the strikes for the selected symbol,
            // instrument type and expiry. All three must be selected; otherwise the box is left
            // empty. The first strike is selected when any exist.
            try
            {

                cmbStrike.Enabled = true;
                cmbStrike.Items.Clear();

                ExchangeHelper exhelper = null;
                if (this.cmbExchange.SelectedItem == null)
                {
                    return;
                }
                string safxExchange = this.cmbExchange.SelectedItem.ToString();
                string symbol = "";

                if (MdiTrading.CurrentExchanges.ContainsKey(safxExchange))
                {
                    exhelper = MdiTrading.CurrentExchanges[safxExchange];
                }

                List<double> m_FoStrikeList = new List<double>();

                if (this.cmbDate.SelectedItem != null && this.cmbInstType.SelectedItem != null && this.cmbSymbol.SelectedItem != null)
                {
                    symbol = this.cmbSymbol.SelectedItem.ToString();
                    if (!this.cmbDate.SelectedItem.Equals(""))
                    {
                        m_FoStrikeList.Clear();
                        // Strikes arrive as strings and are added unchanged; AddPosition later
                        // parses the chosen one with double.TryParse.
                        exhelper.GetStrikes(symbol, this.cmbInstType.SelectedItem.ToString(), this.cmbDate.SelectedItem.ToString(), ref a_strikeList);
                        foreach (string strikeprice in a_strikeList)
                        {
                            this.cmbStrike.Items.Add(strikeprice);
                        }
                    }
                }

                // Resetting the index and text first means an empty list leaves no stale strike
                // showing.
                cmbStrike.SelectedIndex = -1;
                cmbStrike.Text = "";
                if (this.cmbStrike.Items.Count > 0)
                {
                    cmbStrike.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in LoadStrikePrice() in Margin calculator Exception : " + ex.Message + " Stacktrace : " + ex.StackTrace);
            }

        }
        #endregion LOAD STRIKE PRICE

        /// <summary>
        /// Forwards non-empty selections to the commit handler, so a symbol chosen in code by
        /// LoadSymbol loads its expiries just as a user's choice does.
        /// </summary>
        private void cmbSymbol_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbSymbol.SelectedItem != null && !cmbSymbol.SelectedItem.Equals(""))
                {

                    cmbSymbol_SelectionChangeCommitted(sender, e);

                }
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in cmbSymbol_SelectedIndexChanged() in Margin calculator Exception : " + ex.Message + " Stacktrace : " + ex.StackTrace);
            }
        }

        private void cmbInstType_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {

                // Enter with a type already selected does nothing more; any other key except
                // Escape opens the list.
                if (e.KeyCode == Keys.Enter)
                {
                    if (cmbInstType.SelectedIndex > -1)
                    {
                        return;
                    }
                }
                if ((e.KeyCode != Keys.Escape) && (cmbInstType.Items.Count > 0) && (!cmbInstType.DroppedDown))
                {
                    cmbInstType.DroppedDown = true;
                }
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in cmbInstType_KeyDown() in Margin calculator Exception : " + ex.Message + " Stacktrace : " + ex.StackTrace);
            }
        }

        private void cmbInstType_Leave(object sender, EventArgs e)
        {
          

            try
            {

                // Leaving the box reruns the instrument-type handler, so the symbol, expiry and
                // strike lists are reloaded and reset to their first entries each time focus moves
                // away.
                cmbInstType.SelectedItem = cmbInstType.Text;
                cmbInstType_SelectedIndexChanged(null, null);

            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in cmbInstType_Leave() in Margin calculator Exception : " + ex.Message + " Stacktrace : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Decides which contract fields apply to the chosen type and reloads the lists below it.
        /// Types are matched by prefix: OPT needs expiry, strike and CE/PE; FUT needs expiry only;
        /// anything else needs neither. For example, OPTSTK fills CE/PE, loads symbols, expiries
        /// and strikes, and ends with CE selected.
        /// </summary>
        private void cmbInstType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbInstType.SelectedItem != null)
                {

                    // All three boxes are enabled first; the FUT branch and the other branch then
                    // disable what does not apply, and EnableDisableControls may override this
                    // again for the current mode.
                    cmbOptType.Enabled = true;
                    cmbStrike.Enabled = true;
                    cmbDate.Enabled = true;

                    if (cmbInstType.SelectedItem.ToString().StartsWith("OPT"))
                    {
                        cmbStrike.Enabled = true;
                        cmbOptType.Enabled = true;
                        // The index is cleared before the items are rebuilt and again after the
                        // loads; the check at the end then selects CE.
                        cmbOptType.SelectedIndex = -1;
                        cmbOptType.Items.Clear();
                        cmbOptType.Items.Add("CE");
                        cmbOptType.Items.Add("PE");
                        LoadSymbol();
                        LoadDates();
                        LoadStrikePrice();
                        cmbOptType.SelectedIndex = -1;
                    }
                    else if (cmbInstType.SelectedItem.ToString().StartsWith("FUT"))
                    {
                        // Futures have no strike or option type, so both are emptied and disabled;
                        // Validate and btnAddPosition_Click look at those two boxes only while
                        // they are enabled.
                        cmbStrike.Items.Clear();
                        cmbStrike.Text = "";
                        cmbOptType.Items.Clear();
                        cmbOptType.Text = "";
                        cmbOptType.Enabled = false;
                        cmbStrike.Enabled = false;
                        LoadSymbol();
                        LoadDates();
                    }
                    else
                    {
                        // For other instrument types the expiry is also cleared and disabled, and
                        // only symbols are loaded.
                        cmbDate.Items.Clear();
                        cmbDate.Text = "";
                        cmbStrike.Items.Clear();
                        cmbStrike.Text = "";
                        cmbOptType.Items.Clear();
                        cmbOptType.Text = "";
                        cmbOptType.Enabled = false;
                        cmbStrike.Enabled = false;
                        cmbDate.Enabled = false;
                        LoadSymbol();
                    }
                    // Only the OPT branch leaves items in the option-type list, so CE is
                    // preselected for options only.
                    if (this.cmbOptType.Items.Count > 0)
                    {
                        this.cmbOptType.SelectedIndex = 0;
                    }
                }
            }
            catch (Exception ex)
            {
               MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in cmbInstType_SelectedIndexChanged() in Margin calculator Exception : " + ex.Message + " Stacktrace : " + ex.StackTrace);
            }
        }

        private void cmbDate_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter with an expiry already chosen does nothing more; other keys except Escape
                // open the list.
                if (e.KeyCode == Keys.Enter && e.KeyCode == Keys.Enter)
                {
                    if (this.cmbDate.SelectedIndex > -1)
                    {
                        return;
                    }
                }
                if ((e.KeyCode != Keys.Escape) && (cmbDate.Items.Count > 0) && (!cmbDate.DroppedDown))
                {
                    cmbDate.DroppedDown = true;
                }
            }
            catch (Exception ex)
            {
               MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in cmbDate_KeyDown() in Margin calculator Exception : " + ex.Message + " Stacktrace : " + ex.StackTrace);
            }
        }

        private void cmbDate_Leave(object sender, EventArgs e)
        {
            try
            {
                // Rerunning the expiry handler when focus leaves reloads the strikes and resets
                // Qty to one lot and Lot to 1, replacing any Lot or Qty entered earlier.
                this.cmbDate.SelectedItem = this.cmbDate.Text;
                this.cmbDate_SelectedIndexChanged(null, null);
            }
            catch (Exception ex)
            {
              MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in cmbDate_Leave() in Margin calculator Exception : " + ex.Message + " Stacktrace : " + ex.StackTrace);
            }
        }

        #region GET MARKET LOT
        /// <summary>
        /// To get market lot
        /// </summary>
        /// <param name="Exchange"></param>
        /// <returns></returns>
        private String GetMarketLot(String Exchange)
        {
            // Asks a_ExgHelper for the lot size of the contract shown in the symbol,
            // instrument-type and expiry boxes, using their Text. The Exchange argument goes into
            // the symbol, but the helper queried is whichever one LoadSymbol last stored. On any
            // exception it returns "", which the caller parses as a lot size of 0.
            try
            {
                SelectedSymbol symbol = new SelectedSymbol();
                symbol.strExchange = Exchange;
                symbol.strSymbol = cmbSymbol.Text;
                symbol.strInstType = cmbInstType.Text;
                symbol.strExpDate = cmbDate.Text;
                return a_ExgHelper.GetFOLotSize(symbol);
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in GetMarketLot() in Margin calculator Exception : " + ex.Message + " Stacktrace : " + ex.StackTrace);
                return "";
            }
        }
        #endregion GET MARKET LOT

        #region CHECKQTYPRESSMETHOD
        /// <summary>
        /// To check the qty
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckQtyvalue(object sender, KeyPressEventArgs e)
        {
            // KeyPress handler shared by txtLot and txtQty: digits and control keys such as
            // Backspace pass, and every other character is swallowed by setting Handled.
            TextBox txtQty = (TextBox)sender;
            if (
                !(Char.IsDigit(e.KeyChar) || Char.IsControl(e.KeyChar))
                )
            {
                e.Handled = true;
            }
        }
        #endregion CHECKQTYPRESSMETHOD

        #region LOT QTY LEAVE
        /// <summary>
        /// To check a lot qty
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void lotLeave(Object sender, EventArgs e)
        {
            // Leaving the Lot box rewrites Qty as Lot × lot size; the return value is ignored, so
            // no warning is shown here.
            txtLotLeave();

        }

        /// <summary>
        /// To check a qty
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void qtyLeave(Object sender, EventArgs e)
        {
            try
            {
                // While b_QtyLeave is true, a quantity that is not a whole number of lots, or any
                // quantity while the lot size is 0, shows the warning and pulls focus back to
                // txtQty.
                if (b_QtyLeave)
                {
                    bool qtyFlag = txtQtyLeave();
                    if (!qtyFlag)
                    {
                        MessageBox.Show(MdiTrading.resources.GetString("msgQtyLot"), MdiTrading.resources.GetString("msgCaptionMsgQtyLot"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtQty.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in qtyLeave() in Margin calculator Exception : " + ex.Message + " Stacktrace : " + ex.StackTrace);
            }
        }
        #endregion LOT QTY LEAVE

        #region Validated Qty
        /// <summary>
        /// To validate a qty
        /// </summary>
        /// <returns></returns>
        public bool txtQtyLeave()
        {
            // Accepts a quantity only when the lot size is known and the quantity is an exact
            // multiple of it, and then rewrites Lot to match. With a lot size of 50, Qty 150 gives
            // Lot 3 and true, while Qty 160 gives false and leaves Lot unchanged. Non-numeric text
            // parses as 0, which is a multiple of any lot size, so it passes with Lot 0 and is
            // caught later by Validate's positive check.
            try
            {
                long orderQty;
                long lotQty;
                long.TryParse(txtQty.Text.ToString().Trim(), out orderQty);
                long.TryParse(txtLot.Text.ToString().Trim(), out lotQty);
                if ((actQty > 0) && (orderQty % actQty) == 0)
                {
                    // Insure lot has the desired value
                    txtLot.Text = (orderQty / actQty).ToString();
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in txtQtyLeave() in Margin calculator Exception : " + ex.Message + " Stacktrace : " + ex.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// To validate a lot
        /// </summary>
        /// <returns></returns>
        public bool txtLotLeave()
        {
            // Derives Qty from Lot: with a lot size of 50, Lot 4 gives Qty 200. Non-numeric lot
            // text parses as 0, and Qty becomes 0. TryParse does not throw, so the inner catch
            // returns false only if the assignment itself fails.
            try
            {
                long lotQty;
                long orderQty;
                try
                {
                    long.TryParse(txtLot.Text.ToString().Trim(), out lotQty);
                    long.TryParse(txtQty.Text.ToString().Trim(), out orderQty);
                    txtQty.Text = ((actQty * lotQty)).ToString();
                    return true;
                }
                catch
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in txtLotLeave() in Margin calculator Exception : " + ex.Message + " Stacktrace : " + ex.StackTrace);
                return false;
            }
        }
        #endregion Validated Qty

        #region CMBDATECHANGEDEVENT
        /// <summary>
        /// To change date
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbDate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs whenever the expiry changes, including when LoadDates selects the first one.
            // Strikes reload only while the strike box is enabled. The lot size for the chosen
            // contract is then fetched: Qty shows one lot, actQty keeps it for later conversions,
            // and Lot is reset to 1. A lookup that returns "" leaves actQty at 0, after which
            // every Qty fails the lot-multiple check.
            try
            {
                if (cmbStrike.Enabled)
                {
                    LoadStrikePrice();
                }
                if (this.cmbExchange.SelectedItem != null)
                {
                    String MarketLot = GetMarketLot(this.cmbExchange.SelectedItem.ToString().Trim());
                    txtQty.Text = MarketLot;
                    long.TryParse(MarketLot, out actQty);
                    txtLot.Text = "1";
                }
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in cmbDate_SelectedIndexChanged() in Margin calculator Exception : " + ex.Message + " Stacktrace : " + ex.StackTrace);
            }
        }
        #endregion CMBDATECHANGEDEVENT

        private void cmbStrike_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter selects the first strike that starts with the typed text; any key opens
                // the list while it has entries.
                if (e.KeyCode == Keys.Enter)
                {
                    cmbStrike.SelectedIndex = cmbStrike.FindString(cmbStrike.Text);
                }

                if (this.cmbStrike.Items.Count > 0 && !cmbStrike.DroppedDown)
                {
                    this.cmbStrike.DroppedDown = true;
                }
            }
            catch (Exception ex)
            {
               MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in cmbStrike_KeyDown() in Margin calculator Exception : " + ex.Message + " Stacktrace : " + ex.StackTrace);
            }
        }

        private void cmbStrike_KeyPress(object sender, KeyPressEventArgs e)
        {

            // Typed strikes may contain only digits, control keys and the decimal point.
            if (!(Char.IsDigit(e.KeyChar) || Char.IsControl(e.KeyChar)))
            {
                if (!e.KeyChar.Equals('.'))
                    e.Handled = true;
            }

        }

        private void cmbOptType_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter with CE or PE already chosen does nothing more; other keys except Escape open
            // the list.
            if (e.KeyCode == Keys.Enter && e.KeyCode == Keys.Enter && this.cmbOptType.SelectedIndex > -1)
            {
                return;
            }
            if ((e.KeyCode != Keys.Escape) && (cmbOptType.Items.Count > 0) && (!cmbOptType.DroppedDown))
            {
                cmbOptType.DroppedDown = true;
            }
        }
        #endregion EVENT HANDLER

        /// <summary>
        /// Setting the Color and restoring back the earlier Multiple Fields chooser columns
        /// </summary>
        public void ColorandColumnSettings()
        {
            // Restores the saved grid look and column layout. SaveAndRestore3.LoadCols fills
            // colDetails, Width and Styles for this form's name. The styling and the column steps
            // sit in separate try blocks, so a bad style entry does not stop the column layout
            // from being applied.
            C1.Win.C1FlexGrid.Classic.C1FlexGridClassic m_cfgDummy = null;
            List<int> Width = new List<int>();
            List<string> Styles = new List<string>();
            string strTheme = "";
            colDetails = new Dictionary<string, bool>();
            try
            {
                Styles.Clear();
                //For Restoring Back the saved Color and Font Settings
                SaveAndRestore3 m_SaveLoad = new SaveAndRestore3();
                m_SaveLoad.LoadCols(this.Name, this.fgcTradePosition, m_cfgDummy, ref colDetails, ref Width, ref Styles, false, ref strTheme, "");
                // An empty Styles list means nothing was saved, and the designer look stays.
                // Otherwise entries are read by position: 0 fixed-row back colour, 1 fixed-row
                // font, 2 fixed-row fore colour, 3 body font, 4 to 7 fore, back, alternate and
                // background colours, 8 grid-line style, 9 selection colour, 10 focus colour, and
                // 11 and 12 the form's width and height. Colours are stored as ARGB integers.
                if (Styles.Count != 0)
                {
                    fgcTradePosition.BackColorFixed = Color.FromArgb(Int32.Parse(Styles[0]));
                    this.fgcTradePosition.ForeColor = Color.FromArgb(Int32.Parse(Styles[4]));
                    this.fgcTradePosition.BackColor = Color.FromArgb(Int32.Parse(Styles[5]));
                    this.fgcTradePosition.BackColorAlternate = Color.FromArgb(Int32.Parse(Styles[6]));
                    fgcTradePosition.BackColorBkg = Color.FromArgb(Int32.Parse(Styles[7]));
                    if (Styles[8] == C1.Win.C1FlexGrid.Classic.GridStyleSettings.Flat.ToString())
                    {
                        fgcTradePosition.GridLinesFixed = C1.Win.C1FlexGrid.Classic.GridStyleSettings.Flat;
                        fgcTradePosition.GridLines = C1.Win.C1FlexGrid.Classic.GridStyleSettings.Flat;
                    }
                    else
                    {
                        fgcTradePosition.GridLinesFixed = C1.Win.C1FlexGrid.Classic.GridStyleSettings.None;
                        fgcTradePosition.GridLines = C1.Win.C1FlexGrid.Classic.GridStyleSettings.None;
                    }
                    fgcTradePosition.BackColorSel = Color.FromArgb(Int32.Parse(Styles[9]));
                    fgcTradePosition.Styles.Focus.BackColor = Color.FromArgb(Int32.Parse(Styles[10]));
                    string[] tempVal = { "", "", "" };
                    // Fonts are saved as name:size:bold:italic. For example,
                    // "FontName:8.25:True:False" gives a bold 8.25-point font. Bold wins when both
                    // flags are True, and regular is chosen only when both are False.
                    tempVal = Styles[1].Split(':');

                    if (tempVal[2] != null && tempVal[2].Equals("True"))
                    {
                        fgcTradePosition.Styles.Fixed.Font = new Font(tempVal[0], float.Parse(tempVal[1].ToString()), FontStyle.Bold);
                    }
                    else if (tempVal[3] != null && tempVal[3].Equals("True"))
                    {
                        fgcTradePosition.Styles.Fixed.Font = new Font(tempVal[0], float.Parse(tempVal[1].ToString()), FontStyle.Italic);
                    }
                    else if (tempVal[2] != null && tempVal[2].Equals("False") && tempVal[3] != null && tempVal[3].Equals("False"))
                    {
                        fgcTradePosition.Styles.Fixed.Font = new Font(tempVal[0], float.Parse(tempVal[1].ToString()), FontStyle.Regular);
                    }
                    fgcTradePosition.Styles.Fixed.ForeColor = Color.FromArgb(Int32.Parse(Styles[2]));

                    string[] tempVal1 = { "", "", "" };
                    // The body font uses the same layout, except that regular is chosen whenever
                    // the bold flag is False and italic is not True.
                    tempVal1 = Styles[3].Split(':');
                    if (tempVal1[2] != null && tempVal1[2].Equals("True"))
                    {
                        this.fgcTradePosition.Font = new Font(tempVal1[0], float.Parse(tempVal1[1].ToString()), FontStyle.Bold);
                    }
                    else if (tempVal1[3] != null && tempVal1[3].Equals("True"))
                    {
                        this.fgcTradePosition.Font = new Font(tempVal1[0], float.Parse(tempVal1[1].ToString()), FontStyle.Italic);
                    }
                    else if (tempVal1[2] != null && tempVal1[2].Equals("False"))
                    {
                        this.fgcTradePosition.Font = new Font(tempVal1[0], float.Parse(tempVal1[1].ToString()), FontStyle.Regular);
                    }
                    // The saved form width and height are applied last.
                    Size = new Size(int.Parse(Styles[11]), int.Parse(Styles[12]));
                }

            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Margin calculator color restore " + ex.Message.ToString());
            }
            try
            {
                // Walks the saved columns in order. Each column is hidden or shown, and every
                // visible one is moved to the next free position from the left and given the width
                // stored at that position. With A visible, B hidden and C visible, A goes to 0
                // with Width[0], C goes to 1 with Width[1], and B is hidden where it stands. Width
                // therefore holds one entry per visible column, in display order.
                int index = 0;
                foreach (string key in colDetails.Keys)
                {
                    bool visChecked = colDetails[key];
                    int colIndex = fgcTradePosition.get_ColIndex(key);
                    fgcTradePosition.set_ColHidden(colIndex, !visChecked);
                    if (visChecked)
                    {
                        fgcTradePosition.ColumnCollection.Move(colIndex, index);
                        fgcTradePosition.set_ColWidth(index, Width[index]);
                        index++;
                    }
                }

            }

            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Margin calculator column restore " + ex.Message.ToString());
            }
        }



        private void MarginCalculator_Load(object sender, EventArgs e)
        {
            try
            {
                // Replaces whatever the constructor put into txtUser with the login id. txtUser is
                // hidden in the designer and sits under cmbTradeCode; the margin request takes its
                // client from cmbTradeCode.
                txtUser.Text = MdiTrading.loginID.ToUpper();
                // From here on, leaving txtQty runs the lot-multiple check.
                b_QtyLeave = true;
                // Keeps only the header row, so the grid starts without positions.
                fgcTradePosition.Rows = 1;
                //Color and Column Settings
                ColorandColumnSettings();
                //Bring in front of Grid
                this.fgcTradePosition.BringToFront();
                fgcTradePosition.AllowDragging = AllowDraggingEnum.Columns;
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in Load() in Margin calculator Exception : " + ex.Message + " Stacktrace : " + ex.StackTrace);
            }
        }

        private void FillProduct()
        {
            try
            {
                // Two products are offered; the choice goes into each row's ProductType and into
                // the request header. Selecting the first raises
                // cmbProductType_SelectedIndexChanged, which clears the grid.
                cmbProductType.Items.Clear();
                cmbProductType.Items.Add("CASH");
                cmbProductType.Items.Add("FAOINTRADAY");
                cmbProductType.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in FillProduct() in Margin calculator Exception : " + ex.Message + " Stacktrace : " + ex.StackTrace);
            }

        }

        private void FillMgnType()
        {
            try
            {
                cmbMgnCalcType.Items.Clear();

                // HOLDING sends only client, exchange and product with flag 1 and no legs; NEW
                // POSITION sends the grid rows with flag 0; CONSOLIDATED sends them with flag 1.
                // Selecting the first entry raises the mode handler.
                cmbMgnCalcType.Items.Add("HOLDING");
                cmbMgnCalcType.Items.Add("NEW POSITION");
                cmbMgnCalcType.Items.Add("CONSOLIDATED");
                cmbMgnCalcType.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in FillMgnType() in Margin calculator Exception : " + ex.Message + " Stacktrace : " + ex.StackTrace);
            }
        }

        //Will not be used now in new window
        private void GetPosition()
        {
            String Exch = "";
            lobjDTOFactory = OMSDTOFactory.getInstance();
            UserPositionRequest request = lobjDTOFactory.getUserPositionRequest();
            request.setUserCode(txtUser.Text.Trim().ToUpper());
            request.setVenueCode(Exch);

            request.setEnteringUserCode(MdiTrading.loginID);


            request.setTypeFilter("A");
            request.setInitRequest(true);
            request.setRowNo(0);
            request.setDirection(0);
            request.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);

            request.setRoleID(MdiTrading.UserDetails.GetRoleID().ToString());

            request.setMisc1("I");
            userPosResponse = (ReportResponse)MdiTrading.ltOMSService.getUserPosition(request);


            if ((userPosResponse.getErrorCode() == 0))
            {
                if (userPosResponse.getDataset().Tables.Contains("InHand"))
                {
                    FillData(userPosResponse.getDataset().Tables["InHand"]);
                }
            }

        }

        private void FillData(System.Data.DataTable DTable)
        {
            try
            {
                nPrecision = null;
                fgcTradePosition.Rows = 1;
                double AvgRate = 0;
                double AvailableNetQty = 0;
                String InstType = "";
                int rowAl = 1;
                foreach (DataRow drow in DTable.Rows)
                {
                    InstType = "";
                    String ExchangeName = GetVal(drow, "VenueCode", DTable).ToString();
                    String ScripCode = GetVal(drow, "VenueScripCode", DTable).ToString();
                    if (MdiTrading.CurrentExchanges.ContainsKey(ExchangeName))
                    {
                        a_ExgHelper = MdiTrading.CurrentExchanges[ExchangeName];
                        nPrecision = a_ExgHelper.GetPrecision();
                        SelectedSymbol searchSymbol = a_ExgHelper.GetSymbolDetails(ScripCode);

                        double.TryParse(GetVal(drow, "AvgRate", DTable).ToString(), out AvgRate);
                        double.TryParse(GetVal(drow, "AvailableNetQty", DTable).ToString(), out AvailableNetQty);
                        double StrikePrice = 0;
                        if (GetVal(drow, "StrikePrice", DTable).ToString() != null)
                        {
                            try
                            {
                                double.TryParse(GetVal(drow, "StrikePrice", DTable).ToString(), out StrikePrice);
                            }
                            catch
                            {
                                double.TryParse(searchSymbol.strStrike, out StrikePrice);
                            }

                        }

                        try
                        {
                            if (GetVal(drow, "InstrumentType", DTable).ToString() != "" && GetVal(drow, "InstrumentType", DTable).ToString() != "CM")
                            {
                                InstType += GetVal(drow, "InstrumentType", DTable).ToString();
                            }
                        }
                        catch
                        {
                            if (!searchSymbol.strInstType.Equals(""))
                            {
                                InstType += searchSymbol.strInstType;
                            }
                        }

                        try
                        {
                            if (GetVal(drow, "ExpirationDate", DTable).ToString() != "")
                            {
                                InstType += "/" + Convert.ToDateTime(GetVal(drow, "ExpirationDate", DTable).ToString()).ToString("ddMMMyy").ToUpper();
                            }
                        }
                        catch
                        {
                            if (!searchSymbol.strExpDate.Equals(""))
                            {
                                InstType += "/" + searchSymbol.strExpDate.ToUpper();
                            }
                        }
                        if (StrikePrice > 0)
                        {
                            try
                            {
                                InstType += "/" + StrikePrice;
                            }
                            catch
                            {
                                InstType += "/" + searchSymbol.strStrike;
                            }
                        }
                        try
                        {
                            if (GetVal(drow, "CallPut", DTable).ToString() != "" && GetVal(drow, "CallPut", DTable).ToString() != "X")
                            {
                                InstType += "/" + GetVal(drow, "CallPut", DTable).ToString() + GetVal(drow, "Style", DTable).ToString();
                            }
                        }
                        catch
                        {
                            if (!searchSymbol.strOptType.Equals(""))
                            {
                                InstType += "/" + searchSymbol.strOptType;
                            }

                        }

                        fgcTradePosition.AddItem("");

                        fgcTradePosition.SetData(rowAl, "VenueCode", ExchangeName);
                        try
                        {
                            fgcTradePosition.SetData(rowAl, fgcTradePosition.ColumnCollection.IndexOf("SecurityName"), GetVal(drow, "SecurityCode", DTable).ToString());
                        }
                        catch
                        {
                            try
                            {
                                fgcTradePosition.SetData(rowAl, fgcTradePosition.ColumnCollection.IndexOf("SecurityName"), searchSymbol.strSymbol);
                            }
                            catch
                            {
                            }
                        }
                        try
                        {
                            fgcTradePosition.SetData(rowAl, fgcTradePosition.ColumnCollection.IndexOf("Series"), GetVal(drow, "Series", DTable).ToString());
                        }
                        catch
                        {
                            try
                            {
                                fgcTradePosition.SetData(rowAl, fgcTradePosition.ColumnCollection.IndexOf("Series"), searchSymbol.strSeries);

                            }
                            catch
                            {
                            }
                        }

                        fgcTradePosition.SetData(rowAl, "InstType", InstType);
                        fgcTradePosition.SetData(rowAl, "AvgRate", AvgRate.ToString(nPrecision));
                        fgcTradePosition.SetData(rowAl, "AvailableNetQty", AvailableNetQty.ToString());
                        fgcTradePosition.SetData(rowAl, "ProductType", searchSymbol.strProductType);
                        rowAl++;
                    }

                }
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in FillData() in Margin calculator Exception : " + ex.Message + " Stacktrace : " + ex.StackTrace);
            }
        }

        //Function to Get Required Column Value
        private object GetVal(DataRow drow, String fieldName, DataTable OrdDataTable)
        {
            // Returns the cell value, or "" when the table has no such column or the cell holds
            // DBNull, so callers can call ToString on the result without a null check.
            object returnValue = null;
            String strEmpty = "";
            if (OrdDataTable.Columns.Contains(fieldName))
            {
                if (drow[fieldName] != DBNull.Value)
                    returnValue = drow[fieldName];
                else
                    returnValue = strEmpty;
            }
            else
                returnValue = strEmpty;
            return returnValue;
        }

        #region Event
        private void MarginCalculator_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so the form sees these keys before the focused control handles
            // them.
            if (e.KeyCode == Keys.Escape)
            {
                // Cleared before Close so that txtQty's Leave check does not warn while the form
                // closes.
                b_QtyLeave = false;
                this.Close();
            }
            if (e.KeyCode == Keys.Delete)
            {
                // Delete removes the selected grid row after confirmation.
                DeleteSelectedRow();
            }
            if (e.KeyCode == Keys.Enter)
            {
                // Enter anywhere on the form requests margin; the focused control's own Enter
                // handling still runs for the same keystroke.
                GetMargin();
            }

        }

        private void DeleteSelectedRow()
        {
            try
            {
                // Row 0 is the header, so at least one data row must exist. After confirmation the
                // selected row is removed, and the span and additional results are cleared because
                // they no longer match the grid.
                if (fgcTradePosition.Rows > 1)
                {
                    if (MessageBox.Show(MdiTrading.resources.GetString("message153"), MdiTrading.resources.GetString("message154"),
                               MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions) == DialogResult.Yes)
                    {
                        int row = fgcTradePosition.Row;

                        fgcTradePosition.RemoveItem(row);
                        lblValSpanMargin.Text = "";
                        lblValAdditionalMgn.Text = "";

                    }
                }
                // Once the grid is empty in a position mode, exchange and product can be changed
                // again; btnAddPosition_Click locks them while rows exist.
                if (fgcTradePosition.Rows == 1 && this.cmbMgnCalcType.SelectedItem != null && this.cmbMgnCalcType.SelectedItem.ToString() != "HOLDING")
                {
                    cmbExchange.Enabled = true;
                    cmbProductType.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in DeleteSelectedRow() in Margin calculator Exception : " + ex.Message + " Stacktrace : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// KeyDown handler shared by txtLot and txtQty: Up and Down step the order by one lot. Qty
        /// is first recomputed as lot size × Lot, so a typed quantity is replaced. With a lot size
        /// of 25 and Lot 2, Up gives Lot 3 and Qty 75, and Down gives Lot 1 and Qty 25; Down at Lot
        /// 1 changes nothing. Nothing happens while the sender is empty or Lot is not positive.
        /// </summary>
        private void txtLot_KeyDown(object sender, KeyEventArgs e)
        {
            TextBox txt = (TextBox)sender;

            long orderQty;
            long.TryParse(txtQty.Text.ToString(), out orderQty);
            long orderLot;
            long.TryParse(txtLot.Text.ToString(), out orderLot);

            try
            {
                if (!txt.Text.Equals("") && orderLot > 0)
                {
                    long.TryParse(txtQty.Text.ToString().Trim(), out orderQty);
                    long.TryParse(txtLot.Text.ToString().Trim(), out orderLot);
                    orderQty = actQty * orderLot;
                    if (e.KeyCode == Keys.Up)
                    {
                        orderQty += actQty;
                        orderLot += 1;
                        txtQty.Text = orderQty.ToString();
                        txtLot.Text = orderLot.ToString();
                        txt.SelectionStart = txt.TextLength;
                        e.Handled = true;
                    }
                    else if (e.KeyCode == Keys.Down)
                    {
                        if (orderLot > 1)
                        {
                            orderQty -= actQty;
                            orderLot -= 1;
                            txtQty.Text = orderQty.ToString();
                            txtLot.Text = orderLot.ToString();
                            txt.SelectionStart = txt.TextLength;
                        }
                    }
                }
            }
            catch (FormatException)
            {
                MessageBox.Show(MdiTrading.resources.GetString("message178"), MdiTrading.resources.GetString("message177"),
              MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                txt.Focus();
            }
        }

        private void cmbMgnCalcType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Changing mode always drops grid rows and shown results before the controls are
                // set up for the new mode.
                ClearAll();
                if (cmbMgnCalcType.SelectedItem != null)
                {
                    if (cmbMgnCalcType.SelectedItem.ToString().Trim() == "HOLDING")
                    {
                        if (cmbInstType.Items.Count > 0)
                        {
                            // In HOLDING mode the first instrument type is selected, which reruns
                            // the contract cascade behind the boxes that are about to be disabled.
                            cmbInstType.SelectedIndex = 0;
                        }
                        EnableDisableControls(cmbMgnCalcType.SelectedItem.ToString().Trim());
                    }
                    else if (cmbMgnCalcType.SelectedItem.ToString().Trim() == "NEW POSITION")
                    {
                        EnableDisableControls(this.cmbMgnCalcType.SelectedItem.ToString().Trim());
                    }
                    else if (cmbMgnCalcType.SelectedItem.ToString().Trim() == "CONSOLIDATED")
                    {
                        EnableDisableControls(this.cmbMgnCalcType.SelectedItem.ToString().Trim());
                    }
                }
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in cmbMgnCalcType_SelectedIndexChanged() in Margin calculator Exception : " + ex.Message + " Stacktrace : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Applies the control state for a mode name exactly as listed in cmbMgnCalcType; an
        /// unknown name changes nothing except the quantity rule at the end.
        /// </summary>
        private void EnableDisableControls(String MgnType)
        {
            // HOLDING needs only exchange and product: every contract and quantity field, and Add
            // Position, is disabled, and the grid is emptied.
            if (MgnType == "HOLDING")
            {
                this.cmbExchange.Enabled = true;
                this.cmbProductType.Enabled = true;
                this.cmbBuySell.Enabled = false;
                this.txtLot.Enabled = false;
                this.txtQty.Enabled = false;
                this.cmbSymbol.Enabled = false;
                this.cmbInstType.Enabled = false;
                this.cmbDate.Enabled = false;
                this.cmbStrike.Enabled = false;
                this.cmbOptType.Enabled = false;
                btnAddPosition.Enabled = false;
                fgcTradePosition.Rows = 1;
            }
            else if (MgnType == "NEW POSITION")
            {
                // Exchange and product stay locked while the grid has rows, because
                // SendMarginCalculationRequest takes the venue and product for all legs from the
                // first row.
                if (fgcTradePosition.Rows > 1)
                {
                    this.cmbExchange.Enabled = false;
                    this.cmbProductType.Enabled = false;
                }
                else
                {
                    this.cmbExchange.Enabled = true;
                    this.cmbProductType.Enabled = true;
                }
                // Strike and option type follow the instrument type, as in
                // cmbInstType_SelectedIndexChanged.
                bool isOption = this.cmbInstType.SelectedItem != null && this.cmbInstType.SelectedItem.ToString().StartsWith("OPT");
                // Strike and option type are enabled only for OPT instrument types.
                this.cmbStrike.Enabled = isOption;
                this.cmbOptType.Enabled = isOption;
                this.cmbBuySell.Enabled = true;
                this.txtLot.Enabled = true;
                this.txtQty.Enabled = true;
                this.cmbSymbol.Enabled = true;
                this.cmbInstType.Enabled = true;
                this.cmbDate.Enabled = true;

                this.btnAddPosition.Enabled = true;
            }
            else if (MgnType == "CONSOLIDATED")
            {
                // Same locking as NEW POSITION; strike and option type are left as the
                // instrument-type handler set them.
                if (fgcTradePosition.Rows > 1)
                {
                    this.cmbExchange.Enabled = false;
                    this.cmbProductType.Enabled = false;
                }
                else
                {
                    this.cmbExchange.Enabled = true;
                    this.cmbProductType.Enabled = true;
                }
                this.cmbBuySell.Enabled = true;
                this.txtLot.Enabled = true;
                this.txtQty.Enabled = true;
                this.cmbSymbol.Enabled = true;
                this.cmbInstType.Enabled = true;
                this.cmbDate.Enabled = true;
                this.btnAddPosition.Enabled = true;
            }

            // In position modes on NSECD and MCXSX only Lot is editable. This matches GetMargin,
            // which sends the Lot column as the quantity for these two exchanges. Elsewhere both
            // boxes are editable.
            if (this.cmbExchange.SelectedItem != null && MgnType != "HOLDING")
            {
                if (cmbExchange.SelectedItem.ToString().Trim() == "NSECD" || cmbExchange.SelectedItem.ToString().Trim() == "MCXSX")
                {
                    this.txtLot.Enabled = true;
                    this.txtQty.Enabled = false;
                }
                else
                {
                    this.txtLot.Enabled = true;
                    this.txtQty.Enabled = true;
                }
            }

        }

        /// <summary>
        /// Checks the entry fields in a fixed order and stops at the first problem: it focuses that
        /// control, shows one information box and returns false. Strike and option type are checked
        /// only while enabled. The lot-multiple checks run only for the quantity box that has
        /// focus, and the positive checks only for enabled boxes. On NSECD, for example, txtQty is
        /// disabled, so Qty 0 passes while Lot 0 is rejected.
        /// </summary>
        private Boolean Validate()
        {
            Boolean flag = true;

            long qty = 0;
            long lot = 0;

            string message = "";


            // Text that does not parse counts as 0 and fails the positive checks further down.
            long.TryParse(txtQty.Text, out qty);
            long.TryParse(txtLot.Text, out lot);
            try
            {
                if (cmbExchange.Text.Equals("") || cmbExchange.Text == null)
                {
                    message = "Please select an exchange";
                    flag = false;
                    this.cmbExchange.Focus();
                }
                else if (cmbProductType.Text.Equals("") || cmbProductType.Text == null)
                {
                    message = "Please select a product type";
                    flag = false;
                    this.cmbProductType.Focus();
                }
                else if (cmbBuySell.Text.Equals("") || cmbBuySell.Text == null)
                {
                    message = "Please select Buy/Sell";
                    flag = false;
                    this.cmbBuySell.Focus();
                }
                else if (cmbInstType.Text.Equals("") || cmbInstType.Text == null)
                {
                    message = "Please select an instrument type";
                    flag = false;
                    this.cmbInstType.Focus();
                }
                else if (cmbSymbol.Text.Equals("") || cmbSymbol.Text == null || !cmbSymbol.Items.Contains(cmbSymbol.Text))
                {
                    // A typed symbol must equal a listed entry exactly; textChanged has already
                    // upper-cased it.
                    message = "Please select a valid symbol"; ;
                    flag = false;
                    this.cmbSymbol.Focus();
                }
                else if (cmbDate.Text.Equals("") || cmbDate.Text == null)
                {
                    message = "Please select an Exp.Date";
                    flag = false;
                    this.cmbDate.Focus();
                }
                else if (cmbStrike.Enabled == true && (cmbStrike.Text.Equals("") || cmbStrike.Text == null || !cmbStrike.Items.Contains(cmbStrike.Text)))
                {
                    message = "Please select a valid strike price";
                    flag = false;
                    this.cmbStrike.Focus();
                }
                else if (cmbOptType.Enabled == true && (cmbOptType.Text.Equals("") || cmbOptType.Text == null))
                {
                    message = "Please select  an option type";
                    flag = false;
                    this.cmbOptType.Focus();
                }
                else if (txtQty.Focused == true && !txtQtyLeave())
                {
                    // txtQtyLeave both checks the multiple and, when it passes, rewrites Lot.
                    txtQty.Focus();
                    message = MdiTrading.resources.GetString("msgQtyLot");
                    flag = false;
                }
                else if (txtLot.Focused == true && !txtLotLeave())
                {
                    txtLot.Focus();
                    message = MdiTrading.resources.GetString("msgQtyLot");
                    flag = false;
                }
                else if (qty < 1 && txtQty.Enabled)
                {
                    message = MdiTrading.resources.GetString("message168");
                    flag = false;
                    this.txtQty.Focus();
                }
                else if (lot < 1 && txtLot.Enabled == true)
                {
                    message = MdiTrading.resources.GetString("messageLotzero");
                    flag = false;
                    this.txtLot.Focus();
                }


                if (!flag)
                {
                    MessageBox.Show(message, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                return flag;
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in Validate() in Margin calculator Exception : " + ex.Message + " Stacktrace : " + ex.StackTrace);
            }

            return flag;
        }

        private void btnAddPosition_Click(object sender, EventArgs e)
        {
            // Builds a SelectedSymbol from the selected items. Strike and option type are taken
            // only while their boxes are enabled, so futures rows carry neither.
            if (Validate())
            {
                SelectedSymbol symbol = new SelectedSymbol();

                if (cmbExchange.SelectedItem != null)
                {
                    symbol.strExchange = cmbExchange.SelectedItem.ToString();
                }
                if (cmbProductType.SelectedItem != null)
                {
                    symbol.strProductType = cmbProductType.SelectedItem.ToString();
                }
                if (cmbSymbol.SelectedItem != null)
                {
                    symbol.strSymbol = cmbSymbol.SelectedItem.ToString();
                }
                if (cmbInstType.SelectedItem != null)
                {
                    symbol.strInstType = cmbInstType.SelectedItem.ToString();
                }
                if (cmbDate.SelectedItem != null)
                {
                    symbol.strExpDate = cmbDate.SelectedItem.ToString();
                }
                if (cmbStrike.Enabled == true && cmbStrike.SelectedItem != null)
                {
                    symbol.strStrike = cmbStrike.SelectedItem.ToString();
                }
                if (cmbOptType.Enabled == true && cmbOptType.SelectedItem != null)
                {
                    symbol.strOptType = cmbOptType.SelectedItem.ToString();
                }
                AddPosition(symbol);
                // Exchange and product are locked while the grid has rows and released when it has
                // none.
                if (fgcTradePosition.Rows > 1)
                {
                    cmbExchange.Enabled = false;
                    cmbProductType.Enabled = false;
                }
                else
                {
                    cmbExchange.Enabled = true;
                    cmbProductType.Enabled = true;
                }

            }
        }

        /// <summary>
        /// Adds the contract to the grid, or merges it into an existing row with the same scrip
        /// code, exchange and buy/sell by summing Quantity and Lot: a BUY of 50 (1 lot) plus
        /// another 100 (2 lots) becomes 150 (3 lots). A SELL of the same contract gets its own row.
        /// New rows get a display name built from instrument type, upper-cased expiry, strike (only
        /// when above 0) and option type joined by "/", such as OPTSTK/&lt;EXPIRY&gt;/250/CE. An
        /// exchange missing from CurrentExchanges adds nothing.
        /// </summary>
        private void AddPosition(SelectedSymbol a_Symbol)
        {
            try
            {
                // rw is the row count before AddItem, which is the index of the row about to be
                // appended.
                int rw = fgcTradePosition.Rows;
                String CompName = "";
                double strikeprice = 0;
                double.TryParse(a_Symbol.strStrike, out strikeprice);
                ExchangeHelper exgHelper;
                double Qty, Lot;
                double.TryParse(txtQty.Text.ToString(), out Qty);
                double.TryParse(txtLot.Text.ToString(), out Lot);

                if (MdiTrading.CurrentExchanges.ContainsKey(a_Symbol.strExchange))
                {
                    exgHelper = MdiTrading.CurrentExchanges[a_Symbol.strExchange];
                }
                else
                {
                    return;
                }

                // The scrip code identifies the contract when matching existing rows and is sent
                // as the leg's venue scrip code.
                string ScripCode = exgHelper.GetScripCode(a_Symbol);

                rw = fgcTradePosition.Rows;
                if (rw > 1)
                {
                    bool flag = false;
                    for (int i = 1; i < fgcTradePosition.Rows; i++)
                    {
                        string tempScripCode = fgcTradePosition.GetData(i, "Scripcode").ToString();
                        string exchCode = fgcTradePosition.GetData(i, "VenueCode").ToString();
                        string buySell = fgcTradePosition.GetData(i, "BuySell").ToString();
                        if (tempScripCode == ScripCode && exchCode == a_Symbol.strExchange && buySell == cmbBuySell.Text.ToString())
                        {
                            double tempQty = 0;
                            double tempLot = 0;

                            double.TryParse(fgcTradePosition.GetData(i, "Quantity").ToString(), out tempQty);
                            double.TryParse(fgcTradePosition.GetData(i, "Lot").ToString(), out tempLot);

                            // Merged totals are stored as doubles; GetMargin reads them back
                            // through ToString.
                            fgcTradePosition.SetData(i, "Quantity", Qty + tempQty);
                            fgcTradePosition.SetData(i, "Lot", Lot + tempLot);
                            flag = true;
                            return;
                        }
                    }
                    if (!flag)
                    {
                        // The columns written here are the ones GetMargin reads back: VenueCode,
                        // Scripcode, InstrumentType, BuySell, Quantity or Lot, SecurityName,
                        // ProductType and CallPut.
                        fgcTradePosition.AddItem("");
                        if (a_Symbol.strInstType != "")
                        {
                            CompName += a_Symbol.strInstType.ToString();
                            fgcTradePosition.SetData(rw, "InstrumentType", a_Symbol.strInstType);
                        }
                        if (a_Symbol.strExpDate != "")
                        {
                            CompName += "/" + a_Symbol.strExpDate.ToUpper();
                        }
                        if (strikeprice > 0)
                        {
                            CompName += "/" + a_Symbol.strStrike;

                        }
                        if (a_Symbol.strOptType != "")
                        {
                            CompName += "/" + a_Symbol.strOptType;
                            // CallPut is written only for options; GetMargin sends "X" for rows
                            // where it is missing.
                            fgcTradePosition.SetData(rw, "CallPut", a_Symbol.strOptType);
                        }
                        fgcTradePosition.SetData(rw, "VenueCode", a_Symbol.strExchange);
                        fgcTradePosition.SetData(rw, fgcTradePosition.ColumnCollection.IndexOf("SecurityName"), a_Symbol.strSymbol);
                        fgcTradePosition.SetData(rw, "InstType", CompName);
                        // Quantity and Lot are written only when positive.
                        if (Qty > 0)
                        {
                            fgcTradePosition.SetData(rw, "Quantity", Qty);
                        }
                        if (Lot > 0)
                        {
                            fgcTradePosition.SetData(rw, "Lot", Lot);
                        }
                        fgcTradePosition.SetData(rw, "ProductType", a_Symbol.strProductType);
                        if (ScripCode != "")
                        {
                            fgcTradePosition.SetData(rw, "Scripcode", ScripCode);
                        }

                        if (cmbBuySell.SelectedItem != null)
                        {
                            fgcTradePosition.SetData(rw, "BuySell", cmbBuySell.SelectedItem.ToString());
                        }
                        if (cmbInstType.Enabled && cmbInstType.SelectedItem != null)
                        {
                            fgcTradePosition.SetData(rw, "BuySell", cmbBuySell.SelectedItem.ToString());
                        }
                    }
                }
                else
                {
                    // Same row layout as the branch above, used when the grid holds only its
                    // header.
                    fgcTradePosition.AddItem("");
                    if (a_Symbol.strInstType != "")
                    {
                        CompName += a_Symbol.strInstType.ToString();
                        fgcTradePosition.SetData(rw, "InstrumentType", a_Symbol.strInstType);
                    }
                    if (a_Symbol.strExpDate != "")
                    {
                        CompName += "/" + a_Symbol.strExpDate.ToUpper();
                    }
                    if (strikeprice > 0)
                    {
                        CompName += "/" + a_Symbol.strStrike;

                    }
                    if (a_Symbol.strOptType != "")
                    {
                        CompName += "/" + a_Symbol.strOptType;
                        fgcTradePosition.SetData(rw, "CallPut", a_Symbol.strOptType);
                    }
                    fgcTradePosition.SetData(rw, "VenueCode", a_Symbol.strExchange);
                    fgcTradePosition.SetData(rw, fgcTradePosition.ColumnCollection.IndexOf("SecurityName"), a_Symbol.strSymbol);
                    fgcTradePosition.SetData(rw, "InstType", CompName);
                    if (Qty > 0)
                    {
                        fgcTradePosition.SetData(rw, "Quantity", Qty);
                    }
                    if (Lot > 0)
                    {
                        fgcTradePosition.SetData(rw, "Lot", Lot);
                    }
                    fgcTradePosition.SetData(rw, "ProductType", a_Symbol.strProductType);
                    if (ScripCode != "")
                    {
                        fgcTradePosition.SetData(rw, "Scripcode", ScripCode);

                    }

                    if (cmbBuySell.SelectedItem != null)
                    {
                        fgcTradePosition.SetData(rw, "BuySell", cmbBuySell.SelectedItem.ToString());
                    }
                    if (cmbInstType.Enabled && cmbInstType.SelectedItem != null)
                    {
                        fgcTradePosition.SetData(rw, "BuySell", cmbBuySell.SelectedItem.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in AddPosition() in Margin calculator Exception : " + ex.Message + " Stacktrace : " + ex.StackTrace);
            }
        }

        private void ClearAll()
        {
            // Keeps only the header row and blanks all three result labels; it runs on every
            // exchange, product or mode change and from Clear All.
            fgcTradePosition.Rows = 1;
            lblValAdditionalMgn.Text = "";
            lblValSpanMargin.Text = "";
            lblTotal.Text = "";
        }

        /// <summary>
        /// Same action as pressing Enter on the form.
        /// </summary>
        private void btngetMargin_Click(object sender, EventArgs e)
        {
            GetMargin();
        }

        /// <summary>
        /// Validates the client code, turns the screen into OrderInfo entries and passes them to
        /// SendMarginCalculationRequest. HOLDING builds one entry from client, exchange and product
        /// with flag 1. The other modes build one entry per grid row with flag 0 for NEW POSITION
        /// and 1 for CONSOLIDATED. Errors are only logged.
        /// </summary>
        private void GetMargin()
        {
            List<OrderInfo> m_ListMarginCalc = new List<OrderInfo>();
            try
            {
                if (cmbTradeCode.Text.Equals("") || cmbTradeCode.Text.Equals(null))
                {
                    MessageBox.Show(MdiTrading.resources.GetString("message128"), MdiTrading.resources.GetString("message129"),
                          MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    this.cmbTradeCode.Focus();
                    return;
                }
                else if (MdiTrading.UserDetails.GetRoleID() == 50 && cmbTradeCode.Text != "" && cmbTradeCode.Text != null && !cmbTradeCode.Items.Contains(cmbTradeCode.Text))
                {
                    // For role id 50, the client code must be one of the entries loaded into
                    // cmbTradeCode.
                    MessageBox.Show("Entering user does not have the authorization for the client " + cmbTradeCode.Text.Trim().ToString(), MdiTrading.resources.GetString("message129"),
                      MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    cmbTradeCode.Focus();
                    return;
                }

                if (this.cmbMgnCalcType.SelectedItem != null)
                {
                    if (this.cmbMgnCalcType.SelectedItem.ToString() == "HOLDING")
                    {
                        OrderInfo m_MarginCalc = new OrderInfo();
                        m_MarginCalc.SetGetOrdering_User_id = cmbTradeCode.Text.Trim();
                        if (this.cmbExchange.SelectedItem != null)
                        {
                            m_MarginCalc.SetGetExchange = this.cmbExchange.SelectedItem.ToString();
                        }
                        if (this.cmbProductType.SelectedItem != null)
                        {
                            m_MarginCalc.SetGetProduct_type = this.cmbProductType.SelectedItem.ToString();
                        }
                        m_MarginCalc.SetGetRequsetType = FieldType.FOMarginReqTypeValue.SPAN_AND_ADD_MARGIN_CALCULATOR;
                        m_MarginCalc.SetGetFlag = 1;

                        m_ListMarginCalc.Add(m_MarginCalc);
                        SendMarginCalculationRequest(m_ListMarginCalc);
                    }
                    else
                    {

                        // Position modes need at least one data row; row 0 is the header.
                        if (fgcTradePosition.Rows == 1)
                        {
                            MessageBox.Show("Please add position for margin calculation", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                        for (int i = 1; i < fgcTradePosition.Rows; i++)
                        {
                            OrderInfo m_MarginCalc = new OrderInfo();
                            m_MarginCalc.SetGetOrdering_User_id = cmbTradeCode.Text.Trim();
                            m_MarginCalc.SetGetExchange = fgcTradePosition.GetData(i, "VenueCode").ToString();
                            m_MarginCalc.SetGetScripCode = fgcTradePosition.GetData(i, "Scripcode").ToString();
                            m_MarginCalc.SetGetInstType = fgcTradePosition.GetData(i, "InstrumentType").ToString();
                            m_MarginCalc.SetGetBuy_sell = fgcTradePosition.GetData(i, "BuySell").ToString();
                            // For these two exchanges the leg quantity is the lot count; elsewhere
                            // it is the quantity in units. With a lot size of 1000, two lots go as
                            // 2 on NSECD and as 2000 on any other exchange.
                            if (m_MarginCalc.SetGetExchange == "NSECD" || m_MarginCalc.SetGetExchange == "MCXSX")
                            {
                                m_MarginCalc.SetGetQty = fgcTradePosition.GetData(i, "Lot").ToString();
                            }
                            else
                            {
                                m_MarginCalc.SetGetQty = fgcTradePosition.GetData(i, "Quantity").ToString();
                            }
                            m_MarginCalc.SetGetLookup_symbol = fgcTradePosition.GetData(i, "SecurityName").ToString();
                            m_MarginCalc.SetGetProduct_type = fgcTradePosition.GetData(i, "ProductType").ToString();
                            // The option type is cut to its first character, so CE is sent as C
                            // and PE as P; rows with no CallPut value are sent as X.
                            if (fgcTradePosition.GetData(i, "CallPut") != null)
                            {
                                String OPTIONTYPE = fgcTradePosition.GetData(i, "CallPut").ToString();
                                OPTIONTYPE = OPTIONTYPE.Substring(0, 1);
                                if (OPTIONTYPE != null && OPTIONTYPE != "")
                                {
                                    m_MarginCalc.SetGetCallPut = OPTIONTYPE.ToString();
                                }
                            }
                            else
                            {
                                m_MarginCalc.SetGetCallPut = "X";
                            }
                            m_MarginCalc.SetGetRequsetType = FieldType.FOMarginReqTypeValue.SPAN_AND_ADD_MARGIN_CALCULATOR;
                            if (cmbMgnCalcType.SelectedItem.ToString() == "NEW POSITION")
                            {
                                m_MarginCalc.SetGetFlag = 0;
                            }
                            else
                            {
                                m_MarginCalc.SetGetFlag = 1;
                            }
                            m_ListMarginCalc.Add(m_MarginCalc);
                        }
                        if (m_ListMarginCalc.Count > 0)
                        {
                            SendMarginCalculationRequest(m_ListMarginCalc);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Exception in GetMargin() Exception : " + ex.Message);
            }
        }

        public void SendMarginCalculationRequest(List<OrderInfo> ListMarginCalc)
        {
            // Expects at least one entry. The first entry supplies the header's client, venue,
            // product, request type and flag, and every entry becomes a portfolio leg unless
            // HOLDING is selected.
            OrderInfo m_marginCalculation = ListMarginCalc[0];
            List<RepeatingType> m_Portfolio = new List<RepeatingType>();
            int errorcode = -1;
            // Local format for the results, two decimals; it is separate from the nPrecision
            // field.
            string nPrecision = "0.00";
            double dSpanMgnSubTotal = 0;
            double dAdditionalMgnTotal = 0;
            try
            {
                lobjDTOFactory = OMSDTOFactory.getInstance();
                MarginCalculateRequestDTO m_CalcMargin = lobjDTOFactory.getMarginCalculateRequestDTO();
                m_CalcMargin.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
                m_CalcMargin.getDTOHeader().setLoginID(MdiTrading.loginID);
                m_CalcMargin.setUserCode(m_marginCalculation.SetGetOrdering_User_id);
                m_CalcMargin.setVenueCode(m_marginCalculation.SetGetExchange);
                m_CalcMargin.setProductType((int)m_marginCalculation.SetGetProduct_type);
                m_CalcMargin.setTypeFilter("Y");
                m_CalcMargin.setRequestType((int)m_marginCalculation.SetGetRequsetType);
                m_CalcMargin.setMarginPct(0);
                m_CalcMargin.setFlag(m_marginCalculation.SetGetFlag);

                if (cmbMgnCalcType.SelectedItem != null)
                {
                    // HOLDING sends an empty leg list.
                    if (cmbMgnCalcType.SelectedItem != "HOLDING")
                    {
                        for (int i = 0; i < ListMarginCalc.Count; i++)
                        {
                            OrderInfo Info = ListMarginCalc[i];
                            Portfolio objPortfolio = new Portfolio();
                            objPortfolio.setVenueScripCode(Info.SetGetScripCode);
                            objPortfolio.setUserCode(Info.SetGetOrdering_User_id);
                            objPortfolio.setVenueCode(Info.SetGetExchange);
                            objPortfolio.setInstrumentType(Info.SetGetInstType);
                            objPortfolio.setBuySell((int)Info.SetGetBuy_sell);
                            objPortfolio.setQty((double)Info.SetGetQty);
                            objPortfolio.setSecurityCode(Info.SetGetLookup_symbol);
                            objPortfolio.setProductType((int)Info.SetGetProduct_type);
                            objPortfolio.setCallPut(Info.SetGetCallPut);
                            m_Portfolio.Add(objPortfolio);
                        }
                    }
                }
                m_CalcMargin.setOrderLegs(m_Portfolio);
                MarginCalculateResponseDTO response = (MarginCalculateResponseDTO)MdiTrading.ltOMSService.GetUserMargin(m_CalcMargin);

                if (response != null)
                {
                    errorcode = response.getDTOHeader().getErrorCode();
                    // On error code 0, span and additional margin are shown with two decimals and
                    // then summed: span 1250.5 and additional 300 show as 1250.50, 300.00 and a
                    // total of 1550.50.
                    if (errorcode == 0)
                    {

                        double.TryParse(response.getSpanMgn().ToString(), out dSpanMgnSubTotal);
                        double.TryParse(response.getAddMgn().ToString(), out dAdditionalMgnTotal);
                        lblValAdditionalMgn.Text = dAdditionalMgnTotal.ToString(nPrecision);
                        lblValSpanMargin.Text = dSpanMgnSubTotal.ToString(nPrecision);
                        lblTotal.Text = (dSpanMgnSubTotal + dAdditionalMgnTotal).ToString(nPrecision);
                    }
                    else
                    {
                        // Known error codes are shown in red in the MDI parent's status bar;
                        // unknown codes get a generic message box.
                        if (MdiTrading.ErrCodes.m_Errorcode.ContainsKey(response.getDTOHeader().getErrorCode()))
                        {
                            string sMsg = MdiTrading.ErrCodes.m_Errorcode[response.getDTOHeader().getErrorCode()];
                            frmMdi.SetStausMessage(sMsg, Color.Red);
                        }
                        else
                        {
                            MessageBox.Show(MdiTrading.resources.GetString("message45"), MdiTrading.resources.GetString("message119"), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception while building or sending the request shows a generic message and
                // is logged; the result labels keep their previous values.
                MessageBox.Show(MdiTrading.resources.GetString("message40"), MdiTrading.resources.GetString("message119"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Exception in SendMarginCalculatorRequest()" + ex.StackTrace + " ,Message:" + ex.Message);

            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Empties the grid and results and returns mode, side and exchange to their first
            // entries. Each assignment that actually changes an index raises its handler, so the
            // HOLDING state is reapplied and the exchange cascade reloads the contract lists.
            ClearAll();
            cmbMgnCalcType.SelectedIndex = 0;
            cmbBuySell.SelectedIndex = 0;
            cmbExchange.SelectedIndex = 0;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void textChanged(object sender, EventArgs e)
        {
            try
            {
                // Upper-cases typed text in the exchange, symbol and option-type combos. Setting
                // Text moves the caret, so its position is saved and restored; any exception is
                // swallowed.
                ComboBox cmbTemp = (ComboBox)sender;
                int _selectionStart = cmbTemp.SelectionStart;
                cmbTemp.Text = cmbTemp.Text.ToUpper();
                cmbTemp.SelectionStart = _selectionStart;
            }
            catch
            {

            }
        }

        private void mnuFieldChooser_Click(object sender, EventArgs e)
        {
            // Opens the column chooser on the grid with the default widths recorded in the
            // constructor.
            AddRemoveCols m_cols = new AddRemoveCols();
            saveandrestre = new SaveAndRestore3();
            m_cols.AddColumnToList(this, ref this.fgcTradePosition, ref m_WidthDict, saveandrestre);
        }

        private void mnuSaveColumn_Click(object sender, EventArgs e)
        {
            C1.Win.C1FlexGrid.Classic.C1FlexGridClassic m_cfgDummy = null;
            // Saves the grid's settings under this form through SaveAndRestore3, which
            // ColorandColumnSettings reads back with LoadCols, and then closes the file.
            saveandrestre = new SaveAndRestore3();
            saveandrestre.Save(this, fgcTradePosition, m_cfgDummy, false, "");
            saveandrestre.CloseFile();
        }

        private void colorFontSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool blnConvert = false;
            // Opens the colour and font dialog modally for this grid.
            ColorFontSettings frmObj = new ColorFontSettings(ref this.fgcTradePosition, blnConvert);

            frmObj.ColorFontSetFormName(this, false);
            frmObj.ShowDialog();
        }

        private void cmbProductType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A product change drops existing positions and results, because each row and the
            // request header carry the product.
            ClearAll();
        }

        private void cmbSymbol_Leave(object sender, EventArgs e)
        {
            // Warns and keeps focus on the symbol box when the typed text is not an exact list
            // entry.
            if (!cmbSymbol.Items.Contains(cmbSymbol.Text))
            {
                MessageBox.Show("Please select a valid symbol", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                cmbSymbol.Focus();
            }
        }

        private void cmbStrike_Leave(object sender, EventArgs e)
        {
            // Warns when the typed strike is not one of the listed strikes.
            if (!cmbStrike.Items.Contains(cmbStrike.Text))
            {
                MessageBox.Show("Please select a valid strike price", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                cmbSymbol.Focus();
            }
        }

        private void cmbTradeCode_KeyDown(object sender, KeyEventArgs e)
        {
            // Typing opens the client list; Escape and Enter do not.
            if ((e.KeyCode != Keys.Escape) && (e.KeyCode != Keys.Enter) && (cmbTradeCode.Items.Count > 0) && (!cmbTradeCode.DroppedDown))
            {
                cmbTradeCode.DroppedDown = true;
            }
        }

        private void cmbTradeCode_TextChanged(object sender, EventArgs e)
        {
            // Upper-cases the client code the same way, and clears span and additional results,
            // since they belong to the previous client.
            ComboBox cmbTemp = (ComboBox)sender;
            int _selectionStart = cmbTemp.SelectionStart;
            cmbTemp.Text = cmbTemp.Text.ToUpper();
            cmbTemp.SelectionStart = _selectionStart;
            lblValAdditionalMgn.Text = "";
            lblValSpanMargin.Text = "";

        }

        private void txtUser_MouseClick(object sender, MouseEventArgs e)
        {
            txtUser.Focus();
        }
        #endregion

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Panel pnlBottom;
        /// <summary>
        /// Position grid: row 0 is the header, data starts at row 1, and columns are addressed by
        /// name.
        /// </summary>
        public C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcTradePosition;
        private System.Windows.Forms.Label lblExchange;
        private System.Windows.Forms.ComboBox cmbExchange;
        private System.Windows.Forms.ComboBox cmbInstType;
        private System.Windows.Forms.ComboBox cmbSymbol;
        private System.Windows.Forms.ComboBox cmbDate;
        private System.Windows.Forms.ComboBox cmbStrike;
        private System.Windows.Forms.ComboBox cmbOptType;
        private System.Windows.Forms.Label lblOptType;
        private System.Windows.Forms.Label lblStrikePrice;
        private System.Windows.Forms.Label lblExpdate;
        private System.Windows.Forms.Label lblSymbol;
        private System.Windows.Forms.Label lblInstType;
        private System.Windows.Forms.Label lblClientCode;
        private System.Windows.Forms.ComboBox cmbProductType;
        private System.Windows.Forms.Label lblProductType;
        private System.Windows.Forms.Label lblMrgnCalcType;
        private System.Windows.Forms.ComboBox cmbMgnCalcType;
        private System.Windows.Forms.ComboBox cmbBuySell;
        private System.Windows.Forms.Label lblBuySell;
        private System.Windows.Forms.Label lblLot;
        private System.Windows.Forms.TextBox txtLot;
        private System.Windows.Forms.TextBox txtQty;
        private System.Windows.Forms.Label lblQty;
        private System.Windows.Forms.Label lblSpanMargin;
        private System.Windows.Forms.Label lblAdditionalMargin;
        private System.Windows.Forms.Button btnAddPosition;
        private System.Windows.Forms.Button btngetMargin;
        private System.Windows.Forms.Label lblValSpanMargin;
        private System.Windows.Forms.Label lblValAdditionalMgn;
        private System.Windows.Forms.Button btnCancel;
        /// <summary>
        /// Grid context menu holding the field chooser, colour and font settings, and save column
        /// settings.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip cntxmnuFieldChooser;
        private System.Windows.Forms.ToolStripMenuItem mnuFieldChooser;
        private System.Windows.Forms.ToolStripMenuItem mnuSaveColumn;
        private System.Windows.Forms.ToolStripMenuItem colorFontSettingsToolStripMenuItem;
        /// <summary>
        /// Client code sent as the user of the margin request and of each leg.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbTradeCode;
        /// <summary>
        /// Hidden in the designer and placed at the same position as cmbTradeCode.
        /// </summary>
        private System.Windows.Forms.TextBox txtUser;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.Label label2;

        /// <summary>
        /// Disposes the designer's component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout and event wiring that the code above relies on. KeyPreview routes keys
        /// to MarginCalculator_KeyDown first, and txtLot and txtQty share txtLot_KeyDown and
        /// CheckQtyvalue. Strike and option type start disabled, and the grid's columns come from
        /// the resource file. cmbExchange, cmbInstType, cmbDate and cmbMgnCalcType are drop-down
        /// lists, while cmbSymbol and cmbStrike accept typed text.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MarginCalculator));
            this.pnlTop = new System.Windows.Forms.Panel();
            this.cmbTradeCode = new System.Windows.Forms.ComboBox();
            this.txtUser = new System.Windows.Forms.TextBox();
            this.btnAddPosition = new System.Windows.Forms.Button();
            this.lblLot = new System.Windows.Forms.Label();
            this.txtLot = new System.Windows.Forms.TextBox();
            this.txtQty = new System.Windows.Forms.TextBox();
            this.lblQty = new System.Windows.Forms.Label();
            this.cmbBuySell = new System.Windows.Forms.ComboBox();
            this.lblBuySell = new System.Windows.Forms.Label();
            this.cmbMgnCalcType = new System.Windows.Forms.ComboBox();
            this.lblMrgnCalcType = new System.Windows.Forms.Label();
            this.lblProductType = new System.Windows.Forms.Label();
            this.cmbProductType = new System.Windows.Forms.ComboBox();
            this.lblClientCode = new System.Windows.Forms.Label();
            this.lblOptType = new System.Windows.Forms.Label();
            this.lblStrikePrice = new System.Windows.Forms.Label();
            this.lblExpdate = new System.Windows.Forms.Label();
            this.lblSymbol = new System.Windows.Forms.Label();
            this.lblInstType = new System.Windows.Forms.Label();
            this.cmbOptType = new System.Windows.Forms.ComboBox();
            this.cmbStrike = new System.Windows.Forms.ComboBox();
            this.cmbDate = new System.Windows.Forms.ComboBox();
            this.cmbSymbol = new System.Windows.Forms.ComboBox();
            this.cmbInstType = new System.Windows.Forms.ComboBox();
            this.cmbExchange = new System.Windows.Forms.ComboBox();
            this.lblExchange = new System.Windows.Forms.Label();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.lblValAdditionalMgn = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblValSpanMargin = new System.Windows.Forms.Label();
            this.btngetMargin = new System.Windows.Forms.Button();
            this.lblSpanMargin = new System.Windows.Forms.Label();
            this.lblAdditionalMargin = new System.Windows.Forms.Label();
            this.fgcTradePosition = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.cntxmnuFieldChooser = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuFieldChooser = new System.Windows.Forms.ToolStripMenuItem();
            this.colorFontSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSaveColumn = new System.Windows.Forms.ToolStripMenuItem();
            this.lblTotal = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlTop.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcTradePosition)).BeginInit();
            this.cntxmnuFieldChooser.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.cmbTradeCode);
            this.pnlTop.Controls.Add(this.txtUser);
            this.pnlTop.Controls.Add(this.btnAddPosition);
            this.pnlTop.Controls.Add(this.lblLot);
            this.pnlTop.Controls.Add(this.txtLot);
            this.pnlTop.Controls.Add(this.txtQty);
            this.pnlTop.Controls.Add(this.lblQty);
            this.pnlTop.Controls.Add(this.cmbBuySell);
            this.pnlTop.Controls.Add(this.lblBuySell);
            this.pnlTop.Controls.Add(this.cmbMgnCalcType);
            this.pnlTop.Controls.Add(this.lblMrgnCalcType);
            this.pnlTop.Controls.Add(this.lblProductType);
            this.pnlTop.Controls.Add(this.cmbProductType);
            this.pnlTop.Controls.Add(this.lblClientCode);
            this.pnlTop.Controls.Add(this.lblOptType);
            this.pnlTop.Controls.Add(this.lblStrikePrice);
            this.pnlTop.Controls.Add(this.lblExpdate);
            this.pnlTop.Controls.Add(this.lblSymbol);
            this.pnlTop.Controls.Add(this.lblInstType);
            this.pnlTop.Controls.Add(this.cmbOptType);
            this.pnlTop.Controls.Add(this.cmbStrike);
            this.pnlTop.Controls.Add(this.cmbDate);
            this.pnlTop.Controls.Add(this.cmbSymbol);
            this.pnlTop.Controls.Add(this.cmbInstType);
            this.pnlTop.Controls.Add(this.cmbExchange);
            this.pnlTop.Controls.Add(this.lblExchange);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(583, 78);
            this.pnlTop.TabIndex = 0;
            // 
            // cmbTradeCode
            // 
            this.cmbTradeCode.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbTradeCode.FormattingEnabled = true;
            this.cmbTradeCode.Location = new System.Drawing.Point(6, 14);
            this.cmbTradeCode.Name = "cmbTradeCode";
            this.cmbTradeCode.Size = new System.Drawing.Size(74, 21);
            this.cmbTradeCode.TabIndex = 167;
            this.cmbTradeCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbTradeCode_KeyDown);
            this.cmbTradeCode.TextChanged += new System.EventHandler(this.cmbTradeCode_TextChanged);
            // 
            // txtUser
            // 
            this.txtUser.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtUser.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtUser.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUser.Location = new System.Drawing.Point(6, 14);
            this.txtUser.Name = "txtUser";
            this.txtUser.Size = new System.Drawing.Size(75, 21);
            this.txtUser.TabIndex = 166;
            this.txtUser.Visible = false;
            this.txtUser.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txtUser_MouseClick);
            // 
            // btnAddPosition
            // 
            this.btnAddPosition.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnAddPosition.Location = new System.Drawing.Point(494, 48);
            this.btnAddPosition.Name = "btnAddPosition";
            this.btnAddPosition.Size = new System.Drawing.Size(82, 24);
            this.btnAddPosition.TabIndex = 12;
            this.btnAddPosition.Text = "Add Position";
            this.btnAddPosition.UseVisualStyleBackColor = true;
            this.btnAddPosition.Click += new System.EventHandler(this.btnAddPosition_Click);
            // 
            // lblLot
            // 
            this.lblLot.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLot.ForeColor = System.Drawing.Color.Black;
            this.lblLot.Location = new System.Drawing.Point(473, -1);
            this.lblLot.Name = "lblLot";
            this.lblLot.Size = new System.Drawing.Size(44, 13);
            this.lblLot.TabIndex = 165;
            this.lblLot.Text = "Lot(s)";
            // 
            // txtLot
            // 
            this.txtLot.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLot.Location = new System.Drawing.Point(473, 14);
            this.txtLot.MaxLength = 10;
            this.txtLot.Name = "txtLot";
            this.txtLot.Size = new System.Drawing.Size(44, 21);
            this.txtLot.TabIndex = 5;
            this.txtLot.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtLot_KeyDown);
            this.txtLot.Leave += new System.EventHandler(this.lotLeave);
            this.txtLot.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckQtyvalue);
            // 
            // txtQty
            // 
            this.txtQty.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtQty.Location = new System.Drawing.Point(522, 14);
            this.txtQty.MaxLength = 10;
            this.txtQty.Name = "txtQty";
            this.txtQty.Size = new System.Drawing.Size(54, 21);
            this.txtQty.TabIndex = 6;
            this.txtQty.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtLot_KeyDown);
            this.txtQty.Leave += new System.EventHandler(this.qtyLeave);
            this.txtQty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckQtyvalue);
            // 
            // lblQty
            // 
            this.lblQty.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQty.ForeColor = System.Drawing.Color.Black;
            this.lblQty.Location = new System.Drawing.Point(522, -1);
            this.lblQty.Name = "lblQty";
            this.lblQty.Size = new System.Drawing.Size(42, 13);
            this.lblQty.TabIndex = 164;
            this.lblQty.Text = "Qty";
            // 
            // cmbBuySell
            // 
            this.cmbBuySell.DropDownHeight = 100;
            this.cmbBuySell.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBuySell.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbBuySell.FormattingEnabled = true;
            this.cmbBuySell.IntegralHeight = false;
            this.cmbBuySell.Location = new System.Drawing.Point(410, 14);
            this.cmbBuySell.MaxDropDownItems = 2;
            this.cmbBuySell.Name = "cmbBuySell";
            this.cmbBuySell.Size = new System.Drawing.Size(58, 21);
            this.cmbBuySell.TabIndex = 4;
            // 
            // lblBuySell
            // 
            this.lblBuySell.AutoSize = true;
            this.lblBuySell.Location = new System.Drawing.Point(410, 0);
            this.lblBuySell.Name = "lblBuySell";
            this.lblBuySell.Size = new System.Drawing.Size(45, 13);
            this.lblBuySell.TabIndex = 23;
            this.lblBuySell.Text = "Buy/Sell";
            // 
            // cmbMgnCalcType
            // 
            this.cmbMgnCalcType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMgnCalcType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbMgnCalcType.FormattingEnabled = true;
            this.cmbMgnCalcType.Location = new System.Drawing.Point(85, 14);
            this.cmbMgnCalcType.Name = "cmbMgnCalcType";
            this.cmbMgnCalcType.Size = new System.Drawing.Size(131, 21);
            this.cmbMgnCalcType.TabIndex = 1;
            this.cmbMgnCalcType.SelectedIndexChanged += new System.EventHandler(this.cmbMgnCalcType_SelectedIndexChanged);
            // 
            // lblMrgnCalcType
            // 
            this.lblMrgnCalcType.AutoSize = true;
            this.lblMrgnCalcType.Location = new System.Drawing.Point(85, 0);
            this.lblMrgnCalcType.Name = "lblMrgnCalcType";
            this.lblMrgnCalcType.Size = new System.Drawing.Size(113, 13);
            this.lblMrgnCalcType.TabIndex = 19;
            this.lblMrgnCalcType.Text = "Mgn. Calculation Type";
            // 
            // lblProductType
            // 
            this.lblProductType.AutoSize = true;
            this.lblProductType.Location = new System.Drawing.Point(306, 0);
            this.lblProductType.Name = "lblProductType";
            this.lblProductType.Size = new System.Drawing.Size(68, 13);
            this.lblProductType.TabIndex = 18;
            this.lblProductType.Text = "ProductType";
            // 
            // cmbProductType
            // 
            this.cmbProductType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbProductType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbProductType.FormatString = "0.00";
            this.cmbProductType.FormattingEnabled = true;
            this.cmbProductType.IntegralHeight = false;
            this.cmbProductType.Location = new System.Drawing.Point(306, 14);
            this.cmbProductType.MaxDropDownItems = 5;
            this.cmbProductType.Name = "cmbProductType";
            this.cmbProductType.Size = new System.Drawing.Size(99, 21);
            this.cmbProductType.TabIndex = 3;
            this.cmbProductType.SelectedIndexChanged += new System.EventHandler(this.cmbProductType_SelectedIndexChanged);
            // 
            // lblClientCode
            // 
            this.lblClientCode.AutoSize = true;
            this.lblClientCode.Location = new System.Drawing.Point(6, 0);
            this.lblClientCode.Name = "lblClientCode";
            this.lblClientCode.Size = new System.Drawing.Size(62, 13);
            this.lblClientCode.TabIndex = 15;
            this.lblClientCode.Text = "Client Code";
            // 
            // lblOptType
            // 
            this.lblOptType.AutoSize = true;
            this.lblOptType.Location = new System.Drawing.Point(410, 38);
            this.lblOptType.Name = "lblOptType";
            this.lblOptType.Size = new System.Drawing.Size(53, 13);
            this.lblOptType.TabIndex = 13;
            this.lblOptType.Text = "Opt.Type";
            // 
            // lblStrikePrice
            // 
            this.lblStrikePrice.AutoSize = true;
            this.lblStrikePrice.Location = new System.Drawing.Point(306, 38);
            this.lblStrikePrice.Name = "lblStrikePrice";
            this.lblStrikePrice.Size = new System.Drawing.Size(57, 13);
            this.lblStrikePrice.TabIndex = 12;
            this.lblStrikePrice.Text = "Strikeprice";
            // 
            // lblExpdate
            // 
            this.lblExpdate.AutoSize = true;
            this.lblExpdate.Location = new System.Drawing.Point(221, 38);
            this.lblExpdate.Name = "lblExpdate";
            this.lblExpdate.Size = new System.Drawing.Size(52, 13);
            this.lblExpdate.TabIndex = 11;
            this.lblExpdate.Text = "Exp.Date";
            // 
            // lblSymbol
            // 
            this.lblSymbol.AutoSize = true;
            this.lblSymbol.Location = new System.Drawing.Point(85, 38);
            this.lblSymbol.Name = "lblSymbol";
            this.lblSymbol.Size = new System.Drawing.Size(41, 13);
            this.lblSymbol.TabIndex = 10;
            this.lblSymbol.Text = "Symbol";
            // 
            // lblInstType
            // 
            this.lblInstType.AutoSize = true;
            this.lblInstType.Location = new System.Drawing.Point(6, 38);
            this.lblInstType.Name = "lblInstType";
            this.lblInstType.Size = new System.Drawing.Size(54, 13);
            this.lblInstType.TabIndex = 9;
            this.lblInstType.Text = "Inst.Type";
            // 
            // cmbOptType
            // 
            this.cmbOptType.DropDownHeight = 100;
            this.cmbOptType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOptType.Enabled = false;
            this.cmbOptType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbOptType.FormattingEnabled = true;
            this.cmbOptType.IntegralHeight = false;
            this.cmbOptType.Location = new System.Drawing.Point(410, 51);
            this.cmbOptType.MaxDropDownItems = 2;
            this.cmbOptType.Name = "cmbOptType";
            this.cmbOptType.Size = new System.Drawing.Size(58, 21);
            this.cmbOptType.TabIndex = 11;
            this.cmbOptType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbOptType_KeyDown);
            this.cmbOptType.TextChanged += new System.EventHandler(this.textChanged);
            // 
            // cmbStrike
            // 
            this.cmbStrike.Enabled = false;
            this.cmbStrike.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbStrike.FormatString = "0.00";
            this.cmbStrike.FormattingEnabled = true;
            this.cmbStrike.IntegralHeight = false;
            this.cmbStrike.Location = new System.Drawing.Point(306, 51);
            this.cmbStrike.MaxDropDownItems = 5;
            this.cmbStrike.Name = "cmbStrike";
            this.cmbStrike.Size = new System.Drawing.Size(99, 21);
            this.cmbStrike.TabIndex = 10;
            this.cmbStrike.Leave += new System.EventHandler(this.cmbStrike_Leave);
            this.cmbStrike.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbStrike_KeyPress);
            this.cmbStrike.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbStrike_KeyDown);
            // 
            // cmbDate
            // 
            this.cmbDate.DropDownHeight = 100;
            this.cmbDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbDate.FormattingEnabled = true;
            this.cmbDate.IntegralHeight = false;
            this.cmbDate.Location = new System.Drawing.Point(221, 51);
            this.cmbDate.MaxDropDownItems = 4;
            this.cmbDate.Name = "cmbDate";
            this.cmbDate.Size = new System.Drawing.Size(80, 21);
            this.cmbDate.TabIndex = 9;
            this.cmbDate.SelectedIndexChanged += new System.EventHandler(this.cmbDate_SelectedIndexChanged);
            this.cmbDate.Leave += new System.EventHandler(this.cmbDate_Leave);
            this.cmbDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbDate_KeyDown);
            // 
            // cmbSymbol
            // 
            this.cmbSymbol.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSymbol.FormattingEnabled = true;
            this.cmbSymbol.IntegralHeight = false;
            this.cmbSymbol.Location = new System.Drawing.Point(85, 51);
            this.cmbSymbol.Name = "cmbSymbol";
            this.cmbSymbol.Size = new System.Drawing.Size(131, 21);
            this.cmbSymbol.TabIndex = 8;
            this.cmbSymbol.SelectionChangeCommitted += new System.EventHandler(this.cmbSymbol_SelectionChangeCommitted);
            this.cmbSymbol.SelectedIndexChanged += new System.EventHandler(this.cmbSymbol_SelectedIndexChanged);
            this.cmbSymbol.Leave += new System.EventHandler(this.cmbSymbol_Leave);
            this.cmbSymbol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbSymbol_KeyDown);
            this.cmbSymbol.TextChanged += new System.EventHandler(this.textChanged);
            // 
            // cmbInstType
            // 
            this.cmbInstType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInstType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbInstType.FormattingEnabled = true;
            this.cmbInstType.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cmbInstType.IntegralHeight = false;
            this.cmbInstType.Location = new System.Drawing.Point(6, 51);
            this.cmbInstType.MaxDropDownItems = 6;
            this.cmbInstType.Name = "cmbInstType";
            this.cmbInstType.Size = new System.Drawing.Size(74, 21);
            this.cmbInstType.TabIndex = 7;
            this.cmbInstType.SelectedIndexChanged += new System.EventHandler(this.cmbInstType_SelectedIndexChanged);
            this.cmbInstType.Leave += new System.EventHandler(this.cmbInstType_Leave);
            this.cmbInstType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbInstType_KeyDown);
            // 
            // cmbExchange
            // 
            this.cmbExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExchange.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbExchange.FormattingEnabled = true;
            this.cmbExchange.Location = new System.Drawing.Point(221, 14);
            this.cmbExchange.Name = "cmbExchange";
            this.cmbExchange.Size = new System.Drawing.Size(80, 21);
            this.cmbExchange.TabIndex = 2;
            this.cmbExchange.SelectedIndexChanged += new System.EventHandler(this.cmbExchange_SelectedIndexChanged);
            this.cmbExchange.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbExchange_KeyDown);
            this.cmbExchange.TextChanged += new System.EventHandler(this.textChanged);
            // 
            // lblExchange
            // 
            this.lblExchange.AutoSize = true;
            this.lblExchange.Location = new System.Drawing.Point(221, 0);
            this.lblExchange.Name = "lblExchange";
            this.lblExchange.Size = new System.Drawing.Size(54, 13);
            this.lblExchange.TabIndex = 0;
            this.lblExchange.Text = "Exchange";
            // 
            // pnlBottom
            // 
            this.pnlBottom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlBottom.Controls.Add(this.lblTotal);
            this.pnlBottom.Controls.Add(this.label2);
            this.pnlBottom.Controls.Add(this.lblValAdditionalMgn);
            this.pnlBottom.Controls.Add(this.btnCancel);
            this.pnlBottom.Controls.Add(this.lblValSpanMargin);
            this.pnlBottom.Controls.Add(this.btngetMargin);
            this.pnlBottom.Controls.Add(this.lblSpanMargin);
            this.pnlBottom.Controls.Add(this.lblAdditionalMargin);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 291);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(583, 45);
            this.pnlBottom.TabIndex = 1;
            // 
            // lblValAdditionalMgn
            // 
            this.lblValAdditionalMgn.AutoSize = true;
            this.lblValAdditionalMgn.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblValAdditionalMgn.Location = new System.Drawing.Point(258, 8);
            this.lblValAdditionalMgn.Name = "lblValAdditionalMgn";
            this.lblValAdditionalMgn.Size = new System.Drawing.Size(0, 13);
            this.lblValAdditionalMgn.TabIndex = 169;
            // 
            // btnCancel
            // 
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCancel.Location = new System.Drawing.Point(509, 13);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(67, 23);
            this.btnCancel.TabIndex = 15;
            this.btnCancel.Text = "Clear All";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblValSpanMargin
            // 
            this.lblValSpanMargin.AutoSize = true;
            this.lblValSpanMargin.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblValSpanMargin.Location = new System.Drawing.Point(76, 8);
            this.lblValSpanMargin.Name = "lblValSpanMargin";
            this.lblValSpanMargin.Size = new System.Drawing.Size(0, 13);
            this.lblValSpanMargin.TabIndex = 168;
            // 
            // btngetMargin
            // 
            this.btngetMargin.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btngetMargin.Location = new System.Drawing.Point(436, 13);
            this.btngetMargin.Name = "btngetMargin";
            this.btngetMargin.Size = new System.Drawing.Size(67, 23);
            this.btngetMargin.TabIndex = 14;
            this.btngetMargin.Text = "Get Margin";
            this.btngetMargin.UseVisualStyleBackColor = true;
            this.btngetMargin.Click += new System.EventHandler(this.btngetMargin_Click);
            // 
            // lblSpanMargin
            // 
            this.lblSpanMargin.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSpanMargin.ForeColor = System.Drawing.Color.Black;
            this.lblSpanMargin.Location = new System.Drawing.Point(5, 8);
            this.lblSpanMargin.Name = "lblSpanMargin";
            this.lblSpanMargin.Size = new System.Drawing.Size(77, 13);
            this.lblSpanMargin.TabIndex = 166;
            this.lblSpanMargin.Text = "Span Margin :";
            // 
            // lblAdditionalMargin
            // 
            this.lblAdditionalMargin.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAdditionalMargin.ForeColor = System.Drawing.Color.Black;
            this.lblAdditionalMargin.Location = new System.Drawing.Point(164, 8);
            this.lblAdditionalMargin.Name = "lblAdditionalMargin";
            this.lblAdditionalMargin.Size = new System.Drawing.Size(96, 13);
            this.lblAdditionalMargin.TabIndex = 165;
            this.lblAdditionalMargin.Text = "Additional Margin :";
            // 
            // fgcTradePosition
            // 
            this.fgcTradePosition.BackColorAlternate = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.fgcTradePosition.BackColorBkg = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.fgcTradePosition.BackColorFixed = System.Drawing.Color.DarkGray;
            this.fgcTradePosition.BackColorSel = System.Drawing.Color.LightGreen;
            this.fgcTradePosition.ColumnInfo = resources.GetString("fgcTradePosition.ColumnInfo");
            this.fgcTradePosition.ContextMenuStrip = this.cntxmnuFieldChooser;
            this.fgcTradePosition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fgcTradePosition.ExplorerBar = C1.Win.C1FlexGrid.Classic.ExplorerBarSettings.SortShow;
            this.fgcTradePosition.ExtendLastCol = true;
            this.fgcTradePosition.FixedCols = 0;
            this.fgcTradePosition.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgcTradePosition.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fgcTradePosition.ForeColorSel = System.Drawing.SystemColors.WindowText;
            this.fgcTradePosition.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.fgcTradePosition.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;
            this.fgcTradePosition.Location = new System.Drawing.Point(0, 78);
            this.fgcTradePosition.Name = "fgcTradePosition";
            this.fgcTradePosition.NodeClosedPicture = null;
            this.fgcTradePosition.NodeOpenPicture = null;
            this.fgcTradePosition.OutlineCol = -1;
            this.fgcTradePosition.Rows = 1;
            this.fgcTradePosition.SelectionMode = C1.Win.C1FlexGrid.Classic.SelModeSettings.ByRow;
            this.fgcTradePosition.Size = new System.Drawing.Size(583, 213);
            this.fgcTradePosition.StyleInfo = resources.GetString("fgcTradePosition.StyleInfo");
            this.fgcTradePosition.TabIndex = 13;
            this.fgcTradePosition.TextStyleFixed = C1.Win.C1FlexGrid.Classic.TextStyleSettings.InsetLight;
            this.fgcTradePosition.TreeColor = System.Drawing.Color.DarkGray;
            // 
            // cntxmnuFieldChooser
            // 
            this.cntxmnuFieldChooser.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFieldChooser,
            this.colorFontSettingsToolStripMenuItem,
            this.mnuSaveColumn});
            this.cntxmnuFieldChooser.Name = "contextMenuStrip1";
            this.cntxmnuFieldChooser.Size = new System.Drawing.Size(190, 70);
            // 
            // mnuFieldChooser
            // 
            this.mnuFieldChooser.Name = "mnuFieldChooser";
            this.mnuFieldChooser.Size = new System.Drawing.Size(189, 22);
            this.mnuFieldChooser.Text = "Field Chooser";
            this.mnuFieldChooser.Click += new System.EventHandler(this.mnuFieldChooser_Click);
            // 
            // colorFontSettingsToolStripMenuItem
            // 
            this.colorFontSettingsToolStripMenuItem.Name = "colorFontSettingsToolStripMenuItem";
            this.colorFontSettingsToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.colorFontSettingsToolStripMenuItem.Text = "Color && Font Settings";
            this.colorFontSettingsToolStripMenuItem.Click += new System.EventHandler(this.colorFontSettingsToolStripMenuItem_Click);
            // 
            // mnuSaveColumn
            // 
            this.mnuSaveColumn.Name = "mnuSaveColumn";
            this.mnuSaveColumn.Size = new System.Drawing.Size(189, 22);
            this.mnuSaveColumn.Text = "Save Column Settings";
            this.mnuSaveColumn.Click += new System.EventHandler(this.mnuSaveColumn_Click);
            // 
            // lblTotal
            // 
            this.lblTotal.AutoSize = true;
            this.lblTotal.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblTotal.Location = new System.Drawing.Point(77, 25);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(0, 13);
            this.lblTotal.TabIndex = 171;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(5, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(73, 13);
            this.label2.TabIndex = 170;
            this.label2.Text = "Total Margin :";
            // 
            // MarginCalculator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(583, 336);
            this.Controls.Add(this.fgcTradePosition);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.pnlTop);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "MarginCalculator";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Margin Calculator";
            this.Load += new System.EventHandler(this.MarginCalculator_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MarginCalculator_KeyDown);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.pnlBottom.ResumeLayout(false);
            this.pnlBottom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcTradePosition)).EndInit();
            this.cntxmnuFieldChooser.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
