/*
 * Turns order-status and product-conversion responses from the order management messaging API into
 * OrderInfo records and hands each record to Update. For an order status, CreateMessage copies the
 * response field by field into a new OrderInfo, passing every value through CheckOrdInfoUpdation
 * so that a null in the response keeps whatever the record already holds. It then works out the
 * pending quantity and overlays position totals, first from the nested portfolio details and then
 * from the top-level response. For a product conversion, GetProductConvOrderinfo is called twice
 * to build one record for the source product type and one for the target.
 */
using System;
using System.Windows.Forms;
using Trading.Plugin;


namespace Trading
{
    /// <summary>
    /// Implement the ClientWisePosition Enhancement
    /// </summary>
    public class ClientWisePosition
    {
        /// <summary>
        /// The MDI trading form given to the constructor; nothing else in this class writes to it.
        /// </summary>
        private MdiTrading frmMdi;
        
        /// <summary>
        /// Keeps the MDI form reference passed in, so each instance is tied to one form.
        /// </summary>
        public ClientWisePosition(MdiTrading m_mditrading)
        {
            frmMdi = m_mditrading;
        }

        #region Net Position In ClientWisePosition
        /// <summary>
        /// To Update the NetPosition Grid After getting the call from OrderStatusThread()
        /// </summary>
        /// <param name="objOrderStatusDto">It has entire response for the order </param>
        public void UpdateNetPosition(OMSMessagingAPI.Messages.Order.Response.OrderStatusDTO objOrderStatusDto)
        {
            // The shared refresh flag on MessageProvider is raised before the record is built and
            // applied.
            Plugin.MessageProvider.ISRefreshed = true;
            // The record is always built first and then applied, so Update only ever sees an
            // OrderInfo that has all its fields filled.
            OrderInfo objOrdInfo = CreateMessage(objOrderStatusDto);
            Update(objOrdInfo);
        }

        /// <summary>
        /// To Update the Grid with the Object
        /// </summary>
        /// <param name="objOrdInfo"> Orderinfo Object .</param>
        private void Update(OrderInfo objOrdInfo)
        {

        }

        /// <summary>
        /// To Create Message wl
        /// </summary>
        /// <param name="StatusDTO">StatusDTO is an entire response of an order</param>
        /// <returns>returns the OrderInfo Object</returns>
        private OrderInfo CreateMessage(OMSMessagingAPI.Messages.Order.Response.OrderStatusDTO StatusDTO)
        {
            // The transaction ID and leg number together identify one leg of an order, and both
            // are copied onto the record below.
            long transID = StatusDTO.getTransID();
            int transInd = StatusDTO.getLegNO();
            string transInfoKey = transID.ToString().Trim() + transInd.ToString().Trim();

            OrderInfo objOrdInfo = new OrderInfo();
            objOrdInfo.SetGetTransID = transID;
            objOrdInfo.SetGetLegNo = transInd;

            // The login is seeded with the current user here because the entering-user assignment
            // further down passes this value as the old one. If the response gives no entering
            // user code, the current user is kept instead of an empty string.
            objOrdInfo.SetGetLogin_id = MdiTrading.user;

            ////it is compared with this, because on the first time it will put some other user id if we need to just update
            objOrdInfo.SetGetOrderID = CheckOrdInfoUpdation(objOrdInfo.SetGetOrderID, StatusDTO.getOrderID()).ToString();
            // Order type and reply type are assigned without ToString, so they keep the type
            // CheckOrdInfoUpdation returns. Most other fields are converted to strings.
            objOrdInfo.SetGetOrder_type = CheckOrdInfoUpdation(objOrdInfo.SetGetOrder_type, StatusDTO.getOrderType());
            objOrdInfo.SetGetOrderReply_type = CheckOrdInfoUpdation(objOrdInfo.SetGetOrderReply_type, StatusDTO.getReplyType());
            objOrdInfo.SetGetLogin_id = CheckOrdInfoUpdation(objOrdInfo.SetGetLogin_id, StatusDTO.getEnteringUserCode()).ToString();
            objOrdInfo.SetGetOrdering_User_id = CheckOrdInfoUpdation(objOrdInfo.SetGetOrdering_User_id, StatusDTO.getOrderingUserCode()).ToString();
            objOrdInfo.SetGetClient_type = CheckOrdInfoUpdation(objOrdInfo.SetGetClient_type, StatusDTO.getProClient()).ToString();
            objOrdInfo.SetGetProduct_type = CheckOrdInfoUpdation(objOrdInfo.SetGetProduct_type, StatusDTO.getProductType()).ToString();
            objOrdInfo.SetGetTradingSession = CheckOrdInfoUpdation(objOrdInfo.SetGetTradingSession, StatusDTO.getMktPhaseCD()).ToString();
            objOrdInfo.SetGetScripCode = CheckOrdInfoUpdation(objOrdInfo.SetGetScripCode, StatusDTO.getVenueScripCode()).ToString();
            objOrdInfo.SetGetExchange = CheckOrdInfoUpdation(objOrdInfo.SetGetExchange, StatusDTO.getVenueCode()).ToString();
            objOrdInfo.SetGetLookup_symbol = CheckOrdInfoUpdation(objOrdInfo.SetGetLookup_symbol, StatusDTO.getSecurityCode()).ToString();
            objOrdInfo.SetGetSegment = CheckOrdInfoUpdation(objOrdInfo.SetGetSegment, StatusDTO.getSegment());
            objOrdInfo.SetGetInstType = CheckOrdInfoUpdation(objOrdInfo.SetGetInstType, StatusDTO.getInstrumentType()).ToString();
            objOrdInfo.SetGetSeries = CheckOrdInfoUpdation(objOrdInfo.SetGetSeries, StatusDTO.getSeries()).ToString();
            objOrdInfo.SetGetStrikePrice = CheckOrdInfoUpdation(objOrdInfo.SetGetStrikePrice, StatusDTO.getStrikePrice()).ToString();
            objOrdInfo.SetGetExpDate = CheckOrdInfoUpdation(objOrdInfo.SetGetExpDate, StatusDTO.getExpirationDate()).ToString();
            objOrdInfo.SetGetCallPut = CheckOrdInfoUpdation(objOrdInfo.SetGetCallPut, StatusDTO.getCallPut()).ToString();
            objOrdInfo.SetGetStyle = CheckOrdInfoUpdation(objOrdInfo.SetGetStyle, StatusDTO.getStyle()).ToString();
            objOrdInfo.SetGetQty = CheckOrdInfoUpdation(objOrdInfo.SetGetQty, StatusDTO.getQty());
            objOrdInfo.SetGetDiscQty = CheckOrdInfoUpdation(objOrdInfo.SetGetDiscQty, StatusDTO.getDiscloseQty());
            objOrdInfo.SetGetPrice = CheckOrdInfoUpdation(objOrdInfo.SetGetPrice, StatusDTO.getPrice());
            // For a single leg of a spread order, the spread price replaces the plain price taken
            // on the line before, but only when the response gives one. If it is null, the plain
            // price stays.
            if (StatusDTO.getOrderSubType() == (int)OMSMessagingAPI.Messages.Order.Request.OrderRequestSuffixSubtype.SPREADSINGLELEG)
            {
                objOrdInfo.SetGetPrice = CheckOrdInfoUpdation(objOrdInfo.SetGetPrice, StatusDTO.getSpreadPrice());
            }
            // The booked and average execution prices are copied alongside the order price. They
            // are separate fields, and none of them replaces another.
            objOrdInfo.SetGetBookedPrice = CheckOrdInfoUpdation(objOrdInfo.SetGetBookedPrice, StatusDTO.getBookedPrice());
            objOrdInfo.SetGetBuy_sell = CheckOrdInfoUpdation(objOrdInfo.SetGetBuy_sell, StatusDTO.getBuySell());
            objOrdInfo.SetGetExecAvgRate = CheckOrdInfoUpdation(objOrdInfo.SetGetExecAvgRate, StatusDTO.getExecAvgRate());
            objOrdInfo.SetGetExecQty = CheckOrdInfoUpdation(objOrdInfo.SetGetExecQty, StatusDTO.getExecQty()).ToString();
            objOrdInfo.SetGetLastExecQty = CheckOrdInfoUpdation(objOrdInfo.SetGetLastExecQty, StatusDTO.getLastExecQty()).ToString();
            objOrdInfo.SetGetLastExecRate = CheckOrdInfoUpdation(objOrdInfo.SetGetLastExecRate, StatusDTO.getLastExecPrice()).ToString();
            // Pending quantity is the ordered quantity minus the executed quantity, both read back
            // as doubles. For example, a quantity of 100 with 40 executed gives 60. Both values
            // must be convertible to numbers at this point.
            objOrdInfo.SetGetPendingQty = (Convert.ToDouble(objOrdInfo.SetGetQty) - Convert.ToDouble(objOrdInfo.SetGetExecQty));
            objOrdInfo.SetGetReducedQty = CheckOrdInfoUpdation(objOrdInfo.SetGetReducedQty, StatusDTO.getReducedQty());
            objOrdInfo.SetGetstrOrdStatus = CheckOrdInfoUpdation(objOrdInfo.SetGetstrOrdStatus, StatusDTO.getOrderStatus()).ToString();
            objOrdInfo.SetGetPriceNumerator = CheckOrdInfoUpdation(objOrdInfo.SetGetPriceNumerator, StatusDTO.getPriceNumerator()).ToString();
            objOrdInfo.SetGetPriceDenominator = CheckOrdInfoUpdation(objOrdInfo.SetGetPriceDenominator, StatusDTO.getPriceDenominator()).ToString();
            objOrdInfo.SetGetGeneralNumerator = CheckOrdInfoUpdation(objOrdInfo.SetGetGeneralNumerator, StatusDTO.getGeneralNumerator()).ToString();
            objOrdInfo.SetGetGeneralDenominator = CheckOrdInfoUpdation(objOrdInfo.SetGetGeneralDenominator, StatusDTO.getGeneralDenominator()).ToString();
            objOrdInfo.SetGetLotSize = CheckOrdInfoUpdation(objOrdInfo.SetGetLotSize, StatusDTO.getLotSize()).ToString();

            if (Convert.ToInt32(objOrdInfo.SetGetstrOrdStatus) == Convert.ToInt32(OMSMessagingAPI.Messages.FieldType.OrderStatusValues.CLBV)
                || Convert.ToInt32(objOrdInfo.SetGetstrOrdStatus) == Convert.ToInt32(OMSMessagingAPI.Messages.FieldType.OrderStatusValues.COMPLTE)
                || Convert.ToInt32(objOrdInfo.SetGetstrOrdStatus) == Convert.ToInt32(OMSMessagingAPI.Messages.FieldType.OrderStatusValues.CAN))
            {
                objOrdInfo.SetGetPendingQty = "0";
            }

            // The reply time is nullable, so Value is read only when it is present. Otherwise the
            // field keeps its earlier value.
            if (StatusDTO.getOrderReplyTime() != null)
            {
                objOrdInfo.SetGetOrderReplyTime = CheckOrdInfoUpdation(objOrdInfo.SetGetOrderReplyTime, StatusDTO.getOrderReplyTime().Value).ToString();
            }

            objOrdInfo.SetGetCurrencyCode = CheckOrdInfoUpdation(objOrdInfo.SetGetCurrencyCode, StatusDTO.getCurrencyCode()).ToString();

            objOrdInfo.SetGetChannel = CheckOrdInfoUpdation(objOrdInfo.SetGetChannel, StatusDTO.getChannel()).ToString();

            // Trigger price, IOC flag, anywhere flag, time condition, minimum fill quantity and
            // TIF date are stored without ToString, keeping the type CheckOrdInfoUpdation returns.
            objOrdInfo.SetGetTriggerPrice = CheckOrdInfoUpdation(objOrdInfo.SetGetTriggerPrice, StatusDTO.getTriggerPrice());
            objOrdInfo.SetGetPrice_cond = CheckOrdInfoUpdation(objOrdInfo.SetGetPrice_cond, StatusDTO.getPriceCondition()).ToString();
            objOrdInfo.SetGetbIOC = CheckOrdInfoUpdation(objOrdInfo.SetGetbIOC, StatusDTO.getIoc());
            objOrdInfo.SetGetAnywhereTrade = CheckOrdInfoUpdation(objOrdInfo.SetGetAnywhereTrade, StatusDTO.getAnywhereOrder());
            objOrdInfo.SetGetTime_cond = CheckOrdInfoUpdation(objOrdInfo.SetGetTime_cond, StatusDTO.getTifCD());
            objOrdInfo.SetGetMFQty = CheckOrdInfoUpdation(objOrdInfo.SetGetMFQty, StatusDTO.getMinFillQty());
            objOrdInfo.SetGetTifdate = CheckOrdInfoUpdation(objOrdInfo.SetGetTifdate, StatusDTO.getTifDate());
            objOrdInfo.SetGetVenueErrorMsg = CheckOrdInfoUpdation(objOrdInfo.SetGetVenueErrorMsg, StatusDTO.getVenueErrorMessage()).ToString();
            objOrdInfo.SetGetECErrorMsg = CheckOrdInfoUpdation(objOrdInfo.SetGetECErrorMsg, StatusDTO.getEcMessage()).ToString();
            objOrdInfo.SetGetOrderSubType = CheckOrdInfoUpdation(objOrdInfo.SetGetOrderSubType, StatusDTO.getOrderSubType());
            objOrdInfo.SetGetCustodianID = CheckOrdInfoUpdation(objOrdInfo.SetGetCustodianID, StatusDTO.getCustodianID()).ToString();
            objOrdInfo.SetGetorder_source = CheckOrdInfoUpdation(objOrdInfo.SetGetorder_source, StatusDTO.getOrderSource()).ToString();
            objOrdInfo.SetGetOrderReply_type = CheckOrdInfoUpdation(objOrdInfo.SetGetOrderReply_type, StatusDTO.getReplyType());
            objOrdInfo.SetGetUserRemarks = CheckOrdInfoUpdation(objOrdInfo.SetGetUserRemarks, StatusDTO.getRemarks()).ToString();
            // The trade number is filled from the Misc5 field of the response.
            objOrdInfo.SetGetTradeNumber = CheckOrdInfoUpdation(objOrdInfo.SetGetTradeNumber, StatusDTO.getMisc5()).ToString();
            objOrdInfo.SetGetErrorData = CheckOrdInfoUpdation(objOrdInfo.SetGetErrorData, StatusDTO.getErrorMessage()).ToString();

            // Portfolio details are optional. The nested totals are copied only when that object
            // exists, so the getters below are never called on a null reference.
            if (StatusDTO.getPortfolioDetails() != null)
            {
                objOrdInfo.SetGetBoughtQty = CheckOrdInfoUpdation(objOrdInfo.SetGetBoughtQty, StatusDTO.getPortfolioDetails().getBoughtQty()).ToString();
                objOrdInfo.SetGetSoldQty = CheckOrdInfoUpdation(objOrdInfo.SetGetSoldQty, StatusDTO.getPortfolioDetails().getSoldQty()).ToString();
                objOrdInfo.SetGetBuyVal = CheckOrdInfoUpdation(objOrdInfo.SetGetBuyVal, StatusDTO.getPortfolioDetails().getToBuyVal()).ToString();
                objOrdInfo.SetGetSellVal = CheckOrdInfoUpdation(objOrdInfo.SetGetSellVal, StatusDTO.getPortfolioDetails().getToSellVal()).ToString();
                objOrdInfo.SetGetReceivedBuyQty = CheckOrdInfoUpdation(objOrdInfo.SetGetReceivedBuyQty, StatusDTO.getPortfolioDetails().getFrmReceivedBuyQty()).ToString();
                objOrdInfo.SetGetReceivedSellQty = CheckOrdInfoUpdation(objOrdInfo.SetGetReceivedSellQty, StatusDTO.getPortfolioDetails().getFrmReceivedSellQty()).ToString();
                objOrdInfo.SetGetReceivedBuyVal = CheckOrdInfoUpdation(objOrdInfo.SetGetReceivedBuyVal, StatusDTO.getPortfolioDetails().getFrmReceivedBuyVal()).ToString();
                objOrdInfo.SetGetReceivedSellVal = CheckOrdInfoUpdation(objOrdInfo.SetGetReceivedSellVal, StatusDTO.getPortfolioDetails().getFrmReceivedSellVal()).ToString();
                objOrdInfo.SetGetConvertedBuyQty = CheckOrdInfoUpdation(objOrdInfo.SetGetConvertedBuyQty, StatusDTO.getPortfolioDetails().getToConvertedBuyQty()).ToString();
                objOrdInfo.SetGetConvertedSellQty = CheckOrdInfoUpdation(objOrdInfo.SetGetConvertedSellQty, StatusDTO.getPortfolioDetails().getToConvertedSellQty()).ToString();
                objOrdInfo.SetGetConvertedBuyVal = CheckOrdInfoUpdation(objOrdInfo.SetGetConvertedBuyVal, StatusDTO.getPortfolioDetails().getToConvertedBuyVal()).ToString();
                objOrdInfo.SetGetConvertedSellVal = CheckOrdInfoUpdation(objOrdInfo.SetGetConvertedSellVal, StatusDTO.getPortfolioDetails().getToConvertedSellVal()).ToString();
                // The serial number comes from the response's own sequence number, not from the
                // portfolio details. The result is converted to a 64-bit integer.
                objOrdInfo.SetGetSerialNo = Convert.ToInt64(CheckOrdInfoUpdation(objOrdInfo.SetGetSerialNo, StatusDTO.getSequenceNumber()));
                objOrdInfo.SetGetBookedPandL = CheckOrdInfoUpdation(objOrdInfo.SetGetBookedPandL, StatusDTO.getPortfolioDetails().getBookedPandL()).ToString();
                objOrdInfo.SetGetPendingBoughtQty = CheckOrdInfoUpdation(objOrdInfo.SetGetPendingBoughtQty, StatusDTO.getPortfolioDetails().getPendingBoughtQty()).ToString();
                objOrdInfo.SetGetPendingSoldQty = CheckOrdInfoUpdation(objOrdInfo.SetGetPendingSoldQty, StatusDTO.getPortfolioDetails().getPendingSoldQty()).ToString();
            }
            // These top-level totals run after the portfolio block and overwrite each matching
            // field whenever the response value is not null. A portfolio value survives only where
            // the top-level getter returns null. If neither supplies a value, the field ends up as
            // an empty string.
            objOrdInfo.SetGetBoughtQty = CheckOrdInfoUpdation(objOrdInfo.SetGetBoughtQty, StatusDTO.getBoughtQty()).ToString();
            objOrdInfo.SetGetSoldQty = CheckOrdInfoUpdation(objOrdInfo.SetGetSoldQty, StatusDTO.getSoldQty()).ToString();
            objOrdInfo.SetGetBuyVal = CheckOrdInfoUpdation(objOrdInfo.SetGetBuyVal, StatusDTO.getToBuyVal()).ToString();
            objOrdInfo.SetGetSellVal = CheckOrdInfoUpdation(objOrdInfo.SetGetSellVal, StatusDTO.getToSellVal()).ToString();
            objOrdInfo.SetGetReceivedBuyQty = CheckOrdInfoUpdation(objOrdInfo.SetGetReceivedBuyQty, StatusDTO.getFrmReceivedBuyQty()).ToString();
            objOrdInfo.SetGetReceivedSellQty = CheckOrdInfoUpdation(objOrdInfo.SetGetReceivedSellQty, StatusDTO.getFrmReceivedSellQty()).ToString();
            objOrdInfo.SetGetReceivedBuyVal = CheckOrdInfoUpdation(objOrdInfo.SetGetReceivedBuyVal, StatusDTO.getFrmReceivedBuyVal()).ToString();
            objOrdInfo.SetGetReceivedSellVal = CheckOrdInfoUpdation(objOrdInfo.SetGetReceivedSellVal, StatusDTO.getFrmReceivedSellVal()).ToString();
            objOrdInfo.SetGetConvertedBuyQty = CheckOrdInfoUpdation(objOrdInfo.SetGetConvertedBuyQty, StatusDTO.getToConvertedBuyQty()).ToString();
            objOrdInfo.SetGetConvertedSellQty = CheckOrdInfoUpdation(objOrdInfo.SetGetConvertedSellQty, StatusDTO.getToConvertedSellQty()).ToString();
            objOrdInfo.SetGetConvertedBuyVal = CheckOrdInfoUpdation(objOrdInfo.SetGetConvertedBuyVal, StatusDTO.getToConvertedBuyVal()).ToString();
            objOrdInfo.SetGetConvertedSellVal = CheckOrdInfoUpdation(objOrdInfo.SetGetConvertedSellVal, StatusDTO.getToConvertedSellVal()).ToString();
            objOrdInfo.SetGetSerialNo = Convert.ToInt64(CheckOrdInfoUpdation(objOrdInfo.SetGetSerialNo, StatusDTO.getSequenceNumber()));
            objOrdInfo.SetGetBookedPandL = CheckOrdInfoUpdation(objOrdInfo.SetGetBookedPandL, StatusDTO.getBookedPandL()).ToString();
            objOrdInfo.SetGetPendingBoughtQty = CheckOrdInfoUpdation(objOrdInfo.SetGetPendingBoughtQty, StatusDTO.getPendingBoughtQty()).ToString();
            objOrdInfo.SetGetPendingSoldQty = CheckOrdInfoUpdation(objOrdInfo.SetGetPendingSoldQty, StatusDTO.getPendingSoldQty()).ToString();
            // The returned record is new on each call; nothing is cached between responses.
            return objOrdInfo;
        }

        /// <summary>
        /// To Check the previous value Updation for the OrderInfo Object
        /// </summary>
        /// <param name="OldVal"></param>
        /// <param name="NewVal"></param>
        /// <returns></returns>
        object CheckOrdInfoUpdation(object OldVal, object NewVal)
        {
            string defaultValue = "";
            if (OldVal != null)
            {
                if (NewVal == null)
                {
                    return OldVal;
                }
                else
                    return NewVal;
            }
            else
            {
                if (NewVal == null)
                    return defaultValue;
                else
                    return NewVal;
            }
        }

        #endregion

        #region Java Enchancement: Product Type Conversion

        /// <summary>
        /// This overload handles a product type conversion, which moves a position from one product
        /// type to another. Two records are built and applied in turn. The source-side record
        /// (isParent true) goes first, followed by the target-side record.
        /// </summary>
        public void UpdateNetPosition(OMSMessagingAPI.Messages.Order.Response.ProductTypeConversionResponseDTO ConversionStatus)
        {
            OrderInfo objOrdInfo = GetProductConvOrderinfo(ConversionStatus, true);
            Update(objOrdInfo);

            objOrdInfo = GetProductConvOrderinfo(ConversionStatus, false);
            Update(objOrdInfo);
        }

        /// <summary>
        /// Builds one side of a conversion. When isParent is true, the product type and all
        /// received and converted quantities and values are taken from the From getters; otherwise
        /// they come from the To getters. Security identity fields are the same for both sides. If
        /// any step throws, the message is logged through MdiTrading.pLogger and callers receive
        /// null.
        /// </summary>
        OrderInfo GetProductConvOrderinfo(OMSMessagingAPI.Messages.Order.Response.ProductTypeConversionResponseDTO ConversionStatus, bool isParent)
        {
            try
            {

                OrderInfo objInfo = new OrderInfo();

                // Unlike CreateMessage, values here are assigned directly with no
                // CheckOrdInfoUpdation, so a null from the response is stored as null.
                objInfo.SetGetOrdering_User_id = ConversionStatus.getOrderingUserCode();

                objInfo.SetGetExchange = ConversionStatus.getVenueCode();
                objInfo.SetGetScripCode = ConversionStatus.getVenueScripCode();
                // This choice is what tells the two records apart. For a conversion from one
                // product to another, the parent record carries the source product and the child
                // carries the target.
                objInfo.SetGetProduct_type = isParent ? ConversionStatus.getFromProductType() : ConversionStatus.getToProductType();
                objInfo.SetGetLookup_symbol = ConversionStatus.getSecurityCode();
                objInfo.SetGetSeries = ConversionStatus.getSeries();
                objInfo.SetGetInstType = ConversionStatus.getInstrumentType();

                // The login comes from MdiTrading.loginID here, while CreateMessage seeds it from
                // MdiTrading.user.
                objInfo.SetGetLogin_id = MdiTrading.loginID;
                objInfo.SetGetReceivedBuyQty = isParent ? ConversionStatus.getFrmReceivedBuyQty() : ConversionStatus.getToReceivedBuyQty();
                objInfo.SetGetReceivedSellQty = isParent ? ConversionStatus.getFrmReceivedSellQty() : ConversionStatus.getToReceivedSellQty();
                objInfo.SetGetReceivedBuyVal = isParent ? ConversionStatus.getFrmReceivedBuyVal() : ConversionStatus.getToReceivedBuyVal();
                objInfo.SetGetReceivedSellVal = isParent ? ConversionStatus.getFrmReceivedSellVal() : ConversionStatus.getToReceivedSellVal();
                objInfo.SetGetConvertedBuyQty = isParent ? ConversionStatus.getFrmConvertedBuyQty() : ConversionStatus.getToConvertedBuyQty();
                objInfo.SetGetConvertedSellQty = isParent ? ConversionStatus.getFrmConvertedSellQty() : ConversionStatus.getToConvertedSellQty();
                objInfo.SetGetConvertedBuyVal = isParent ? ConversionStatus.getFrmConvertedBuyVal() : ConversionStatus.getToConvertedBuyVal();
                objInfo.SetGetConvertedSellVal = isParent ? ConversionStatus.getFrmConvertedSellVal() : ConversionStatus.getToConvertedSellVal();

                // The price and general numerator and denominator ratios are fixed at 1 rather
                // than taken from the response. The lot size is taken from the response's units.
                objInfo.SetGetPriceNumerator = 1;
                objInfo.SetGetPriceDenominator = 1;
                objInfo.SetGetGeneralNumerator = 1;
                objInfo.SetGetGeneralDenominator = 1;
                objInfo.SetGetLotSize = ConversionStatus.getUnits();

                // Tagging the record with the CASHFLOW reply type marks it as a conversion entry
                // rather than an order reply.
                objInfo.SetGetOrderReply_type = Convert.ToInt32(OMSMessagingAPI.Messages.FieldType.ReplyType.CASHFLOW); //Assigning with 13

                return objInfo;
            }
            catch (Exception ex)
            {
                // Only the exception message is logged, not the stack trace.
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, ex.Message);
                return null;
            }
        }
        #endregion
    }
}
