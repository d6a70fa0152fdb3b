/*
 * Writes one order's details into the order status grid fgcOrderStatus, always doing the grid work
 * on the UI thread. Orders whose status code falls in a fixed set are passed to the execution-row
 * fill routines, which place them at row 1. Other orders either get a new row inserted at row 1 or
 * have an existing row overwritten in place. Each row is coloured by side and subtype, given a
 * type image, and filled column by column by name, with prices formatted using the exchange's
 * precision. Afterwards the row-selection logic runs, and any exception is logged instead of being
 * thrown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using FEAPI;

using C1.Win.C1FlexGrid;
using System.Drawing.Printing;

using Charts;


namespace Trading
{
    public partial class OrderStatus : System.Windows.Forms.Form
    {
        /// <summary>
        /// RowNo is the grid row to overwrite when b_Createnew is false; when b_Createnew is true
        /// it is ignored and replaced by 1, so a new order is always inserted at index 1 and
        /// earlier rows shift down by one.
        /// </summary>
        private void FillOrderStatusData(OrderInfo Ordinfo, int RowNo, bool b_Createnew)
        {
            try{
                // Grid controls may only be touched on the thread that created them, so a call
                // from a feed thread re-posts itself to the form with the same arguments.
                if (this.InvokeRequired )
                { 
                    DoStatusUpdateDelegate dscudel = new DoStatusUpdateDelegate(FillOrderStatusData);
                    // BeginInvoke is asynchronous, so the caller returns before the row is
                    // written, and any exception is caught and logged by the re-posted call, not
                    // by the one that posted it.
                    this.BeginInvoke(dscudel, new object[] { Ordinfo, RowNo, b_Createnew });
                }
                else
                {
                    // These eleven status codes send the order to the execution-row path instead
                    // of the plain order row. Code 5, for example, is not in the list, so it takes
                    // the else branch below.
                    if ((int)Ordinfo.SetGetstrOrdStatus == 4
                        || (int)Ordinfo.SetGetstrOrdStatus == 6 || (int)Ordinfo.SetGetstrOrdStatus == 7 || (int)Ordinfo.SetGetstrOrdStatus == 8 || (int)Ordinfo.SetGetstrOrdStatus == 9 || (int)Ordinfo.SetGetstrOrdStatus == 10
                        || (int)Ordinfo.SetGetstrOrdStatus == 18 || (int)Ordinfo.SetGetstrOrdStatus == 19
                        || (int)Ordinfo.SetGetstrOrdStatus == 20 || (int)Ordinfo.SetGetstrOrdStatus == 22 || (int)Ordinfo.SetGetstrOrdStatus == 24)                                
                    {
                        // Both branches hand off with row 1 and true, so an execution row is
                        // always inserted at the top instead of being written over an older row.
                        if (b_Createnew)
                        {
                            if (Ordinfo.SetGetOrderSubType.ToString().Equals("SMARTPLUS_ORDER"))
                                FillSmartPlusExecOrderStatus(Ordinfo,1, true);
                            else
                            FillExecOrderStatusData(Ordinfo, 1, true);
                        }
                        else
                        {
                            // On an update the old row is deleted first, so the refreshed
                            // execution row moves to the top instead of leaving a stale copy. This
                            // relies on RowNo still pointing at the same order.
                            fgcOrderStatus.RemoveItem(RowNo);
                            if (Ordinfo.SetGetOrderSubType.ToString().Equals("SMARTPLUS_ORDER"))
                                FillSmartPlusExecOrderStatus(Ordinfo, 1, true);
                            else
                            FillExecOrderStatusData(Ordinfo, 1, true);
                        }
                    }
                    else
                    {
                        // For a SPREAD order, leg number "1" is skipped entirely, so no row is
                        // added or updated for that leg.
                        if (Ordinfo.SetGetOrderSubType.ToString() == "SPREAD")
                        {
                            if (Ordinfo.SetGetLegNo.ToString() == "1")
                                return;
                        }
                        
                        if (b_Createnew)
                        {
                            // A new order is always inserted at index 1, whatever RowNo was
                            // passed, and every later step writes to that row.
                            RowNo=1;
                            fgcOrderStatus.AddItem("", RowNo);
                            // Side code 1 gets sellRowColor and code 2 gets buyRowColor, so the
                            // colour names do not match the codes the way a reader might expect.
                            // Code 5 is shaded IndianRed, and any other code keeps the default
                            // back colour.
                            if (((int)Ordinfo.SetGetBuy_sell).Equals(1))
                            {
                                fgcOrderStatus.set_Cell(C1.Win.C1FlexGrid.Classic.CellPropertySettings.flexcpBackColor, RowNo, 0, RowNo, fgcOrderStatus.Cols - 1, sellRowColor);
                            }
                            else if (((int)Ordinfo.SetGetBuy_sell).Equals(2))
                            {
                                fgcOrderStatus.set_Cell(C1.Win.C1FlexGrid.Classic.CellPropertySettings.flexcpBackColor, RowNo, 0, RowNo, fgcOrderStatus.Cols - 1, buyRowColor);
                            }
                            else if (((int)Ordinfo.SetGetBuy_sell).Equals(5))
                            {
                                fgcOrderStatus.set_Cell(C1.Win.C1FlexGrid.Classic.CellPropertySettings.flexcpBackColor, RowNo, 0, RowNo, fgcOrderStatus.Cols - 1, Color.IndianRed);
                            }
                            // The Type column's index is found by name, so the image follows the
                            // column even if the columns are reordered.
                            fgcOrderStatus.SetCellImage(RowNo, fgcOrderStatus.ColumnCollection.IndexOf("Type"), Trading.Properties.Resources.N);
                            // This check comes after the side colouring and the N image, so a
                            // SPREAD row ends up PaleVioletRed with the s image no matter what its
                            // side is.
                            if (Ordinfo.SetGetOrderSubType.ToString() == "SPREAD")
                            {
                                fgcOrderStatus.set_Cell(C1.Win.C1FlexGrid.Classic.CellPropertySettings.flexcpBackColor, RowNo, 0, RowNo, fgcOrderStatus.Cols - 1, Color.PaleVioletRed);
                                fgcOrderStatus.SetCellImage(RowNo, fgcOrderStatus.ColumnCollection.IndexOf("Type"), Trading.Properties.Resources.s);
                            }
                        }                        

                        // nPrecision is a form field: if the exchange is not registered or its
                        // helper is null, the precision set by an earlier call is used for this
                        // row.
                        if(MdiTrading.CurrentExchanges.ContainsKey(Ordinfo.SetGetExchange.ToString()))
                        {                            
                            ExchangeHelper helper = MdiTrading.CurrentExchanges[Ordinfo.SetGetExchange];
                            if (helper != null) 
                            {
                                nPrecision = helper.GetPrecision();
                            }
                        }
                       
                        // Values are written by column key, so each name here must match a column
                        // key defined on the grid.
                        fgcOrderStatus.SetData(RowNo, "transNO", Ordinfo.SetGetTransID.ToString());
                        fgcOrderStatus.SetData(RowNo, "legNo", Ordinfo.SetGetLegNo);
                        fgcOrderStatus.SetData(RowNo, "status", Ordinfo.SetGetstrOrdStatus);
                        fgcOrderStatus.SetData(RowNo, "exchange", Ordinfo.SetGetExchange);
                        fgcOrderStatus.SetData(RowNo, "buySell", Ordinfo.SetGetBuy_sell);

                        // This runs after exchange and buySell are stored in the row, so the venue
                        // colouring can see them, and it can override the side colour set above.
                        SetVenueWiseRowColor(fgcOrderStatus, RowNo);

                        // Statuses other than 1, 3 and 5 get a yellow status cell. Rows that are
                        // updated in place keep any style set earlier, because nothing here clears
                        // it.
                        if ((int)Ordinfo.SetGetstrOrdStatus != 3 
                            && (int)Ordinfo.SetGetstrOrdStatus != 5 
                            && (int)Ordinfo.SetGetstrOrdStatus != 1)
                        {
                            // Styles.Add is called on every matching update with the same name,
                            // and the resulting style is applied only to the status cell of this
                            // row.
                            C1.Win.C1FlexGrid.CellStyle cellstyle2 = fgcOrderStatus.Styles.Add("ColumnColor");
                            cellstyle2.BackColor = System.Drawing.Color.Yellow;
                            fgcOrderStatus.SetCellStyle(RowNo, fgcOrderStatus.ColumnCollection.IndexOf("status"), cellstyle2);
                        }


                        // Price, trigger price, average rate and strike are all cast to double and
                        // formatted with the same nPrecision.
                        fgcOrderStatus.SetData(RowNo, "price", ((double)Ordinfo.SetGetPrice).ToString(nPrecision));
                        fgcOrderStatus.SetData(RowNo, "orderQty", Ordinfo.SetGetQty);
                        fgcOrderStatus.SetData(RowNo, "symbol", Ordinfo.SetGetLookup_symbol);
                        fgcOrderStatus.SetData(RowNo, "ordID", Ordinfo.SetGetOrderID);
                        fgcOrderStatus.SetData(RowNo, "clientID", Ordinfo.SetGetOrdering_client_id);
                        fgcOrderStatus.SetData(RowNo, "ordUserId", Ordinfo.SetGetOrdering_User_id);
                        fgcOrderStatus.SetData(RowNo, "product", Ordinfo.SetGetProduct_type);
                        fgcOrderStatus.SetData(RowNo, "priceCond", Ordinfo.SetGetPrice_cond);
                        fgcOrderStatus.SetData(RowNo, "triggerPrice", ((double)Ordinfo.SetGetTriggerPrice).ToString(nPrecision));
                        fgcOrderStatus.SetData(RowNo, "TradingSession", Ordinfo.SetGetTradingSession);
                        fgcOrderStatus.SetData(RowNo, "series", Ordinfo.SetGetSeries);
                        fgcOrderStatus.SetData(RowNo, "custodianid", Ordinfo.SetGetCustodianID);
                        fgcOrderStatus.SetData(RowNo, "clientname", Ordinfo.SetGetUserName);
                        fgcOrderStatus.SetData(RowNo, "execAvgRate", ((double)Ordinfo.SetGetExecAvgRate).ToString(nPrecision));
                        fgcOrderStatus.SetData(RowNo, "execQty", Ordinfo.SetGetExecQty);
                        fgcOrderStatus.SetData(RowNo, "PendingQty", Ordinfo.SetGetPendingQty);
                        fgcOrderStatus.SetData(RowNo, "ReducedQty", Ordinfo.SetGetReducedQty);
                        SetOrdReplyTime(fgcOrderStatus, RowNo, Ordinfo.SetGetOrderReplyTime);
                        fgcOrderStatus.SetData(RowNo, "currCode", Ordinfo.SetGetCurrencyCode);
                        fgcOrderStatus.SetData(RowNo, "channel", Ordinfo.SetGetChannel);
                        fgcOrderStatus.SetData(RowNo, "Segment", Ordinfo.SetGetSegment);
                        fgcOrderStatus.SetData(RowNo, "discQty", Ordinfo.SetGetDiscQty);
                        fgcOrderStatus.SetData(RowNo, "OrderSubType", Ordinfo.SetGetOrderSubType.ToString());
                        fgcOrderStatus.SetData(RowNo, "TimeCond", Ordinfo.SetGetTime_cond);
                        fgcOrderStatus.SetData(RowNo, "SequenceId", Ordinfo.SetGetSequenceid);
                        fgcOrderStatus.SetData(RowNo, "GroupID", Ordinfo.SetGetGroupName);
                        // The derivative columns are filled only for segment "FO". On rows of
                        // other segments these cells are left as they were.
                        if(Ordinfo.SetGetSegment.ToString().Equals("FO"))
                        {
                            fgcOrderStatus.SetData(RowNo, "instType", Ordinfo.SetGetInstType);
                            fgcOrderStatus.SetData(RowNo, "callPut", Ordinfo.SetGetCallPut);
                            fgcOrderStatus.SetData(RowNo, "style", Ordinfo.SetGetStyle);
                            // A strike of zero or less is left blank, so futures rows do not show
                            // a 0 strike.
                            if ((double)Ordinfo.SetGetStrikePrice > 0)
                            {
                                fgcOrderStatus.SetData(RowNo, "strikePrice", ((double)Ordinfo.SetGetStrikePrice).ToString(nPrecision));                                
                            }                           
                            // DateTime.MinValue is treated as "no expiry", and the cell is not
                            // written.
                            if ((DateTime)Ordinfo.SetGetExpDate != DateTime.MinValue && Ordinfo.SetGetExpDate != null && !Ordinfo.SetGetExpDate.Equals(""))
                            {
                                DateTime dt = (DateTime)Ordinfo.SetGetExpDate;
                                // The expiry text is a two-digit day, the MonthType name for the
                                // month, then the last two digits of the year. A day of 5 in a
                                // year ending in 24 gives "05", the month name and "24".
                                fgcOrderStatus.SetData(RowNo, "expDate", dt.Day.ToString("00") + ((MonthType)dt.Month).ToString() + dt.Year.ToString().Substring(2, 2));
                            }
                            // A TIF date is shown only when the time condition is "GTD" and the
                            // date is not DateTime.MinValue.
                            if (((DateTime)Ordinfo.SetGetTifdate != DateTime.MinValue) && Ordinfo.SetGetTime_cond.ToString() == "GTD" && Ordinfo.SetGetTifdate != null && !Ordinfo.SetGetTifdate.Equals(""))
                            {
                                DateTime dt = (DateTime)Ordinfo.SetGetTifdate;
                                // Unlike the expiry date, the day is not zero-padded here, so a
                                // day of 5 gives "5" and not "05".
                                fgcOrderStatus.SetData(RowNo, "TifDate", dt.Day.ToString() + ((MonthType)dt.Month).ToString() + dt.Year.ToString().Substring(2, 2));
                            }
                        }
                        fgcOrderStatus.SetData(RowNo, "ClientType", Ordinfo.SetGetClient_type);
                        fgcOrderStatus.SetData(RowNo, "OrderSource", Ordinfo.SetGetorder_source.ToString());
                        fgcOrderStatus.SetData(RowNo, "Ioc", Ordinfo.SetGetbIOC.ToString());
                        // The DP cell is written only when a DP id is present, and shows the id
                        // and client code joined by a hyphen.
                        if (!string.IsNullOrEmpty(Ordinfo.SetGetDpId))
                        {
                            fgcOrderStatus.SetData(RowNo, "DPID", (Ordinfo.SetGetDpId + "-" + Ordinfo.SetGetDPClientCode));
                        }
						// A purchase type of zero is treated as unset and leaves the cell
						// untouched.
						if ((int)Ordinfo.SetGetPurchaseType > 0)
                        {
                            fgcOrderStatus.SetData(RowNo, "PurchaseType", Ordinfo.SetGetPurchaseType.ToString());
                        }
						// Only "N" maps to PHYSICAL; every other value, including an empty one,
						// shows as DEMAT.
						fgcOrderStatus.SetData(RowNo, "SettleMode", Ordinfo.SetGetDepositorySettlement.ToString() == "N" ? "PHYSICAL" : "DEMAT");
                        fgcOrderStatus.SetData(RowNo, "ClientCode2", Ordinfo.SetGetOrderingUserCode2);
                        fgcOrderStatus.SetData(RowNo, "ClientCode3", Ordinfo.SetGetOrderingUserCode3);
                        fgcOrderStatus.SetData(RowNo, "FolioNo", Ordinfo.SetGetFolioNumber);
                        fgcOrderStatus.SetData(RowNo, "Remarks", Ordinfo.SetGetUserRemarks);
                        fgcOrderStatus.SetData(RowNo, "Sequenceid", Ordinfo.SetGetSequenceid);

                        // Frequency names have underscores shown as spaces, and a frequency of
                        // zero leaves this cell and the month-combination cell untouched.
                        if ((int)Ordinfo.SetGetFrequency > 0)
                        {
                            fgcOrderStatus.SetData(RowNo, "frequency", Ordinfo.SetGetFrequency.ToString().Replace('_', ' '));
                        }
                        if (Ordinfo.SetGetDaysorDates > 0)
                        {
                            fgcOrderStatus.SetData(RowNo, "daysordates", Ordinfo.SetGetDaysorDates);
                        }
                        if (Ordinfo.SetGetPeriodicity > 0)
                        {
                            fgcOrderStatus.SetData(RowNo, "periodicity", Ordinfo.SetGetPeriodicity);
                        }
                        // The month-combination cell is chosen by frequency name: QUARTERLY,
                        // SEMI_ANUALLY and ANUALLY each read their own combination value, with
                        // underscores turned into hyphens.
                        if ((int)Ordinfo.SetGetFrequency > 0)
                        {
                            if (Ordinfo.SetGetFrequency.ToString() == "QUARTERLY")
                            {
                                fgcOrderStatus.SetData(RowNo, "monthcombination", Ordinfo.SetGetQuarterlyMonthCombination.ToString().Replace('_', '-'));
                            }
                            else if (Ordinfo.SetGetFrequency.ToString() == "SEMI_ANUALLY")
                            {
                                fgcOrderStatus.SetData(RowNo, "monthcombination", Ordinfo.SetGetSemiMonthCombination.ToString().Replace('_', '-'));
                            }
                            else if (Ordinfo.SetGetFrequency.ToString() == "ANUALLY")
                            {
                                fgcOrderStatus.SetData(RowNo, "monthcombination", Ordinfo.SetGetAnuallyMonthCombination.ToString().Replace('_', '-'));
                            }
                            else
                            {
                                // Any other non-zero frequency clears the cell, so a value left
                                // from an earlier frequency on the same row is not shown.
                                fgcOrderStatus.SetData(RowNo, "monthcombination","");
                            }
                        }

                        fgcOrderStatus.SetData(RowNo, "ORDERROUTE", Ordinfo.SetGetORDERROUTE);
                        fgcOrderStatus.SetData(RowNo, "OMS", Ordinfo.SetGetOMS);
                        // Selection runs only when the grid has more than one row, so row 1 exists
                        // to select.
                        if (fgcOrderStatus.Rows > 1)
                        {                                               
                            if (IsActiveOrdStatus)
                            {
                                this.fgcOrderStatus.Focus();
                            }

                            // Selection processing runs on every fill, including in-place updates.
                            // Focus is moved to the grid only when the status window is the active
                            // one.
                            SelectRow_Process();
                        }


                    }

                  
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged and never rethrown, so a failed update can leave a row
                // partly filled with no sign of it in the UI.
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Orderstatus  Flex updation exception  " + ex.Message);
            }

        }
        
    }
}
