/*
 * Keeps the intraday position window's filter bar and grid in step with the selected exchange and
 * with incoming order status messages. Picking an exchange reconfigures the toolbar combos in one
 * of three ways: "ALL", a derivatives ("FO") exchange, or any other exchange, whose lists are
 * filled from MdiTrading.CurrentExchanges. A trade-modify status message is copied field by field
 * into a fresh OrderInfo, each value going through CheckOrdInfoUpdation. If AllowUpdate accepts
 * the record, the grid change is posted to the form's UI thread through GridUpdate. The scroll
 * position is kept in the shared scrollPoint field, so it can be saved before a grid rebuild and
 * restored after it.
 */
#region namespaces
using System;
using System.Windows.Forms;
using System.Diagnostics;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Classic;
using C1.Win.C1FlexGrid.Util.BaseControls;
using System.Runtime.Remoting.Lifetime;

#endregion

namespace Trading
    {
    public partial class IntradayPosition : MagicForm
        {
        /// <summary>
        /// Rebuilds the filter combos whenever the exchange selection changes; any exception thrown
        /// on the way is caught and logged at the end, so a half-configured toolbar can remain.
        /// </summary>
        private void tscmbExchange_SelectedIndexChanged(object sender, System.EventArgs e)
            {
            try
                {
                // With no exchange selected the handler leaves every combo as it is.
                if (tscmbExchange.SelectedItem != null)
                    {
                    string strExchange = tscmbExchange.SelectedItem.ToString();

                    // The "ALL" choice disables every dependent filter and shows "ALL" in each, so
                    // no narrower filter can be combined with it.
                    if (strExchange.Equals("ALL"))
                        {
                        tscmbInstType.Enabled = false;
                        tscmbInstType.Items.Add("ALL");
                        // Index 0 selects whichever item is first in the instrument type list,
                        // which is the added "ALL" only when the list was empty beforehand.
                        tscmbInstType.SelectedIndex = 0;
                        tscmbExpDate.Enabled = false;
                        tscmbExpDate.Text = "";
                        tscmbExpDate.Text = "ALL";
                        tscmbStrike.Enabled = false;
                        tscmbStrike.Text = "";
                        tscmbStrike.Text = "ALL";
                        tscmbCompany.Enabled = false;
                        tscmbCompany.Text = "";
                        tscmbCompany.Text = "ALL";
                        tscmbScripCode.Enabled = false;
                        tscmbScripCode.Text = "";
                        tscmbScripCode.Text = "ALL";
                        tscmbSeries.Enabled = false;
                        tscmbSeries.Text = "";
                        tscmbSeries.Text = "ALL";
                        tscmbSymbol.Enabled = false;
                        tscmbSymbol.Text = "";
                        tscmbSymbol.Text = "ALL";
                        tscmbOptType.Enabled = false;
                        tscmbOptType.Text = "";
                        tscmbOptType.Text = "ALL";
                        // The label reverts to "Symbol" because the "FO" branch below renames it
                        // to "Inst. Type".
                        lblSymbol.Text = "Symbol";                        
                        }
                    else
                        {

                        // Every filter is enabled first; the exchange-type branches below then
                        // hide or disable the ones that do not apply.
                        tscmbInstType.Enabled = true;
                        tscmbExpDate.Enabled = true;
                        tscmbStrike.Enabled = true;
                        tscmbCompany.Enabled = true;
                        tscmbScripCode.Enabled = true;
                        tscmbSeries.Enabled = true;
                        tscmbSymbol.Enabled = true;
                        tscmbOptType.Enabled = true;

                        ExchangeHelper strucExchnage;

                        // An exchange name missing from MdiTrading.CurrentExchanges ends the
                        // handler here, leaving all filters enabled and their contents unchanged.
                        if (MdiTrading.CurrentExchanges.ContainsKey(strExchange))
                            {
                            strucExchnage = MdiTrading.CurrentExchanges[strExchange];
                            }
                        else
                            {
                            return;
                            }

                        // Exchanges of type "FO" filter by instrument type and expiry date, so
                        // those combos are shown and the cash-market ones are hidden.
                        if (strucExchnage.SetGetExgType.Equals("FO"))
                            {
                            lblSymbol.Text = "Inst. Type";
                            tscmbInstType.Visible = true;
                            tscmbExpDate.Visible = true;
                            tscmbInstType.Enabled = true;
                            tscmbExpDate.Enabled = true;
                            tStripSeparator2.Visible = true;
                            // The instrument type list is emptied before addInstrumentType refills
                            // it, so repeated selections do not pile up entries.
                            tscmbInstType.Items.Clear();
                            this.addInstrumentType();

                            // If addInstrumentType added nothing, setting index 0 on the empty
                            // list raises ArgumentOutOfRangeException, which the outer catch logs,
                            // and symbols and dates are then not loaded.
                            tscmbInstType.SelectedIndex = 0;
                            // Symbols and dates are loaded only after the instrument type
                            // selection has been made above.
                            LoadSymbol();
                            LoadDates();

                            tscmbCompany.Visible = false;
                            tscmbScripCode.Visible = false;
                            tscmbSeries.Visible = false;
                            tscmbSeries.Items.Clear();
                            tscmbStrike.Visible = false;
                            tscmbOptType.Visible = false;
                            }
                        else
                            {
                            // Any other exchange type clears the selection and text of the
                            // derivative-only filters before hiding and disabling them, so no
                            // hidden value lingers in them.
                            tscmbInstType.SelectedIndex = -1;
                            tscmbInstType.Text = "";
                            tscmbExpDate.SelectedIndex = -1;
                            tscmbExpDate.Text = "";
                            tscmbStrike.SelectedIndex = -1;
                            tscmbStrike.Text = "";
                            tscmbStrike.SelectedIndex = -1;
                            tscmbStrike.Text = "";
                            lblSymbol.Text = "Symbol";
                            tscmbInstType.Visible = false;
                            tscmbExpDate.Visible = false;
                            tscmbStrike.Visible = false;
                            tscmbOptType.Visible = false;
                            tscmbInstType.Enabled = false;
                            tscmbExpDate.Enabled = false;
                            tscmbStrike.Enabled = false;
                            tscmbOptType.Enabled = false;
                            tStripSeparator2.Visible = false;
                            tStripSeparator3.Visible = false;
                            // The scrip code, symbol, company and series lists are emptied. Each
                            // of the first three then gets "ALL" as its first item before the
                            // exchange adds its own entries, so index 0 below is "ALL".
                            tscmbScripCode.Items.Clear();
                            tscmbSymbol.Items.Clear();
                            tscmbCompany.Items.Clear();
                            tscmbSeries.Items.Clear();
                            tscmbScripCode.Items.Add("ALL");
                            // The combos are passed by ref so the ExchangeHelper can fill them
                            // directly.
                            strucExchnage.SetScripCodeCombo(ref tscmbScripCode);
                            tscmbSymbol.Items.Add("ALL");
                            tscmbCompany.Items.Add("ALL");
                            strucExchnage.SetSymbolName(ref tscmbSymbol, ref tscmbCompany);

                            // Each list is checked for items before index 0 is set, because
                            // setting it on an empty list would throw.
                            if (tscmbScripCode.Items.Count > 0)
                                {
                                tscmbScripCode.SelectedIndex = 0;
                                }
                            tscmbScripCode.Enabled = true;

                            if (tscmbSymbol.Items.Count > 0)
                                {
                                tscmbSymbol.SelectedIndex = 0;
                                }
                            tscmbSymbol.Enabled = true;

                            if (tscmbCompany.Items.Count > 0)
                                {
                                tscmbCompany.SelectedIndex = 0;
                                }
                            tscmbCompany.Enabled = true;
                            tscmbCompany.Visible = true;

                            // Only BSE, TADAWUL and MSM show the scrip code filter. Its width is
                            // 100 for MSM and 70 for the other two; any other exchange hides it.
                            if (tscmbExchange.SelectedItem.ToString().Equals("BSE") || tscmbExchange.SelectedItem.ToString().Equals("TADAWUL") || tscmbExchange.SelectedItem.ToString().Equals("MSM"))
                                {
                                tscmbScripCode.Visible = true;
                                // A further "ALL" item is appended here, and the Text assignment
                                // shows "ALL" in the box.
                                tscmbScripCode.Items.Add("ALL");
                                if (tscmbScripCode.Items.Count > 0)
                                    {
                                    tscmbScripCode.Text = "ALL";
                                    }
                                tscmbScripCode.Width = tscmbExchange.SelectedItem.ToString().Equals("MSM") ? 100 : 70;
                                }
                            else
                                {
                                tscmbScripCode.Visible = false;
                                }

                            tscmbSeries.Visible = true;
                            // The series list was emptied above, so setting index 0 works only if
                            // the exchange's own combo fills have put items into it. On an empty
                            // list it raises ArgumentOutOfRangeException, which the catch below
                            // logs.
                            tscmbSeries.SelectedIndex = 0;
                            tscmbSeries.Enabled = true;
                            }
                        }

                    }
                }
            catch (Exception ex)
                {
                // Errors are written to the window's own logger and not rethrown, so a failure
                // never escapes the event handler.
                IntradayPosition.pLogger.WriteLine(Logging.LogType.Error, "Error in loading Symbol tscmbExchange_SelectedIndexChanged():" + ex.Message);
                }

            }

        #region For Saving and Recovering Scroll Position Of Position Window
        /// <summary>
        /// Stores the grid's current scroll offset in the shared scrollPoint field. Call it before
        /// an operation that resets the grid's scrolling.
        /// </summary>
        public void SaveScrollPosition()
            {
            scrollPoint = fgcIntradayPosition.ScrollPosition;
            }

        /// <summary>
        /// Restores whatever offset SaveScrollPosition stored last; without an earlier save it
        /// applies scrollPoint's current value.
        /// </summary>
        public void LoadScrollPosition()
            {
            fgcIntradayPosition.ScrollPosition = scrollPoint;
            }
        #endregion

        /// <summary>
        /// Merges a new field value over an old one and never returns null. Both null gives an
        /// empty string; old null with new 7 gives 7; old 5 with new null keeps 5; old 5 with new 7
        /// gives 7. Because the result is never null, callers can call ToString() on it directly.
        /// </summary>
        private object CheckOrdInfoUpdation(object OldVal, object NewVal)
            {
            // Does not allow the fields to be updated with empty values
            string strEmpty = "";
            return (OldVal == null ? NewVal == null ? strEmpty : NewVal : NewVal ?? OldVal);
            }

        /// <summary>
        /// Only successful trade-modify messages (order type TRADE_MODIFY) are turned into an order
        /// record; every other type or any non-zero error code returns before anything is built or touched on the
        /// grid.
        /// </summary>
        public void UpdateOrderBookInfo(OMSMessagingAPI.Messages.Order.Response.OrderStatusDTO statusDto)
            {
            try
                {
                // A non-zero error code in the message header means the status is discarded
                // without any record being built.
                if (statusDto.getDTOHeader().getErrorCode() != 0) return;
                if (statusDto.getOrderType() != (int)OrderType.TRADE_MODIFY) return;
                long lTransID = statusDto.getTransID();
                string sLmUniqueID = statusDto.getLmUniqueID();
                int nProductType = statusDto.getProductType();
                int legNo = statusDto.getLegNO();
                // For a COVER product (code 22, as OrderInfo maps "COVER"), leg 2 is reported as
                // leg 1, so both legs land on the same leg number in the record (as in the order
                // book's ViewOrdLog). Other products keep the leg number as received.
                legNo = ((nProductType == 22) && legNo == 2) ? 1 : legNo;
                // The record starts out new, so each "old" value passed to CheckOrdInfoUpdation
                // below is whatever a fresh OrderInfo holds. The message's values therefore win
                // wherever they are non-null.
                OrderInfo orderInfo = new OrderInfo();

                // The transaction ID, unique ID, leg number and login ID are assigned directly,
                // not merged, and the login ID comes from the signed-in user, not from the
                // message.
                orderInfo.SetGetTransID = lTransID;
                orderInfo.SetGetLMuniqueID = sLmUniqueID;
                orderInfo.SetGetLegNo = legNo;
                orderInfo.SetGetLogin_id = MdiTrading.UserDetails.m_UserCode;
                orderInfo.SetGetOrderID = CheckOrdInfoUpdation(orderInfo.SetGetOrderID, statusDto.getOrderID()).ToString();
                orderInfo.SetGetOrder_type = CheckOrdInfoUpdation(orderInfo.SetGetOrder_type, statusDto.getOrderType());
                orderInfo.SetGetClient_type = CheckOrdInfoUpdation(orderInfo.SetGetClient_type, statusDto.getProClient()).ToString();
                orderInfo.SetGetOrderReply_type = CheckOrdInfoUpdation(orderInfo.SetGetOrderReply_type, statusDto.getReplyType());
                orderInfo.SetGetOrdering_User_id = CheckOrdInfoUpdation(orderInfo.SetGetOrdering_User_id, statusDto.getEnteringUserCode()).ToString();
                orderInfo.SetGetOrdering_client_id = CheckOrdInfoUpdation(orderInfo.SetGetOrdering_client_id, statusDto.getOrderingUserCode()).ToString();
                orderInfo.SetGetProduct_type = CheckOrdInfoUpdation(orderInfo.SetGetProduct_type, statusDto.getProductType());
                orderInfo.SetGetScripCode = CheckOrdInfoUpdation(orderInfo.SetGetScripCode, statusDto.getVenueScripCode()).ToString();
                orderInfo.SetGetExchange = CheckOrdInfoUpdation(orderInfo.SetGetExchange, statusDto.getVenueCode()).ToString();
                orderInfo.SetGetLookup_symbol = CheckOrdInfoUpdation(orderInfo.SetGetLookup_symbol, statusDto.getSecurityCode()).ToString();
                orderInfo.SetGetSegment = CheckOrdInfoUpdation(orderInfo.SetGetSegment, statusDto.getSegment());
                orderInfo.SetGetInstType = CheckOrdInfoUpdation(orderInfo.SetGetInstType, statusDto.getInstrumentType()).ToString();
                orderInfo.SetGetSeries = CheckOrdInfoUpdation(orderInfo.SetGetSeries, statusDto.getSeries()).ToString();
                orderInfo.SetGetStrikePrice = CheckOrdInfoUpdation(orderInfo.SetGetStrikePrice, statusDto.getStrikePrice()).ToString();
                orderInfo.SetGetExpDate = CheckOrdInfoUpdation(orderInfo.SetGetExpDate, statusDto.getExpirationDate()).ToString();
                orderInfo.SetGetCallPut = CheckOrdInfoUpdation(orderInfo.SetGetCallPut, statusDto.getCallPut()).ToString();
                orderInfo.SetGetStyle = CheckOrdInfoUpdation(orderInfo.SetGetStyle, statusDto.getStyle()).ToString();
                orderInfo.SetGetQty = CheckOrdInfoUpdation(orderInfo.SetGetQty, statusDto.getQty());
                orderInfo.SetGetDiscQty = CheckOrdInfoUpdation(orderInfo.SetGetDiscQty, statusDto.getDiscloseQty());
                // The total leg count is copied directly from the message without going through
                // the null check.
                orderInfo.SetGetTotalLegNo = statusDto.getTotalLegNo();
                orderInfo.SetGetSubProduct_type = CheckOrdInfoUpdation(orderInfo.SetGetSubProduct_type, statusDto.getSubProductType()).ToString();
                orderInfo.SetGetPrice = CheckOrdInfoUpdation(orderInfo.SetGetPrice, statusDto.getPrice());
                // For a spread order the spread price replaces the plain price taken just above.
                // This step must stay after the plain price assignment.
                if (statusDto.getOrderSubType() == (int)OrderSubType.SPREAD)
                    orderInfo.SetGetPrice = CheckOrdInfoUpdation(orderInfo.SetGetPrice, statusDto.getSpreadPrice());
                // The price type is taken after the price itself, so a spread order's price
                // override above sits between the two.
                orderInfo.SetGetPriceType = CheckOrdInfoUpdation(orderInfo.SetGetPriceType, statusDto.getpriceType());
                try
                    {
                    // The good-till date is parsed and cut down to its date part, with the time of
                    // day dropped. Any conversion failure is swallowed, so this field is simply
                    // not set by this method.
                    orderInfo.SetGetGoodTillDate = Convert.ToDateTime(statusDto.getGoodTillDate().ToString()).Date.ToString();
                    }
                catch
                    {
                    }
                orderInfo.SetGetTrigerCondition = CheckOrdInfoUpdation(orderInfo.SetGetTrigerCondition, statusDto.getCondition()).ToString();
                orderInfo.SetGetBookedPrice = CheckOrdInfoUpdation(orderInfo.SetGetBookedPrice, statusDto.getBookedPrice());
                orderInfo.SetGetBuy_sell = CheckOrdInfoUpdation(orderInfo.SetGetBuy_sell, statusDto.getBuySell());
                orderInfo.SetGetExecAvgRate = CheckOrdInfoUpdation(orderInfo.SetGetExecAvgRate, statusDto.getExecAvgRate());
                orderInfo.SetGetExecQty = CheckOrdInfoUpdation(orderInfo.SetGetExecQty, statusDto.getExecQty());
                orderInfo.SetGetLastExecQty = CheckOrdInfoUpdation(orderInfo.SetGetLastExecQty, statusDto.getLastExecQty()).ToString();
                orderInfo.SetGetLastExecRate = CheckOrdInfoUpdation(orderInfo.SetGetLastExecRate, statusDto.getLastExecPrice()).ToString();
                // The pending quantity is order quantity minus executed quantity, for example 100
                // ordered and 40 executed gives 60. Both boxed values are unboxed as double here.
                orderInfo.SetGetPendingQty = (double)orderInfo.SetGetQty - (double)orderInfo.SetGetExecQty;
                orderInfo.SetGetReducedQty = CheckOrdInfoUpdation(orderInfo.SetGetReducedQty, statusDto.getReducedQty());
                orderInfo.SetGetstrOrdStatus = CheckOrdInfoUpdation(orderInfo.SetGetstrOrdStatus, statusDto.getOrderStatus());
                // Cancelled and completed orders, including partly executed then cancelled ones, show no
                // pending quantity whatever remains unexecuted. This overrides the subtraction
                // above, so it must stay after it.
                if ((int)orderInfo.SetGetstrOrdStatus == (int)OMSMessagingAPI.Messages.FieldType.OrderStatusValues.CAN || (int)orderInfo.SetGetstrOrdStatus == (int)OMSMessagingAPI.Messages.FieldType.OrderStatusValues.COMPLTE || (int)orderInfo.SetGetstrOrdStatus == (int)OMSMessagingAPI.Messages.FieldType.OrderStatusValues.PEXECAN) orderInfo.SetGetPendingQty = "0";
                // The reply time, currency code and channel are stored as text, even when the
                // message supplies them as other types.
                orderInfo.SetGetOrderReplyTime = CheckOrdInfoUpdation(orderInfo.SetGetOrderReplyTime, statusDto.getOrderReplyTime()).ToString();
                orderInfo.SetGetCurrencyCode = CheckOrdInfoUpdation(orderInfo.SetGetCurrencyCode, statusDto.getCurrencyCode()).ToString();
                orderInfo.SetGetChannel = CheckOrdInfoUpdation(orderInfo.SetGetChannel, statusDto.getChannel()).ToString();
                orderInfo.SetGetTriggerPrice = CheckOrdInfoUpdation(orderInfo.SetGetTriggerPrice, statusDto.getTriggerPrice());
                orderInfo.SetGetPrice_cond = CheckOrdInfoUpdation(orderInfo.SetGetPrice_cond, statusDto.getPriceCondition());
                orderInfo.SetGetbIOC = CheckOrdInfoUpdation(orderInfo.SetGetbIOC, statusDto.getIoc());
                orderInfo.SetGetAnywhereTrade = CheckOrdInfoUpdation(orderInfo.SetGetAnywhereTrade, statusDto.getAnywhereOrder());
                orderInfo.SetGetTime_cond = CheckOrdInfoUpdation(orderInfo.SetGetTime_cond, statusDto.getTifCD());
                orderInfo.SetGetMFQty = CheckOrdInfoUpdation(orderInfo.SetGetMFQty, statusDto.getMinFillQty());
                orderInfo.SetGetTifdate = CheckOrdInfoUpdation(orderInfo.SetGetTifdate, statusDto.getTifDate());
                orderInfo.SetGetVenueErrorMsg = CheckOrdInfoUpdation(orderInfo.SetGetVenueErrorMsg, statusDto.getVenueErrorMessage()).ToString();
                orderInfo.SetGetECErrorMsg = CheckOrdInfoUpdation(orderInfo.SetGetECErrorMsg, statusDto.getEcMessage()).ToString();
                orderInfo.SetGetOrderSubType = CheckOrdInfoUpdation(orderInfo.SetGetOrderSubType, statusDto.getOrderSubType());
                orderInfo.SetGetCustodianID = CheckOrdInfoUpdation(orderInfo.SetGetCustodianID, statusDto.getCustodianID()).ToString();
                orderInfo.SetGetorder_source = CheckOrdInfoUpdation(orderInfo.SetGetorder_source, statusDto.getOrderSource()).ToString();
                orderInfo.SetGetPurchaseType = CheckOrdInfoUpdation(orderInfo.SetGetPurchaseType, statusDto.getPurchaseType());
                orderInfo.SetGetDepositorySettlement = CheckOrdInfoUpdation(orderInfo.SetGetDepositorySettlement, statusDto.getDepositorySettlement()).ToString();
                orderInfo.SetGetOrderingUserCode2 = CheckOrdInfoUpdation(orderInfo.SetGetOrderingUserCode2, statusDto.getClientid2()).ToString();
                orderInfo.SetGetOrderingUserCode3 = CheckOrdInfoUpdation(orderInfo.SetGetOrderingUserCode3, statusDto.getClientid3()).ToString();
                orderInfo.SetGetFolioNumber = CheckOrdInfoUpdation(orderInfo.SetGetFolioNumber, statusDto.getFolioNumber()).ToString();
                orderInfo.SetGetDpId = CheckOrdInfoUpdation(orderInfo.SetGetDpId, statusDto.getDpId()).ToString();
                orderInfo.SetGetDPClientCode = CheckOrdInfoUpdation(orderInfo.SetGetDPClientCode, statusDto.getDpClientCode()).ToString();
                orderInfo.SetGetMOH = CheckOrdInfoUpdation(orderInfo.SetGetMOH, statusDto.getMOH()).ToString();
                // The trade number is read from the message's misc5 field.
                orderInfo.SetGetTradeNumber = CheckOrdInfoUpdation(orderInfo.SetGetTradeNumber, statusDto.getMisc5()).ToString();
                orderInfo.SetGetTradingSession = CheckOrdInfoUpdation(orderInfo.SetGetTradingSession, statusDto.getMktPhaseCD()).ToString();
                // These locals default to 0, so a value that fails to parse as an integer below is
                // stored as 0.
                int nDaysOrDates = 0, nPeriodicity = 0, nMonthComb = 0;
                int.TryParse(CheckOrdInfoUpdation(orderInfo.SetGetDaysorDates, statusDto.getDaysOrDates()).ToString(), out nDaysOrDates);
                int.TryParse(CheckOrdInfoUpdation(orderInfo.SetGetPeriodicity, statusDto.getPeriodicity()).ToString(), out nPeriodicity);
                // The month combination is merged against the local 0 rather than a stored field,
                // so it yields the message value or 0.
                int.TryParse((CheckOrdInfoUpdation(nMonthComb, statusDto.getMonthCombination())).ToString(), out nMonthComb);
                orderInfo.SetGetDaysorDates = nDaysOrDates;
                orderInfo.SetGetPeriodicity = nPeriodicity;
                orderInfo.SetGetFrequency = CheckOrdInfoUpdation(orderInfo.SetGetFrequency, statusDto.getFrequency());
                // Only a positive frequency selects a month-combination field. The frequency's
                // text form decides which one receives nMonthComb. Any other text, or a frequency
                // of 0 or less, leaves all three month-combination fields unset.
                if ((int)orderInfo.SetGetFrequency > 0)
                    {
                    if (orderInfo.SetGetFrequency.ToString() == "QUARTERLY")
                        orderInfo.SetGetQuarterlyMonthCombination = nMonthComb;
                    else if (orderInfo.SetGetFrequency.ToString() == "SEMI_ANUALLY")
                        orderInfo.SetGetSemiMonthCombination = nMonthComb;
                    else if (orderInfo.SetGetFrequency.ToString() == "ANUALLY")
                        orderInfo.SetGetAnuallyMonthCombination = nMonthComb;
                    }
                // A missing user name is looked up from the trade codes by the ordering client ID.
                if (string.IsNullOrEmpty(orderInfo.SetGetUserName))
                    {
                    orderInfo.SetGetUserName = new TradeCodes().GetTradeName(orderInfo.SetGetOrdering_client_id);
                    }
                // The grid is touched only when AllowUpdate accepts the record; rejected records
                // are dropped.
                if (AllowUpdate(orderInfo))
                    {
                    // false marks this as an ordinary order update, not a product conversion.
                    GridUpdate(orderInfo, false);
                    }
                }
            catch (Exception ex)
                {
                // Any failure while building the record is logged with its stack trace and the
                // message is dropped; the grid is left unchanged.
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Intraday updation exception  " + ex.Message + "\n" + ex.StackTrace.ToString());
                }
            }

        /// <summary>
        /// Posts UpdateGrid with the record and the product-conversion flag to the form's UI thread
        /// through BeginInvoke, then returns without waiting. This lets callers on other threads
        /// update the grid without blocking. It does nothing once the form is disposed, and any
        /// exception from posting is swallowed, for example BeginInvoke's InvalidOperationException
        /// when the window handle does not exist.
        /// </summary>
        public void GridUpdate(OrderInfo orderInfo, bool isProductConverstion)
            {
            try
                {
                if (!this.IsDisposed)
                    {
                    GridUpdateDelegate ObjDlg = new GridUpdateDelegate(this.UpdateGrid);
                    this.BeginInvoke(ObjDlg, orderInfo, isProductConverstion);
                    }
                }
            catch { }
            }
        }
    }
