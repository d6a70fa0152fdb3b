/*
 * Fills the order status window's two grids from a queried order table and then keeps them current
 * from single order replies. SetOrderBookInfo splits the table by status into open rows for
 * fgcOrderStatus and the remaining rows for fgcExecOrderStatus, then updates the count and total
 * labels. SetOrderBookInfoOLD builds each order itself, puts every row in one grid and clears
 * b_IsQueryActive. UpdateOrderBookInfo runs each reply on the window's thread and replaces or adds
 * its entry in m_OrdBookInfo, keyed by TransID followed by LegNo. While b_IsQueryActive is set,
 * replies change no grid row, and known replies still update the dictionary.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Threading;
using System.ComponentModel;

using C1.Win.C1FlexGrid.Classic;

using System.Linq;

namespace Trading
{
    public partial class OrderStatus : System.Windows.Forms.Form
    {
        /// <param name="OrdDataTable"> dataset for data </param>
        public void SetOrderBookInfo(DataTable OrdDataTable)
        {
            // Every exception in this method ends in the outer catch, which only logs it, so the
            // labels and grids can be left partly updated.
            try
            {
                int opencount = 0;
                DataRow[] OpenRows;
                RedrawSettings RDWSetting;
                OrderInfo OrdInfo;

                // The only difference between the two branches is the sort: with an LMUNIQUEID
                // column, rows with the same TRANSID are ordered by LMUNIQUEID from highest to
                // lowest.
                if (OrdDataTable.Columns.Contains("LMUNIQUEID"))
                {
                    // The status list is built from enum values plus literal codes. The same list,
                    // negated with "not in", selects the completed rows below, so the two
                    // selections must be kept in step.
                    OpenRows = OrdDataTable.Select("Status in(" + ((int)OrdStatus.PENDING) + "," + ((int)OrdStatus.ACCEPTED) + ",12,11," + ((int)OrdStatus.PENDINGRISK) + ",15,21,23)", "TRANSID ASC,LMUNIQUEID DESC");

                    // Counts open rows whose ORDERSUBTYPE is the text '21'. Only this count is
                    // used, to correct the open-order label.
                    opencount = OrdDataTable.Select("Status in(" + ((int)OrdStatus.PENDING) + "," + ((int)OrdStatus.ACCEPTED) + ",12,11," + ((int)OrdStatus.PENDINGRISK) + ",15,21,23) and ORDERSUBTYPE = '21'").Length;
                }
                else
                {
                    OpenRows = OrdDataTable.Select("Status in(" + ((int)OrdStatus.PENDING) + "," + ((int)OrdStatus.ACCEPTED) + ",12,11," + ((int)OrdStatus.PENDINGRISK) + ",15,21,23)", "TRANSID ASC");

                    opencount = OrdDataTable.Select("Status in(" + ((int)OrdStatus.PENDING) + "," + ((int)OrdStatus.ACCEPTED) + ",12,11," + ((int)OrdStatus.PENDINGRISK) + ",15,21,23) and ORDERSUBTYPE = '21'").Length;
                }

                // Two rows of subtype '21' count as one order, with integer division. For example,
                // 10 open rows with 5 such rows show 10 - 2 = 8.
                lblopenorderscount.Text = "Open Orders : " + ((OpenRows.Length - (opencount / 2)));

                if (OpenRows.Length > 0)
                {
                    // Redrawing is turned off so the grid does not repaint after each row. The
                    // previous setting is restored in the finally block, even when a fill throws.
                    RDWSetting = fgcOrderStatus.Redraw;
                    fgcOrderStatus.Redraw = RedrawSettings.None;
                    try
                    {
                        // SetSpreadOrderBookInfo is given the whole table, not only the open rows,
                        // and it runs before any open row is filled.
                        SetSpreadOrderBookInfo(OrdDataTable);

                        foreach (DataRow Dr in OpenRows)
                        {
                            // createorderinfo builds the OrderInfo from the row. The table is
                            // passed with the row, in the same way as the GetVal calls in
                            // SetOrderBookInfoOLD.
                            OrdInfo = createorderinfo(Dr, OrdDataTable);
                            // Smart-plus orders are chosen by comparing the subtype's text with
                            // "SMARTPLUS_ORDER", so the spelling must match exactly.
                            if (OrdInfo.SetGetOrderSubType.ToString().Equals("SMARTPLUS_ORDER"))
                            {
                                // Row 1 and true are the same arguments UpdateOrderBookInfo uses
                                // to add a new order. Here every open row is filled this way.
                                FillSmartPlusOrderStatus(OrdInfo, 1, true);
                            }
                            else
                            {
                                FillOrderStatusData(OrdInfo, 1, true);
                            }
                        }

                        // The order log menu is enabled only after every open row has filled
                        // without an exception.
                        contextMnuOrderLog.Enabled = true;
                    }
                    catch (System.Exception e1)
                    {
                        // A failed row stops the open-row loop, but the completed rows are still
                        // processed after the finally block.
                        MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in Open Order Status filling:" + e1.Message);
                    }
                    finally
                    {
                        fgcOrderStatus.Redraw = RDWSetting;
                    }
                }

                // This is the complement of the open selection, with the same sort rule.
                if (OrdDataTable.Columns.Contains("LMUNIQUEID"))
                    OpenRows = OrdDataTable.Select("Status not in(" + ((int)OrdStatus.PENDING) + "," + ((int)OrdStatus.ACCEPTED) + ",12,11," + ((int)OrdStatus.PENDINGRISK) + ",15,21,23)", "TRANSID ASC,LMUNIQUEID DESC");
                else
                    OpenRows = OrdDataTable.Select("Status not in(" + ((int)OrdStatus.PENDING) + "," + ((int)OrdStatus.ACCEPTED) + ",12,11," + ((int)OrdStatus.PENDINGRISK) + ",15,21,23)", "TRANSID ASC");

                // Unlike the open count, this label counts every completed row with no subtype
                // correction.
                lblcompleteorders.Text = "Completed Orders : " + OpenRows.Length;

                if (OpenRows.Length > 0){

                    // SetSpreadOrderBookInfo runs again before the completed rows, so a table with
                    // both kinds of rows calls it twice.
                    SetSpreadOrderBookInfo(OrdDataTable);

                    RDWSetting = fgcExecOrderStatus.Redraw;
                    fgcExecOrderStatus.Redraw = RedrawSettings.None;
                    try
                    {
                        // The table has already been used to select rows, so this check guards
                        // only the loop.
                        if (OrdDataTable != null)
                        {
                            foreach (DataRow Dr in OpenRows)
                            {                                
                                OrdInfo = createorderinfo(Dr, OrdDataTable);
                                if (OrdInfo.SetGetOrderSubType.ToString().Equals("SMARTPLUS_ORDER"))
                                {
                                    FillSmartPlusExecOrderStatus(OrdInfo, 1, true);
                                }
                                else
                                {
                                    FillExecOrderStatusData(OrdInfo, 1, true);
                                }
                            }
                        }
                    }
                    catch (System.Exception e1)
                    {
                        MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in Open Order Status filling:" + e1.Message);
                    }
                    finally
                    {
                        fgcExecOrderStatus.Redraw = RDWSetting;
                    }
                }
                // TotBuyQty, TotSellQty, TotNoQty and TotNoSpreadQty are fields this method never
                // fills. They are read here after the fill calls above have run.
                string totbuy = "";
                string totsell = "";
                string totorder = "";

                totbuy = "Tot.Buy Order Qty: " + TotBuyQty;
                totsell = "Tot.Sell Order Qty: " + TotSellQty;
                // The reduced value is written back into TotNoQty itself. For example, TotNoQty 12
                // and TotNoSpreadQty 4 leave 10 in the field and on the label.
                TotNoQty = TotNoQty - (TotNoSpreadQty / 2);
                // The cast to int drops any fractional part before the value is shown.
                totorder = "Tot.Number Of Order: " + (int)TotNoQty;

                tslTotalBuy.Text = totbuy;
                tslTotalSell.Text = totsell;
                tslTotalOrder.Text = totorder;

                // Wakes every thread waiting on the m_OrdBookInfo object. The empty catch keeps
                // any failure of the pulse from reaching the outer handler.
                try { Monitor.PulseAll(m_OrdBookInfo); }
                catch { }
            }
            catch (System.Exception e)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Orderstatus  Query replay updation exception  " + e.Message);
            }
        }

        /// <param name="OrdDataTable"> dataset for data </param>
        public void SetOrderBookInfoOLD(DataTable OrdDataTable)
        {
            // The whole table is filled into fgcOrderStatus with no split by status, and the
            // totals are counted here rather than taken from fields.
            try
            {
                SetSpreadOrderBookInfo(OrdDataTable);

                // BuyOrderQty and SellOrderQty add up Quantity by side. rowCount counts every row,
                // duplicates included.
                double BuyOrderQty = 0, SellOrderQty = 0;
                double qty = 0;
                int DNC = 0;

                int rowCount = 0;
                RedrawSettings RDWSetting = fgcOrderStatus.Redraw;
                fgcOrderStatus.Redraw = RedrawSettings.None;

                foreach (DataRow row in OrdDataTable.Rows)
                {
                    OrderInfo OrdInfo = new OrderInfo();

                    OrdInfo.SetGetLogin_id = MdiTrading.UserDetails.m_UserCode;
                    OrdInfo.SetGetUserName = GetVal(row, "USERNAME", OrdDataTable).ToString();

                    // TransID and LegNo are parsed with Parse, so a missing or non-numeric value
                    // throws. The outer catch then ends the whole fill.
                    OrdInfo.SetGetTransID = Int64.Parse(GetVal(row, "TransID", OrdDataTable).ToString());
                    OrdInfo.SetGetLegNo = int.Parse(GetVal(row, "LegNo", OrdDataTable).ToString());

                    OrdInfo.SetGetOrdering_User_id = GetVal(row, "EnteringUserCode", OrdDataTable).ToString();
                    OrdInfo.SetGetOrdering_client_id = GetVal(row, "OrderingUserCode", OrdDataTable).ToString();

                    OrdInfo.SetGetProduct_type = GetVal(row, "ProductType", OrdDataTable).ToString();
                    OrdInfo.SetGetTradingSession = GetVal(row, "MARKETPHASE", OrdDataTable).ToString();

                    OrdInfo.SetGetExchange = GetVal(row, "VenueCode", OrdDataTable).ToString();
                    OrdInfo.SetGetLookup_symbol = GetVal(row, "SecurityCode", OrdDataTable).ToString();
                    OrdInfo.SetGetSegment = GetVal(row, "Segment", OrdDataTable);
                    OrdInfo.SetGetInstType = GetVal(row, "InstrumentType", OrdDataTable).ToString();
                    OrdInfo.SetGetSeries = GetVal(row, "Series", OrdDataTable).ToString();
                    OrdInfo.SetGetStrikePrice = GetVal(row, "StrikePrice", OrdDataTable).ToString();
                    OrdInfo.SetGetExpDate = GetVal(row, "ExpirationDate", OrdDataTable);
                    OrdInfo.SetGetCallPut = GetVal(row, "CallPut", OrdDataTable).ToString();
                    OrdInfo.SetGetStyle = GetVal(row, "Style", OrdDataTable).ToString();

                    OrdInfo.SetGetQty = GetVal(row, "Quantity", OrdDataTable);
                    OrdInfo.SetGetDiscQty = GetVal(row, "DisclosedQuantity", OrdDataTable);
                    OrdInfo.SetGetPrice = GetVal(row, "Price", OrdDataTable).ToString();
                    OrdInfo.SetGetBookedPrice = GetVal(row, "BookedPrice", OrdDataTable).ToString();
                    OrdInfo.SetGetScripCode = GetVal(row, "VenueScripCode", OrdDataTable).ToString();
                    // VenueScripCode fills both the scrip code and the spread scrip code.
                    OrdInfo.SetGetSpreadScripCode = GetVal(row, "VenueScripCode", OrdDataTable).ToString();
                    OrdInfo.SetGetExpDate1 = GetVal(row, "SpreadExpiry1", OrdDataTable);
                    OrdInfo.SetGetExpDate2 = GetVal(row, "SpreadExpiry2", OrdDataTable);
                    OrdInfo.SetGetBuy_sell = GetVal(row, "BuyorSell", OrdDataTable).ToString();
                    OrdInfo.SetGetExecAvgRate = GetVal(row, "ExecAvgRate", OrdDataTable).ToString();
                    OrdInfo.SetGetExecQty = GetVal(row, "ExecQty", OrdDataTable);
                    OrdInfo.SetGetstrOrdStatus = GetVal(row, "Status", OrdDataTable).ToString();
                    OrdInfo.SetGetPendingQty = GetVal(row, "PendingQty", OrdDataTable);
                    // For cancelled, rejected and traded orders, the pending quantity is shown as
                    // "0" whatever the PendingQty column holds.
                    if ((int)OrdInfo.SetGetstrOrdStatus == (int)OrdStatus.CANCELLED || (int)OrdInfo.SetGetstrOrdStatus == (int)OrdStatus.REJECTED || (int)OrdInfo.SetGetstrOrdStatus == (int)OrdStatus.TRADED)
                    {
                        OrdInfo.SetGetPendingQty = "0";
                    }
                    OrdInfo.SetGetReducedQty = GetVal(row, "ReducedQty", OrdDataTable);
                    OrdInfo.SetGetOrderReplyTime = GetVal(row, "OrderReplyTime", OrdDataTable).ToString();
                    OrdInfo.SetGetCurrencyCode = GetVal(row, "CurrencyCode", OrdDataTable).ToString();
                    OrdInfo.SetGetChannel = GetVal(row, "Channel", OrdDataTable).ToString();

                    OrdInfo.SetGetTriggerPrice = GetVal(row, "TriggerPrice", OrdDataTable).ToString();
                    OrdInfo.SetGetPrice_cond = GetVal(row, "PriceCondition", OrdDataTable).ToString();

                    OrdInfo.SetGetbIOC = GetVal(row, "IOC", OrdDataTable).ToString();
                    OrdInfo.SetGetOrderID = GetVal(row, "OrderID", OrdDataTable).ToString();
                    OrdInfo.SetGetTifdate = GetVal(row, "TIFDATE", OrdDataTable).ToString();
                    OrdInfo.SetGetTime_cond = GetVal(row, "TIFCD", OrdDataTable).ToString();
                    OrdInfo.SetGetMFQty = GetVal(row, "MINIMUMFILLQTY", OrdDataTable).ToString();
                    OrdInfo.SetGetOrderSubType = GetVal(row, "ORDERSUBTYPE", OrdDataTable).ToString();
                    OrdInfo.SetGetCustodianID = GetVal(row, "CUSTODIANID", OrdDataTable).ToString();
                    OrdInfo.SetGetClient_type = GetVal(row, "CLIENTTYPE", OrdDataTable).ToString();
                    OrdInfo.SetGetorder_source = GetVal(row, "ORDERSOURCE", OrdDataTable).ToString();
                    OrdInfo.SetGetPurchaseType = GetVal(row, "PURCHASETYPE", OrdDataTable).ToString();
                    OrdInfo.SetGetDepositorySettlement = GetVal(row, "DEPOSITORYSETTLEMENT", OrdDataTable).ToString();

                    OrdInfo.SetGetDpId = GetVal(row, "DPID", OrdDataTable).ToString();
                    OrdInfo.SetGetDPClientCode = GetVal(row, "DPCLIENTCODE", OrdDataTable).ToString();

                    OrdInfo.SetGetOrderingUserCode2 = GetVal(row, "ORDERINGUSERCODE2", OrdDataTable).ToString();
                    OrdInfo.SetGetOrderingUserCode3 = GetVal(row, "ORDERINGUSERCODE3", OrdDataTable).ToString();
                    OrdInfo.SetGetFolioNumber = GetVal(row, "FOLIONO", OrdDataTable).ToString();
                    OrdInfo.SetGetMOH = GetVal(row, "MOH", OrdDataTable).ToString();
                    OrdInfo.SetGetUserRemarks = GetVal(row, "REMARKS", OrdDataTable).ToString();
                    OrdInfo.SetGetSequenceid = GetVal(row, "SequenceId", OrdDataTable).ToString();
                    // TryParse leaves DNC at 0 when the column holds no valid integer.
                    Int32.TryParse(GetVal(row, "DNC", OrdDataTable).ToString(), out DNC);
                    OrdInfo.SetGetDNC = DNC;
                    OrdInfo.SetGetGroupName = GetVal(row, "Groupid", OrdDataTable).ToString();
                    OrdInfo.SetGetOMS = GetVal(row, "OMS", OrdDataTable).ToString();
                    OrdInfo.SetGetORDERROUTE = GetVal(row, "ORDERROUTE", OrdDataTable).ToString();

                    // The key is the two numbers joined as text. For example, TransID 12 and LegNo
                    // 3 give "123", the same form UpdateOrderBookInfo builds.
                    string Key = OrdInfo.SetGetTransID.ToString().Trim() + OrdInfo.SetGetLegNo.ToString().Trim();

                    // A Quantity that does not parse adds 0. A row whose side is neither BUY nor
                    // SELL is counted in neither total.
                    if ((int)OrdInfo.SetGetBuy_sell == (int)OrderSide.BUY)
                    {
                        double.TryParse(GetVal(row, "Quantity", OrdDataTable).ToString(), out qty);
                        BuyOrderQty = BuyOrderQty + qty;
                    }
                    else if ((int)OrdInfo.SetGetBuy_sell == (int)OrderSide.SELL)
                    {
                        double.TryParse(GetVal(row, "Quantity", OrdDataTable).ToString(), out qty);
                        SellOrderQty = SellOrderQty + qty;

                    }
                    OrdInfo.SetGetFrequency = GetVal(row, "FREQUENCY", OrdDataTable).ToString();

                    int DaysOrDates=0;
                    int Periodicity=0;
                    int.TryParse(GetVal(row, "DAYSORDATES", OrdDataTable).ToString(), out DaysOrDates);
                    int.TryParse(GetVal(row, "PERIODICITY", OrdDataTable).ToString(), out Periodicity);

                    OrdInfo.SetGetDaysorDates = DaysOrDates;
                    OrdInfo.SetGetPeriodicity = Periodicity;


                    // FREQUENCY decides which one of the three month-combination properties
                    // receives MONTHCOMBINATION. Any other frequency clears all three. The strings
                    // must match these exact spellings.
                    if (OrdInfo.SetGetFrequency.ToString() == "QUARTERLY")
                    {
                       OrdInfo.SetGetQuarterlyMonthCombination = GetVal(row, "MONTHCOMBINATION", OrdDataTable);
                    }
                    else if (OrdInfo.SetGetFrequency.ToString() == "SEMI_ANUALLY")
                    {
                       OrdInfo.SetGetSemiMonthCombination = GetVal(row, "MONTHCOMBINATION", OrdDataTable);
                    }
                    else if (OrdInfo.SetGetFrequency.ToString() == "ANUALLY")
                    {
                        OrdInfo.SetGetAnuallyMonthCombination = GetVal(row, "MONTHCOMBINATION", OrdDataTable);
                    }
                    else
                    {
                       OrdInfo.SetGetQuarterlyMonthCombination ="";
                       OrdInfo.SetGetSemiMonthCombination = "";
                       OrdInfo.SetGetAnuallyMonthCombination = "";
                    }


                    // The check and the add run under the lock on m_OrdBookInfo, and only the
                    // first row for a key is stored. A later row with the same key is not stored
                    // but is still filled into the grid below.
                    Monitor.Enter(m_OrdBookInfo);
                    try
                    {
                        if (!m_OrdBookInfo.ContainsKey(Key))
                        {
                            m_OrdBookInfo.Add(Key, OrdInfo);
                        }
                        Monitor.Exit(m_OrdBookInfo);
                    }
                    catch {
                        try { Monitor.Exit(m_OrdBookInfo); }
                        catch { }
                    }

                    FillOrderStatusData(OrdInfo, 1, true);

                    rowCount = rowCount + 1;
                }
                // Redrawing is restored only after every row has been filled.
                fgcOrderStatus.Redraw = RDWSetting;

                string totbuy = "";
                string totsell = "";
                string totorder = "";

                totbuy = "Tot.Buy Order Qty: " + BuyOrderQty;
                totsell = "Tot.Sell Order Qty: " + SellOrderQty;
                // This count includes every row, so it can differ from SetOrderBookInfo, which
                // subtracts half of TotNoSpreadQty.
                totorder = "Tot.Number Of Order: " + rowCount;

                tslTotalBuy.Text = totbuy;
                tslTotalSell.Text = totsell;
                tslTotalOrder.Text = totorder;

                try { Monitor.PulseAll(m_OrdBookInfo); }
                catch { }

                // Clearing the flag lets UpdateOrderBookInfo add new orders and repaint known rows
                // again. The flag is cleared only if no exception occurred earlier.
                b_IsQueryActive = false;
            }
            catch (System.Exception e)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Orderstatus  Query replay updation exception  " + e.Message);
            }
        }

        /// <summary>
        /// Description : CheckOrdInfoUpdation()
        /// returns non null values for OrderInfo in case updation
        /// </summary>
        private object CheckOrdInfoUpdation(object OldVal, object NewVal)
        {
            // Prefers the new value, then the old one, and gives an empty string when both are
            // null. For example, ("5", null) gives "5", (null, "7") gives "7" and (null, null)
            // gives "".
            string Str = "";

            if (OldVal != null)
            {
                if (NewVal == null)
                    return OldVal;

                return NewVal;
            }
            else
            {
                if (NewVal == null)
                    return Str;

                return NewVal;
            }
        }

        public void UpdateOrderBookInfo(OrderInfo Ordinfo)
        {
            // A reply from the order listener's thread is applied on the window's thread, after the
            // replies before it: the row a reply looks up is then already added by the one before.
            if (InvokeRequired)
            {
                // BeginInvoke queues the call and returns at once. On the window's thread
                // InvokeRequired is false, so the call runs the code below.
                BeginInvoke(new Action<OrderInfo>(UpdateOrderBookInfo), Ordinfo);
                return;
            }
            try
            {
                #region OPenORderFill

                bool bIsRemoveStatus = false;
                Int64 TransID = Ordinfo.SetGetTransID;
                int LegNo = Ordinfo.SetGetLegNo;

                string Key = TransID.ToString().Trim() + LegNo.ToString().Trim();

                if (m_OrdBookInfo.ContainsKey(Key))
                {
                    // The stored entry is replaced even while a query is active, so the book holds
                    // the newest reply even when its grid row is not repainted.
                    m_OrdBookInfo[Key] = Ordinfo;
                    #region OrderUpdation in orderstatus window
                    // The row is looked up by TransID and LegNo, the book's key: the legs of one order
                    // share its TransID. Index 0 is taken as not found, which fits a header row at index 0.
                    int RowIndex = GetRowIndex(TransID, LegNo);
                    //TO AVOID UPDATAION WHEN QUERYACTIVE
                    if (RowIndex > 0 && !b_IsQueryActive)
                    {
                        FillOrderStatusData(Ordinfo, RowIndex, false);
                    }
                    #endregion OrderUpdation in orderstatus window
                }
                else
                {
                    string Expiry = "";
                    // Only the "FO" segment builds an expiry; other segments pass an empty string.
                    // If SetGetExpDate does not hold a DateTime, the cast throws and the outer
                    // catch logs it.
                    if (Ordinfo.SetGetSegment.ToString().Equals("FO"))
                    {
                        DateTime tmpExpiry = (DateTime)Ordinfo.SetGetExpDate;

                        // The expiry is built as two-digit day, month name and two-digit year, for
                        // example "05" + month 3 name + "24", the form of the filter's expiry list.
                        // This is the format ISActiveScrip is given.
                        Expiry = tmpExpiry.Day.ToString("00") + ((MonthType)tmpExpiry.Month).ToString() + tmpExpiry.Year.ToString().Substring(2, 2);
                    }

                    // A reply with an unknown key is stored and shown only when no query is
                    // running and ISActiveScrip accepts the order's client, exchange, symbol,
                    // contract fields and expiry. Call/put and style are passed as one joined
                    // string. A rejected reply is not stored, so the next reply for that key comes
                    // through this branch again.
                    if (!b_IsQueryActive && ISActiveScrip(Ordinfo.SetGetOrdering_client_id, Ordinfo.SetGetExchange, Ordinfo.SetGetLookup_symbol, Ordinfo.SetGetSegment.ToString(), Ordinfo.SetGetInstType.ToString(), Expiry, Ordinfo.SetGetCallPut + Ordinfo.SetGetStyle, Ordinfo.SetGetStrikePrice.ToString()))
                    {
                        // The key is added here with no lock, unlike the add in
                        // SetOrderBookInfoOLD.
                        m_OrdBookInfo.Add(Key, Ordinfo);

                        // The new order is filled with row 1 and true, the same arguments the full
                        // fills use for each row.
                        FillOrderStatusData(Ordinfo, 1, true);

                        SelectRow_Process();
                    }
                }

                #region ReMove Status Implementation
                //If conf = y Then
                //Remove all the status other than active status and remove order if order status is not same with the active tab status
                if (MdiTrading.m_ConnSettingsReader.RemoveStatus)
                {
                    // Pending orders never cause a re-query. Neither does a filter of "ALL" or an
                    // empty filter.
                    if ((int)Ordinfo.SetGetstrOrdStatus != (int)OrdStatus.PENDING)
                    {
                        if (m_OrderFilterClass.SetGetOrdStatus.Equals("ALL") || m_OrderFilterClass.SetGetOrdStatus.Equals(""))
                        {
                        }
                        else
                        {
                            // Any status other than ACCEPTED, PENDING or PENDINGRISK causes a
                            // re-query when a specific status filter is set. For example, a
                            // cancelled reply under the "OPEN" filter re-queries.
                            if ((int)Ordinfo.SetGetstrOrdStatus != (int)OrdStatus.ACCEPTED && (int)Ordinfo.SetGetstrOrdStatus != (int)OrdStatus.PENDING && (int)Ordinfo.SetGetstrOrdStatus != (int)OrdStatus.PENDINGRISK)
                            {
                                bIsRemoveStatus = true;
                            }
                            else if (!m_OrderFilterClass.SetGetOrdStatus.Equals(Ordinfo.SetGetstrOrdStatus))
                            {
                                // An ACCEPTED or PENDINGRISK reply re-queries when the filter
                                // differs from its status, except that the "OPEN" filter keeps
                                // both. For example, an ACCEPTED reply under "OPEN" does not
                                // re-query.
                                if (!(m_OrderFilterClass.SetGetOrdStatus.Equals("OPEN") && ((int)Ordinfo.SetGetstrOrdStatus == (int)OrdStatus.ACCEPTED || (int)Ordinfo.SetGetstrOrdStatus == (int)OrdStatus.PENDINGRISK)))
                                {
                                    bIsRemoveStatus = true;
                                }
                            }

                            if (bIsRemoveStatus)
                            {
                                // The grid is not edited here. SendQuery requests the order book
                                // again, and the rows are rebuilt from that reply.
                                SendQuery();
                            }
                        }
                    }
                }
                #endregion

                #endregion
            }
            catch (System.Exception e)
            {
                // A failing reply is logged and dropped. Later replies still go through this
                // method.
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in UpdateOrderBookInfo() in Orderstatus:" + e.Message);
            }
        }

    }//class OrderStatus
}//namespace Trading
