/*
 * Lets a user describe which conditional orders to cancel, either by a single order number or by
 * filters on exchange, instrument type, contract, side, price and time condition and client, and
 * sends this as one conditional-cancel request through the OMS service. The exchange choice drives
 * a cascade of combo loads: exchange sets a CM or FO layout and fills instrument types, instrument
 * type loads symbols, symbol loads expiry dates or series, and date loads strike prices. Each
 * lookup goes through the ExchangeHelper stored in MdiTrading.CurrentExchanges under the exchange
 * name shown in cmbExchange. Submit, by button or Return, runs ValidateOrder, which checks the
 * inputs, packs the filters into an OrderInfo with bit-flag condition fields, may ask for
 * confirmation, and hands the result to SendOrder. SendOrder fills the request DTO, writes a log
 * line before and after the call, and reports the outcome in a message box.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;

using OMSMessagingAPI.Messages;
using OMSMessagingAPI.Messages.Order.Request;
using OMSMessagingAPI.Messages.Order.Response;

namespace Trading
{
    public partial class ConditionalOrderCancellation : Form
    {
        /// <summary>
        /// Shared buffer filled by reference through ExchangeHelper.GetSymbolList in both
        /// LoadFOSymbol and LoadULSymbol, so its contents are whatever the last of those loads
        /// produced.
        /// </summary>
        public List<string> a_SymList;
        /// <summary>
        /// Buffer filled by reference through ExchangeHelper.GetDates in LoadDates, then copied
        /// item by item into cmbDate.
        /// </summary>
        public List<string> a_DateList;
        /// <summary>
        /// Backs the binding of cmbPriceCond: the keys ALL, RL and STL are what SelectedValue
        /// returns and what ValidateOrder compares, while the values are only the text the user
        /// sees.
        /// </summary>
        private Dictionary<string, string> m_PriceCond;
        /// <summary>
        /// Built anew by every ValidateOrder call and passed to SendOrder, so no field from an
        /// earlier submission carries over.
        /// </summary>
        private OrderInfo m_OrdInfo;
        /// <summary>
        /// Assigned from OMSDTOFactory.getInstance() inside SendOrder just before it is used to
        /// create the request DTO.
        /// </summary>
        public OMSDTOFactory lobjDTOFactory;
        public OMSDTOHeader lobjDTOHeader;
        /// <summary>
        /// Owning MDI window passed to the constructor.
        /// </summary>
        private MdiTrading frmMdi;
        /// <summary>
        /// Role id parsed once in the constructor; SetClientType compares it against 15 to decide
        /// whether PRO is offered.
        /// </summary>
        private int Role;
        /// <summary>
        /// Optional sector filter for symbol lookups; while it is empty, LoadFOSymbol and
        /// LoadULSymbol call the GetSymbolList overload that takes no sector.
        /// </summary>
        private string CurrentSector = "";
        /// <summary>
        /// Holds the logged-in user's own code when that user is a client; when non-empty,
        /// cmbClientType_SelectedIndexChanged writes it back into txtClientcode and keeps that box
        /// disabled.
        /// </summary>
        private string Clientcode = "";

        /// <summary>
        /// Builds the designer controls and then carries on only if at least one of the MCX, MCXSX,
        /// MCXSXFO or MCXSXCM keys is present in CurrentExchanges; otherwise it returns early,
        /// before the lists, client types and price conditions are set up.
        /// </summary>
        public ConditionalOrderCancellation(MdiTrading frmMdi)
        {
            // Must run first because every later step reads or writes the designer-created
            // controls.
            InitializeComponent();
            this.frmMdi = frmMdi;

            // The keys are tested in the order MCX, MCXSX, MCXSXFO, MCXSXCM; reaching the final
            // else means none is loaded and construction stops here.
            if (MdiTrading.CurrentExchanges.ContainsKey("MCX"))
            {
                ExchangeHelper ExchSelected = MdiTrading.CurrentExchanges["MCX"];
            }
            else if (MdiTrading.CurrentExchanges.ContainsKey("MCXSX"))
            {
                ExchangeHelper ExchSelected = MdiTrading.CurrentExchanges["MCXSX"];
            }
            else if (MdiTrading.CurrentExchanges.ContainsKey("MCXSXFO"))
            {
                ExchangeHelper ExchSelected = MdiTrading.CurrentExchanges["MCXSXFO"];
            }
            else if (MdiTrading.CurrentExchanges.ContainsKey("MCXSXCM"))
            {
                ExchangeHelper ExchSelected = MdiTrading.CurrentExchanges["MCXSXCM"];
            }
            else
                return;



            // Created before any load so GetSymbolList and GetDates always receive a list object
            // to fill through their ref parameter.
            a_SymList = new List<string>();
            a_DateList = new List<string>();

            #region Initialization of the combo boxes
            // Falls back to role 50 when no user details exist; 50 is above 15, so that default
            // would not add PRO in SetClientType.
            Role = MdiTrading.UserDetails != null ? Int32.Parse(MdiTrading.UserDetails.SetGetRoleID) : 50;
            // Called after Role is assigned because the PRO decision inside SetClientType depends
            // on it.
            SetClientType();
            // Binds the price condition combo; binding selects its first key, ALL, so the time
            // condition list also starts as ALL.
            GetPriceCond();
            // Starting with All checked means the instrument type check in ValidateOrder passes
            // and instrument condition flag 1 is sent unless the user changes it.
            chkAll.Checked = true;
            // Checking this radio raises rdbProductAll_CheckedChanged, which disables and clears
            // the contract combos, so the form opens with no contract filter; the Load handler
            // then sees this state when it selects an exchange.
            rdbProductAll.Checked = true;

            #endregion
        }

        /// <summary>
        /// Fills cmbExchange from every key in CurrentExchanges, skips names already listed, and
        /// selects the first entry, which raises cmbExchange_SelectedIndexChanged and rebuilds the
        /// contract area; the Load handler instead uses a fixed list of four names.
        /// </summary>
        public void loadExchange()
        {
            cmbExchange.Items.Clear();
            foreach (string Exch in MdiTrading.CurrentExchanges.Keys)
            {

                if (!cmbExchange.Items.Contains(Exch))
                {
                    cmbExchange.Items.Add(Exch);
                }
            }

            // Index 0 is set only when there is at least one exchange, since setting it on an
            // empty combo would throw.
            if(cmbExchange.Items.Count > 0)
            cmbExchange.SelectedIndex = 0;

        }

        /// <summary>
        /// Refills cmbInstType from the selected exchange's segments, but only for exchanges whose
        /// type is FO; for any other type, such as CM, the combo is left empty and the contract is
        /// picked by symbol and series instead.
        /// </summary>
        public void addInstrumentType()
        {
            cmbInstType.Items.Clear();

            // Reads the displayed exchange name; when that name is not a key in CurrentExchanges
            // the method returns with the instrument list already cleared.
            string Exch = cmbExchange.Text;

            ExchangeHelper ExchSelected = null;
            if (MdiTrading.CurrentExchanges.ContainsKey(Exch))
                ExchSelected = MdiTrading.CurrentExchanges[Exch];
            else
                return;

            // For FO exchanges each segment name, such as a futures or options instrument type,
            // becomes one instrument type entry.
            if (ExchSelected.SetGetExgType.Equals("FO"))
            {
                foreach (string INSTType in ExchSelected.SetGetSegments)
                {
                    cmbInstType.Items.Add(INSTType);
                }
                // Selecting the first type raises cmbInstType_SelectedIndexChanged, which loads
                // symbols and dates for it; this line needs the segment list to hold at least one
                // entry.
                cmbInstType.SelectedIndex = 0;
            }
        }


        /// <summary>
        /// Clears the symbol and date combos, asks the exchange helper for symbols of the selected
        /// instrument type, copies them into cmbSymbol and selects the first one, which cascades
        /// through cmbSymbol_SelectedIndexChanged into dates and, for options, strikes.
        /// </summary>
        private void LoadFOSymbol()
        {
            cmbSymbol.Items.Clear();
            cmbSymbol.Text = "";
            cmbDate.Items.Clear();

            string Exch = cmbExchange.Text;

            ExchangeHelper ExchSelected = null;
            if (MdiTrading.CurrentExchanges.ContainsKey(Exch))
            {
                ExchSelected = MdiTrading.CurrentExchanges[Exch];
            }
            else
                return;

            // Needs cmbInstType to have a selected item, because its text is the instrument type
            // passed to GetSymbolList.
            if (CurrentSector.Equals(""))
                ExchSelected.GetSymbolList(cmbInstType.SelectedItem.ToString(), ref a_SymList);
            else
                ExchSelected.GetSymbolList(cmbInstType.SelectedItem.ToString(), ref a_SymList, CurrentSector);

            foreach (string Symbol in a_SymList)
                cmbSymbol.Items.Add(Symbol);

            // When the helper returns no symbols the combo stays empty with nothing selected, so
            // ValidateOrder rejects Product mode until a symbol exists.
            if (cmbSymbol.Items.Count > 0)
                cmbSymbol.SelectedIndex = 0;
        }

        /// <summary>
        /// Rebuilds the price condition table with ALL, RL and STL in that order and binds it
        /// through a BindingSource, showing each value and returning its key through SelectedValue;
        /// it then aligns the time condition list with the selected key.
        /// </summary>
        private void GetPriceCond()
        {
            m_PriceCond = new Dictionary<string, string>();
            // Clears data bindings so repeated calls do not stack a second binding on the combo.
            cmbPriceCond.DataBindings.Clear();

            this.m_PriceCond.Add("ALL", "ALL");
            this.m_PriceCond.Add("RL", "RL");
            // Only the shown text of STL comes from the resources; the key stays STL, so
            // ValidateOrder still matches it and sets flag 16.
            this.m_PriceCond.Add("STL", MdiTrading.resources.GetString("STL"));
            this.cmbPriceCond.DataSource = new BindingSource(m_PriceCond, null);
            this.cmbPriceCond.DisplayMember = "Value";
            this.cmbPriceCond.ValueMember = "Key";
            // Explicit call ensures cmbTimeCond matches the price condition that binding selected,
            // ALL on a fresh form.
            setTimeCond(cmbPriceCond.SelectedValue.ToString().ToUpper());

        }

        /// <summary>
        /// Keeps the time condition choices in step whenever the user picks another price
        /// condition.
        /// </summary>
        private void cmbPriceCond_SelectedIndexChanged(object sender, EventArgs e)
        {
            setTimeCond(cmbPriceCond.SelectedValue.ToString().ToUpper());
        }

        /// <summary>
        ///  check if the role is dealer or trader or branch
        /// </summary>
        private void SetClientType()
        {
            // CLI is always added first and selected, so a client type is always present when the
            // form is submitted.
            cmbClientType.Items.Clear();
            cmbClientType.Items.Add("CLI");
            cmbClientType.SelectedIndex = 0;
            // For a client login the client code is fixed to the user's own code and the box is
            // disabled; the code is also kept in Clientcode so later client type changes restore
            // it.
            if (MdiTrading.UserDetails.m_bClient)
            {
                Clientcode = MdiTrading.UserDetails.m_UserCode;
                txtClientcode.Text = MdiTrading.UserDetails.m_UserCode;
                txtClientcode.Enabled = false;

            }

            // PRO is offered only to non-client users whose role is 15 or lower; for example role
            // 10 sees CLI and PRO, while role 50 sees only CLI.
            if (!MdiTrading.UserDetails.m_bClient)
            {

                if (Role <= 15)
                    cmbClientType.Items.Add("PRO");
            }

        }

        /// <summary>
        /// Replaces the time condition list, including the DAY and IOC items the designer adds,
        /// with a single entry that is selected at once: ALL when the price condition key is ALL,
        /// otherwise DAY.
        /// </summary>
        private void setTimeCond(string priceCond)
        {
            cmbTimeCond.Items.Clear();
            // The choice is taken from cmbPriceCond.SelectedValue, upper-cased; for example key RL
            // falls to the default branch and yields DAY, which ValidateOrder maps to flag 8.
            string PcStr = cmbPriceCond.SelectedValue.ToString().ToUpper();
            switch (PcStr)
              {
                  case "ALL":
                        cmbTimeCond.Items.Add("ALL");
                        cmbTimeCond.SelectedIndex = 0;
                        break;
                  default:
                        cmbTimeCond.Items.Add("DAY");
                        cmbTimeCond.SelectedIndex = 0;
                        break;
              }
             
        }


        #region Product Selection
        /// <summary>
        /// Reconfigures the contract fields for the selected instrument type by its prefix and
        /// loads symbols for it; the three branches cover options, futures and any other type.
        /// </summary>
        private void cmbInstType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbInstType.SelectedItem != null)
            {
                cmbDate.Enabled = true;
                // Prefix test: any type starting with OPT counts as an option and any starting
                // with FUT as a future; for example OPTIDX takes this branch and FUTIDX the next.
                if (cmbInstType.SelectedItem.ToString().StartsWith("OPT"))
                {
                    cmbOptType.Enabled = true;
                    cmbOptType.Items.Clear();
                    cmbOptType.Items.Add("CE");
                    cmbOptType.Items.Add("PE");
                    cmbOptType.Items.Add("CA");
                    cmbOptType.Items.Add("PA");
                    cmbOptType.SelectedIndex = 0;

                    // cmbStyle is the visible option type field and the one ValidateOrder reads;
                    // cmbOptType is hidden by the designer.
                    cmbStyle.Items.Clear();
                    cmbStyle.Items.Add("CE");
                    cmbStyle.Items.Add("PE");
                    cmbStyle.Items.Add("CA");
                    cmbStyle.Items.Add("PA");
                    // Selecting the first symbol inside LoadFOSymbol already cascades into dates
                    // and strikes; LoadDates then reloads dates for whichever symbol ended up
                    // selected.
                    LoadFOSymbol();
                    LoadDates();
                    cmbStrikePrice.Enabled = true;
                    cmbStyle.Enabled = true;
                    // Selecting CE at index 0 means a fresh option contract always carries an
                    // option type into the scrip lookup.
                    cmbStyle.SelectedIndex = 0;
                }
                else if (cmbInstType.SelectedItem.ToString().StartsWith("FUT"))
                {
                    // Futures carry no option type, strike or style, so those fields are cleared
                    // and disabled; ValidateOrder checks Enabled and sends empty values for them.
                    cmbOptType.Items.Clear();
                    cmbOptType.Text = "";
                    cmbOptType.Enabled = false;
                    LoadFOSymbol();
                    LoadDates();
                    cmbStrikePrice.Enabled = false;
                    cmbStyle.Enabled = false;
                    // Index -1 clears any earlier option choice so it cannot leak into a futures
                    // scrip lookup.
                    cmbStrikePrice.SelectedIndex = -1;
                    cmbStyle.SelectedIndex = -1;
                }
                else
                {
                    // Types that are neither options nor futures have no expiry, so dates are
                    // cleared and disabled and only symbols are loaded.
                    cmbDate.Items.Clear();
                    cmbDate.Text = "";
                    cmbOptType.Items.Clear();
                    cmbOptType.Text = "";
                    cmbOptType.Enabled = false;
                    cmbDate.Enabled = false;
                    cmbStrikePrice.Enabled = false;
                    cmbStyle.Enabled = false;
                    cmbStrikePrice.SelectedIndex = -1;
                    cmbStyle.SelectedIndex = -1;
                    LoadFOSymbol();
                }
            }
        
        }

        
        /// <summary>
        /// Raised only when the user picks an instrument type, not when code sets SelectedIndex; it
        /// clears the dependent lists, refills cmbOptType with CE and PE for OPTIDX or CA and PA
        /// for other option types, and reloads symbols.
        /// </summary>
        private void cmbInstType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            cmbSymbol.SelectedIndex = -1;
            cmbSymbol.Items.Clear();
         
            cmbDate.SelectedIndex = -1;
            cmbDate.Items.Clear();

            cmbOptType.SelectedIndex = -1;
            cmbOptType.Items.Clear();

            // Reads SelectedItem directly, so this handler expects an instrument type to be
            // chosen, which holds for a user selection.
            if (cmbInstType.SelectedItem.ToString().StartsWith("OPT"))
            {
                cmbOptType.Enabled = true;
                // Example: OPTIDX gives CE and PE, while a type such as OPTFUT gives CA and PA.
                if (cmbInstType.SelectedItem.ToString() == "OPTIDX")
                {
                    cmbOptType.SelectedIndex = -1;
                    cmbOptType.Items.Clear();
                    cmbOptType.Items.Add("CE");
                    cmbOptType.Items.Add("PE");
                }
                else
                {
                    cmbOptType.SelectedIndex = -1;
                    cmbOptType.Items.Clear();
                    cmbOptType.Items.Add("CA");
                    cmbOptType.Items.Add("PA");
                }
            }
            else if (cmbInstType.SelectedItem.ToString().StartsWith("FUT"))
            {
                cmbOptType.Enabled = false;

            }
            if (cmbInstType.SelectedItem != null)
            {
                LoadFOSymbol();
                // Leaves the hidden option type without a selection after symbols reload.
                cmbOptType.SelectedIndex = -1;
            }

        }


        /// <summary>
        /// Opens the instrument type drop-down on any key except Escape and Return while items
        /// exist, so the list shows as the user types; Escape and Return are left to the form-level
        /// KeyDown.
        /// </summary>
        private void cmbInstType_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode != Keys.Escape) && (cmbInstType.Items.Count > 0) && (!cmbInstType.DroppedDown) && (e.KeyCode != Keys.Return))
            {
                cmbInstType.DroppedDown = true;
            }
        }
        #endregion

        #region Change TexChanged of Symbol combo
        /// <summary>
        /// Forwards both user and code-driven symbol selections to the commit handler, so selecting
        /// the first symbol in LoadFOSymbol also loads dates or series; null and empty-string items
        /// are skipped.
        /// </summary>
        private void cmbSymbol_SelectedIndexChanged(object sender, EventArgs e)
        {
            if( (cmbSymbol.SelectedItem != null ) && !(cmbSymbol.SelectedItem.Equals("")))
                cmbSymbol_SelectionChangeCommitted(sender, e);
        }

        /// <summary>
        /// Upper-cases whatever is typed into the symbol box; the caret position is saved and
        /// restored because assigning Text would otherwise move it.
        /// </summary>
        private void cmbSymbol_TextChanged(object sender, EventArgs e)
        {
            ComboBox cmbBx = (ComboBox)sender;
            int SavedCursorPosition = cmbBx.SelectionStart;
            cmbBx.Text = cmbBx.Text.ToUpper();
            cmbBx.SelectionStart = SavedCursorPosition;
        }


        /// <summary>
        /// Any key other than Escape or Return opens the list while items exist; Return selects the
        /// first item whose text begins with the typed text, for example typing ABC selects ABCD if
        /// listed, and no match sets -1.
        /// </summary>
        private void cmbSymbol_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode != Keys.Escape) && (e.KeyCode != Keys.Return) && (cmbSymbol.Items.Count > 0) && (!cmbSymbol.DroppedDown))
            {
                cmbSymbol.DroppedDown = true;
            }
            if (e.KeyCode == Keys.Return)
            {
                // A -1 result clears the selection, which ValidateOrder reports as a missing
                // symbol in Product mode.
                cmbSymbol.SelectedIndex = cmbSymbol.FindString(cmbSymbol.Text);
            }  
        }

        private void cmbSymbol_KeyPress(object sender, KeyPressEventArgs e)
        {
            ComboBox cmbBx = (ComboBox)sender;
            // Swallows plus and minus keystrokes so they never reach the symbol text.
            if ((e.KeyChar == '+') || (e.KeyChar == '-'))
            {
                e.Handled = true;
            }
        }

        #endregion

        /// <summary>
        /// Same forwarding as for symbols, so the first date chosen by LoadDates also loads strike
        /// prices.
        /// </summary>
        private void cmbDate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((cmbDate.SelectedItem != null) && (!cmbDate.SelectedItem.Equals("")))
                cmbDate_SelectionChangeCommitted(sender, e);

        }

        /// <summary>
        /// Resets the hidden option type, and for option instruments with a symbol selected loads
        /// the strike prices of the chosen date and moves focus to the strike combo.
        /// </summary>
        private void cmbDate_SelectionChangeCommitted(object sender, EventArgs e)
        {
            cmbOptType.SelectedIndex = -1;
            if (cmbInstType.SelectedItem != null && cmbSymbol.SelectedItem != null)
            {
                if (cmbInstType.SelectedItem.ToString().StartsWith("OPT"))
                {
                    LoadStrikePrice();
                    cmbStrikePrice.Focus();
                }

            }
            
        }


        /// <summary>
        /// Lists only the four exchange names MCX, MCXSX, MCXSXCM and MCXSXFO that are present, in
        /// that order, and selects the first, raising cmbExchange_SelectedIndexChanged; since the
        /// constructor already checked rdbProductAll, that handler takes its ALL branch.
        /// </summary>
        private void ConditionalOrderCancellation_Load(object sender, EventArgs e)
        {
            cmbExchange.Items.Clear();

            if (MdiTrading.CurrentExchanges.ContainsKey("MCX"))
            {
                cmbExchange.Items.Add("MCX");
            }

            if (MdiTrading.CurrentExchanges.ContainsKey("MCXSX"))
            {
                cmbExchange.Items.Add("MCXSX");
            }

            if (MdiTrading.CurrentExchanges.ContainsKey("MCXSXCM"))
            {
                cmbExchange.Items.Add("MCXSXCM");
            }

            if (MdiTrading.CurrentExchanges.ContainsKey("MCXSXFO"))
            {
                cmbExchange.Items.Add("MCXSXFO");
            }

            if (cmbExchange.Items.Count > 0)
                cmbExchange.SelectedIndex = 0;
         
        }

       
        /// <summary>
        /// The first flag turns the product combos on or off and the second does the same for the
        /// underlying combos; for example the U/L radio passes false and true.
        /// </summary>
        public void enableDisableCombo(bool b_enable,bool b_ULProduct)
        {
            cmbInstType.Enabled = b_enable;
            cmbSymbol.Enabled = b_enable;
            cmbDate.Enabled = b_enable;
            cmbOptType.Enabled = b_enable;
            // Disabling also clears selection and text so stale product values are neither
            // validated nor sent.
            if (!b_enable)
            {
                cmbInstType.SelectedIndex = -1;//To Avoid the validation for the combo disabled;
                cmbInstType.Text = "";
                cmbSymbol.Text = "";
                cmbDate.SelectedIndex = -1; //To Avoid the validation for the combo disabled;
                cmbDate.Text = "";
                cmbOptType.Text = "";
                cmbStyle.Text = "";
            }

            cmbULInstType.Enabled = b_ULProduct;
            cmbULSymbol.Enabled = b_ULProduct;
            // The same clearing is applied to the underlying combos when they are switched off.
            if (!b_ULProduct)
            {
                cmbULInstType.SelectedIndex = -1; //To Avoid the validation for the combo disabled;;
                 cmbULInstType.Text = "";
                cmbULSymbol.Text = "";
            }

        }


        #region Check/Uncheck Instrument Type
        /// <summary>
        /// Checking All changes nothing here; ValidateOrder gives All precedence and ignores the
        /// Future and Option boxes when it is checked.
        /// </summary>
        private void chkAll_CheckedChanged(object sender, EventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// Clears dates and, when a non-empty symbol and the exchange are available, fills cmbDate
        /// from GetDates for that symbol and the selected instrument type, selecting the first date
        /// or none.
        /// </summary>
        public void LoadDates()
        {
            cmbDate.Items.Clear();
            if (cmbSymbol.SelectedItem != null)
            {
                string Symbol = cmbSymbol.SelectedItem.ToString();
                if (!cmbSymbol.SelectedItem.Equals("") && !cmbSymbol.SelectedItem.Equals(""))
                {
                    string Exch = cmbExchange.Text;

                    ExchangeHelper ExchSelected = null;
                    if (MdiTrading.CurrentExchanges.ContainsKey(Exch))
                    {
                        ExchSelected = MdiTrading.CurrentExchanges[Exch];
                    }
                    else
                        return;

                    // Needs cmbInstType to have a selected item, because its text is the
                    // instrument type passed to GetDates.
                    ExchSelected.GetDates(Symbol, cmbInstType.SelectedItem.ToString(), ref a_DateList);

                    foreach (string Date in a_DateList)
                    {
                        cmbDate.Items.Add(Date);
                    }
                    // Selecting the first date raises cmbDate_SelectedIndexChanged, which loads
                    // strike prices for option instruments.
                    if (cmbDate.Items.Count > 0)
                        cmbDate.SelectedIndex = 0;
                    else
                        cmbDate.SelectedIndex = -1;
                }
            }
        }

        /// <summary>
        /// On symbol choice, FO exchanges reload expiry dates and, for options, strikes; other
        /// exchanges instead fill cmbSeries for the typed symbol through the helper and select the
        /// first series.
        /// </summary>
        private void cmbSymbol_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Uses SelectedItem of the exchange combo, so an exchange must be selected before any
            // symbol event arrives.
            string Exch = cmbExchange.SelectedItem.ToString();

            ExchangeHelper ExchSelected = null;
            if (MdiTrading.CurrentExchanges.ContainsKey(Exch))
            {
                ExchSelected = MdiTrading.CurrentExchanges[Exch];
            }
            else
                return;

            if(ExchSelected.SetGetExgType.Equals("FO"))
            {
                    cmbDate.Items.Clear();
                    cmbDate.Text = "";
                    LoadDates();
                   

                    // Needs a selected instrument type; a symbol in FO mode is loaded only after
                    // one is chosen.
                    if (cmbInstType.SelectedItem.ToString().StartsWith("OPT"))
                        LoadStrikePrice();

            }
            else
            {

                string strSymbol= cmbSymbol.Text;
                cmbSeries.Items.Clear();

                // The helper fills the series combo directly through the ref parameter.
                ExchSelected.GetSeriesCombo(ref cmbSeries, strSymbol);

                if (cmbSeries.Items.Count > 0)
                    cmbSeries.SelectedIndex = 0;
            }
        
        }


     #region Product Change
        /// <summary>
        /// When Product is chosen, enables the product combos, disables the underlying ones, and
        /// sets up the CM layout (series shown, date hidden, instrument type off) or the FO layout
        /// (series hidden, date shown, instrument type on) before refilling instrument types.
        /// </summary>
        private void rdbProduct_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbProduct.Checked)
            {
                enableDisableCombo(true, false);
                string Exch = cmbExchange.Text;
                ExchangeHelper ExchSelected = null;
                if (MdiTrading.CurrentExchanges.ContainsKey(Exch))
                {
                    ExchSelected = MdiTrading.CurrentExchanges[Exch];
                }
                else
                    return;
                // Same layout rules as cmbExchange_SelectedIndexChanged, so switching exchange or
                // switching to Product gives the same screen.
                if (ExchSelected.SetGetExgType.Equals("CM"))
                {
                    LoadCMSymbol();
                    cmbSeries.Visible = true;
                    cmbSeries.Enabled = true;
                    label9.Visible = true;
                    cmbDate.Visible = false;
                    cmbDate.SelectedIndex = -1;
                    cmbStrikePrice.Enabled = false;
                    cmbStyle.Enabled = false;
                    cmbStrikePrice.SelectedIndex = -1;
                    cmbStyle.SelectedIndex = -1;
                    cmbInstType.Enabled = false;
                    cmbInstType.SelectedIndex = -1;

                }
                else
                {
                    cmbSeries.Visible = false;
                    label9.Visible = false;
                    cmbSeries.Enabled = false;
                    cmbDate.Enabled = false;
                    cmbDate.Visible = true;
                    cmbDate.SelectedIndex = -1;
                    cmbInstType.Enabled = true;
                    cmbInstType.SelectedIndex = -1;
                }
                // For FO this refills instrument types and cascades into symbols; for CM the
                // symbol list already came from LoadCMSymbol.
                addInstrumentType();
            }
            else
            {
                // Runs when another radio takes over; emptying the lists means choosing Product
                // again rebuilds them from the exchange.
                cmbInstType.Items.Clear();
                cmbSymbol.Items.Clear();
                cmbDate.Items.Clear();
                cmbOptType.Items.Clear();
                
            }
        }

        /// <summary>
        /// With ALL chosen every contract combo is disabled and cleared, so ValidateOrder takes
        /// neither contract branch and sends no symbol or scrip code.
        /// </summary>
        private void rdbProductAll_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbProductAll.Checked)
            {
                enableDisableCombo(false, false);
                cmbSeries.Enabled = false;
                cmbStyle.Enabled = false;
                cmbStrikePrice.Enabled = false;
                cmbStyle.Enabled = false;
                cmbSeries.SelectedIndex = -1;
                cmbStyle.SelectedIndex = -1;
                cmbStrikePrice.SelectedIndex=-1;
                cmbStyle.SelectedIndex = -1;

            }

        }
       #endregion

        #region Order Number Control
        /// <summary>
        /// Order number mode enables only the number box and disables every filter group, since
        /// ValidateOrder then sends the order ID instead of filters; unchecking clears the number
        /// and re-enables the groups.
        /// </summary>
        private void chkOrderNo_CheckedChanged(object sender, EventArgs e)
        {
            if (chkOrderNo.Checked)
            {
                txtOrderNo.Enabled = true;
                gBoxInstType.Enabled = false;
                grbContract.Enabled = false;
                gBoxBuySell.Enabled = false;
                grbPriceCondition.Enabled = false;
                gBoxAccountType.Enabled = false;
            }
            else
            {
                txtOrderNo.Enabled = false;
                txtOrderNo.Text = "";
                gBoxInstType.Enabled = true;
                grbContract.Enabled = true;
                gBoxBuySell.Enabled = true;
                grbPriceCondition.Enabled = true;
                gBoxAccountType.Enabled = true;
            }
        }
        #endregion

        #region Click Events for Buttons
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            // The form stays open whatever ValidateOrder returns, so further requests can be sent
            // from it.
            ValidateOrder();
        }
        #endregion

        #region Validate conditional order cancellation details
        /// <summary>
        /// Builds an OrderInfo from the form and sends it; returns false when a check fails, the
        /// exchange is missing, or the user answers No, and true once SendOrder has been called,
        /// even if that send reports an error.
        /// </summary>
        private bool ValidateOrder()
        {
            string Symbol = "", InstType = "", Date = "", Strike = "", sOptType = "", Series = "";
            int nInstType_Conditions = 0, nOrder_Conditions = 0;

            // Common fields are set before the mode split so both order number and filter requests
            // carry user, remarks and exchange.
            m_OrdInfo = new OrderInfo();
            m_OrdInfo.SetGetLogin_id = MdiTrading.UserDetails.m_UserCode;
            m_OrdInfo.SetGetOrdering_User_id = MdiTrading.UserDetails.m_UserCode;
            m_OrdInfo.SetGetRemarks = txtRemarks.Text.Trim();
            m_OrdInfo.SetGetExchange = cmbExchange.Text;
            // Empty order ID means filter-based cancellation; order number mode overwrites it
            // below.
            m_OrdInfo.SetGetOrderID = "";

            // Users with role 60 or above use channel FLIP_CC and all others FLIP_THICK_TRD;
            // SendOrder applies the same rule again.
            if (Int32.Parse(MdiTrading.UserDetails.SetGetRoleID) >= 60)
            {
                m_OrdInfo.SetGetChannel = FieldType.ChannelValue.FLIP_CC;
            }
            else
            {
                m_OrdInfo.SetGetChannel = FieldType.ChannelValue.FLIP_THICK_TRD;
            }

            #region Validations
            // Order number mode only needs a non-blank number; every filter check and field below
            // is skipped.
            if (chkOrderNo.Checked)
            {
                if (txtOrderNo.Text.Trim() == "")
                {
                    txtOrderNo.Focus();
                    MessageBox.Show("Please enter Order No", MdiTrading.resources.GetString("message29"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    return false;
                }
                m_OrdInfo.SetGetOrderID = txtOrderNo.Text.Trim();
            }
            else
            {
                // At least one of the three instrument type boxes must be checked.
                if (!(chkAll.Checked || chkFuture.Checked || chkOption.Checked))
                {
                    MessageBox.Show("Please select instrument type", MdiTrading.resources.GetString("message29"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    return false;
                }
                if (rdbProduct.Checked)
                {
                    // The typed symbol must equal a listed item exactly; for example typing ABC
                    // while ABCD is selected fails this check.
                    if ((cmbSymbol.SelectedIndex == -1) || (cmbSymbol.SelectedItem == null) || (!cmbSymbol.SelectedItem.Equals(cmbSymbol.Text.Trim())))
                    {
                        cmbSymbol.Focus();
                        MessageBox.Show("Please " + MdiTrading.resources.GetString("message166"), MdiTrading.resources.GetString("message29"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                        return false;
                    }
                }
                else if (rdbULProduct.Checked)
                {
                    if ((cmbULSymbol.SelectedIndex == -1) || (cmbULSymbol.SelectedItem == null) || (!cmbULSymbol.SelectedItem.Equals(cmbULSymbol.Text.Trim())))
                    {
                        cmbULSymbol.Focus();
                        MessageBox.Show("Please " + MdiTrading.resources.GetString("message166"), MdiTrading.resources.GetString("message29"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                        return false;
                    }
                }
                // Client code is required for every filter request.
                if (string.IsNullOrEmpty(txtClientcode.Text.Trim()))
                {
                    MessageBox.Show("Please enter client code", MdiTrading.resources.GetString("message29"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    txtClientcode.Focus();
                    return false;
                }
            #endregion

                #region Populate order info class
                // Both, or no side chosen, leaves Buy_sell at 0.
                if (rdbBuy.Checked)
                    m_OrdInfo.SetGetBuy_sell = FieldType.BuySellValues.BUY;
                else if (rdbSell.Checked)
                    m_OrdInfo.SetGetBuy_sell = FieldType.BuySellValues.SELL;
                else
                    m_OrdInfo.SetGetBuy_sell = 0;

                // Instrument flags: All gives 1 and overrides the others; otherwise Future adds 4
                // and Option adds 8, so both checked gives 12.
                if (chkAll.Checked)
                    nInstType_Conditions = nInstType_Conditions | 1;
                else
                {
                    if (chkFuture.Checked)
                        nInstType_Conditions = nInstType_Conditions | 4;
                    if (chkOption.Checked)
                        nInstType_Conditions = nInstType_Conditions | 8;
                }

                #region Order Condition Switch
                // ALL alone gives order condition 1; otherwise RL adds 32 or STL adds 16, and the
                // time condition adds DAY 8, EOS 64, GTD 2 or GTC 4; for example RL with DAY gives
                // 32 | 8 = 40 and STL with DAY gives 24.
                if (cmbPriceCond.SelectedValue.ToString().ToUpper() == "ALL")
                    nOrder_Conditions = nOrder_Conditions | 1;

                else
                {
                   if (cmbPriceCond.SelectedValue.ToString().ToUpper() == "RL")
                   {
                        nOrder_Conditions = nOrder_Conditions | 32;
                   }
                   else if (cmbPriceCond.SelectedValue.ToString().ToUpper() == "STL")
                   {
                        nOrder_Conditions = nOrder_Conditions | 16;
                   }
                
                    if (cmbTimeCond.Text.ToString().ToUpper() == "DAY")
                        nOrder_Conditions = nOrder_Conditions | 8;
                    else if (cmbTimeCond.Text.ToString().ToUpper() == "EOS")
                        nOrder_Conditions = nOrder_Conditions | 64;
                    else if (cmbTimeCond.Text.ToString().ToUpper() == "GTD")
                        nOrder_Conditions = nOrder_Conditions | 2;
                    else if (cmbTimeCond.Text.ToString().ToUpper() == "GTC")
                        nOrder_Conditions = nOrder_Conditions | 4;
                }
                #endregion

                m_OrdInfo.SetGetinstrumentConditions = nInstType_Conditions;
                m_OrdInfo.SetGetorderConditions = nOrder_Conditions;

                // Product mode resolves a scrip code: CM uses the series, with ALL sent as empty,
                // and FO uses instrument type, expiry date and, only where enabled, option type
                // and strike.
                if (rdbProduct.Checked)
                {
                     Symbol = cmbSymbol.SelectedItem.ToString().ToUpper().Trim();
                     
                     string Exch = cmbExchange.Text;
                     
                     // If the exchange is no longer registered the method returns false without a
                     // message.
                     ExchangeHelper ExchSelected = null;
                     if (MdiTrading.CurrentExchanges.ContainsKey( cmbExchange.Text))
                     {
                         ExchSelected = MdiTrading.CurrentExchanges[cmbExchange.Text];
                     }
                     else
                         return false;
                    
                     if (ExchSelected.SetGetExgType.Equals("CM"))
                     {
                            if (cmbSeries.Text.ToString().Trim().ToUpper() != "ALL")
                                Series = cmbSeries.Text.ToString().Trim();
                            else
                                Series = "";
                                   
                    }
                    if (ExchSelected.SetGetExgType.Equals("FO"))

                    {
                        InstType = cmbInstType.Text.ToString().Trim();


                        // A date text of ALL is sent as empty.
                        if (cmbDate.Text.ToString().Trim().ToUpper() != "ALL")
                            Date = cmbDate.Text.ToString().Trim();
                        else
                            Date = "";

                        // Style and strike are read only when enabled, so futures always send
                        // empty option type and strike.
                        if (cmbStyle.Enabled)
                            sOptType = cmbStyle.Text.ToString().Trim();
                        else
                            sOptType = "";

                        if (cmbStrikePrice.Enabled)
                            Strike = cmbStrikePrice.Text.ToString().Trim();
                        else
                            Strike = "";
                    }


                    // The contract description handed to ExchangeHelper.GetScripCode; the strike
                    // is used only for this lookup and is not copied to the OrderInfo.
                    SelectedSymbol TSel = new SelectedSymbol();
                    TSel.strExchange = cmbExchange.Text;
                    TSel.strSymbol = Symbol;
                    TSel.strInstType = InstType;
                    TSel.strExpDate = Date;
                    TSel.strOptType = sOptType;
                    TSel.strSeries = Series;
                    TSel.strStrike = Strike;

                    m_OrdInfo.SetGetLookup_symbol = Symbol;
                    m_OrdInfo.SetGetInstType = InstType;
                    m_OrdInfo.SetGetExpDate = Date;
                    m_OrdInfo.SetGetCallPut = sOptType;
                    m_OrdInfo.SetGetSeries = Series;
                    m_OrdInfo.SetGetScripCode = ExchSelected.GetScripCode(TSel);

                }

                else if (rdbULProduct.Checked)
                {
                    // In U/L mode the symbol is used for the confirmation text and is sent as
                    // the underlying security code.
                    Symbol = cmbULSymbol.SelectedItem.ToString().ToUpper().Trim();
                    m_OrdInfo.SetGetScripCode = Symbol;

                }

                // Client type is copied only when one is selected; the client code is always
                // copied, already trimmed.
                if (cmbClientType.SelectedItem != null)
                    m_OrdInfo.SetGetClient_type = cmbClientType.SelectedItem.ToString();
                m_OrdInfo.SetGetOrdering_client_id = txtClientcode.Text.Trim();
                #endregion
            }



            // The confirmation step runs only when PopupStyle contains OrderConfirm; otherwise the
            // request is sent directly.
            if (MdiTrading.PopupStyle.Contains("OrderConfirm"))
            {
                string strOrdContent = "";
                if (!chkOrderNo.Checked)
                {
                    strOrdContent = "Do you want to do the conditional order cancellation with the following conditions?\n\r";
                    strOrdContent = strOrdContent + "InstrumentType=";
                    // Only the first checked box in the order All, Futures, Options is named, so
                    // with Future and Option both checked the text shows Futures.
                    if (chkAll.Checked)
                        strOrdContent = strOrdContent + "ALL  ";
                    else if (chkFuture.Checked)
                        strOrdContent = strOrdContent + "Futures  ";
                    else if (chkOption.Checked)
                        strOrdContent = strOrdContent + "Options  ";

                    strOrdContent = strOrdContent + "Contract=";
                    // Both non-ALL contract modes print Symbol and Date; Date is empty for CM and
                    // U/L requests, so those show the symbol alone.
                    if (rdbProductAll.Checked)
                        strOrdContent = strOrdContent + "ALL  ";
                    else if (rdbProduct.Checked)
                        strOrdContent = strOrdContent + Symbol + " " + Date + "  ";
                    else
                        strOrdContent = strOrdContent + Symbol + " " + Date + "  ";

                    strOrdContent = strOrdContent + "Side=";
                    if (rdbBoth.Checked)
                        strOrdContent = strOrdContent + "Both  ";
                    else if (rdbBuy.Checked)
                        strOrdContent = strOrdContent + "Buy  ";
                    else if (rdbSell.Checked)
                        strOrdContent = strOrdContent + "Sell  ";
                     
                    strOrdContent = strOrdContent + "OrderCondition=";
                    // Non-ALL conditions print the price key and the selected time condition, for
                    // example RL , DAY.
                    if (cmbPriceCond.SelectedValue.ToString().ToUpper() == "ALL")
                        strOrdContent = strOrdContent + "ALL \n\r";
                    else
                        strOrdContent = strOrdContent + cmbPriceCond.SelectedValue.ToString().ToUpper() + " , " + cmbTimeCond.SelectedItem.ToString().ToUpper() + "\n\r";
                                       
                    if (cmbClientType.SelectedItem != null)
                        strOrdContent = strOrdContent + "ClientType=" + cmbClientType.SelectedItem.ToString() + "  ";

                    if (txtClientcode.Text.Trim() != "")
                        strOrdContent = strOrdContent + "ClientCode=" + txtClientcode.Text.Trim().ToString() + "  ";
                    else
                        strOrdContent = strOrdContent + "ClientCode=ALL";

                   
                }
                else
                {
                    strOrdContent = "Do you want to do the conditional order cancellation for the order ID  " + txtOrderNo.Text.Trim() + "?";
                }



               
                // Yes is the default button, so pressing Enter in the dialog confirms.
                DialogResult UserChoice = MessageBox.Show(strOrdContent, "Conditional Order Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                if (UserChoice == DialogResult.No)
                {
                    return false;
                }
                SendOrder(m_OrdInfo);
            }
            else
            {
                SendOrder(m_OrdInfo);
            }
          
            
            return true;
        }//end of the validate Order
        #endregion

        /// <summary>
        /// When an OMS service exists, sets the order type to conditional cancel, fills the request
        /// DTO from the OrderInfo and sends it; an error code of 0 shows success, a positive code
        /// shows its mapped text or a generic failure, and a negative code shows a resource
        /// message.
        /// </summary>
        private void SendOrder(OrderInfo n_OrderInfoAll)
        {
            try
            {
        if (MdiTrading.ltOMSService != null)
              {
       
				    lobjDTOFactory = OMSDTOFactory.getInstance();

				    n_OrderInfoAll.SetGetOrder_type = FieldType.OrderTypeValue.CONDITIONAL_CANCEL_ORDER	;
                
                n_OrderInfoAll.SetGetLogin_id = MdiTrading.UserDetails.m_UserCode;

                // A zero trading session is replaced with CONTINUOUS before sending.
                if ((int)n_OrderInfoAll.SetGetTradingSession == 0)
                    n_OrderInfoAll.SetGetTradingSession = FieldType.TradingSessionIDValue.CONTINUOUS;
                 if(Int32.Parse(MdiTrading.UserDetails.SetGetRoleID)>=60)
                {
                    n_OrderInfoAll.SetGetChannel =FieldType.ChannelValue.FLIP_CC;
                }
                else
                {
                    n_OrderInfoAll.SetGetChannel = FieldType.ChannelValue.FLIP_THICK_TRD;
                }
                

                // The factory creates the request DTO; its header carries the OMS session key and
                // login id.
                ConditionalCancelOrderRequestDTO lobDTONewOrderChannel =lobjDTOFactory.getConditionalCancelOrderDTO();
                    
                lobDTONewOrderChannel.setOrderType(Convert.ToInt32(n_OrderInfoAll.SetGetOrder_type));
                lobDTONewOrderChannel.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
                lobDTONewOrderChannel.getDTOHeader().setLoginID(n_OrderInfoAll.SetGetLogin_id);
                lobDTONewOrderChannel.setBuySell(Convert.ToInt32(n_OrderInfoAll.SetGetBuy_sell));
                lobDTONewOrderChannel.setInstrumentConditions(n_OrderInfoAll.SetGetinstrumentConditions);
                lobDTONewOrderChannel.setOrderConditions(n_OrderInfoAll.SetGetorderConditions);
                lobDTONewOrderChannel.setOrderType(Convert.ToInt32(n_OrderInfoAll.SetGetOrder_type));
                lobDTONewOrderChannel.setEnteringUserCode(n_OrderInfoAll.SetGetLogin_id);
                lobDTONewOrderChannel.setVenueCode(n_OrderInfoAll.SetGetExchange);
                lobDTONewOrderChannel.setOrderID(n_OrderInfoAll.SetGetOrderID);
                lobDTONewOrderChannel.setRemarks(n_OrderInfoAll.SetGetRemarks);

                // The radio state at send time decides the field: U/L mode sends the code as
                // underlying security code, other modes as venue scrip code.
                if(rdbULProduct.Checked)
                 lobDTONewOrderChannel.setUnderLyingSecurityCode(n_OrderInfoAll.SetGetScripCode);
                else
                  lobDTONewOrderChannel.setVenueScripCode(n_OrderInfoAll.SetGetScripCode);
                // The client code entered on the form goes out as the ordering user code and the
                // client type as the pro/client field.
                lobDTONewOrderChannel.setOrderingUserCode(n_OrderInfoAll.SetGetOrdering_client_id);
                lobDTONewOrderChannel.setProClient(n_OrderInfoAll.SetGetClient_type);

                    // Logged before the call, so a request that later throws still leaves a log
                    // entry.
                    LogBeforConditionalCancel("Conditional Cancel Order", n_OrderInfoAll);
                    // The service result is cast to the conditional cancel response type before
                    // its header is read.
                    ConditionalCancelOrderResponseDTO m_NewOrderAck = (ConditionalCancelOrderResponseDTO)MdiTrading.ltOMSService.placeConditionalCancelOrders(lobDTONewOrderChannel);
                    
                    if (m_NewOrderAck.getDTOHeader().getErrorCode() == 0)
                    {
                        MessageBox.Show("Conditional order cancellation request sent successfully", MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    }
                    else if (m_NewOrderAck.getDTOHeader().getErrorCode() > 0)
                    {
				    
							// Positive codes are looked up in the shared error code table; an
							// unknown code falls back to a generic failure message.
							if (MdiTrading.ErrCodes.m_Errorcode.ContainsKey(m_NewOrderAck.getDTOHeader().getErrorCode()))
                            {
                                
                            
								MessageBox.Show(
                                    MdiTrading.ErrCodes.m_Errorcode[m_NewOrderAck.getDTOHeader().getErrorCode()],
                                    MdiTrading.resources.GetString("message29"),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Hand,
                                    MessageBoxDefaultButton.Button1,
                                    MdiTrading.msgOptions);
                             
                            }
                            else
							{
                                MessageBox.Show("Conditional order cancellation failed", MdiTrading.resources.GetString("message119"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
						}
                    }
                    else
                    {
                        MessageBox.Show(MdiTrading.resources.GetString("message45"), MdiTrading.resources.GetString("message119"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    }
                    // Logged for every response returned; when the call throws, control jumps to
                    // the catch and this line is skipped.
                    LogAfterConditionalCancel("Conditional Cancel Response", m_NewOrderAck);



              }
            }
            catch
            {
                // Any exception from building, sending or reading the response ends up in this
                // single message.
                MessageBox.Show(MdiTrading.resources.GetString("message113"), MdiTrading.resources.GetString("message119"), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
            }
        }

        #region Key Down Events

        /// <summary>
        /// Because KeyPreview is set, this runs before the focused control's KeyDown, so Escape
        /// closes the form and Return submits with the selections as they stand before a combo's
        /// own Return handling runs.
        /// </summary>
        private void ConditionalOrderCancellation_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
            if (e.KeyCode == Keys.Return)
            {
                btnSubmit_Click(null, null);
            }
        }
        #endregion

        /// <summary>
        /// When the user is a client, any client type change puts the user's own code back and
        /// keeps the box locked.
        /// </summary>
        private void cmbClientType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(Clientcode))
            {
                txtClientcode.Enabled = false;
                txtClientcode.Text = Clientcode;
            }
        }

        #region Log Functions
        /// <summary>
        /// Copies user, client and venue codes out of the response and writes one info line naming
        /// the entering user; any exception is swallowed so logging never interrupts sending.
        /// </summary>
        public void LogAfterConditionalCancel(string m_orderType, ConditionalCancelOrderResponseDTO CancelOrdResponse)
        {
            try
            {
                OrderInfo OrderInfoObj = new OrderInfo();
                OrderInfoObj.SetGetOrdering_User_id = CancelOrdResponse.getEnteringUserCode();
                OrderInfoObj.SetGetOrdering_client_id = CancelOrdResponse.getOrderingUserCode();
                OrderInfoObj.SetGetExchange = CancelOrdResponse.getVenueCode();
                string sOrderID = CancelOrdResponse.getVenueCode();


                MdiTrading.pLogger.WriteLine(Logging.LogType.Info, m_orderType + " Message { Venuecode : \"MCX\"" + " Login User code : \"" + OrderInfoObj.SetGetOrdering_User_id.ToString() + "\"}" + "\r\n");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes one info line with the request's fields; pending quantity and transaction id are
        /// added only when set, non-null and above zero respectively, and any exception, for
        /// example from a null field's ToString, is swallowed.
        /// </summary>
        public void LogBeforConditionalCancel(string m_orderType, OrderInfo NewOrdInfo)
        {
            try
            {
                string PQty = "";
                if (NewOrdInfo.SetGetPendingQty != null)
                    PQty = " Pending Qty = " + NewOrdInfo.SetGetPendingQty.ToString();
                string sTID = "";
                if (NewOrdInfo.SetGetTransID > 0)
                    sTID=" TransID = " + NewOrdInfo.SetGetTransID.ToString();
                MdiTrading.pLogger.WriteLine(Logging.LogType.Info, "Submitting " + m_orderType + " Message = { LoginID =\"" + NewOrdInfo.SetGetLogin_id + "\""
                    + sTID + " Ordering client ID =\"" + NewOrdInfo.SetGetOrdering_client_id + "\" Segment = \"" + NewOrdInfo.SetGetSegment + "\""
                    + " Exchange =\"" + NewOrdInfo.SetGetExchange + "\" Symbol =\"" + NewOrdInfo.SetGetLookup_symbol + "  " + NewOrdInfo.SetGetInstType + "  "
                    + NewOrdInfo.SetGetExpDate.ToString() + "  " + NewOrdInfo.SetGetStrikePrice + "\" Scrip code ="
                    + NewOrdInfo.SetGetScripCode + " Buy/Sell =\"" + NewOrdInfo.SetGetBuy_sell.ToString() + "\" Client type =\"" + NewOrdInfo.SetGetClient_type
                    + "\" Custodian ID = \"" + NewOrdInfo.SetGetCustodianID + "\" Order Sub Type =\"" + NewOrdInfo.SetGetOrderSubType.ToString()
                    + "\" Order Source =\"" + NewOrdInfo.SetGetorder_source.ToString() + "\" Product type =\"" + NewOrdInfo.SetGetProduct_type.ToString()
                    + "\" Trading Session =\"" + NewOrdInfo.SetGetTradingSession.ToString() + "\" Order Conditions=\""
                    + NewOrdInfo.SetGetorderConditions.ToString() + "\" Instrument Conditions=\"" + NewOrdInfo.SetGetinstrumentConditions.ToString()
                    + "\" OrderID =\"" + NewOrdInfo.SetGetOrderID.ToString() + "\"}\r\n");
            }
            catch
            {
            }
        }
        #endregion

        /// <summary>
        /// On Tab in the client code box, for roles 40 to 50 with client details loaded, an invalid
        /// code is used to search matching trade codes and show a picker whose choice replaces the
        /// text; base processing always runs so Tab still moves focus.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Tab && txtClientcode.Focused)
            {
                try
                {
                    if ((ClientDetails.ClientDtl != null))
                    {
                        if (MdiTrading.UserDetails.GetRoleID() >= 40 && MdiTrading.UserDetails.GetRoleID() <= 50)
                        {
                            // Grid rows are written from row 1 upward, one per result row.
                            int iRow = 1;
                            TradeCodes TrdCde = new TradeCodes();
                            if (!TrdCde.validTradeCode(txtClientcode.Text))
                            {
                                DataView objOrdDataView = TrdCde.getTradeCodes(txtClientcode.Text);
                                if (objOrdDataView != null && objOrdDataView.Count > 0)
                                {
                                    DataTable OrdDataTable = objOrdDataView.ToTable();
                                    frmTradeCodes frmPopTradeCode = new frmTradeCodes();
                                    string s1 = "";
                                    foreach (DataRow rw in OrdDataTable.Rows)
                                    {
                                        frmPopTradeCode.fgcTradeCode.AddItem("");
                                        // The numeric CLIENTTYPE value is shown by its
                                        // CommonModule.ClientType name.
                                        s1 = ((CommonModule.ClientType)(Convert.ToInt32(GetVal(rw, ("CLIENTTYPE"), OrdDataTable)))).ToString();
                                        frmPopTradeCode.fgcTradeCode.SetData(iRow, frmPopTradeCode.fgcTradeCode.ColumnCollection.IndexOf("usercode"), GetVal(rw, ("USERCODE"), OrdDataTable).ToString());
                                        frmPopTradeCode.fgcTradeCode.SetData(iRow, frmPopTradeCode.fgcTradeCode.ColumnCollection.IndexOf("username"), GetVal(rw, ("USERNAME"), OrdDataTable).ToString());
                                        frmPopTradeCode.fgcTradeCode.SetData(iRow, frmPopTradeCode.fgcTradeCode.ColumnCollection.IndexOf("clienttype"), s1);
                                        frmPopTradeCode.fgcTradeCode.SetData(iRow, frmPopTradeCode.fgcTradeCode.ColumnCollection.IndexOf("phoneno"), GetVal(rw, ("PHONENO"), OrdDataTable).ToString());
                                        iRow = iRow + 1;
                                    }
                                    frmPopTradeCode.ShowDialog();
                                    // An empty choice from the picker leaves the typed code
                                    // unchanged.
                                    if (!frmPopTradeCode.strTrdCode.Equals(""))
                                    {
                                        txtClientcode.Text = frmPopTradeCode.strTrdCode;
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception e) { }
            }


            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Returns the field value, or an empty string when the column is missing or the value is
        /// DBNull, so callers can call ToString without a null check.
        /// </summary>
        private object GetVal(DataRow rw, String fieldName, DataTable OrdDataTable)
        {
            object retVal = null;
            String NullValue = "";
            if (OrdDataTable.Columns.Contains(fieldName) && rw[fieldName] != System.DBNull.Value)
            {
                retVal = rw[fieldName];
            }
            else
            {
                retVal = NullValue;
            }
            return retVal;
        }

        /// <summary>
        /// Lets through only digits and control keys such as Backspace; pasted text is not filtered
        /// by this handler.
        /// </summary>
        private void txtOrderNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox txtBxOrderNo = (TextBox)sender;
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }


        #region New Object Control
       /// <summary>
       /// Selecting U/L disables the product combos, enables the underlying ones and offers the
       /// single instrument type COMDTY, whose selection loads underlying symbols.
       /// </summary>
       private void rdbULProduct_CheckedChanged(object sender, EventArgs e)
        {
            cmbULInstType.Items.Clear();
            if (rdbULProduct.Checked)
            {

                enableDisableCombo(false, true);

                cmbULInstType.Items.Add("COMDTY");

                cmbULInstType.SelectedIndex = 0;

            }
        }


        /// <summary>
        /// Same steps as LoadFOSymbol but for the underlying combos, sharing a_SymList and
        /// selecting the first symbol found.
        /// </summary>
        private void LoadULSymbol()
        {
            cmbULSymbol.Items.Clear();
            cmbULSymbol.Text = "";

            string Exch = cmbExchange.Text;

            ExchangeHelper ExchSelected = null;
            if (MdiTrading.CurrentExchanges.ContainsKey(Exch))
            {
                ExchSelected = MdiTrading.CurrentExchanges[Exch];
            }
            else
                return;

            // Needs cmbULInstType to have a selected item, because its text is the instrument type
            // passed to GetSymbolList.
            if (CurrentSector.Equals(""))
                ExchSelected.GetSymbolList(cmbULInstType.SelectedItem.ToString(), ref a_SymList);
            else
                ExchSelected.GetSymbolList(cmbULInstType.SelectedItem.ToString(), ref a_SymList, CurrentSector);

            foreach (string Symbol in a_SymList)
                cmbULSymbol.Items.Add(Symbol);

            if (cmbULSymbol.Items.Count > 0)
                cmbULSymbol.SelectedIndex = 0;
        }
        /// <summary>
        /// Any change of the underlying instrument type reloads the underlying symbol list.
        /// </summary>
        private void cmbULInstType_SelectedIndexChanged(object sender, EventArgs e)
        {
            
                LoadULSymbol();
        }

        /// <summary>
        /// Upper-cases typed underlying symbols while keeping the caret where the user typed.
        /// </summary>
        private void cmbULSymbol_TextChanged(object sender, EventArgs e)
        {
            ComboBox cmbULBx = (ComboBox)sender;
            int SavedCursorPosition = cmbULBx.SelectionStart;
            cmbULBx.Text = cmbULBx.Text.ToUpper();
            cmbULBx.SelectionStart = SavedCursorPosition;
        }
        /// <summary>
        /// Same drop-down and Return prefix matching as cmbSymbol_KeyDown, applied to the
        /// underlying symbol box.
        /// </summary>
        private void cmbULSymbol_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode != Keys.Escape) && (e.KeyCode != Keys.Return) && (cmbULSymbol.Items.Count > 0) && (!cmbULSymbol.DroppedDown))
            {
                cmbULSymbol.DroppedDown = true;
            }
            if (e.KeyCode == Keys.Return)
            {
                cmbULSymbol.SelectedIndex = cmbULSymbol.FindString(cmbULSymbol.Text);
            }
        }
        /// <summary>
        /// Swallows plus and minus keystrokes in the underlying symbol box.
        /// </summary>
        private void cmbULSymbol_KeyPress(object sender, KeyPressEventArgs e)
        {
            ComboBox cmbULBx = (ComboBox)sender;
            if ((e.KeyChar == '+') || (e.KeyChar == '-'))
            {
                e.Handled = true;
            }

        }
        #endregion



        /// <summary>
        /// Remarks accept only letters, digits and control keys; the designer also limits them to
        /// 10 characters and turns off shortcuts, so Ctrl+V cannot paste other characters in.
        /// </summary>
        private void txtRemarks_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsLetter(e.KeyChar) && !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void txtRemarks_TextChanged(object sender, EventArgs e)
        {
            txtRemarks.Text.Trim();
        }

        /// <summary>
        /// When the contract is not ALL, sets the CM or FO layout and refills instrument types;
        /// under ALL every contract combo is disabled and cleared. It then sets Future and Option
        /// availability by exchange name.
        /// </summary>
        private void cmbExchange_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(!rdbProductAll.Checked)
            {
                ExchangeHelper ExchSelected = null;
                string Exch = cmbExchange.Text;
                if (MdiTrading.CurrentExchanges.ContainsKey(Exch))
                {
                    ExchSelected = MdiTrading.CurrentExchanges[Exch];
                }
                else
                    return;
                if (ExchSelected.SetGetExgType.Equals("CM"))
                {
                    // For CM the symbols are loaded at once, because there is no instrument type
                    // step to trigger them.
                    LoadCMSymbol();
                    cmbSeries.Visible = true;
                    cmbSeries.Enabled = true;
                    label9.Visible = true;
                    cmbDate.Visible = false;
                    cmbDate.SelectedIndex = -1;
                    cmbStrikePrice.Enabled = false;
                    cmbStyle.Enabled = false;
                    cmbStrikePrice.SelectedIndex = -1;
                    cmbStyle.SelectedIndex = -1;
                    cmbInstType.Enabled = false;
                    cmbInstType.SelectedIndex = -1;

                    cmbSymbol.Enabled =true;

                }
                else
                {
                    cmbSeries.Visible = false;
                    label9.Visible = false;
                    cmbSeries.Enabled = false;
                    cmbDate.Enabled = false;
                    cmbDate.Visible = true;
                    cmbDate.SelectedIndex = -1;
                    cmbInstType.Enabled = true;
                    cmbInstType.SelectedIndex = -1;
                    cmbSymbol.Enabled = true; 
                }
                // FO exchanges get instrument types and cascade into symbols; CM exchanges leave
                // the type list empty.
                addInstrumentType();
            }
            else
            {
                cmbSeries.Visible = false;
                cmbSeries.SelectedIndex = -1;
                cmbSeries.Enabled = false;
                cmbDate.SelectedIndex = -1;
                cmbStrikePrice.Enabled = false;
                cmbStyle.Enabled = false;
                cmbStrikePrice.SelectedIndex = -1;
                cmbStyle.SelectedIndex = -1;
                cmbInstType.Enabled = false;
                cmbInstType.SelectedIndex = -1;
                cmbSymbol.SelectedIndex = -1;
                cmbSymbol.Enabled = false; 
            }

            // MCXSXCM disables both Future and Option, MCXSXFO enables both, and MCX enables only
            // Future; each case also unchecks both, and MCXSX matches none of these, leaving the
            // boxes as they were.
            if (cmbExchange.Text == "MCXSXCM")
            {
                chkFuture.Enabled = false;
                chkOption.Enabled = false;

               
                chkFuture.Checked = false;
                chkOption.Checked = false;
            }

            if (cmbExchange.Text == "MCXSXFO")
            {
                chkFuture.Enabled = true;
                chkOption.Enabled = true;

               
                chkFuture.Checked = false;
                chkOption.Checked = false;
            }

            if (cmbExchange.Text == "MCX")
            {
                chkFuture.Enabled = true;
                chkOption.Enabled = false;

               
                chkFuture.Checked = false;
                chkOption.Checked = false;
            }

        }

        /// <summary>
        /// Clears symbols and dates, lets the exchange helper fill cmbSymbol directly with CM
        /// symbols, and selects the first, which loads its series through the symbol handlers.
        /// </summary>
        private void LoadCMSymbol()
        {
            cmbSymbol.Items.Clear();
            cmbSymbol.Text = "";

            cmbDate.Items.Clear();

            ExchangeHelper ExchSelected = null;
            string Exch = cmbExchange.Text;
            if (MdiTrading.CurrentExchanges.ContainsKey(Exch))
            {
                ExchSelected = MdiTrading.CurrentExchanges[Exch];
            }
            else
                return;

            ExchSelected.GetSymbolList(ref cmbSymbol, "CM", false);

            if (cmbSymbol.Items.Count > 0)
                cmbSymbol.SelectedIndex = 0;

        }

        #region Load STRIKE PRICE
        /// <summary>
        /// Enables and refills cmbStrikePrice from the helper for the typed symbol, selected
        /// instrument type and selected date; nothing is loaded when no date is selected.
        /// </summary>
        public void LoadStrikePrice()
        {
            cmbStrikePrice.Enabled = true;
            cmbStrikePrice.Items.Clear();

            ExchangeHelper ExchSelected = null;
            string Exch = cmbExchange.Text;
            string symbol = cmbSymbol.Text.Trim();

            if (MdiTrading.CurrentExchanges.ContainsKey(Exch))
            {
                ExchSelected = MdiTrading.CurrentExchanges[Exch];
            }

            List<double> Strikes = new List<double>();
            List<string> StrList = new List<string>();
            
            // Strikes are fetched only for a non-empty selected date; otherwise the list stays
            // empty and the selection is set to -1.
            if (cmbDate.SelectedItem != null && !cmbDate.SelectedItem.Equals(""))
            {
                Strikes.Clear();
                   ExchSelected.GetStrikes(symbol, cmbInstType.SelectedItem.ToString(), cmbDate.SelectedItem.ToString(), ref StrList);
                   foreach (string strStrikes in StrList )
                   {
                            cmbStrikePrice.Items.Add(strStrikes.ToString());
                            Strikes.Add(Convert.ToDouble(strStrikes));
                    }
                    Strikes.Sort();
            }
            // Selects the first strike when any exist, then clears the displayed text.
            if (cmbStrikePrice.Items.Count > 0)
            {
                cmbStrikePrice.SelectedIndex = 0;
            }
            else
                cmbStrikePrice.SelectedIndex = -1;
            cmbStrikePrice.Text = "";
        }
        #endregion
    }
}
