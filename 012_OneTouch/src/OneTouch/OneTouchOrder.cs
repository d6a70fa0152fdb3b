/*
 * Keeps the dealer's pending one-touch orders in m_arOrdOneTchDeler, keyed by transaction number
 * followed by leg number, and mirrors them as rows of the dealer grid. Orders arrive in two ways:
 * OnetouchPendingOrders fetches the full pending list through m_OtReceiver and rebuilds grid and
 * dictionary, while UpdateOneTchOrd applies live status messages, either at once or, while a fetch
 * is running, through a queue drained by a background worker thread. Both paths add or merge
 * OrderInfo objects under a lock on the dictionary and hand grid work to FillOrderStatusData,
 * which moves it onto the UI thread. Accept and Reject take the selected row's key, send the reply
 * through m_OtReceiver, then drop row and entry. PrvSerialNo tracks the last applied message
 * serial, and a gap triggers a fetch of the missing range; sound, popup and an optional
 * auto-accept timer follow each change.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System.Collections.Generic;
using C1.Win.C1FlexGrid.Classic;
using Trading;
using System.Media;

namespace OneTouch
{

    public partial class OneTouchOrder : System.Windows.Forms.Form
    {
        /// <summary>
        /// Matches FillOrderStatusData's signature so that the method can post itself to the UI
        /// thread with BeginInvoke when it is called from another thread.
        /// </summary>
        private delegate void DoStatusUpdateDelegate(OrderInfo Ordinfo, int RowNo, bool b_Createnew);
        /// <summary>
        /// Set once by the constructor and put into the session key of the header of every
        /// pending-order request.
        /// </summary>
        private string OmsSesssionKey;
        private int DealerType;
        private string loginID;
        /// <summary>
        /// Scratch field that GetOneTchOrdDealerRequest fills for each order it adds;
        /// FillOrderStatusData and the accept and reject handlers use their own parameter or local
        /// of the same name instead.
        /// </summary>
        private OrderInfo Ordinfo;
        /// <summary>
        /// Worker that drains OnetouchOrderQ. It is created lazily by UpdateOneTchOrd and, once
        /// started, loops for the life of the process.
        /// </summary>
        private Thread OnetouchOrderThread;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Null means no auto-accept timer exists. FillOrderStatusData starts a timer only while
        /// this is null, and the tick handler sets it back to null once the grid is empty.
        /// </summary>
        private System.Windows.Forms.Timer m_AutoSubmitTimer;

        /// <summary>
        /// Every send, close, fetch and popup goes through this object; the members that use it do
        /// not check it for null.
        /// </summary>
        public OTReceiver m_OtReceiver = null;
        /// <summary>
        /// Key is TransID.ToString() followed by LegNo.ToString() with no separator, e.g.
        /// transaction 1234 and leg 5 give "12345". The same format is rebuilt from grid cells in
        /// RemoveRow and from messages in UpdateOnetouchOrders, so all three must stay in step.
        /// </summary>
        public Dictionary<string, OrderInfo> m_arOrdOneTchDeler = new Dictionary<string, OrderInfo>();
        public Dictionary<string, OrderInfo> m_arOrdOneTchReceiver = new Dictionary<string, OrderInfo>();
        private int ErrCode = -1;

        /// <summary>
        /// True from the start of a pending-order fetch until GetOneTchOrdDealerRequest finishes;
        /// while it is true, live messages are queued instead of being applied to a dictionary that
        /// is being rebuilt.
        /// </summary>
        private bool b_IsQueryActive = false;
        /// <summary>
        /// Mirrors the sound menu check, loaded from settings in OneTouchOrder_Load and read by
        /// UpdateOnetouchOrders after every applied message.
        /// </summary>
        private bool b_IsPlaySound = false;
        private bool b_IsShowPopup = false;
        /// <summary>
        /// Application settings holding the sound flag, popup flag and notify file name; each
        /// change is persisted immediately with Save.
        /// </summary>
        private OneTouch.Properties.Settings OTsettings = new OneTouch.Properties.Settings();
        /// <summary>
        /// b_AutoSubmit and AutoSubmitTime are set by the constructor and ChangeAcceptTime, and are
        /// only read when AutoSubmitOTOrders creates a timer.
        /// </summary>
        private bool b_AutoSubmit = false;
        /// <summary>
        /// Parsed as a double and truncated to int as the timer interval in milliseconds: "300"
        /// gives 300 ms, "1.5" gives 1 ms.
        /// </summary>
        private string AutoSubmitTime = "300";

        public OneTouchLogging.Logger OTLogger = new OneTouchLogging.Logger();
        /// <summary>
        /// Status messages that arrive while a fetch is running. Both producer and consumer take
        /// Monitor on the queue object itself around each access.
        /// </summary>
        private Queue<OMSMessagingAPI.Messages.Order.Response.OrderStatusDTO> OnetouchOrderQ = new Queue<OMSMessagingAPI.Messages.Order.Response.OrderStatusDTO>();
        /// <summary>
        /// Serial number of the last message applied successfully. The next message is expected to
        /// carry PrvSerialNo + 1, so starting at 0 means a first message with serial 1 needs no gap
        /// fetch.
        /// </summary>
        internal long PrvSerialNo = 0;

        /// <summary>
        /// Stores the session details and receiver, then enables row selection on both grids,
        /// overriding the designer's AllowSelection = false.
        /// </summary>
        public OneTouchOrder(int nDealerType, string strLoginID, string OmsSession, bool AutoSubmit, string Time, OTReceiver OTRec)
        {
            // Has to run first: every following line sets properties on controls that
            // InitializeComponent creates.
            InitializeComponent();

            //Read myself and use myself's icon
            this.Icon = System.Drawing.Icon.ExtractAssociatedIcon(Application.ExecutablePath);
            this.DealerType = nDealerType;
            this.loginID = strLoginID;
            this.OmsSesssionKey = OmsSession;
            this.m_OtReceiver = OTRec;
            b_AutoSubmit = AutoSubmit;
            AutoSubmitTime = Time;
            // Whole-row selection makes the grid's Row identify one order, which GetTransId and
            // GetLegNo read to build the dictionary key.
            this.fgcOneTchDealer.SelectionMode = SelModeSettings.flexSelectionByRow;
            this.fgcOneTchDealer.AllowSelection = true;
            this.fgcOneTchDealer.AllowBigSelection = false;
            this.fgcOneTchReceiver.SelectionMode = SelModeSettings.flexSelectionByRow;
            this.fgcOneTchReceiver.AllowSelection = true;
            this.fgcOneTchReceiver.AllowBigSelection = false;
            // Both buttons stay disabled until FillOrderStatusData shows the first row.
            this.btnAccept.Enabled = false;
            this.btnReject.Enabled = false;


        }

        /// <summary>
        /// button1_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// OneTouchOrder_FormClosing
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OneTouchOrder_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {

            // The close is always cancelled and handed to the receiver's CloseOTOrder, so the
            // form, its grid and its dictionary are never disposed by the user closing the window.
            e.Cancel = true;
            this.m_OtReceiver.CloseOTOrder();

        }

        /// <summary>
        /// GetOneTchOrdDealerRequest
        /// </summary>
        /// <param name="OneTouchOrders"></param>
        /// <param name="b_RowActive"></param>
        private void GetOneTchOrdDealerRequest(OMSMessagingAPI.Messages.OMSDTO[] OneTouchOrders, bool b_RowActive)
        {
            // A null array changes neither grid nor dictionary, but b_IsQueryActive is still
            // cleared at the end.
            if (OneTouchOrders != null)
            {
                // True for the full fetch from OnetouchPendingOrders, which empties the grid down
                // to its header row and clears the dictionary; false for the gap fetch from
                // UpdateOnetouchOrders, which only merges.
                if (b_RowActive)
                {
                    this.fgcOneTchDealer.Rows = 1;
                    m_arOrdOneTchDeler.Clear();
                }
                foreach (OMSMessagingAPI.Messages.OMSDTO StatusDTO in OneTouchOrders)
                {
                    // The cast requires every element of the array to be an OrderStatusDTO.
                    OMSMessagingAPI.Messages.Order.Response.OrderStatusDTO OrdStatus = (OMSMessagingAPI.Messages.Order.Response.OrderStatusDTO)StatusDTO;
                    long l_sTransID = OrdStatus.getTransID();
                    int n_sLegNo = OrdStatus.getLegNo();
                    string key = l_sTransID.ToString().Trim() + n_sLegNo.ToString().Trim();

                    // Orders already held are skipped rather than merged, so on a gap fetch an
                    // existing order keeps its current fields; a key repeated in the array is
                    // added once.
                    if (!m_arOrdOneTchDeler.ContainsKey(key))
                    {
                        // A fresh OrderInfo means each CheckOrdInfoUpdation call sees the new
                        // object's default as the old value: a null field in the message keeps
                        // that default, or becomes "" if the default is null.
                        this.Ordinfo = new OrderInfo();
                        this.Ordinfo.SetGetTransID = l_sTransID;
                        this.Ordinfo.SetGetLegNo = n_sLegNo;
                        this.Ordinfo.SetGetOTOslNo = OrdStatus.getOrdReqSerialNo();
                        this.Ordinfo.SetGetOTRMsgSlNo = OrdStatus.getMsgSerialNo();
                        this.Ordinfo.SetGetOrderID = CheckOrdInfoUpdation(this.Ordinfo.SetGetOrderID, OrdStatus.getOrderID()).ToString();
                        this.Ordinfo.SetGetOrder_type = CheckOrdInfoUpdation(this.Ordinfo.SetGetOrder_type, OrdStatus.getOrderType());
                        this.Ordinfo.SetGetOrdering_User_id = CheckOrdInfoUpdation(this.Ordinfo.SetGetOrdering_User_id, OrdStatus.getEnteringUserCode()).ToString();
                        this.Ordinfo.SetGetOrdering_client_id = CheckOrdInfoUpdation(this.Ordinfo.SetGetOrdering_client_id, OrdStatus.getOrderingUserCode()).ToString();
                        this.Ordinfo.SetGetProduct_type = CheckOrdInfoUpdation(this.Ordinfo.SetGetProduct_type, OrdStatus.getProductType());
                        this.Ordinfo.SetGetScripCode = CheckOrdInfoUpdation(this.Ordinfo.SetGetScripCode, OrdStatus.getVenueScripCode()).ToString();
                        this.Ordinfo.SetGetExchange = CheckOrdInfoUpdation(this.Ordinfo.SetGetExchange, OrdStatus.getVenueCode()).ToString();
                        this.Ordinfo.SetGetLookup_symbol = CheckOrdInfoUpdation(this.Ordinfo.SetGetLookup_symbol, OrdStatus.getSecurityCode()).ToString();
                        this.Ordinfo.SetGetSegment = CheckOrdInfoUpdation(this.Ordinfo.SetGetSegment, OrdStatus.getSegment());
                        this.Ordinfo.SetGetInstType = CheckOrdInfoUpdation(this.Ordinfo.SetGetInstType, OrdStatus.getInstrumentType()).ToString();
                        this.Ordinfo.SetGetSeries = CheckOrdInfoUpdation(this.Ordinfo.SetGetSeries, OrdStatus.getSeries()).ToString();
                        this.Ordinfo.SetGetStrikePrice = CheckOrdInfoUpdation(this.Ordinfo.SetGetStrikePrice, OrdStatus.getStrikePrice()).ToString();
                        this.Ordinfo.SetGetExpDate = CheckOrdInfoUpdation(this.Ordinfo.SetGetExpDate, OrdStatus.getExpirationDate()).ToString();
                        this.Ordinfo.SetGetCallPut = CheckOrdInfoUpdation(this.Ordinfo.SetGetCallPut, OrdStatus.getCallPut()).ToString();
                        this.Ordinfo.SetGetStyle = CheckOrdInfoUpdation(this.Ordinfo.SetGetStyle, OrdStatus.getStyle()).ToString();
                        this.Ordinfo.SetGetQty = CheckOrdInfoUpdation(this.Ordinfo.SetGetQty, OrdStatus.getQty());
                        this.Ordinfo.SetGetDiscQty = CheckOrdInfoUpdation(this.Ordinfo.SetGetDiscQty, OrdStatus.getDiscloseQty());
                        this.Ordinfo.SetGetPrice = CheckOrdInfoUpdation(this.Ordinfo.SetGetPrice, OrdStatus.getPrice());
                        this.Ordinfo.SetGetBookedPrice = CheckOrdInfoUpdation(this.Ordinfo.SetGetBookedPrice, OrdStatus.getBookedPrice());
                        this.Ordinfo.SetGetBuy_sell = CheckOrdInfoUpdation(this.Ordinfo.SetGetBuy_sell, OrdStatus.getBuySell());
                        this.Ordinfo.SetGetExecAvgRate = CheckOrdInfoUpdation(this.Ordinfo.SetGetExecAvgRate, OrdStatus.getExecAvgRate());
                        this.Ordinfo.SetGetExecQty = CheckOrdInfoUpdation(this.Ordinfo.SetGetExecQty, OrdStatus.getExecQty());
                        this.Ordinfo.SetGetReducedQty = CheckOrdInfoUpdation(this.Ordinfo.SetGetReducedQty, OrdStatus.getReducedQty());
                        this.Ordinfo.SetGetstrOrdStatus = CheckOrdInfoUpdation(this.Ordinfo.SetGetstrOrdStatus, OrdStatus.getOrderStatus());
                        this.Ordinfo.SetGetOrderReplyTime = CheckOrdInfoUpdation(this.Ordinfo.SetGetOrderReplyTime, OrdStatus.getOrderReplyTime()).ToString();
                        this.Ordinfo.SetGetCurrencyCode = CheckOrdInfoUpdation(this.Ordinfo.SetGetCurrencyCode, OrdStatus.getCurrencyCode()).ToString();
                        this.Ordinfo.SetGetChannel = CheckOrdInfoUpdation(this.Ordinfo.SetGetChannel, OrdStatus.getChannel()).ToString();
                        this.Ordinfo.SetGetTriggerPrice = CheckOrdInfoUpdation(this.Ordinfo.SetGetTriggerPrice, OrdStatus.getTriggerPrice());
                        this.Ordinfo.SetGetPrice_cond = CheckOrdInfoUpdation(this.Ordinfo.SetGetPrice_cond, OrdStatus.getPriceCondition());
                        this.Ordinfo.SetGetbIOC = CheckOrdInfoUpdation(this.Ordinfo.SetGetbIOC, OrdStatus.getIoc());
                        this.Ordinfo.SetGetAnywhereTrade = CheckOrdInfoUpdation(this.Ordinfo.SetGetAnywhereTrade, OrdStatus.getAnywhereOrder());
                        // Added before the grid is touched, so the order is in the dictionary even
                        // while FillOrderStatusData's work is still waiting on the UI thread.
                        m_arOrdOneTchDeler.Add(key, this.Ordinfo);
                        // The row number 1 is ignored, because b_Createnew appends a new row at
                        // the end.
                        FillOrderStatusData(this.Ordinfo, 1, true);
                    }
                }
            }
            // Runs on every path, including a null array and the gap fetch from
            // UpdateOnetouchOrders, so either one ends the queuing of live messages.
            this.b_IsQueryActive = false;
        }

        /// <summary>
        /// FillOrderStatusData
        /// </summary>
        /// <param name="Ordinfo"></param>
        /// <param name="RowNo"></param>
        /// <param name="b_Createnew"></param>
        private void FillOrderStatusData(OrderInfo Ordinfo, int RowNo, bool b_Createnew)
        {
            try
            {
                // Called from the worker and listener threads as well as the UI thread.
                // BeginInvoke posts the same call to the UI thread and returns without waiting, so
                // a caller holding the dictionary lock is not held up by the UI.
                if (this.InvokeRequired)
                {
                    DoStatusUpdateDelegate d = new DoStatusUpdateDelegate(FillOrderStatusData);
                    this.BeginInvoke(d, new object[] { Ordinfo, RowNo, b_Createnew });
                }
                else
                {
                    if (!this.Visible)
                    {
                        m_OtReceiver.CloseOTOrder();
                    }
                    // Every fill, whether of a new or an updated row, brings the window forward
                    // and enables Accept and Reject.
                    this.BringToFront();
                    this.btnAccept.Enabled = true;
                    this.btnReject.Enabled = true;
                    // The passed row number is replaced by the current row count, which is the
                    // index just past the last row: with a header and two orders, Rows is 3 and
                    // the new order goes into row 3.
                    if (b_Createnew)
                    {
                        RowNo = this.fgcOneTchDealer.Rows;
                        this.fgcOneTchDealer.AddItem("", RowNo);
                    }
                    // Cells are addressed by column key, so these names must match the keys
                    // defined in the grid's ColumnInfo resource.
                    this.fgcOneTchDealer.SetData(RowNo, "transNO", Ordinfo.SetGetTransID);
                    this.fgcOneTchDealer.SetData(RowNo, "legNo", Ordinfo.SetGetLegNo);
                    this.fgcOneTchDealer.SetData(RowNo, "exchange", Ordinfo.SetGetExchange);
                    this.fgcOneTchDealer.SetData(RowNo, "price", Ordinfo.SetGetPrice);
                    this.fgcOneTchDealer.SetData(RowNo, "orderQty", Ordinfo.SetGetQty);
                    this.fgcOneTchDealer.SetData(RowNo, "symbol", Ordinfo.SetGetLookup_symbol);
                    this.fgcOneTchDealer.SetData(RowNo, "ordID", Ordinfo.SetGetOrderID);
                    this.fgcOneTchDealer.SetData(RowNo, "clientID", Ordinfo.SetGetOrdering_client_id);
                    this.fgcOneTchDealer.SetData(RowNo, "ordUserId", Ordinfo.SetGetOrdering_User_id);
                    this.fgcOneTchDealer.SetData(RowNo, "product", Ordinfo.SetGetProduct_type);
                    this.fgcOneTchDealer.SetData(RowNo, "priceCond", Ordinfo.SetGetPrice_cond);
                    this.fgcOneTchDealer.SetData(RowNo, "instType", Ordinfo.SetGetInstType);
                    this.fgcOneTchDealer.SetData(RowNo, "series", Ordinfo.SetGetSeries);
                    string type = "";
                    // Order types other than new, modify and cancel leave the type column empty.
                    switch ((int)Ordinfo.SetGetOrder_type)
                    {
                        case (int)OMSMessagingAPI.Messages.FieldType.OrderTypeValue.NEW_ORDER:
                            type = "NEW";
                            break;
                        case (int)OMSMessagingAPI.Messages.FieldType.OrderTypeValue.MODIFY_ORDER:
                            type = "MODIFY";
                            break;
                        case (int)OMSMessagingAPI.Messages.FieldType.OrderTypeValue.CANCEL_ORDER:
                            type = "CANCEL";
                            break;
                    }
                    this.fgcOneTchDealer.SetData(RowNo, "OrderType", type);
                    // A strike price of zero or below is not written, so the cell keeps whatever
                    // it held before.
                    if ((double)Ordinfo.SetGetStrikePrice > 0)
                    {
                        this.fgcOneTchDealer.SetData(RowNo, "strikePrice", Ordinfo.SetGetStrikePrice);
                    }
                    // The expiry is written as the day, then the name of the MonthType member for
                    // the month number, then the last two digits of the year, e.g. year 2031 gives
                    // "31". DateTime.MinValue leaves the cell untouched.
                    if ((DateTime)Ordinfo.SetGetExpDate != DateTime.MinValue)
                    {
                        if (Ordinfo.SetGetExpDate != null && !Ordinfo.SetGetExpDate.Equals(""))
                        {
                            DateTime dt = (DateTime)Ordinfo.SetGetExpDate;

                            this.fgcOneTchDealer.SetData(RowNo, "expDate", dt.Day.ToString() + ((MonthType)dt.Month).ToString() + dt.Year.ToString().Substring(2, 2));
                        }
                    }
                    this.fgcOneTchDealer.SetData(RowNo, "callPut", Ordinfo.SetGetCallPut);
                    this.fgcOneTchDealer.SetData(RowNo, "style", Ordinfo.SetGetStyle);
                    this.fgcOneTchDealer.SetData(RowNo, "buySell", Ordinfo.SetGetBuy_sell);
                    // The reply time is parsed with the current culture and rewritten with
                    // milliseconds. Text that does not parse throws, which the catch below logs,
                    // and the columns after this one are then not written for that row.
                    if (Ordinfo.SetGetOrderReplyTime != null && !Ordinfo.SetGetOrderReplyTime.Equals(""))
                        this.fgcOneTchDealer.SetData(RowNo, "OrdReplyTime", DateTime.Parse(Ordinfo.SetGetOrderReplyTime).ToString("dd/MM/yyyy HH:mm:ss:fff"));
                    this.fgcOneTchDealer.SetData(RowNo, "currCode", Ordinfo.SetGetCurrencyCode);
                    this.fgcOneTchDealer.SetData(RowNo, "channel", Ordinfo.SetGetChannel);
                    this.fgcOneTchDealer.SetData(RowNo, "Segment", Ordinfo.SetGetSegment);
                    this.fgcOneTchDealer.SetData(RowNo, "discQty", Ordinfo.SetGetDiscQty);
                    // After any fill the first data row is selected and focused, whichever row
                    // changed, so Accept and the auto-accept timer always act on the top order.
                    if (this.fgcOneTchDealer.Rows > 1)
                    {
                        this.fgcOneTchDealer.Select(1, 1);
                        this.fgcOneTchDealer.Focus();
                    }
                    // Starts auto-accept only when no timer exists; AutoSubmitOTOrders itself does
                    // nothing unless auto-submit is enabled.
                    if (m_AutoSubmitTimer == null)
                        AutoSubmitOTOrders();
                }
            }
            catch (Exception ex)
            {
                // Grid errors are logged and not rethrown, so the message that caused them still
                // counts as applied by the caller.
                OTLogger.WriteLine(OneTouchLogging.LogType.Error, "One touch order flex updation error" + ex.Message);
            }
        }

        /// <summary>
        /// GetRowIndex
        /// </summary>
        /// <param name="TransNo"></param>
        /// <returns></returns>
        private int GetRowIndex(long TransNo, int LegNo)
        {
            long transno;
            // Rows are matched on the transaction and leg numbers, as the dictionary key is. The
            // first data row holding both is returned, and -1 when none does.
            int iColIndex = this.fgcOneTchDealer.ColumnCollection.IndexOf("transNO");
            for (int rowindex = 1; rowindex < this.fgcOneTchDealer.Rows; rowindex++)
            {
                // A transNO cell that does not parse leaves transno at 0, so such a row matches
                // only a transaction number of 0.
                long.TryParse(fgcOneTchDealer.GetDataDisplay(rowindex, iColIndex), out transno);
                if (transno == TransNo && fgcOneTchDealer.GetData(rowindex, "legNo").ToString().Trim() == LegNo.ToString())
                    return rowindex;
            }
            return -1;
        }

        /// <summary>
        /// GetTransId
        /// </summary>
        /// <returns></returns>
        private string GetTransId()
        {
            string s_TransNo = "";
            // Returns "" when the grid has no data rows or the cursor is on the header; an empty
            // key is never in the dictionary, so Accept and Reject then do nothing.
            if (fgcOneTchDealer.Rows > 1 && fgcOneTchDealer.Row > 0)
                s_TransNo = fgcOneTchDealer.GetData(fgcOneTchDealer.Row, "transNO").ToString().Trim();
            return s_TransNo;
        }

        /// <summary>
        /// GetLegNo
        /// </summary>
        /// <returns></returns>
        private string GetLegNo()
        {
            // Same guard and result as GetTransId; the two together rebuild the dictionary key
            // from the selected row.
            string s_LegNo = "";
            if (fgcOneTchDealer.Rows > 1 && fgcOneTchDealer.Row > 0)
                s_LegNo = fgcOneTchDealer.GetData(fgcOneTchDealer.Row, "legNo").ToString().Trim();
            return s_LegNo;
        }

        /// <summary>
        /// RemoveRow
        /// </summary>
        private void RemoveRow()
        {
            try
            {
                // Acts only when a data row is selected; with the header or nothing selected, the
                // lines below only reselect or disable the buttons.
                if (fgcOneTchDealer.Rows > 1 && fgcOneTchDealer.Row > 0)
                {
                    // The key is rebuilt from the grid cells' text, which matches the dictionary
                    // key only because FillOrderStatusData wrote the same TransID and LegNo values
                    // into those cells.
                    string key = GetTransId() + GetLegNo();
                    // Taken on the same object that UpdateOnetouchOrders and OnetouchPendingOrders
                    // lock, so the entry is not removed in the middle of their merge or rebuild.
                    lock (m_arOrdOneTchDeler)
                        if (m_arOrdOneTchDeler.ContainsKey(key))
                            m_arOrdOneTchDeler.Remove(key);
                    // The grid row goes even if its key was not found in the dictionary.
                    this.fgcOneTchDealer.RemoveItem(fgcOneTchDealer.Row);
                }
                // re-select
                if (fgcOneTchDealer.Rows > 1 && fgcOneTchDealer.Row > 0)
                    fgcOneTchDealer.Select(1, 1);
                else
                {
                    // With no data rows left, the buttons stay disabled until the next
                    // FillOrderStatusData enables them.
                    this.btnAccept.Enabled = false;
                    this.btnReject.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                OTLogger.WriteLine(OneTouchLogging.LogType.Error, "One touch order flex updation error" + ex.Message);
            }
        }

        /// <summary>
        /// OnOneTchOrdAccept_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnOneTchOrdAccept_Click(object sender, System.EventArgs e)
        {
            AcceptOTOrders();
        }

        /// <summary>
        /// Shared by the Accept button, the context menu and the auto-accept timer. It works on the
        /// selected row only, sends the reply before removing anything, and logs from the OrderInfo
        /// reference it still holds after RemoveRow drops the entry.
        /// </summary>
        private void AcceptOTOrders()
        {
            // A missing key covers an empty grid, the header row selected, and a row whose entry
            // is gone; nothing is sent in any of these cases.
            if (!m_arOrdOneTchDeler.ContainsKey(GetTransId() + GetLegNo()))
                return;
            OrderInfo Ordinfo = m_arOrdOneTchDeler[GetTransId() + GetLegNo()];
            // The reply type is written into the stored OrderInfo itself, which SendAcceptOTOrder
            // then receives.
            Ordinfo.SetGetOTOrdReceiverRpl_type = OMSMessagingAPI.Messages.FieldType.OtReplyTypeValue.ACCEPT;

            m_OtReceiver.SendAcceptOTOrder(Ordinfo);
            RemoveRow();
            OneTouchMsgReceiveAcceptLog("Accept One Touch order", Ordinfo);
        }
        /// <summary>
        /// OnOneTchOrdReject_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnOneTchOrdReject_Click(object sender, System.EventArgs e)
        {
            // The reply type is set to REJECT and the dialog's text is stored as error data before
            // the cancel check, so a cancelled reject leaves the order and row in place but the
            // stored order still carries these two values until they are overwritten.
            if (!m_arOrdOneTchDeler.ContainsKey(GetTransId() + GetLegNo()))
                return;
            OrderInfo Ordinfo = m_arOrdOneTchDeler[GetTransId() + GetLegNo()];
            Ordinfo.SetGetOTOrdReceiverRpl_type = OMSMessagingAPI.Messages.FieldType.OtReplyTypeValue.REJECT;
            OneTchRejectMsg OnRejectfrm = new OneTchRejectMsg();
            // ShowDialog is modal and blocks this UI-thread handler until the reject dialog
            // closes.
            OnRejectfrm.ShowDialog();
            Ordinfo.SetGetErrorData = OnRejectfrm.GetRejectMsg();
            if (OnRejectfrm.Is_Cancled)
                return;
            m_OtReceiver.SendRejectOTOrder(Ordinfo);
            RemoveRow();
            OneTouchMsgReceiveAcceptLog("Reject One Touch order", Ordinfo);
        }

        /// <summary>
        /// Merge rule for each field: a non-null new value wins, otherwise the old value is kept,
        /// and when both are null the result is "". For example old "A" with new null gives "A",
        /// and null with null gives "", which lets callers call ToString() on the result.
        /// </summary>
        private object CheckOrdInfoUpdation(object OldVal, object NewVal)
        {
            string s_TransNo = "";
            if (OldVal != null)
            {
                if (NewVal != null)
                    return NewVal;
                else
                    return OldVal;
            }
            else
            {
                if (NewVal != null)
                    return NewVal;
                else
                    return s_TransNo;
            }
        }

        /// <summary>
        /// KeyPreview is set on the form, so Escape reaches this handler even while the grid has
        /// focus; it is handed to CloseOTOrder like a window close.
        /// </summary>
        private void OneTouchOrder_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Leaving Handled false lets the focused control also receive the key.
                e.Handled = false;
                this.m_OtReceiver.CloseOTOrder();
            }
        }
        /// <summary>
        /// cmdRefresh_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdRefresh_Click(object sender, System.EventArgs e)
        {
            OnetouchPendingOrders();
        }
        /// <summary>
        /// Public entry for a full resynchronisation, also reached through the Refresh button and
        /// menu item; it runs the request synchronously on the caller's thread.
        /// </summary>
        public void OnetouchPendingOrders()
        {
            try
            {
                //one touch  order
                if (DealerType == 2)
                {
                    // Set before the request goes out, so live messages that arrive during the
                    // fetch are queued and applied after the rebuild instead of being lost when
                    // the dictionary is cleared.
                    this.b_IsQueryActive = true;
                    OMSMessagingAPI.Messages.Report.Response.ReportResponse OneTouchMsgDeler;
                    OMSMessagingAPI.Messages.Report.Request.OmsMessagesReguest OmsMsgRequest = new OMSMessagingAPI.Messages.Report.Request.OmsMessagesReguest();
                    OmsMsgRequest.setFromSerialNo(0);
                    OmsMsgRequest.setToSerialNo(0);
                    OmsMsgRequest.setUserCode(loginID);
                    OmsMsgRequest.setOneTouchOrder(1);
                    OmsMsgRequest.getDTOHeader().setSessionKey(OmsSesssionKey);
                    OneTouchMsgDeler = m_OtReceiver.ReceiveOTOrder(OmsMsgRequest);
                    OTLogger.WriteLine(OneTouchLogging.LogType.Error, "Onetouch Order message Sync start");
                    // The rebuild runs under the dictionary lock; queued messages applied by the
                    // worker wait on that same lock, so they always land on the rebuilt
                    // dictionary.
                    lock (m_arOrdOneTchDeler)
                        GetOneTchOrdDealerRequest(OneTouchMsgDeler.getDtoArray(), true);
                }
            }
            catch (OMSMessagingAPI.Exceptions.FrontEndException ex)
            {
                // On this error GetOneTchOrdDealerRequest never ran, so b_IsQueryActive stays true
                // and live messages keep being queued until a later fetch or gap fetch clears it.
                OTLogger.WriteLine(OneTouchLogging.LogType.Error, "Error in Onetouch Order message Sync " + ex.Message);
            }
        }

        /// <summary>
        /// Entry for each live status message. While a fetch is active the message is queued and
        /// the worker is woken or started; otherwise it is applied at once on the caller's thread.
        /// </summary>
        public void UpdateOneTchOrd(OMSMessagingAPI.Messages.Order.Response.OrderStatusDTO StatusDTO)
        {
            if (b_IsQueryActive)
            {
                try
                {
                    // Only the enqueue is held under the queue monitor, matching the short
                    // sections in DeQOnetouchOrders.
                    Monitor.Enter(OnetouchOrderQ);
                    OnetouchOrderQ.Enqueue(StatusDTO);
                    Monitor.Exit(OnetouchOrderQ);
                    // Interrupt wakes the worker from its infinite sleep; if it is busy instead,
                    // the interrupt is delivered at its next blocking call, where it simply loops
                    // and rechecks the count.
                    if (OnetouchOrderThread != null && OnetouchOrderThread.IsAlive)
                    {
                        OnetouchOrderThread.Interrupt();
                    }
                    else
                    {
                        // The first queued message starts the worker; it runs as a background
                        // thread so it does not keep the process alive.
                        OnetouchOrderThread = new Thread(new ThreadStart(DeQOnetouchOrders));
                        OnetouchOrderThread.IsBackground = true;
                        OnetouchOrderThread.Start();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.StackTrace.ToString());
                }
            }
            else
                UpdateOnetouchOrders(StatusDTO);
        }
        /// <summary>
        /// Worker loop that never returns: it sleeps while the queue is empty and otherwise applies
        /// messages in arrival order, one at a time. Once started it is reused for every later
        /// fetch.
        /// </summary>
        private void DeQOnetouchOrders()
        {
            while (true)
            {
                if (OnetouchOrderQ.Count < 1)
                {
                    try
                    {
                        // An infinite sleep ends only through Interrupt from UpdateOneTchOrd,
                        // whose exception is caught and turned into a recheck of the queue.
                        Thread.Sleep(System.Threading.Timeout.Infinite);
                    }
                    catch (ThreadInterruptedException)
                    {
                        continue;
                    }
                }
                // Peek, not Dequeue. The head message is removed once UpdateOnetouchOrders has
                // run, whether it applied the message or showed its error, so a failing message
                // does not hold back the ones queued after it.
                Monitor.Enter(OnetouchOrderQ);
                OMSMessagingAPI.Messages.Order.Response.OrderStatusDTO StatusDTO = OnetouchOrderQ.Peek();
                Monitor.Exit(OnetouchOrderQ);
                // Applied outside the queue monitor, so new messages can still be enqueued while
                // this one waits for the dictionary lock or the UI.
                UpdateOnetouchOrders(StatusDTO);
                Monitor.Enter(OnetouchOrderQ);
                OnetouchOrderQ.Dequeue();
                Monitor.Exit(OnetouchOrderQ);

            }
        }

        /// <summary>
        /// UpdateOnetouchOrders
        /// </summary>
        /// <param name="StatusDTO"></param>
        private bool UpdateOnetouchOrders(OMSMessagingAPI.Messages.Order.Response.OrderStatusDTO StatusDTO)
        {
            // Runs on the worker or the order listener's thread, so the orders are held against
            // the window's Refresh and Accept, which change them on its own thread.
            lock (m_arOrdOneTchDeler)
            {
                long l_sTransID = StatusDTO.getTransID();
                int n_sLegNo = StatusDTO.getLegNo();
                // Same key format as in GetOneTchOrdDealerRequest and RemoveRow.
                string key = l_sTransID.ToString().Trim() + n_sLegNo.ToString().Trim();
                OMSMessagingAPI.Messages.OMSDTO[] OMSMsgDto;
                OrderInfo UpdateOrdInfo;
                int iRowIndex;
                // Any serial other than the expected one starts a fetch of the range from
                // PrvSerialNo to the new serial, merged without a full reset: with PrvSerialNo 10
                // and an incoming 14, messages 10 to 14 are requested and only unknown orders are
                // added. A repeated or older serial also triggers this. The merge also clears
                // b_IsQueryActive.
                if (StatusDTO.getMsgSerialNo() != PrvSerialNo + 1)
                {
                    OMSMsgDto = m_OtReceiver.getOMSOneTouchMessage(PrvSerialNo, StatusDTO.getMsgSerialNo());
                    GetOneTchOrdDealerRequest(OMSMsgDto, false);
                    OTLogger.WriteLine(OneTouchLogging.LogType.Info, "One touch order missing messages");
                }
                try
                {
                    // An existing order is updated in place on the same OrderInfo object, so any
                    // reference already taken from the dictionary sees the new values.
                    if (m_arOrdOneTchDeler.ContainsKey(key))
                    {
                        UpdateOrdInfo = m_arOrdOneTchDeler[key];

                        UpdateOrdInfo.SetGetTransID = l_sTransID;
                        UpdateOrdInfo.SetGetLegNo = n_sLegNo;
                        UpdateOrdInfo.SetGetOTOslNo = StatusDTO.getOrdReqSerialNo();
                        // Records the serial number of the latest message applied to this order.
                        UpdateOrdInfo.SetGetOTRMsgSlNo = StatusDTO.getMsgSerialNo();
                        UpdateOrdInfo.SetGetOrderID = CheckOrdInfoUpdation(UpdateOrdInfo.SetGetOrderID, StatusDTO.getOrderID()).ToString();
                        UpdateOrdInfo.SetGetOrder_type = CheckOrdInfoUpdation(UpdateOrdInfo.SetGetOrder_type, StatusDTO.getOrderType());
                        UpdateOrdInfo.SetGetOrdering_User_id = CheckOrdInfoUpdation(UpdateOrdInfo.SetGetOrdering_User_id, StatusDTO.getEnteringUserCode()).ToString();
                        UpdateOrdInfo.SetGetOrdering_client_id = CheckOrdInfoUpdation(UpdateOrdInfo.SetGetOrdering_client_id, StatusDTO.getOrderingUserCode()).ToString();
                        UpdateOrdInfo.SetGetProduct_type = CheckOrdInfoUpdation(UpdateOrdInfo.SetGetProduct_type, StatusDTO.getProductType()).ToString();
                        UpdateOrdInfo.SetGetScripCode = CheckOrdInfoUpdation(UpdateOrdInfo.SetGetScripCode, StatusDTO.getVenueScripCode()).ToString();
                        UpdateOrdInfo.SetGetExchange = CheckOrdInfoUpdation(UpdateOrdInfo.SetGetExchange, StatusDTO.getVenueCode()).ToString();
                        UpdateOrdInfo.SetGetLookup_symbol = CheckOrdInfoUpdation(UpdateOrdInfo.SetGetLookup_symbol, StatusDTO.getSecurityCode()).ToString();
                        UpdateOrdInfo.SetGetSegment = CheckOrdInfoUpdation(UpdateOrdInfo.SetGetSegment, StatusDTO.getSegment());
                        UpdateOrdInfo.SetGetInstType = CheckOrdInfoUpdation(UpdateOrdInfo.SetGetInstType, StatusDTO.getInstrumentType()).ToString();
                        UpdateOrdInfo.SetGetSeries = CheckOrdInfoUpdation(UpdateOrdInfo.SetGetSeries, StatusDTO.getSeries()).ToString();
                        UpdateOrdInfo.SetGetStrikePrice = CheckOrdInfoUpdation(UpdateOrdInfo.SetGetStrikePrice, StatusDTO.getStrikePrice()).ToString();
                        UpdateOrdInfo.SetGetExpDate = CheckOrdInfoUpdation(UpdateOrdInfo.SetGetExpDate, StatusDTO.getExpirationDate()).ToString();
                        UpdateOrdInfo.SetGetCallPut = CheckOrdInfoUpdation(UpdateOrdInfo.SetGetCallPut, StatusDTO.getCallPut()).ToString();
                        UpdateOrdInfo.SetGetStyle = CheckOrdInfoUpdation(UpdateOrdInfo.SetGetStyle, StatusDTO.getStyle()).ToString();
                        UpdateOrdInfo.SetGetQty = CheckOrdInfoUpdation(UpdateOrdInfo.SetGetQty, StatusDTO.getQty());
                        UpdateOrdInfo.SetGetDiscQty = CheckOrdInfoUpdation(UpdateOrdInfo.SetGetDiscQty, StatusDTO.getDiscloseQty());
                        UpdateOrdInfo.SetGetPrice = CheckOrdInfoUpdation(UpdateOrdInfo.SetGetPrice, StatusDTO.getPrice());
                        UpdateOrdInfo.SetGetBookedPrice = CheckOrdInfoUpdation(UpdateOrdInfo.SetGetBookedPrice, StatusDTO.getBookedPrice());
                        UpdateOrdInfo.SetGetBuy_sell = CheckOrdInfoUpdation(UpdateOrdInfo.SetGetBuy_sell, StatusDTO.getBuySell());
                        UpdateOrdInfo.SetGetExecAvgRate = CheckOrdInfoUpdation(UpdateOrdInfo.SetGetExecAvgRate, StatusDTO.getExecAvgRate());
                        UpdateOrdInfo.SetGetExecQty = CheckOrdInfoUpdation(UpdateOrdInfo.SetGetExecQty, StatusDTO.getExecQty()).ToString();
                        UpdateOrdInfo.SetGetReducedQty = CheckOrdInfoUpdation(UpdateOrdInfo.SetGetReducedQty, StatusDTO.getReducedQty());
                        UpdateOrdInfo.SetGetstrOrdStatus = CheckOrdInfoUpdation(UpdateOrdInfo.SetGetstrOrdStatus, StatusDTO.getOrderStatus()).ToString();
                        UpdateOrdInfo.SetGetOrderReplyTime = CheckOrdInfoUpdation(UpdateOrdInfo.SetGetOrderReplyTime, StatusDTO.getOrderReplyTime()).ToString();
                        UpdateOrdInfo.SetGetCurrencyCode = CheckOrdInfoUpdation(UpdateOrdInfo.SetGetCurrencyCode, StatusDTO.getCurrencyCode()).ToString();
                        UpdateOrdInfo.SetGetChannel = CheckOrdInfoUpdation(UpdateOrdInfo.SetGetChannel, StatusDTO.getChannel()).ToString();
                        UpdateOrdInfo.SetGetTriggerPrice = CheckOrdInfoUpdation(UpdateOrdInfo.SetGetTriggerPrice, StatusDTO.getTriggerPrice());
                        UpdateOrdInfo.SetGetPrice_cond = CheckOrdInfoUpdation(UpdateOrdInfo.SetGetPrice_cond, StatusDTO.getPriceCondition()).ToString();
                        UpdateOrdInfo.SetGetbIOC = CheckOrdInfoUpdation(UpdateOrdInfo.SetGetbIOC, StatusDTO.getIoc());
                        UpdateOrdInfo.SetGetAnywhereTrade = CheckOrdInfoUpdation(UpdateOrdInfo.SetGetAnywhereTrade, StatusDTO.getAnywhereOrder());
                        // Any Misc1 value other than "1" sets the flag back to 0.
                        if (StatusDTO.getMisc1() == "1")
                            UpdateOrdInfo.SetgetNewOrder = 1;
                        else
                            UpdateOrdInfo.SetgetNewOrder = 0;
                        // The stored order is updated even when no grid row carries its
                        // transaction and leg numbers; only the display is then left as it was.
                        iRowIndex = GetRowIndex(l_sTransID, n_sLegNo);
                        // GetRowIndex returns -1 when no row matches, and row 0 is the header, so
                        // only data rows are refilled.
                        if (iRowIndex > 0)
                            FillOrderStatusData(UpdateOrdInfo, iRowIndex, false);
                    }
                    else
                    {
                        // A new order is built the same way as in a fetch, plus the Misc1 flag,
                        // and appended as a new grid row.
                        UpdateOrdInfo = new OrderInfo();

                        UpdateOrdInfo.SetGetTransID = l_sTransID;
                        UpdateOrdInfo.SetGetLegNo = n_sLegNo;
                        UpdateOrdInfo.SetGetOTOslNo = StatusDTO.getOrdReqSerialNo();
                        UpdateOrdInfo.SetGetOTRMsgSlNo = StatusDTO.getMsgSerialNo();
                        UpdateOrdInfo.SetGetOrderID = CheckOrdInfoUpdation(UpdateOrdInfo.SetGetOrderID, StatusDTO.getOrderID()).ToString();
                        UpdateOrdInfo.SetGetOrder_type = CheckOrdInfoUpdation(UpdateOrdInfo.SetGetOrder_type, StatusDTO.getOrderType());
                        UpdateOrdInfo.SetGetOrdering_User_id = CheckOrdInfoUpdation(UpdateOrdInfo.SetGetOrdering_User_id, StatusDTO.getEnteringUserCode()).ToString();
                        UpdateOrdInfo.SetGetOrdering_client_id = CheckOrdInfoUpdation(UpdateOrdInfo.SetGetOrdering_client_id, StatusDTO.getOrderingUserCode()).ToString();
                        UpdateOrdInfo.SetGetProduct_type = CheckOrdInfoUpdation(UpdateOrdInfo.SetGetProduct_type, StatusDTO.getProductType());
                        UpdateOrdInfo.SetGetScripCode = CheckOrdInfoUpdation(UpdateOrdInfo.SetGetScripCode, StatusDTO.getVenueScripCode()).ToString();
                        UpdateOrdInfo.SetGetExchange = CheckOrdInfoUpdation(UpdateOrdInfo.SetGetExchange, StatusDTO.getVenueCode()).ToString();
                        UpdateOrdInfo.SetGetLookup_symbol = CheckOrdInfoUpdation(UpdateOrdInfo.SetGetLookup_symbol, StatusDTO.getSecurityCode()).ToString();
                        UpdateOrdInfo.SetGetSegment = CheckOrdInfoUpdation(UpdateOrdInfo.SetGetSegment, StatusDTO.getSegment());
                        UpdateOrdInfo.SetGetInstType = CheckOrdInfoUpdation(UpdateOrdInfo.SetGetInstType, StatusDTO.getInstrumentType()).ToString();
                        UpdateOrdInfo.SetGetSeries = CheckOrdInfoUpdation(UpdateOrdInfo.SetGetSeries, StatusDTO.getSeries()).ToString();
                        UpdateOrdInfo.SetGetStrikePrice = CheckOrdInfoUpdation(UpdateOrdInfo.SetGetStrikePrice, StatusDTO.getStrikePrice()).ToString();
                        UpdateOrdInfo.SetGetExpDate = CheckOrdInfoUpdation(UpdateOrdInfo.SetGetExpDate, StatusDTO.getExpirationDate()).ToString();
                        UpdateOrdInfo.SetGetCallPut = CheckOrdInfoUpdation(UpdateOrdInfo.SetGetCallPut, StatusDTO.getCallPut()).ToString();
                        UpdateOrdInfo.SetGetStyle = CheckOrdInfoUpdation(UpdateOrdInfo.SetGetStyle, StatusDTO.getStyle()).ToString();
                        UpdateOrdInfo.SetGetQty = CheckOrdInfoUpdation(UpdateOrdInfo.SetGetQty, StatusDTO.getQty());
                        UpdateOrdInfo.SetGetDiscQty = CheckOrdInfoUpdation(UpdateOrdInfo.SetGetDiscQty, StatusDTO.getDiscloseQty());
                        UpdateOrdInfo.SetGetPrice = CheckOrdInfoUpdation(UpdateOrdInfo.SetGetPrice, StatusDTO.getPrice());
                        UpdateOrdInfo.SetGetBookedPrice = CheckOrdInfoUpdation(UpdateOrdInfo.SetGetBookedPrice, StatusDTO.getBookedPrice());
                        UpdateOrdInfo.SetGetBuy_sell = CheckOrdInfoUpdation(UpdateOrdInfo.SetGetBuy_sell, StatusDTO.getBuySell());
                        UpdateOrdInfo.SetGetExecAvgRate = CheckOrdInfoUpdation(UpdateOrdInfo.SetGetExecAvgRate, StatusDTO.getExecAvgRate());
                        UpdateOrdInfo.SetGetExecQty = CheckOrdInfoUpdation(UpdateOrdInfo.SetGetExecQty, StatusDTO.getExecQty());
                        UpdateOrdInfo.SetGetReducedQty = CheckOrdInfoUpdation(UpdateOrdInfo.SetGetReducedQty, StatusDTO.getReducedQty());
                        UpdateOrdInfo.SetGetstrOrdStatus = CheckOrdInfoUpdation(UpdateOrdInfo.SetGetstrOrdStatus, StatusDTO.getOrderStatus());
                        UpdateOrdInfo.SetGetOrderReplyTime = CheckOrdInfoUpdation(UpdateOrdInfo.SetGetOrderReplyTime, StatusDTO.getOrderReplyTime()).ToString();
                        UpdateOrdInfo.SetGetCurrencyCode = CheckOrdInfoUpdation(UpdateOrdInfo.SetGetCurrencyCode, StatusDTO.getCurrencyCode()).ToString();
                        UpdateOrdInfo.SetGetChannel = CheckOrdInfoUpdation(UpdateOrdInfo.SetGetChannel, StatusDTO.getChannel()).ToString();
                        UpdateOrdInfo.SetGetTriggerPrice = CheckOrdInfoUpdation(UpdateOrdInfo.SetGetTriggerPrice, StatusDTO.getTriggerPrice());
                        UpdateOrdInfo.SetGetPrice_cond = CheckOrdInfoUpdation(UpdateOrdInfo.SetGetPrice_cond, StatusDTO.getPriceCondition());
                        UpdateOrdInfo.SetGetbIOC = CheckOrdInfoUpdation(UpdateOrdInfo.SetGetbIOC, StatusDTO.getIoc());
                        UpdateOrdInfo.SetGetAnywhereTrade = CheckOrdInfoUpdation(UpdateOrdInfo.SetGetAnywhereTrade, StatusDTO.getAnywhereOrder());
                        if (StatusDTO.getMisc1() == "1")
                            UpdateOrdInfo.SetgetNewOrder = 1;
                        else
                            UpdateOrdInfo.SetgetNewOrder = 0;

                        // Add cannot meet a duplicate key here, because the ContainsKey check
                        // above ran under the same lock.
                        m_arOrdOneTchDeler.Add(key, UpdateOrdInfo);
                        FillOrderStatusData(UpdateOrdInfo, 1, true);
                    }
                    OneTouchMsgReceiveAcceptLog("Receive One Touch order ", UpdateOrdInfo);
                    // Advanced only after a message is applied. If applying fails, the serial is
                    // not recorded: with PrvSerialNo 10, a failing 11 leaves it at 10, and the
                    // next message, 12, then causes a gap fetch of 10 to 12.
                    PrvSerialNo = StatusDTO.getMsgSerialNo();
                    // Sound and popup follow every applied message, including updates to orders
                    // that are already shown.
                    if (b_IsPlaySound)
                        PalySound();
                    if (b_IsShowPopup)
                        ShowOTOrderPopupNotify(UpdateOrdInfo.SetGetOrdering_User_id);
                    return true;
                }
                catch
                {
                    // Any failure is reported in a modal box on the calling thread, and the
                    // dictionary lock is held until the box is dismissed.
                    MessageBox.Show("One touch order window updation exception", "One touch order Updation", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Neither UpdateOneTchOrd nor DeQOnetouchOrders reads this result.
                    return false;
                }
            }
        }
        /// <summary>
        /// Plays the notify file named in settings from the application folder, with a new
        /// SoundPlayer for each message.
        /// </summary>
        private void PalySound()
        {
            try
            {
                SoundPlayer splayer = new SoundPlayer();
                AppDomain domain = AppDomain.CurrentDomain;
                // The same path that mnuChangeNotifySound deletes when a new sound is chosen.
                string notifyfile = domain.BaseDirectory + OTsettings.NotifyFileName;
                splayer.SoundLocation = notifyfile;
                // SoundPlayer.Play does not block, and any failure is ignored so an alert problem
                // never stops order processing. The file is loaded first: Mono's Play loads it on
                // a pool thread, where a missing file (no sound chosen) ends the program.
                splayer.Load();
                splayer.Play();
            }
            catch
            {
                // do nothing
            }

        }


        /// <summary>
        /// The popup names the ordering user id of the order that was received.
        /// </summary>
        private void ShowOTOrderPopupNotify(string strDealer)
        {
            string strMessage = "One touch order received from " + strDealer;
            m_OtReceiver.ShowOTOrderMessage("One Touch Order", strMessage, Color.DarkOliveGreen);
        }

        /// <summary>
        /// Applies the saved sound and popup choices to the menu, flags and mute icon, then starts
        /// auto-accept if enabled. A timer started here with an empty grid disposes itself on its
        /// first tick, and the first FillOrderStatusData starts a new one.
        /// </summary>
        private void OneTouchOrder_Load(object sender, System.EventArgs e)
        {
            contextmnuNotifySoundOnOff.Checked = OTsettings.IsNotyfy;
            // NotifySound also saves the settings, so loading the form rewrites the saved sound
            // flag with the value just read.
            NotifySound(contextmnuNotifySoundOnOff.Checked);

            contextmnuShowPopupMessage.Checked = OTsettings.ShowPopup;
            b_IsShowPopup = contextmnuShowPopupMessage.Checked;
            AutoSubmitOTOrders();
        }

        private void OneTouchOrder_Activated(object sender, System.EventArgs e)
        {
        }

        private void On_NotifysoundOnOff_click(object sender, EventArgs e)
        {
            // The menu check is the source of truth: it is flipped first and then pushed into the
            // flag, the settings and the icon.
            contextmnuNotifySoundOnOff.Checked = !contextmnuNotifySoundOnOff.Checked;
            NotifySound(contextmnuNotifySoundOnOff.Checked);
        }

        /// <summary>
        /// Keeps the play flag, the saved setting and the mute icon in step, and saves the settings
        /// on every call.
        /// </summary>
        private void NotifySound(bool b_Notify)
        {
            b_IsPlaySound = b_Notify;
            OTsettings.IsNotyfy = b_Notify;
            OTsettings.Save();
            if (b_Notify)
                lblMute.Image = OneTouch.Properties.Resources.sound;
            else
                lblMute.Image = OneTouch.Properties.Resources.sound_mute;
        }

        /// <summary>
        /// Lets the user choose a .wav file, copies it into the application folder under its own
        /// name, deletes the previous notify file and records the new name. Choosing the current
        /// notify file itself is refused with an error, since it would be deleted before being
        /// copied.
        /// </summary>
        private void mnuChangeNotifySound_Click(object sender, EventArgs e)
        {
            try
            {
                bool bextValid;
                bool bNameValid = false;
                AppDomain domain = AppDomain.CurrentDomain;
                string notifyfile = domain.BaseDirectory + OTsettings.NotifyFileName;
                OpenFileDialog objDlgFile = new OpenFileDialog();
                //Setting the extension

                objDlgFile.Filter = "(*.wav)|*.wav";
                objDlgFile.Title = "Save Notify Sound";

                string fullpath;
                string[] filetext;
                string filename;
                string copytopath;
                if (objDlgFile.ShowDialog() == DialogResult.OK)
                {
                    fullpath = objDlgFile.FileName;
                    // The name is what follows the last backslash, e.g. "C:\sounds\ding.wav" gives
                    // "ding.wav".
                    filetext = fullpath.Split('\\');
                    filename = filetext[filetext.Length - 1];
                    copytopath = domain.BaseDirectory + "\\" + filename;
                    if (fullpath.Equals(notifyfile))
                    {
                        bextValid = true;
                        MessageBox.Show("Error in file or folder.", "Import Path Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    else
                        bextValid = false;
                    if (!bextValid)
                    {
                        // The old file is deleted before the copy; File.Copy does not overwrite,
                        // so it throws if a file of the chosen name already exists in the
                        // application folder.
                        System.IO.File.Delete(notifyfile);
                        System.IO.File.Copy(fullpath, copytopath);
                        MessageBox.Show("Notify sound saved successfully", "File modified", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        OTsettings.NotifyFileName = filename;
                        OTsettings.Save();
                    }
                    else
                    {
                        //dont do anything
                        return;
                    }

                }
                // OpenFileDialog can change the process's current directory, so it is set back to
                // the application folder, also after a cancelled dialog.
                Environment.CurrentDirectory = domain.BaseDirectory;
            }
            catch
            {
                // Any failure in deleting, copying or saving ends here with only a log entry, and
                // the remaining steps are skipped.
                OTLogger.WriteLine(OneTouchLogging.LogType.Error, "Error in import workspace");
            }
        }

        private void contextmnuShowPopupMessage_Click(object sender, EventArgs e)
        {
            // Flipped in the menu, mirrored into the flag read by UpdateOnetouchOrders, and saved
            // at once.
            contextmnuShowPopupMessage.Checked = !contextmnuShowPopupMessage.Checked;
            b_IsShowPopup = contextmnuShowPopupMessage.Checked;
            OTsettings.ShowPopup = b_IsShowPopup;
            OTsettings.Save();
        }

        /// <summary>
        /// Creates and starts a new timer whenever auto-submit is enabled. An unparsable time
        /// throws before any timer is assigned, so m_AutoSubmitTimer stays null and the next
        /// FillOrderStatusData tries again.
        /// </summary>
        private void AutoSubmitOTOrders()
        {
            try
            {
                if (b_AutoSubmit == true)
                {
                    double tmout = double.Parse(AutoSubmitTime);
                    m_AutoSubmitTimer = new System.Windows.Forms.Timer();

                    this.m_AutoSubmitTimer.Tick += new System.EventHandler(this.AutoSubmitTimer_Tick);

                    // The Windows Forms timer takes milliseconds, so the value from AutoSubmitTime
                    // is used as is: "300" ticks every 300 ms.
                    this.m_AutoSubmitTimer.Interval = (int)tmout;

                    //start timer
                    m_AutoSubmitTimer.Start();
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Accepts one order per tick, always the selected row, which FillOrderStatusData and
        /// RemoveRow keep at row 1: three orders at 300 ms are accepted on three ticks, and the
        /// fourth tick finds only the header and disposes the timer. A selected row whose key is
        /// missing is left in place and retried on every tick.
        /// </summary>
        private void AutoSubmitTimer_Tick(object sender, EventArgs e)
        {
            if (fgcOneTchDealer.Rows > 1)
                AcceptOTOrders();
            else
            {
                if (m_AutoSubmitTimer != null)
                {
                    m_AutoSubmitTimer.Stop();
                    m_AutoSubmitTimer.Dispose();
                    m_AutoSubmitTimer = null;
                }
            }
        }

        /// <summary>
        /// Only stores the values: a running timer keeps its old interval and keeps ticking until
        /// the grid is empty, and the new values apply when AutoSubmitOTOrders next creates a
        /// timer.
        /// </summary>
        public void ChangeAcceptTime(bool AutoSubmit, string Time)
        {
            b_AutoSubmit = AutoSubmit;
            AutoSubmitTime = Time;
        }

        #region Message Log...

        /// <summary>
        /// Writes one Info line per received, accepted or rejected order. The symbol part joins
        /// symbol, instrument type, expiry, strike, call/put and style with no separators, and any
        /// exception while building the line is swallowed so logging never interrupts order
        /// handling.
        /// </summary>
        public void OneTouchMsgReceiveAcceptLog(string m_orderType, OrderInfo NewOrdInfo)
        {
            try
            {
                OTLogger.WriteLine(OneTouchLogging.LogType.Info, m_orderType +
                        " Message = { LoginID =\"" + NewOrdInfo.SetGetOrdering_User_id + "\" Ordering client ID =\"" + NewOrdInfo.SetGetOrdering_client_id + "\" Segment = \"" +
                        NewOrdInfo.SetGetSegment + "\" Exchange =\"" + NewOrdInfo.SetGetExchange + "\" Symbol =\"" + NewOrdInfo.SetGetLookup_symbol + NewOrdInfo.SetGetInstType + NewOrdInfo.SetGetExpDate.ToString() +
                        NewOrdInfo.SetGetStrikePrice + NewOrdInfo.SetGetCallPut + NewOrdInfo.SetGetStyle + "\" Scrip code =" + NewOrdInfo.SetGetScripCode + " Disc Qty =" +
                        NewOrdInfo.SetGetDiscQty.ToString() + " Client type =\"" + NewOrdInfo.SetGetClient_type + "\" Buy/Sell =\"" + NewOrdInfo.SetGetBuy_sell.ToString() + "\" IOC =\"" + NewOrdInfo.SetGetbIOC + "\" Product type =\"" + NewOrdInfo.SetGetProduct_type.ToString() +
                        "\" Price condition =\"" + NewOrdInfo.SetGetPrice_cond.ToString() + "\" Price =" + NewOrdInfo.SetGetPrice.ToString() + " Qty =" + NewOrdInfo.SetGetQty.ToString() + " Trigger Price =" +
                        NewOrdInfo.SetGetTriggerPrice.ToString() + " Time Condition =\"" + NewOrdInfo.SetGetTime_cond.ToString() + "\"}\r\n");

            }
            catch { };

        }

        #endregion

    }
}
