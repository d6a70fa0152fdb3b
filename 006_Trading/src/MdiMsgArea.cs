/*
 * Turns incoming trading messages into one-line text for the main MDI window's status area, pop-up
 * notifications and message lists. InitialSubscribe builds the subject list, hands it with this
 * instance to a new GeneralMsg, and subscribes. UpdateWatch moves subject messages onto the UI
 * thread, where DoUpdate decides by subject and PopupStyle options whether to show them in the
 * status bar, pop them up or open a research workspace. DoUpdate(OrderInfo), UpdateRmsMessages and
 * UpdateClientRectificationRequset each build a message from an order, margin or rectification
 * object and route it to the status bar, the booster, the GeneralMsg lists or a pop-up.
 * InitialSubscribe must run before Subscribe or DoUpdate(OrderInfo), because m_GeneralMsg is only
 * created there.
 */
using System;
using System.Drawing;
using Trading.Plugin;
namespace Trading
{
	/// <summary>
	/// Only UpdateWatch marshals onto the UI thread; DoUpdate(OrderInfo), UpdateRmsMessages and
	/// UpdateClientRectificationRequset call the window directly on whatever thread invokes them.
	/// </summary>
	public class MdiMsgArea
	{
		/// <summary>
		/// Null until InitialSubscribe creates it; Subscribe and the order handler dereference it.
		/// </summary>
		GeneralMsg m_GeneralMsg; 
		string strMsg1 = "";
		string strMsg2 = "";
		string strMsg3 = "";
		string strMsg4 = "";
		string strMsg5 = "";
		/// <summary>
		/// MsgRow2 holds the line being built; the order builder assigns it fresh in every branch
		/// and the rectification builder clears it before appending.
		/// </summary>
		private string MsgRow1,MsgRow2;
        /// <summary>
        /// Owning window: target of SetMdiStatusMsg and ShowPopUpNotify, and its statusMsg control
        /// supplies the thread for BeginInvoke.
        /// </summary>
        private MdiTrading m_frmMdi;
        private string strMdiMsg;
		/// <summary>
		/// Does not create m_GeneralMsg, so Subscribe called before InitialSubscribe would throw a
		/// NullReferenceException.
		/// </summary>
		public MdiMsgArea(MdiTrading frm_Mdi)
		{
            m_frmMdi = frm_Mdi;
			MsgRow1=MsgRow2="";
    	}
		/// <summary>
		/// Forwards to the GeneralMsg created in InitialSubscribe; calling it again re-runs that
		/// object's subscription.
		/// </summary>
		public void Subscribe()
		{
			m_GeneralMsg.Subscribe();
		}
		public void InitialSubscribe()

		{
			// Subjects in order: "All", then each key of CurrentExchanges in dictionary order,
			// then six fixed subjects.
			System.Collections.ArrayList m_MessagesSubscription = new System.Collections.ArrayList();
			m_MessagesSubscription.Add("All");
          	foreach (string Exchange in MdiTrading.CurrentExchanges.Keys)
			{
				m_MessagesSubscription.Add(Exchange);
			}            
            m_MessagesSubscription.Add("MktPointer-Cash");
            m_MessagesSubscription.Add("RMS-Message");
            m_MessagesSubscription.Add("MktPointer-Comm");
			m_MessagesSubscription.Add("Admin-Message");
			m_MessagesSubscription.Add("Order");
			m_MessagesSubscription.Add("Other Messages");
			// DoUpdate(OrderInfo) later reads m_msgDictionary entries "Order" (checked with
			// ContainsKey) and "All" (indexed directly), so these subject names matter.
			m_GeneralMsg = new GeneralMsg(m_MessagesSubscription,this);
			Subscribe();
		}

        public void UpdateWatch(string msgSubject, MsgStruct newMsg, string message)
        {
            // A disposed window cannot accept BeginInvoke, so messages arriving after it closes
            // are dropped here.
            if (!m_frmMdi.IsDisposed && this != null)
            {
                DoUpdateDelegate _delegate = new DoUpdateDelegate(DoUpdate);
                // BeginInvoke queues DoUpdate on the thread that owns statusMsg and returns
                // without waiting, so callers on other threads never touch the controls.
                m_frmMdi.statusMsg.BeginInvoke(_delegate, new object[] { msgSubject, newMsg, message });
            }
        }
        
		public void DoUpdate(string msgSubject, MsgStruct newMsg,string Message)
		{
            // Blank or whitespace-only text is dropped before any status bar, pop-up or workspace
            // action.
            if (string.IsNullOrEmpty(newMsg.Msg.Trim()))
            {
                return;
            }
            bool bMach = false;
            ExchangeHelper exgHelp = null;
            // Carriage returns and line feeds become spaces so the text stays on one line;
            // "a\r\nb" becomes "a  b" with two spaces.
            newMsg.Msg = newMsg.Msg.Replace('\r', ' ');
            newMsg.Msg = newMsg.Msg.Replace('\n', ' ');
            // Every subject message starts black; only the order and RMS handlers pick other
            // colours.
            newMsg.MsgColor = Color.Black;
            // The trimmed, upper-cased subject is used only for the exchange lookup, so an
            // exchange subject matches only if its CurrentExchanges key is stored in upper case;
            // the later comparisons use msgSubject exactly as received.
            String SubSrc=msgSubject.Trim().ToUpper();
            if (MdiTrading.CurrentExchanges.ContainsKey(SubSrc) == true)
                exgHelp = MdiTrading.CurrentExchanges[SubSrc];

            // bMach decides only the status-bar line; the first matching branch wins. Exchange
            // subjects need their type ("CM" or "FO") plus the matching announcements option;
            // market pointers need their pointer option; Admin, RMS and Other messages always
            // qualify. "All", "Order" and exchanges of any other type never reach the status bar
            // here.
            if (exgHelp != null && exgHelp.SetGetExgType.Equals("CM") && MdiTrading.PopupStyle.Contains("MsgCMAnnouncements"))
            {
                bMach = true;
            }
            else if (exgHelp != null && exgHelp.SetGetExgType.Equals("FO") && MdiTrading.PopupStyle.Contains("MsgFOAnnouncements"))
            {
                bMach = true;
            }
            else if (msgSubject.Equals("MktPointer-Cash") == true && MdiTrading.PopupStyle.Contains("MsgCMPointer") == true)
            {
                bMach = true;
            }
            else if ((msgSubject.Equals("MktPointer-Comm") == true && MdiTrading.PopupStyle.Contains("MsgFOPointer") == true))
            {
                bMach = true;
            }
            else if (msgSubject.Equals("Admin-Message") == true || msgSubject.Equals("RMS-Message") == true  || msgSubject.Equals("Other Messages") == true)
            {
                bMach = true;
            }

            if (bMach == true)
                m_frmMdi.SetMdiStatusMsg(newMsg);

            // Pop-up and workspace handling is decided separately from the status bar above, so
            // one message can do both.
            if (msgSubject.Equals("MktPointer-Cash") == true)
            {
                // A raw message with at least four '|'-separated fields, e.g. "a|b|c|d", opens a
                // research workspace with the whole raw text, whatever the pop-up option says.
                string[] mktPntArr = Message.Split('|');
                if (mktPntArr.Length >= 4)
                {
                    ResearchWorkspace obj = new ResearchWorkspace();
                    obj.CreateResearchWorkspace(m_frmMdi, Message);
                }
                // The cash pointer pop-up is gated by its own option, distinct from the
                // "MsgCMPointer" status-bar option.
                if (MdiTrading.PopupStyle.Contains("MktPointerCash"))
                {
                    newMsg.MsgTitle = MdiTrading.resources.GetString("MktPointer-Cash");
                    m_frmMdi.ShowPopUpNotify(newMsg);
                }
            }
            else if (msgSubject.Equals("MktPointer-Comm") == true)
            {
                string[] mktPntArr = Message.Split('|');
                if (mktPntArr.Length >= 4)
                {
                    ResearchWorkspace obj = new ResearchWorkspace();
                    obj.CreateResearchWorkspace(m_frmMdi, Message);
                }
                // The commodity pointer pop-up likewise has its own option, separate from
                // "MsgFOPointer".
                if (MdiTrading.PopupStyle.Contains("MktPointerComodity"))
                {
                    newMsg.MsgTitle = MdiTrading.resources.GetString("MktPointer-Comm");
                    m_frmMdi.ShowPopUpNotify(newMsg);
                }
            }
            else if (msgSubject.Equals("Admin-Message"))
            {
                // Admin messages pop up unconditionally, with no PopupStyle check.
                newMsg.MsgTitle = MdiTrading.resources.GetString("Admin-Message");
                m_frmMdi.ShowPopUpNotify(newMsg);
            }
			else if (msgSubject.Equals("RMS-Message") && MdiTrading.PopupStyle.Contains("RMSMessages") == true)
			{
                    newMsg.MsgTitle="RMS-Message";
                    m_frmMdi.ShowPopUpNotify(newMsg);    
            }
            else if (msgSubject.Equals("Other Messages") && MdiTrading.PopupStyle.Contains("RMSMessages") == true)
            {
                newMsg.MsgTitle = "Other Messages";
                m_frmMdi.ShowPopUpNotify(newMsg); 
            }   
        }
		//This function will take the order data and prepare msg to be disply in the msg area
        public void DoUpdate(OrderInfo a_Trdinfo)
        {
            // Any exception is logged and ends the method, so work already done, such as list
            // insertions, stays and later steps are skipped.
            try
            {
                ExchangeHelper exchange = null;
                double pendValue;
                string strClient = "";
                string strExpDate;
                MsgStruct newMsg = new MsgStruct();
                newMsg.Time = "";
                string strPrice = "";
                string strQty = "";
                string strTradeLog = "";
                string strLastRatePrecision = "";

                // Dont pop up MIS Due to Surveilance and Margin checks
                if ((FieldType.OrderTypeValue)a_Trdinfo.SetGetOrderReply_type == FieldType.OrderTypeValue.MIS_STOCK_RESTRICTION)
                    return;
                // If the exchange is not in CurrentExchanges, exchange stays null and the
                // GetPrecision call below throws, which the catch logs, so no message appears.
                if (MdiTrading.CurrentExchanges.ContainsKey(a_Trdinfo.SetGetExchange) == true)
                    exchange = MdiTrading.CurrentExchanges[a_Trdinfo.SetGetExchange];

                // precision based on exchanges    
                string Precision = exchange.GetPrecision();


                // Suspend confirmations show the requested price and quantity when both are
                // present; all other replies show the current price and quantity.
                if ((FieldType.OrderTypeValue)a_Trdinfo.SetGetOrderReply_type == FieldType.OrderTypeValue.SUSPEND_ORDER_CONFIRM && a_Trdinfo.SetGetOrdReqPrice != null && a_Trdinfo.SetGetOrdReqQty != null)
                {
                    strPrice = Convert.ToDouble(a_Trdinfo.SetGetOrdReqPrice).ToString(Precision);
                    strQty = (a_Trdinfo.SetGetOrdReqQty).ToString();
                }
                else
                {
                    strPrice = Convert.ToDouble(a_Trdinfo.SetGetPrice).ToString(Precision);
                    strQty = (a_Trdinfo.SetGetQty).ToString();
                }

                // Only the stop-loss branch below uses the trigger price.
                string strTriggerPrice = Convert.ToDouble(a_Trdinfo.SetGetTriggerPrice).ToString(Precision);

                // strClient becomes the status text at the end of the line: a stop-loss trigger
                // shows its resource label plus " @ " and trigger price; the three conversion
                // order types show the enum name with underscores as spaces, e.g.
                // CNVT_TO_MARKET_ORDER gives "CNVT TO MARKET ORDER"; otherwise listed statuses map
                // to fixed words, and anything else falls back to the reply type name.
                if ((FieldType.OrderTypeValue)a_Trdinfo.SetGetOrderReply_type == FieldType.OrderTypeValue.STOP_LOSS_TRIGGER)
                {
                    strClient = MdiTrading.resources.GetString(a_Trdinfo.SetGetOrderReply_type.ToString()) + " @ " + strTriggerPrice;
                }
                else
                    if ((FieldType.OrderTypeValue)a_Trdinfo.SetGetOrder_type == FieldType.OrderTypeValue.CNVT_TO_MARKET_ORDER || (FieldType.OrderTypeValue)a_Trdinfo.SetGetOrder_type == FieldType.OrderTypeValue.CONVERT_MKT_TO_LMT || (FieldType.OrderTypeValue)a_Trdinfo.SetGetOrder_type == FieldType.OrderTypeValue.CNVT_TO_SLM_ORDER)
                        strClient = (a_Trdinfo.SetGetOrder_type.ToString()).Replace('_', ' ');
                    else if ((FieldType.OrderStatusValues)a_Trdinfo.SetGetstrOrdStatus == FieldType.OrderStatusValues.PEND)
                        strClient = "PENDING";
                    else if ((FieldType.OrderStatusValues)a_Trdinfo.SetGetstrOrdStatus == FieldType.OrderStatusValues.SEND)
                        strClient = "SEND TO ONE TOUCH RECEIVER";
                    else if ((FieldType.OrderStatusValues)a_Trdinfo.SetGetstrOrdStatus == FieldType.OrderStatusValues.SAVED)
                        strClient = "SAVED";
                    else if ((FieldType.OrderStatusValues)a_Trdinfo.SetGetstrOrdStatus == FieldType.OrderStatusValues.CAN)
                        strClient = "CANCELLED";
                    else if ((FieldType.OrderStatusValues)a_Trdinfo.SetGetstrOrdStatus == FieldType.OrderStatusValues.INPROC)
                        strClient = "IN PROGRESS";
                    else if ((FieldType.OrderStatusValues)a_Trdinfo.SetGetstrOrdStatus == FieldType.OrderStatusValues.REJ)
                        strClient = "REJECTED";
                    else if ((FieldType.OrderStatusValues)a_Trdinfo.SetGetstrOrdStatus == FieldType.OrderStatusValues.TRIGGERED)
                        strClient = "TRIGGERED";
                    else
                        strClient = (a_Trdinfo.SetGetOrderReply_type.ToString()).Replace('_', ' ');

                // For "FO" exchanges the expiry is the unpadded day number, the MonthType name of
                // the month number, and the last two digits of the year; options add strike price,
                // call/put and style. Other exchanges show the series instead.
                if (exchange.SetGetExgType.Equals("FO"))
                {
                    if (a_Trdinfo.SetGetExpDate != null && a_Trdinfo.SetGetExpDate.Equals("") == false)
                    {
                        DateTime date = (DateTime)(a_Trdinfo.SetGetExpDate);
                        strExpDate = date.Day.ToString() + ((MonthType)(date.Month)).ToString() + date.Year.ToString().Substring(2, 2);

                        if (a_Trdinfo.SetGetInstType.StartsWith("OPT"))
                        {
                            strExpDate = strExpDate + " Strike price : " +
                                ((double)a_Trdinfo.SetGetStrikePrice).ToString(Precision);
                            strExpDate += " " + a_Trdinfo.SetGetCallPut + a_Trdinfo.SetGetStyle;
                        }
                    }
                    else
                        strExpDate = "";
                }
                else
                    strExpDate = a_Trdinfo.SetGetSeries;
                // EBO leg "0" describes the condition order itself; 52-week high and low
                // conditions carry no price, every other condition gets the order price after its
                // upper-cased name.
                if (a_Trdinfo.SetGetProduct_type.ToString().Equals("EBO"))
                {
                    string eboorder = "";
                    string eboTICNAme = "";
                    string eboCondition = "";

                    if (a_Trdinfo.SetGetLegNo.ToString().Equals("0"))
                    {
                        eboorder = a_Trdinfo.SetGetOrderReply_type.ToString().Replace('_', ' ');
                        eboTICNAme = a_Trdinfo.SetGetTrigerCondition.ToString();
                        if (eboTICNAme.Equals("52WeekHigh") || eboTICNAme.Equals("52WeekLow"))
                            eboCondition = " WHEN IT REACHES " + eboTICNAme.ToUpper();
                        else
                            eboCondition = " WHEN IT REACHES " + eboTICNAme.ToUpper() + " " + strPrice;

                        MsgRow2 = eboorder + " FOR " + a_Trdinfo.SetGetExchange + " " + a_Trdinfo.SetGetSegment.ToString() + " " +
                        a_Trdinfo.SetGetLookup_symbol + " " + strExpDate + " " + eboCondition;
                    }
                    else
                    {
                        // Non-zero EBO legs use the standard layout, with only the
                        // ETO_CONDITION_TRIGGERED reply relabelled.
                        if (a_Trdinfo.SetGetOrderReply_type.ToString().Equals("ETO_CONDITION_TRIGGERED"))
                            strClient = "ETO LEG TRIGGERED";

                        MsgRow2 = a_Trdinfo.SetGetExchange + " " + a_Trdinfo.SetGetSegment.ToString() + " " + a_Trdinfo.SetGetPrice_cond.ToString() + " " +
                                       a_Trdinfo.SetGetBuy_sell.ToString() + " " + a_Trdinfo.SetGetProduct_type.ToString() + " " + strQty + " " + a_Trdinfo.SetGetLookup_symbol + " " + strExpDate +
                                       " @ " + strPrice + "  " + a_Trdinfo.SetGetOrdering_client_id + " " + strClient;
                    }

                }
                else
                {
                    // Standard layout: exchange, segment, price condition, side, product,
                    // quantity, symbol, expiry, "@ price", two spaces, client id, status text.
                    MsgRow2 = a_Trdinfo.SetGetExchange + " " + a_Trdinfo.SetGetSegment.ToString() + " " + a_Trdinfo.SetGetPrice_cond.ToString() + " " +
                                      a_Trdinfo.SetGetBuy_sell.ToString() + " " + a_Trdinfo.SetGetProduct_type.ToString() + " " + strQty + " " + a_Trdinfo.SetGetLookup_symbol + " " + strExpDate +
                                      " @ " + strPrice + "  " + a_Trdinfo.SetGetOrdering_client_id + " " + strClient;
                }
                string Reject;
                // Rejections and suspend confirmations append a reason in parentheses, preferring
                // the venue message over the EC message; if both are empty the suffix is just "
                // ()".
                if ((FieldType.OrderTypeValue)a_Trdinfo.SetGetOrderReply_type == FieldType.OrderTypeValue.NEW_ORDER_REJECT || (FieldType.OrderTypeValue)a_Trdinfo.SetGetOrderReply_type == FieldType.OrderTypeValue.SUSPEND_ORDER_CONFIRM || (FieldType.OrderTypeValue)a_Trdinfo.SetGetOrderReply_type == FieldType.OrderTypeValue.MODIFY_ORDER_REJECT)
                {
                    Reject = "";
                    if (string.IsNullOrEmpty(a_Trdinfo.SetGetVenueErrorMsg) == false)
                        Reject = a_Trdinfo.SetGetVenueErrorMsg;
                    else
                        Reject = a_Trdinfo.SetGetECErrorMsg;
                    MsgRow2 += " (" + Reject + ")";
                }

                // Cancellations add the reduced quantity at the last execution rate when either
                // value is positive.
                if ((FieldType.OrderTypeValue)a_Trdinfo.SetGetOrderReply_type == FieldType.OrderTypeValue.CANCEL_ORDER_CONFIRM || (FieldType.OrderTypeValue)a_Trdinfo.SetGetOrderReply_type == FieldType.OrderTypeValue.CANCELLED_BY_VENUE)
                {
                    if ((double)a_Trdinfo.SetGetReducedQty > 0 || (double)a_Trdinfo.SetGetLastExecRate > 0)
                    {
                        Double testtemp = Convert.ToDouble(a_Trdinfo.SetGetLastExecRate);
                        strLastRatePrecision = testtemp.ToString(Precision);
                        MsgRow2 += " ( Cancelled : " + a_Trdinfo.SetGetReducedQty + "@" + strLastRatePrecision + " )";
                    }
                }
                string[] TempOrderTime;
                // The full reply time text becomes the message time; without it Time stays empty.
                if (a_Trdinfo.SetGetOrderReplyTime != null)
                {
                    TempOrderTime = a_Trdinfo.SetGetOrderReplyTime.ToString().Split(' ');
                    newMsg.Time = a_Trdinfo.SetGetOrderReplyTime.ToString();
                }

                // For executions the last fill, e.g. 10 at 100 with "0.00" precision, adds " 10 @
                // 100.00" only when both values are positive; with ExecQty 30, PendingQty 20 and
                // average 99.5 it then adds " RemainingQty : 20 [TotalExec : 30@ 99.50]".
                if ((FieldType.OrderTypeValue)a_Trdinfo.SetGetOrderReply_type == FieldType.OrderTypeValue.ORDER_EXECUTION)
                {
                    if ((double)a_Trdinfo.SetGetLastExecQty > 0 && (double)a_Trdinfo.SetGetLastExecRate > 0)
                    {
                        Double testtemp = Convert.ToDouble(a_Trdinfo.SetGetLastExecRate);
                        strLastRatePrecision = testtemp.ToString(Precision);
                        MsgRow2 += " " + a_Trdinfo.SetGetLastExecQty + " @ " + strLastRatePrecision;
                        // The trade number is held back and only shown inside the OrderID bracket
                        // below.
                        if (string.IsNullOrEmpty(a_Trdinfo.SetGetTradeNumber) == false)
                            strTradeLog = " , Trade No : " + a_Trdinfo.SetGetTradeNumber;
                    }
                    if ((double)a_Trdinfo.SetGetExecQty > 0)
                    {
                        if ((double)a_Trdinfo.SetGetPendingQty > 0)
                            MsgRow2 += " RemainingQty : " + a_Trdinfo.SetGetPendingQty;

                        Double testtemp = Convert.ToDouble(a_Trdinfo.SetGetExecAvgRate);
                        strLastRatePrecision = testtemp.ToString(Precision);
                        MsgRow2 += " [TotalExec : " + a_Trdinfo.SetGetExecQty + "@ " + strLastRatePrecision + "]";
                    }
                }

                // Without an order ID the bracket, and with it any trade number, is omitted.
                if (string.IsNullOrEmpty(a_Trdinfo.SetGetOrderID) == false && a_Trdinfo.SetGetOrderID.Trim() != "")
                {
                    MsgRow2 += " [OrderID : " + (a_Trdinfo.SetGetOrderID).ToString() + strTradeLog + "]";
                }

                // Only new-order confirmations with the elapsed-time setting on and a non-zero
                // start value get a timing suffix, which is also logged with the TransID.
                if ((FieldType.OrderTypeValue)a_Trdinfo.SetGetOrderReply_type == FieldType.OrderTypeValue.NEW_ORDER_CONFIRM &&
                    MdiTrading.m_ConnSettingsReader.m_SetOrderElaspedTime && a_Trdinfo.SetGetOrderElaspedTime != 0)
                {
                    // The start value is subtracted from DateTime.Now.Ticks; ticks are 100 ns, so
                    // dividing by 10000 gives milliseconds, e.g. 25,000,000 ticks gives 2500 ms.
                    MsgRow2 += " [Elapsed Time : " + ((DateTime.Now.Ticks - a_Trdinfo.SetGetOrderElaspedTime) / 10000) +
                        " ms]";
                    MdiTrading.pLogger.WriteLine(Logging.LogType.Info, "TransID=" + a_Trdinfo.SetGetTransID + ", " + MsgRow2);
                }

                newMsg.MsgTitle = "Order";
                newMsg.Msg = MsgRow2;

                    // With the booster enabled the message goes only to the booster; otherwise it
                    // is added to the "Order" list if that key exists.
                    if (MdiTrading.m_bEnableBooster == true)
                    {
                        MdiTrading.m_FlipBooster.messages.insertMessage(newMsg);
                    }
                    else if (m_GeneralMsg.m_msgDictionary.ContainsKey("Order") == true)
                    {
                        m_GeneralMsg.m_msgDictionary["Order"].Add(newMsg);
                    }
                // Registered Announcements forms receive the message directly only when
                // Global.newPlugin is null; disposed forms are skipped.
                if (Global.newPlugin == null)
                {
                    foreach (Announcements frm in m_GeneralMsg.GetRegisterForms())
                    {
                        if (!frm.IsDisposed)
                            frm.UpdateWatch(newMsg);
                    }
                }

                // The "[Order] " prefix is added after the "Order" list and forms have been handed
                // the message, and only this "All" entry is meant to carry it.
                if (MdiTrading.m_bEnableBooster == false)
                {
                    newMsg.Msg = "[Order] " + newMsg.Msg;

                    m_GeneralMsg.m_msgDictionary["All"].Add(newMsg);
                }

                // Buy and sell colours come from configured values parsed as packed ARGB integers,
                // with separate execution and order colours; INDEX_INCREASE is fixed IndianRed and
                // other sides black.
                switch (a_Trdinfo.SetGetBuy_sell)
                {
                    case FieldType.BuySellValues.BUY:
                        if ((FieldType.OrderTypeValue)a_Trdinfo.SetGetOrderReply_type == FieldType.OrderTypeValue.ORDER_EXECUTION)
                            newMsg.MsgColor = Color.FromArgb(Convert.ToInt32(MdiTrading.m_ConnSettingsReader.m_MsgColorDictionary["BuyExecutionColor"]));
                        else
                            newMsg.MsgColor = Color.FromArgb(Convert.ToInt32(MdiTrading.m_ConnSettingsReader.m_MsgColorDictionary["BuyOrderColor"]));
                        break;

                    case FieldType.BuySellValues.SELL:
                        if ((FieldType.OrderTypeValue)a_Trdinfo.SetGetOrderReply_type == FieldType.OrderTypeValue.ORDER_EXECUTION)
                            newMsg.MsgColor = Color.FromArgb(Convert.ToInt32(MdiTrading.m_ConnSettingsReader.m_MsgColorDictionary["SellExecutionColor"]));
                        else
                            newMsg.MsgColor = Color.FromArgb(Convert.ToInt32(MdiTrading.m_ConnSettingsReader.m_MsgColorDictionary["SellOrderColor"]));
                        break;

                    case FieldType.BuySellValues.INDEX_INCREASE:
                        newMsg.MsgColor = Color.IndianRed;
                        break;

                    default:
                        newMsg.MsgColor = Color.Black;
                        break;
                }
                // Rejection and cancellation colours are applied after the side colour, so they
                // override it.
                if ((FieldType.OrderTypeValue)a_Trdinfo.SetGetOrderReply_type == FieldType.OrderTypeValue.NEW_ORDER_REJECT || (FieldType.OrderTypeValue)a_Trdinfo.SetGetOrderReply_type == FieldType.OrderTypeValue.SUSPEND_ORDER_CONFIRM || (FieldType.OrderTypeValue)a_Trdinfo.SetGetOrderReply_type == FieldType.OrderTypeValue.MODIFY_ORDER_REJECT)
                    newMsg.MsgColor = Color.FromArgb(Convert.ToInt32(MdiTrading.m_ConnSettingsReader.m_MsgColorDictionary["RejectionOrderColor"]));

                if ((FieldType.OrderTypeValue)a_Trdinfo.SetGetOrderReply_type == FieldType.OrderTypeValue.CANCEL_ORDER_CONFIRM || (FieldType.OrderTypeValue)a_Trdinfo.SetGetOrderReply_type == FieldType.OrderTypeValue.CANCELLED_BY_VENUE)
                    newMsg.MsgColor = Color.FromArgb(Convert.ToInt32(MdiTrading.m_ConnSettingsReader.m_MsgColorDictionary["CancelOrderColor"]));

                if (MdiTrading.PopupStyle.Contains("MsgOrder"))
                {
                    m_frmMdi.SetMdiStatusMsg(newMsg);
                }

                // The execution pop-up replaces the message text; pendValue is the quantity open
                // before this fill, so LastExecQty 10 and PendingQty 20 give "10/30 ", and ExecQty
                // 30 of Qty 50 gives "30/50 ".
                if (MdiTrading.PopupStyle.Contains("OrderExec") && (FieldType.OrderTypeValue)a_Trdinfo.SetGetOrderReply_type == FieldType.OrderTypeValue.ORDER_EXECUTION)
                {
                    Double testtemp = Convert.ToDouble(a_Trdinfo.SetGetExecAvgRate);
                    strLastRatePrecision = testtemp.ToString(Precision);
                    String strOrder = a_Trdinfo.SetGetOrdering_client_id + " " + a_Trdinfo.SetGetBuy_sell.ToString() + " ";
                    pendValue = (double)a_Trdinfo.SetGetLastExecQty + (double)a_Trdinfo.SetGetPendingQty;

                    string strLastExec = a_Trdinfo.SetGetLastExecQty + "/" + pendValue + " ";
                    int li_tmp;
                    string strTotalExec = a_Trdinfo.SetGetExecQty + "/" + a_Trdinfo.SetGetQty + " ";
                    // Style 1 shows both counts ("10/30  (30/50 ) "), 2 only the last fill, 3 only
                    // the total; any other value shows neither.
                    li_tmp = MdiTrading.m_ConnSettingsReader.SetGetExecPopStyle;
                    switch (li_tmp)
                    {
                        case 1: strOrder = strOrder + strLastExec + " (" + strTotalExec + ") ";
                            break;
                        case 2: strOrder = strOrder + strLastExec + " ";
                            break;
                        case 3: strOrder = strOrder + strTotalExec + " ";
                            break;
                    }
                    // The pop-up price is the average execution rate, not the last fill rate.
                    strOrder = strOrder + a_Trdinfo.SetGetExchange + " " + a_Trdinfo.SetGetLookup_symbol + " " + strExpDate + " @ " + strLastRatePrecision + " " + strClient;
                    newMsg.Msg = strOrder;
                    newMsg.MsgTitle = MdiTrading.resources.GetString("OrderExec");
                    m_frmMdi.ShowPopUpNotify(newMsg);
                }
            }
            catch (Exception ex)
            {
                // The full exception text, including stack trace, is logged.
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in DoUpdate() : " + ex.ToString());
            }
		}
        
        public void UpdateRmsMessages(OMSMessagingAPI.Messages.OMSDTO RmsMessages, string mt)
        {
            System.Text.StringBuilder AvailLimits = new System.Text.StringBuilder();
            bool IsMarginPopup = false;
            MsgStruct newMsg = new MsgStruct();

            try
            {
                // Keeps the second space-separated token of the server time text; for a value
                // written as a date, a space and a time, that is the time part.
                newMsg.Time = MdiTrading.M_ServerTime.ToString().Split(' ')[1];

                // Only MARGIN_LOSS_REQUEST messages produce output; any other type ends with no
                // pop-up, status line or booster entry.
                if(RmsMessages.getDTOHeader().getMessageType() == OMSMessagingAPI.Messages.FieldType.MessageTypeValues.MARGIN_LOSS_REQUEST)
                {
                    OMSMessagingAPI.Messages.RMS.Request.MarginLossRequestDTO marginRequestDTO = RmsMessages as OMSMessagingAPI.Messages.RMS.Request.MarginLossRequestDTO;
                    string msgTitle = null;

                    // CallToSeller Popup
                    if (marginRequestDTO.getMarginType() == OMSMessagingAPI.Messages.FieldType.MarginTypeValues.MC)
                    {
                        msgTitle = "Call-" + mt;
                        newMsg.MsgColor = Color.BlueViolet;
                        AvailLimits.Append(msgTitle + " violation for the client " + marginRequestDTO.getUserCode() + "[" + marginRequestDTO.getClientType()+ "] has reached ");
                        AvailLimits.Append(marginRequestDTO.getMtmPercentage().ToString() + "%");
                        IsMarginPopup = true;
                    }
                    else if (marginRequestDTO.getMarginType() == OMSMessagingAPI.Messages.FieldType.MarginTypeValues.SQ)
                    {
                        msgTitle = "Square-Off-" + mt ;
                        newMsg.MsgColor = Color.Crimson;
                        AvailLimits.Append(msgTitle + " violation for the client " + marginRequestDTO.getUserCode() + "[" + marginRequestDTO.getClientType() + "] has reached ");
                        AvailLimits.Append(marginRequestDTO.getMtmPercentage().ToString() + "%");
                        IsMarginPopup = true;
                    }
                    else if (marginRequestDTO.getMarginType() == OMSMessagingAPI.Messages.FieldType.MarginTypeValues.ET)
                    {
                        msgTitle = "Exposure Limit";
                        newMsg.MsgColor = Color.Green;
                        AvailLimits.Append(msgTitle + " for the client " + marginRequestDTO.getUserCode() + " in Product " + ((OMSMessagingAPI.Messages.FieldType.ProductTypeValue)marginRequestDTO.getProductType()).ToString() + " has reached ");
                        AvailLimits.Append(marginRequestDTO.getMtmPercentage().ToString() + "%");
                        IsMarginPopup = true;
                    }
                    else if (marginRequestDTO.getMarginType() == OMSMessagingAPI.Messages.FieldType.MarginTypeValues.TL & MdiTrading.TestSegment.Equals("FO") == true)
                    {
                        msgTitle = "Terminal Limit";
                        string str = "";
                        // Misc1 "D" gives a "Daily " prefix and "E" "Expiry "; any other value
                        // gives no prefix, e.g. "<side> Exposure has reached 80% of the limit".
                        if (marginRequestDTO.getMisc1().Equals("D"))
                            str = "Daily ";
                        else if (marginRequestDTO.getMisc1().Equals("E"))
                            str = "Expiry ";
                        newMsg.MsgColor = Color.Tomato;
                        AvailLimits.Append(str  + ((OMSMessagingAPI.Messages.FieldType.BuySellValues)marginRequestDTO.getBuySell()).ToString() + " Exposure has reached ");
                        AvailLimits.Append(marginRequestDTO.getMtmPercentage().ToString() + "% of the limit");
                        IsMarginPopup = true;
                    }


                    if (IsMarginPopup)
                    {
                        newMsg.MsgTitle = msgTitle;
                        newMsg.Msg = AvailLimits.ToString();
                        m_frmMdi.ShowPopUpNotify(newMsg);
                    }
                }
                else
                {
                    short msgType = (short)RmsMessages.getDTOHeader().getMessageType();
                }


                // Margin pop-ups also go to the status bar, and to the booster when enabled; they
                // are not added to the GeneralMsg lists.
                if (IsMarginPopup)
                {
                    m_frmMdi.SetMdiStatusMsg(newMsg);
                    if (MdiTrading.m_bEnableBooster == true)
                        MdiTrading.m_FlipBooster.messages.insertMessage(newMsg);
                }
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in UpdateRmsMessages():" +  ex.ToString());
            }
        }

        /// <summary>
        /// Builds a "Trade Modification" line from a client rectification status and sends it to
        /// the booster and, with the "MsgOrder" option, the status bar; it never pops up or reaches
        /// the GeneralMsg lists.
        /// </summary>
        public void UpdateClientRectificationRequset(OMSMessagingAPI.Messages.Order.Response.ClientRectificationStatusDTO StatusDTO)
        {
            ExchangeHelper exchange = null;
            OrderInfo newRectInfo; 
            MsgStruct newMsg = new MsgStruct();
            newMsg.Time = "";
            // Cleared because the line below is built with +=.
            MsgRow2 = "";

            try
            {
                // Each field is filled through CheckOrdInfoUpdation, which takes the DTO value
                // when it is not null.
                newRectInfo = new OrderInfo();
                // TrnsID
                newRectInfo.SetGetTransID = StatusDTO.getTransID();

                // B  or S 
                newRectInfo.SetGetBuy_sell = CheckOrdInfoUpdation(newRectInfo.SetGetBuy_sell, StatusDTO.getBuySell()).ToString();
                // OrderID 
                newRectInfo.SetGetOrderID = CheckOrdInfoUpdation(newRectInfo.SetGetOrderID, StatusDTO.getOrderID()).ToString();
                // status 
                newRectInfo.SetGetstrOrdStatus = CheckOrdInfoUpdation(newRectInfo.SetGetstrOrdStatus, StatusDTO.getOrderStatus()).ToString();
                // Modified User Code
                newRectInfo.SetGetOrdering_User_id = CheckOrdInfoUpdation(newRectInfo.SetGetOrdering_User_id, StatusDTO.getEnteringUserCode()).ToString();
                // Venue code
                newRectInfo.SetGetExchange = CheckOrdInfoUpdation(newRectInfo.SetGetExchange, StatusDTO.getVenueCode()).ToString();
                // Logind Id of the Box
                newRectInfo.SetGetLogin_id = MdiTrading.UserDetails.m_UserCode;
                //Ordering user Id
                newRectInfo.SetGetOrdering_User_id = CheckOrdInfoUpdation(newRectInfo.SetGetOrdering_User_id, StatusDTO.getEnteringUserCode()).ToString();
                // Remarks
                newRectInfo.SetGetUserRemarks = CheckOrdInfoUpdation(newRectInfo.SetGetUserRemarks, StatusDTO.getRemarks()).ToString();
                // Security Code
                newRectInfo.SetGetLookup_symbol = CheckOrdInfoUpdation(newRectInfo.SetGetLookup_symbol, StatusDTO.getSecurityCode()).ToString();
                // Expriy Date
                newRectInfo.SetGetExpDate = CheckOrdInfoUpdation(newRectInfo.SetGetExpDate, StatusDTO.getExpirationDate());
                // Qty
                newRectInfo.SetGetQty = CheckOrdInfoUpdation(newRectInfo.SetGetQty, StatusDTO.getQty());
                // Rate
                newRectInfo.SetGetPrice = CheckOrdInfoUpdation(newRectInfo.SetGetPrice, StatusDTO.getPrice());
                // ClientID
                newRectInfo.SetGetOrdering_client_id = CheckOrdInfoUpdation(newRectInfo.SetGetOrdering_client_id, StatusDTO.getMisc1()).ToString();
                // From Client Name
                newRectInfo.SetGetClient2Name = CheckOrdInfoUpdation(newRectInfo.SetGetOrdering_client_id, StatusDTO.getMisc2()).ToString();
                // Client Type
                newRectInfo.SetGetOrder_type = CheckOrdInfoUpdation(newRectInfo.SetGetOrder_type, StatusDTO.getOrderStatus());
                // Message
                newRectInfo.SetGetECErrorMsg = CheckOrdInfoUpdation(newRectInfo.SetGetECErrorMsg, StatusDTO.getEcMessage()).ToString();


                // As in DoUpdate(OrderInfo), an unknown exchange leaves exchange null and
                // GetPrecision throws into the catch, which logs only the exception message.
                if (MdiTrading.CurrentExchanges.ContainsKey(newRectInfo.SetGetExchange) == true)
                    exchange = MdiTrading.CurrentExchanges[newRectInfo.SetGetExchange];

                string Precision = exchange.GetPrecision();

                string strStatus = "";
                // Only confirmed and rejected statuses get a word; any other status leaves it
                // empty.
                if ((FieldType.OrderStatusValues)newRectInfo.SetGetstrOrdStatus == FieldType.OrderStatusValues.CONF)
                    strStatus = "CONFIRMED";
                else if ((FieldType.OrderStatusValues)newRectInfo.SetGetstrOrdStatus == FieldType.OrderStatusValues.REJ)
                    strStatus = "REJECTED";

                string strExpDate = "";
                // The expiry is only formatted when it is a DateTime; the "" fallback from
                // CheckOrdInfoUpdation fails the type test and leaves it empty.
                if (newRectInfo.SetGetExpDate is DateTime)
                {
                    DateTime expirydate = (DateTime)(newRectInfo.SetGetExpDate);
                    strExpDate = expirydate.Day.ToString() + ((MonthType)(expirydate.Month)).ToString() + expirydate.Year.ToString().Substring(2, 2);
                }

                // Layout: exchange, side, quantity, symbol, "@ price", then "From <client> To
                // <name>" and the status.
                MsgRow2 += newRectInfo.SetGetExchange + " " + newRectInfo.SetGetBuy_sell.ToString() + " " +
                        newRectInfo.SetGetQty + " " + newRectInfo.SetGetLookup_symbol + "  @ " + Convert.ToDouble(newRectInfo.SetGetPrice).ToString(Precision) + "  " +
                             "From  " + newRectInfo.SetGetOrdering_client_id + " To  " + newRectInfo.SetGetClient2Name + " " + strStatus;
           

                // The EC message is always appended in parentheses, so an empty one gives " ()".
                MsgRow2 += " (" + newRectInfo.SetGetECErrorMsg + ")";
                if (string.IsNullOrEmpty(newRectInfo.SetGetOrderID) == false)
                {
                    MsgRow2 += " [OrderID : " + (newRectInfo.SetGetOrderID).ToString() + " ]";
                }

                newMsg.MsgTitle = "Trade Modification";               
                newMsg.Msg = MsgRow2;


                if (MdiTrading.m_bEnableBooster == true)
                {
                    MdiTrading.m_FlipBooster.messages.insertMessage(newMsg);
                }

                // Only BUY and SELL set a colour, using the execution colours; any other side
                // leaves MsgColor at the MsgStruct's default.
                switch (newRectInfo.SetGetBuy_sell)
                {
                    case FieldType.BuySellValues.BUY:
                        newMsg.MsgColor = Color.FromArgb(Convert.ToInt32(MdiTrading.m_ConnSettingsReader.m_MsgColorDictionary["BuyExecutionColor"]));
                          break;

                    case FieldType.BuySellValues.SELL:
                        newMsg.MsgColor = Color.FromArgb(Convert.ToInt32(MdiTrading.m_ConnSettingsReader.m_MsgColorDictionary["SellExecutionColor"]));
                        break;
                }

                if (MdiTrading.PopupStyle.Contains("MsgOrder"))
                {
                    m_frmMdi.SetMdiStatusMsg(newMsg);
                }
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Client Rectification updation exception  " + ex.Message);
            }
           
        }

        /// <summary>
        /// Returns NewVal whenever it is non-null; otherwise OldVal if non-null; if both are null
        /// it returns an empty string, so callers calling ToString never get null.
        /// </summary>
        private object CheckOrdInfoUpdation(object OldVal, object NewVal)
        {
            string strErr="";
            if (OldVal != null)
            {
                if (NewVal == null)
                    return OldVal;
                else
                    return NewVal;
            }
            else
            {
                if (NewVal == null)
                    return strErr;
                else
                    return NewVal;
            }
        }


        /// <summary>
        /// Matches the DoUpdate(string, MsgStruct, string) overload so UpdateWatch can pass it to
        /// BeginInvoke with an object array of the three arguments.
        /// </summary>
        private delegate void DoUpdateDelegate(string msgSubject, MsgStruct newMsg, string Message);
	}
}
