/*
 * Provides a two-leg spread order entry window in which the user works mainly with the leg-1
 * controls, while most leg-2 controls start hidden or disabled. Leg 2 copies leg 1's quantity,
 * price and client code through TextChanged handlers, always takes the opposite side, and builds
 * its expiry list from the dates that follow leg 1's chosen expiry. Choosing an instrument type
 * cascades through symbols, expiry dates and, for OPT types, strikes; programmatic SelectedIndex
 * changes run through the same handlers as user commits. ReloadFormWthExchange binds the window to
 * a venue's ExchangeHelper, and FillOrder then prepares it either from a market record for a new
 * order or from an existing OrderInfo for a modification. SubmitOrder has ValidateOrder build both
 * leg OrderInfo objects, may ask for confirmation, and hands them to OMSWrapper, while
 * StartSubscribe and Stopsubscribe manage a market-data subscription for the leg-1 contract whose
 * updates arrive through UpdateWatch.
 */
using System;
using System.Data;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using Charts;
using OMSMessagingAPI;
using OMSMessagingAPI.Messages;
using OMSMessagingAPI.Messages.FieldType;

namespace Trading
{
    /// <summary>
    /// Class for FO Spread Order 
    /// </summary>
    public partial class SpreadOrderNCDEX : MagicForm
    {
        /// <summary>
        /// Default price step for the arrow keys in the price box; LoadTickSize replaces it from
        /// the exchange helper before every Up or Down step in OnPrice_KeyDown.
        /// </summary>
        private double TICK_SIZE = 0.01;
        /// <summary>
        /// Filled from the connection settings only for non-client users. It serves as the default
        /// client code in SetCustomerInfo, as the value that makes Enter move focus to the client
        /// box instead of submitting, and as the caret offset when the client box gains focus.
        /// </summary>
        private string DealerLoc = "";
        /// <summary>
        /// Holds the scrip code of the record passed to the new-order FillOrder overload.
        /// </summary>
        private string strScripCode = "";
        /// <summary>
        /// Format string used to render strike prices so they match the strike combo's item text,
        /// for example 1500 becomes "1500.00" under "0.00". SubmitOrder refreshes it from the
        /// exchange helper.
        /// </summary>
        private string nPrecision = "0.00";
        /// <summary>
        /// Receives the batch order id during a modify FillOrder, but only while the shared
        /// BatchOrder instance has batch modify turned on.
        /// </summary>
        public string batchmodifyID = "";
        private string TradeName = "";  //to store client name
        /// <summary>
        /// Venue code that keys MdiTrading.CurrentExchanges and is copied into every outgoing leg.
        /// The confirmation loop in SubmitOrder reassigns it from each leg's exchange.
        /// </summary>
        private string Exchange = "";
        /// <summary>
        /// to store Exchange  helper object to load order window 
        /// </summary>
        ExchangeHelper a_ExgHelper;

        /// <summary>
        /// to store Symbol details
        /// </summary>
        public List<string> a_SymList;
        /// <summary>
        /// to store Date details
        /// </summary>
        public List<string> a_DateList;
        /// <summary>
        /// to store strike details
        /// </summary>
        public List<string> a_strikeList;

        /// <summary>
        /// Points at the original order when a batch edit is abandoned, so CloseWithoutModify can
        /// save it back unchanged.
        /// </summary>
        OrderInfo m_OrdInfo;
        /// <summary>
        /// The order passed to the modify FillOrder; SubmitOrder copies its app type, pending
        /// quantity and order source onto the modified leg.
        /// </summary>
        OrderInfo m_ModifyOrdInfo;
        /// <summary>
        /// Leg objects are rebuilt on every SubmitOrder call, filled by ValidateOrder, and sent as
        /// a pair or, when modifying, as leg 1 alone.
        /// </summary>
        OrderInfo m_OrdInfoLeg1;
        OrderInfo m_OrdInfoLeg2;
        /// <summary>
        /// To store Exec Qty
        /// </summary>
        private double n_ExecQty;
        /// <summary>
        /// to store OMS order instance
        /// </summary>
        OMSWrapper m_Order;
        /// <summary>
        /// to store mdi form data
        /// </summary>
        MdiTrading m_frmMdi;
        /// <summary>
        /// Custom info details
        /// </summary>
        CustomInfo pCustomInfo;
        /// <summary>
        /// Order factory Instance
        /// </summary>
        OrderFactory m_ordFactory;
        /// <summary>
        /// To store Transaction Id
        /// </summary>
        long m_TrandId;
        /// <summary>
        /// True when Order Modify other wise False
        /// </summary>
        bool m_ModifyOrder;
        /// <summary>
        /// Set by the modify FillOrder; CloseWithoutModify restores the batch grid only while this
        /// is true and then resets it.
        /// </summary>
        bool b_BatchOrder;
        /// <summary>
        /// to store lot qty
        /// </summary>
        long actQty;
        /// <summary>
        /// Set to true by the load step, ClearAll and both FillOrder overloads, and set to false
        /// just before Escape closes the window.
        /// </summary>
        bool b_QtyLeave;

        /// <summary>
        /// Reads the saved window position and the font size and style flags that the load step
        /// applies.
        /// </summary>
        SaveAndRestore3 saveNrestre;

        /// <summary>
        /// Saved coordinates as strings; both stay null when no position was stored.
        /// </summary>
        string FormXPos, FormYPos;
        /// <summary>
        /// Static, so every instance of this window shares one pair. ReloadFormWthExchange resets
        /// them to fixed defaults, and the load step overwrites them with the restored location.
        /// </summary>
        public static int xPos, yPos;

        /// <summary>
        /// ClientCode to store client code value
        /// </summary>
        public string ClientCode;
        /// <summary>
        /// SymbolCode to store symbol code value
        /// </summary>
        public string SymbolCode;
        /// <summary>
        /// Quantity to store Qty value
        /// </summary>
        public string Quantity;
        /// <summary>
        /// Price to store price value
        /// </summary>
        public string Price;
        /// <summary>
        /// LotZize to store lotsize value
        /// </summary>
        public string LotZize;

        /// <summary>
        /// to check whether the order contains batch order data or not
        /// </summary>
        private Boolean IsBatch;
        /// <summary>
        /// Recreated on each StartSubscribe; Stopsubscribe unsubscribes through it.
        /// </summary>
        private RecordUpdater recUpd;
        /// <summary>
        /// Describes the leg-1 contract whose market data is subscribed; its fields are reset on
        /// every Stopsubscribe.
        /// </summary>
        private CiRecord RecCiRecord;
        /// <summary>
        /// Last traded price taken from the LAST field of incoming updates; cleared to 0 when the
        /// subscription stops.
        /// </summary>
        private double lastTradePrice;
        /// <summary>
        /// True only after Subscribe has returned, so Stopsubscribe never unsubscribes a
        /// subscription that failed part-way.
        /// </summary>
        private bool subscribe;
        /// <summary>
        /// Parts of the record's or order's spread scrip code, split on ':'.
        /// </summary>
        private string[] SpreadScripCode1;

        /// <summary>
        /// Initializing FOSpreadOrder windows
        /// </summary>
 
        public SpreadOrderNCDEX(MdiTrading frmMdi, string venue)
        {
            // Must run first, because every later step reads or writes designer-created controls.
            InitializeComponent();
            // Blanks the placeholder text the designer puts on the first contract label until
            // SetOrderTitle fills it.
            lblSellContracts.Text = "";
            m_frmMdi = frmMdi;
            // Performs the whole venue-dependent setup, including the load step, so the window is
            // usable before it is ever shown.
            ReloadFormWthExchange(venue);
           
        }
        /// <summary>
        /// Binds the window to a venue; it can be called again to switch venues and recreates the
        /// factory, helpers and lists each time.
        /// </summary>
        public void ReloadFormWthExchange(string exch)
        {
            Exchange = exch;
            // The designer supplies DAY, IOC and AON. For the first compared venue code the list
            // ends as DAY and IOC; for any other venue both IOC and AON are removed, leaving only
            // DAY. AON is never re-added, so it stays gone after the first call.
            if (cmbTimeCond.Items.Count > 0)
            {

                if (exch == "NCDEX")
                {
                    if (cmbTimeCond.Items.Contains("AON"))
                    {
                        cmbTimeCond.Items.Remove("AON");
                    }
                    if (!cmbTimeCond.Items.Contains("IOC"))
                    {
                        cmbTimeCond.Items.Add("IOC");
                    }
                }
                else
                {
                    if (cmbTimeCond.Items.Contains("IOC"))
                    {
                        cmbTimeCond.Items.Remove("IOC");
                    }
                    if (cmbTimeCond.Items.Contains("AON"))
                    {
                        cmbTimeCond.Items.Remove("AON");
                    }
                }
            }
            // Title form "Spread Order <venue>"; ClearAll later uses the reversed form "<venue>
            // Spread Order".
            this.Text = "Spread Order " + Exchange;
            m_ordFactory = new OrderFactory();
            saveNrestre = new SaveAndRestore3();
            // Fixed starting coordinates; the load step replaces them if a saved position exists.
            xPos = 12; yPos = 469;
            // Client logins get their own code fixed in both client boxes, while dealers only
            // record their dealer location, which SetCustomerInfo later uses as the default.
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
            // Fresh lists, filled by reference by the ExchangeHelper lookups and shared between
            // both legs.
            a_DateList = new List<string>();
            a_strikeList = new List<string>();
            a_SymList = new List<string>();
            // If the venue is not registered the method stops here, so colour, leg sides,
            // time-condition selection and control loading are all skipped, and a_ExgHelper keeps
            // its earlier value, which is null on the first call.
            if (MdiTrading.CurrentExchanges.ContainsKey(Exchange))
            {
                a_ExgHelper = MdiTrading.CurrentExchanges[Exchange];
            }
            else
            {
                return;
            }
            // Order matters: colour and leg sides follow the radio state, DAY (index 0) is
            // selected, and then the load step fills the instrument combos. The load step also
            // runs again from the Load event when the form is first shown.
            ColorChange();
            setSpread();
            cmbTimeCond.SelectedIndex = 0;
            FOSpreadOrder_Load(null, null); 
        }
        /// <summary>
        /// On Load of FOSpreadOrder window loading instrument type, symbol, strike price details
        /// </summary>
        private void FOSpreadOrder_Load(object sender, EventArgs e)
        {
            // bSize and bStyle are output flags from the saved settings; only bStyle changes fonts
            // below.
            bool bSize = false; bool bStyle = false;
            float FontWithSize = 0.0F;
            saveNrestre.LoadFormPosition(this, ref FormXPos, ref FormYPos, ref bSize, ref bStyle);
            // Restores the position only when both coordinates were saved; int.Parse throws if a
            // saved value is not an integer.
            if (FormXPos != null && FormYPos != null)
            {
                this.Location = new System.Drawing.Point(int.Parse(FormXPos), int.Parse(FormYPos));
                xPos = this.Location.X;
                yPos = this.Location.Y;
            }

            // Only top-level controls are visited, so the radio buttons inside the Buy/Sell group
            // box keep their designer fonts. Labels keep their own size and other controls are set
            // to 8 point, bold when bStyle is set.
            foreach (Control C in this.Controls)
            {
                if (C is Label)
                {
                    FontWithSize = C.Font.Size;
                    if (bStyle)
                        C.Font = new Font("Tahoma", FontWithSize, FontStyle.Bold);
                    else
                        C.Font = new Font("Tahoma", FontWithSize, FontStyle.Regular);
                }
                else
                {
                    if (bStyle)
                        C.Font = new Font("Tahoma", 8F, FontStyle.Bold);
                    else
                        C.Font = new Font("Tahoma", 8F, FontStyle.Regular);
                }
            }

            // Both instrument combos receive the same segment list from the venue's helper.
            ExchangeHelper pg2ExchHelper = null;
            if (MdiTrading.CurrentExchanges.ContainsKey(Exchange))
            {
                pg2ExchHelper = MdiTrading.CurrentExchanges[Exchange];
                cmbInsttypeLeg1.Items.Clear();
                cmbInsttypeLeg2.Items.Clear();
                foreach (string segment in pg2ExchHelper.SetGetSegments)
                {
                    cmbInsttypeLeg1.Items.Add(segment);
                    cmbInsttypeLeg2.Items.Add(segment);

                }
            }
            // Requires at least one segment. Setting the index raises SelectedIndexChanged, which
            // loads symbols, dates and, for OPT types, strikes, so this single assignment fills
            // the whole leg-1 cascade.
            cmbInsttypeLeg1.SelectedIndex = 0;
            cmbInsttypeLeg2.SelectedIndex = 0;
            // Focuses the quantity box and selects its text so the first keystroke replaces it.
            setQtyLotFocus();
            this.b_QtyLeave = true;
        }
        /// <summary>
        /// The legs always carry opposite sides: Buy checked gives leg 1 BUY and leg 2 SELL, Sell
        /// checked gives the reverse.
        /// </summary>
        private void setSpread()
        {
            cmbBuySellLeg1.Text = rdbtnBuy.Checked ? "BUY" : "SELL";
            cmbBuySellLeg2.Text = rdbtnBuy.Checked ? "SELL" : "BUY";
        }
        /// <summary>
        /// To load symbols of selected instrument type from datafeed server
        /// </summary>
        public void LoadSymbol()
        {
            // Clears the symbol list and everything below it in the cascade before the symbols are
            // reloaded.
            this.cmbSymbolLeg1.Items.Clear();
            this.cmbDateLeg1.Items.Clear();
            this.cmbStrikeLeg1.Items.Clear();
			if (cmbInsttypeLeg1.SelectedItem != null)
			{
				// Fills the shared a_SymList by reference with spread symbols for the selected
				// instrument type.
				a_ExgHelper.GetSpreadSymbolList(this.cmbInsttypeLeg1.SelectedItem.ToString(),ref a_SymList,true);
				foreach (string strSymbol in a_SymList)
				{
					this.cmbSymbolLeg1.Items.Add(strSymbol);
				}
			}
            // Selecting the first symbol raises SelectedIndexChanged, which loads that symbol's
            // dates; with no symbols the selection is cleared.
            if (this.cmbSymbolLeg1.Items.Count > 0)
                this.cmbSymbolLeg1.SelectedIndex = 0;
            else
                this.cmbSymbolLeg1.SelectedIndex = -1;
        }
        /// <summary>
        /// Same as LoadSymbol for leg 2, using the same shared a_SymList.
        /// </summary>
        public void loadSymbolLeg2()
        {
            this.cmbSymbolLeg2.Items.Clear();
            this.cmbDateLeg2.Items.Clear();
            this.cmbStrikeLeg2.Items.Clear();
            if (cmbInsttypeLeg2.SelectedItem != null)
            {
                a_ExgHelper.GetSpreadSymbolList(this.cmbInsttypeLeg2.SelectedItem.ToString(),ref a_SymList,true);
                foreach (string strSymbol in a_SymList)
                {
                    this.cmbSymbolLeg2.Items.Add(strSymbol);
                }
            }
            if (this.cmbSymbolLeg2.Items.Count > 0)
                this.cmbSymbolLeg2.SelectedIndex = 0;
            else
                this.cmbSymbolLeg2.SelectedIndex = -1;
        }

        /// <summary>
        /// To load expriy dates of given symbol and instrument type from the data feed server
        /// </summary>
       public void LoadDates()
        {
            // Needs both an instrument type and a symbol selected; otherwise the date list is
            // simply left empty.
            this.cmbDateLeg1.Items.Clear();

            if (cmbInsttypeLeg1.SelectedItem != null && cmbSymbolLeg1.SelectedItem != null)
            {
                // Fills the shared a_DateList by reference with expiry dates for the leg-1 symbol
                // and instrument type.
                a_ExgHelper.GetDates(this.cmbSymbolLeg1.SelectedItem.ToString(), cmbInsttypeLeg1.SelectedItem.ToString(), ref a_DateList);
                foreach (string date in a_DateList)
                {
                    this.cmbDateLeg1.Items.Add(date);
                }
                // Selecting the first date raises the date change handler, which rebuilds the
                // leg-2 date list and loads the lot size.
                if (this.cmbDateLeg1.Items.Count > 0)
                    this.cmbDateLeg1.SelectedIndex = 0;
                else
                    this.cmbDateLeg1.SelectedIndex = -1;
            }
            
        }
       /// <summary>
       /// Leg-2 counterpart of LoadDates, using the leg-2 symbol and instrument type.
       /// </summary>
       public void LoadDatesLeg2()
        {
            this.cmbDateLeg2.Items.Clear();

            if (cmbInsttypeLeg2.SelectedItem != null && cmbSymbolLeg2.SelectedItem != null)
            {
                a_ExgHelper.GetDates(this.cmbSymbolLeg2.SelectedItem.ToString(), cmbInsttypeLeg2.SelectedItem.ToString(), ref a_DateList);
                foreach (string date in a_DateList)
                {
                    this.cmbDateLeg2.Items.Add(date);
                }
                if (this.cmbDateLeg2.Items.Count > 0)
                    this.cmbDateLeg2.SelectedIndex = 0;
                else
                    this.cmbDateLeg2.SelectedIndex = -1;
            }
            
        }


        /// <summary>
        /// To Load Strike Price: To load strikes for given symbol and instrument type from the datafeed server
        /// </summary>
        public void LoadStrikePrice()
        {
            // Enables the strike combo even when the guard below fails, in which case it stays
            // enabled but empty.
            cmbStrikeLeg1.Enabled = true;
            this.cmbStrikeLeg1.Items.Clear();
            List<double> strikes = new List<double>();

            // Strikes are looked up only once instrument type, symbol and a non-empty expiry are
            // all selected.
            if (cmbInsttypeLeg1.SelectedItem != null && cmbSymbolLeg1.SelectedItem != null && cmbDateLeg1.SelectedItem != null && !cmbDateLeg1.SelectedItem.Equals(""))
            {
                strikes.Clear();
                a_ExgHelper.GetStrikes(cmbSymbolLeg1.SelectedItem.ToString(), cmbInsttypeLeg1.SelectedItem.ToString(), cmbDateLeg1.SelectedItem.ToString(), ref a_strikeList);
                foreach (string strike in a_strikeList)
                {
                    this.cmbStrikeLeg1.Items.Add(strike);
                }
            }

            // No strike is preselected, so the user has to choose one explicitly.
            cmbStrikeLeg1.SelectedIndex = -1;
            cmbStrikeLeg1.Text = "";
        }
        /// <summary>
        /// Leg-2 counterpart of LoadStrikePrice, keyed on the leg-2 selections.
        /// </summary>
        public void LoadStrikePriceLeg2()
        {
            cmbStrikeLeg2.Enabled = true;
            this.cmbStrikeLeg2.Items.Clear();
            List<double> strikes = new List<double>();

            if (cmbInsttypeLeg2.SelectedItem != null && cmbSymbolLeg2.SelectedItem != null && cmbDateLeg2.SelectedItem != null && !cmbDateLeg2.SelectedItem.Equals(""))
            {
                strikes.Clear();
                a_ExgHelper.GetStrikes(cmbSymbolLeg2.SelectedItem.ToString(), cmbInsttypeLeg2.SelectedItem.ToString(), cmbDateLeg2.SelectedItem.ToString(), ref a_strikeList);
                foreach (string strike in a_strikeList)
                {
                    this.cmbStrikeLeg2.Items.Add(strike);
                }
            }

            cmbStrikeLeg2.SelectedIndex = -1;
            cmbStrikeLeg2.Text = "";
        }
        /// <summary>
        /// Paints the background for the checked side; if neither radio button is checked the
        /// colour stays unchanged.
        /// </summary>
        public void ColorChange()
        {
            if (rdbtnBuy.Checked)
                this.BackColor = ColorTranslator.FromHtml("#325FA3");
            else if (rdbtnSell.Checked)
                this.BackColor = ColorTranslator.FromHtml("#97496C");
        }

        /// <summary>
        /// Toggling sides unchecks one radio and checks the other, so CheckChanged runs twice for
        /// each switch.
        /// </summary>
        private void rdbtnBuy_CheckedChanged(object sender, EventArgs e)
        {
            CheckChanged();
        }

        private void rdbtnSell_CheckedChanged(object sender, EventArgs e)
        {
            CheckChanged();
        }

        /// <summary>
        /// Recolours the window, flips the leg sides, refocuses the quantity and refreshes the
        /// contract labels for the current symbol.
        /// </summary>
        private void CheckChanged()
        {
            ColorChange();
            setSpread();
            setQtyLotFocus();
            if (cmbSymbolLeg1.SelectedItem != null)
            {
                SetOrderTitle(cmbSymbolLeg1.SelectedItem.ToString());
            }
        }



        /// <summary>
        /// On Enter Key Down Order submission process invoked provided login user is client only
        /// </summary>
        private void OrderFOSpreadOrder_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so the form sees Enter before the focused control. Clients submit
            // directly; for dealers, a client code still equal to the dealer location in an
            // enabled box moves focus there instead of submitting.
            if (e.KeyCode == Keys.Return && MdiTrading.UserDetails != null)
            {
                if (MdiTrading.UserDetails.m_bClient)
                {
                    SubmitOrder();
                }
                else
                {
                    if (txtClientIdLeg1.Text.Equals(DealerLoc) && txtClientIdLeg1.Enabled)
                    {
                        txtClientIdLeg1.Focus();
                    }
                    else
                    {
                        SubmitOrder();
                    }
                }

            }
            // Escape clears b_QtyLeave and goes through the same path as the Close button, and is
            // marked handled so no control receives it.
            if (e.KeyCode == Keys.Escape)
            {
                b_QtyLeave = false;
                btnClose_Click(null, null);
                e.Handled = true;
            }
        }
 
        /// <summary>
        /// To clear values from the Multi-leg format
        /// </summary>
        public void ClearAll()
        {
            // Resets the title and clears the trade name shown with it.
            this.Text = Exchange + " Spread Order";
            TradeName = string.Empty;
            txtQtyLeg1.Text = string.Empty;
            txtQtyLeg2.Text = string.Empty;
            txtPriceLeg1.Text = string.Empty;
            txtPriceLeg2.Text = string.Empty;

            // Client codes are kept while modifying and for client logins, because in those cases
            // they are fixed.
            if (!m_ModifyOrder && !MdiTrading.UserDetails.m_bClient)
            {
                txtClientIdLeg1.Text = string.Empty;
                txtClientIdLeg2.Text = string.Empty;
            }
          
            // Refills the client code from the custom info or the dealer location right after
            // clearing.
            SetCustomerInfo();
            
            this.b_QtyLeave = true;
            // Reselects the first time condition, DAY, which requires the list to be non-empty.
            cmbTimeCond.SelectedIndex = 0;
        }
        /// <summary>
        /// To set type of Trading either Buy or Sell
        /// </summary>
        public void SetBuySell(bool m_bBuy)
        {
            // Setting both radio buttons raises CheckedChanged, which recolours the window and
            // flips the leg sides.
            rdbtnBuy.Checked = m_bBuy;
            rdbtnSell.Checked = !m_bBuy;
        }
        /// <summary>
        /// To set Client Code 
        /// </summary>
        public void SetCustomerInfo()
        {
            // Three cases: a client login without custom info keeps its own code; any custom info
            // supplies the code for both legs; otherwise, outside modify mode, the dealer location
            // becomes the default code.
            if (MdiTrading.UserDetails.m_bClient && pCustomInfo == null)
            {
                return;
            }
            else if (pCustomInfo != null)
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
        /// To get lot size from the database tables to apply market rules
        /// </summary>
        private string GetMarketLot()
        {
            // Builds the lot-size lookup from the leg-1 combo texts, so it reflects leg 1 even
            // when a leg-2 handler calls it.
            SelectedSymbol p_Symbol = new SelectedSymbol();
            p_Symbol.strExchange = Exchange;
            p_Symbol.strSymbol = cmbSymbolLeg1.Text;
            p_Symbol.strInstType = cmbInsttypeLeg1.Text;
            p_Symbol.strExpDate = cmbDateLeg1.Text;
            return this.a_ExgHelper.GetFOLotSize(p_Symbol);
        }
        /// <summary>
        /// Lot size taken straight from a market record, used when the window is filled from a
        /// quote.
        /// </summary>
        private string GetMarketLot(CiRecord a_CiRec)
        {
            return this.a_ExgHelper.GetFOLotSize(a_CiRec);
        }

        /// <summary>
        /// Shows the names of the two contracts behind a spread symbol next to side labels; nothing
        /// happens for an empty name.
        /// </summary>
        public void SetOrderTitle(string p_strName)
        {
            if (String.IsNullOrEmpty(p_strName)) return;
            String sellAccount = "";
            String buyAccount = "";
            String buySell = rdbtnBuy.Checked ? "BUY" : "SELL";
            String sellBuy = rdbtnBuy.Checked ? "SELL" : "BUY";
            // Per the indexing here and in ValidateOrder, index 1 and index 3 of the IOC data hold
            // the security codes of the first and second contract.
            String[] iocData = a_ExgHelper.GetIocData(p_strName.ToUpper().Trim());
            if (iocData.Length >= 2)
            {
                sellAccount = a_ExgHelper.GetSecurityName(iocData[1]);
            }
            // Guards against shorter arrays: with only three entries the second name stays empty
            // and every label is cleared below.
            if (iocData.Length >= 4)
            {
                buyAccount = a_ExgHelper.GetSecurityName(iocData[3]);
            }
            // Both names must resolve. lblBuy shows the form's side and lblSell the opposite side;
            // on Sell lblBuy turns red and lblSell blue, and on Buy the colours swap.
            if (!String.IsNullOrEmpty(sellAccount) && !String.IsNullOrEmpty(buyAccount))
            {
                lblBuy.Text = "(" + buySell + ")";
                lblSell.Text = "(" + sellBuy + ")";
                lblSellContracts.Text = sellAccount;
                lblBuyContracts.Text = buyAccount;
                if (buySell == "SELL")
                {
                    lblBuy.ForeColor = Color.Red;
                    lblSell.ForeColor = Color.Blue;
                }
                else
                {
                    lblBuy.ForeColor = Color.Blue;
                    lblSell.ForeColor = Color.Red;
                }
            }
            else
            {
                lblBuy.Text = "";
                lblSell.Text = "";
                lblSellContracts.Text = "";
                lblBuyContracts.Text = "";
            }
        }

        /// <summary>
        /// Prepares a new order from a market record. Flags, custom info, control states, cleared
        /// fields, side and colour are all set before any combo is touched.
        /// </summary>
        public void FillOrder(bool m_bBuy, string strProduct, CiRecord pRec, CustomInfo pCustInfo)
        {
            this.b_QtyLeave = true;
            m_ModifyOrder = false;
            pCustomInfo = pCustInfo;
            SetControls(m_ModifyOrder);
            ClearAll();
            SetBuySell(m_bBuy);
            ColorChange();
            

            if (pRec != null)
            {
                // Each SelectedItem assignment raises its change handler, so the instrument change
                // reloads symbols and dates, and the later assignments override the defaults that
                // cascade picked.
                cmbInsttypeLeg1.SelectedItem = pRec.p_instType;
                cmbInsttypeLeg2.SelectedItem = pRec.p_instType;
                cmbSymbolLeg1.SelectedItem = pRec.p_strName;
                cmbSymbolLeg2.SelectedItem = pRec.p_strName;
                SetOrderTitle(pRec.p_strName);
                // LoadDatesforleg1 fills the dates without selecting one, so the record's expiry
                // can be chosen next; that choice rebuilds the leg-2 list and the lot size.
                cmbDateLeg1.Items.Clear();
                LoadDatesforleg1();
                cmbDateLeg1.SelectedItem = pRec.p_expDate;
                // Rebuilds the leg-2 date list from scratch from the dates that follow leg 1's
                // selected expiry.
                cmbDateLeg2.Items.Clear();
                LoadDatesforleg2();
                SpreadScripCode1 = pRec.p_spreadscripcode.Split(new char[]{ ':' });
                // Strikes are formatted with nPrecision so they match the combo item text; for
                // example a strike of 1500 selects "1500.00".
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
                // A buy prefills both prices from BID. When BID is missing, or the order is a
                // sell, ASK is used if it exists; if neither exists the prices stay blank.
                if (m_bBuy &&
                    pRec.GetFieldByFid((int)EFieldIDS.BID) != null)
                {
                    txtPriceLeg1.Text = ((double)pRec.GetFieldByFid((int)EFieldIDS.BID).p_Data).ToString(pRec.GetFieldByFid((int)EFieldIDS.BID).SetGetPrecision);
                    txtPriceLeg2.Text = ((double)pRec.GetFieldByFid((int)EFieldIDS.BID).p_Data).ToString(pRec.GetFieldByFid((int)EFieldIDS.BID).SetGetPrecision);
                }
                else if (pRec.GetFieldByFid((int)EFieldIDS.ASK) != null)
                {
                    txtPriceLeg1.Text = ((double)pRec.GetFieldByFid((int)EFieldIDS.ASK).p_Data).ToString(pRec.GetFieldByFid((int)EFieldIDS.ASK).SetGetPrecision);
                    txtPriceLeg2.Text = ((double)pRec.GetFieldByFid((int)EFieldIDS.ASK).p_Data).ToString(pRec.GetFieldByFid((int)EFieldIDS.ASK).SetGetPrecision);
                }
                // Market orders replace the price with the text returned by the helper's
                // GetPrecision, the same value SubmitOrder uses as the strike format.
                if (pCustomInfo != null && pCustomInfo.orderType.ToUpper() == "MKT")
                {
                    txtPriceLeg1.Text = a_ExgHelper.GetPrecision();
                    txtPriceLeg2.Text = a_ExgHelper.GetPrecision();
                }
                strScripCode = pRec.p_strScripcode;

                // The lot size becomes the starting quantity for both legs and the lot-size label.
                // actQty is 0 when the text does not parse.
                string sMarketLot = GetMarketLot(pRec);
                this.txtQtyLeg1.Text = sMarketLot;
                this.txtQtyLeg2.Text = sMarketLot;
                this.lblLotSizeDisplay.Text = "Lot size " + (String.IsNullOrEmpty(sMarketLot) ? "" : sMarketLot);
                Int64.TryParse(sMarketLot, out actQty);
                // m_ModifyOrder was set to false at the top of this method, so the lot box always
                // starts at "1" here.
                if (!m_ModifyOrder)
                {
                    this.txtLotLeg1.Text = "1";
                }
                // A lot size of 0 or an unparsable one means the contract cannot be traded, so a
                // warning is shown and the window closes once it is acknowledged.
                if (actQty > 0)
                {
                    this.LotZize = "1";
                }
                else
                {
                    if (MessageBox.Show(MdiTrading.resources.GetString("msgInvalidContract"),
                        MdiTrading.resources.GetString("InvalidContract"), MessageBoxButtons.OK,
                        MessageBoxIcon.Warning).Equals(DialogResult.OK))
                    {
                        btnClose_Click(null, null);
                    }
                }

                setQtyLotFocus();

            }
            // Stops any previous subscription before subscribing to the newly selected leg-1
            // contract.
            Stopsubscribe();
            StartSubscribe();
        }
        /// <summary>
        /// Prepares the window to modify an existing order. ClearAll runs before m_ModifyOrder is
        /// updated, so whether it clears the client codes depends on the flag left by the previous
        /// call.
        /// </summary>
        public void FillOrder(bool b_Modify, OrderInfo a_OrdInfo, bool b_BatchOrd)
        {
            ClearAll();
            this.Focus();
            this.b_QtyLeave = true;
            bool m_bBuy = false;
            this.m_ModifyOrder = b_Modify;
            this.b_BatchOrder = b_BatchOrd;
            // The transaction id, executed quantity and original order are kept so SubmitOrder can
            // carry them onto the modified leg.
            m_TrandId = a_OrdInfo.SetGetTransID;
            m_ModifyOrdInfo = a_OrdInfo;
            n_ExecQty = (double)a_OrdInfo.SetGetExecQty;
            // The side comes from the order's buy/sell text; anything other than "BUY" is treated
            // as a sell.
            m_bBuy = a_OrdInfo.SetGetBuy_sell.ToString().Equals("BUY");

            // The controls are locked before the fields are filled, so the side radios and the
            // symbol combo are disabled while modifying.
            SetControls(m_ModifyOrder);
            SetBuySell(m_bBuy);
            SetOrdinfoData(m_bBuy, a_OrdInfo);
            setQtyLotFocus();

            // The batch id is taken only when the shared BatchOrder instance exists and is in
            // batch-modify mode.
            if (BatchOrder.m_BatchOrd != null && BatchOrder.m_BatchOrd.SetGetBatchModify)
            {
                if (a_OrdInfo.SetGetBatchOrdID != null)
                    batchmodifyID = a_OrdInfo.SetGetBatchOrdID;
            }
            // When names are enabled, the client's trade name appears after the title, padded to
            // 90 characters.
            if (m_ModifyOrder && ClientDetails.ClientDtl != null && MdiTrading.showNameInOrdWindow)
            {
                TradeCodes gettradeCode = new TradeCodes();
                TradeName = gettradeCode.GetTradeName(txtClientIdLeg1.Text.Trim());
                this.Text = Exchange + " Spread Order".PadRight(90) + TradeName;
            }

            Stopsubscribe();
            StartSubscribe();
        }

        /// <summary>
        /// Locks the side radios for modify. The client box is editable only for dealers placing
        /// new orders. Because the unconditional assignments after the if block run last, the time
        /// condition and the symbol combo end up enabled only when not modifying.
        /// </summary>
        private void SetControls(bool b_ctrl)
        {
            rdbtnBuy.Enabled = !b_ctrl;
            rdbtnSell.Enabled = !b_ctrl;
            txtClientIdLeg1.Enabled = !m_ModifyOrder && !MdiTrading.UserDetails.m_bClient;

            if(m_ModifyOrder)
            {
                txtQtyLeg1.Enabled = m_ModifyOrder;
                txtPriceLeg1.Enabled = m_ModifyOrder;
                cmbTimeCond.Enabled = m_ModifyOrder;
            }
            cmbTimeCond.Enabled= !m_ModifyOrder;   
            cmbSymbolLeg1.Enabled = !m_ModifyOrder;   
        }

        /// <summary>
        /// To Set OredrInfo data in Spread order grid value of its various controls, such as Client Id, Inst Type, symbol, Expiry Date, Strike Price, Buy/Sell, Option type, Qunatity, Price and
        /// Time Condition
        /// </summary>
        /// <param name="m_buy"></param>
        private void SetOrdinfoData(bool m_buy, OrderInfo a_OrdInfo)
        {
            // Both legs are filled from the single order, and leg 2 mirrors leg 1 throughout.
            txtClientIdLeg1.Text = a_OrdInfo.SetGetOrdering_client_id.ToString();
            txtClientIdLeg2.Text = a_OrdInfo.SetGetOrdering_client_id.ToString();
            cmbInsttypeLeg1.Text = a_OrdInfo.SetGetInstType;
            cmbInsttypeLeg2.Text = a_OrdInfo.SetGetInstType;
            cmbSymbolLeg1.Text = a_OrdInfo.SetGetLookup_symbol;
            cmbSymbolLeg2.Text = a_OrdInfo.SetGetLookup_symbol;
            SetOrderTitle(a_OrdInfo.SetGetLookup_symbol);
            // Splits the order's spread scrip code on ':' into its parts.
            SpreadScripCode1 = a_OrdInfo.SetGetSpreadScripCode.Split(new char[] { ':' });
            // Builds the combo date text as the day, then the MonthType name for the month number,
            // then the last two year digits: day 5, month 3, year 2024 gives "5", the name of
            // MonthType value 3, and "24".
            DateTime date1 = (DateTime)a_OrdInfo.SetGetExpDate1;
            string expDate1 = date1.Day + ((MonthType)date1.Month).ToString() + date1.Year.ToString().Substring(2, 2);
            cmbDateLeg1.Text = expDate1;
            DateTime date2 = (DateTime)a_OrdInfo.SetGetExpDate2;
            string expDate2 = date2.Day + ((MonthType)date2.Month).ToString() + date2.Year.ToString().Substring(2, 2);
            cmbDateLeg2.Text = expDate2;
            // Strike is shown only when the order carries one, formatted with nPrecision to match
            // the combo items.
            if (a_OrdInfo.SetGetStrikePrice != null)
            {
                cmbStrikeLeg1.Text = Convert.ToDouble(a_OrdInfo.SetGetStrikePrice).ToString(nPrecision);
                cmbStrikeLeg2.Text = Convert.ToDouble(a_OrdInfo.SetGetStrikePrice).ToString(nPrecision);
            }
            // The option type text is call/put followed by style, the reverse of the split
            // ValidateOrder performs.
            if (a_OrdInfo.SetGetCallPut != null && a_OrdInfo.SetGetStyle != null)
            {
                cmbOptTypeLeg1.Text = a_OrdInfo.SetGetCallPut.Trim() + a_OrdInfo.SetGetStyle.Trim();
                cmbOptTypeLeg2.Text = a_OrdInfo.SetGetCallPut.Trim() + a_OrdInfo.SetGetStyle.Trim();
            }

            // For status PEXE the remaining quantity is offered; for example a quantity of 100
            // with 40 executed leaves 60.
            if (a_OrdInfo.SetGetstrOrdStatus.ToString().Equals("PEXE"))
            {
                txtQtyLeg1.Text = ((double)a_OrdInfo.SetGetQty - (double)a_OrdInfo.SetGetExecQty).ToString();
                txtQtyLeg2.Text = ((double)a_OrdInfo.SetGetQty - (double)a_OrdInfo.SetGetExecQty).ToString();
            }
            else
            {
                txtQtyLeg1.Text = a_OrdInfo.SetGetQty.ToString();
                txtQtyLeg2.Text = a_OrdInfo.SetGetQty.ToString();
            }

            // Derives the lot count by integer division from the combo-based lot size; for example
            // 60 with a lot of 20 gives 3. The lot box stays unchanged when the lot size is 0.
            Int64 qty = 0;
            Int64.TryParse(txtQtyLeg1.Text.ToString().Trim(), out qty);
            Int64.TryParse(GetMarketLot(), out actQty);
            if (actQty > 0)
            {
                LotZize = (qty / actQty).ToString();
                txtLotLeg1.Text = LotZize.ToString();
            }

            txtPriceLeg1.Text = a_OrdInfo.SetGetPrice.ToString();
            txtPriceLeg2.Text = a_OrdInfo.SetGetPrice.ToString();
            // Restores the order's time condition when it has one; otherwise the DAY chosen by
            // ClearAll stays.
            if (a_OrdInfo.SetGetTime_cond != null)
            {
                cmbTimeCond.SelectedItem = a_OrdInfo.SetGetTime_cond.ToString();
            }


        }

        /// <summary>
        /// To Handle Click event of close button 
        /// It closes the data entering process and take screen to its previous state and without modifying data in the grid
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Stops market data first, then undoes any batch edit, clears the quantity and returns
            // focus to whichever grid the active workspace shows.
            Stopsubscribe();
            CloseWithoutModify();
            txtQtyLeg1.Text = "";
            // Casts the MDI parent; the final call below uses it, so this window is expected to be
            // an MDI child.
            MdiTrading md = (MdiTrading)this.MdiParent;
            if (MdiTrading.m_ActiveWorkSpc != null && MdiTrading.m_ActiveWorkSpc.m_frmWatch != null)
            {
                MdiTrading.m_ActiveWorkSpc.m_frmWatch.fgcMarketAll.Focus();
            }
            else if (MdiTrading.m_ActiveWorkSpc!=null && MdiTrading.m_ActiveWorkSpc.GetName().Equals("Googly")
                   && MdiTrading.m_ActiveWorkSpc.m_WrkGooglyForm != null && MdiTrading.m_ActiveWorkSpc.m_WrkGooglyForm.Name.Equals("GooglyForm"))
            {
                ((GooglyForm)MdiTrading.m_ActiveWorkSpc.m_WrkGooglyForm).fgcGoogly.Focus();
            }
            // The parent handles the actual close; FormClosing cancels the default close and
            // routes back here.
            md.OrderfrmNCDEXSpread_FormClosing(null, null);
        }

        /// <summary>
        /// Only batch edits need undoing: the batch grid is refreshed by a query in booster mode,
        /// or otherwise by saving and reloading the original order, and then the batch flags are
        /// cleared.
        /// </summary>
        private void CloseWithoutModify()
        {
            if (b_BatchOrder)
            {
                this.ClearAll();
                if (BatchOrder.m_BatchOrd != null)
                {
                    if (MdiTrading.m_bEnableBooster)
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
        /// To Handle Click event of Submit Order button
        /// Invokes the OMS API method to send new Order and populates the OrderInfo class with the values entered by the user
        /// </summary>
        private void btnSubmit_Click(object sender, EventArgs e)
        {
            // Same path as pressing Enter.
            SubmitOrder();
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // Clears the entry fields but keeps the instrument, symbol and date selections.
            ClearAll();
        }
      /// <summary>
        /// Submit order to back office based on status of Modify order flag
        /// </summary>
        public void SubmitOrder()
        {
            // Fresh leg objects for every attempt, so a failed validation leaves nothing from an
            // earlier attempt behind.
            List<OrderInfo> ord = new List<OrderInfo>();
            m_OrdInfoLeg1 = new OrderInfo();
            m_OrdInfoLeg2 = new OrderInfo();
            Int32 iRetVal = -1;

            // Publishes the leg-1 entries on MdiTrading's static fields before validation, so they
            // are set even when the order is rejected.
            MdiTrading.ClientCode = txtClientIdLeg1.Text;
            MdiTrading.Quantity = txtQtyLeg1.Text;
            MdiTrading.Symbol = cmbSymbolLeg1.Text;
            // Stays empty, so the confirmation text always ends with " ?".
            string display = "";
            MdiTrading.Price = txtPriceLeg1.Text;

            try
            {
                // Fetches the helper if it is missing; an unregistered venue ends the submit
                // silently.
                if (a_ExgHelper == null)
                {
                    if (MdiTrading.CurrentExchanges.ContainsKey(Exchange))
                    {
                        a_ExgHelper = MdiTrading.CurrentExchanges[Exchange];
                    }
                    else
                    {
                        return;
                    }
                }
                nPrecision = a_ExgHelper.GetPrecision();
                
                  // Returns false after already showing its own message, so nothing more is done
                  // here.
                  if (ValidateOrder(ref m_OrdInfoLeg1,ref m_OrdInfoLeg2))
                   {
                    m_Order = new OMSWrapper();
                    // A modification carries the original order's identity, executed quantity and
                    // source onto leg 1.
                    if (m_ModifyOrder)
                    {
                        m_OrdInfoLeg1.SetGetTransID = m_TrandId;
                        m_OrdInfoLeg1.SetGetExecQty = n_ExecQty;
                        m_OrdInfoLeg1.SetGetAppType = m_ModifyOrdInfo.SetGetAppType;
                        m_OrdInfoLeg1.SetGetPendingQty = m_ModifyOrdInfo.SetGetPendingQty;
                        m_OrdInfoLeg1.SetGetorder_source = m_ModifyOrdInfo.SetGetorder_source;
                    }
                    ord.Add(m_OrdInfoLeg1);
                    ord.Add(m_OrdInfoLeg2);

                    // The confirmation dialog is shown only when the popup style includes
                    // "OrderConfirm".
                    if (MdiTrading.PopupStyle.Contains("OrderConfirm"))
                    {
                        string message = "";
                        string title = " " + MdiTrading.resources.GetString("message103");
                        string _price = "";
                        int k = 0;
                        String[] iocData = a_ExgHelper.GetIocData(cmbSymbolLeg1.Text.ToString().ToUpper().Trim());
                        foreach (OrderInfo o in ord)
                        {
                            Exchange = o.SetGetExchange; // trade name and exchange overwritten
                            if (o.SetGetBuy_sell.ToString().Equals("BUY"))
                            {
                                title += MdiTrading.resources.GetString("message104");//BUY
                            }
                            else
                            {
                                title += MdiTrading.resources.GetString("message105");//SELL
                            }

                            // The expiry index is k + (k == 0 ? 2 : 3): leg 0 reads index 2 and
                            // leg 1 reads index 4, the same IOC expiry positions ValidateOrder
                            // uses.
                            title += o.SetGetQty.ToString() + " " + a_ExgHelper.GetSecurityCode(o.SetGetLookup_symbol)
                                    + "-" + o.SetGetInstType + "-" + iocData[k + (k == 0 ? 2 : 3)];
                            // Option legs add strike and call/put plus style to their part of the
                            // text.
                            if (o.SetGetInstType.StartsWith("OPT"))
                            {
                                title += "-" + Convert.ToDouble(o.SetGetStrikePrice).ToString()
                                    + "-" + o.SetGetCallPut + o.SetGetStyle + " ";
                            }

                            // Both legs carry the same price, so the value left after the loop is
                            // the spread price difference.
                            _price = o.SetGetPrice.ToString();

                            // Joins the legs with " and" between them but not after the last one.
                            if (ord.Count - 1 > k)
                            {
                                title += " and";
                            }

                            k++;
                        }
                        message = "Spread " + MdiTrading.resources.GetString("message180");//Do you want to confirm the order for 
                        title += " @Price Difference = " + Convert.ToDouble(_price).ToString();
                        title += " in " + Exchange;
                        title += display != "" ? " for the user " + display + "?" : " ?";
                        DialogResult Res = MessageBox.Show(title,
                                                            message,
                                                            MessageBoxButtons.YesNo, MessageBoxIcon.Information,
                                                            MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                        // Answering No returns without sending anything.
                        if (Res == DialogResult.No)
                        {
                            return;
                        }
                    }

                    // A modification sends only leg 1, while a new order sends both legs together
                    // with the time condition and the spread symbol.
                    if (m_ModifyOrder)
                    {
                        iRetVal = m_Order.SendModifyOrder(m_OrdInfoLeg1);
                    }
                    else
                    {
                        iRetVal = m_Order.SendMultilegOrder(ord, cmbTimeCond.SelectedItem.ToString().ToUpper().Trim(), cmbSymbolLeg1.Text.Trim());
                    }

                    // A return value of 0 closes the window; any other value leaves it open with
                    // the entries intact.
                    if (iRetVal == 0)
                    {
                        this.btnClose_Click(null, null);
                    }
                }
            }
            catch (Exception exp)
            {
                // Errors are only logged, and the user sees no message.
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, exp.ToString());
            }
        }
        /// <summary>
        /// validate Order if user enter wrong details will through an error message 
        /// </summary>
        /// <param name="newOrdInfo"></param>
        /// <param name="newOrdInfo2"></param>
        /// <returns></returns>
       
        public bool ValidateOrder(ref OrderInfo newOrdInfo, ref OrderInfo newOrdInfo2)
        {
            double no1 = 0, no2 = 0;
            Int64 int1 = 0, int2 = 0;
            bool isValid = true;
            // Pre-parses the entries; unparsable text leaves zero.
            double.TryParse(txtPriceLeg1.Text, out no1);
            double.TryParse(txtPriceLeg2.Text, out no2);
            Int64.TryParse(txtQtyLeg1.Text.Trim(), out int1);
            Int64.TryParse(txtQtyLeg1.Text.Trim(), out int2);
            try
            {
                // Checks run in order and the first failing field gets focus. The quantity case
                // appends to this resource text, while the other cases replace it.
                string message = MdiTrading.resources.GetString("message163");
                if (cmbInsttypeLeg1.Text == "")
                {
                    cmbInsttypeLeg1.Focus();
                    message = "Please select Instrument";
                    isValid = false;
                }
                else if (cmbSymbolLeg1.Text == "")
                {
                    cmbSymbolLeg1.Focus();
                    message = MdiTrading.resources.GetString("message166");
                    isValid = false;
                }
                else if (txtQtyLeg1.Text.Trim().Equals("") || (Int64.TryParse(txtQtyLeg1.Text.Trim(), out int1) && int1 < 1))
                {
                    txtQtyLeg1.Focus();
                    message += MdiTrading.resources.GetString("message168");
                    isValid = false;
                }
                else if (txtPriceLeg1.Text == null || txtPriceLeg1.Text == "")
                {
                    txtPriceLeg1.Focus();
                    message = "Please enter the price.(Zero for market order)";
                    isValid = false;
                }
                else if (txtClientIdLeg1.Text.Equals("") && txtClientIdLeg1.Enabled)
                {
                    txtClientIdLeg1.Focus();
                    message = MdiTrading.resources.GetString("message54");
                    isValid = false;
                }

                // From here on both leg objects are filled in step.
                if (isValid)
                {
                    newOrdInfo.SetGetOrdering_User_id = MdiTrading.UserDetails.m_UserCode;
                    newOrdInfo2.SetGetOrdering_User_id = MdiTrading.UserDetails.m_UserCode;
                    string symbolname = cmbSymbolLeg1.Text.ToString().ToUpper().Trim();

                    // Sides are opposite, matching setSpread; if neither radio is checked no side
                    // is set.
                    if (rdbtnBuy.Checked)
                    {
                        newOrdInfo.SetGetBuy_sell = BuySellValues.BUY;
                        newOrdInfo2.SetGetBuy_sell = BuySellValues.SELL;
                    }
                    else if(rdbtnSell.Checked)
                    {
                        newOrdInfo.SetGetBuy_sell = BuySellValues.SELL;
                        newOrdInfo2.SetGetBuy_sell = BuySellValues.BUY;
                    }

                    newOrdInfo.SetGetLogin_id = MdiTrading.loginID;
                    newOrdInfo2.SetGetLogin_id = MdiTrading.loginID;
                    newOrdInfo.SetGetExchange = Exchange;
                    newOrdInfo2.SetGetExchange = Exchange;

                    // Both venue branches set the same FAO product type; other venues leave it
                    // unset.
                    if (Exchange == "NCDEX" || Exchange == "MCX")
                    {
                        newOrdInfo.SetGetProduct_type = FieldType.ProductTypeValue.FAO;
                        newOrdInfo2.SetGetProduct_type = FieldType.ProductTypeValue.FAO;
                    }
                    else if (Exchange == "NSEFO" || Exchange == "NSECD")
                    {
                        newOrdInfo.SetGetProduct_type = FieldType.ProductTypeValue.FAO;
                        newOrdInfo2.SetGetProduct_type = FieldType.ProductTypeValue.FAO;
                    }

                    // Both legs use leg 1's quantity text.
                    newOrdInfo.SetGetQty = txtQtyLeg1.Text;
                    newOrdInfo2.SetGetQty = txtQtyLeg1.Text;
                    // Unparsable prices become 0; both legs carry leg 1's parsed price.
                    decimal res = decimal.Zero;
                    decimal.TryParse(txtPriceLeg1.Text, out res);
                    newOrdInfo.SetGetPrice = res;
                    decimal res1 = decimal.Zero;
                    decimal.TryParse(txtPriceLeg2.Text, out res1);
                    newOrdInfo2.SetGetPrice = res;
                    // Every leg is sent with the LMT price condition, including a zero market
                    // price.
                    newOrdInfo.SetGetPrice_cond = PriceConditionValue.LMT.ToString();
                    newOrdInfo2.SetGetPrice_cond = PriceConditionValue.LMT.ToString();

                    // IOC data for the spread symbol; index 1 and index 3 are the leg codes, and
                    // index 2 and index 4 are the leg expiries. A shorter array throws, which is
                    // caught below and returns false without a message.
                    String[] iocData = a_ExgHelper.GetIocData(cmbSymbolLeg1.Text.ToString().ToUpper().Trim());

                    // For IOC, or when the venue is one of the four listed codes, each leg uses
                    // its own contract code from the IOC data; otherwise both legs use the spread
                    // symbol itself.
                    if (cmbTimeCond.SelectedItem.ToString().ToUpper().Trim().Equals("IOC")
                        || Exchange == "NSEFO" || Exchange == "NSECD"
                        || Exchange == "MCX" || Exchange == "NCDEX")
                    {
                        newOrdInfo.SetGetLookup_symbol = iocData[1];
                        newOrdInfo2.SetGetLookup_symbol = iocData[3];
                        newOrdInfo.SetGetScripCode =  iocData[1];  // Scrip equvalent code for IOC time condition at NSEFO.
                        newOrdInfo2.SetGetScripCode = iocData[3] ;  // Scrip equvalent code.
                    }
                    else
                    {
                        newOrdInfo.SetGetLookup_symbol = cmbSymbolLeg1.Text.ToString().ToUpper().Trim();  //symbol name
                        newOrdInfo2.SetGetLookup_symbol = cmbSymbolLeg1.Text.ToString().ToUpper().Trim();  //symbol name
                        newOrdInfo.SetGetScripCode = cmbSymbolLeg1.Text.ToString().ToUpper().Trim();
                        newOrdInfo2.SetGetScripCode = cmbSymbolLeg1.Text.ToString().ToUpper().Trim();  // Scrip equvalent code.
                    }

                    // Leg 2 reads its own client box, which mirrors leg 1 through
                    // txtClientIdLeg1_TextChanged.
                    newOrdInfo.SetGetOrdering_client_id = txtClientIdLeg1.Text.Trim();
                    newOrdInfo2.SetGetOrdering_client_id = txtClientIdLeg2.Text.Trim();

                    // The role id must parse as an integer or the exception is caught and returns
                    // false; roles at or above DEALER get the FLIP_CC channel.
                    if (int.Parse(MdiTrading.UserDetails.SetGetRoleID) >= (int)UserRole.DEALER)
                    {
                        newOrdInfo.SetGetChannel = OMSMessagingAPI.Messages.FieldType.ChannelValue.FLIP_CC;
                        newOrdInfo2.SetGetChannel = OMSMessagingAPI.Messages.FieldType.ChannelValue.FLIP_CC;
                    }
                    else
                    {
                        newOrdInfo.SetGetChannel = OMSMessagingAPI.Messages.FieldType.ChannelValue.FLIP_THICK_TRD;
                        newOrdInfo2.SetGetChannel = OMSMessagingAPI.Messages.FieldType.ChannelValue.FLIP_THICK_TRD;
                    }

                    // Both legs get the same fixed segment and are numbered 1 and 2; each takes
                    // leg 1's instrument type.
                    newOrdInfo.SetGetSegment = (OMSMessagingAPI.Messages.FieldType.SegmentValue)(2);
                    newOrdInfo2.SetGetSegment = (OMSMessagingAPI.Messages.FieldType.SegmentValue)(2);
                    newOrdInfo.SetGetLegNo = 1;
                    newOrdInfo2.SetGetLegNo = 2;
                    newOrdInfo.SetGetInstType = cmbInsttypeLeg1.Text.Trim();
                    newOrdInfo2.SetGetInstType = cmbInsttypeLeg1.Text.Trim();

                    string vOrigin = cmbSymbolLeg1.Text.ToString().ToUpper().Trim();
                    string vOrigin2 = cmbSymbolLeg2.Text.ToString().ToUpper().Trim();
                    string vInstType = cmbInsttypeLeg1.Text.Trim();
                    string vInstType2 = cmbInsttypeLeg2.Text.Trim();

                    // IOC orders take their expiries from the IOC data; otherwise both legs use
                    // leg 1's combo date, which Convert.ToDateTime must be able to parse or the
                    // catch returns false.
                    if (cmbTimeCond.SelectedItem.ToString().ToUpper().Trim().Equals("IOC"))
                    {
                        newOrdInfo.SetGetExpDate = Convert.ToDateTime(iocData[2].ToUpper()).Date.ToString();
                        newOrdInfo2.SetGetExpDate = Convert.ToDateTime(iocData[4].ToUpper()).Date.ToString();
                    }
                    else
                    {
                        newOrdInfo.SetGetExpDate = Convert.ToDateTime(cmbDateLeg1.Text.ToString().Trim()).Date.ToString();
                        newOrdInfo2.SetGetExpDate = Convert.ToDateTime(cmbDateLeg1.Text.ToString().Trim()).Date.ToString();
                    }

                    cmbDateLeg1.Text.ToString().Trim();
                    cmbDateLeg2.Text.ToString().Trim();
                    // Both legs get the same fixed order sub type.
                    newOrdInfo.SetGetOrderSubType = (OMSMessagingAPI.Messages.FieldType.OrderSubTypeValue)(21);
                    newOrdInfo2.SetGetOrderSubType = (OMSMessagingAPI.Messages.FieldType.OrderSubTypeValue)(21);

                    // OrderType.N is chosen for new submissions and OrderType.M when modifying.
                    if (!m_ModifyOrder)
                    {
                        newOrdInfo.SetGetOrder_type = (OMSMessagingAPI.Messages.FieldType.OrderTypeValue)(OrderType.N);
                        newOrdInfo2.SetGetOrder_type = (OMSMessagingAPI.Messages.FieldType.OrderTypeValue)(OrderType.N);
                    }
                    else
                    {
                        newOrdInfo.SetGetOrder_type = (OMSMessagingAPI.Messages.FieldType.OrderTypeValue)(OrderType.M);
                        newOrdInfo2.SetGetOrder_type = (OMSMessagingAPI.Messages.FieldType.OrderTypeValue)(OrderType.M);
                    }

                    // Only OPT legs carry a strike from their own strike combo; other instrument
                    // types get 0.
                    if (cmbInsttypeLeg1.SelectedItem.ToString().StartsWith("OPT"))
                    {
                        newOrdInfo.SetGetStrikePrice = cmbStrikeLeg1.Text.ToString().Trim();
                        string vStrike = cmbStrikeLeg1.Text.ToString().Trim();
                    }
                    else
                    {
                        newOrdInfo.SetGetStrikePrice = 0;
                    }
                    if (cmbInsttypeLeg2.SelectedItem.ToString().StartsWith("OPT"))
                    {
                        newOrdInfo2.SetGetStrikePrice = cmbStrikeLeg2.Text.ToString().Trim();
                        string vStrike = cmbStrikeLeg2.Text.ToString().Trim();
                    }
                    else
                    {
                        newOrdInfo2.SetGetStrikePrice = 0;
                    }
                    // The option type text is split into call/put and style by character, for
                    // example "CE" gives "C" and "E"; text shorter than two characters throws and
                    // the catch returns false.
                    if (cmbInsttypeLeg1.SelectedItem.ToString().StartsWith("OPT"))
                    {
                        newOrdInfo.SetGetCallPut = cmbOptTypeLeg1.Text.ToString().Trim().Substring(0, 1);
                        newOrdInfo.SetGetStyle = cmbOptTypeLeg1.Text.ToString().Trim().Substring(1, 1);
                        string vOptType = cmbOptTypeLeg1.Text.ToString().Trim();
                    }
                    else
                    {
                        newOrdInfo.SetGetCallPut = "";
                        newOrdInfo.SetGetStyle = "";
                    }
                    if (cmbInsttypeLeg2.SelectedItem.ToString().StartsWith("OPT"))
                    {
                        newOrdInfo2.SetGetCallPut = cmbOptTypeLeg2.Text.ToString().Trim().Substring(0, 1);
                        newOrdInfo2.SetGetStyle = cmbOptTypeLeg2.Text.ToString().Trim().Substring(1, 1);
                        string vOptType = cmbOptTypeLeg2.Text.ToString().Trim();
                    }
                    else
                    {
                        newOrdInfo2.SetGetCallPut = "";
                        newOrdInfo2.SetGetStyle = "";
                    }

                    // Both legs share the window's time condition.
                    newOrdInfo.SetGetTime_cond = cmbTimeCond.SelectedItem.ToString().ToUpper().Trim();
                    newOrdInfo2.SetGetTime_cond = cmbTimeCond.SelectedItem.ToString().ToUpper().Trim();

                    newOrdInfo.SetGetTime_cond = cmbTimeCond.SelectedItem.ToString().ToUpper().Trim();
                    newOrdInfo2.SetGetTime_cond = cmbTimeCond.SelectedItem.ToString().ToUpper().Trim();
                }
                else
                {
                    // Shows the message built above when any check failed.
                    MessageBox.Show(message, MdiTrading.resources.GetString("message29"), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                }
                return isValid;
            }
            catch
            {
                // Any exception while building the legs rejects the order with no message.
                return false;
            }
        }

        /// <summary>
        /// Price key filter: allows digits, control keys, '.' and '-', and blocks a second '-' or a
        /// second '.'.
        /// </summary>
        private void CheckPricevalue(object sender, KeyPressEventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            if (!(char.IsDigit(e.KeyChar)) && (!char.IsControl(e.KeyChar)))
            {
                if (!e.KeyChar.Equals('.') && !e.KeyChar.Equals('-'))
                {
                    e.Handled = true;
                }
            }
            if (textBox.Text.Contains("-") && (!char.IsControl(e.KeyChar)))
            {
                if (e.KeyChar.Equals('-'))
                {
                    e.Handled = true;
                }
            }
            // Whenever the text contains '.', only another '.' is blocked here; the length rule
            // below applies only when the text has neither '.' nor '-'.
            if (textBox.Text.Contains(".") && (!char.IsControl(e.KeyChar)))
            {
                if (e.KeyChar.Equals('.'))
                {
                    e.Handled = true;
                }
            }
            else if (textBox.Text.Contains("-") && (!char.IsControl(e.KeyChar)))
            {
                if (e.KeyChar.Equals('-'))
                {
                    e.Handled = true;
                }
            }
            else if (textBox.Text.Length > 6 && (!char.IsControl(e.KeyChar)))
            {
                if (!e.KeyChar.Equals('.'))
                    e.Handled = true;
            }
        }

        /// <summary>
        /// Cuts typed decimals back to two places after each key, for example "12.345" becomes
        /// "12.34", and moves the caret to the end.
        /// </summary>
        private void OnPrice_KeyUp(object sender, KeyEventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            if (textBox.Text.Contains("."))
            {
                String[] strValues = textBox.Text.Split('.');
                if (strValues[1].Length > 2)
                {
                    textBox.Text = strValues[0] + "." + strValues[1].Remove(2);
                    textBox.SelectionStart = textBox.Text.Length;
                }
            }

        }
        /// <summary>
        /// On Key Up Activates when Price Text box focus 
        /// Up Key to Increase the price on FOSpreadOrder
        /// Down Key to decrease the Price on FOSpreadOrder
        /// </summary>  
        private void OnPrice_KeyDown(object sender, KeyEventArgs e)
        {
            // Arrow keys step the leg-1 price by the current tick size; an empty text or a lone
            // '.' or '-' is ignored.
            TextBox textBox = (TextBox)sender;
            try
            {
                if (!textBox.Text.Equals("") && !textBox.Text.Equals(".") && !textBox.Text.Equals("-"))
                {
                    // Refreshes TICK_SIZE for the current leg-1 contract before each step.
                    LoadTickSize();
                    double result = 0;
                    double.TryParse(textBox.Text.ToString(), out result);

                    if (e.KeyCode == Keys.Up)
                    {
                        // Up stops below 9999999.99; for example "100.00" with a tick of 0.05
                        // becomes "100.05".
                        if (result < 9999999.99)
                        {
                            result = result + TICK_SIZE;
                            textBox.Text = result.ToString("0.00");
                            textBox.SelectionStart = textBox.TextLength;
                            e.Handled = true;
                        }
                    }
                    else if (e.KeyCode == Keys.Down)
                    {
                        // Down has no lower bound, so the price can go negative, and unlike Up the
                        // key is not marked handled.
                        result = result - TICK_SIZE;
                        textBox.Text = result.ToString("0.00");
                        textBox.SelectionStart = textBox.TextLength;
                    }
                }
            }
            catch (FormatException)
            {
                MessageBox.Show(MdiTrading.resources.GetString("message178"), MdiTrading.resources.GetString("message177"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                textBox.Focus();
            }
        }
        /// <summary>
        /// To handle Price Text Box on first it will focus and press leave the process completed 
        /// </summary>
        private void txtPrice_Leave(object sender, EventArgs e)
        {
            // Normalises the price on leaving: "12.5" becomes "12.50", and empty text becomes
            // "0.00".
            TextBox textBox = (TextBox)sender;
            try
            {
                if (!textBox.Text.Equals(""))
                {
                    double result = Double.Parse(textBox.Text.ToString().Trim());
                    textBox.Text = result.ToString("0.00");
                }
                else
                {
                    textBox.Text = "0.00";
                }
            }
            catch (FormatException)
            {
                // Text such as a lone "-" or "." fails Double.Parse, so the error is shown and
                // focus returns to the box.
                MessageBox.Show(MdiTrading.resources.GetString("message178"), MdiTrading.resources.GetString("message177"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                textBox.Focus();
            }
        }

        /// <summary>
        /// Quantity boxes accept only digits and control keys such as Backspace.
        /// </summary>
        private void CheckQtyvalue(object sender, KeyPressEventArgs e)
        {
            TextBox textBox = (TextBox)sender;

            if (!(char.IsDigit(e.KeyChar)) && (!char.IsControl(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// LoadTickSize is to Load the new tick size of selected symbol from the CommonDBOperations class variables.
        /// </summary>
        private void LoadTickSize()
        {
            // Tick size is looked up from all leg-1 selections, including strike and option type.
            SelectedSymbol p_Symbol = new SelectedSymbol();
            p_Symbol.strExchange = Exchange;
            p_Symbol.strSymbol = cmbSymbolLeg1.Text;
            p_Symbol.strInstType = cmbInsttypeLeg1.Text;
            p_Symbol.strExpDate = cmbDateLeg1.Text;
            p_Symbol.strStrike = cmbStrikeLeg1.Text;
            p_Symbol.strOptType = cmbOptTypeLeg1.Text;

            TICK_SIZE = this.a_ExgHelper.GetTickSize(p_Symbol);

        }
        /// <summary>
        /// To set upper case  no letters allow in symbol text box
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbSymbol_TextChanged(object sender, EventArgs e)
        {
            // Upper-cases typed symbol text while keeping the caret where it was.
            ComboBox cmb = (ComboBox)sender;
            int sindex = cmb.SelectionStart;
            cmb.Text = cmb.Text.ToUpper();
            cmb.SelectionStart = sindex;
        }

        /// <summary>
        /// Runs on a user's instrument change: clears the whole leg-1 cascade, offers CE and PE for
        /// OPT types, then reloads the symbols, which cascades into dates.
        /// </summary>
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
                LoadSymbol();
                this.cmbOptTypeLeg1.SelectedIndex = -1;
            }
        }
        /// <summary>
        /// Leg-2 counterpart of the instrument commit handler.
        /// </summary>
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
                loadSymbolLeg2();
                this.cmbOptTypeLeg2.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// A new symbol clears dates and strikes and the option choice (but keeps its items), then
        /// reloads dates and updates the contract labels.
        /// </summary>
        private void cmbSymbolLeg1_SelectionChangeCommitted(object sender, EventArgs e)
        {
            cmbDateLeg1.SelectedIndex = -1;
            cmbDateLeg1.Items.Clear();
            cmbStrikeLeg1.SelectedIndex = -1;
            cmbStrikeLeg1.Items.Clear();
            cmbOptTypeLeg1.SelectedIndex = -1;
            if (cmbInsttypeLeg1.SelectedItem != null && cmbSymbolLeg1.SelectedItem != null)
            {
                LoadDates();
                this.SetOrderTitle(cmbSymbolLeg1.SelectedItem.ToString());
            }
            // The price is cleared, since it belonged to the previous symbol.
            txtPriceLeg1.Text = "";
        }
        /// <summary>
        /// Leg-2 counterpart; it leaves the contract labels unchanged.
        /// </summary>
        private void cmbSymbolLeg2_SelectionChangeCommitted(object sender, EventArgs e)
        {
            cmbDateLeg2.SelectedIndex = -1;
            cmbDateLeg2.Items.Clear();
            cmbStrikeLeg2.SelectedIndex = -1;
            cmbStrikeLeg2.Items.Clear();
            cmbOptTypeLeg2.SelectedIndex = -1;
            if (cmbInsttypeLeg2.SelectedItem != null && cmbSymbolLeg2.SelectedItem != null)
            {
                LoadDatesLeg2();
            }
            txtPriceLeg2.Text = "";
        }

        /// <summary>
        /// For a new expiry, OPT types load their strikes, and the lot size becomes the quantity,
        /// the label text and actQty.
        /// </summary>
        private void cmbDateLeg1_SelectionChangeCommitted(object sender, EventArgs e)
        {
            cmbStrikeLeg1.SelectedIndex = -1;
            cmbStrikeLeg1.Items.Clear();
            cmbOptTypeLeg1.SelectedIndex = -1;
            if (cmbInsttypeLeg1.SelectedItem != null && cmbSymbolLeg1.SelectedItem != null)
            {
                if (cmbInsttypeLeg1.SelectedItem.ToString().StartsWith("OPT"))
                {
                    LoadStrikePrice();
                }
                string sMarketLot = GetMarketLot();
                this.txtQtyLeg1.Text = sMarketLot;
                this.lblLotSizeDisplay.Text = "Lot size " + (String.IsNullOrEmpty(sMarketLot) ? "" : sMarketLot);
                Int64.TryParse(sMarketLot, out actQty);
            }
            txtPriceLeg1.Text = "";
        }

        /// <summary>
        /// Leg-2 counterpart; GetMarketLot reads the leg-1 combos, so actQty is still taken from
        /// leg 1.
        /// </summary>
        private void cmbDateLeg2_SelectionChangeCommitted(object sender, EventArgs e)
        {
            cmbStrikeLeg2.SelectedIndex = -1;
            cmbStrikeLeg2.Items.Clear();
            cmbOptTypeLeg2.SelectedIndex = -1;
            if (cmbInsttypeLeg2.SelectedItem != null && cmbSymbolLeg2.SelectedItem != null)
            {
                if (cmbInsttypeLeg2.SelectedItem.ToString().StartsWith("OPT"))
                {
                    LoadStrikePriceLeg2();
                }
                string sMarketLot = GetMarketLot();
                this.txtQtyLeg2.Text = sMarketLot;
                Int64.TryParse(sMarketLot, out actQty);
            }
            txtPriceLeg2.Text = "";
        }

        /// <summary>
        /// Any key except Escape and Enter opens the list; Enter selects the first item that starts
        /// with the typed text, or clears the selection if none does.
        /// </summary>
        private void cmbSymbol_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Escape && e.KeyCode != Keys.Return && ((ComboBox)sender).Items.Count > 0 && !((ComboBox)sender).DroppedDown)
            {
                ((ComboBox)sender).DroppedDown = true;
            }
            if (e.KeyCode == Keys.Return)
            {
                ((ComboBox)sender).SelectedIndex = ((ComboBox)sender).FindString(((ComboBox)sender).Text);
            }
        }
        /// <summary>
        /// Any key except Escape opens the date list.
        /// </summary>
        private void cmbDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Escape && ((ComboBox)sender).Items.Count > 0 && !((ComboBox)sender).DroppedDown)
            {
                ((ComboBox)sender).DroppedDown = true;
            }
        }

        /// <summary>
        /// Any key except Escape and Enter opens the strike list.
        /// </summary>
        private void cmbStrike_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Escape && ((ComboBox)sender).Items.Count > 0 && !((ComboBox)sender).DroppedDown && e.KeyCode != Keys.Return)
            {
                ((ComboBox)sender).DroppedDown = true;
            }
        }

        /// <summary>
        /// Routes programmatic selections, such as LoadSymbol picking index 0, through the commit
        /// logic, skipping empty items.
        /// </summary>
        private void cmbSymbolLeg1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbSymbolLeg1.SelectedItem != null && !cmbSymbolLeg1.SelectedItem.Equals(""))
            {
                this.cmbSymbolLeg1_SelectionChangeCommitted(sender, e);
            }
        }

        /// <summary>
        /// Leg-2 counterpart of the symbol index handler.
        /// </summary>
        private void cmbSymbolLeg2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbSymbolLeg2.SelectedItem != null && !cmbSymbolLeg2.SelectedItem.Equals(""))
            {
                this.cmbSymbolLeg2_SelectionChangeCommitted(sender, e);
            }
        }

        /// <summary>
        /// Any key except Escape and Enter opens the instrument list.
        /// </summary>
        private void cmbInstType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Escape && ((ComboBox)sender).Items.Count > 0 && !((ComboBox)sender).DroppedDown && e.KeyCode != Keys.Return)
            {
                ((ComboBox)sender).DroppedDown = true;
            }
        }
        /// <summary>
        ///  to update instrument type combo value ie OPT and FUT
        /// </summary>
        private void cmbInstTypeLeg1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // OPT types rebuild CE and PE and reload symbols, dates and strikes; LoadSymbol
            // already cascades into LoadDates, so dates load twice. FUT types clear strike and
            // option type. Any other type only clears the price.
            if (cmbInsttypeLeg1.SelectedItem != null)
            {
                if (cmbInsttypeLeg1.SelectedItem.ToString().StartsWith("OPT"))
                {
                    this.cmbOptTypeLeg1.SelectedIndex = -1;
                    this.cmbOptTypeLeg1.Items.Clear();
                    this.cmbOptTypeLeg1.Items.Add("CE");
                    this.cmbOptTypeLeg1.Items.Add("PE");

                    LoadSymbol();
                    LoadDates();
                    LoadStrikePrice();
                    this.cmbOptTypeLeg1.SelectedIndex = -1;
                }
                else if (cmbInsttypeLeg1.SelectedItem.ToString().StartsWith("FUT"))
                {
                    cmbStrikeLeg1.Items.Clear();
                    this.cmbStrikeLeg1.Text = "";
                    cmbOptTypeLeg1.Items.Clear();
                    this.cmbOptTypeLeg1.Text = "";
                    LoadSymbol();
                    LoadDates();
                }
                txtPriceLeg1.Text = "";
            }

        }
        /// <summary>
        /// Leg-2 counterpart of the instrument index handler.
        /// </summary>
        private void cmbInstTypeLeg2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbInsttypeLeg2.SelectedItem != null)
            {
                if (cmbInsttypeLeg2.SelectedItem.ToString().StartsWith("OPT"))
                {
                    this.cmbOptTypeLeg2.SelectedIndex = -1;
                    this.cmbOptTypeLeg2.Items.Clear();
                    this.cmbOptTypeLeg2.Items.Add("CE");
                    this.cmbOptTypeLeg2.Items.Add("PE");

                    loadSymbolLeg2();
                    LoadDatesLeg2();
                    LoadStrikePriceLeg2();
                    this.cmbOptTypeLeg2.SelectedIndex = -1;
                }
                else if (cmbInsttypeLeg2.SelectedItem.ToString().StartsWith("FUT"))
                {
                    cmbStrikeLeg2.Items.Clear();
                    this.cmbStrikeLeg2.Text = "";
                    cmbOptTypeLeg2.Items.Clear();
                    this.cmbOptTypeLeg2.Text = "";
                    loadSymbolLeg2();
                    LoadDatesLeg2();
                }
                txtPriceLeg2.Text = "";
            }

        }
        /// <summary>
        /// A real leg-1 date rebuilds the leg-2 expiry list and runs the commit logic; futures then
        /// resubscribe to the new contract.
        /// </summary>
        private void cmbDateLeg1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbDateLeg1.SelectedItem != null && !cmbDateLeg1.SelectedItem.Equals(""))
            {
                LoadDatesforleg2();
                this.cmbDateLeg1_SelectionChangeCommitted(sender, e);
            }

            if (cmbInsttypeLeg1.SelectedItem.ToString().StartsWith("FUT"))
            {
                Stopsubscribe();
                StartSubscribe();
            }
        }
        /// <summary>
        /// Builds leg 2's expiries from leg 1's list, clearing the list whenever leg 1's chosen
        /// date is met, so only later dates remain. For dates A, B, C: choosing A gives B and C,
        /// choosing B gives C, and choosing C gives an empty list. It needs a selected leg-1 date.
        /// </summary>
        public void LoadDatesforleg2()
        {
            this.cmbDateLeg2.Items.Clear();
            ExchangeHelper pg2ExchHelper = null;
            if (cmbInsttypeLeg1.SelectedItem != null && cmbSymbolLeg1.SelectedItem != null)
            {
                String date = cmbDateLeg1.SelectedItem.ToString();
                if (MdiTrading.CurrentExchanges.ContainsKey(Exchange))
                {
                    pg2ExchHelper = MdiTrading.CurrentExchanges[Exchange];
                }
                pg2ExchHelper.GetDates(this.cmbSymbolLeg1.SelectedItem.ToString(), cmbInsttypeLeg1.SelectedItem.ToString(),ref  a_DateList);
                foreach (string dates in a_DateList)
                {
                    if (date.Equals(dates))
                    { cmbDateLeg2.Items.Clear(); }
                    else
                    {
                        this.cmbDateLeg2.Items.Add(dates); }
                }

                // Selecting the first remaining date raises the leg-2 date handler.
                if (this.cmbDateLeg2.Items.Count > 0)
                    this.cmbDateLeg2.SelectedIndex = 0;
            }
           
        }
        /// <summary>
        /// Fills leg 1's dates without selecting one, so FillOrder can select the record's expiry
        /// itself.
        /// </summary>
        public void LoadDatesforleg1()
        {
            this.cmbDateLeg1.Items.Clear();
            ExchangeHelper pg2ExchHelper = null;
            if (cmbInsttypeLeg1.SelectedItem != null && cmbSymbolLeg1.SelectedItem != null)
            {
                if (MdiTrading.CurrentExchanges.ContainsKey(Exchange))
                {
                    pg2ExchHelper = MdiTrading.CurrentExchanges[Exchange];
                }
                pg2ExchHelper.GetDates(this.cmbSymbolLeg1.SelectedItem.ToString(), cmbInsttypeLeg1.SelectedItem.ToString(), ref a_DateList);
                foreach (string date in a_DateList)
                {
                    this.cmbDateLeg1.Items.Add(date);
                }
            }
       }
        /// <summary>
        /// Leg-2 counterpart; it also resubscribes for futures, although StartSubscribe always uses
        /// the leg-1 selections.
        /// </summary>
        private void cmbDateLeg2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbDateLeg2.SelectedItem != null && !cmbDateLeg2.SelectedItem.Equals(""))
            {
                this.cmbDateLeg2_SelectionChangeCommitted(sender, e);
            }

            if (cmbInsttypeLeg2.SelectedItem != null && cmbInsttypeLeg2.SelectedItem.ToString().StartsWith("FUT"))
            {
                Stopsubscribe();
                StartSubscribe();
            }
        }

        /// <summary>
        /// A new option type clears the price and, for OPT types, resubscribes to the changed
        /// contract.
        /// </summary>
        private void cmbOptTypeLeg1_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtPriceLeg1.Text = "";
            if (cmbInsttypeLeg1.SelectedItem.ToString().StartsWith("OPT"))
            {
                Stopsubscribe();
                StartSubscribe();
            }

        }
        /// <summary>
        /// Leg-2 counterpart; the resubscription still follows the leg-1 selections.
        /// </summary>
        private void cmbOptTypeLeg2_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtPriceLeg2.Text = "";
            if (cmbInsttypeLeg2.SelectedItem.ToString().StartsWith("OPT"))
            {
                Stopsubscribe();
                StartSubscribe();
            }

        }
        /// <summary>
        /// A new strike resubscribes for OPT types.
        /// </summary>
        private void cmbStrikeLeg1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbInsttypeLeg1.SelectedItem.ToString().StartsWith("OPT"))
            {
                Stopsubscribe();
                StartSubscribe();
            }

        }
        /// <summary>
        /// Leg-2 counterpart of the strike handler.
        /// </summary>
        private void cmbStrikeLeg2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbInsttypeLeg2.SelectedItem.ToString().StartsWith("OPT"))
            {
                Stopsubscribe();
                StartSubscribe();
            }

        }
        /// <summary>
        /// Window-close requests never close the form directly; they are cancelled and take the
        /// Close-button path, which leaves closing to the MDI parent.
        /// </summary>
        private void FOSpreadOrder_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = true;

            btnClose_Click(null, null);
        }
        /// <summary>
        /// to handle Symbol index changed event 
        /// </summary>
        private void cmbSymbol_KeyPress(object sender, KeyPressEventArgs e)
        {
            // '+' and '-' cannot be typed into symbol combos.
            ComboBox cmbSymbol = (ComboBox)sender;
            if (e.KeyChar.Equals('+') || e.KeyChar.Equals('-'))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Places the caret just after the dealer-location prefix; for example a prefix of "AB"
        /// puts it at position 2.
        /// </summary>
        private void txtClientId_Enter(object sender, EventArgs e)
        {
            txtClientIdLeg1.Select(DealerLoc.Length, 0); 
        }

        /// <summary>
        /// Selecting all lets the first keystroke replace the quantity.
        /// </summary>
        private void setQtyLotFocus()
        {
            txtQtyLeg1.Focus();
            txtQtyLeg1.SelectAll();
        }

        /// <summary>
        /// To handle Client Id Leave Event to Set Client information
        /// </summary>
        private void txtClientId_Leave(object sender, EventArgs e)
        {
            // When trade names are enabled, the client's trade name appears in the title, padded
            // after " SPREAD" to 90 characters.
            if (!txtClientIdLeg1.Text.Trim().Equals("") && ClientDetails.ClientDtl != null && MdiTrading.showNameInOrdWindow)
            {
                TradeCodes gettradeCode = new TradeCodes();
                TradeName = gettradeCode.GetTradeName(txtClientIdLeg1.Text.Trim());
                this.Text = Exchange + " SPREAD".PadRight(90) + TradeName;
            }
        }

        /// <summary>
        /// To start Symbol Subscribing
        /// </summary>
        public void StartSubscribe()
        {
            // Subscribes to the leg-1 contract: builds a CiRecord from the combo texts, resolves
            // its RIC, loads the watch fields, registers this form for updates, and subscribes by
            // RIC. Any failure is only logged, and subscribe stays false.
            try
            {
                RecCiRecord = new CiRecord();
                recUpd = new RecordUpdater();
                RecCiRecord.p_Exchange = Exchange;
                this.subscribe = false;
                RecCiRecord.p_expDate = cmbDateLeg1.Text;
                RecCiRecord.p_instType = cmbInsttypeLeg1.Text;
                RecCiRecord.p_strName = cmbSymbolLeg1.Text;
                RecCiRecord.p_strikePrice = cmbStrikeLeg1.Text;
                RecCiRecord.p_optType = cmbOptTypeLeg1.Text;
                // Refreshes a_ExgHelper from the record's exchange; an unregistered exchange
                // throws and is logged.
                a_ExgHelper = MdiTrading.CurrentExchanges[RecCiRecord.p_Exchange];
                a_ExgHelper.GetRIC(ref RecCiRecord, "FD");
                RecCiRecord.LoadFIDs(MdiTrading.WatchFid);
                RecCiRecord.setVenueDisplayFormat = a_ExgHelper.SetGetPrecision;
                RecCiRecord.SetFieldDisplayFormat();
                RecCiRecord.SetDisplayForm(this);
                this.recUpd.ListenSubject = RecCiRecord.p_RIC;
                this.recUpd.RemoveSubject = RecCiRecord.p_RIC;
                this.recUpd.SetDisplayRecord(ref RecCiRecord);
                this.recUpd.Subscribe();
                this.subscribe = true;
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, ex.ToString());
            }
        }

        /// <summary>
        /// Updates can arrive off the UI thread, so they are queued to it with BeginInvoke;
        /// disposed forms are skipped, and errors such as a missing window handle are logged.
        /// </summary>
        public override void UpdateWatch(CiRecord rec)
        {
            try
            {
                if (!this.IsDisposed)
                {
                    DoUpdateDelegate DOLTP = new DoUpdateDelegate(DoUpdate);
                    this.BeginInvoke(DOLTP,new object[]{rec});
                }
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Order form data updation error");
            }

        }

        /// <summary>
        /// to update subscribe data
        /// </summary>
        public void DoUpdate(CiRecord a_rec)
        {
            // Keeps only the last traded price; a missing LAST field throws and is logged, and
            // unparsable data leaves 0.
            try
            {
                double.TryParse(a_rec.GetFieldByFid((int)EFieldIDS.LAST).p_Data.ToString(), out this.lastTradePrice);
            }
            catch (Exception e)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Update Data : " + e.ToString());
            }
        }
        delegate void DoUpdateDelegate(CiRecord a_rec);

        /// <summary>
        /// to Stop Symbol Subscribing
        /// </summary>
        public void Stopsubscribe()
        {
            // Unsubscribes only a completed subscription and resets the last price; the record's
            // content is cleared whether or not the subscription completed.
            if (this.recUpd != null)
            {
                if (this.subscribe)
                {
                    this.recUpd.UnSubscribe();
                    this.lastTradePrice = 0;
                }
                if (RecCiRecord != null)
                {
                    RecCiRecord.ResetContent();
                }
            }
        }

        /// <summary>
        /// Attached to the quantity box: Up and Down move the quantity by whole lots. With a lot of
        /// 10 and LotZize "3" the base is 30, Up gives 40 and "4", and Down gives 20 and "2"; Down
        /// at one lot does nothing.
        /// </summary>
        private void txtLot_KeyDown(object sender, KeyEventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            Int64 int1 = 0;
            Int64.TryParse(this.txtQtyLeg1.Text.ToString(), out int1);
            Int64 int2 = 0;
            Int64.TryParse(LotZize, out int2);
            try
            {
                if (!textBox.Text.Equals("") && int2 > 0)
                {
                    int1 = actQty * int2;
                    if (e.KeyCode == Keys.Up)
                    {
                        int1 = int1 + actQty;
                        int2 = int2 + 1;
                        this.txtQtyLeg1.Text = int1.ToString();
                        LotZize = int2.ToString();
                        textBox.SelectionStart = textBox.TextLength;
                        e.Handled = true;
                    }
                    else if (e.KeyCode == Keys.Down)
                    {
                        if (int2 > 1)
                        {
                            int1 = int1 - actQty;
                            int2 = int2 - 1;
                            this.txtQtyLeg1.Text = int1.ToString();
                            LotZize = int2.ToString();
                            textBox.SelectionStart = textBox.TextLength;
                        }
                    }
                }
            }
            catch (FormatException)
            {
                MessageBox.Show(MdiTrading.resources.GetString("message178"), MdiTrading.resources.GetString("message177"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                textBox.Focus();
            }
        }

        /// <summary>
        /// Leg-2 quantity, price and client code always mirror leg 1 through these three handlers.
        /// </summary>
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
            // When trade names are enabled, the title is updated on every keystroke in the client
            // code.
            if (!txtClientIdLeg1.Text.Trim().Equals("") && ClientDetails.ClientDtl != null && MdiTrading.showNameInOrdWindow)
            {
                TradeCodes gettradeCode = new TradeCodes();
                TradeName = gettradeCode.GetTradeName(txtClientIdLeg1.Text.Trim());
                this.Text = Exchange + " SPREAD".PadRight(90) + TradeName;
            }
        }
 
        private void cmbTimeCond_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// to handle qty text box data
        /// </summary>
        public bool txtQtyLeave()
        {
            // Valid only when the quantity is a whole multiple of a positive lot size: with a lot
            // of 25, 75 sets the lot box to 3 and returns true, while 80 returns false. An empty
            // quantity parses as 0 and passes with 0 lots.
            Int64 xI1 = 0;
            Int64.TryParse(txtQtyLeg1.Text.ToString().Trim(), out xI1);

            if (actQty > 0 && xI1 % actQty == 0)
            {
                txtLotLeg1.Text = (xI1 / actQty).ToString();
                return true;
            }
            return false;
        }

        private void txtQtyLeg1_Leave(object sender, EventArgs e)
        {
            bool b_Valid = txtQtyLeave();
            // An invalid quantity shows a warning and is cleared, which also clears leg 2 through
            // the mirror handler.
            if (!b_Valid)
            {
                MessageBox.Show(MdiTrading.resources.GetString("msgQtyLot"), MdiTrading.resources.GetString("msgCaptionMsgQtyLot"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtQtyLeg1.Text = "";
            }
        }

        /// <summary>
        /// Turns a lot count into a quantity, for example 4 lots of 25 gives 100; unparsable lot
        /// text gives 0. Any exception is swallowed.
        /// </summary>
        private void txtLotLeg1_Leave(object sender, EventArgs e)
        {
            try
            {
                Int64 int1 = 0; Int64 qty = 0;
                Int64.TryParse(txtLotLeg1.Text.ToString().Trim(), out int1);
                Int64.TryParse(txtQtyLeg1.Text.ToString().Trim(), out qty);
                txtQtyLeg1.Text = (actQty * int1).ToString();
                txtQtyLeg2.Text = txtQtyLeg1.Text;
            }
            catch
            {
            }
        }
    }
}
