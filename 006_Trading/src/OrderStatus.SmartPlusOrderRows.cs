/*
 * Writes one order's fields into a row of the fgcOrderStatus grid, first inserting and colouring a
 * new row when b_Createnew is set. When it is called off the UI thread it re-queues itself through
 * BeginInvoke and returns; on the UI thread it reads the display precision from the exchange
 * table, writes each column by name, and ends by focusing the grid and running SelectRow_Process.
 * It reads and writes form-level state (nPrecision, the row colours, the grid itself), so later
 * calls see the precision left by earlier ones. Any exception on the UI pass is logged and
 * swallowed, which can leave a row partly filled.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Classic;
using Trading;

namespace Trading
{
    public partial class OrderStatus : Form
    {
        //*********************************************************************************
        private void FillSmartPlusOrderStatus(OrderInfo Ordinfo, int SRowno, bool b_Createnew)
        {
            // The catch covers only the UI-thread pass; on a worker thread the work is queued and
            // runs later inside its own try.
            try
            {
                // Grid changes must run on the thread that owns the form, so calls from other
                // threads are redirected here.
                if (this.InvokeRequired)
                {
                    DoStatusUpdateDelegate TokentConfigDelegate = new DoStatusUpdateDelegate(this.FillSmartPlusOrderStatus);
                    // BeginInvoke does not wait, so when the worker's call returns the row may not
                    // be written yet. The queued call re-enters this method with the same three
                    // arguments, where InvokeRequired is then false.
                    this.BeginInvoke(TokentConfigDelegate, new object[] { Ordinfo, SRowno, b_Createnew });
                }
                else
                {
                    // The product type is compared as text; isCover later relabels the leg so that
                    // a cover order shows as leg 1.
                    bool isCover = Ordinfo.SetGetProduct_type.ToString().Equals("COVER");//SRT-4856 Release 5.6 CP20 : Smart spread order id is displayed as blank in orderbook grid 
                    if (b_Createnew)
                    {
                        // AddItem inserts an empty row at SRowno and pushes the rows below it
                        // down. With b_Createnew false, SRowno must already point at the order's
                        // existing row.
                        fgcOrderStatus.AddItem("", SRowno);
                        #region SRT-6010
                        // The side is compared as an int against BuySell values, and the chosen
                        // colour spans columns 0 to Cols - 1 of the row. A side outside SELL, BUY
                        // and CROSS leaves the row's colour unchanged, and colouring happens only
                        // when the row is created.
                        if (((int)Ordinfo.SetGetBuy_sell).Equals((int)BuySell.SELL))
                        {
                            fgcOrderStatus.set_Cell(CellPropertySettings.flexcpBackColor, SRowno, 0, SRowno, fgcOrderStatus.Cols - 1, sellRowColor);
                        }
                        else if (((int)Ordinfo.SetGetBuy_sell).Equals((int)BuySell.BUY))
                        {
                            fgcOrderStatus.set_Cell(CellPropertySettings.flexcpBackColor, SRowno, 0, SRowno, fgcOrderStatus.Cols - 1, buyRowColor);
                        }
                        else if (((int)Ordinfo.SetGetBuy_sell).Equals((int)BuySell.CROSS))
                        {
                            fgcOrderStatus.set_Cell(CellPropertySettings.flexcpBackColor, SRowno, 0, SRowno, fgcOrderStatus.Cols - 1, System.Drawing.Color.IndianRed);
                        }
                        #endregion
                    }
                    // If the exchange is not in CurrentExchanges, or the entry is null, nPrecision
                    // keeps whatever value an earlier call left. Prices on this row are then
                    // formatted with that value.
                    if (MdiTrading.CurrentExchanges.ContainsKey(Ordinfo.SetGetExchange.ToString()))
                    {
                        ExchangeHelper exchange = MdiTrading.CurrentExchanges[Ordinfo.SetGetExchange];

                        if (exchange != null)
                            nPrecision = exchange.GetPrecision();
                    }

                    fgcOrderStatus.SetData(SRowno, "exchange", Ordinfo.SetGetExchange);
                    fgcOrderStatus.SetData(SRowno, "buySell", Ordinfo.SetGetBuy_sell);

                    // Called after the exchange and buySell cells for this row are written.
                    SetVenueWiseRowColor(fgcOrderStatus, SRowno);

                    //SRT-5165 Release 5.7 : Limit protection to be shown in HoverWindow as L1 and L2 instead of empty and L1 respectively

                    if (Ordinfo.SetGetLegNo.ToString().Equals("0"))
                    {
                        // Leg 0 gets an image in the Type column instead of text, and no leg label
                        // is written for it.
                        fgcOrderStatus.SetCellImage(SRowno, fgcOrderStatus.ColumnCollection.IndexOf("Type"), Trading.Properties.Resources.s_2);  
                    }
                    else
                    {
                        // Worked cases: a non-cover order on leg 2 shows "L2"; a cover order shows
                        // "L1" whatever its leg number.
                        String strLegNo = "L" + (isCover ? "1" : Ordinfo.SetGetLegNo.ToString()); //SRT-4856
                      
                        fgcOrderStatus.SetData(SRowno, fgcOrderStatus.ColumnCollection.IndexOf("Type"), strLegNo);
                    }
                    fgcOrderStatus.SetData(SRowno, "transNO", Ordinfo.SetGetTransID.ToString());
                    // Cover orders store leg 2 as 1 and keep any other leg number as received. A
                    // non-cover order stores its leg number unchanged.
                    fgcOrderStatus.SetData(SRowno, "legNo", isCover ? (Ordinfo.SetGetLegNo == 2 ? 1 : Ordinfo.SetGetLegNo) : Ordinfo.SetGetLegNo);  
                    fgcOrderStatus.SetData(SRowno, "LMUniqueID", Ordinfo.SetGetLMuniqueID);
                    fgcOrderStatus.SetData(SRowno, "status", Ordinfo.SetGetstrOrdStatus);
                    if (Ordinfo.SetGetPrice_cond.ToString() == "STLM")
                    {
                        // For price condition STLM the order price is ignored and zero is shown,
                        // formatted with the same nPrecision as other prices.
                        fgcOrderStatus.SetData(SRowno, "price", 0.00.ToString(nPrecision));
                    }
                    else
                    {
                        fgcOrderStatus.SetData(SRowno, "price", ((double)Ordinfo.SetGetPrice).ToString(nPrecision));
                    }
                    fgcOrderStatus.SetData(SRowno, "orderQty", Ordinfo.SetGetQty);

                    // On an update to an existing spread row the symbol cell is left as it is. A
                    // new row, or any other sub-type, takes the lookup symbol.
                    if (Ordinfo.SetGetOrderSubType.ToString() != "SPREAD" || b_Createnew)  //in case of spread the spread symbol name is already set before
                    {
                        fgcOrderStatus.SetData(SRowno, "symbol", Ordinfo.SetGetLookup_symbol);
                    }

                    fgcOrderStatus.SetData(SRowno, "ordID", Ordinfo.SetGetOrderID);
                    fgcOrderStatus.SetData(SRowno, "clientID", Ordinfo.SetGetOrdering_client_id);

                    fgcOrderStatus.SetData(SRowno, "ordUserId", Ordinfo.SetGetOrdering_User_id);
                    fgcOrderStatus.SetData(SRowno, "product", Ordinfo.SetGetProduct_type);
                    fgcOrderStatus.SetData(SRowno, "TradingSession", Ordinfo.SetGetTradingSession);
                    fgcOrderStatus.SetData(SRowno, "priceCond", Ordinfo.SetGetPrice_cond);
                    fgcOrderStatus.SetData(SRowno, "triggerPrice", ((double)Ordinfo.SetGetTriggerPrice).ToString(nPrecision));
                    fgcOrderStatus.SetData(SRowno, "series", Ordinfo.SetGetSeries);

                    fgcOrderStatus.SetData(SRowno, "custodianid", Ordinfo.SetGetCustodianID);
                    fgcOrderStatus.SetData(SRowno, "clientname", Ordinfo.SetGetUserName);
                    fgcOrderStatus.SetData(SRowno, "execAvgRate", ((double)Ordinfo.SetGetExecAvgRate).ToString(nPrecision));

                    fgcOrderStatus.SetData(SRowno, "execQty", Ordinfo.SetGetExecQty);
                    fgcOrderStatus.SetData(SRowno, "PendingQty", Ordinfo.SetGetPendingQty);
                    fgcOrderStatus.SetData(SRowno, "currCode", Ordinfo.SetGetCurrencyCode);
                    
                    fgcOrderStatus.SetData(SRowno, "channel", Ordinfo.SetGetChannel);
                    fgcOrderStatus.SetData(SRowno, "Segment", Ordinfo.SetGetSegment);
                    fgcOrderStatus.SetData(SRowno, "discQty", Ordinfo.SetGetDiscQty);
                    fgcOrderStatus.SetData(SRowno, "OrderSubType", Ordinfo.SetGetOrderSubType.ToString());

                    // The reply time goes through SetOrdReplyTime instead of a direct SetData. It
                    // is written again in the second region below.
                    SetOrdReplyTime(fgcOrderStatus, SRowno, Ordinfo.SetGetOrderReplyTime); //SRT-5228 show the exchange response time instead of Local time for (CP26 and CP33 cases)

                    #region Fill fgOrder Fields
                    fgcOrderStatus.SetData(SRowno, "TimeCond", Ordinfo.SetGetTime_cond);
                    // Derivative columns are filled only for segment FO or exchange NSEDEBT. Other
                    // orders leave these cells untouched.
                    if (Ordinfo.SetGetSegment.ToString().Equals("FO") || Ordinfo.SetGetExchange.ToString().Equals("NSEDEBT"))
                    {
                        fgcOrderStatus.SetData(SRowno, "instType", Ordinfo.SetGetInstType);
                        fgcOrderStatus.SetData(SRowno, "callPut", Ordinfo.SetGetCallPut);

                        fgcOrderStatus.SetData(SRowno, "style", Ordinfo.SetGetStyle);
                        // A strike of zero or less writes nothing, so on an updated row any
                        // earlier strike value stays in the cell.
                        if ((double)Ordinfo.SetGetStrikePrice > 0)
                        {
                            fgcOrderStatus.SetData(SRowno, "strikePrice", ((double)Ordinfo.SetGetStrikePrice).ToString(nPrecision));
                        }

                        // The MinValue test comes first. Only a real date reaches the else branch;
                        // otherwise the expiry cell is not written.
                        if ((DateTime)Ordinfo.SetGetExpDate == System.DateTime.MinValue || Ordinfo.SetGetExpDate == null || Ordinfo.SetGetExpDate.Equals(""))
                        {
                        }
                        else
                        {
                            DateTime dt = (DateTime)Ordinfo.SetGetExpDate;
                            MonthType mt = (MonthType)dt.Month;
                            // Day padded to two digits, then the MonthType name cast from the
                            // month number, then the last two digits of a four-digit year. For
                            // example, 5 March 2024 gives "05", then the name for month 3, then
                            // "24".
                            fgcOrderStatus.SetData(SRowno, "expDate", dt.Day.ToString("00") + mt.ToString() + dt.Year.ToString().Substring(2, 2));
                        }
                        if ((DateTime)Ordinfo.SetGetTifdate == System.DateTime.MinValue || Ordinfo.SetGetTifdate == null || Ordinfo.SetGetTifdate.Equals(""))
                        {
                        }
                        else
                        {
                            DateTime dt = (DateTime)Ordinfo.SetGetTifdate;
                            MonthType mt = (MonthType)dt.Month;
                            // Unlike expDate, the day is not padded here, so day 5 gives "5"
                            // rather than "05".
                            fgcOrderStatus.SetData(SRowno, "TifDate", dt.Day.ToString() + mt.ToString() + dt.Year.ToString().Substring(2, 2));
                        }
                    }
                    fgcOrderStatus.SetData(SRowno, "ClientType", Ordinfo.SetGetClient_type);
                    fgcOrderStatus.SetData(SRowno, "OrderSource", Ordinfo.SetGetorder_source.ToString());
                    fgcOrderStatus.SetData(SRowno, "Ioc", Ordinfo.SetGetbIOC.ToString());

                    if (!string.IsNullOrEmpty(Ordinfo.SetGetDpId))
                    {
                        // The DP id and DP client code are joined with a hyphen, and only when the
                        // DP id is non-empty. The client code part is not checked.
                        fgcOrderStatus.SetData(SRowno, "DPID", Ordinfo.SetGetDpId + "-" + Ordinfo.SetGetDPClientCode);
                    }
                    // A purchase type whose underlying value is 0 or less is not written, so the
                    // cell keeps its earlier content.
                    if ((int)Ordinfo.SetGetPurchaseType > 0)
                    {
                        fgcOrderStatus.SetData(SRowno, "PurchaseType", Ordinfo.SetGetPurchaseType.ToString());
                    }
                    // Only the exact text "N" maps to PHYSICAL. Every other value, including an
                    // empty one, shows DEMAT.
                    fgcOrderStatus.SetData(SRowno, "SettleMode", Ordinfo.SetGetDepositorySettlement.ToString() == "N" ? "PHYSICAL" : "DEMAT");

                    fgcOrderStatus.SetData(SRowno, "ClientCode2", Ordinfo.SetGetOrderingUserCode2);
                    fgcOrderStatus.SetData(SRowno, "ClientCode3", Ordinfo.SetGetOrderingUserCode3);
                    fgcOrderStatus.SetData(SRowno, "FolioNo", Ordinfo.SetGetFolioNumber);
                    if ((int)Ordinfo.SetGetFrequency > 0)
                    {
                        // The enum name is shown with underscores turned into spaces, e.g.
                        // SEMI_ANUALLY becomes "SEMI ANUALLY".
                        fgcOrderStatus.SetData(SRowno, "frequency", Ordinfo.SetGetFrequency.ToString().Replace('_', ' '));
                    }
                    // Zero values for days/dates and periodicity are skipped, not written as 0.
                    if (Ordinfo.SetGetDaysorDates > 0)
                    {
                        fgcOrderStatus.SetData(SRowno, "daysordates", Ordinfo.SetGetDaysorDates);
                    }
                    if (Ordinfo.SetGetPeriodicity > 0)
                    {
                        fgcOrderStatus.SetData(SRowno, "periodicity", Ordinfo.SetGetPeriodicity);
                    }
                    if ((int)Ordinfo.SetGetFrequency > 0) //if Frequency not received from backend - , don't display Month combination at all
                    {
                        // The frequency name selects which month-combination field is read. Its
                        // enum name is shown with underscores turned into hyphens.
                        if (Ordinfo.SetGetFrequency.ToString() == "QUARTERLY")
                        {
                            fgcOrderStatus.SetData(SRowno, "monthcombination", Ordinfo.SetGetQuarterlyMonthCombination.ToString().Replace('_', '-'));
                        }
                        else if (Ordinfo.SetGetFrequency.ToString() == "SEMI_ANUALLY")
                        {
                            fgcOrderStatus.SetData(SRowno, "monthcombination", Ordinfo.SetGetSemiMonthCombination.ToString().Replace('_', '-'));
                        }

                        else if (Ordinfo.SetGetFrequency.ToString() == "ANUALLY")
                        {
                            fgcOrderStatus.SetData(SRowno, "monthcombination", Ordinfo.SetGetAnuallyMonthCombination.ToString().Replace('_', '-'));
                        }
                        else
                        {
                            // Any other positive frequency clears the month combination. This
                            // overwrites a value left by an earlier update of the same row.
                            fgcOrderStatus.SetData(SRowno, "monthcombination", "");
                        }
                    }
                    #endregion
                    #region Fill FgTodayOrder Fields
                    // This region writes the reply time and most of the columns above a second
                    // time, from the same OrderInfo fields. The cells therefore end with the same
                    // values as after the first pass. Any edit to a column here or above must be
                    // matched in the other place, because the later write wins.
                    SetOrdReplyTime(fgcOrderStatus, SRowno, Ordinfo.SetGetOrderReplyTime);

                    //SRT-5164 Release 5.7 : SL order placed successfully message not sown in order status window
                    fgcOrderStatus.SetData(SRowno, "currCode", Ordinfo.SetGetCurrencyCode);
                   
                    fgcOrderStatus.SetData(SRowno, "channel", Ordinfo.SetGetChannel);
                    fgcOrderStatus.SetData(SRowno, "Segment", Ordinfo.SetGetSegment);
                    fgcOrderStatus.SetData(SRowno, "discQty", Ordinfo.SetGetDiscQty);
                    fgcOrderStatus.SetData(SRowno, "OrderSubType", Ordinfo.SetGetOrderSubType.ToString());
                    fgcOrderStatus.SetData(SRowno, "TimeCond", Ordinfo.SetGetTime_cond);
                    if (Ordinfo.SetGetSegment.ToString().Equals("FO") || Ordinfo.SetGetExchange.ToString().Equals("NSEDEBT"))
                    {
                        fgcOrderStatus.SetData(SRowno, "instType", Ordinfo.SetGetInstType);
                        fgcOrderStatus.SetData(SRowno, "callPut", Ordinfo.SetGetCallPut);
                        fgcOrderStatus.SetData(SRowno, "style", Ordinfo.SetGetStyle);
                        if ((double)Ordinfo.SetGetStrikePrice > 0)
                        {
                            fgcOrderStatus.SetData(SRowno, "strikePrice", ((double)Ordinfo.SetGetStrikePrice).ToString(nPrecision));
                        }
                        if ((DateTime)Ordinfo.SetGetExpDate == System.DateTime.MinValue || Ordinfo.SetGetExpDate == null || Ordinfo.SetGetExpDate.Equals(""))
                        {
                        }
                        else
                        {
                            DateTime dt = (DateTime)Ordinfo.SetGetExpDate;
                            MonthType mt = (MonthType)dt.Month;
                            fgcOrderStatus.SetData(SRowno, "expDate", dt.Day.ToString("00") + mt.ToString() + dt.Year.ToString().Substring(2, 2));
                        }
                        if ((DateTime)Ordinfo.SetGetTifdate == System.DateTime.MinValue || Ordinfo.SetGetTifdate == null || Ordinfo.SetGetTifdate.Equals(""))
                        {
                        }
                        else
                        {
                            DateTime dt = (DateTime)Ordinfo.SetGetTifdate;
                            MonthType mt = (MonthType)dt.Month;
                            fgcOrderStatus.SetData(SRowno, "TifDate", dt.Day.ToString() + mt.ToString() + dt.Year.ToString().Substring(2, 2));
                        }
                    }
                    fgcOrderStatus.SetData(SRowno, "ClientType", Ordinfo.SetGetClient_type);
                    fgcOrderStatus.SetData(SRowno, "OrderSource", Ordinfo.SetGetorder_source.ToString());
                    fgcOrderStatus.SetData(SRowno, "Ioc", Ordinfo.SetGetbIOC.ToString());

                    if (!string.IsNullOrEmpty(Ordinfo.SetGetDpId))
                    {
                        fgcOrderStatus.SetData(SRowno, "DPID", Ordinfo.SetGetDpId + "-" + Ordinfo.SetGetDPClientCode);
                    }
                    if ((int)Ordinfo.SetGetPurchaseType > 0)
                    {
                        fgcOrderStatus.SetData(SRowno, "PurchaseType", Ordinfo.SetGetPurchaseType.ToString());
                    }
                    fgcOrderStatus.SetData(SRowno, "SettleMode", Ordinfo.SetGetDepositorySettlement.ToString() == "N" ? "PHYSICAL" : "DEMAT");

                    fgcOrderStatus.SetData(SRowno, "ClientCode2", Ordinfo.SetGetOrderingUserCode2);
                    fgcOrderStatus.SetData(SRowno, "ClientCode3", Ordinfo.SetGetOrderingUserCode3);
                    fgcOrderStatus.SetData(SRowno, "FolioNo", Ordinfo.SetGetFolioNumber);
                    if ((int)Ordinfo.SetGetFrequency > 0)
                    {
                        fgcOrderStatus.SetData(SRowno, "frequency", Ordinfo.SetGetFrequency.ToString().Replace('_', ' '));
                    }
                    if (Ordinfo.SetGetDaysorDates > 0)
                    {
                        fgcOrderStatus.SetData(SRowno, "daysordates", Ordinfo.SetGetDaysorDates);
                    }
                    if (Ordinfo.SetGetPeriodicity > 0)
                    {
                        fgcOrderStatus.SetData(SRowno, "periodicity", Ordinfo.SetGetPeriodicity);
                    }
                    if ((int)Ordinfo.SetGetFrequency > 0) //if Frequency not received from backend - , don't display Month combination at all
                    {
                        if (Ordinfo.SetGetFrequency.ToString() == "QUARTERLY")
                        {
                            fgcOrderStatus.SetData(SRowno, "monthcombination", Ordinfo.SetGetQuarterlyMonthCombination.ToString().Replace('_', '-'));
                        }
                        else if (Ordinfo.SetGetFrequency.ToString() == "SEMI_ANUALLY")
                        {
                            fgcOrderStatus.SetData(SRowno, "monthcombination", Ordinfo.SetGetSemiMonthCombination.ToString().Replace('_', '-'));
                        }

                        else if (Ordinfo.SetGetFrequency.ToString() == "ANUALLY")
                        {
                            fgcOrderStatus.SetData(SRowno, "monthcombination", Ordinfo.SetGetAnuallyMonthCombination.ToString().Replace('_', '-'));
                        }
                        else
                        {
                            fgcOrderStatus.SetData(SRowno, "monthcombination", "");
                        }
                    }
                    // Spread scrip codes and both expiries are written only for SPREAD orders,
                    // using the fields' own ToString text without date formatting.
                    if (Ordinfo.SetGetOrderSubType.ToString() == "SPREAD")
                    {
                        fgcOrderStatus.SetData(SRowno, "spreadscripcodes", Ordinfo.SetGetSpreadScripCode.ToString());

                        fgcOrderStatus.SetData(SRowno, "spreadexpiry1", Ordinfo.SetGetExpDate1.ToString());
                        fgcOrderStatus.SetData(SRowno, "spreadexpiry2", Ordinfo.SetGetExpDate2.ToString());

                    }
                    #endregion
                    // Rows counts every row in the grid, including row 0. Focus and
                    // SelectRow_Process run only when at least one row exists beyond the first.
                    if (fgcOrderStatus.Rows > 1)
                    {
                        fgcOrderStatus.Focus();
                        SelectRow_Process();
                    }
                }
            }
            catch (Exception er)
            {
                // Only the exception message is logged and nothing is rethrown. The caller cannot
                // tell that the row update stopped partway.
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Orderstatus  Flex updation exception  " + er.Message);
            }
        }
    }
}
