/*
 * An order-entry window bound to one exchange: SetExchange picks derivative or cash fields and the
 * product list, and each FillOrder overload resets the mode flags, clears the entry and selects a
 * contract through SetContract. SetContract runs the list handlers in order, so each combo is
 * loaded before the next one is set, and the last handler refreshes the tick and lot size that
 * validation and lot conversion use. SubmitOrder keeps the last entry, builds an OrderInfo with
 * ValidateOrder, may ask for confirmation, and then sends a new, modified or spread order through
 * OMSWrapper. btnSave_Click puts a validated order in the batch list instead. Closing only hides
 * the window, and a batch order that is closed without being sent is saved back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Trading
{
    /// <summary>
    /// Order entry window of one exchange, worked from that exchange's ExchangeHelper: symbol and series
    /// for cash and fund venues; instrument, expiry, strike and option type for derivative venues, with
    /// lot and tick size from the contract file. It fills from a watch row or an order, validates,
    /// confirms, and sends or modifies through OMSWrapper as OrderTadawul does.
    /// </summary>
    public partial class ExchangeOrderForm : MagicForm
    {
        // Set by OMSWrapper once the order server accepted an order with the transaction password.
        public bool IsTransationPwdChkd;
        // The last values submitted; OrderDetails brings them back per popup style.
        public string ClientCode;
        public string Symbols;
        public string Quantity;
        public string Price;
        /// <summary>
        /// Unlike the other four, this is set only after a successful ValidateOrder, and
        /// OrderDetails needs it together with Symbols to select the contract again.
        /// </summary>
        public string Scripcode;

        /// <summary>
        /// Used only to show the status message after a batch save.
        /// </summary>
        protected MdiTrading m_frmMdi;
        protected string m_strExchange;
        /// <summary>
        /// Null when the exchange is not in MdiTrading.CurrentExchanges. The list handlers then
        /// return early, and ValidateOrder gets an empty scrip code, which it reports as an invalid
        /// contract.
        /// </summary>
        protected ExchangeHelper a_ExgHelper;
        // The per-exchange windows are built once and only hide when closed.
        protected bool b_KeepOnClose = true;
        /// <summary>
        /// True only when the helper's exchange type is "FO". It decides which fields are shown and
        /// whether the order goes out with segment FO or CM.
        /// </summary>
        private bool b_Derivative;
        /// <summary>
        /// Product keys in display order. ProductFor relies on index 1 being the intraday product
        /// of every list that has more than one entry.
        /// </summary>
        private string[] m_Products;
        /// <summary>
        /// Defaults from the caller for client, product and price condition. ClearAll applies them
        /// again; they are null for a modification.
        /// </summary>
        private CustomInfo pCustomInfo;
        /// <summary>
        /// The default client code for a dealer. It stays empty for a client, whose own code is
        /// locked in.
        /// </summary>
        private string DealerLoc = "";
        private OrderInfo m_OrdInfo;
        /// <summary>
        /// The order being modified or the batch order being edited. It supplies app type, pending
        /// quantity and order type when the modification is sent, and it is saved back when a batch
        /// edit is closed.
        /// </summary>
        private OrderInfo m_ModifyOrdInfo;
        private bool m_ModifyOrder;
        private bool b_BatchOrder;
        /// <summary>
        /// The transaction id of the order under modification, copied into the order that is sent.
        /// </summary>
        private long m_TrandId;
        /// <summary>
        /// The executed quantity of the order under modification. It is subtracted from the shown
        /// quantity of a partly executed order and sent with the modification.
        /// </summary>
        private double n_ExecQty;
        /// <summary>
        /// Starts at 1 and is reset from the contract file. A lot size that doesn't parse leaves 0,
        /// which turns off the lot-multiple check and the quantity-to-lots conversion.
        /// </summary>
        private long n_LotSize = 1;
        /// <summary>
        /// Replaced by the helper's tick size on every contract change. ValidateOrder requires the
        /// price to be a whole multiple of it; a value of 0 or less turns the check off.
        /// </summary>
        private double TICK_SIZE = 0.01;
        private OrderFactory m_ordFactory = new OrderFactory();
        /// <summary>
        /// One buffer shared by every list handler. Each handler fills it through the helper and
        /// copies it into its combo straight away.
        /// </summary>
        private List<string> a_List = new List<string>();

        public ExchangeOrderForm(MdiTrading frmMdi, string strExchange)
        {
            InitializeComponent();
            m_frmMdi = frmMdi;
            // The price conditions are bound first, so SetControls and the price-condition handler
            // always find a list to read.
            GetPriceCond();
            cmbTimeCond.SelectedIndex = 0;
            if (MdiTrading.UserDetails != null)
            {
                // A client trades only for their own code and confirms with the transaction password.
                if (MdiTrading.UserDetails.m_bClient)
                {
                    // A client's own code is locked in, and SetCustomerInfo never overwrites it.
                    txtClientId.Text = MdiTrading.UserDetails.m_UserCode.ToUpper();
                    txtClientId.Enabled = false;
                    txtTranPwd.Enabled = true;
                }
                else
                {
                    DealerLoc = MdiTrading.m_ConnSettingsReader.GetDealerLocation();
                }
            }
            // Runs last, once the client fields are settled, because it rebuilds the product list
            // and the symbol or instrument lists.
            SetExchange(strExchange);
        }

        /// <summary>
        /// Binds the window to an exchange: its helper, its segment's fields and its products.
        /// </summary>
        protected void SetExchange(string strExchange)
        {
            m_strExchange = strExchange;
            // An exchange without a helper still opens, with empty contract lists.
            a_ExgHelper = MdiTrading.CurrentExchanges.ContainsKey(strExchange) ? MdiTrading.CurrentExchanges[strExchange] : null;
            b_Derivative = a_ExgHelper != null && a_ExgHelper.SetGetExgType == "FO";
            lblExgName.Text = MdiTrading.resources.GetString(strExchange) ?? strExchange;
            Text = lblExgName.Text;
            // Instrument, expiry, strike, option type and lot fields belong to derivative venues.
            // Series belongs to the others.
            foreach (Control ctl in new Control[] { lblInstType, cmbInstType, lblExpDate, cmbDate, lblStrike, cmbStrike, lblOptType, cmbOptType, lblLot, txtLot, lblLotSize })
                ctl.Visible = b_Derivative;
            lblSeries.Visible = cmbSeries.Visible = !b_Derivative;
            // The four commodity venue codes get their own pair of products.
            if (strExchange == "MCX" || strExchange == "NCDEX" || strExchange == "NMCE" || strExchange == "DGCX")
                m_Products = new string[] { "COMMODITY", "COMMINTRADAY" };
            else if (b_Derivative)
                // Order > Multileg Order opens the MCXSXFO window for a spread (SPREAD, sent with its legs).
                m_Products = strExchange == "MCXSXFO" ? new string[] { "FAO", "FAOINTRADAY", "SPREAD" } : new string[] { "FAO", "FAOINTRADAY" };
            else if (strExchange == "NSEMF")
                m_Products = new string[] { "CASH" };
            else
                m_Products = new string[] { "CASH", "INTRADAY", "BTST", "MTF" };
            // Binding a dictionary makes each item a key/value pair, so SelectedValue yields the
            // product code and the combo shows its localized text.
            cmbProduct.DataSource = new BindingSource(Texts(m_Products), null);
            cmbProduct.DisplayMember = "Value";
            cmbProduct.ValueMember = "Key";
            cmbInstType.Items.Clear();
            // Without a helper, no symbol or instrument list can be loaded.
            if (a_ExgHelper == null)
                return;
            if (b_Derivative)
            {
                // On derivative venues, the segments serve as the instrument types. Symbols load
                // only once a type is chosen.
                if (a_ExgHelper.SetGetSegments != null)
                    foreach (string strSegment in a_ExgHelper.SetGetSegments)
                        cmbInstType.Items.Add(strSegment);
            }
            else
            {
                // Cash venues list every symbol at once; the series follow the chosen symbol.
                a_ExgHelper.SetAllSymbols(ref cmbSymbol);
            }
        }

        /// <summary>
        /// Maps codes to localized texts and falls back to the code itself. Dictionary.Add throws
        /// on a duplicate key, so each key array has to be distinct, as the ones here are.
        /// </summary>
        private static Dictionary<string, string> Texts(string[] keys)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            foreach (string key in keys)
                dic.Add(key, MdiTrading.resources.GetString(key) ?? key);
            return dic;
        }

        /// <summary>
        /// The price-condition keys are LMT, MKT and STL. cmbPriceCond_SelectedIndexChanged turns
        /// the price and trigger fields on or off from the selected key.
        /// </summary>
        private void GetPriceCond()
        {
            cmbPriceCond.DataSource = new BindingSource(Texts(new string[] { "LMT", "MKT", "STL" }), null);
            cmbPriceCond.DisplayMember = "Value";
            cmbPriceCond.ValueMember = "Key";
        }

        // The window's product for the one the menu asked for: the same when the exchange has it, else
        // its intraday product for INTRADAY and its first product otherwise.
        private string ProductFor(string strProduct)
        {
            if (Array.IndexOf(m_Products, strProduct) >= 0)
                return strProduct;
            // For example, on NSEMF, whose only product is CASH, INTRADAY gives CASH. On a
            // commodity venue, INTRADAY gives COMMINTRADAY and BTST gives COMMODITY.
            return strProduct == "INTRADAY" && m_Products.Length > 1 ? m_Products[1] : m_Products[0];
        }

        #region Fill

        /// <summary>
        /// Leaves the contract and the buy/sell side as they are. It resets the time condition to
        /// its first item and then applies the customer defaults again.
        /// </summary>
        public void ClearAll()
        {
            cmbTimeCond.SelectedIndex = 0;
            txtQty.Text = "";
            txtLot.Text = "";
            txtPrice.Text = "";
            txtTriggerPrice.Text = "";
            txtDiscQty.Text = "";
            txtRemarks.Text = "";
            txtTranPwd.Text = "";
            SetCustomerInfo();
        }

        public void SetCustomerInfo()
        {
            // Assumes MdiTrading.UserDetails is set. When defaults exist, their product and price
            // condition replace whatever the caller selected.
            if (pCustomInfo != null)
            {
                if (!MdiTrading.UserDetails.m_bClient)
                    txtClientId.Text = pCustomInfo.clientCode.ToUpper();
                cmbProduct.SelectedValue = ProductFor(pCustomInfo.product.ToUpper());
                cmbPriceCond.SelectedValue = pCustomInfo.orderType.ToUpper();
            }
            else if (!MdiTrading.UserDetails.m_bClient)
            {
                // With no defaults, a dealer starts from the dealer location.
                txtClientId.Text = DealerLoc;
            }
        }

        public void SetBuySell(bool m_bBuy, string strProduct)
        {
            if (m_bBuy)
                rdbtnBuy.Checked = true;
            else
                rdbtnSell.Checked = true;
            lblBuySell.Text = MdiTrading.resources.GetString(m_bBuy ? "BUY" : "SELL");
            // The title shows the product the caller asked for, which can differ from the one
            // ProductFor picked for this exchange.
            lblExgName.Text = (MdiTrading.resources.GetString(m_strExchange) ?? m_strExchange) + " " + (MdiTrading.resources.GetString(strProduct) ?? strProduct);
        }

        public void FillOrder(bool m_bBuy, string strProduct, CiRecord pRec, CustomInfo pCustInfo)
        {
            // The flags are reset before SetControls so that every field is editable for a new
            // order.
            m_ModifyOrder = false;
            b_BatchOrder = false;
            SetControls();
            // Must be set before ClearAll, whose SetCustomerInfo call then overrides the product
            // chosen just below with the customer's product.
            pCustomInfo = pCustInfo;
            cmbProduct.SelectedValue = ProductFor(strProduct);
            ClearAll();
            SetBuySell(m_bBuy, strProduct);
            if (pRec != null)
            {
                // Loads the lists in order and sets lot and tick size before the price and
                // quantity are filled in.
                SetContract(pRec.p_instType, pRec.p_strName, pRec.p_strSeries, pRec.p_expDate, pRec.p_strikePrice, pRec.p_optType);
                // Buying starts at the best ask (field 9), selling at the best bid (field 7).
                CiField field = pRec.GetFieldByFid(m_bBuy ? 9 : 7);
                if (field != null && field.p_Data is double)
                    txtPrice.Text = ((double)field.p_Data).ToString("0.00");
                if (b_Derivative)
                {
                    // A derivative order starts at one lot, so the quantity equals the lot size.
                    txtLot.Text = "1";
                    txtQty.Text = n_LotSize.ToString();
                }
            }
            else
            {
                // Without a record no contract is chosen, and the user picks one from the lists.
                cmbSymbol.Text = "";
            }
            txtQty.Focus();
        }

        public void FillOrder(bool m_bBuy, string strProduct, CiRecord pRec, CustomInfo pCustInfo, string strQty, string strPrice = "")
        {
            FillOrder(m_bBuy, strProduct, pRec, pCustInfo);
            if (!string.IsNullOrEmpty(strQty))
            {
                txtQty.Text = strQty;
                // Brings the lot field in line with the given quantity. The handler ignores its
                // sender and arguments.
                txtQty_Leave(null, null);
            }
            if (!string.IsNullOrEmpty(strPrice))
                txtPrice.Text = strPrice;
        }

        // Square-off from a position: the position's size and, when given, its client.
        public void FillOrder(bool m_bBuy, string strProduct, CiRecord pRec, CustomInfo pCustInfo, int iPositionQty, string strUsercode = "")
        {
            // The position's sign is dropped, so a short of -200 gives a quantity of 200; the side
            // comes only from m_bBuy.
            FillOrder(m_bBuy, strProduct, pRec, pCustInfo, Math.Abs(iPositionQty).ToString());
            // Only a dealer, whose client field is editable, can take over the position's client.
            if (!string.IsNullOrEmpty(strUsercode) && txtClientId.Enabled)
                txtClientId.Text = strUsercode;
        }

        public void FillOrder(bool b_Modify, OrderInfo a_OrdInfo, bool b_BatchOrd)
        {
            m_ModifyOrder = b_Modify;
            b_BatchOrder = b_BatchOrd;
            m_TrandId = a_OrdInfo.SetGetTransID;
            m_ModifyOrdInfo = a_OrdInfo;
            // Kept for both the shown remaining quantity and the modification that is sent.
            n_ExecQty = Convert.ToDouble(a_OrdInfo.SetGetExecQty);
            pCustomInfo = null;
            ClearAll();
            bool m_Buy = a_OrdInfo.SetGetBuy_sell.ToString().Equals("BUY");
            // Runs after the flags are set. A batch edit that is not a modification keeps every
            // field editable.
            SetControls();
            SetBuySell(m_Buy, a_OrdInfo.SetGetProduct_type.ToString());
            cmbProduct.SelectedValue = ProductFor(a_OrdInfo.SetGetProduct_type.ToString());
            cmbPriceCond.SelectedValue = a_OrdInfo.SetGetPrice_cond.ToString();
            string strExpDate = "", strStrike = "", strOptType = "";
            if (b_Derivative)
            {
                // The expiry is formatted the way the expiry list shows it, such as 28MAR24, so
                // that setting cmbDate.Text matches an item.
                strExpDate = ((DateTime)a_OrdInfo.SetGetExpDate).ToString("ddMMMyy", CultureInfo.InvariantCulture).ToUpper();
                if (a_OrdInfo.SetGetInstType != null && a_OrdInfo.SetGetInstType.StartsWith("OPT"))
                {
                    // The strike is formatted with the helper's precision to match the strike
                    // list's text.
                    strStrike = Convert.ToDecimal(a_OrdInfo.SetGetStrikePrice).ToString(a_ExgHelper.GetPrecision());
                    // Call/put and style join into a list code, so "C" and "E" give "CE".
                    strOptType = (a_OrdInfo.SetGetCallPut ?? "").Trim() + (a_OrdInfo.SetGetStyle ?? "").Trim();
                }
            }
            SetContract(a_OrdInfo.SetGetInstType, a_OrdInfo.SetGetLookup_symbol, a_OrdInfo.SetGetSeries, strExpDate, strStrike, strOptType);
            // A partly executed order shows what is left of it.
            double dQty = Convert.ToDouble(a_OrdInfo.SetGetQty);
            if (a_OrdInfo.SetGetstrOrdStatus.ToString().Equals("PEXE"))
                dQty -= n_ExecQty;
            txtQty.Text = dQty.ToString();
            // Recomputes the lots from the remaining quantity.
            txtQty_Leave(null, null);
            // A zero price or trigger, as on a market order, leaves the field empty.
            if (Convert.ToDouble(a_OrdInfo.SetGetPrice) > 0)
                txtPrice.Text = Convert.ToDouble(a_OrdInfo.SetGetPrice).ToString("0.00");
            if (Convert.ToDouble(a_OrdInfo.SetGetTriggerPrice) > 0)
                txtTriggerPrice.Text = Convert.ToDouble(a_OrdInfo.SetGetTriggerPrice).ToString("0.00");
            if (Convert.ToDouble(a_OrdInfo.SetGetDiscQty) > 0)
                txtDiscQty.Text = a_OrdInfo.SetGetDiscQty.ToString();
            txtClientId.Text = a_OrdInfo.SetGetOrdering_client_id;
            txtRemarks.Text = a_OrdInfo.SetGetUserRemarks ?? a_OrdInfo.SetGetRemarks ?? "";
            // Selects the time condition by its text.
            cmbTimeCond.SelectedItem = Convert.ToInt32(a_OrdInfo.SetGetbIOC) == 1 ? "IOC" : "DAY";
        }

        /// <summary>
        /// Selects a contract. Each selection loads the list of the next field, so they are set in order.
        /// </summary>
        private void SetContract(string strInstType, string strSymbol, string strSeries, string strExpDate, string strStrike, string strOptType)
        {
            if (b_Derivative)
            {
                cmbInstType.Text = strInstType;
                cmbInstType_SelectedIndexChanged(null, null);
                cmbSymbol.Text = strSymbol;
                cmbSymbol_SelectedIndexChanged(null, null);
                cmbDate.Text = strExpDate;
                cmbDate_SelectedIndexChanged(null, null);
                cmbStrike.Text = strStrike;
                // No list depends on strike or option type, so no handler follows them.
                cmbOptType.Text = strOptType;
            }
            else
            {
                cmbSymbol.Text = strSymbol;
                cmbSymbol_SelectedIndexChanged(null, null);
                cmbSeries.Text = strSeries;
            }
            // Refreshes tick and lot size for the whole contract once every field is in place.
            cmbContract_SelectedIndexChanged(null, null);
        }

        // A modification changes only quantity, price, trigger and disclosed quantity.
        private void SetControls()
        {
            rdbtnBuy.Visible = rdbtnSell.Visible = !m_ModifyOrder;
            lblBuySell.Visible = m_ModifyOrder;
            // The client code can be changed only by a dealer entering a new order.
            txtClientId.Enabled = !m_ModifyOrder && !MdiTrading.UserDetails.m_bClient;
            foreach (Control ctl in new Control[] { cmbInstType, cmbSymbol, cmbSeries, cmbDate, cmbStrike, cmbOptType, cmbProduct, cmbPriceCond, cmbTimeCond })
                ctl.Enabled = !m_ModifyOrder;
            // Only new orders can go to the batch list.
            btnSave.Enabled = !m_ModifyOrder;
            // Re-applies the price and trigger enabling for the current price condition.
            cmbPriceCond_SelectedIndexChanged(null, null);
        }

        public void OrderDetails()
        {
            // PopupStyle decides which of the last submitted values a reopened window brings back.
            if (MdiTrading.PopupStyle.Contains("ClientCode") && ClientCode != null && txtClientId.Enabled)
                txtClientId.Text = ClientCode;
            // The contract is restored only after a validated submit, because Scripcode is set
            // only then.
            if (MdiTrading.PopupStyle.Contains("Symbol") && Symbols != null && Scripcode != null && a_ExgHelper != null)
            {
                SelectedSymbol sym = a_ExgHelper.GetSymbolDetails(Scripcode);
                if (sym != null)
                    SetContract(sym.strInstType, sym.strSymbol, sym.strSeries, sym.strExpDate, sym.strStrike, sym.strOptType);
            }
            if (MdiTrading.PopupStyle.Contains("Quantity") && Quantity != null)
                txtQty.Text = Quantity;
            if (MdiTrading.PopupStyle.Contains("Price") && Price != null)
                txtPrice.Text = Price;
        }

        #endregion

        #region Contract lists

        private void cmbInstType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (a_ExgHelper == null || !b_Derivative)
                return;
            // Changing the instrument type rebuilds the symbol list from the helper for that type.
            cmbSymbol.Items.Clear();
            a_ExgHelper.GetSymbolList(cmbInstType.Text, ref a_List);
            cmbSymbol.Items.AddRange(a_List.ToArray());
            // Strike and option type belong to options only.
            cmbStrike.Enabled = cmbOptType.Enabled = cmbInstType.Text.StartsWith("OPT") && !m_ModifyOrder;
            cmbOptType.Items.Clear();
            if (cmbOptType.Enabled)
                cmbOptType.Items.AddRange(new object[] { "CE", "PE", "CA", "PA" });
        }

        private void cmbSymbol_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (a_ExgHelper == null)
                return;
            if (b_Derivative)
            {
                // On derivative venues, a symbol change reloads the expiries for that symbol and
                // instrument type.
                cmbDate.Items.Clear();
                a_ExgHelper.GetDates(cmbSymbol.Text, cmbInstType.Text, ref a_List);
                cmbDate.Items.AddRange(a_List.ToArray());
            }
            else
            {
                a_ExgHelper.GetSeriesCombo(ref cmbSeries, cmbSymbol.Text);
                // Selects the first series when the symbol's list has no selection, so a cash
                // contract is complete as soon as a symbol is chosen.
                if (cmbSeries.SelectedIndex < 0 && cmbSeries.Items.Count > 0)
                    cmbSeries.SelectedIndex = 0;
            }
            cmbContract_SelectedIndexChanged(null, null);
        }

        private void cmbDate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (a_ExgHelper == null)
                return;
            // The strike list depends on symbol, instrument type and expiry together.
            cmbStrike.Items.Clear();
            a_ExgHelper.GetStrikes(cmbSymbol.Text, cmbInstType.Text, cmbDate.Text, ref a_List);
            cmbStrike.Items.AddRange(a_List.ToArray());
            cmbContract_SelectedIndexChanged(null, null);
        }

        // Lot and tick size of the contract now selected.
        private void cmbContract_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (a_ExgHelper == null)
                return;
            SelectedSymbol sym = GetSelectedSymbol();
            // Sent to the helper as the contract currently assembled from the fields, even when
            // that contract is still incomplete.
            TICK_SIZE = a_ExgHelper.GetTickSize(sym);
            if (b_Derivative)
            {
                // The contract file gives the lot size as text.
                long.TryParse(a_ExgHelper.GetFOLotSize(sym), out n_LotSize);
                lblLotSize.Text = MdiTrading.resources.GetString("LotSize") ?? "Lot size";
                // The label shows the lot size next to the localized caption, such as "Lot size:
                // 50".
                lblLotSize.Text += ": " + n_LotSize;
            }
        }

        private SelectedSymbol GetSelectedSymbol()
        {
            SelectedSymbol sym = new SelectedSymbol();
            sym.strExchange = m_strExchange;
            // The symbol is trimmed and upper-cased before lookup, so typed lower-case text finds
            // the same contract.
            sym.strSymbol = cmbSymbol.Text.Trim().ToUpper();
            if (b_Derivative)
            {
                sym.strInstType = cmbInstType.Text.Trim();
                sym.strExpDate = cmbDate.Text.Trim();
                // Strike and option type are sent blank when their fields are disabled, as they
                // are for futures.
                sym.strStrike = cmbStrike.Enabled ? cmbStrike.Text.Trim() : "";
                sym.strOptType = cmbOptType.Enabled ? cmbOptType.Text.Trim() : "";
            }
            else
            {
                sym.strSeries = cmbSeries.Text.Trim().ToUpper();
            }
            return sym;
        }

        #endregion

        #region Submit

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            SubmitOrder();
        }

        public void SubmitOrder()
        {
            // The mode and transaction id are taken before any dialog, so the send uses the state
            // the user confirmed.
            long ltranID = m_TrandId;
            bool bmodify = m_ModifyOrder;
            // These are stored before validation, so OrderDetails brings back even an entry that
            // failed.
            ClientCode = txtClientId.Text;
            Quantity = txtQty.Text;
            Symbols = cmbSymbol.Text;
            Price = txtPrice.Text;
            // A fresh OrderInfo is built for each attempt, so no value carries over from an
            // earlier submit.
            m_OrdInfo = new OrderInfo();
            int retValue = -1;
            try
            {
                if (!ValidateOrder(m_OrdInfo))
                    return;
                Scripcode = m_OrdInfo.SetGetScripCode;
                // Confirmation is asked only when PopupStyle contains OrderConfirm. Choosing No
                // sends nothing and keeps the entry.
                if (MdiTrading.PopupStyle.Contains("OrderConfirm"))
                {
                    string strTitle = MdiTrading.resources.GetString("msgAreYouSureTo") + " "
                        + MdiTrading.resources.GetString(m_OrdInfo.SetGetBuy_sell.ToString().Equals("BUY") ? "msgBuy" : "msgSell")
                        + m_OrdInfo.SetGetQty.ToString() + " " + m_OrdInfo.SetGetLookup_symbol + MdiTrading.resources.GetString("msgAtThe");
                    if (m_OrdInfo.SetGetPrice_cond.ToString().Equals("MKT"))
                        strTitle += " " + MdiTrading.resources.GetString("msgMarketPrice");
                    else
                        strTitle += " " + MdiTrading.resources.GetString("msgPrice") + Convert.ToDouble(m_OrdInfo.SetGetPrice).ToString("0.00") + " " + MdiTrading.resources.GetString("msgQuestinMark");
                    string strUserMsg = (bmodify ? "Modify" : MdiTrading.resources.GetString("New")) + " " + MdiTrading.resources.GetString("msgOrderConformation");
                    if (ShowMessage(strTitle, strUserMsg, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.No)
                        return;
                }
                OMSWrapper m_Order = new OMSWrapper();
                if (bmodify)
                {
                    // A modification keeps the original's transaction id, executed and pending
                    // quantity, app type and order type. Only the edited fields come from the
                    // form.
                    m_OrdInfo.SetGetTransID = ltranID;
                    m_OrdInfo.SetGetExecQty = n_ExecQty;
                    m_OrdInfo.SetGetAppType = m_ModifyOrdInfo.SetGetAppType;
                    m_OrdInfo.SetGetPendingQty = m_ModifyOrdInfo.SetGetPendingQty;
                    m_OrdInfo.SetGetOrder_type = m_ModifyOrdInfo.SetGetOrder_type;
                    retValue = m_Order.SendModifyOrder(m_OrdInfo);
                    // A modification that returns 0 or 2935 closes the window.
                    if (retValue == 0 || retValue == 2935)
                        btnClose_Click(null, null);
                }
                else if (cmbProduct.SelectedValue.ToString() == "SPREAD")
                {
                    // The spread goes out as two legs, named by the time-condition text and the
                    // spread symbol.
                    retValue = m_Order.SendMultilegOrder(SpreadLegs(m_OrdInfo), cmbTimeCond.Text, cmbSymbol.Text);
                }
                else
                {
                    retValue = m_Order.SendNewOrder(m_OrdInfo);
                }
                // OMSWrapper reports a rejection itself; 2928 is a wrong transaction password.
                if (retValue == 0)
                {
                    // Cleared on success, so closing later does not put a sent batch order back
                    // into the list.
                    b_BatchOrder = false;
                    ClearAll();
                }
                else if (retValue == 2928)
                {
                    // After a rejected transaction password, only that field is cleared, and it
                    // gets the focus for another try.
                    txtTranPwd.Text = "";
                    txtTranPwd.Focus();
                }
            }
            catch
            {
                ShowMessage(MdiTrading.resources.GetString("msgRequestFailed"), MdiTrading.resources.GetString(MdiTrading.AppName) + MdiTrading.resources.GetString("msgOrder"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Checks the entry; the first rule that fails is reported and gets the focus. A valid entry
        /// fills newOrdInfo.
        /// </summary>
        public bool ValidateOrder(OrderInfo newOrdInfo)
        {
            double d_orderPrice = 0, d_Trigger = 0;
            // TryParse leaves 0 on text that doesn't parse, so such text fails the checks for a
            // value greater than zero below.
            double.TryParse(txtPrice.Text, out d_orderPrice);
            double.TryParse(txtTriggerPrice.Text, out d_Trigger);
            long l_Qty = 0, l_DiscQty = 0;
            long.TryParse(txtQty.Text, out l_Qty);
            long.TryParse(txtDiscQty.Text, out l_DiscQty);
            // Works in decimal, so a price of 100.05 with tick 0.05 leaves 0, while 100.03 leaves
            // 0.03 and is rejected. A disabled price counts as 0, which passes.
            decimal remainder = TICK_SIZE > 0 ? (decimal)d_orderPrice % (decimal)TICK_SIZE : 0;
            SelectedSymbol sym = GetSelectedSymbol();
            string strScripCode = a_ExgHelper == null ? "" : a_ExgHelper.GetScripCode(sym);
            string strKey = null;
            Control focus = null;
            string strValidation = MdiTrading.resources.GetString("msgPlease");

            // The rules are checked in this order. Only the first failure is shown, and contract
            // fields come before quantities and prices.
            if (cmbProduct.SelectedIndex == -1)
            { focus = cmbProduct; strKey = "msgSelectProduct"; }
            else if (cmbPriceCond.SelectedIndex == -1)
            { focus = cmbPriceCond; strKey = "msgSelectPriceCondition"; }
            else if (b_Derivative && cmbInstType.Text.Trim().Equals(""))
            { focus = cmbInstType; strKey = "select an instrument type"; }
            else if (cmbSymbol.Text.Trim().Equals(""))
            { focus = cmbSymbol; strKey = "msgSelectSymbol"; }
            else if (b_Derivative && cmbDate.Text.Trim().Equals(""))
            { focus = cmbDate; strKey = "select a date"; }
            else if (b_Derivative && cmbStrike.Enabled && cmbStrike.Text.Trim().Equals(""))
            { focus = cmbStrike; strKey = "select a strike price"; }
            else if (b_Derivative && cmbOptType.Enabled && cmbOptType.Text.Trim().Equals(""))
            { focus = cmbOptType; strKey = "select an option type"; }
            else if (strScripCode.Equals(""))
            { focus = cmbSymbol; strValidation = MdiTrading.resources.GetString("msgInvalidContract"); }
            else if (l_Qty < 1)
            { focus = txtQty; strKey = "msgEnterQuantityGreaterThanZero"; }
            else if (b_Derivative && n_LotSize > 0 && l_Qty % n_LotSize != 0)
            { focus = txtQty; strValidation = MdiTrading.resources.GetString("msgQtyLot"); }
            else if (txtPrice.Enabled && d_orderPrice <= 0)
            { focus = txtPrice; strKey = "msgEnterPriceGreaterThanZero"; }
            else if (remainder != 0)
            { focus = txtPrice; strKey = "msgEnterValidThickSize"; }
            else if (txtTriggerPrice.Enabled && d_Trigger <= 0)
            { focus = txtTriggerPrice; strKey = "message170"; }
            else if (txtTriggerPrice.Enabled && rdbtnBuy.Checked && d_Trigger > d_orderPrice)
            { focus = txtTriggerPrice; strKey = "message171"; }
            else if (txtTriggerPrice.Enabled && rdbtnSell.Checked && d_Trigger < d_orderPrice)
            { focus = txtTriggerPrice; strKey = "message172"; }
            else if (txtClientId.Text.Trim().Equals(""))
            { focus = txtClientId; strKey = "msgEnterClientCode"; }
            else if (!txtDiscQty.Text.Equals("") && l_DiscQty < 1)
            { focus = txtDiscQty; strKey = "msgEnterDiscQtyGreaterThanZero"; }
            else if (!txtDiscQty.Text.Equals("") && l_Qty < l_DiscQty)
            { focus = txtDiscQty; strKey = "msgDicQtyLessThanQty"; }
            else if (txtTranPwd.Enabled && !IsTransationPwdChkd && txtTranPwd.Text.Equals(""))
            { focus = txtTranPwd; strKey = "msgTransPwd"; }

            // When a rule failed, its message is appended to the prefix, the field gets the focus,
            // and nothing is filled in.
            if (focus != null)
            {
                if (strKey != null)
                    strValidation += " " + MdiTrading.resources.GetString(strKey);
                focus.Focus();
                ShowMessage(strValidation, MdiTrading.resources.GetString("msgOrderError"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            newOrdInfo.SetGetOrdering_User_id = MdiTrading.UserDetails.m_UserCode;
            newOrdInfo.SetGetBuy_sell = rdbtnBuy.Checked ? "BUY" : "SELL";
            newOrdInfo.SetGetExchange = m_strExchange;
            newOrdInfo.SetGetProduct_type = cmbProduct.SelectedValue.ToString();
            newOrdInfo.SetGetQty = txtQty.Text;
            // The price goes before the price condition: a limit order reads it.
            newOrdInfo.SetGetPrice = txtPrice.Enabled ? txtPrice.Text : "0";
            newOrdInfo.SetGetPrice_cond = cmbPriceCond.SelectedValue.ToString();
            if (txtTriggerPrice.Enabled)
                newOrdInfo.SetGetTriggerPrice = txtTriggerPrice.Text;
            newOrdInfo.SetGetLookup_symbol = sym.strSymbol;
            newOrdInfo.SetGetScripCode = strScripCode;
            newOrdInfo.SetGetOrdering_client_id = txtClientId.Text.Trim();
            // Every order from this window is sent with client type CLI.
            newOrdInfo.SetGetClient_type = "CLI";
            newOrdInfo.SetGetDiscQty = txtDiscQty.Text.Equals("") ? "0" : txtDiscQty.Text;
            // The time condition is always DAY. IOC is sent separately as the text "True" or
            // "False".
            newOrdInfo.SetGetTime_cond = "DAY";
            newOrdInfo.SetGetbIOC = cmbTimeCond.Text.Equals("IOC").ToString();
            // OMSWrapper sends the user's remarks.
            newOrdInfo.SetGetRemarks = newOrdInfo.SetGetUserRemarks = txtRemarks.Text;
            newOrdInfo.SetGetMFQty = 0;
            newOrdInfo.SetGetOrderSubType = 0;
            newOrdInfo.SetGetTransactionPassword = txtTranPwd.Text.Trim();
            if (b_Derivative)
            {
                newOrdInfo.SetGetSegment = "FO";
                newOrdInfo.SetGetInstType = sym.strInstType;
                // The lists show expiries as ExchangeHelper.GetDates writes them ("28MAR24").
                DateTime dtExp;
                // Falls back to the general parser when the text is not in list form. A text
                // neither parser reads throws.
                if (!DateTime.TryParseExact(sym.strExpDate, "ddMMMyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out dtExp))
                    dtExp = Convert.ToDateTime(sym.strExpDate);
                newOrdInfo.SetGetExpDate = dtExp;
                // Futures carry strike "0".
                newOrdInfo.SetGetStrikePrice = sym.strStrike.Equals("") ? "0" : sym.strStrike;
                // Only a two-letter code is split; otherwise call/put and style are left unset.
                if (sym.strOptType.Length == 2)
                {
                    // "CE" is call (C), European (E).
                    newOrdInfo.SetGetCallPut = sym.strOptType.Substring(0, 1);
                    newOrdInfo.SetGetStyle = sym.strOptType.Substring(1, 1);
                }
            }
            else
            {
                newOrdInfo.SetGetSegment = "CM";
                newOrdInfo.SetGetSeries = sym.strSeries;
            }
            return true;
        }

        // The legs of a spread contract, from its Remarks (Y|scrip1|expiry1|scrip2|expiry2): the first on the order's
        // side, the second on the other, both at the spread price, as the spread windows send them (SpreadOrderNCDEX).
        private List<OrderInfo> SpreadLegs(OrderInfo a_OrdInfo)
        {
            // Index 1 and 2 hold the first leg's scrip and expiry, and index 3 and 4 the second
            // leg's.
            string[] legs = a_ExgHelper.GetIocData(a_OrdInfo.SetGetLookup_symbol);
            OrderInfo second = new OrderInfo();
            // The second leg is filled from the same form entry as the first, then turned to the
            // opposite side.
            ValidateOrder(second);
            second.SetGetBuy_sell = rdbtnBuy.Checked ? "SELL" : "BUY";
            List<OrderInfo> lst = new List<OrderInfo> { a_OrdInfo, second };
            for (int i = 0; i < lst.Count; i++)
            {
                lst[i].SetGetLegNo = i + 1;
                // For leg i, the scrip is at 2i+1 and the expiry at 2i+2, so leg 1 reads indexes 1
                // and 2 and leg 2 reads 3 and 4.
                lst[i].SetGetLookup_symbol = lst[i].SetGetScripCode = legs[2 * i + 1];
                lst[i].SetGetExpDate = DateTime.ParseExact(legs[2 * i + 2], "ddMMMyy", CultureInfo.InvariantCulture);
                // Both legs are marked as spread parts, numbered 1 and 2, with the login and
                // channel of this session.
                lst[i].SetGetOrderSubType = (int)FieldType.OrderSubTypeValue.SPREAD;
                lst[i].SetGetLogin_id = MdiTrading.UserDetails.m_UserCode;
                lst[i].SetGetChannel = MdiTrading.ChannelID;
            }
            return lst;
        }

        /// <summary>
        /// Overridable; all of the window's dialogs and confirmations go through here with the
        /// application's message options.
        /// </summary>
        protected virtual DialogResult ShowMessage(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
        }

        // Dealers keep the order in the batch list; the batch window sends it later.
        private void btnSave_Click(object sender, EventArgs e)
        {
            m_OrdInfo = new OrderInfo();
            // A batch order goes through the same checks as one that is sent.
            if (!ValidateOrder(m_OrdInfo))
                return;
            m_ordFactory.SaveOrder(m_OrdInfo);
            ClearAll();
            b_BatchOrder = false;
            m_frmMdi.SetStausMessage(MdiTrading.resources.GetString("msgBatchOrderSaveSuccessfully"));
            // An open batch window adds the saved order to its list at once.
            if (BatchOrder.m_BatchOrd != null)
                BatchOrder.m_BatchOrd.SaveOrderLoad(m_OrdInfo);
        }

        #endregion

        #region Entry and closing

        private void cmbPriceCond_SelectedIndexChanged(object sender, EventArgs e)
        {
            // No selection counts as LMT, which leaves the price on and the trigger off.
            string strCond = cmbPriceCond.SelectedValue == null ? "LMT" : cmbPriceCond.SelectedValue.ToString();
            txtPrice.Enabled = strCond != "MKT";
            txtTriggerPrice.Enabled = strCond == "STL";
            // Disabled fields are emptied, so stale values are neither validated nor sent.
            if (!txtPrice.Enabled)
                txtPrice.Text = "";
            if (!txtTriggerPrice.Enabled)
                txtTriggerPrice.Text = "";
        }

        // Quantity and lots follow each other on derivative venues: 3 lots of 50 are 150.
        private void txtQty_Leave(object sender, EventArgs e)
        {
            long l_Qty;
            if (b_Derivative && n_LotSize > 0 && long.TryParse(txtQty.Text, out l_Qty))
                txtLot.Text = (l_Qty / n_LotSize).ToString();
        }

        private void txtLot_Leave(object sender, EventArgs e)
        {
            long l_Lot;
            if (long.TryParse(txtLot.Text, out l_Lot))
                txtQty.Text = (l_Lot * n_LotSize).ToString();
        }

        private void CheckQtyvalue(object sender, KeyPressEventArgs e)
        {
            // Allows digits plus control keys such as backspace, so no sign or decimal point can
            // be typed.
            if (!(char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar)))
                e.Handled = true;
        }

        private void CheckPricevalue(object sender, KeyPressEventArgs e)
        {
            TextBox txtBox = (TextBox)sender;
            // Also allows a single decimal point; a second one is refused. The sender must be a
            // TextBox.
            if (!(char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar)) && (e.KeyChar != '.' || txtBox.Text.Contains(".")))
                e.Handled = true;
        }

        private void rdbtnBuySell_CheckedChanged(object sender, EventArgs e)
        {
            // Buy and sell windows differ in colour, as OrderTadawul's do.
            BackColor = rdbtnBuy.Checked ? SystemColors.Highlight : Color.IndianRed;
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            ClearAll();
        }

        public void btnClose_Click(object sender, EventArgs e)
        {
            // A batch order opened here and closed unsent goes back to the batch list.
            if (b_BatchOrder && m_ModifyOrdInfo != null)
            {
                // The edited batch order goes back in its original form, and the batch window's
                // edit flags are reset.
                m_ordFactory.SaveOrder(m_ModifyOrdInfo);
                b_BatchOrder = false;
                if (BatchOrder.m_BatchOrd != null)
                {
                    BatchOrder.m_BatchOrd.SaveOrderLoad(m_ModifyOrdInfo);
                    BatchOrder.m_BatchOrd.SetGetFlag = false;
                    BatchOrder.m_BatchOrd.SetGetBatchModify = false;
                }
            }
            // Close goes through the FormClosing handler, and the grid of the active watch window
            // then takes the focus.
            Close();
            if (MdiTrading.m_ActiveWorkSpc != null && MdiTrading.m_ActiveWorkSpc.m_frmWatch != null)
                MdiTrading.m_ActiveWorkSpc.m_frmWatch.fgcMarketAll.Focus();
        }

        // The window is built once and kept: closing by the user only hides it (MdiTrading's own
        // FormClosing handler then clears its visible-window code).
        private void ExchangeOrderForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (b_KeepOnClose && e.CloseReason == CloseReason.UserClosing)
            {
                // Cancelling the close keeps the window and its bound lists for the next order.
                e.Cancel = true;
                Visible = false;
            }
        }

        private void ExchangeOrderForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter on the focused submit button is left to the button itself, so the order is not
            // sent twice.
            if (e.KeyCode == Keys.Enter && !btnSubmit.Focused)
            {
                e.Handled = true;
                SubmitOrder();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                // Escape closes the way the close button does, including returning an unsent batch
                // order.
                btnClose_Click(null, null);
            }
        }

        #endregion
    }
}
