/*
 * Runs an order-entry window for NSEFO futures and options. Cascading combo boxes are filled
 * through the exchange's ExchangeHelper: instrument type loads symbols, symbol loads expiry dates,
 * and the date loads strikes for option types plus the lot size kept in actQty. The quantity and
 * lot handlers use actQty to keep the quantity a whole number of lots. The FillOrder overloads
 * prefill the form from a market row for a new order, or from an existing OrderInfo for a modify
 * or batch edit. SubmitOrder calls ValidateOrder, which checks the fields in a fixed order and
 * then fills the OrderInfo, and sends the result through OnlineClientOrd. Closing is cancelled and
 * routed through btnClose_Click to the MDI parent, and window position and font style are stored
 * through SaveAndRestore3.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using OMSMessagingAPI;
using OMSMessagingAPI.Messages;
using System.Data;
using Trading;
using C1.Win.C1FlexGrid;
using OnlineClientReports;
using System.Drawing;

namespace OnlineClientReports
{
    public partial class OnlineOrderNSEFO : Form
    {
        #region decl

        /// <summary>
        /// The NSEFO helper from MdiTrading.CurrentExchanges, set in the constructor only when that
        /// key exists. Every symbol, date, strike, lot-size, tick-size and scrip-code lookup below
        /// calls through it without a null check, so those lookups assume NSEFO was loaded.
        /// </summary>
        ExchangeHelper a_ExgHelper;
        /// <summary>
        /// Filled by reference by GetSymbolList in LoadSymbol, then copied into cmbSymbol; the same
        /// list object is reused on every reload.
        /// </summary>
        public List<string> a_SymList;
        /// <summary>
        /// Filled by reference by GetDates in LoadDates.
        /// </summary>
        public List<string> a_DateList;
        /// <summary>
        /// Filled by reference by GetStrikes in LoadStrikePrice as strings, which are converted to
        /// doubles and sorted before display.
        /// </summary>
        public List<string> a_strikeList;
        Dictionary<string, string> m_ProductType;
        /// <summary>
        /// Maps the price-condition codes LMT, MKT and STL to their localized text. It is bound to
        /// cmbPriceCond with Key as ValueMember, so SelectedValue yields the code while the user
        /// sees the text.
        /// </summary>
        Dictionary<string, string> m_PriceCond;
        /// <summary>
        /// Background colour picked by ColorChange from the selected side, Navy for buy and
        /// IndianRed for sell.
        /// </summary>
        Color Froecolorlabels;
        /// <summary>
        /// The order being built. SubmitOrder and btnSave_Click replace it with a new OrderInfo
        /// before validation; the modify path first sets it to the order passed in.
        /// </summary>
        OrderInfo m_OrdInfo;
        /// <summary>
        /// The order as it was passed to the modify/batch FillOrder. Its AppType is copied into a
        /// modify request, and on a batch close it is saved back unchanged.
        /// </summary>
        OrderInfo m_ModifyOrdInfo;
        /// <summary>
        /// Executed quantity of the order being modified; SubmitOrder copies it into the modify
        /// request.
        /// </summary>
        double n_ExecQty;
        OMSWrapper m_Order;
        Symbol m_OrdSymbol;
        /// <summary>
        /// Step size for the Up/Down arrows in the price boxes. It starts at 0.01, and
        /// OnPrice_KeyDown refreshes it from the selected contract on each key.
        /// </summary>
        double TICK_SIZE = 0.01;
        MdiTrading m_frmMdi;
        CustomInfo pCustomInfo;
        OrderFactory m_ordFactory = null;
        /// <summary>
        /// Sends new and modified orders; a return code of 0 is treated as success by SubmitOrder.
        /// </summary>
        public OnlineClientOrd m_OnlineOrd = null;
        /// <summary>
        /// Transaction id of the order being modified; copied into the modify request so it targets
        /// the same order.
        /// </summary>
        long m_TrandId;
        /// <summary>
        /// True while editing an existing order. SetControls then locks the side and the contract
        /// selectors, and SubmitOrder sends a modify instead of a new order.
        /// </summary>
        bool m_ModifyOrder;
        /// <summary>
        /// True when the order came from a batch. btnClose_Click then saves the original back; it
        /// is cleared after a successful submit or save so that original is not saved again.
        /// </summary>
        bool b_BatchOrder;
        /// <summary>
        /// Lot size of the current contract, parsed from the market-lot string; 0 when the string
        /// is empty or not a number. Quantity is lots times actQty, and lots are only derived while
        /// it is positive.
        /// </summary>
        Int64 actQty;
        /// <summary>
        /// Enables the check in qtyLeave. Escape clears it before closing so leaving the quantity
        /// box does not raise the lot warning; ClearAll, FillOrder and ValidateOrder set it again.
        /// </summary>
        private bool b_QtyLeave;
        private SaveAndRestore3 saveNrestre;
        /// <summary>
        /// Saved X position as text, filled by LoadFormPosition; left null when nothing was stored,
        /// in which case the designer location is kept.
        /// </summary>
        string FormXPos;
        string FormYPos;
        /// <summary>
        /// Static, so the last position is shared by every instance. The constructor resets it to
        /// 12, 469; load and the menu handlers update it from the window's current location.
        /// </summary>
        public static int xPos, yPos;
        /// <summary>
        /// Dealer location code for non-client users. It prefills the client id box,
        /// txtClientId_Enter puts the caret after it, and Return with only this text in the box
        /// focuses the client id instead of submitting.
        /// </summary>
        string DealerLoc = "";
        /// <summary>
        /// Scrip code of the market row passed to FillOrder; ValidateOrder looks the scrip code up
        /// again from the selected contract.
        /// </summary>
        string strScripCode = "";

        #endregion decl

        #region constructor
        public OnlineOrderNSEFO(MdiTrading frmMdi, OnlineClientOrd OnlineOrd)
        {
            // The designer builds the controls first, since every following step sets properties
            // on them.
            InitializeComponent();
            m_frmMdi = frmMdi;
            m_OnlineOrd = OnlineOrd;
            // Must run before cmbPriceCond.SelectedIndex = 0, because the combo has no items until
            // the dictionary is bound as its data source.
            GetPriceCond();
            this.cmbTimeCond.SelectedIndex = 0;
            this.cmbPriceCond.SelectedIndex = 0;
            this.cmbClientType.SelectedIndex = 0;
            m_ordFactory = new OrderFactory();
            saveNrestre = new SaveAndRestore3();
            xPos = 12;
            yPos = 469;
            // A client user's own code is fixed in the client id box; a dealer instead gets the
            // dealer location, which ClearAll and SetCustomerInfo later use as the default client
            // id.
            if (MdiTrading.UserDetails != null)
            {
                if (MdiTrading.UserDetails.m_bClient)
                {
                    this.txtClientId.Text = MdiTrading.UserDetails.m_UserCode.ToUpper();
                    this.txtClientId.Enabled = false;
                    this.txtClientId.BackColor = Color.White;
                }
                else
                {
                    this.DealerLoc = MdiTrading.m_ConnSettingsReader.GetDealerLocation();
                }
            }
            this.a_DateList = new List<string>();
            this.a_strikeList = new List<string>();
            this.a_SymList = new List<string>();
            // The Buy radio is checked in the designer, so this first call paints the form Navy
            // and puts focus on quantity or lot.
            ColorChange();
            // If NSEFO is not among the current exchanges the helper stays null, and the contract
            // lookups in this form then have nothing to call.
            if (MdiTrading.CurrentExchanges.ContainsKey("NSEFO"))
            {
                a_ExgHelper = MdiTrading.CurrentExchanges["NSEFO"];
            }
        }
        #endregion constructor

        #region other functions

        /// <summary>
        /// Clears symbols, dates and strikes together, so no date or strike from an earlier symbol
        /// survives, then refills symbols for the selected instrument type.
        /// </summary>
        public void LoadSymbol()
        {

            this.cmbSymbol.Items.Clear();
            this.cmbDate.Items.Clear();
            this.cmbStrike.Items.Clear();
            if (cmbInstType.SelectedItem != null)
            {
                // GetSymbolList overwrites a_SymList by reference; each symbol is then copied into
                // the combo.
                this.a_ExgHelper.GetSymbolList(this.cmbInstType.SelectedItem.ToString(), ref this.a_SymList);
                foreach (string strSym in this.a_SymList)
                {
                    this.cmbSymbol.Items.Add(strSym);
                }
            }
            // Selecting the first symbol raises cmbSymbol_SelectedIndexChanged, which reloads
            // dates, which in turn selects the first date and loads strikes and the lot size. A
            // single call therefore settles the whole chain; with no symbols the selection is
            // cleared instead.
            if (this.cmbSymbol.Items.Count > 0)
                this.cmbSymbol.SelectedIndex = 0;
            else
                this.cmbSymbol.SelectedIndex = -1;

        }

        /// <summary>
        /// Reloads expiry dates for the selected symbol and instrument type. It does nothing beyond
        /// clearing the list when either is unselected.
        /// </summary>
        public void LoadDates()
        {
            this.cmbDate.Items.Clear();
            if (cmbInstType.SelectedItem != null && cmbSymbol.SelectedItem != null)
            {
                a_ExgHelper.GetDates(cmbSymbol.SelectedItem.ToString(), cmbInstType.SelectedItem.ToString(), ref a_DateList);
                foreach (string strDate in this.a_DateList)
                {
                    cmbDate.Items.Add(strDate);
                }
                // Selecting the first date raises cmbDate_SelectedIndexChanged, which loads
                // strikes for option types and sets quantity to one lot.
                if (cmbDate.Items.Count > 0)
                    cmbDate.SelectedIndex = 0;
                else
                    cmbDate.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Enables the strike combo and refills it for the selected contract. It always ends with
        /// no strike selected, so the user must pick one; ValidateOrder rejects an empty strike
        /// while the combo is enabled.
        /// </summary>
        public void LoadStrikePrice()
        {

            cmbStrike.Enabled = true;
            cmbStrike.Items.Clear();
            List<double> strikePrice = new List<double>();
            // All three parents must be selected and the date must be non-empty; otherwise the
            // list stays empty but enabled.
            if (cmbInstType.SelectedItem != null && cmbSymbol.SelectedItem != null && cmbDate.SelectedItem != null && !cmbDate.SelectedItem.Equals(""))
            {
                strikePrice.Clear();

                a_ExgHelper.GetStrikes(cmbSymbol.SelectedItem.ToString(), cmbInstType.SelectedItem.ToString(), cmbDate.SelectedItem.ToString(), ref a_strikeList);
                foreach (string strStrike in a_strikeList)
                {
                    strikePrice.Add(Convert.ToDouble(strStrike));
                }
                strikePrice.Sort();
                foreach (double dStrike in strikePrice)
                {
                    double dValue = dStrike;
                    // Re-added through double.ToString, so the display is the number's shortest
                    // form, for example "900" rather than "900.00". SetOrdinfoData must supply the
                    // strike in the same form for it to match an item.
                    cmbStrike.Items.Add(dValue.ToString());
                }
            }
            cmbStrike.SelectedIndex = -1;
            cmbStrike.Text = "";
        }
        #endregion other functions

        /// <summary>
        /// Colours the form by side: Navy when Buy is checked, otherwise IndianRed. Focus moves to
        /// quantity or lot first, and layout is suspended while the colour changes.
        /// </summary>
        private void ColorChange()
        {
            setQtyLotFocus();
            this.SuspendLayout();

             if (rdbtnBuy.Checked == true)
             {
                 Froecolorlabels = Color.Navy;
             }
            else
            {
                 Froecolorlabels = Color.IndianRed;
            }
            this.BackColor = Froecolorlabels;
            this.ResumeLayout();
        }


        private void LoadLabelColor()
        {
        }

        /// <summary>
        /// Switching side raises CheckedChanged on both radios, so ColorChange runs twice; each
        /// call reads rdbtnBuy at that moment, so the final colour matches the final side.
        /// </summary>
        private void rdbtnBuy_CheckedChanged(object sender, EventArgs e)
        {
            ColorChange();
        }

        private void rdbtnSell_CheckedChanged(object sender, EventArgs e)
        {
            ColorChange();
        }

        /// <summary>
        /// KeyPreview is on, so the form sees Return and Escape before the focused control.
        /// </summary>
        private void OrderNSEFO_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode == Keys.Return)
            {
                // A partly typed symbol is first resolved to its list item, so ValidateOrder's
                // check that the selected item equals the text can pass.
                selectSymbol();
                if(MdiTrading.UserDetails!=null)
                {
                    if(MdiTrading.UserDetails.m_bClient)
                    {
                        SubmitOrder();
                    }
                    else
                    {
                        // For dealers, a client id still equal to the dealer location means no
                        // client was entered, so focus goes to the client box instead of
                        // submitting.
                        if(txtClientId.Text.Equals(DealerLoc))
                        {
                            txtClientId.Focus();
                        }
                        else
                        {
                            SubmitOrder();
                        }
                    }
                }
            }
            if(e.KeyCode == Keys.Escape)
            {
                // Cleared first so the quantity-leave check does not pop a warning while the form
                // is closing.
                b_QtyLeave = false;
                btnClose_Click(null, null);
            }
        }

        /// <summary>
        /// Resets the per-order inputs while keeping the selected contract and side. Dealers get
        /// their client id reset to the customer info or the dealer location and focus on the
        /// symbol; clients keep their fixed id and get focus on quantity or lot. It reads
        /// MdiTrading.UserDetails without a null check.
        /// </summary>
        public void ClearAll()
        {
            cmbClientType.SelectedIndex = 0;
            cmbTimeCond.SelectedIndex = 0;
            chkIOC.Checked = false;
            txtPartiID.Text = "";
            txtPrice.Text = "";
            txtQty.Text = "";
            txtLot.Text = "";
            txtRemarks.Text = "";
            txtTriggerPrice.Text = "";
            if (!MdiTrading.UserDetails.m_bClient)
            {
                txtClientId.Text = "";
                SetCustomerInfo();
                 cmbSymbol.Focus();
            }
            else
            {
                SetCustomerInfo();
                setQtyLotFocus();
            }
            // Set last so the quantity-leave check is active again for the next order.
            b_QtyLeave = true;
        }

        /// <summary>
        /// The radios share the group box, so checking one unchecks the other, and CheckedChanged
        /// recolours the form.
        /// </summary>
        public void SetBuySell(bool m_bBuy)
        {
            if (m_bBuy)
            {
                rdbtnBuy.Checked = true;
            }
            else
            {
                rdbtnSell.Checked = true;
            }
        }

        /// <summary>
        /// Client users keep their own fixed code. A dealer gets the customer's code and order type
        /// when customer info is present, and otherwise the dealer location.
        /// </summary>
        public void SetCustomerInfo()
        {
            if (MdiTrading.UserDetails.m_bClient)
            {
                return;
            }
            if (this.pCustomInfo != null)
            {
                this.txtClientId.Text = this.pCustomInfo.clientCode.ToString().ToUpper();
                // The order type is upper-cased so it can match the LMT, MKT and STL keys used as
                // the combo's ValueMember.
                this.cmbPriceCond.SelectedValue = this.pCustomInfo.orderType.ToUpper();
            }
            else
            {
                this.txtClientId.Text = DealerLoc;
            }
        }

        /// <summary>
        /// Looks up the lot size from the combo texts. The date-commit handler uses it, since only
        /// the combo selection is known there.
        /// </summary>
        private String GetMarketLot()
        {
            SelectedSymbol Symbol = new SelectedSymbol();
            Symbol.strExchange = "NSEFO";
            Symbol.strSymbol = cmbSymbol.Text;
            Symbol.strInstType = cmbInstType.Text;
            Symbol.strExpDate = cmbDate.Text;            
            return a_ExgHelper.GetFOLotSize(Symbol); 
        }

        /// <summary>
        /// Looks up the lot size straight from a market record, without depending on the combo
        /// texts.
        /// </summary>
        private String GetMarketLot(CiRecord a_CiRec)
        {
            return a_ExgHelper.GetFOLotSize(a_CiRec);
        }

        /// <summary>
        /// Prefills a new order from a market row. The order of steps matters: modify mode is
        /// switched off and the controls unlocked, the fields cleared, customer info and side
        /// applied, and only then the contract chosen. The lot size sets quantity to one lot; a
        /// contract with no positive lot size shows a warning and closes the form.
        /// </summary>
        public void FillOrder(bool m_bBuy, CiRecord pRec, CustomInfo pCustInfo)
        {
            b_QtyLeave = true;
            m_ModifyOrder = false;
            SetControls(m_ModifyOrder);
            ClearAll();
            pCustomInfo = pCustInfo;
            if (pCustInfo != null)
            {
                SetCustomerInfo();
            }
            SetBuySell(m_bBuy);

            this.cmbPriceCond.SelectedIndex = 0;
            if (pRec != null)
            {
                // Each SelectedItem assignment raises that combo's SelectedIndexChanged, which
                // reloads the next combo. Instrument type must therefore be set before symbol, and
                // symbol before date, or the item would not yet be in the list.
                cmbInstType.SelectedItem = pRec.p_instType;
                cmbSymbol.SelectedItem = pRec.p_strName;
                cmbDate.SelectedItem = pRec.p_expDate;
                // The strike and option-type combos are enabled only by the instrument-type
                // handler for types starting with OPT, so futures rows skip them.
                if (cmbStrike.Enabled)
                {
                    cmbStrike.SelectedItem = pRec.p_strikePrice;
                }
                if (cmbOptType.Enabled)
                {
                    cmbOptType.SelectedItem = pRec.p_optType;
                }
                // Buy and sell prefill the price from different fields of pRec, each formatted
                // with that field's own precision; a row without that field yet leaves it blank.
                if (m_bBuy && pRec.GetFieldByFid(9) != null)
                    this.txtPrice.Text = ((Double)pRec.GetFieldByFid(9).p_Data).ToString(pRec.GetFieldByFid(9).SetGetPrecision);
                else if (!m_bBuy && pRec.GetFieldByFid(7) != null)
                    this.txtPrice.Text = ((Double)pRec.GetFieldByFid(7).p_Data).ToString(pRec.GetFieldByFid(7).SetGetPrecision);

                strScripCode = pRec.p_strScripcode;
                // The lot size is read from the record itself. For example "50" gives quantity 50,
                // lot size 50 and 1 lot.
                String strMarketLot = GetMarketLot(pRec);
                this.txtQty.Text = strMarketLot;
                txtLotSize.Text = strMarketLot;
                // A lot string that does not parse leaves actQty at 0, which takes the
                // invalid-contract branch below.
                Int64.TryParse(strMarketLot, out actQty);
                if (actQty > 0)
                {
                    this.txtLot.Text = "1";
                }
                else
                {
                    // Pressing OK on the warning closes the form through btnClose_Click.
                    if (MessageBox.Show(MdiTrading.resources.GetString("msgInvalidContract"), MdiTrading.resources.GetString("InvalidContract"), MessageBoxButtons.OK, MessageBoxIcon.Warning).Equals(DialogResult.OK))
                    {
                        btnClose_Click(null, null);
                    }
                }
                setQtyLotFocus();
            }
        }

        /// <summary>
        /// Prefills the form to modify an existing order or edit a batch entry. It records the
        /// original order, its transaction id and executed quantity, and takes the side from the
        /// order's BUY/SELL text; any other text leaves it as sell.
        /// </summary>
        public void FillOrder(bool b_Modify, OrderInfo a_OrdInfo,bool b_BatchOrd)
        {
            ClearAll();
            this.Focus();
            b_QtyLeave = true;
            bool m_bBuy = false;
            m_ModifyOrder = b_Modify;
            b_BatchOrder = b_BatchOrd;
            m_OrdInfo = a_OrdInfo;
            m_TrandId = a_OrdInfo.SetGetTransID;
            m_ModifyOrdInfo = a_OrdInfo;
            n_ExecQty = (double)a_OrdInfo.SetGetExecQty;
            if (a_OrdInfo.SetGetBuy_sell.ToString().Equals("BUY"))
            {
                m_bBuy = true;
                // In modify mode the radios are hidden and this label shows the side instead.
                lblBuySell.Text = "BUY";
            }
            else if (a_OrdInfo.SetGetBuy_sell.ToString().Equals("SELL"))
            {
                m_bBuy = false;
                lblBuySell.Text = "SELL";
            }
            SetControls(m_ModifyOrder);
            SetBuySell(m_bBuy);
            // Setting the contract text inside SetOrdinfoData can select items and run the
            // instrument-type handler, which re-enables strike and option type for OPT types.
            SetOrdinfoData(m_bBuy, a_OrdInfo);
            if (m_ModifyOrder)
            {
                // Turns strike and option type off again so a modify keeps the contract fixed.
                cmbStrike.Enabled = false;
                cmbOptType.Enabled = false;
            }
            setQtyLotFocus();
        }

        /// <summary>
        /// Callers pass m_ModifyOrder, so b_ctrl and the field agree. In modify mode the side and
        /// contract are locked and only quantity, lots, price, time condition and price condition
        /// stay editable.
        /// </summary>
        private void SetControls(bool b_ctrl)
        {
            rdbtnBuy.Enabled = !b_ctrl;
            rdbtnSell.Enabled = !b_ctrl;
            rdbtnBuy.Visible = !m_ModifyOrder;
            rdbtnSell.Visible = !m_ModifyOrder;
            lblBuySell.Visible = m_ModifyOrder;
            // The client id is editable only for dealers entering a new order.
            txtClientId.Enabled = !(m_ModifyOrder || MdiTrading.UserDetails.m_bClient);
            cmbInstType.Enabled = !m_ModifyOrder;
            cmbSymbol.Enabled = !m_ModifyOrder;
            cmbDate.Enabled = !m_ModifyOrder;
            cmbStrike.Enabled = !m_ModifyOrder;
            cmbOptType.Enabled = !m_ModifyOrder;
            // For a new order the price-condition handler is called directly, so the price and
            // trigger boxes get the enabled states that match the current condition.
            if (m_ModifyOrder)
            {
                txtQty.Enabled = m_ModifyOrder;
                txtLot.Enabled = m_ModifyOrder;
                txtPrice.Enabled = m_ModifyOrder;
                cmbTimeCond.Enabled = m_ModifyOrder;
                cmbPriceCond.Enabled = m_ModifyOrder;
            }
            else
                cmbPriceCond_SelectedIndexChanged(null, null);
            // For a new order, strike and option type are enabled only for instrument types
            // starting with OPT; the early return keeps them on.
            if (cmbInstType.Text != null && !m_ModifyOrder)
            {
                if (cmbInstType.Text.StartsWith("OPT"))
                {
                    cmbStrike.Enabled = true;
                    cmbOptType.Enabled = true;
                    return;
                }
                cmbStrike.Enabled = false;
                cmbOptType.Enabled = false;
            }
        }

        /// <summary>
        /// Copies an existing order into the controls. The lot count is computed from the pending
        /// quantity and the current lot size both before and after the contract is set, because
        /// setting the contract text can reload the lot size and reset the quantity to one lot.
        /// </summary>
        private void SetOrdinfoData(bool m_buy, OrderInfo a_OrdInfo)
        {
            if (m_buy)
            {
                this.rdbtnBuy.Checked = true;
            }
            else
            {
                this.rdbtnSell.Checked = true;
            }
            // The price condition is matched by its code through SelectedValue; MKT then disables
            // the price box.
            this.cmbPriceCond.SelectedValue = a_OrdInfo.SetGetPrice_cond.ToString();
            if (cmbPriceCond.SelectedValue.ToString() == "MKT")
            {
                this.txtPrice.Enabled = false;
            }
            // The price is shown with two decimals, for example 101.5 becomes "101.50".
            txtPrice.Text = Double.Parse(a_OrdInfo.SetGetPrice.ToString()).ToString("0.00");
            // The pending quantity is used, not the original quantity.
            this.txtQty.Text = a_OrdInfo.SetGetPendingQty.ToString();
           
            Int64 Qty;
            // Parsed once here and reused below after the contract reload. For example pending 150
            // with lot size 50 gives 3 lots; integer division turns 120 with lot size 50 into 2.
            Int64.TryParse(txtQty.Text.ToString().Trim(), out Qty);
            
            if (actQty > 0)
            {
                txtLot.Text = (Qty / actQty).ToString();
            }
 
            // A trigger of zero or less leaves the trigger box blank.
            if ((double)a_OrdInfo.SetGetTriggerPrice > 0)
            {
                this.txtTriggerPrice.Text = a_OrdInfo.SetGetTriggerPrice.ToString();
            }
            txtClientId.Text = a_OrdInfo.SetGetOrdering_client_id.ToString();
            bool b_IOC = false;
            // IOC is ticked only when the stored value's text equals the name of
            // FieldType.IocValues.Yes.
            if (a_OrdInfo.SetGetbIOC.ToString().Equals(FieldType.IocValues.Yes.ToString()))
            {
                b_IOC = true;
            }
            this.chkIOC.Checked = b_IOC;
            if (a_OrdInfo.SetGetClient_type != null)
            {
                cmbClientType.SelectedItem = a_OrdInfo.SetGetClient_type;
            }
            if (a_OrdInfo.SetGetTime_cond != null)
            {
                cmbTimeCond.SelectedItem = a_OrdInfo.SetGetTime_cond.ToString();
            }
            if (a_OrdInfo.SetGetRemarks != null)
            {
                this.txtRemarks.Text = a_OrdInfo.SetGetRemarks;
            }
            cmbInstType.Text = a_OrdInfo.SetGetInstType;
            cmbSymbol.Text = a_OrdInfo.SetGetLookup_symbol;
            DateTime n = (DateTime)a_OrdInfo.SetGetExpDate;
            String strExpDate;
            {
                // The expiry text is the day without padding, then the MonthType name for the
                // month number, then the last two digits of the year, so day 5 gives "5", not
                // "05". This has to match the text the date combo lists for the selection to take.
                strExpDate = n.Day.ToString() + ((MonthType)n.Month).ToString() + n.Year.ToString().Substring(2, 2);
                cmbDate.Text = strExpDate;
                if (a_OrdInfo.SetGetStrikePrice != null)
                {
                    // The strike text selects an item only when it matches the double.ToString
                    // form used by LoadStrikePrice.
                    cmbStrike.Text = a_OrdInfo.SetGetStrikePrice.ToString();
                }
                if (a_OrdInfo.SetGetCallPut != null && a_OrdInfo.SetGetStyle != null)
                {
                    // Call/put plus style, for example "C" and "E" giving "CE", which matches the
                    // items added by the instrument-type handlers.
                    cmbOptType.Text = a_OrdInfo.SetGetCallPut.Trim() + a_OrdInfo.SetGetStyle.Trim();
                }
                txtPrice.Text = a_OrdInfo.SetGetPrice.ToString();
                // Choosing a different contract above reloads its lot size and resets the quantity
                // to one lot, so the order's quantity and its lots are set again.
                this.txtQty.Text = a_OrdInfo.SetGetPendingQty.ToString();
                // actQty here is the lot size of the contract just set, so the lot count follows
                // that contract.
                if (actQty > 0)
                {
                    txtLot.Text = (Qty / actQty).ToString();
                }
            }
        }

        /// <summary>
        /// Enables inputs by the position of the selected price condition. The positions follow the
        /// insertion order in GetPriceCond: 0 LMT takes a price only, 1 MKT takes neither and
        /// clears both, and 2 STL takes both price and trigger.
        /// </summary>
        private void cmbPriceCond_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (this.cmbPriceCond.SelectedIndex)
            {
                case 0:
                    this.txtPrice.Enabled = true;
                    this.txtTriggerPrice.Enabled = false;
                    this.txtTriggerPrice.Text = "";
                    break;
                case 1:
                    this.txtPrice.Enabled = false;
                    this.txtPrice.Text = "";
                    this.txtTriggerPrice.Enabled = false;
                    this.txtTriggerPrice.Text = "";
                    break;
                case 2:
                    this.txtPrice.Enabled = true;
                    this.txtTriggerPrice.Enabled = true;
                    break;
                // With no selection (-1) the current enabled states are left unchanged.
                default:
                    return;
            }
        }

        /// <summary>
        /// Saves back a pending batch order, returns focus to the market-watch grid when there is
        /// one, and hands the close to the MDI parent's handler.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            CloseWithoutModify();
            if (MdiTrading.m_ActiveWorkSpc != null && MdiTrading.m_ActiveWorkSpc.m_frmWatch != null)
                MdiTrading.m_ActiveWorkSpc.m_frmWatch.fgcMarketAll.Focus();
            m_frmMdi.m_OnlineOrderNSEFO_FormClosing(null, null);
        }

        /// <summary>
        /// Runs only for a batch order closed without being submitted. It saves the original order
        /// again through the factory, refreshes the batch list, and clears the flag so a second
        /// close does not save it twice.
        /// </summary>
        private void CloseWithoutModify()
        {
            if (this.b_BatchOrder)
            {
                this.m_ordFactory.SaveOrder(this.m_ModifyOrdInfo);
                this.ClearAll();
               
                if (BatchOrder.m_BatchOrd != null)
                {
                    BatchOrder.m_BatchOrd.SaveOrderLoad(this.m_ModifyOrdInfo);
                }
                this.b_BatchOrder = false;
            }
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            SubmitOrder();
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            ClearAll();
        }
        
        /// <summary>
        /// Checks the dealer's client rule, builds and validates the order, asks for confirmation
        /// when configured, and then sends it as a new order or a modify.
        /// </summary>
        public void SubmitOrder()
        {
            if (MdiTrading.UserDetails != null
                && !MdiTrading.UserDetails.m_bClient)
            {
                // Unless the dealer's role id is "15", the client id must start with the first two
                // characters of the dealer's user code; for example user code "AB123" accepts
                // client "AB77". Substring(0, 2) needs a user code of at least two characters.
                if(!MdiTrading.UserDetails.SetGetRoleID.Equals("15"))
                {
                    if (!txtClientId.Text.StartsWith(MdiTrading.UserDetails.m_UserCode.Substring(0,2)))
                    {
                        MessageBox.Show(MdiTrading.resources.GetString("NotValidClient"), MdiTrading.resources.GetString("message46"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                        return ;
                    }
                }
            }
            long lngTrandId = m_TrandId;
            bool b_modifyOrder = m_ModifyOrder;
            // A fresh OrderInfo so no field of the previous order carries over; ValidateOrder
            // fills it on success.
            m_OrdInfo = new OrderInfo();
            int n_Result = -1;
            if (this.ValidateOrder(m_OrdInfo))
            {
                m_Order = new OMSWrapper();


                // The confirmation appears only when PopupStyle contains "OrderConfirm". Its text
                // is assembled from resource fragments, the side, quantity and symbol, and either
                // the market wording or the price; answering No sends nothing.
                if (MdiTrading.PopupStyle.Contains("OrderConfirm"))
                {

                    string strCaption = "";
                    string strMsg = MdiTrading.resources.GetString("message103");

                    if (m_OrdInfo.SetGetBuy_sell.ToString().Equals("BUY"))
                    {
                        strMsg += MdiTrading.resources.GetString("message104");
                    }
                    else
                    {
                        strMsg += MdiTrading.resources.GetString("message105");
                    }
                    strMsg += m_OrdInfo.SetGetQty.ToString() + " " + m_OrdInfo.SetGetLookup_symbol + MdiTrading.resources.GetString ("message106");

                    if (m_OrdInfo.SetGetPrice_cond.ToString().Equals("MKT"))
                    {
                        strMsg += MdiTrading.resources.GetString("message107");
                    }
                    else
                    {
                        strMsg += MdiTrading.resources.GetString("message108") + m_OrdInfo.SetGetPrice.ToString() + " ?";
                    }
                    if (b_modifyOrder)
                    {
                        strCaption = "Modify " + MdiTrading.resources.GetString("message180");
                    }
                    else
                    {
                        strCaption = "New " + MdiTrading.resources.GetString("message180");
                    }
                    DialogResult res = MessageBox.Show(strMsg, strCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    if (res == DialogResult.No)
                    {
                        return;
                    }
                }

                // A modify keeps the original's transaction id, executed quantity and AppType. On
                // success the batch flag is cleared before btnClose_Click so the original is not
                // saved back, and the form closes.
                if (b_modifyOrder)
                {
                    m_OrdInfo.SetGetTransID = lngTrandId;
                    m_OrdInfo.SetGetExecQty = n_ExecQty;
                    m_OrdInfo.SetGetAppType = this.m_ModifyOrdInfo.SetGetAppType;
                    n_Result = m_OnlineOrd.OnlineModifyOrder(this.m_OrdInfo);                    
                    if (n_Result == 0)
                    {
                        this.b_BatchOrder = false;
                        btnClose_Click(null, null);
                    }
                }
                else
                {
                    n_Result = m_OnlineOrd.OnlineSendNewOrder(this.m_OrdInfo);
                    
               }
               // A result of 0 from either path clears the batch flag and the fields. Code 902
               // shows its text from the ErrCodes table in a dialog and on the status bar; other
               // non-zero codes produce no message here.
               if (n_Result == 0)
               {
                   this.b_BatchOrder = false;
                   this.ClearAll();
                  
               }
               else if (n_Result == 902)
               {
                   MessageBox.Show(MdiTrading.ErrCodes.m_Errorcode[n_Result], MdiTrading.resources.GetString("message29"), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                   m_frmMdi.SetStausMessage(n_Result.ToString() + " : " + MdiTrading.ErrCodes.m_Errorcode[n_Result], Color.Red);
               }               
            }
        }

        /// <summary>
        /// Checks the fields in a fixed order and stops at the first failure, focusing that control
        /// and showing one message. Only when every check passes does it fill newOrdInfo, so the
        /// caller must treat the object as filled only on true.
        /// </summary>
        public bool ValidateOrder(OrderInfo newOrdInfo)
        {
            bool b_valid = true;
            b_QtyLeave = true;
            string strSymbol;
            string strExpDate;
            string strOptType;
            string strStrike;
            string err = "";
            double dSLVal = 0;
            double dTrigVal = 0;
            Int64 dQty = 0;
            Int64 dLot = 0;
            bool b_BuyOrder = false;
            bool b_MktOrder = false;
            // The price box as a number; 0 when it is empty or not numeric.
            double.TryParse(txtPrice.Text, out dSLVal);
            // For LMT, b_MktOrder marks a limit order with no positive price. With LMTtoMKT in
            // PopupStyle it is never set; otherwise a price of 0 sets it, and the price check
            // further down rejects the order.
            switch (cmbPriceCond.SelectedValue.ToString().ToUpper())
            {                                
                case "LMT":
                    if (MdiTrading.PopupStyle.Contains("LMTtoMKT"))
                    {
                        b_MktOrder = false;
                    }
                    else
                    {
                        if (dSLVal <= 0)
                        {
                            b_MktOrder = true;
                        }
                        else
                        {
                            b_MktOrder = false;
                        }
                    }
                    break;
                case "STL":
                    b_MktOrder = false;
                    break;
                default:
                    break;
            }           
   
            double.TryParse(txtTriggerPrice.Text.Trim(), out dTrigVal);

            long.TryParse(txtQty.Text.Trim(), out dQty);
            if (rdbtnBuy.Checked)
                b_BuyOrder = true;
            // Base message. Some later checks append to it with += and others replace it.
            err = MdiTrading.resources.GetString("message163");

            if (cmbPriceCond.SelectedIndex == -1)
            {
                cmbPriceCond.Focus();
                err = MdiTrading.resources.GetString("message165");
                b_valid = false;
            }
            else if (cmbInstType.SelectedIndex == -1 || cmbInstType.SelectedItem == null || !cmbInstType.SelectedItem.Equals(cmbInstType.Text))
            {
                cmbInstType.Focus();
                // The literal resource key is passed to GetString.
                err = MdiTrading.resources.GetString("select an instrument type");
                b_valid = false;
            }
            else if (cmbSymbol.SelectedIndex == -1 || cmbSymbol.SelectedItem == null || !cmbSymbol.SelectedItem.Equals(cmbSymbol.Text))
            {
                cmbSymbol.Focus();
                err = MdiTrading.resources.GetString("message166");
                b_valid = false;
            }
            else if (cmbDate.SelectedIndex == -1 || cmbDate.SelectedItem == null || !cmbDate.SelectedItem.Equals(cmbDate.Text))
            {
                cmbDate.Focus();
                err = MdiTrading.resources.GetString("select a date");
                b_valid = false;
            }
            else
            {
                // Strike and option type are checked only while enabled, that is for option
                // instruments.
                if (cmbStrike.Enabled && (cmbStrike.SelectedIndex == -1 || cmbStrike.SelectedItem == null || !cmbStrike.SelectedItem.Equals(cmbStrike.Text)))
                {
                    cmbStrike.Focus();
                    err = MdiTrading.resources.GetString("select a strike price");
                    b_valid = false;
                }
                else if (cmbOptType.Enabled && (cmbOptType.SelectedIndex == -1 || cmbOptType.SelectedItem == null || !cmbOptType.SelectedItem.Equals(cmbOptType.Text)))
                {
                    cmbOptType.Focus();
                    err = MdiTrading.resources.GetString("select an option type");
                    b_valid = false;
                }
                else if (this.txtQty.Focused && !this.txtQtyLeave())
                {
                    this.txtQty.Focus();
                    err = MdiTrading.resources.GetString("msgQtyLot");
                    b_valid = false;
                }
                else if (this.txtLot.Focused && !this.txtLotLeave())
                {
                    this.txtLot.Focus();
                    err = MdiTrading.resources.GetString("msgQtyLot");
                    b_valid = false;
                }
                else if (txtLot.Focused && Int64.TryParse(this.txtLot.Text.Trim(), out dLot) && dLot < 1)
                {
                    this.txtLot.Focus();
                    err += MdiTrading.resources.GetString("messageLotzero");
                    b_valid = false;
                }
                else if (Int64.TryParse(this.txtQty.Text.Trim(), out dQty) && dQty < 1)
                {
                    this.txtQty.Focus();
                    err += MdiTrading.resources.GetString("message168");
                    b_valid = false;
                }
                else if (txtPrice.Enabled && b_MktOrder != false)
                {
                    this.txtPrice.Focus();
                    err += MdiTrading.resources.GetString("message169");
                    b_valid = false;
                }
                else if (txtTriggerPrice.Enabled && (dTrigVal <= 0.00))
                {
                    err += MdiTrading.resources.GetString("message170");
                    b_valid = false;
                    this.txtTriggerPrice.Focus();
                }
                else if (txtTriggerPrice.Enabled && (dTrigVal > dSLVal) && (b_BuyOrder != false) && (dSLVal != 0))
                {
                    err += MdiTrading.resources.GetString("message171");
                    b_valid = false;
                    txtTriggerPrice.Focus();
                }
                else if (txtTriggerPrice.Enabled && (dTrigVal < dSLVal) && (b_BuyOrder == false) && (dSLVal != 0))
                {
                    err += MdiTrading.resources.GetString("message172");
                    b_valid = false;
                    txtTriggerPrice.Focus();
                }                
                else if (txtClientId.Text.Equals(""))
                {
                    txtClientId.Focus();
                    err = MdiTrading.resources.GetString("message54");
                    b_valid = false;
                }
            }
            if (b_valid)
            {
                // Filling starts only after every check has passed.
                newOrdInfo.SetGetOrdering_User_id = MdiTrading.UserDetails.m_UserCode;
                if (rdbtnBuy.Checked)
                {
                    newOrdInfo.SetGetBuy_sell = FieldType.BuySellValues.BUY;
                }
                if (rdbtnSell.Checked)
                {
                    newOrdInfo.SetGetBuy_sell = FieldType.BuySellValues.SELL;
                }
                newOrdInfo.SetGetExchange = "NSEFO";
                newOrdInfo.SetGetProduct_type = FieldType.ProductTypeValue.FAO;
                // Quantity, price and trigger are passed as the raw box text.
                newOrdInfo.SetGetQty = this.txtQty.Text;
                newOrdInfo.SetGetPrice = this.txtPrice.Text;
                newOrdInfo.SetGetTriggerPrice = this.txtTriggerPrice.Text;
                // The code (LMT, MKT or STL), not the localized text.
                newOrdInfo.SetGetPrice_cond = cmbPriceCond.SelectedValue.ToString().ToUpper().Trim(); ;

                newOrdInfo.SetGetLookup_symbol = cmbSymbol.SelectedItem.ToString().ToUpper().Trim();
                newOrdInfo.SetGetOrdering_client_id = txtClientId.Text.Trim();
                    // The checkbox state as "True" or "False".
                    newOrdInfo.SetGetbIOC = this.chkIOC.Checked.ToString();
                newOrdInfo.SetGetClient_type = this.cmbClientType.SelectedItem.ToString();
                newOrdInfo.SetGetParticipant_id = this.txtPartiID.Text;
                newOrdInfo.SetGetTime_cond = this.cmbTimeCond.SelectedItem.ToString().ToUpper().Trim();

                newOrdInfo.SetGetRemarks = this.txtRemarks.Text;

                newOrdInfo.SetGetSegment = FieldType.SegmentValue.FO;
                newOrdInfo.SetGetOnlineOrderType = true;
                newOrdInfo.SetGetInstType = this.cmbInstType.SelectedItem.ToString().Trim();
                strSymbol = cmbSymbol.SelectedItem.ToString().ToUpper().Trim();
                string strInstType = cmbInstType.SelectedItem.ToString().Trim();
                // The expiry text is parsed with Convert.ToDateTime, and only its date part is
                // kept, as a string.
                newOrdInfo.SetGetExpDate = Convert.ToDateTime(cmbDate.SelectedItem.ToString().Trim()).Date.ToString();
                strExpDate = cmbDate.SelectedItem.ToString().Trim();                
                if (cmbStrike.Enabled)
                {
                    newOrdInfo.SetGetStrikePrice = cmbStrike.SelectedItem.ToString().Trim();
                    strStrike = cmbStrike.SelectedItem.ToString().Trim();
                }
                else
                {
                    // Futures carry strike 0 and no call/put or style.
                    newOrdInfo.SetGetStrikePrice = 0;
                    strStrike = "";
                }
                if (cmbOptType.Enabled)
                {
                    // The first character is call/put and the second the style, so "CE" gives "C"
                    // and "E".
                    newOrdInfo.SetGetCallPut = cmbOptType.SelectedItem.ToString().Trim().Substring(0, 1);
                    newOrdInfo.SetGetStyle = cmbOptType.SelectedItem.ToString().Trim().Substring(1, 1);
                    strOptType = cmbOptType.SelectedItem.ToString().Trim();
                }
                else
                {
                    newOrdInfo.SetGetCallPut = null;
                    newOrdInfo.SetGetStyle = null;
                    strOptType = "";
                }
                newOrdInfo.SetGetChannel = "TMOLTRD";  
                SelectedSymbol Symbol = new SelectedSymbol();
                Symbol.strExchange = "NSEFO";
                Symbol.strSymbol = strSymbol;
                Symbol.strInstType = strInstType;
                Symbol.strExpDate = strExpDate;
                Symbol.strStrike = strStrike;
                Symbol.strOptType = strOptType;
                // The scrip code is looked up from the same strings the order was built from.
                newOrdInfo.SetGetScripCode = a_ExgHelper.GetScripCode(Symbol);
            }
            else
            {
                // Shows the message assembled by whichever check failed.
                MessageBox.Show(err, MdiTrading.resources.GetString("message29"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
            }
           
            return b_valid;
        }

        /// <summary>
        /// Key filter shared by the price and trigger boxes. It lets through digits, control keys
        /// and one '.'. Without a dot, once the text is over six characters only '.' is accepted;
        /// for example "1234567" refuses another digit but takes '.'. Digits after the dot are
        /// limited by OnPrice_KeyUp instead.
        /// </summary>
        private void CheckPricevalue(object sender, KeyPressEventArgs e)
        {
            TextBox txtBox = (TextBox)sender;
            if ((char.IsDigit(e.KeyChar) == false) && (char.IsControl(e.KeyChar) == false))
            {
                if (e.KeyChar != '.')
                    e.Handled = true;
            }
            if (txtBox.Text.Contains(".") && !char.IsControl(e.KeyChar))
            {
                if(e.KeyChar == '.')
                    e.Handled = true;
            }
            else if (txtBox.Text.Length > 6 && !char.IsControl(e.KeyChar))
            {
                if (!e.KeyChar.Equals('.'))
                    e.Handled = true;
            }
        }

        /// <summary>
        /// Cuts decimals to two after each key, for example "12.345" becomes "12.34", by truncation
        /// rather than rounding, and puts the caret at the end.
        /// </summary>
        private void OnPrice_KeyUp(object sender, KeyEventArgs e)
        {
            TextBox txtBox = (TextBox)sender;
            if (txtBox.Text.Contains("."))
            {
                string[] strPrice = txtBox.Text.Split('.');
                if (strPrice[1].Length > 2)
                {
                    txtBox.Text = strPrice[0] + "." + strPrice[1].Remove(2);
                    txtBox.SelectionStart = txtBox.Text.Length;
                }
            }
        }

        /// <summary>
        /// Up and Down step the price by the contract's tick size, which is fetched again on every
        /// key. For example tick 0.05 takes 100.00 to 100.05. Up stops at 9999999.99; Down
        /// subtracts only while the value is above 0 and then formats to two decimals. Text that
        /// cannot parse shows an error and keeps focus.
        /// </summary>
        private void OnPrice_KeyDown(object sender, KeyEventArgs e)
        {
            TextBox txtBox = (TextBox)sender;
            try
            {
                if (!txtBox.Text.Equals("") && (!txtBox.Text.Equals(".")))
                {
                    LoadTickSize();
                    double dTemp = Double.Parse(txtBox.Text.ToString());
                    if (e.KeyCode == Keys.Up)
                    {
                        if (dTemp < 9999999.99)
                        {
                            dTemp = dTemp + TICK_SIZE;
                            txtBox.Text = dTemp.ToString("0.00");
                            txtBox.SelectionStart = txtBox.TextLength;
                            e.Handled = true;
                        }
                    }
                    else if (e.KeyCode == Keys.Down)
                    {
                        if (dTemp > 0)
                        {
                            dTemp = dTemp - TICK_SIZE;
                        }
                        txtBox.Text = dTemp.ToString("0.00");
                        txtBox.SelectionStart = txtBox.TextLength;
                    }
                }
            }
            catch (FormatException exception)
            {
                MessageBox.Show(MdiTrading.resources.GetString("message178") ,MdiTrading.resources.GetString("message177"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                txtBox.Focus();
            }
        }

        /// <summary>
        /// Shared by the price and trigger boxes. On leaving, the value is rewritten with two
        /// decimals, so "5" becomes "5.00", and empty becomes "0.00".
        /// </summary>
        private void txtPrice_Leave(object sender, EventArgs e)
        {
            TextBox txtBox = (TextBox)sender;
            try
            {
                if (!txtBox.Text.Equals(""))
                {
                    double dTemp = Double.Parse(txtBox.Text.ToString().Trim());
                    txtBox.Text = dTemp.ToString("0.00");
                }
                else
                {
                    txtBox.Text = "0.00";
                }
            }
            catch (FormatException exception)
            {
                MessageBox.Show(MdiTrading.resources.GetString("message178"), MdiTrading.resources.GetString("message177"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                txtBox.Focus();
            }
        }

        /// <summary>
        /// Shared by the quantity and lot boxes; lets through only digits and control keys.
        /// </summary>
        private void CheckQtyvalue(object sender, KeyPressEventArgs e)
        {
            TextBox txtBox = (TextBox)sender;
           
            if ((char.IsDigit(e.KeyChar) == false) && (char.IsControl(e.KeyChar) == false))
            {
                e.Handled = true;
            }
        }

        private void OnIOC_Checked(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Builds the contract from the combo texts and stores its tick size in TICK_SIZE for
        /// OnPrice_KeyDown.
        /// </summary>
        private void LoadTickSize()
        {
            SelectedSymbol Symbol = new SelectedSymbol();
            Symbol.strExchange = "NSEFO";
            Symbol.strSymbol = cmbSymbol.Text;
            Symbol.strInstType = cmbInstType.Text;
            Symbol.strExpDate = cmbDate.Text;
            Symbol.strStrike = cmbStrike.Text;
            Symbol.strOptType = cmbOptType.Text;
            TICK_SIZE = a_ExgHelper.GetTickSize(Symbol);
        }

        /// <summary>
        /// Upper-cases symbol text as it is typed and puts the caret back where it was, since
        /// setting Text moves it.
        /// </summary>
        private void cmbSymbol_TextChanged(object sender, EventArgs e)
        {
            ComboBox cmb = (ComboBox)sender;
            int nSelStart = cmb.SelectionStart;
            cmb.Text = cmb.Text.ToUpper();
            cmb.SelectionStart = nSelStart;
        }

        /// <summary>
        /// Runs when the user commits an instrument type. It clears every dependent list, sets the
        /// option types (OPTIDX gives CE/PE, any other OPT type gives CA/PA), disables strike and
        /// option type for FUT types, and reloads symbols. SelectedIndexChanged also fires for the
        /// same change.
        /// </summary>
        private void cmbInstType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            this.cmbSymbol.SelectedIndex = -1;
            this.cmbSymbol.Items.Clear();
            this.cmbDate.SelectedIndex = -1;
            this.cmbDate.Items.Clear();
            this.cmbStrike.SelectedIndex = -1;
            this.cmbStrike.Items.Clear();
            this.cmbOptType.SelectedIndex = -1;
            this.cmbOptType.Items.Clear();
            if (this.cmbInstType.SelectedItem.ToString().StartsWith("OPT"))
            {
                this.cmbStrike.Enabled = true;
                this.cmbOptType.Enabled = true;
                if (cmbInstType.SelectedItem.ToString() == "OPTIDX")
                {
                    this.cmbOptType.SelectedIndex = -1;
                    this.cmbOptType.Items.Clear();
                    this.cmbOptType.Items.Add("CE");
                    this.cmbOptType.Items.Add("PE");
                }
                else
                {
                    this.cmbOptType.SelectedIndex = -1;
                    this.cmbOptType.Items.Clear();
                    this.cmbOptType.Items.Add("CA");
                    this.cmbOptType.Items.Add("PA");
                }
            }
            else if (this.cmbInstType.SelectedItem.ToString().StartsWith("FUT"))
            {
                this.cmbOptType.Enabled = false;
                this.cmbStrike.Enabled = false;
            }

            if (this.cmbInstType.SelectedItem != null)
            {
                LoadSymbol();
                cmbOptType.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// A new symbol clears the dates, strikes and option-type choice, reloads dates, and blanks
        /// the price, which belonged to the previous contract.
        /// </summary>
        private void cmbSymbol_SelectionChangeCommitted(object sender, EventArgs e)
        {
            this.cmbDate.SelectedIndex = -1;
            this.cmbDate.Items.Clear();
            this.cmbStrike.SelectedIndex = -1;
            this.cmbStrike.Items.Clear();
            this.cmbOptType.SelectedIndex = -1;
            if (cmbInstType.SelectedItem != null && cmbSymbol.SelectedItem != null)
            {
                LoadDates();
            }
            txtPrice.Text = "";

        }

        /// <summary>
        /// A new date loads strikes for option types, then sets quantity to one lot of the contract
        /// and lots to 1; for example lot "75" gives quantity 75, actQty 75 and 1 lot. The price is
        /// blanked.
        /// </summary>
        private void cmbDate_SelectionChangeCommitted(object sender, EventArgs e)
        {
            this.cmbStrike.SelectedIndex = -1;
            this.cmbStrike.Items.Clear();
            this.cmbOptType.SelectedIndex = -1;
            if (cmbInstType.SelectedItem != null && cmbSymbol.SelectedItem != null)
            {
                if (cmbInstType.SelectedItem.ToString().StartsWith("OPT"))
                {
                    LoadStrikePrice();
                }
                String strMarketLot = GetMarketLot();
                this.txtQty.Text = strMarketLot;
                Int64.TryParse(strMarketLot, out actQty);
                this.txtLot.Text = "1";
            }
            txtPrice.Text = "";
        }

        /// <summary>
        /// Any key but Escape or Return opens the symbol list. Return selects the first item
        /// starting with the typed text.
        /// </summary>
        private void cmbSymbol_KeyDown_1(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Escape && e.KeyCode != Keys.Return && cmbSymbol.Items.Count > 0 && (!cmbSymbol.DroppedDown))
                cmbSymbol.DroppedDown = true;
            if (e.KeyCode == Keys.Return)
                cmbSymbol.SelectedIndex = cmbSymbol.FindString(cmbSymbol.Text);
        }

        /// <summary>
        /// Any key but Escape opens the date list when it has items.
        /// </summary>
        private void cmbDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Escape && cmbDate.Items.Count > 0 && (!cmbDate.DroppedDown))
                cmbDate.DroppedDown = true;
        }

        /// <summary>
        /// Opens the strike list on any key but Escape or Return.
        /// </summary>
        private void cmbStrike_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Escape && cmbStrike.Items.Count > 0 && (!cmbStrike.DroppedDown) && e.KeyCode != Keys.Return)
                cmbStrike.DroppedDown = true;
        }
        
        /// <summary>
        /// Programmatic selections go through the same cascade as user commits; empty items are
        /// skipped.
        /// </summary>
        private void cmbSymbol_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbSymbol.SelectedItem != null)
                if (!cmbSymbol.SelectedItem.Equals(""))
                    cmbSymbol_SelectionChangeCommitted(sender, e);
        }

        /// <summary>
        /// Opens the instrument list on any key but Escape or Return.
        /// </summary>
        private void cmbInstType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Escape && cmbInstType.Items.Count > 0 && (!cmbInstType.DroppedDown) && e.KeyCode != Keys.Return)
                cmbInstType.DroppedDown = true;
        }

        /// <summary>
        /// Runs for both user and code changes of instrument type. For OPT types it rebuilds the
        /// option types (only for exactly OPTIDX or OPTSTK) and reloads symbols, dates and strikes.
        /// For FUT types it clears and disables strike and option type and reloads symbols and
        /// dates. The price is always blanked.
        /// </summary>
        private void cmbInstType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbInstType.SelectedItem != null)
            {
                if (this.cmbInstType.SelectedItem.ToString().StartsWith("OPT"))
                {
                    this.cmbStrike.Enabled = true;
                    this.cmbOptType.Enabled = true;
                    if (cmbInstType.SelectedItem.ToString() == "OPTIDX")
                    {
                        this.cmbOptType.SelectedIndex = -1;
                        this.cmbOptType.Items.Clear();
                        this.cmbOptType.Items.Add("CE");
                        this.cmbOptType.Items.Add("PE");
                    }
                    else if (cmbInstType.SelectedItem.ToString() == "OPTSTK")
                    {
                        this.cmbOptType.SelectedIndex = -1;
                        this.cmbOptType.Items.Clear();
                        this.cmbOptType.Items.Add("CA");
                        this.cmbOptType.Items.Add("PA");
                    }
                    LoadSymbol();
                    LoadDates();
                    LoadStrikePrice();
                    this.cmbOptType.SelectedIndex = -1;
                }
                else if (this.cmbInstType.SelectedItem.ToString().StartsWith("FUT"))
                {
                    this.cmbStrike.Items.Clear();
                    this.cmbStrike.Text = "";
                    this.cmbOptType.Items.Clear();
                    this.cmbOptType.Text = "";
                    this.cmbOptType.Enabled = false;
                    this.cmbStrike.Enabled = false;
                    LoadSymbol();
                    LoadDates();
                }                
                txtPrice.Text = "";
            }
        } 

        /// <summary>
        /// Restores the saved position and font style, fills the instrument types from the NSEFO
        /// helper, and selects the first one, which loads symbols and dates through the cascade.
        /// </summary>
        private void OrderNSEFO_Load(object sender, EventArgs e)
        {

            bool bolder = false;
            bool bolder2 = false;
            float fs = 0.0F; txtQty.Focus();
            // Fills the saved position strings and the two style flags by reference.
            saveNrestre.LoadFormPosition(this, ref FormXPos, ref FormYPos, ref bolder, ref bolder2);
            if (FormXPos != null && FormYPos != null)
            {
                // The saved position strings are parsed as integers and copied into the shared
                // xPos and yPos.
                this.Location = new Point(int.Parse(FormXPos), int.Parse(FormYPos));
                Point p = this.Location;
                xPos = p.X;
                yPos = this.Location.Y;
            }
            // Labels keep their own size and change only style; other controls get Tahoma 8 in
            // bold or regular.
            if (bolder2)
            {
                {
                    foreach (Control ctrl in this.Controls)
                    {
                        if (ctrl is Label)
                        {
                            fs = ctrl.Font.Size;
                            ctrl.Font = new Font("Tahoma", fs, FontStyle.Bold);
                        }
                        else
                        {
                            ctrl.Font = new Font("Tahoma", 8F, FontStyle.Bold);
                        }


                    }
                }
            }
            else
            {
                {
                    foreach (Control ctrl in this.Controls)
                    {
                        if (ctrl is Label)
                        {
                            fs = ctrl.Font.Size;
                            ctrl.Font = new Font("Tahoma", fs, FontStyle.Regular);
                        }
                        else
                        {
                            ctrl.Font = new Font("Tahoma", 8F, FontStyle.Regular);
                        }
                    }
                }
            }

            // Initial focus follows the popups setting: Qty, then Value, else the price condition.
            if (MdiTrading.m_ConnSettingsReader.popups.Contains("Qty"))
            {
                this.txtQty.Focus();
            }
            else if (MdiTrading.m_ConnSettingsReader.popups.Contains("Value"))
            {
                this.txtLot.Focus();
            }
            else
                this.cmbPriceCond.Focus();
            {
                ExchangeHelper a_ExHelper = null;
                string strExcg = "NSEFO";
                if (MdiTrading.CurrentExchanges.ContainsKey(strExcg))
                {
                    a_ExHelper = MdiTrading.CurrentExchanges[strExcg];
                    cmbInstType.Items.Clear();
                   
                    foreach (string strSegment in a_ExHelper.SetGetSegments)
                    {
                        cmbInstType.Items.Add(strSegment);
                    }
                }
                // Selecting the first type runs cmbInstType_SelectedIndexChanged, which fills
                // symbols, dates and, for option types, strikes.
                cmbInstType.SelectedIndex = 0;                
                // Runs after the popup-based choice above, so the price condition ends up with
                // focus.
                cmbPriceCond.Focus();
                b_QtyLeave = true;
            }
        }

        public void LoadNSEFO()
        {
        }

        /// <summary>
        /// Lets code-driven date selections run the same strike and lot-size loading as a user
        /// commit.
        /// </summary>
        private void cmbDate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(cmbDate.SelectedItem!= null)
                if(!cmbDate.SelectedItem.Equals(""))
                    cmbDate_SelectionChangeCommitted(sender,e);
        }

        /// <summary>
        /// Validates the order and stores it through the order factory instead of sending it, then
        /// clears the form, drops the batch flag and refreshes the batch list when it is open.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            this.m_OrdInfo = new OrderInfo();
            if (this.ValidateOrder(this.m_OrdInfo))
            {
                m_ordFactory.SaveOrder(m_OrdInfo);
                ClearAll();
                this.b_BatchOrder = false;
                if(BatchOrder.m_BatchOrd != null)
                {
                    BatchOrder.m_BatchOrd.SaveOrderLoad(this.m_OrdInfo);
                }
            }
        }

        /// <summary>
        /// Blanks the price whenever the option type changes, as for the other contract fields.
        /// </summary>
        private void cmbOptType_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.txtPrice.Text = "";
        }

        /// <summary>
        /// Shared by the quantity and lot boxes. Up and Down step by one whole lot, and quantity is
        /// first recomputed as lot size times lots, so a mismatched quantity snaps back. For
        /// example lot size 50 and 2 lots: Up gives 150 and 3 lots. Down works only above 1 lot,
        /// and nothing happens when the box is empty or lots is 0.
        /// </summary>
        private void txtLot_KeyDown(object sender, KeyEventArgs e)
        {
            TextBox txtBox = (TextBox)sender;
            Int64 iQty;
            Int64.TryParse(txtQty.Text.ToString(), out iQty);
            Int64 iLot;
            Int64.TryParse(txtLot.Text.ToString(), out iLot);
            try
            {
                if ((!txtBox.Text.Equals("")) && iLot > 0)
                {
                    Int64.TryParse(txtQty.Text.ToString().Trim(), out iQty);
                    Int64.TryParse(txtLot.Text.ToString().Trim(), out iLot);
                    iQty = actQty * iLot;
                    if (e.KeyCode == Keys.Up)
                    {
                        iQty = iQty + actQty;
                        iLot++;
                        txtQty.Text = iQty.ToString();
                        txtLot.Text = iLot.ToString();
                        txtBox.SelectionStart = txtBox.TextLength;
                        e.Handled = true;
                    }
                    else if (e.KeyCode == Keys.Down && iLot > 1)
                    {
                        iQty = iQty - actQty;
                        iLot--;
                        txtQty.Text = iQty.ToString();
                        txtLot.Text = iLot.ToString();

                        txtBox.SelectionStart = txtBox.TextLength;
                    }
                }
            }
            catch (FormatException exception)
            {
                MessageBox.Show(MdiTrading.resources.GetString("message178"), MdiTrading.resources.GetString("message177"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                txtBox.Focus();
            }
        }

        private void cmbInstType_Leave(object sender, EventArgs e)
        {            
        }

        /// <summary>
        /// When enabled, warns and refocuses the quantity box if the quantity is not a whole number
        /// of lots.
        /// </summary>
        public void qtyLeave(Object sender, EventArgs e)
        {

            if (b_QtyLeave)
            {

                bool b_Qty = txtQtyLeave();
                if (!b_Qty)
                {
                    MessageBox.Show(MdiTrading.resources.GetString("msgQtyLot"),
                        MdiTrading.resources.GetString("msgCaptionMsgQtyLot"),
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    txtQty.Focus();
                }
            }
        }

        /// <summary>
        /// Sets lots to quantity divided by lot size when it divides exactly, for example 200 / 50
        /// gives "4". It returns false when the lot size is unknown (0) or there is a remainder. An
        /// empty quantity parses to 0 and yields 0 lots.
        /// </summary>
        public bool txtQtyLeave()
        {
            Int64 iQty;
            Int64.TryParse(txtQty.Text.ToString().Trim(), out iQty);
            Int64 iLot;
            Int64.TryParse(txtLot.Text.ToString().Trim(), out iLot);
            if (actQty > 0 && iQty % actQty == 0)
            {
                txtLot.Text = (iQty / actQty).ToString();
                return true;
            }
            else
            {
               
                return false;
            }


        }

        /// <summary>
        /// Sets quantity to lot size times lots, for example 3 lots of 50 gives "150". Lots that do
        /// not parse count as 0, giving "0". It returns false only if an exception is raised in the
        /// try block.
        /// </summary>
        public bool txtLotLeave()
        {
           
            bool bl_return;
            try
            {
                
                Int64 iLot;
                Int64 iQty;
                Int64.TryParse(txtLot.Text.ToString().Trim(), out iLot);
                Int64.TryParse(txtQty.Text.ToString().Trim(), out iQty);
                txtQty.Text = (actQty * iLot).ToString();
                bl_return= true;
            }
            catch
            {
                bl_return= false;
            }
            return bl_return;
        }

        public void lotLeave(Object sender, EventArgs e)
        {
            txtLotLeave();
        }

        /// <summary>
        /// Cancelling keeps the form object alive; the close goes through btnClose_Click and the
        /// MDI parent instead.
        /// </summary>
        private void OrderNSEFO_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = true;
            btnClose_Click(null, null);
        }

        /// <summary>
        /// FindString matches the typed text as a case-insensitive prefix; no match gives -1 and
        /// clears the selection.
        /// </summary>
        private void selectSymbol()
        {
            cmbSymbol.SelectedIndex = cmbSymbol.FindString(cmbSymbol.Text);
        }

        /// <summary>
        /// Rebuilds the price-condition binding with fresh resource text whenever the right-to-left
        /// layout changes.
        /// </summary>
        private void On_FormRightToLeft(object sender, EventArgs e)
        {
            GetPriceCond();
        }

        /// <summary>
        /// The insertion order LMT, MKT, STL sets the indices 0, 1, 2 that
        /// cmbPriceCond_SelectedIndexChanged relies on. Old bindings are cleared before the new
        /// BindingSource is attached.
        /// </summary>
        private void GetPriceCond()
        {
            m_PriceCond = new Dictionary<string, string>();
            this.cmbPriceCond.DataBindings.Clear();

            m_PriceCond.Add("LMT", MdiTrading.resources.GetString("LMT"));
            m_PriceCond.Add("MKT", MdiTrading.resources.GetString("MKT"));
            m_PriceCond.Add("STL", MdiTrading.resources.GetString("STL"));
            this.cmbPriceCond.DataSource = new BindingSource(m_PriceCond, null);
            this.cmbPriceCond.DisplayMember = "Value";
            this.cmbPriceCond.ValueMember = "Key";
        }

        /// <summary>
        /// Does the same as the index handler but keys on the code from SelectedValue.
        /// </summary>
        private void cmbPriceCond_SelectedValueChanged(object sender, EventArgs e)
        {
            switch (cmbPriceCond.SelectedValue.ToString().ToUpper())
            {
                case "LMT":
                    this.txtPrice.Enabled = true;
                    this.txtTriggerPrice.Enabled = false;
                    this.txtTriggerPrice.Text = "";
                    break;
                case "MKT":
                    this.txtPrice.Enabled = false;
                    this.txtPrice.Text = "";
                    this.txtTriggerPrice.Enabled = false;
                    this.txtTriggerPrice.Text = "";
                    break;
                case "STL":
                    this.txtPrice.Enabled = true;
                    this.txtTriggerPrice.Enabled = true;
                    break;
                default:
                    return;
            }
        }

        /// <summary>
        /// Blocks '+' and '-' in the symbol box.
        /// </summary>
        private void cmbSymbol_KeyPress(object sender, KeyPressEventArgs e)
        {
            ComboBox cmb = (ComboBox)sender;

            if (e.KeyChar.Equals('+') || e.KeyChar.Equals('-'))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Puts the caret just after the dealer-location prefix so the user types only the rest of
        /// the client code.
        /// </summary>
        private void txtClientId_Enter(object sender, EventArgs e)
        {
            txtClientId.Select(DealerLoc.Length, 0);           
        }

        /// <summary>
        /// The bold flag comes from the last control in the loop, since each iteration overwrites
        /// it. It is saved together with the current window position.
        /// </summary>
        private void savePositionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool bold = false;
            foreach (Control ctrl in this.Controls)
            {
                
                bold =  ctrl.Font.Bold;
            }
            
                saveNrestre = new SaveAndRestore3();
                Point p = this.Location;
                xPos = p.X;
                yPos = this.Location.Y;
                saveNrestre.setFormPosition(this, bold, xPos, yPos,false);
            saveNrestre.CloseFile();
        }

        /// <summary>
        /// Sets regular style: labels keep their size and other controls become Tahoma 8. The
        /// choice is then saved with the stored position.
        /// </summary>
        private void regularToolStripMenuItem_Click(object sender, EventArgs e)
        {
            float fs = 0.0F;
            foreach (Control ctrl in this.Controls)
            {
                if (ctrl is Label)
                {
                    fs = ctrl.Font.Size;
                    ctrl.Font = new Font("Tahoma", fs, FontStyle.Regular);
                }
                else
                {
                    ctrl.Font = new Font("Tahoma", 8F, FontStyle.Regular);
                }

            }
            saveNrestre = new SaveAndRestore3();
            saveNrestre.setFormPosition(this, false, xPos, yPos, true);
            saveNrestre.CloseFile();
        }

        /// <summary>
        /// Sets bold style in the same way as the regular option and saves it with the stored
        /// position.
        /// </summary>
        private void boldToolStripMenuItem_Click(object sender, EventArgs e)
        {
            float fs = 0.0F;
            foreach (Control ctrl in this.Controls)
            {
                if (ctrl is Label)
                {
                    fs = ctrl.Font.Size;
                    ctrl.Font = new Font("Tahoma", fs, FontStyle.Bold);
                }
                else
                {
                    ctrl.Font = new Font("Tahoma", 8F, FontStyle.Bold);
                }

            }
            saveNrestre = new SaveAndRestore3();
            saveNrestre.setFormPosition(this, true, xPos, yPos, true);
            saveNrestre.CloseFile();
        }

        /// <summary>
        /// With FocusLot in the popups setting, focus goes to lots, otherwise to quantity, with the
        /// caret at the end of the text.
        /// </summary>
        private void setQtyLotFocus()
        {
            if (MdiTrading.m_ConnSettingsReader.popups.Contains("FocusLot"))
            {
                this.txtLot.Focus();
                this.txtLot.SelectionStart = this.txtLot.TextLength;
            }
            else
            {
                this.txtQty.Focus();
                this.txtQty.SelectionStart = this.txtQty.TextLength;
            }
        }

        /// <summary>
        /// Tab in the client id box checks the code. If it is not a valid trade code, matching
        /// codes are looked up, and when there are any a picker dialog with its third column hidden
        /// lets the user choose one to replace the text. The key is then passed on, so Tab still
        /// moves focus.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
        {
            if (keyData == Keys.Tab && txtClientId.Focused)
            {
                TradeCodes codes = new TradeCodes();
                if (!codes.validTradeCode(txtClientId.Text))
                {
                    DataView dView = codes.getTradeCodes(txtClientId.Text);
                    if (dView.Count > 0)
                    {
                        frmTradeCodes showTrdCds = new frmTradeCodes();
                        showTrdCds.fgcTradeCode.DataSource = dView;
                        showTrdCds.fgcTradeCode.ColumnCollection[2].Visible = false;
                        showTrdCds.ShowDialog();
                        if (!showTrdCds.strTrdCode.Equals(""))
                        {
                            txtClientId.Text = showTrdCds.strTrdCode;
                        }
                    }
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
