/*
 * Builds the order-status filter from a selected symbol and sends the order query, either at once
 * or after a short timer. The symbol-based FillOrderStatus writes exchange, symbol, user code,
 * product and contract fields into the shared m_OrderFilterClass. It widens that filter as DispNo
 * advances, then hands the filter to GetFilterDetails and SetStrike. The timer tick, the query
 * button and the parameterless FillOrderStatus all end in SendQuery. Closing clears the filter,
 * counters and grid before the form closes, and a venue change reloads the symbol list.
 */
using System;
using System.Windows.Forms;


namespace Trading
{
    public partial class OrderStatus : System.Windows.Forms.Form
    { 
        public void FillOrderStatus(SelectedSymbol a_SelSymbol, string strFilterType)
        {
            // A null symbol returns before anything changes, so the filter, the controls and any
            // pending timer stay as they were.
            if (a_SelSymbol == null) return;
            // Restores the last product type into both the combo and the filter. Near the end, the
            // filter's product type is overwritten from the symbol, but the combo keeps this
            // value.
            if (!string.IsNullOrEmpty(m_ProductOld))
            {
                cmbProductType.SelectedItem = m_OrderFilterClass.SetGetProductType = m_ProductOld;
            }
            panel1.Visible = tsChkFilter.Checked = MdiTrading.m_ConnSettingsReader.ShowOrderStatusSettings;
            panel2.Visible = tsChkFilter.Checked = MdiTrading.m_ConnSettingsReader.ShowOrderStatusSettings;
            m_OrderFilterClass.SetGetOrdStatus = strFilterType;
            m_OrderFilterClass.SetGetOwnChecked = chkTempOwn.Checked = false;
            // The own-orders filter is always reset to false first and only turned on when the
            // order style setting is 3.
            if (MdiTrading.m_ConnSettingsReader.SetGetshowOrderStyle == 3)
            {
                m_OrderFilterClass.SetGetOwnChecked = chkTempOwn.Checked = true;
            }
            // Unchecks every view menu item so that OPEN ends up as the only checked view.
            foreach (ToolStripMenuItem objItem in contextMnuView.DropDownItems)
            {
                objItem.Checked = false;
            }
            contextMnuOPEN.Checked = true;

            // Each call moves DispNo one step wider. For example, calls starting at DispNo 0
            // filter on the exact symbol, then on the exchange with any symbol, then on ALL
            // exchanges, and every later call stays at ALL.
            switch (DispNo)
            {
                case 0:
                    tsTxt.Text = "";
                    string venue = m_OrderFilterClass.SetGetExchange = a_SelSymbol.strExchange;
                    m_OrderFilterClass.SetGetSymbol = a_SelSymbol.strSymbol;
                    if (MdiTrading.CurrentExchanges.ContainsKey(venue))
                    {
                        ExchangeHelper ehelper = MdiTrading.CurrentExchanges[venue];
                        // For FO exchanges, the contract fields (instrument, expiry, strike,
                        // option type) are copied so the filter targets one contract.
                        if (ehelper.SetGetExgType.Equals("FO"))
                        {
                            m_OrderFilterClass.SetGetInstType = a_SelSymbol.strInstType;
                            m_OrderFilterClass.SetGetExpdate = a_SelSymbol.strExpDate;
                            m_OrderFilterClass.SetGetStrikePrice = a_SelSymbol.strStrike;
                            m_OrderFilterClass.SetGetOptType = a_SelSymbol.strOptType;
                        }
                    }
                    DispNo = DispNo + 1;
                    break;
                case 1:
                    // The exchange is taken only if the combo lists it. Otherwise the filter keeps
                    // the exchange set by an earlier call.
                    if (obj.cmbExchange.Items.Contains(a_SelSymbol.strExchange))
                    {
                        obj.cmbExchange.Text = a_SelSymbol.strExchange;
                        m_OrderFilterClass.SetGetExchange = a_SelSymbol.strExchange;
                    }
                    m_OrderFilterClass.SetGetSymbol = "";
                    DispNo = DispNo + 1;
                    break;
                case 2:
                    m_OrderFilterClass.SetGetExchange = "ALL";
                    m_OrderFilterClass.SetGetSymbol = "";
                    obj.cmbExchange.Text = "ALL";
                    DispNo = DispNo + 1;
                    break;
                default:
                    m_OrderFilterClass.SetGetExchange = "ALL";
                    m_OrderFilterClass.SetGetSymbol = "";
                    obj.cmbExchange.Text = "ALL";
                    break;
            }
            m_OrderFilterClass.SetGetUserCode = a_SelSymbol.strUserCode;
            tsTxt.Text = a_SelSymbol.strUserCode;

            if (MdiTrading.m_ConnSettingsReader.b_DefaultOrdStatusFocus)
            {
                tsTxt.Focus();
            }

            // While DispNo is below 3, the query is deferred by 300 ms. The timer is restarted on
            // each call, so quick repeated calls lead to a single query. At 3 or more, any pending
            // tick is cancelled and the query is sent right away.
            if (DispNo < 3)
            {
                 TimerOrdStatus.Stop();
                TimerOrdStatus.Interval =300;
                TimerOrdStatus.Start();
            }
            else if (DispNo >= 3)
            {
                 TimerOrdStatus.Stop();
                SendQuery();
            }   

            // Contract fields are kept only when a specific symbol is in the filter, for any
            // exchange type. When the symbol is empty or ALL, they are blanked so they don't
            // narrow an exchange-wide or ALL query.
            if (!string.IsNullOrEmpty(m_OrderFilterClass.SetGetSymbol) && !m_OrderFilterClass.SetGetSymbol.Equals("ALL"))
            {
                m_OrderFilterClass.SetGetSeries = a_SelSymbol.strSeries;
                m_OrderFilterClass.SetGetScripCode = a_SelSymbol.strVenuScripCode;
                m_OrderFilterClass.SetGetInstType = a_SelSymbol.strInstType;
                m_OrderFilterClass.SetGetExpdate = a_SelSymbol.strExpDate;
                m_OrderFilterClass.SetGetStrikePrice = a_SelSymbol.strStrike;
                m_OrderFilterClass.SetGetOptType = a_SelSymbol.strOptType;
            }
            else
            {
                m_OrderFilterClass.SetGetSeries = "";
                m_OrderFilterClass.SetGetScripCode = "";
                m_OrderFilterClass.SetGetInstType = "";
                m_OrderFilterClass.SetGetExpdate = "";
                m_OrderFilterClass.SetGetStrikePrice = "";
                m_OrderFilterClass.SetGetOptType = "";
            }

            // The query checkbox is hidden and forced on when booster is off, the popup style
            // contains HODB, or the role id is below 50. int.Parse throws if the role id is not
            // numeric. In the other case, the checkbox is shown unchecked only while the form is
            // not yet visible, so refilling an open form keeps the user's choice.
            if (!MdiTrading.m_bEnableBooster || MdiTrading.PopupStyle.Contains("HODB") || int.Parse(MdiTrading.UserDetails.SetGetRoleID) < 50 )
            {
                tsChkQry.Visible = false;
                tsChkQry.Checked = true;
            }
            else if (!this.Visible)
            {
                tsChkQry.Visible = true;
                tsChkQry.Checked = false;
            }
            // An empty product type on the symbol becomes "ALL".
            m_OrderFilterClass.SetGetProductType = string.IsNullOrEmpty(a_SelSymbol.strProductType) ? "ALL" : a_SelSymbol.strProductType;
            // Runs after every filter field is set. SetStrike comes last so it reads the final
            // exchange and strike.
            GetFilterDetails(m_OrderFilterClass);
            SetStrike();
        }

        public void SetStrike()
        {
            try
            {
                // Formats the strike with the exchange's precision, for FO exchanges only. If the
                // strike is zero or can't be parsed, TryParse leaves 0 and the combo text is left
                // alone. Any exception is swallowed.
                if (MdiTrading.CurrentExchanges.ContainsKey(m_OrderFilterClass.SetGetExchange))
                {
                    ExchangeHelper ehelper = MdiTrading.CurrentExchanges[m_OrderFilterClass.SetGetExchange];
                    if (ehelper.SetGetExgType.Equals("FO"))
                    {
                        decimal decStrike = new decimal(0);
                        decimal.TryParse(m_OrderFilterClass.SetGetStrikePrice, out decStrike);
                        if (decStrike != new decimal(0))
                        {
                            obj.cmbStrike.Text = decStrike.ToString(ehelper.GetPrecision());
                        }
                    }
                }
            }
            catch { }
        }

        private void TimerOrdStatus_Tick(System.Object sender, System.EventArgs e)
        {
            // Stopping first makes the timer one-shot, so each deferred fill yields one query.
            TimerOrdStatus.Stop();
            SendQuery();
        }

        public void FillOrderStatus()
        {
            // The parameterless fill resets the symbol to the first entry and the status to ALL
            // before querying.
            cmbSymbol.SelectedIndex = 0;
            cmbStatus.SelectedItem = "ALL";
            SendQuery();
        }

        private void btnClose_Click(object sender, System.EventArgs e)
        {
            strCurrentExg = "";
            strCurrentScrip = "";
            // Gives focus back to the market watch grid, or to the workspace named "Googly" when
            // it has no watch form.
            if (MdiTrading.m_ActiveWorkSpc != null && MdiTrading.m_ActiveWorkSpc.m_frmWatch != null)
            {
                MdiTrading.m_ActiveWorkSpc.m_frmWatch.fgcMarketAll.Focus();
            }
            else if (MdiTrading.m_ActiveWorkSpc != null && MdiTrading.m_ActiveWorkSpc.GetName().Equals("Googly"))
            {
                MdiTrading.m_ActiveWorkSpc.GooglyClosingFocus();
            }
            // Clears the filter, next-page state, grid rows and totals so the next opening starts
            // empty.
            m_OrderFilterClass.SetGetExchange = "";
            m_OrderFilterClass.SetGetUserCode = "";
            tslOrdStatus.Text = "";
            EnableDisableNextButton(false);
            m_NextCount = 0;
            fgcOrderStatus.Rows = 1;
            tslTotalSell.Text = "Tot.Sell Order Qty: 0";
            tslTotalBuy.Text = "Tot.Buy Order Qty: 0";
            tslTotalOrder.Text = "Tot.Number Of Order:0";
            contextMnuOrderLog.Enabled = false;
            if (cmbOrderSource.Items.Count > 0)
            {
                cmbOrderSource.SelectedIndex = 0;
            }
            this.Close();
        }

        private void cmbVenue_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            // The list always starts with only ALL, and it is left like that when the venue is
            // unknown.
            cmbSymbol.Items.Clear();
            cmbSymbol.Items.Add("ALL");
            cmbSymbol.Enabled = true;
            cmbSymbol.SelectedIndex = 0;
            venue = cmbVenue.SelectedItem.ToString();
            ExchangeHelper ehelper = null;
            if (MdiTrading.CurrentExchanges.ContainsKey(venue))
            {
                ehelper = MdiTrading.CurrentExchanges[venue];
            }
            else
            {
                return;
            }
            // A venue ending in ALL disables symbol choice.
            if (venue.EndsWith("ALL"))
            {
                cmbSymbol.Enabled = false;
                return;
            }
            // CM and MF venues both load the CM symbol list, and FO venues load the FO list.
            if(ehelper.SetGetExgType.Equals("CM") || ehelper.SetGetExgType.Equals("MF"))
                 ehelper.GetSymbolList(ref cmbSymbol, "CM", true);
            
            else if(ehelper.SetGetExgType.Equals("FO"))
                   ehelper.GetSymbolList(ref cmbSymbol, "FO", true);

            // Selects the first entry again after the list is reloaded.
            cmbSymbol.SelectedIndex = 0;
        }

        private void btnQuery_Click(object sender, System.EventArgs e)
        {

            SendQuery();
        }
    }
}
