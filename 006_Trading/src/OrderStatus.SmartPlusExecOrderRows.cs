/*
 * Writes one order's details into a row of a flex grid, first inserting and colouring the row when
 * asked. The method re-enters itself on the UI thread through BeginInvoke when called from another
 * thread. On that thread it picks a price format from the order's exchange, copies order fields
 * into named columns, and fills the derivative, scheduling and spread columns only when their
 * conditions hold. It ends by focusing the grid and running the row selection handler. The price
 * format is kept in the form-level nPrecision field, which the rest of the class shares.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Classic;
namespace Trading
{
    public partial class OrderStatus : Form
    {
        #region FillSmartPlus Exec OrderStatus
        /// <summary>
        /// SRowno is the grid row that gets written; b_Createnew makes the method insert that row
        /// before filling it, so a false value must point at a row that already exists.
        /// </summary>
        private void FillSmartPlusExecOrderStatus(OrderInfo Ordinfo, int SRowno, bool b_Createnew)
        {
            try
            {
                // The grid may only be touched on the thread that created the form. BeginInvoke
                // queues the same call with the same three arguments and returns at once, so the
                // row is filled later and the caller never waits for it.
                if (InvokeRequired)
                {
                    DoStatusUpdateDelegate DelEd = new DoStatusUpdateDelegate(FillSmartPlusExecOrderStatus);
                    BeginInvoke(DelEd, new object[] { Ordinfo, SRowno, b_Createnew });
                }
                else
                {
                    if (b_Createnew)
                    {
                        // AddItem with an index inserts an empty row at SRowno and moves any later
                        // rows down by one, so row numbers the caller keeps for those rows shift.
                        fgcExecOrderStatus.AddItem("", SRowno);

                        // The buy/sell value is compared as an int against the BuySell members. A
                        // value that matches none of the three leaves the new row's back colour
                        // unset.
                        if (((int)Ordinfo.SetGetBuy_sell).Equals((int)BuySell.SELL))
                        {
                            // The range runs from column 0 to Cols - 1, so the colour covers the
                            // whole row and not just one cell.
                            fgcExecOrderStatus.set_Cell(CellPropertySettings.BackColor, SRowno, 0, SRowno, fgcExecOrderStatus.Cols - 1, sellRowColor);

                        }
                        else if (((int)Ordinfo.SetGetBuy_sell).Equals((int)BuySell.BUY))
                        {
                            fgcExecOrderStatus.set_Cell(CellPropertySettings.BackColor, SRowno, 0, SRowno, fgcExecOrderStatus.Cols - 1, buyRowColor);
                        }
                        else if (((int)Ordinfo.SetGetBuy_sell).Equals((int)BuySell.CROSS))
                        {
                            fgcExecOrderStatus.set_Cell(CellPropertySettings.BackColor, SRowno, 0, SRowno, fgcExecOrderStatus.Cols - 1, Color.IndianRed);
                        }
                    }

                    // nPrecision is only replaced when the exchange is registered and its helper
                    // is not null. Otherwise the format set by an earlier call stays in place and
                    // is used for every price below.
                    if (MdiTrading.CurrentExchanges.ContainsKey(Ordinfo.SetGetExchange.ToString()))
                    {
                        // The key test uses SetGetExchange.ToString(), but the lookup passes
                        // SetGetExchange itself, so the lookup depends on that value converting to
                        // the dictionary's key type.
                        ExchangeHelper objExchange = MdiTrading.CurrentExchanges[Ordinfo.SetGetExchange];
                        if (objExchange != null)
                        {
                            nPrecision = objExchange.GetPrecision();
                        }
                    }
                    fgcExecOrderStatus.SetData(SRowno, "exchange", Ordinfo.SetGetExchange);
                    fgcExecOrderStatus.SetData(SRowno, "buySell", Ordinfo.SetGetBuy_sell);

                    // This runs after the buy/sell colouring and after the exchange cell is
                    // written, so anything it sets on the row is applied on top of the colour
                    // chosen above.
                    SetVenueWiseRowColor(fgcExecOrderStatus, SRowno);

                    // Leg number 0 puts an image in the Type column. Any other leg shows text
                    // instead, so leg 2 is shown as "L2".
                    if (Ordinfo.SetGetLegNo.ToString().Equals("0"))
                    {
                        fgcExecOrderStatus.SetCellImage(SRowno, fgcExecOrderStatus.ColumnCollection.IndexOf("Type"), Trading.Properties.Resources.s_2);
                    }
                    else
                    {
                        string SLegNo = "L" + Ordinfo.SetGetLegNo.ToString();
                        fgcExecOrderStatus.SetData(SRowno, fgcExecOrderStatus.ColumnCollection.IndexOf("Type"), SLegNo);
                    }

                    fgcExecOrderStatus.SetData(SRowno, "transNO", Ordinfo.SetGetTransID.ToString());
                    fgcExecOrderStatus.SetData(SRowno, "legNo", Ordinfo.SetGetLegNo);
                    fgcExecOrderStatus.SetData(SRowno, "LMUniqueID", Ordinfo.SetGetLMuniqueID);
                    fgcExecOrderStatus.SetData(SRowno, "status", Ordinfo.SetGetstrOrdStatus);
                    // Prices are cast to double and formatted with nPrecision, so the digits shown
                    // follow the exchange chosen above, or the previous call's exchange when no
                    // lookup succeeded.
                    fgcExecOrderStatus.SetData(SRowno, "price", ((double)Ordinfo.SetGetPrice).ToString(nPrecision));
                    fgcExecOrderStatus.SetData(SRowno, "orderQty", Ordinfo.SetGetQty);
                    // For a SPREAD order the symbol is written only when the row is created. Later
                    // updates to that row leave the symbol from the first write in place.
                    if (Ordinfo.SetGetOrderSubType.ToString() != "SPREAD" || b_Createnew)
                    {
                        fgcExecOrderStatus.SetData(SRowno, "symbol", Ordinfo.SetGetLookup_symbol);
                    }
                    fgcExecOrderStatus.SetData(SRowno, "ordID", Ordinfo.SetGetOrderID);
                    fgcExecOrderStatus.SetData(SRowno, "clientID", Ordinfo.SetGetOrdering_client_id);
                    fgcExecOrderStatus.SetData(SRowno, "ordUserId", Ordinfo.SetGetOrdering_User_id);
                    fgcExecOrderStatus.SetData(SRowno, "product", Ordinfo.SetGetProduct_type);
                    fgcExecOrderStatus.SetData(SRowno, "TradingSession", Ordinfo.SetGetTradingSession);
                    fgcExecOrderStatus.SetData(SRowno, "priceCond", Ordinfo.SetGetPrice_cond);
                    fgcExecOrderStatus.SetData(SRowno, "triggerPrice", ((double)Ordinfo.SetGetTriggerPrice).ToString(nPrecision));
                    fgcExecOrderStatus.SetData(SRowno, "series", Ordinfo.SetGetSeries);
                    fgcExecOrderStatus.SetData(SRowno, "custodianid", Ordinfo.SetGetCustodianID);
                    fgcExecOrderStatus.SetData(SRowno, "clientname", Ordinfo.SetGetUserName);
                    fgcExecOrderStatus.SetData(SRowno, "execAvgRate", ((double)Ordinfo.SetGetExecAvgRate).ToString(nPrecision));
                    fgcExecOrderStatus.SetData(SRowno, "execQty", Ordinfo.SetGetExecQty);
                    fgcExecOrderStatus.SetData(SRowno, "PendingQty", Ordinfo.SetGetPendingQty);
                    fgcExecOrderStatus.SetData(SRowno, "currCode", Ordinfo.SetGetCurrencyCode);
                    fgcExecOrderStatus.SetData(SRowno, "channel", Ordinfo.SetGetChannel);
                    fgcExecOrderStatus.SetData(SRowno, "Segment", Ordinfo.SetGetSegment);
                    fgcExecOrderStatus.SetData(SRowno, "discQty", Ordinfo.SetGetDiscQty);
                    fgcExecOrderStatus.SetData(SRowno, "OrderSubType", Ordinfo.SetGetOrderSubType.ToString());
                    // How the reply time is formatted into its cell is left to SetOrdReplyTime. It
                    // is given the grid and row, so it writes straight into the same row.
                    SetOrdReplyTime(fgcExecOrderStatus, SRowno, Ordinfo.SetGetOrderReplyTime);
                    fgcExecOrderStatus.SetData(SRowno, "TimeCond", Ordinfo.SetGetTime_cond);
                    // Instrument, option and expiry columns are filled only for the FO segment or
                    // the NSEDEBT exchange. Orders from other segments leave these cells as they
                    // were.
                    if (Ordinfo.SetGetSegment.ToString().Equals("FO") || Ordinfo.SetGetExchange.ToString().Equals("NSEDEBT"))
                    {
                        fgcExecOrderStatus.SetData(SRowno, "instType", Ordinfo.SetGetInstType);
                        fgcExecOrderStatus.SetData(SRowno, "callPut", Ordinfo.SetGetCallPut);
                        fgcExecOrderStatus.SetData(SRowno, "style", Ordinfo.SetGetStyle);
                        // A strike of zero or less is skipped, so the strike cell stays empty for
                        // instruments without one.
                        if ((double)Ordinfo.SetGetStrikePrice > 0.0)
                        {
                            fgcExecOrderStatus.SetData(SRowno, "strikePrice", ((double)Ordinfo.SetGetStrikePrice).ToString(nPrecision));
                        }
                        // The date value is tested against null, an empty string and
                        // DateTime.MinValue before the cast, so only a real date is formatted. The
                        // cast still needs the value to be a boxed DateTime.
                        if (Ordinfo.SetGetExpDate != null && !Ordinfo.SetGetExpDate.Equals("") && (DateTime)Ordinfo.SetGetExpDate != DateTime.MinValue)
                        {
                            DateTime ExpiryDate = (DateTime)Ordinfo.SetGetExpDate;
                            // The expiry is built as a two-digit day, then the MonthType name for
                            // the month number, then the last two digits of the year. For 5 March
                            // 2024 that is "05", then MonthType's name for 3, then "24".
                            fgcExecOrderStatus.SetData(SRowno, "expDate", ExpiryDate.Day.ToString("00") + ((MonthType)ExpiryDate.Month).ToString() + ExpiryDate.Year.ToString().Substring(2, 2));
                        }
                        if (Ordinfo.SetGetTifdate != null && !Ordinfo.SetGetTifdate.Equals("") && (DateTime)Ordinfo.SetGetTifdate != DateTime.MinValue)
                        {
                            DateTime TifDate = (DateTime)Ordinfo.SetGetTifdate;
                            // Unlike the expiry, the day here is not padded, so the 5th is written
                            // as "5" and not "05".
                            fgcExecOrderStatus.SetData(SRowno, "TifDate", TifDate.Day + ((MonthType)TifDate.Month).ToString() + TifDate.Year.ToString().Substring(2, 2));
                        }
                    }
                    fgcExecOrderStatus.SetData(SRowno, "ClientType", Ordinfo.SetGetClient_type);
                    fgcExecOrderStatus.SetData(SRowno, "OrderSource", Ordinfo.SetGetorder_source.ToString());
                    fgcExecOrderStatus.SetData(SRowno, "Ioc", Ordinfo.SetGetbIOC.ToString());
                    // The DPID cell is only written when a DP id exists. It joins that id and the
                    // DP client code with a hyphen.
                    if (!string.IsNullOrEmpty(Ordinfo.SetGetDpId))
                    {
                        fgcExecOrderStatus.SetData(SRowno, "DPID", Ordinfo.SetGetDpId + "-" + Ordinfo.SetGetDPClientCode);
                    }
                    // A purchase type whose numeric value is 0 is not shown. Any higher value is
                    // written as its enum name.
                    if ((int)Ordinfo.SetGetPurchaseType > 0)
                    {
                        fgcExecOrderStatus.SetData(SRowno, "PurchaseType", Ordinfo.SetGetPurchaseType.ToString());
                    }
                    // Only a settlement value of exactly "N" shows PHYSICAL. Every other value,
                    // the empty string included, shows DEMAT.
                    fgcExecOrderStatus.SetData(SRowno, "SettleMode", (Ordinfo.SetGetDepositorySettlement.ToString() == "N") ? "PHYSICAL" : "DEMAT");
                    fgcExecOrderStatus.SetData(SRowno, "ClientCode2", Ordinfo.SetGetOrderingUserCode2);
                    fgcExecOrderStatus.SetData(SRowno, "ClientCode3", Ordinfo.SetGetOrderingUserCode3);
                    fgcExecOrderStatus.SetData(SRowno, "FolioNo", Ordinfo.SetGetFolioNumber);
                    // A frequency of 0 writes nothing. Otherwise underscores in the enum name
                    // become spaces, so SEMI_ANUALLY is shown as "SEMI ANUALLY".
                    if ((int)Ordinfo.SetGetFrequency > 0)
                    {
                        fgcExecOrderStatus.SetData(SRowno, "frequency", Ordinfo.SetGetFrequency.ToString().Replace('_', ' '));
                    }
                    if (Ordinfo.SetGetDaysorDates > 0)
                    {
                        fgcExecOrderStatus.SetData(SRowno, "daysordates", Ordinfo.SetGetDaysorDates);
                    }
                    if (Ordinfo.SetGetPeriodicity > 0)
                    {
                        fgcExecOrderStatus.SetData(SRowno, "periodicity", Ordinfo.SetGetPeriodicity);
                    }
                    // The month combination cell depends on the frequency name. Quarterly,
                    // semi-annual and annual orders each use their own combination property with
                    // underscores turned into hyphens, and any other non-zero frequency clears the
                    // cell to "".
                    if ((int)Ordinfo.SetGetFrequency > 0)
                    {
                        if (Ordinfo.SetGetFrequency.ToString()=="QUARTERLY")
                        {
                            fgcExecOrderStatus.SetData(SRowno, "monthcombination", Ordinfo.SetGetQuarterlyMonthCombination.ToString().Replace('_', '-'));
                        }
                        else if(Ordinfo.SetGetFrequency.ToString()=="SEMI_ANUALLY")
                        {
                            fgcExecOrderStatus.SetData(SRowno, "monthcombination", Ordinfo.SetGetSemiMonthCombination.ToString().Replace('_', '-'));
                        }
                        else if(Ordinfo.SetGetFrequency.ToString()=="ANUALLY")
                        {
                            fgcExecOrderStatus.SetData(SRowno, "monthcombination", Ordinfo.SetGetAnuallyMonthCombination.ToString().Replace('_', '-'));
                        }
                        else
                        {
                            fgcExecOrderStatus.SetData(SRowno, "monthcombination", "");
                        }
                    }
                    // These statements repeat the reply time, segment, derivative, DP, settlement
                    // and scheduling writes from the same order fields, with the same conditions,
                    // so the affected cells end up with the values written above.
                    SetOrdReplyTime(fgcExecOrderStatus, SRowno, Ordinfo.SetGetOrderReplyTime);
                    fgcExecOrderStatus.SetData(SRowno, "currCode", Ordinfo.SetGetCurrencyCode);
                    fgcExecOrderStatus.SetData(SRowno, "channel", Ordinfo.SetGetChannel);
                    fgcExecOrderStatus.SetData(SRowno, "Segment", Ordinfo.SetGetSegment);
                    fgcExecOrderStatus.SetData(SRowno, "discQty", Ordinfo.SetGetDiscQty);
                    fgcExecOrderStatus.SetData(SRowno, "OrderSubType", Ordinfo.SetGetOrderSubType.ToString());
                    fgcExecOrderStatus.SetData(SRowno, "TimeCond", Ordinfo.SetGetTime_cond);
                    // The same FO or NSEDEBT test guards the derivative columns here, with the
                    // same strike and date checks.
                    if (Ordinfo.SetGetSegment.ToString().Equals("FO") || Ordinfo.SetGetExchange.ToString().Equals("NSEDEBT"))
                    {
                        fgcExecOrderStatus.SetData(SRowno, "instType", Ordinfo.SetGetInstType);
                        fgcExecOrderStatus.SetData(SRowno, "callPut", Ordinfo.SetGetCallPut);
                        fgcExecOrderStatus.SetData(SRowno, "style", Ordinfo.SetGetStyle);
                        if ((double)Ordinfo.SetGetStrikePrice > 0.0)
                        {
                            fgcExecOrderStatus.SetData(SRowno, "strikePrice", ((double)Ordinfo.SetGetStrikePrice).ToString(nPrecision));
                        }
                        if (Ordinfo.SetGetExpDate != null && !Ordinfo.SetGetExpDate.Equals("") && (DateTime)Ordinfo.SetGetExpDate != DateTime.MinValue)
                        {
                            DateTime ExpiryDate = (DateTime)Ordinfo.SetGetExpDate;
                            fgcExecOrderStatus.SetData(SRowno, "expDate", ExpiryDate.Day.ToString("00") + ((MonthType)ExpiryDate.Month).ToString() + ExpiryDate.Year.ToString().Substring(2, 2));
                        }
                        if (Ordinfo.SetGetTifdate != null && !Ordinfo.SetGetTifdate.Equals("") && (DateTime)Ordinfo.SetGetTifdate != DateTime.MinValue)
                        {
                            DateTime TifDate = (DateTime)Ordinfo.SetGetTifdate;
                            fgcExecOrderStatus.SetData(SRowno, "TifDate", TifDate.Day + ((MonthType)TifDate.Month).ToString() + TifDate.Year.ToString().Substring(2, 2));
                        }
                    }
                    fgcExecOrderStatus.SetData(SRowno, "ClientType", Ordinfo.SetGetClient_type);
                    fgcExecOrderStatus.SetData(SRowno, "OrderSource", Ordinfo.SetGetorder_source.ToString());
                    fgcExecOrderStatus.SetData(SRowno, "Ioc", Ordinfo.SetGetbIOC.ToString());

                    if (!string.IsNullOrEmpty(Ordinfo.SetGetDpId))
                    {
                        fgcExecOrderStatus.SetData(SRowno, "DPID", Ordinfo.SetGetDpId + "-" + Ordinfo.SetGetDPClientCode);
                    }
                    if ((int)Ordinfo.SetGetPurchaseType > 0)
                    {
                        fgcExecOrderStatus.SetData(SRowno, "PurchaseType", Ordinfo.SetGetPurchaseType.ToString());
                    }
                    fgcExecOrderStatus.SetData(SRowno, "SettleMode", (Ordinfo.SetGetDepositorySettlement.ToString() == "N") ? "PHYSICAL" : "DEMAT");
                    fgcExecOrderStatus.SetData(SRowno, "ClientCode2", Ordinfo.SetGetOrderingUserCode2);
                    fgcExecOrderStatus.SetData(SRowno, "ClientCode3", Ordinfo.SetGetOrderingUserCode3);
                    fgcExecOrderStatus.SetData(SRowno, "FolioNo", Ordinfo.SetGetFolioNumber);
                    if ((int)Ordinfo.SetGetFrequency > 0)
                    {
                        fgcExecOrderStatus.SetData(SRowno, "frequency", Ordinfo.SetGetFrequency.ToString().Replace('_', ' '));
                    }
                    if (Ordinfo.SetGetDaysorDates > 0)
                    {
                        fgcExecOrderStatus.SetData(SRowno, "daysordates", Ordinfo.SetGetDaysorDates);
                    }
                    if (Ordinfo.SetGetPeriodicity > 0)
                    {
                        fgcExecOrderStatus.SetData(SRowno, "periodicity", Ordinfo.SetGetPeriodicity);
                    }
                    // For the month combination, a frequency of 0 again leaves the cell untouched
                    // and does not clear it. Only a non-zero frequency outside the three named
                    // cases clears it.
                    if ((int)Ordinfo.SetGetFrequency > 0)
                    {
                        if (Ordinfo.SetGetFrequency.ToString() == "QUARTERLY")
                        {
                            fgcExecOrderStatus.SetData(SRowno, "monthcombination", Ordinfo.SetGetQuarterlyMonthCombination.ToString().Replace('_', '-'));
                        }
                        else if (Ordinfo.SetGetFrequency.ToString() == "SEMI_ANUALLY")
                        {
                            fgcExecOrderStatus.SetData(SRowno, "monthcombination", Ordinfo.SetGetSemiMonthCombination.ToString().Replace('_', '-'));
                        }
                        else if (Ordinfo.SetGetFrequency.ToString() == "ANUALLY")
                        {
                            fgcExecOrderStatus.SetData(SRowno, "monthcombination", Ordinfo.SetGetAnuallyMonthCombination.ToString().Replace('_', '-'));
                        }
                        else
                        {
                            fgcExecOrderStatus.SetData(SRowno, "monthcombination", "");
                        }
                    }
                    // Only SPREAD orders get the spread scrip codes and the two expiry dates.
                    // These are written through ToString, so they show in that type's default text
                    // form and not in the day-month-year form used above.
                    if (Ordinfo.SetGetOrderSubType.ToString() == "SPREAD")
                    {
                        fgcExecOrderStatus.SetData(SRowno, "spreadscripcodes", Ordinfo.SetGetSpreadScripCode.ToString());
                        fgcExecOrderStatus.SetData(SRowno, "spreadexpiry1", Ordinfo.SetGetExpDate1.ToString());
                        fgcExecOrderStatus.SetData(SRowno, "spreadexpiry2", Ordinfo.SetGetExpDate2.ToString());
                    }


                    // The error data is written on every call. If it is null, ToString throws, and
                    // the catch below stops any further work on this row.
                    fgcExecOrderStatus.SetData(SRowno, "ERRORMESSAGES", Ordinfo.SetGetErrorData.ToString());
                    // Focusing the grid and running the selection handler only happens when the
                    // grid holds more than one row. It comes last so the handler sees the row
                    // fully written.
                    if (fgcExecOrderStatus.Rows > 1)
                    {
                        fgcExecOrderStatus.Focus();
                        SelectRow_Process();
                    }
                }
            }
            catch (Exception err)
            {
                // Any exception is only logged with its message and then swallowed. The row can be
                // left partly filled, and the caller gets no signal that it failed.
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Orderstatus  Flex updation exception  " + err.Message);
            }

        }
        #endregion
    }
}
