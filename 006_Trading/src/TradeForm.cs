/*
 * Turns order status replies into scrolling trade ticker messages. AddToTicker copies the fields
 * of a status reply into a fresh OrderInfo and passes it to DoUpdate, which drops unwanted
 * replies, formats prices with the exchange's precision, builds the message text and colour, and
 * hands a MsgStruct to AddTickerObject. That method creates a TradePanel, adds it to the parent's
 * tradeTickerPanel on its UI thread, records it in TickerPanels and lays every panel out again
 * through Align. TickerPanels is the shared state linking adding, layout, removal and ClearTicker,
 * and TickerFormShow must run before any panel is added because layout reads the panel it stores.
 */
#region Using Directives

using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using Logging;

#endregion

namespace Trading
{
    public class TradeForm : Form
    {
        /// <summary>
        /// Supplies the right edge used to place new and aligned panels. It is null until
        /// TickerFormShow sets it, so an add made earlier fails inside its try block and no panel
        /// appears.
        /// </summary>
        private System.Windows.Forms.Panel _mdiPanel;
        /// <summary>
        /// Holds panels in the order they were added, so the last entry is the newest and sits at
        /// the right edge. The list is read and changed both on the caller's thread and inside
        /// Invoke calls on the UI thread.
        /// </summary>
        public ArrayList TickerPanels;
        /// <summary>
        /// Parent window that owns tradeTickerPanel, the control the TradePanels are actually shown
        /// in; it is also given a handle before each Invoke.
        /// </summary>
        public MdiTrading mdi;

        /// <summary>
        /// Only stores the parent; TickerFormShow must still be called before panels can be
        /// positioned.
        /// </summary>
        public TradeForm(MdiTrading mdiTrading)
        {
            TickerPanels = new ArrayList();
            mdi = mdiTrading;
        }

        //This method will get the panel to form onto which the ticker panels will be added
        public void TickerFormShow(ref System.Windows.Forms.Panel p)
        {
            // The stored panel is only read for its DisplayRectangle, so it decides where panels
            // are placed, not which control holds them.
            _mdiPanel = p;

        }

        //This method inducates addition of a new ticker symbol
        public void AddTickerObject(MsgStruct msg)
        {
            // Any exception, for example from a null stored panel or from Invoke, ends the method
            // without logging.
            try
            {
                // The new panel is given the message text, the stored panel's right edge and the
                // message colour before it is shown.
                TradePanel tp1 = new TradePanel();
                tp1.SetInitVal(msg.Msg, _mdiPanel.DisplayRectangle.Right, msg.MsgColor);
                // Invoke needs a window handle, so the parent control is created first when it has
                // none yet.
                if (!mdi.IsHandleCreated)
                {
                    mdi.CreateControl();
                }
                // Controls.Add runs on the thread that owns tradeTickerPanel, and Invoke waits for
                // it to finish, so the panel is inside the control before it is listed and
                // aligned.
                mdi.tradeTickerPanel.Invoke(new MethodInvoker(() =>
                {
                    mdi.tradeTickerPanel.Controls.Add(tp1);
                }));
                // Appending makes this panel the newest one, which Align anchors at the right
                // edge.
                TickerPanels.Add(tp1);
                AlignTicker(tp1);
            }
            catch
            {
            }
        }

        //This method indicates removal of a forms
        public void RemoveTickerObject(string symName, bool reset)
        {
            // With reset false, only the newest panel whose Name equals symName is removed; with
            // reset true, symName is ignored and every panel goes.
            try
            {
                // Walking from the end keeps the indexes below i valid after RemoveAt, so the
                // reset case can keep going through the list.
                for (int i = TickerPanels.Count - 1; i >= 0; i--)
                {
                    TradePanel MyPanel = (TradePanel)TickerPanels[i];
                    // The test reads as (name matches and not reset) or reset. Example: with reset
                    // false and panels named A, B, A, only the A at index 2 is removed before the
                    // break; with reset true, all three are removed.
                    if (MyPanel.Name == symName && !reset || reset)
                    {
                        if (!mdi.IsHandleCreated)
                        {
                            mdi.CreateControl();
                        }
                        // Removal from the control runs on the UI thread; the list entry is
                        // dropped afterwards on the current thread.
                        mdi.tradeTickerPanel.Invoke(new MethodInvoker(() =>
                        {
                            mdi.tradeTickerPanel.Controls.Remove(MyPanel);
                        }));
                        TickerPanels.RemoveAt(i);
                        // Stopping after the first hit keeps older panels that share the same
                        // name.
                        if (!reset)
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        //To give text box aligned to the next one
        public void AlignTicker(TradePanel panel)
        {
            // Layout runs on the UI thread because it moves controls. The panel argument is not
            // used; every listed panel is repositioned.
            mdi.tradeTickerPanel.Invoke(new MethodInvoker(() =>
            {
                Align();
            }));

        }
        /// <summary>
        /// Lays panels out right to left starting from the newest, each one ending where the next
        /// newer one begins, and removes any panel pushed fully past the left edge. Example: with a
        /// right edge of 800 and five panels 200 wide, indexes 4 down to 0 get Left 600, 400, 200,
        /// 0 and -200; index 0 then ends at 0 and is removed.
        /// </summary>
        private void Align()
        {
            int j = TickerPanels.Count;
            for (int i = j - 1; i >= 0; i--)
            {
                TradePanel PrevPanelInList = null;
                TradePanel tp = (TradePanel)TickerPanels[i];
                // The newest panel (the last index) is anchored so its right side meets the
                // display rectangle's right edge.
                if (i == j - 1)
                {
                    tp.Left = _mdiPanel.DisplayRectangle.Right - tp.Width;
                }
                else
                {
                    // Every older panel is placed directly left of the panel after it in the list,
                    // so widths add up leftwards.
                    PrevPanelInList = (TradePanel)TickerPanels[i + 1];
                    tp.Left = (j == i + 1) ? _mdiPanel.DisplayRectangle.Right - tp.Width : PrevPanelInList.Left - tp.Width;
                }
                // A panel whose right edge is at or left of zero is no longer visible and is
                // removed by name. This runs already on the UI thread, where the nested Invoke
                // executes directly.
                if (tp.Right <= 0)
                {
                    RemoveTickerObject(tp.Name, false);
                }
            }

        }

        //This will remove all the ticker panels on other sources invoking
        public void ClearTicker()
        {
            // An empty name with reset true removes every panel from both the control and the
            // list.
            RemoveTickerObject("", true);
        }

        #region Manual Trade and Trade Updation Involved

        // Trade Ticker updation for executed orders
        public void AddToTicker(OMSMessagingAPI.Messages.Order.Response.OrderStatusDTO statusDto)
        {
            try
            {
                // Replies carrying a non-zero error code in their header are dropped without a
                // ticker message.
                if (statusDto.getDTOHeader().getErrorCode() != 0)
                {
                    return;
                }
                long tsTransID = statusDto.getTransID();
                string tsLMUniqueID = statusDto.getLmUniqueID();
                int prodType = statusDto.getProductType();
                int iLegNo = statusDto.getLegNO();
                // Example: an EQT_OPT reply with leg 2 is stored as leg 1, while legs 0 and 1, and
                // any other product type, keep their number.
                iLegNo = (prodType == (int)ProductType.EQT_OPT && iLegNo == 2) ? 1 : iLegNo;  // Leg no for EQT-OPT is 0,1

                // A new OrderInfo is filled on each call, so every CheckOrdInfoUpdation below
                // compares against its starting values rather than against earlier replies for the
                // same order.
                OrderInfo ord = new OrderInfo();

                ord.SetGetTransID = tsTransID;
                ord.SetGetLMuniqueID = tsLMUniqueID;
                ord.SetGetLegNo = iLegNo;
                // The login comes from the current user, not from the reply.
                ord.SetGetLogin_id = MdiTrading.UserDetails.m_UserCode;
                ord.SetGetOrderID = CheckOrdInfoUpdation(ord.SetGetOrderID, statusDto.getOrderID()).ToString();
                ord.SetGetOrder_type = CheckOrdInfoUpdation(ord.SetGetOrder_type, statusDto.getOrderType());
                ord.SetGetClient_type = CheckOrdInfoUpdation(ord.SetGetClient_type, statusDto.getProClient()).ToString();
                ord.SetGetOrderReply_type = CheckOrdInfoUpdation(ord.SetGetOrderReply_type, statusDto.getReplyType());
                ord.SetGetOrdering_User_id = CheckOrdInfoUpdation(ord.SetGetOrdering_User_id, statusDto.getEnteringUserCode()).ToString();
                ord.SetGetOrdering_client_id = CheckOrdInfoUpdation(ord.SetGetOrdering_client_id, statusDto.getOrderingUserCode()).ToString();
                ord.SetGetProduct_type = CheckOrdInfoUpdation(ord.SetGetProduct_type, statusDto.getProductType());
                ord.SetGetScripCode = CheckOrdInfoUpdation(ord.SetGetScripCode, statusDto.getVenueScripCode()).ToString();
                ord.SetGetExchange = CheckOrdInfoUpdation(ord.SetGetExchange, statusDto.getVenueCode()).ToString();
                ord.SetGetLookup_symbol = CheckOrdInfoUpdation(ord.SetGetLookup_symbol, statusDto.getSecurityCode()).ToString();
                ord.SetGetSegment = CheckOrdInfoUpdation(ord.SetGetSegment, statusDto.getSegment());
                ord.SetGetInstType = CheckOrdInfoUpdation(ord.SetGetInstType, statusDto.getInstrumentType()).ToString();
                ord.SetGetSeries = CheckOrdInfoUpdation(ord.SetGetSeries, statusDto.getSeries()).ToString();
                ord.SetGetStrikePrice = CheckOrdInfoUpdation(ord.SetGetStrikePrice, statusDto.getStrikePrice()).ToString();
                ord.SetGetExpDate = CheckOrdInfoUpdation(ord.SetGetExpDate, statusDto.getExpirationDate());
                ord.SetGetCallPut = CheckOrdInfoUpdation(ord.SetGetCallPut, statusDto.getCallPut()).ToString();
                ord.SetGetStyle = CheckOrdInfoUpdation(ord.SetGetStyle, statusDto.getStyle()).ToString();
                ord.SetGetQty = CheckOrdInfoUpdation(ord.SetGetQty, statusDto.getQty());
                ord.SetGetDiscQty = CheckOrdInfoUpdation(ord.SetGetDiscQty, statusDto.getDiscloseQty());
                ord.SetGetTotalLegNo = statusDto.getTotalLegNo();
                ord.SetGetSubProduct_type = CheckOrdInfoUpdation(ord.SetGetSubProduct_type, statusDto.getSubProductType()).ToString();
                ord.SetGetPrice = CheckOrdInfoUpdation(ord.SetGetPrice, statusDto.getPrice());
                // For spread orders the spread price replaces the order price, unless the reply
                // carries none, in which case the price just set is kept.
                if (statusDto.getOrderSubType() == (int)OrderSubType.SPREAD)
                {
                    ord.SetGetPrice = CheckOrdInfoUpdation(ord.SetGetPrice, statusDto.getSpreadPrice());
                }
                ord.SetGetPriceType = CheckOrdInfoUpdation(ord.SetGetPriceType, statusDto.getpriceType());
                ord.SetGetTrigerCondition = CheckOrdInfoUpdation(ord.SetGetTrigerCondition, statusDto.getCondition()).ToString();
                ord.SetGetBookedPrice = CheckOrdInfoUpdation(ord.SetGetBookedPrice, statusDto.getBookedPrice());
                ord.SetGetBuy_sell = CheckOrdInfoUpdation(ord.SetGetBuy_sell, statusDto.getBuySell());
                ord.SetGetExecAvgRate = CheckOrdInfoUpdation(ord.SetGetExecAvgRate, statusDto.getExecAvgRate());
                ord.SetGetExecQty = CheckOrdInfoUpdation(ord.SetGetExecQty, statusDto.getExecQty());
                ord.SetGetLastExecQty = CheckOrdInfoUpdation(ord.SetGetLastExecQty, statusDto.getLastExecQty()).ToString();
                ord.SetGetLastExecRate = CheckOrdInfoUpdation(ord.SetGetLastExecRate, statusDto.getLastExecPrice()).ToString();
                // Pending quantity is requested minus executed; for example, 100 ordered and 40
                // executed gives 60. Both values must be numeric for the casts to succeed.
                ord.SetGetPendingQty = ((double)ord.SetGetQty - (double)ord.SetGetExecQty);
                ord.SetGetReducedQty = CheckOrdInfoUpdation(ord.SetGetReducedQty, statusDto.getReducedQty());
                ord.SetGetstrOrdStatus = CheckOrdInfoUpdation(ord.SetGetstrOrdStatus, statusDto.getOrderStatus());
                // The order status is compared against reply-type values here; a match forces the
                // pending quantity to zero so no remaining quantity is shown.
                if ((int)ord.SetGetstrOrdStatus == (int)OrderReplyType.ACKNOWLEDGEMENT ||
                    (int)ord.SetGetstrOrdStatus == (int)OrderReplyType.CLIENT_RMS_REJECT ||
                    (int)ord.SetGetstrOrdStatus == (int)OrderReplyType.EXCHANGE_REJECT)
                {
                    ord.SetGetPendingQty = "0";
                }       ////This condition added only for Trade Ticker
                ord.SetGetOrderReplyTime = CheckOrdInfoUpdation(ord.SetGetOrderReplyTime, statusDto.getOrderReplyTime()).ToString();
                ord.SetGetCurrencyCode = CheckOrdInfoUpdation(ord.SetGetCurrencyCode, statusDto.getCurrencyCode()).ToString();
                ord.SetGetChannel = CheckOrdInfoUpdation(ord.SetGetChannel, statusDto.getChannel()).ToString();
                ord.SetGetTriggerPrice = CheckOrdInfoUpdation(ord.SetGetTriggerPrice, statusDto.getTriggerPrice());
                ord.SetGetPrice_cond = CheckOrdInfoUpdation(ord.SetGetPrice_cond, statusDto.getPriceCondition());
                ord.SetGetbIOC = CheckOrdInfoUpdation(ord.SetGetbIOC, statusDto.getIoc());
                ord.SetGetAnywhereTrade = CheckOrdInfoUpdation(ord.SetGetAnywhereTrade, statusDto.getAnywhereOrder());
                ord.SetGetTime_cond = CheckOrdInfoUpdation(ord.SetGetTime_cond, statusDto.getTifCD());
                ord.SetGetMFQty = CheckOrdInfoUpdation(ord.SetGetMFQty, statusDto.getMinFillQty());
                ord.SetGetTifdate = CheckOrdInfoUpdation(ord.SetGetTifdate, statusDto.getTifDate());
                ord.SetGetVenueErrorMsg = CheckOrdInfoUpdation(ord.SetGetVenueErrorMsg, statusDto.getVenueErrorMessage()).ToString();
                ord.SetGetECErrorMsg = CheckOrdInfoUpdation(ord.SetGetECErrorMsg, statusDto.getEcMessage()).ToString();
                ord.SetGetOrderSubType = CheckOrdInfoUpdation(ord.SetGetOrderSubType, statusDto.getOrderSubType());
                ord.SetGetCustodianID = CheckOrdInfoUpdation(ord.SetGetCustodianID, statusDto.getCustodianID()).ToString();
                ord.SetGetorder_source = CheckOrdInfoUpdation(ord.SetGetorder_source, statusDto.getOrderSource()).ToString();
                ord.SetGetPurchaseType = CheckOrdInfoUpdation(ord.SetGetPurchaseType, statusDto.getPurchaseType());
                ord.SetGetDepositorySettlement = CheckOrdInfoUpdation(ord.SetGetDepositorySettlement, statusDto.getDepositorySettlement()).ToString();
                ord.SetGetOrderingUserCode2 = CheckOrdInfoUpdation(ord.SetGetOrderingUserCode2, statusDto.getClientid2()).ToString();
                ord.SetGetOrderingUserCode3 = CheckOrdInfoUpdation(ord.SetGetOrderingUserCode3, statusDto.getClientid3()).ToString();
                ord.SetGetFolioNumber = CheckOrdInfoUpdation(ord.SetGetFolioNumber, statusDto.getFolioNumber()).ToString();
                ord.SetGetDpId = CheckOrdInfoUpdation(ord.SetGetDpId, statusDto.getDpId()).ToString();
                ord.SetGetDPClientCode = CheckOrdInfoUpdation(ord.SetGetDPClientCode, statusDto.getDpClientCode()).ToString();
                ord.SetGetMOH = CheckOrdInfoUpdation(ord.SetGetMOH, statusDto.getMOH()).ToString();
                ord.SetGetTradeNumber = CheckOrdInfoUpdation(ord.SetGetTradeNumber, statusDto.getMisc5()).ToString();
                ord.SetGetTradingSession = CheckOrdInfoUpdation(ord.SetGetTradingSession, statusDto.getMktPhaseCD()).ToString();

                // DoUpdate does the filtering, formatting and display; an exception in copying the
                // fields or in DoUpdate's caller chain is logged with its message and stack trace.
                DoUpdate(ord);
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(LogType.Error, "Intraday updation exception  " + ex.Message + "\n" + ex.StackTrace.ToString());
            }
        }

        /// <summary>
        /// Returns the new value when it is non-null, else the old one, else an empty string.
        /// Examples: (null, null) gives "", ("A", null) gives "A", and ("A", "B") gives "B". A
        /// field missing from a reply therefore never overwrites a known value.
        /// </summary>
        private Object CheckOrdInfoUpdation(Object OldVal, Object NewVal)
        {
            string strValue = "";
            return OldVal == null ? (NewVal == null ? strValue : NewVal) : (NewVal == null ? OldVal : NewVal);
        }

        //This method does the updation on the ticker

        // String builder for trade ticker
        public void DoUpdate(OrderInfo ord)
        {
            try
            {
                // Only replies of type ACK go on; every other reply type returns here without a
                // message.
                if ((OrderReplyType)ord.SetGetOrderReply_type != OrderReplyType.ACK)
                {
                    return;
                }
                ExchangeHelper ei = null;
                String sExpDate = "";
                MsgStruct oMsg;
                oMsg = new MsgStruct();
                oMsg.Time = "";
                String price = "";
                String qty = "";
                String extraMsg = "";
                String Trigger = "";
                string strCurrency = "";
                string strExecAvgRate = "";
                string strValue = "";
                string sTradeNo = "";
                double dValue;
                // Replies whose exchange code is not among the current exchanges are skipped;
                // otherwise that exchange supplies the number format and exchange type used below.
                if (!MdiTrading.CurrentExchanges.ContainsKey(ord.SetGetExchange))
                {
                    return; // to handle ckbse userdefined exchange (ex: ckbse_15)
                }
                else
                {
                    ei = MdiTrading.CurrentExchanges[ord.SetGetExchange];
                }
                // The precision is a numeric format string applied to every price shown, so prices
                // use the exchange's decimal places.
                string precision = ei.GetPrecision();

                // When a SENT reply carries the requested price and quantity, those are shown
                // instead of the order's own price and quantity.
                if ((OrderReplyType)ord.SetGetOrderReply_type == OrderReplyType.SENT &&
                        ord.SetGetOrdReqPrice != null &&
                        ord.SetGetOrdReqQty != null)
                {
                    // FO trade Ticker shows price as blank in order Confirmation
                    dValue = Convert.ToDouble(ord.SetGetOrdReqPrice);
                    price = dValue.ToString(precision);
                    qty = ord.SetGetOrdReqQty.ToString();
                }
                else
                {
                    dValue = Convert.ToDouble(ord.SetGetPrice);
                    price = dValue.ToString(precision);
                    qty = ord.SetGetQty.ToString();
                }

                // The trigger price is used only in the QUERY_ACK status text.
                dValue = Convert.ToDouble(ord.SetGetTriggerPrice);
                Trigger = dValue.ToString(precision);

                // The status word comes from the first matching case: QUERY_ACK, then three order
                // types shown by name, then known order statuses mapped to fixed words, and
                // otherwise the reply type name. Example: order type Risk_Mgr_Sqr_Off shows as
                // "Risk Mgr Sqr Off".
                if ((OrderReplyType)ord.SetGetOrderReply_type == OrderReplyType.QUERY_ACK)
                {
                    strValue = MdiTrading.resources.GetString(ord.SetGetOrderReply_type.ToString() + "") + " @ " + Trigger;
                }
                else if ((OrderType)ord.SetGetOrder_type == OrderType.AHWR ||
                        (OrderType)ord.SetGetOrder_type == OrderType.MakerDesk ||
                        (OrderType)ord.SetGetOrder_type == OrderType.Risk_Mgr_Sqr_Off)
                {
                    /*
                    * While Risk starts the program, this enumeration got changed
                    * from 33(i.e., AGRI_MUTFUND_WARE_IMPORT) to 26(i.e., AHWR).
                    * so, beware a while what could happen when the server changes theie reference.
                    */
                    strValue = ord.SetGetOrder_type.ToString().Replace('_', ' ');
                }
                else if ((FieldType.OrderStatusValues)ord.SetGetstrOrdStatus == FieldType.OrderStatusValues.PEND)
                {
                    strValue = "PENDING";
                }
                else if ((FieldType.OrderStatusValues)ord.SetGetstrOrdStatus == FieldType.OrderStatusValues.SOTR)
                {
                    strValue = "SEND TO ONE TOUCH RECEIVER";
                }
                else if ((FieldType.OrderStatusValues)ord.SetGetstrOrdStatus == FieldType.OrderStatusValues.SAVED)
                {
                    strValue = "SAVED";
                }
                else if ((FieldType.OrderStatusValues)ord.SetGetstrOrdStatus == FieldType.OrderStatusValues.CAN)
                {
                    strValue = "CANCELLED";
                }
                else if ((FieldType.OrderStatusValues)ord.SetGetstrOrdStatus == FieldType.OrderStatusValues.INPROC)
                {
                    strValue = "IN PROGRESS";
                }
                else if ((FieldType.OrderStatusValues)ord.SetGetstrOrdStatus == FieldType.OrderStatusValues.REJ)
                {
                    strValue = "REJECTED";
                }
                else if ((FieldType.OrderStatusValues)ord.SetGetstrOrdStatus == FieldType.OrderStatusValues.TRIGGERED)
                {
                    strValue = "TRIGGERED";
                }
                else
                {
                    strValue = ord.SetGetOrderReply_type.ToString().Replace('_', ' ');
                }

                // FO exchanges describe the contract by an expiry built from the day, the
                // MonthType name of the month and the last two digits of the year. For OPT
                // instruments the strike and the call/put with style are added; other exchanges
                // show the series instead.
                if (ei.SetGetExgType.Equals("FO"))
                {
                    if (ord.SetGetExpDate != null && !ord.SetGetExpDate.Equals(""))
                    {
                        // The expiry must hold a DateTime here; any other non-empty value makes
                        // the cast throw, and the exception is logged.
                        DateTime dt = (DateTime)ord.SetGetExpDate;
                        sExpDate = dt.Day + "" + ((MonthType)dt.Month) + dt.Year.ToString().Substring(2, 2);
                        if (ord.SetGetInstType.StartsWith("OPT"))
                        {
                            sExpDate = sExpDate + " " + ((double)ord.SetGetStrikePrice).ToString(precision);
                            sExpDate = sExpDate + " " + ord.SetGetCallPut + ord.SetGetStyle;
                        }
                    }
                }
                else
                {
                    sExpDate = ord.SetGetSeries;
                }

                // EBO leg 0 is the condition order. Its line reads: reply type FOR exchange,
                // segment, symbol, expiry, WHEN IT REACHES condition, with the price added except
                // for 52WeekHigh and 52WeekLow.
                if (ord.SetGetProduct_type.ToString().Equals("EBO"))
                {
                    if (ord.SetGetLegNo.ToString().Equals("0"))
                    {

                        string strOrderReplyType = ord.SetGetOrderReply_type.ToString().Replace('_', ' '),
                                Trigerld = ord.SetGetTrigerCondition,
                                tempTrigerld = (Trigerld.Equals("52WeekHigh") || Trigerld.Equals("52WeekLow") ? " WHEN IT REACHES " + Trigerld.ToUpper() : " WHEN IT REACHES " + Trigerld.ToUpper() + " " + price);
                        strValue = strOrderReplyType + " FOR " + ord.SetGetExchange + " " + ord.SetGetSegment.ToString() + " " + ord.SetGetLookup_symbol + " " + sExpDate + " " + tempTrigerld;

                    }
                    else
                    {
                        // For the other EBO legs, the ETO text becomes the trailing status word of
                        // the standard line built next.
                        if (ord.SetGetOrderReply_type.ToString().Equals("ETO_CONDITION_TRIGGERED"))
                        {
                            strValue = "ETO LEG TRIGGERED";
                        }
                        strValue = ord.SetGetExchange + " " + ord.SetGetSegment.ToString() + " " + ord.SetGetPrice_cond.ToString() + " " + ord.SetGetBuy_sell.ToString() + " " + ord.SetGetProduct_type.ToString() + " " + qty + " " + ord.SetGetLookup_symbol + " " + sExpDate + " @ " + price + "  " + ord.SetGetOrdering_client_id + " " + strValue;
                    }
                }
                else
                {
                    // The standard line lists exchange, segment, price condition, side, product,
                    // quantity, symbol, contract, price and client, followed by the status word.
                    strValue = ord.SetGetExchange + " " + ord.SetGetSegment.ToString() + " " + ord.SetGetPrice_cond.ToString() + " " + ord.SetGetBuy_sell.ToString() + " " + ord.SetGetProduct_type.ToString() + " " + qty + " " + ord.SetGetLookup_symbol + " " + sExpDate + " @ " + price + "  " + ord.SetGetOrdering_client_id + " " + strValue;
                }

                if (ord.SetGetOrderReplyTime != null)
                {
                    oMsg.Time = ord.SetGetOrderReplyTime;
                }
                // Last fill quantity and rate are appended only when both are positive; the trade
                // number is kept for the OrderID bracket below.
                if ((double)ord.SetGetLastExecQty > 0 && (double)ord.SetGetLastExecRate > 0)
                {
                    dValue = Convert.ToDouble(ord.SetGetLastExecRate);
                    strCurrency = dValue.ToString(precision);
                    strValue = strValue + " " + ord.SetGetLastExecQty + " @ " + strCurrency;
                    if (!String.IsNullOrEmpty(ord.SetGetTradeNumber))
                    {
                        sTradeNo = " , Trade No : " + ord.SetGetTradeNumber;
                    }
                }
                // Totals appear once anything has executed, and remaining quantity only while some
                // is still pending. For example, 100 ordered with 40 done shows RemainingQty : 60
                // before the total.
                if ((double)ord.SetGetExecQty > 0)
                {
                    if ((double)ord.SetGetPendingQty > 0)
                    {
                        strValue += " RemainingQty : " + ord.SetGetPendingQty;
                    }
                    dValue = Convert.ToDouble(ord.SetGetExecAvgRate);
                    strExecAvgRate = dValue.ToString(precision);
                    strValue = strValue + " [TotalExec : " + ord.SetGetExecQty + "@ " + strExecAvgRate + "]";
                }
                if (!String.IsNullOrEmpty(ord.SetGetOrderID) && ord.SetGetOrderID.Trim() != "")
                {
                    strValue = strValue + " [OrderID : " + ord.SetGetOrderID + sTradeNo + "]";
                }

                if ((OrderReplyType)ord.SetGetOrderReply_type == OrderReplyType.NEW &&
                    MdiTrading.m_ConnSettingsReader.m_SetOrderElaspedTime && ord.SetGetOrderElaspedTime != 0)
                {
                    // Order time is stored in ticks, so dividing the difference by
                    // TicksPerMillisecond gives milliseconds; for example, 25,000,000 ticks is
                    // 2500 ms.
                    strValue = strValue + " [Elapsed Time : " + ((DateTime.Now.Ticks - ord.SetGetOrderElaspedTime) / TimeSpan.TicksPerMillisecond) + " ms]";
                }

                oMsg.MsgTitle = "Order";
                oMsg.Msg = strValue;
                if (!MdiTrading.m_bEnableBooster) // No prefix for booster msg
                    oMsg.Msg = "[Order] " + oMsg.Msg;

                // Buy and sell colours come from settings as ARGB integers; SELLM and unknown
                // sides use fixed colours.
                switch ((int)ord.SetGetBuy_sell)
                {
                    case (int)BuySell.BUY: oMsg.MsgColor = System.Drawing.Color.FromArgb(
                        Convert.ToInt32(MdiTrading.m_ConnSettingsReader.m_MsgColorDictionary["BuyOrderColor"])); break;
                    case (int)BuySell.SELL: oMsg.MsgColor = System.Drawing.Color.FromArgb(
                        Convert.ToInt32(MdiTrading.m_ConnSettingsReader.m_MsgColorDictionary["SellOrderColor"])); break;
                    case (int)BuySell.SELLM: oMsg.MsgColor = System.Drawing.Color.IndianRed; break;
                    default: oMsg.MsgColor = System.Drawing.Color.Black; break;
                }

                // The text built above is replaced here by a shorter execution line: client, side,
                // exchange, symbol, contract, last executed quantity as a whole number, and
                // average rate. The title becomes the OrderExec resource string, while the colour
                // chosen above is kept.
                dValue = Convert.ToDouble(ord.SetGetExecAvgRate);
                strExecAvgRate = dValue.ToString(precision);
                extraMsg = ord.SetGetOrdering_client_id + " " + ord.SetGetBuy_sell.ToString() + " ";
                extraMsg += ord.SetGetExchange + " " + ord.SetGetLookup_symbol + " " + sExpDate + " " + ((double)ord.SetGetLastExecQty).ToString("0") + " @ " + strExecAvgRate + " ";
                oMsg.Msg = extraMsg;
                oMsg.MsgTitle = MdiTrading.resources.GetString("OrderExec");

                // The finished message is shown as a new ticker panel at the right edge.
                AddTickerObject(oMsg);

            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(LogType.Error, "Error in Trade ticker DoUpdate() : " + ex.Message + ex.StackTrace);
            }
        }
        #endregion

    }
}
