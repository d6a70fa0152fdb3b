/*
 * Builds one order-book entry from a row of an order table and stores it in the shared
 * m_OrdBookInfo collection. createorderinfo reads each column through GetVal and parses some of
 * them to numbers. It then adjusts the pending quantity and leg number for certain status and
 * product values. Next it derives a lookup key and inserts the entry under a Monitor lock. Along
 * the way it writes the Quantity and DNC fields and adds to the running totals TotBuyQty,
 * TotSellQty, TotNoQty and TotNoSpreadQty, so calling it once per row builds totals over the whole
 * table.
 */
using System;
using System.Data;
using System.Windows.Forms;
using NDde.Server;
using System.Collections.Concurrent;
using System.Threading;
using OMSMessagingAPI.Messages;


namespace Trading
{
    public partial class OrderStatus : Form
    {
        /// <summary>
        /// Maps one DataRow to a new OrderInfo and returns it. The object is added to m_OrdBookInfo
        /// only when its key is not already there, but it is returned and counted in the totals
        /// either way.
        /// </summary>
        private OrderInfo createorderinfo(DataRow rw, DataTable OrdDataTable)
        {
            OrderInfo orderinfo = new OrderInfo();
            orderinfo.SetGetLogin_id = MdiTrading.UserDetails.m_UserCode;
            orderinfo.SetGetUserName = GetVal(rw, "USERNAME", OrdDataTable).ToString();
            // These two parses sit outside any try, so a non-numeric TransID or LegNo throws out
            // of the method before anything is stored or counted.
            orderinfo.SetGetTransID = Int64.Parse( GetVal(rw, "TransID", OrdDataTable).ToString());
            orderinfo.SetGetLegNo = int.Parse(GetVal(rw, "LegNo", OrdDataTable).ToString());
            // Exceptions in this block are swallowed, and the assignments run in order. If
            // SUBPRODUCTTYPE fails to parse, for example, PRICETYPE, TOTALLEGNO and GoodTillDate
            // stay unset, while LMuniqueID and INDEXORSYMBOL keep what was already assigned.
            try
            {
                orderinfo.SetGetLMuniqueID = GetVal(rw, "LMuniqueID", OrdDataTable).ToString();
                orderinfo.SetGetIndexOrSymbol = int.Parse(GetVal(rw, "INDEXORSYMBOL", OrdDataTable).ToString());
                orderinfo.SetGetSubProduct_type = int.Parse(GetVal(rw, "SUBPRODUCTTYPE", OrdDataTable).ToString());
                orderinfo.SetGetPriceType = int.Parse(GetVal(rw, "PRICETYPE", OrdDataTable).ToString());
                orderinfo.SetGetTotalLegNo = int.Parse(GetVal(rw, "TOTALLEGNO", OrdDataTable).ToString());
                // Keeps only the date part of GoodTillDate, then formats it with
                // DateTime.ToString. The stored string therefore still carries a midnight time in
                // the current culture's format.
                orderinfo.SetGetGoodTillDate = Convert.ToDateTime(GetVal(rw, "GoodTillDate", OrdDataTable).ToString()).Date.ToString();
            }
            catch (Exception)
            { }
            orderinfo.SetGetOrdering_User_id = GetVal(rw, "EnteringUserCode", OrdDataTable).ToString();
            orderinfo.SetGetOrdering_client_id = GetVal(rw, "OrderingUserCode", OrdDataTable).ToString();

            orderinfo.SetGetProduct_type = GetVal(rw, "ProductType", OrdDataTable).ToString(); ;
            orderinfo.SetGetTradingSession = GetVal(rw, "MARKETPHASE", OrdDataTable).ToString();
            orderinfo.SetGetExchange = GetVal(rw, "VenueCode", OrdDataTable).ToString();

            orderinfo.SetGetLookup_symbol = GetVal(rw, "SecurityCode", OrdDataTable).ToString();
            orderinfo.SetGetSegment = GetVal(rw, "Segment", OrdDataTable);
            orderinfo.SetGetInstType = GetVal(rw, "InstrumentType", OrdDataTable).ToString();
            orderinfo.SetGetSeries = GetVal(rw, "Series", OrdDataTable).ToString();
            orderinfo.SetGetStrikePrice = GetVal(rw, "StrikePrice", OrdDataTable).ToString();
            orderinfo.SetGetExpDate = GetVal(rw, "ExpirationDate", OrdDataTable);
            orderinfo.SetGetCallPut = GetVal(rw, "CallPut", OrdDataTable).ToString();
            orderinfo.SetGetStyle = GetVal(rw, "Style", OrdDataTable).ToString();
            orderinfo.SetGetQty = GetVal(rw, "Quantity", OrdDataTable);
            orderinfo.SetGetDiscQty = GetVal(rw, "DisclosedQuantity", OrdDataTable);
            orderinfo.SetGetPrice = GetVal(rw, "Price", OrdDataTable).ToString();
            orderinfo.SetGetBookedPrice = GetVal(rw, "BookedPrice", OrdDataTable).ToString();
            orderinfo.SetGetScripCode = GetVal(rw, "VenueScripCode", OrdDataTable).ToString();
            orderinfo.SetGetSpreadScripCode = GetVal(rw, "VenueScripCode", OrdDataTable).ToString();
            orderinfo.SetGetExpDate1 = GetVal(rw, "SpreadExpiry1", OrdDataTable);
            orderinfo.SetGetExpDate2 = GetVal(rw, "SpreadExpiry2", OrdDataTable);
            orderinfo.SetGetBuy_sell = GetVal(rw, "BuyorSell", OrdDataTable).ToString();
            orderinfo.SetGetExecAvgRate = GetVal(rw, "ExecAvgRate", OrdDataTable).ToString();
            orderinfo.SetGetExecQty = GetVal(rw, "ExecQty", OrdDataTable);
            orderinfo.SetGetstrOrdStatus = GetVal(rw, "Status", OrdDataTable).ToString();
            orderinfo.SetGetPendingQty = GetVal(rw, "PendingQty", OrdDataTable);
            // For status values 6, 7 or 9 the pending quantity is forced to "0", whatever the
            // PendingQty column held.
            if ((int) orderinfo.SetGetstrOrdStatus == 6 || (int) orderinfo.SetGetstrOrdStatus == 7 || (int) orderinfo.SetGetstrOrdStatus == 9)
            {
                orderinfo.SetGetPendingQty = "0";
            }
            orderinfo.SetGetReducedQty = GetVal(rw, "ReducedQty", OrdDataTable);
            orderinfo.SetGetOrderReplyTime = GetVal(rw, "OrderReplyTime", OrdDataTable).ToString();
            orderinfo.SetGetCurrencyCode = GetVal(rw, "CurrencyCode", OrdDataTable).ToString();
            orderinfo.SetGetChannel = GetVal(rw, "Channel", OrdDataTable).ToString();
            orderinfo.SetGetTriggerPrice = GetVal(rw, "TriggerPrice", OrdDataTable).ToString();
            orderinfo.SetGetTrigerCondition = GetVal(rw, "TRIGGERCONDITION", OrdDataTable).ToString();
            orderinfo.SetGetPrice_cond = GetVal(rw, "PriceCondition", OrdDataTable).ToString();
            orderinfo.SetGetbIOC = GetVal(rw, "IOC", OrdDataTable).ToString();
            orderinfo.SetGetOrderID = GetVal(rw, "OrderID", OrdDataTable).ToString();
            orderinfo.SetGetTifdate = GetVal(rw, "TIFDATE", OrdDataTable).ToString();
            orderinfo.SetGetTime_cond = GetVal(rw, "TIFCD", OrdDataTable).ToString();
            orderinfo.SetGetMFQty = GetVal(rw, "MINIMUMFILLQTY", OrdDataTable).ToString();
            orderinfo.SetGetOrderSubType = GetVal(rw, "ORDERSUBTYPE", OrdDataTable).ToString();

            // The second leg of a COVER product is stored as leg 1.
            if ((FieldType.ProductTypeValue) orderinfo.SetGetProduct_type == FieldType.ProductTypeValue.COVER && orderinfo.SetGetLegNo == 2)
            {
                orderinfo.SetGetLegNo = 1;
            }
            orderinfo.SetGetCustodianID = GetVal(rw, "CUSTODIANID", OrdDataTable).ToString();
            orderinfo.SetGetClient_type = GetVal(rw, "CLIENTTYPE", OrdDataTable).ToString();
            orderinfo.SetGetorder_source = GetVal(rw, "ORDERSOURCE", OrdDataTable).ToString();
            orderinfo.SetGetPurchaseType = GetVal(rw, "PURCHASETYPE", OrdDataTable).ToString();
            orderinfo.SetGetDepositorySettlement = GetVal(rw, "DEPOSITORYSETTLEMENT", OrdDataTable).ToString();
            orderinfo.SetGetDpId = GetVal(rw, "DPID", OrdDataTable).ToString();
            orderinfo.SetGetDPClientCode = GetVal(rw, "DPCLIENTCODE", OrdDataTable).ToString();
            orderinfo.SetGetOrderingUserCode2 = GetVal(rw, "ORDERINGUSERCODE2", OrdDataTable).ToString();
            orderinfo.SetGetOrderingUserCode3 = GetVal(rw, "ORDERINGUSERCODE3", OrdDataTable).ToString();
            orderinfo.SetGetFolioNumber = GetVal(rw, "FOLIONO", OrdDataTable).ToString();
            orderinfo.SetGetMOH = GetVal(rw, "MOH", OrdDataTable).ToString();
            orderinfo.SetGetUserRemarks = GetVal(rw, "REMARKS", OrdDataTable).ToString();
            orderinfo.SetGetSequenceid = GetVal(rw, "SequenceId", OrdDataTable).ToString();
            // DNC is a field rather than a local. TryParse sets it to 0 when the column is not an
            // integer, so no value is carried over from an earlier row.
            int.TryParse( GetVal(rw, "DNC", OrdDataTable).ToString(), out DNC);
            orderinfo.SetGetDNC = DNC;
            orderinfo.SetGetGroupName = GetVal(rw, "Groupid", OrdDataTable).ToString();
            orderinfo.SetGetOMS = GetVal(rw, "OMS", OrdDataTable).ToString();
            orderinfo.SetGetORDERROUTE = GetVal(rw, "ORDERROUTE", OrdDataTable).ToString();
            

            String valiueKey;
            String sLegNoKey;
            valiueKey = orderinfo.SetGetTransID + "";
            // The key is the TransID text followed by the leg text with no separator. For example,
            // TransID 1234 with LegNo 2 gives "12342", or "12341" when the product string is
            // "COVER".
            sLegNoKey = orderinfo.SetGetProduct_type.ToString() == "COVER" && orderinfo.SetGetLegNo.ToString() == "2" ? "1" : orderinfo.SetGetLegNo.ToString() + "";
            String ConCatKey=valiueKey+sLegNoKey;
            int prodType = (int) orderinfo.SetGetProduct_type;
            // For product types 19 and 20 the key is built from the trimmed LMuniqueID plus the
            // leg number instead. For example, "AB7 " with leg 1 gives "AB71". If LMuniqueID was
            // left unset by the swallowed block above, this line depends on its default value.
            if (prodType == 20 || prodType == 19)
            {
                ConCatKey=orderinfo.SetGetLMuniqueID.ToString().Trim()+orderinfo.SetGetLegNo.ToString();            
            }

            // A buy/sell value of 1 adds the row's quantity to TotBuyQty and 2 adds it to
            // TotSellQty; any other value adds to neither. If Quantity is not numeric, TryParse
            // sets the field to 0, so the total is unchanged.
            if ((int) orderinfo.SetGetBuy_sell == 1)
            {
                double.TryParse(GetVal(rw, "Quantity", OrdDataTable).ToString(), out Quantity);
                TotBuyQty = TotBuyQty + Quantity;
            }
            else if ((int) orderinfo.SetGetBuy_sell == 2)
            {
                double.TryParse(GetVal(rw, "Quantity", OrdDataTable).ToString(), out Quantity);
                TotSellQty = TotSellQty + Quantity;
            }
            // FREQUENCY decides which month-combination property receives MONTHCOMBINATION. A
            // failed parse of DAYSORDATES or PERIODICITY stores 0.
            orderinfo.SetGetFrequency = GetVal(rw, "FREQUENCY", OrdDataTable).ToString();
            int daysordates = 0, periodicity = 0;
            int.TryParse( GetVal(rw, "DAYSORDATES", OrdDataTable).ToString(), out daysordates);
            int.TryParse( GetVal(rw, "PERIODICITY",  OrdDataTable).ToString(), out periodicity);
            orderinfo.SetGetDaysorDates = daysordates;
            orderinfo.SetGetPeriodicity = periodicity;
            // A recognised frequency fills only its own month-combination property and leaves the
            // other two untouched. Any other frequency clears all three to empty strings.
            if (orderinfo.SetGetFrequency.ToString() == "QUARTERLY")
            {
                orderinfo.SetGetQuarterlyMonthCombination = GetVal(rw, "MONTHCOMBINATION", OrdDataTable);
            }
            else if (orderinfo.SetGetFrequency.ToString() == "SEMI_ANUALLY")
            {
                orderinfo.SetGetSemiMonthCombination = GetVal(rw, "MONTHCOMBINATION", OrdDataTable);
            }
            else if (orderinfo.SetGetFrequency.ToString() == "ANUALLY")
            {
                orderinfo.SetGetAnuallyMonthCombination = GetVal(rw, "MONTHCOMBINATION", OrdDataTable);
            }
            else
            {
                orderinfo.SetGetQuarterlyMonthCombination = "";
                orderinfo.SetGetSemiMonthCombination = "";
                orderinfo.SetGetAnuallyMonthCombination = "";
            }
            orderinfo.SetGetErrorData = GetVal(rw, "ERRORMESSAGES", OrdDataTable).ToString();
            // Holding the lock across both ContainsKey and Add means no other thread locking on
            // m_OrdBookInfo can insert the same key between the check and the insert. The lock is
            // released in the try on the normal path and in the catch if an exception occurs.
            Monitor.Enter(m_OrdBookInfo);
            try
            {
                // When the key already exists, the first stored entry is kept and this new object
                // is discarded from the book.
                if (!m_OrdBookInfo.ContainsKey(ConCatKey))
                {
                    m_OrdBookInfo.Add(ConCatKey, orderinfo);
                }
                Monitor.Exit(m_OrdBookInfo);
            }
            catch (Exception) { try { Monitor.Exit(m_OrdBookInfo); } catch (Exception) { } }
            // TotNoSpreadQty counts only rows whose ORDERSUBTYPE is "SPREAD". TotNoQty counts
            // every row that reaches this point, including rows whose key was a duplicate.
            if (orderinfo.SetGetOrderSubType.ToString() == "SPREAD") { TotNoSpreadQty++; }
            TotNoQty++;
            return orderinfo;
        }
    }
}
