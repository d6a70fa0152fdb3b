/*
 * Applies one order-status message (OrderStatusDTO) to the order-status form's in-memory order
 * book and its grid. UpdateOrderBookInfo builds a string key from the transaction or unique id
 * plus the leg number, then takes one of three paths. Trade cancel, correct and modify messages
 * become a standalone OrderInfo that goes to m_OmsMsg and to the offline report. Keys already in
 * m_OrdBookInfo update the stored OrderInfo and redraw its grid row, and unseen keys create and
 * store a new OrderInfo and insert it at grid row 1. On the two book paths, a zero header error
 * code forwards the order to m_OmsMsg and a non-zero code goes to SetMessages; an exception
 * anywhere in those steps is logged and ends processing of the message.
 */
using System;
using System.Windows.Forms;
using System.Web.Services;
using C1.Win.C1FlexGrid;
using OMSMessagingAPI;
using OMSMessagingAPI.Messages.Order.Response;
using C1.Win.C1Command;
using System.Collections.Concurrent;
using Apache.NMS;


namespace Trading
{
    public partial class OrderStatus : Form
    {
         #region OrderBookDetails

        /// <summary>
        /// function to update order status
        /// </summary>
        /// <param name="StatusDTO">Order Status DTO</param>
        public void UpdateOrderBookInfo(OrderStatusDTO StatusDTO)
        {
            // The identity fields are read before the try block starts, so an exception from these
            // getters reaches the caller instead of the error logger at the end of this method.
            long iTransId = StatusDTO.getTransID();
            string strUniqueId = StatusDTO.getLmUniqueID();

            // The product type decides two things below: which id the book key is built from, and
            // which lookup finds the grid row in the update path.
            int iProductType = StatusDTO.getProductType();
            int iLegNo = StatusDTO.getLegNO();
            // For a Product_SPD message, leg 2 is folded into leg 1. Both legs of that order then
            // build the same key and look up the same grid row. For example, leg 2 of trans id 500
            // keys as "5001", exactly like leg 1. Other product types keep their leg number
            // unchanged.
            iLegNo = (iProductType == (int)ProductType.Product_SPD && iLegNo == 2) ? 1 : iLegNo;
            // The subtype is captured here and used again in the new-entry display filter, which
            // skips OPTION_SPREAD orders.
            int iOrderSubtype = StatusDTO.getOrderSubType();

            // The key is plain string concatenation with no separator. For example, trans id 12345
            // with leg 1 gives "123451". The same key is used for the lookup and for the insert
            // into m_OrdBookInfo, so both must be built the same way.
            string strOrderBookKey = iTransId.ToString().Trim() + iLegNo.ToString().Trim();
            // SPREAD and FUTURE orders are keyed by the unique id instead of the transaction id.
            // The same choice is made again when looking up the grid row, where those two types
            // search by unique id.
            if (iProductType == (int)ProductType.SPREAD || iProductType == (int)ProductType.FUTURE)
            {
                // For example, a unique id "U7" with leg 1 gives the key "U71". The rest of the
                // method uses strOrderBookKey without knowing which id it came from.
                strOrderBookKey = StatusDTO.getLmUniqueID().ToString().Trim() + iLegNo.ToString().Trim();
            }

            // Everything from here on runs under one catch. If a step throws, the fields assigned
            // before it stay as they are, and every later step, including the m_OmsMsg forwarding,
            // is skipped.
            try
            {
                // Trade cancel, trade correct and trade modify messages bypass the order book
                // entirely. They neither read nor change m_OrdBookInfo, whatever key they carry.
                if (StatusDTO.getOrderType() == (int)OrderType.TRADE_CANCEL || StatusDTO.getOrderType() == (int)OrderType.TRADE_CORRECT || StatusDTO.getOrderType() == (int)OrderType.TRADE_MODIFY)
                {
                    // A new OrderInfo is made for each such message. Every CheckOrdInfoUpdation
                    // call below therefore receives the current value of a freshly constructed
                    // object, not the values the order book holds for this key.
                    OrderInfo ordInfo = new OrderInfo();
                    ordInfo.SetGetTransID = iTransId;
                    ordInfo.SetGetLegNo = iLegNo;
                    ordInfo.SetGetLMuniqueID = strUniqueId;
                    // The login id always comes from the logged-in user's code, not from the
                    // message.
                    ordInfo.SetGetLogin_id = MdiTrading.UserDetails.m_UserCode;
                    // Each field follows the same pattern: the object's current value and the DTO
                    // value go to CheckOrdInfoUpdation, and its result is stored. The result is
                    // turned into a string with ToString wherever the property takes one.
                    ordInfo.SetGetOrderID = CheckOrdInfoUpdation(ordInfo.SetGetOrderID, StatusDTO.getOrderID()).ToString();
                    ordInfo.SetGetOrder_type = CheckOrdInfoUpdation(ordInfo.SetGetOrder_type, StatusDTO.getOrderType());
                    ordInfo.SetGetOrderReply_type = CheckOrdInfoUpdation(ordInfo.SetGetOrderReply_type, StatusDTO.getReplyType());
                    ordInfo.SetGetOrdering_User_id = CheckOrdInfoUpdation(ordInfo.SetGetOrdering_User_id, StatusDTO.getEnteringUserCode()).ToString();
                    ordInfo.SetGetOrdering_client_id = CheckOrdInfoUpdation(ordInfo.SetGetOrdering_client_id, StatusDTO.getOrderingUserCode()).ToString();
                    ordInfo.SetGetClient_type = CheckOrdInfoUpdation(ordInfo.SetGetClient_type, StatusDTO.getProClient()).ToString();
                    ordInfo.SetGetProduct_type = CheckOrdInfoUpdation(ordInfo.SetGetProduct_type, StatusDTO.getProductType()).ToString();
                    ordInfo.SetGetTradingSession = CheckOrdInfoUpdation(ordInfo.SetGetTradingSession, StatusDTO.getMktPhaseCD()).ToString();
                    ordInfo.SetGetScripCode = CheckOrdInfoUpdation(ordInfo.SetGetScripCode, StatusDTO.getVenueScripCode()).ToString();
                    ordInfo.SetGetExchange = CheckOrdInfoUpdation(ordInfo.SetGetExchange, StatusDTO.getVenueCode()).ToString();
                    ordInfo.SetGetLookup_symbol = CheckOrdInfoUpdation(ordInfo.SetGetLookup_symbol, StatusDTO.getSecurityCode()).ToString();
                    ordInfo.SetGetSegment = CheckOrdInfoUpdation(ordInfo.SetGetSegment, StatusDTO.getSegment());
                    ordInfo.SetGetInstType = CheckOrdInfoUpdation(ordInfo.SetGetInstType, StatusDTO.getInstrumentType()).ToString();
                    ordInfo.SetGetSeries = CheckOrdInfoUpdation(ordInfo.SetGetSeries, StatusDTO.getSeries()).ToString();
                    ordInfo.SetGetStrikePrice = CheckOrdInfoUpdation(ordInfo.SetGetStrikePrice, StatusDTO.getStrikePrice()).ToString();
                    ordInfo.SetGetExpDate = CheckOrdInfoUpdation(ordInfo.SetGetExpDate, StatusDTO.getExpirationDate()).ToString();
                    ordInfo.SetGetCallPut = CheckOrdInfoUpdation(ordInfo.SetGetCallPut, StatusDTO.getCallPut()).ToString();
                    ordInfo.SetGetStyle = CheckOrdInfoUpdation(ordInfo.SetGetStyle, StatusDTO.getStyle()).ToString();
                    ordInfo.SetGetQty = CheckOrdInfoUpdation(ordInfo.SetGetQty, StatusDTO.getQty());
                    ordInfo.SetGetDiscQty = CheckOrdInfoUpdation(ordInfo.SetGetDiscQty, StatusDTO.getDiscloseQty());
                    // The total leg count is assigned directly, without CheckOrdInfoUpdation, so
                    // the DTO value is always stored as received.
                    ordInfo.SetGetTotalLegNo = StatusDTO.getTotalLegNo();

                    try
                    {
                        // The good-till date is read as text, parsed by Convert.ToDateTime under
                        // the current culture, and reduced to its date part. If parsing throws,
                        // the empty catch keeps the property at whatever value it already had.
                        ordInfo.SetGetGoodTillDate = Convert.ToDateTime(StatusDTO.getGoodTillDate().ToString()).Date.ToString();
                    }
                    catch
                    {

                    }
                    ordInfo.SetGetTrigerCondition = CheckOrdInfoUpdation(ordInfo.SetGetTrigerCondition, StatusDTO.getCondition()).ToString();
                    ordInfo.SetGetSubProduct_type = CheckOrdInfoUpdation(ordInfo.SetGetSubProduct_type, StatusDTO.getSubProductType()).ToString();
                    ordInfo.SetGetPrice = CheckOrdInfoUpdation(ordInfo.SetGetPrice, StatusDTO.getPrice());
                    // For OPTION_SPREAD orders, the price goes through CheckOrdInfoUpdation a
                    // second time with the spread price. Because this call runs after the plain
                    // price call, its result is the price that is kept.
                    if (StatusDTO.getOrderSubType() == (int)OrderSubType.OPTION_SPREAD)
                    {
                        ordInfo.SetGetPrice = CheckOrdInfoUpdation(ordInfo.SetGetPrice, StatusDTO.getSpreadPrice());
                    }
                    ordInfo.SetGetTrigerCondition = CheckOrdInfoUpdation(ordInfo.SetGetTrigerCondition, StatusDTO.getCondition()).ToString();
                    ordInfo.SetGetPriceType = CheckOrdInfoUpdation(ordInfo.SetGetPriceType, StatusDTO.getpriceType());
                    ordInfo.SetGetBookedPrice = CheckOrdInfoUpdation(ordInfo.SetGetBookedPrice, StatusDTO.getBookedPrice());
                    ordInfo.SetGetBuy_sell = CheckOrdInfoUpdation(ordInfo.SetGetBuy_sell, StatusDTO.getBuySell());
                    ordInfo.SetGetExecAvgRate = CheckOrdInfoUpdation(ordInfo.SetGetExecAvgRate, StatusDTO.getExecAvgRate());
                    ordInfo.SetGetExecQty = CheckOrdInfoUpdation(ordInfo.SetGetExecQty, StatusDTO.getExecQty()).ToString();
                    ordInfo.SetGetLastExecQty = CheckOrdInfoUpdation(ordInfo.SetGetLastExecQty, StatusDTO.getLastExecQty()).ToString();
                    ordInfo.SetGetLastExecRate = CheckOrdInfoUpdation(ordInfo.SetGetLastExecRate, StatusDTO.getLastExecPrice()).ToString();
                    // Pending quantity is the ordered quantity minus the executed quantity. For
                    // example, a quantity of 100 with 40 executed gives 60.
                    ordInfo.SetGetPendingQty = (double)ordInfo.SetGetQty - (double)ordInfo.SetGetExecQty;
                    ordInfo.SetGetReducedQty = CheckOrdInfoUpdation(ordInfo.SetGetReducedQty, StatusDTO.getReducedQty());
                    ordInfo.SetGetstrOrdStatus = CheckOrdInfoUpdation(ordInfo.SetGetstrOrdStatus, StatusDTO.getOrderStatus()).ToString();
                    // This check must run after the status is set and after the subtraction above,
                    // because it overrides that result. A Filled, Reduced or Completed status
                    // shows zero pending. For example, 100 ordered with 90 executed and status
                    // Reduced shows "0", not 10.
                    if ((int)ordInfo.SetGetstrOrdStatus == ((int)OrdStatus.Filled) || (int)ordInfo.SetGetstrOrdStatus == ((int)OrdStatus.Reduced) || (int)ordInfo.SetGetstrOrdStatus == ((int)OrdStatus.Completed))
                    {
                        ordInfo.SetGetPendingQty = "0";
                    }
                    ordInfo.SetGetOrderReplyTime = CheckOrdInfoUpdation(ordInfo.SetGetOrderReplyTime, StatusDTO.getOrderReplyTime()).ToString();
                    ordInfo.SetGetCurrencyCode = CheckOrdInfoUpdation(ordInfo.SetGetCurrencyCode, StatusDTO.getCurrencyCode()).ToString();
                    ordInfo.SetGetChannel = CheckOrdInfoUpdation(ordInfo.SetGetChannel, StatusDTO.getChannel()).ToString();
                    ordInfo.SetGetTriggerPrice = CheckOrdInfoUpdation(ordInfo.SetGetTriggerPrice, StatusDTO.getTriggerPrice());
                    ordInfo.SetGetPrice_cond = CheckOrdInfoUpdation(ordInfo.SetGetPrice_cond, StatusDTO.getPriceCondition()).ToString();
                    ordInfo.SetGetbIOC = CheckOrdInfoUpdation(ordInfo.SetGetbIOC, StatusDTO.getIoc());
                    ordInfo.SetGetAnywhereTrade = CheckOrdInfoUpdation(ordInfo.SetGetAnywhereTrade, StatusDTO.getAnywhereOrder());
                    ordInfo.SetGetTime_cond = CheckOrdInfoUpdation(ordInfo.SetGetTime_cond, StatusDTO.getTifCD());
                    ordInfo.SetGetMFQty = CheckOrdInfoUpdation(ordInfo.SetGetMFQty, StatusDTO.getMinFillQty());
                    ordInfo.SetGetTifdate = CheckOrdInfoUpdation(ordInfo.SetGetTifdate, StatusDTO.getTifDate());
                    ordInfo.SetGetVenueErrorMsg = CheckOrdInfoUpdation(ordInfo.SetGetVenueErrorMsg, StatusDTO.getVenueErrorMessage()).ToString();
                    ordInfo.SetGetECErrorMsg = CheckOrdInfoUpdation(ordInfo.SetGetECErrorMsg, StatusDTO.getEcMessage()).ToString();
                    ordInfo.SetGetOrderSubType = CheckOrdInfoUpdation(ordInfo.SetGetOrderSubType, StatusDTO.getOrderSubType());
                    ordInfo.SetGetCustodianID = CheckOrdInfoUpdation(ordInfo.SetGetCustodianID, StatusDTO.getCustodianID()).ToString();
                    ordInfo.SetGetorder_source = CheckOrdInfoUpdation(ordInfo.SetGetorder_source, StatusDTO.getOrderSource()).ToString();
                    ordInfo.SetGetOrderReply_type = CheckOrdInfoUpdation(ordInfo.SetGetOrderReply_type, StatusDTO.getReplyType());

                    // These three locals start at 0. If the CheckOrdInfoUpdation result does not
                    // parse as an integer, TryParse sets its output to 0, so a bad value is stored
                    // as 0 rather than raising an exception.
                    int daysOrDate = 0;
                    int periodicity = 0;
                    int monthCombination = 0;
                    Int32.TryParse(CheckOrdInfoUpdation(ordInfo.SetGetDaysorDates, StatusDTO.getDaysOrDates()).ToString(), out daysOrDate);
                    Int32.TryParse(CheckOrdInfoUpdation(ordInfo.SetGetPeriodicity, StatusDTO.getPeriodicity()).ToString(), out periodicity);
                    // The month combination is checked against the local 0 as its current value,
                    // not against an OrderInfo property. The parsed result is stored further down
                    // in exactly one of three frequency-specific fields.
                    Int32.TryParse(CheckOrdInfoUpdation(monthCombination, StatusDTO.getMonthCombination()).ToString(), out monthCombination);
                    ordInfo.SetGetDaysorDates = daysOrDate;
                    ordInfo.SetGetPeriodicity = periodicity;
                    ordInfo.SetGetFrequency = CheckOrdInfoUpdation(ordInfo.SetGetFrequency, StatusDTO.getFrequency()).ToString();
                    // The frequency is cast to int here to test for a positive value, and then
                    // compared below by its ToString name. A positive frequency whose name matches
                    // none of the three strings leaves all three month-combination fields
                    // unchanged.
                    if ((int)ordInfo.SetGetFrequency > 0)
                    {
                        if (ordInfo.SetGetFrequency.ToString() == "QUARTERLY")
                        {
                            ordInfo.SetGetQuarterlyMonthCombination = monthCombination;
                        }
                        else if (ordInfo.SetGetFrequency.ToString() == "SEMI_ANUALLY")
                        {
                            ordInfo.SetGetSemiMonthCombination = monthCombination;
                        }
                        else if (ordInfo.SetGetFrequency.ToString() == "ANUALLY")
                        {
                            ordInfo.SetGetAnuallyMonthCombination = monthCombination;
                        }
                    }
                    // In this path the order is forwarded to m_OmsMsg without checking the header
                    // error code, unlike the book paths further down.
                    if (m_OmsMsg != null)
                    {
                        m_OmsMsg.DoUpdate(ordInfo);
                    }
                    // The offline report receives every trade cancel, correct or modify message,
                    // with no null or error-code check.
                    frmMdi.UpdateOfflineReport(ordInfo);
                }
                else
                {
                    // This branch covers all other order types. Either the stored entry for the
                    // key is updated in place, or a new entry is built and added.
                    OrderInfo ordInfo;
                    if (m_OrdBookInfo.ContainsKey(strOrderBookKey))
                    {
                        // The stored entry is fetched and its fields overwritten. It is never
                        // re-added to m_OrdBookInfo, and its current values are what
                        // CheckOrdInfoUpdation receives for each field.
                        ordInfo = m_OrdBookInfo[strOrderBookKey];
                        ordInfo.SetGetTransID = iTransId;
                        ordInfo.SetGetLegNo = iLegNo;
                        ordInfo.SetGetLMuniqueID = strUniqueId;
                        ordInfo.SetGetLogin_id = MdiTrading.UserDetails.m_UserCode;
                        ordInfo.SetGetOrderID = CheckOrdInfoUpdation(ordInfo.SetGetOrderID, StatusDTO.getOrderID()).ToString();
                        ordInfo.SetGetOrder_type = CheckOrdInfoUpdation(ordInfo.SetGetOrder_type, StatusDTO.getOrderType());
                        ordInfo.SetGetOrderReply_type = CheckOrdInfoUpdation(ordInfo.SetGetOrderReply_type, StatusDTO.getReplyType());
                        ordInfo.SetGetOrdering_User_id = CheckOrdInfoUpdation(ordInfo.SetGetOrdering_User_id, StatusDTO.getEnteringUserCode()).ToString();
                        ordInfo.SetGetOrdering_client_id = CheckOrdInfoUpdation(ordInfo.SetGetOrdering_client_id, StatusDTO.getOrderingUserCode()).ToString();
                        ordInfo.SetGetClient_type = CheckOrdInfoUpdation(ordInfo.SetGetClient_type, StatusDTO.getProClient()).ToString();
                        ordInfo.SetGetProduct_type = CheckOrdInfoUpdation(ordInfo.SetGetProduct_type, StatusDTO.getProductType()).ToString();
                        ordInfo.SetGetScripCode = CheckOrdInfoUpdation(ordInfo.SetGetScripCode, StatusDTO.getVenueScripCode()).ToString();
                        ordInfo.SetGetExchange = CheckOrdInfoUpdation(ordInfo.SetGetExchange, StatusDTO.getVenueCode()).ToString();
                        ordInfo.SetGetLookup_symbol = CheckOrdInfoUpdation(ordInfo.SetGetLookup_symbol, StatusDTO.getSecurityCode()).ToString();
                        ordInfo.SetGetSegment = CheckOrdInfoUpdation(ordInfo.SetGetSegment, StatusDTO.getSegment());
                        ordInfo.SetGetInstType = CheckOrdInfoUpdation(ordInfo.SetGetInstType, StatusDTO.getInstrumentType()).ToString();
                        ordInfo.SetGetSeries = CheckOrdInfoUpdation(ordInfo.SetGetSeries, StatusDTO.getSeries()).ToString();
                        ordInfo.SetGetStrikePrice = CheckOrdInfoUpdation(ordInfo.SetGetStrikePrice, StatusDTO.getStrikePrice()).ToString();
                        ordInfo.SetGetExpDate = CheckOrdInfoUpdation(ordInfo.SetGetExpDate, StatusDTO.getExpirationDate()).ToString();
                        ordInfo.SetGetCallPut = CheckOrdInfoUpdation(ordInfo.SetGetCallPut, StatusDTO.getCallPut()).ToString();
                        ordInfo.SetGetStyle = CheckOrdInfoUpdation(ordInfo.SetGetStyle, StatusDTO.getStyle()).ToString();
                        ordInfo.SetGetQty = CheckOrdInfoUpdation(ordInfo.SetGetQty, StatusDTO.getQty());
                        ordInfo.SetGetDiscQty = CheckOrdInfoUpdation(ordInfo.SetGetDiscQty, StatusDTO.getDiscloseQty());
                        // As in the trade path, the total leg count is stored directly from the
                        // DTO.
                        ordInfo.SetGetTotalLegNo = StatusDTO.getTotalLegNo();
                        ordInfo.SetGetSubProduct_type = CheckOrdInfoUpdation(ordInfo.SetGetSubProduct_type, StatusDTO.getSubProductType()).ToString();
                        try
                        {
                            // If the date does not parse, the stored entry keeps its previous
                            // good-till date, because the catch is empty.
                            ordInfo.SetGetGoodTillDate = Convert.ToDateTime(StatusDTO.getGoodTillDate().ToString()).Date.ToString();
                        }
                        catch
                        {

                        }
                        ordInfo.SetGetTrigerCondition = CheckOrdInfoUpdation(ordInfo.SetGetTrigerCondition, StatusDTO.getCondition()).ToString();
                        ordInfo.SetGetPrice = CheckOrdInfoUpdation(ordInfo.SetGetPrice, StatusDTO.getPrice());
                        if (StatusDTO.getOrderSubType() == (int)OrderSubType.OPTION_SPREAD)
                        {
                            ordInfo.SetGetPrice =  CheckOrdInfoUpdation(ordInfo.SetGetPrice, StatusDTO.getSpreadPrice());
                        }
                        ordInfo.SetGetPriceType = CheckOrdInfoUpdation(ordInfo.SetGetPriceType, StatusDTO.getpriceType());
                        ordInfo.SetGetBookedPrice = CheckOrdInfoUpdation(ordInfo.SetGetBookedPrice, StatusDTO.getBookedPrice());
                        ordInfo.SetGetBuy_sell = CheckOrdInfoUpdation(ordInfo.SetGetBuy_sell, StatusDTO.getBuySell());
                        ordInfo.SetGetExecAvgRate = CheckOrdInfoUpdation(ordInfo.SetGetExecAvgRate, StatusDTO.getExecAvgRate());
                        ordInfo.SetGetExecQty = CheckOrdInfoUpdation(ordInfo.SetGetExecQty, StatusDTO.getExecQty()).ToString();
                        ordInfo.SetGetLastExecQty = CheckOrdInfoUpdation(ordInfo.SetGetLastExecQty, StatusDTO.getLastExecQty()).ToString();
                        ordInfo.SetGetLastExecRate = CheckOrdInfoUpdation(ordInfo.SetGetLastExecRate, StatusDTO.getLastExecPrice()).ToString();
                        // The pending quantity is recalculated from this update's quantity and
                        // executed quantity. For example, 500 ordered with 200 executed gives 300,
                        // unless the status check below replaces it with "0".
                        ordInfo.SetGetPendingQty = (double)ordInfo.SetGetQty - (double)ordInfo.SetGetExecQty;
                        ordInfo.SetGetReducedQty = CheckOrdInfoUpdation(ordInfo.SetGetReducedQty, StatusDTO.getReducedQty());
                        ordInfo.SetGetstrOrdStatus = CheckOrdInfoUpdation(ordInfo.SetGetstrOrdStatus, StatusDTO.getOrderStatus()).ToString();
                        if ((int)ordInfo.SetGetstrOrdStatus == ((int)OrdStatus.Filled) || (int)ordInfo.SetGetstrOrdStatus == ((int)OrdStatus.Reduced) || (int)ordInfo.SetGetstrOrdStatus == ((int)OrdStatus.Completed))
                        {
                            ordInfo.SetGetPendingQty = "0";
                        }
                        ordInfo.SetGetOrderReplyTime = CheckOrdInfoUpdation(ordInfo.SetGetOrderReplyTime, StatusDTO.getOrderReplyTime()).ToString();
                        ordInfo.SetGetCurrencyCode = CheckOrdInfoUpdation(ordInfo.SetGetCurrencyCode, StatusDTO.getCurrencyCode()).ToString();
                        ordInfo.SetGetChannel = CheckOrdInfoUpdation(ordInfo.SetGetChannel, StatusDTO.getChannel()).ToString();
                        ordInfo.SetGetTriggerPrice = CheckOrdInfoUpdation(ordInfo.SetGetTriggerPrice, StatusDTO.getTriggerPrice());
                        ordInfo.SetGetPrice_cond = CheckOrdInfoUpdation(ordInfo.SetGetPrice_cond, StatusDTO.getPriceCondition()).ToString();
                        ordInfo.SetGetbIOC = CheckOrdInfoUpdation(ordInfo.SetGetbIOC, StatusDTO.getIoc());
                        ordInfo.SetGetAnywhereTrade = CheckOrdInfoUpdation(ordInfo.SetGetAnywhereTrade, StatusDTO.getAnywhereOrder());
                        ordInfo.SetGetTime_cond = CheckOrdInfoUpdation(ordInfo.SetGetTime_cond, StatusDTO.getTifCD());
                        ordInfo.SetGetMFQty = CheckOrdInfoUpdation(ordInfo.SetGetMFQty, StatusDTO.getMinFillQty());
                        ordInfo.SetGetTifdate = CheckOrdInfoUpdation(ordInfo.SetGetTifdate, StatusDTO.getTifDate());
                        ordInfo.SetGetVenueErrorMsg = CheckOrdInfoUpdation(ordInfo.SetGetVenueErrorMsg, StatusDTO.getVenueErrorMessage()).ToString();
                        ordInfo.SetGetECErrorMsg = CheckOrdInfoUpdation(ordInfo.SetGetECErrorMsg, StatusDTO.getEcMessage()).ToString();
                        ordInfo.SetGetOrderSubType = CheckOrdInfoUpdation(ordInfo.SetGetOrderSubType, StatusDTO.getOrderSubType());
                        ordInfo.SetGetCustodianID = CheckOrdInfoUpdation(ordInfo.SetGetCustodianID, StatusDTO.getCustodianID()).ToString();
                        ordInfo.SetGetorder_source = CheckOrdInfoUpdation(ordInfo.SetGetorder_source, StatusDTO.getOrderSource()).ToString();
                        // The purchase type, depository, extra client code, folio, DP, MOH and
                        // trade number fields are filled only in the two book paths. The trade
                        // cancel, correct and modify path does not set them.
                        ordInfo.SetGetPurchaseType = CheckOrdInfoUpdation(ordInfo.SetGetPurchaseType, StatusDTO.getPurchaseType());
                        ordInfo.SetGetDepositorySettlement = CheckOrdInfoUpdation(ordInfo.SetGetDepositorySettlement, StatusDTO.getDepositorySettlement()).ToString();
                        ordInfo.SetGetOrderingUserCode2 = CheckOrdInfoUpdation(ordInfo.SetGetOrderingUserCode2, StatusDTO.getClientid2()).ToString();
                        ordInfo.SetGetOrderingUserCode3 = CheckOrdInfoUpdation(ordInfo.SetGetOrderingUserCode3, StatusDTO.getClientid3()).ToString();
                        ordInfo.SetGetFolioNumber = CheckOrdInfoUpdation(ordInfo.SetGetFolioNumber, StatusDTO.getFolioNumber()).ToString();
                        ordInfo.SetGetDpId = CheckOrdInfoUpdation(ordInfo.SetGetDpId, StatusDTO.getDpId()).ToString();
                        ordInfo.SetGetDPClientCode = CheckOrdInfoUpdation(ordInfo.SetGetDPClientCode, StatusDTO.getDpClientCode()).ToString();
                        ordInfo.SetGetMOH = CheckOrdInfoUpdation(ordInfo.SetGetMOH, StatusDTO.getMOH()).ToString();
                        // The trade number is taken from the DTO's getMisc5 value.
                        ordInfo.SetGetTradeNumber = CheckOrdInfoUpdation(ordInfo.SetGetTradeNumber, StatusDTO.getMisc5()).ToString();
                        ordInfo.SetGetTradingSession = CheckOrdInfoUpdation(ordInfo.SetGetTradingSession, StatusDTO.getMktPhaseCD()).ToString();

                        int daysOrDate = 0;
                        int periodicity = 0;
                        int monthCombination = 0;
                        Int32.TryParse(CheckOrdInfoUpdation(ordInfo.SetGetDaysorDates, StatusDTO.getDaysOrDates()).ToString(), out daysOrDate);
                        Int32.TryParse(CheckOrdInfoUpdation(ordInfo.SetGetPeriodicity, StatusDTO.getPeriodicity()).ToString(), out periodicity);
                        Int32.TryParse(CheckOrdInfoUpdation(monthCombination, StatusDTO.getMonthCombination()).ToString(), out monthCombination);
                        ordInfo.SetGetDaysorDates = daysOrDate;
                        ordInfo.SetGetPeriodicity = periodicity;
                        ordInfo.SetGetFrequency = CheckOrdInfoUpdation(ordInfo.SetGetFrequency, StatusDTO.getFrequency()).ToString();
                        if ((int)ordInfo.SetGetFrequency > 0)
                        {
                            if (ordInfo.SetGetFrequency.ToString() == "QUARTERLY")
                            {
                                ordInfo.SetGetQuarterlyMonthCombination = monthCombination;
                            }
                            else if (ordInfo.SetGetFrequency.ToString() == "SEMI_ANUALLY")
                            {
                                ordInfo.SetGetSemiMonthCombination = monthCombination;
                            }
                            else if (ordInfo.SetGetFrequency.ToString() == "ANUALLY")
                            {
                                ordInfo.SetGetAnuallyMonthCombination = monthCombination;
                            }
                        }
                        // The trade name lookup runs only while the user name is empty. Once an
                        // entry holds a name, later updates keep it and skip the TradeCodes call.
                        if (string.IsNullOrEmpty(ordInfo.SetGetUserName))
                        {
                            ordInfo.SetGetUserName = new TradeCodes().GetTradeName(ordInfo.SetGetOrdering_client_id);
                        }
                        int iRow = GetRowIndex(iTransId, iLegNo);
                        // The grid row for the redraw is found by unique id for FUTURE and SPREAD
                        // orders and by transaction id and leg for all other types, matching how
                        // the book key was built.
                        int iSmartPlusRow = 0;
                        if (iProductType == (int)ProductType.FUTURE || iProductType == (int)ProductType.SPREAD)
                        {
                            iSmartPlusRow = GetSmartplusRowIndex(strUniqueId, iLegNo);
                            // A result of -1 means the first unique-id lookup found no row, so
                            // GetSmartplusRowIndexExec is tried next with the same arguments.
                            if (iSmartPlusRow == -1)
                            {
                                iSmartPlusRow = GetSmartplusRowIndexExec(strUniqueId, iLegNo);
                            }
                        }
                        else
                        {
                            iSmartPlusRow = GetRowIndex(iTransId, iLegNo);
                        }

                        // The row is redrawn only if the header error code is 0, a row above 0 was
                        // found, no query is active, and the reply type is not EXERCISE_OPTIONS.
                        // Otherwise the order book entry is still updated, but the grid is left as
                        // it is.
                        if (StatusDTO.getDTOHeader().getErrorCode() == 0 && iSmartPlusRow > 0 && !b_IsQueryActive && (int)ordInfo.SetGetOrderReply_type != (int)OrderReplyType.EXERCISE_OPTIONS)
                        {
                            // The subtype is compared by its enum name to choose between the
                            // SmartPlus row filler and the general one.
                            if (ordInfo.SetGetOrderSubType.ToString().Equals(OrderSubType.SMARTPLUS_ORDER.ToString()))
                            {
                                // The found row is passed with false here. The new-entry path
                                // passes row 1 with true.
                                FillSmartPlusOrderStatus(ordInfo, iSmartPlusRow, false);
                            }
                            else
                            {
                                FillOrderStatusData(ordInfo, iSmartPlusRow, false);
                            }
                        }
                    } //End if for checking key exits for updating
                    else
                    {
                        // This path handles a key not yet in m_OrdBookInfo: a new OrderInfo is
                        // filled from the message and then stored.
                        ordInfo = new OrderInfo();
                        ordInfo.SetGetTransID = iTransId;
                        ordInfo.SetGetLMuniqueID = strUniqueId;
                        ordInfo.SetGetLegNo = iLegNo;
                        ordInfo.SetGetLogin_id = MdiTrading.UserDetails.m_UserCode;
                        ordInfo.SetGetOrderID = CheckOrdInfoUpdation(ordInfo.SetGetOrderID, StatusDTO.getOrderID()).ToString();
                        ordInfo.SetGetOrder_type = CheckOrdInfoUpdation(ordInfo.SetGetOrder_type, StatusDTO.getOrderType());
                        ordInfo.SetGetClient_type = CheckOrdInfoUpdation(ordInfo.SetGetClient_type, StatusDTO.getProClient()).ToString();
                        ordInfo.SetGetOrderReply_type = CheckOrdInfoUpdation(ordInfo.SetGetOrderReply_type, StatusDTO.getReplyType());
                        ordInfo.SetGetOrdering_User_id = CheckOrdInfoUpdation(ordInfo.SetGetOrdering_User_id, StatusDTO.getEnteringUserCode()).ToString();
                        ordInfo.SetGetOrdering_client_id = CheckOrdInfoUpdation(ordInfo.SetGetOrdering_client_id, StatusDTO.getOrderingUserCode()).ToString();
                        // The product type is stored here as the CheckOrdInfoUpdation result
                        // itself, with no ToString call.
                        ordInfo.SetGetProduct_type = CheckOrdInfoUpdation(ordInfo.SetGetProduct_type, StatusDTO.getProductType());
                        ordInfo.SetGetScripCode = CheckOrdInfoUpdation(ordInfo.SetGetScripCode, StatusDTO.getVenueScripCode()).ToString();
                        ordInfo.SetGetExchange = CheckOrdInfoUpdation(ordInfo.SetGetExchange, StatusDTO.getVenueCode()).ToString();
                        ordInfo.SetGetLookup_symbol = CheckOrdInfoUpdation(ordInfo.SetGetLookup_symbol, StatusDTO.getSecurityCode()).ToString();
                        ordInfo.SetGetSegment = CheckOrdInfoUpdation(ordInfo.SetGetSegment, StatusDTO.getSegment());
                        ordInfo.SetGetInstType = CheckOrdInfoUpdation(ordInfo.SetGetInstType, StatusDTO.getInstrumentType()).ToString();
                        ordInfo.SetGetSeries = CheckOrdInfoUpdation(ordInfo.SetGetSeries, StatusDTO.getSeries()).ToString();
                        ordInfo.SetGetStrikePrice = CheckOrdInfoUpdation(ordInfo.SetGetStrikePrice, StatusDTO.getStrikePrice()).ToString();
                        ordInfo.SetGetExpDate = CheckOrdInfoUpdation(ordInfo.SetGetExpDate, StatusDTO.getExpirationDate()).ToString();
                        ordInfo.SetGetCallPut = CheckOrdInfoUpdation(ordInfo.SetGetCallPut, StatusDTO.getCallPut()).ToString();
                        ordInfo.SetGetStyle = CheckOrdInfoUpdation(ordInfo.SetGetStyle, StatusDTO.getStyle()).ToString();
                        ordInfo.SetGetQty = CheckOrdInfoUpdation(ordInfo.SetGetQty, StatusDTO.getQty());
                        ordInfo.SetGetDiscQty = CheckOrdInfoUpdation(ordInfo.SetGetDiscQty, StatusDTO.getDiscloseQty());
                        ordInfo.SetGetTotalLegNo =StatusDTO.getTotalLegNo();
                        ordInfo.SetGetSubProduct_type = CheckOrdInfoUpdation(ordInfo.SetGetSubProduct_type, StatusDTO.getSubProductType()).ToString();
                        // The OPTION_SPREAD price override below works as in the other paths: the
                        // spread price result replaces the plain price.
                        ordInfo.SetGetPrice = CheckOrdInfoUpdation(ordInfo.SetGetPrice, StatusDTO.getPrice());
                        if (StatusDTO.getOrderSubType() == (int)OrderSubType.OPTION_SPREAD)
                        {
                            ordInfo.SetGetPrice =  CheckOrdInfoUpdation(ordInfo.SetGetPrice, StatusDTO.getSpreadPrice());
                        }
                        ordInfo.SetGetPriceType = CheckOrdInfoUpdation(ordInfo.SetGetPriceType, StatusDTO.getpriceType());
                        try
                        {
                            // A date that fails to parse leaves the new object's good-till date at
                            // its default.
                            ordInfo.SetGetGoodTillDate = Convert.ToDateTime(StatusDTO.getGoodTillDate().ToString()).Date.ToString();
                        }
                        catch
                        {

                        }
                        ordInfo.SetGetTrigerCondition = CheckOrdInfoUpdation(ordInfo.SetGetTrigerCondition, StatusDTO.getCondition()).ToString();
                        ordInfo.SetGetBookedPrice = CheckOrdInfoUpdation(ordInfo.SetGetBookedPrice, StatusDTO.getBookedPrice());
                        ordInfo.SetGetBuy_sell = CheckOrdInfoUpdation(ordInfo.SetGetBuy_sell, StatusDTO.getBuySell());
                        ordInfo.SetGetExecAvgRate = CheckOrdInfoUpdation(ordInfo.SetGetExecAvgRate, StatusDTO.getExecAvgRate());
                        ordInfo.SetGetExecQty = CheckOrdInfoUpdation(ordInfo.SetGetExecQty, StatusDTO.getExecQty());
                        ordInfo.SetGetLastExecQty = CheckOrdInfoUpdation(ordInfo.SetGetLastExecQty, StatusDTO.getLastExecQty()).ToString();
                        ordInfo.SetGetLastExecRate = CheckOrdInfoUpdation(ordInfo.SetGetLastExecRate, StatusDTO.getLastExecPrice()).ToString();
                        // For example, a new order for 10 with nothing executed starts with 10
                        // pending, unless its status is Filled, Reduced or Completed.
                        ordInfo.SetGetPendingQty = (double)ordInfo.SetGetQty - (double)ordInfo.SetGetExecQty;
                        ordInfo.SetGetReducedQty = CheckOrdInfoUpdation(ordInfo.SetGetReducedQty, StatusDTO.getReducedQty());
                        ordInfo.SetGetstrOrdStatus = CheckOrdInfoUpdation(ordInfo.SetGetstrOrdStatus, StatusDTO.getOrderStatus());
                        if ((int)ordInfo.SetGetstrOrdStatus == ((int)OrdStatus.Filled) || (int)ordInfo.SetGetstrOrdStatus == ((int)OrdStatus.Reduced) || (int)ordInfo.SetGetstrOrdStatus == ((int)OrdStatus.Completed))
                        {
                            ordInfo.SetGetPendingQty = "0";
                        }
                        ordInfo.SetGetOrderReplyTime = CheckOrdInfoUpdation(ordInfo.SetGetOrderReplyTime, StatusDTO.getOrderReplyTime()).ToString();
                        ordInfo.SetGetCurrencyCode = CheckOrdInfoUpdation(ordInfo.SetGetCurrencyCode, StatusDTO.getCurrencyCode()).ToString();
                        ordInfo.SetGetChannel = CheckOrdInfoUpdation(ordInfo.SetGetChannel, StatusDTO.getChannel()).ToString();
                        ordInfo.SetGetTriggerPrice = CheckOrdInfoUpdation(ordInfo.SetGetTriggerPrice, StatusDTO.getTriggerPrice());
                        ordInfo.SetGetPrice_cond = CheckOrdInfoUpdation(ordInfo.SetGetPrice_cond, StatusDTO.getPriceCondition());
                        ordInfo.SetGetbIOC = CheckOrdInfoUpdation(ordInfo.SetGetbIOC, StatusDTO.getIoc());
                        ordInfo.SetGetAnywhereTrade = CheckOrdInfoUpdation(ordInfo.SetGetAnywhereTrade, StatusDTO.getAnywhereOrder());
                        ordInfo.SetGetTime_cond = CheckOrdInfoUpdation(ordInfo.SetGetTime_cond, StatusDTO.getTifCD());
                        ordInfo.SetGetMFQty = CheckOrdInfoUpdation(ordInfo.SetGetMFQty, StatusDTO.getMinFillQty());
                        ordInfo.SetGetTifdate = CheckOrdInfoUpdation(ordInfo.SetGetTifdate, StatusDTO.getTifDate());
                        ordInfo.SetGetVenueErrorMsg = CheckOrdInfoUpdation(ordInfo.SetGetVenueErrorMsg, StatusDTO.getVenueErrorMessage()).ToString();
                        ordInfo.SetGetECErrorMsg = CheckOrdInfoUpdation(ordInfo.SetGetECErrorMsg, StatusDTO.getEcMessage()).ToString();
                        ordInfo.SetGetOrderSubType = CheckOrdInfoUpdation(ordInfo.SetGetOrderSubType, StatusDTO.getOrderSubType());
                        ordInfo.SetGetCustodianID = CheckOrdInfoUpdation(ordInfo.SetGetCustodianID, StatusDTO.getCustodianID()).ToString();
                        ordInfo.SetGetorder_source = CheckOrdInfoUpdation(ordInfo.SetGetorder_source, StatusDTO.getOrderSource()).ToString();
                        ordInfo.SetGetPurchaseType = CheckOrdInfoUpdation(ordInfo.SetGetPurchaseType, StatusDTO.getPurchaseType());
                        ordInfo.SetGetDepositorySettlement = CheckOrdInfoUpdation(ordInfo.SetGetDepositorySettlement, StatusDTO.getDepositorySettlement()).ToString();
                        ordInfo.SetGetOrderingUserCode2 = CheckOrdInfoUpdation(ordInfo.SetGetOrderingUserCode2, StatusDTO.getClientid2()).ToString();
                        ordInfo.SetGetOrderingUserCode3 = CheckOrdInfoUpdation(ordInfo.SetGetOrderingUserCode3, StatusDTO.getClientid3()).ToString();
                        ordInfo.SetGetFolioNumber = CheckOrdInfoUpdation(ordInfo.SetGetFolioNumber, StatusDTO.getFolioNumber()).ToString();
                        ordInfo.SetGetDpId = CheckOrdInfoUpdation(ordInfo.SetGetDpId, StatusDTO.getDpId()).ToString();
                        ordInfo.SetGetDPClientCode = CheckOrdInfoUpdation(ordInfo.SetGetDPClientCode, StatusDTO.getDpClientCode()).ToString();
                        ordInfo.SetGetMOH = CheckOrdInfoUpdation(ordInfo.SetGetMOH, StatusDTO.getMOH()).ToString();
                        ordInfo.SetGetTradeNumber = CheckOrdInfoUpdation(ordInfo.SetGetTradeNumber, StatusDTO.getMisc5()).ToString();
                        // The trading session is filled here near the end, while the trade path
                        // sets it just after the product type. The order of these calls makes no
                        // difference to the values stored.
                        ordInfo.SetGetTradingSession = CheckOrdInfoUpdation(ordInfo.SetGetTradingSession, StatusDTO.getMktPhaseCD()).ToString();

                        int daysOrDate = 0;
                        int periodicity = 0;
                        int monthCombination = 0;
                        Int32.TryParse(CheckOrdInfoUpdation(ordInfo.SetGetDaysorDates, StatusDTO.getDaysOrDates()).ToString(), out daysOrDate);
                        Int32.TryParse(CheckOrdInfoUpdation(ordInfo.SetGetPeriodicity, StatusDTO.getPeriodicity()).ToString(), out periodicity);
                        // As in the other paths, a month combination that does not parse becomes 0
                        // before it is stored in any frequency field.
                        Int32.TryParse(CheckOrdInfoUpdation(monthCombination, StatusDTO.getMonthCombination()).ToString(), out monthCombination);
                        ordInfo.SetGetDaysorDates = daysOrDate;
                        ordInfo.SetGetPeriodicity = periodicity;
                        ordInfo.SetGetFrequency = CheckOrdInfoUpdation(ordInfo.SetGetFrequency, StatusDTO.getFrequency()).ToString();
                        if ((int)ordInfo.SetGetFrequency > 0)
                        {
                            if (ordInfo.SetGetFrequency.ToString() == "QUARTERLY")
                            {
                                ordInfo.SetGetQuarterlyMonthCombination = monthCombination;
                            }
                            else if (ordInfo.SetGetFrequency.ToString() == "SEMI_ANUALLY")
                            {
                                ordInfo.SetGetSemiMonthCombination = monthCombination;
                            }
                            else if (ordInfo.SetGetFrequency.ToString() == "ANUALLY")
                            {
                                ordInfo.SetGetAnuallyMonthCombination = monthCombination;
                            }
                        }
                        // A new entry gets its user name from the TradeCodes lookup on the
                        // ordering client id before it is stored.
                        if (string.IsNullOrEmpty(ordInfo.SetGetUserName))
                        {
                            ordInfo.SetGetUserName =  new TradeCodes().GetTradeName(ordInfo.SetGetOrdering_client_id);
                        }
                        // The entry is added only after all its fields are set. The next message
                        // with this key then takes the update path. If any step above throws,
                        // nothing is added, and a later message with the same key is treated as
                        // new again.
                        m_OrdBookInfo.Add(strOrderBookKey, ordInfo);
                        // A new entry is shown only if, besides the error-code, query and exercise
                        // checks used by the update path, ISActiveScrip accepts it and it is not
                        // an OPTION_SPREAD order. ISActiveScrip receives call/put and style joined
                        // into one string and an empty string for one argument. Orders that are
                        // filtered out stay in m_OrdBookInfo but get no grid row.
                        if (StatusDTO.getDTOHeader().getErrorCode() == 0 && !b_IsQueryActive && (int)ordInfo.SetGetOrderReply_type != (int)OrderReplyType.EXERCISE_OPTIONS && ISActiveScrip(ordInfo.SetGetOrdering_client_id, ordInfo.SetGetExchange, ordInfo.SetGetLookup_symbol, ordInfo.SetGetSegment.ToString(), ordInfo.SetGetInstType, "", ordInfo.SetGetCallPut + ordInfo.SetGetStyle, ordInfo.SetGetStrikePrice.ToString()) && iOrderSubtype != (int)OrderSubType.OPTION_SPREAD)
                        {
                            if (ordInfo.SetGetOrderSubType.ToString().Equals(OrderSubType.SMARTPLUS_ORDER.ToString()))
                            {
                                // New rows go in at row 1 with true, in contrast to the update
                                // path, which passes the row it found with false.
                                FillSmartPlusOrderStatus(ordInfo, 1, true);
                            }
                            else
                            {
                                FillOrderStatusData(ordInfo, 1, true);
                            }
                            // SelectRow_Process runs only after a row was inserted, not after an
                            // in-place update.
                            SelectRow_Process();
                        }
                    }
                    // The error code decides what happens after the book step. With 0, the entry
                    // goes to m_OmsMsg. Otherwise SetMessages receives the code, the entry and the
                    // DTO. In both cases the entry has already been stored or updated in
                    // m_OrdBookInfo.
                    if (StatusDTO.getDTOHeader().getErrorCode() == 0)
                    {
                        if (m_OmsMsg != null)
                        {
                            m_OmsMsg.DoUpdate(ordInfo);
                        }
                    }
                    else
                    {
                        SetMessages(StatusDTO.getDTOHeader().getErrorCode(), ordInfo, StatusDTO);
                    }

                }
            }
            catch (Exception ex)
            {
                // Only the exception message is logged, and the exception is not rethrown, so the
                // caller gets no sign of the failure. Any fields assigned before the failing step
                // keep their new values.
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Orderstatus updation exception  " + ex.Message);
            }

        }

        #endregion
    }
}
