/*
 * Fills rows of the executed-order grid from OrderInfo objects, opens the order log for the row
 * double-clicked in the order status grid, and opens the smart-plus form to modify a multi-leg
 * order. Grid filling can be called from any thread: calls off the UI thread are posted back to it
 * through ExecOrderDelegate. Prices are formatted with the shared nPrecision field, which is
 * refreshed from the order's exchange on each fill. The order log looks up orders in
 * m_OrdBookInfo, keyed by transaction ID followed by leg number, and hands the built description
 * to frmMdi.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid.Classic;
using C1.Win.C1Command;
using OMSMessagingAPI.Messages.FieldType;
namespace Trading
{
    public partial class OrderStatus : Form
    {
        #region Delegate
        /// <summary>
        /// Has the same signature as FillExecOrderStatusData, so that method can post itself to the
        /// UI thread with its original arguments.
        /// </summary>
        public delegate void ExecOrderDelegate(OrderInfo Ordinfo, int RowNo, bool b_Createnew);
        #endregion

        #region Initalize Order table
        /// <summary>
        /// Writes one order into fgcExecOrderStatus. When b_Createnew is true, a new row is
        /// inserted at index 1, above the existing data rows, and the RowNo passed in is ignored.
        /// Otherwise RowNo must be the existing row to overwrite. Cells guarded by a condition
        /// further down are left as they were when the condition fails. Any exception is logged and
        /// swallowed, so the row can be left partly filled.
        /// </summary>
        private void FillExecOrderStatusData(OrderInfo Ordinfo, int RowNo, bool b_Createnew)
        {
            try
            {
                if (this.fgcExecOrderStatus.InvokeRequired == true)
                {
                    ExecOrderDelegate exec1 = new ExecOrderDelegate(FillExecOrderStatusData);
                    // BeginInvoke is asynchronous: this call returns at once, and the method runs
                    // again later on the UI thread with the same three arguments.
                    this.BeginInvoke(exec1, new object[] { Ordinfo, RowNo, b_Createnew });
                }
                else
                {
                    if (Ordinfo.SetGetOrderSubType.ToString() == "SPREAD")
                    {
                        // Leg 1 of a spread order gets no row of its own. Only the spread's other
                        // legs reach the grid.
                        if (Ordinfo.SetGetLegNo.ToString() == "1")
                        {
                            return;
                        }
                    }
                    // Colouring and the type image are applied only to a newly inserted row.
                    // Updates to an existing row keep the look it was given when it was created.
                    if (b_Createnew == true)
                    {
                        RowNo = 1;
                        this.fgcExecOrderStatus.AddItem("", RowNo);

                        // The side colour covers every column of the row, 0 through Cols-1. A side
                        // other than BUY, SELL or CROSS leaves the row at its default colour.
                        if (Ordinfo.SetGetBuy_sell.Equals(BuySell.BUY))
                        {
                            this.fgcExecOrderStatus.set_Cell(CellPropertySettings.flexcpBackColor, RowNo, 0, RowNo,
                                                  this.fgcExecOrderStatus.Cols - 1, sellRowColor);
                        }
                        else if (Ordinfo.SetGetBuy_sell.Equals(BuySell.SELL))
                        {
                            this.fgcExecOrderStatus.set_Cell(CellPropertySettings.flexcpBackColor, RowNo, 0, RowNo,
                                                  this.fgcExecOrderStatus.Cols - 1, buyRowColor);
                        }
                        else if (Ordinfo.SetGetBuy_sell.Equals(BuySell.CROSS))
                        {
                            this.fgcExecOrderStatus.set_Cell(CellPropertySettings.flexcpBackColor, RowNo, 0, RowNo,
                                                  this.fgcExecOrderStatus.Cols - 1, Color.IndianRed);
                        }
                        this.fgcExecOrderStatus.SetCellImage(RowNo, this.fgcExecOrderStatus.ColumnCollection.IndexOf("Type"), Trading.Properties.Resources.N);
                        // For a spread order this overrides the side colour set above and replaces
                        // the "N" type image with "s".
                        if (Ordinfo.SetGetOrderSubType.ToString() == "SPREAD")
                        {
                            this.fgcExecOrderStatus.set_Cell(CellPropertySettings.flexcpBackColor, RowNo, 0, RowNo,
                                                 this.fgcExecOrderStatus.Cols - 1, Color.PaleVioletRed);
                            this.fgcExecOrderStatus.SetCellImage(RowNo, this.fgcExecOrderStatus.ColumnCollection.IndexOf("Type"), Trading.Properties.Resources.s);
                        }
                    }
                    ExchangeHelper exchangeInfo;
                    // Precision comes from the order's exchange. If that exchange is not in
                    // CurrentExchanges, or its helper is null, nPrecision keeps the value from the
                    // previous call. Prices are then formatted with that older precision.
                    if (MdiTrading.CurrentExchanges.ContainsKey(Ordinfo.SetGetExchange.ToString()))
                    {
                        exchangeInfo = MdiTrading.CurrentExchanges[Ordinfo.SetGetExchange];
                        if (exchangeInfo != null)
                        {
                            nPrecision = exchangeInfo.GetPrecision();
                        }
                    }
                    this.fgcExecOrderStatus.SetData(RowNo, "transNO", Ordinfo.SetGetTransID.ToString());
                    this.fgcExecOrderStatus.SetData(RowNo, "legNo", Ordinfo.SetGetLegNo);
                    this.fgcExecOrderStatus.SetData(RowNo, "status", Ordinfo.SetGetstrOrdStatus);
                    this.fgcExecOrderStatus.SetData(RowNo, "exchange", Ordinfo.SetGetExchange);
                    this.fgcExecOrderStatus.SetData(RowNo, "buySell", Ordinfo.SetGetBuy_sell);
                    SetVenueWiseRowColor(this.fgcExecOrderStatus, RowNo);
                    // Any status other than complete (COMPLTE), incomplete (INCOMPLTE) or rejected
                    // by the OMS counts as still open, and its status cell is highlighted yellow.
                    if (!Ordinfo.SetGetstrOrdStatus.Equals(OrderStatusValues.COMPLTE) && !Ordinfo.SetGetstrOrdStatus.Equals(OrderStatusValues.INCOMPLTE) && !Ordinfo.SetGetstrOrdStatus.Equals(OrderStatusValues.OMS_REJECT))
                    {
                        C1.Win.C1FlexGrid.CellStyle stl = fgcExecOrderStatus.Styles.Add("ColumnColor");
                        stl.BackColor = Color.Yellow;
                        this.fgcExecOrderStatus.SetCellStyle(RowNo, fgcExecOrderStatus.ColumnCollection.IndexOf("status"), stl);
                    }

                    // nPrecision is used as a numeric format string. The price, trigger price,
                    // average rate and strike are cast to double before formatting.
                    this.fgcExecOrderStatus.SetData(RowNo, "price", ((double)Ordinfo.SetGetPrice).ToString(nPrecision));
                    this.fgcExecOrderStatus.SetData(RowNo, "orderQty", Ordinfo.SetGetQty);
                    this.fgcExecOrderStatus.SetData(RowNo, "symbol", Ordinfo.SetGetLookup_symbol);
                    this.fgcExecOrderStatus.SetData(RowNo, "ordID", Ordinfo.SetGetOrderID);
                    this.fgcExecOrderStatus.SetData(RowNo, "clientID", Ordinfo.SetGetOrdering_client_id);
                    this.fgcExecOrderStatus.SetData(RowNo, "ordUserId", Ordinfo.SetGetOrdering_User_id);
                    this.fgcExecOrderStatus.SetData(RowNo, "product", Ordinfo.SetGetProduct_type);
                    this.fgcExecOrderStatus.SetData(RowNo, "priceCond", Ordinfo.SetGetPrice_cond);
                    this.fgcExecOrderStatus.SetData(RowNo, "triggerPrice", ((double)Ordinfo.SetGetTriggerPrice).ToString(nPrecision));
                    this.fgcExecOrderStatus.SetData(RowNo, "TradingSession", Ordinfo.SetGetTradingSession);
                    this.fgcExecOrderStatus.SetData(RowNo, "series", Ordinfo.SetGetSeries);
                    this.fgcExecOrderStatus.SetData(RowNo, "custodianid", Ordinfo.SetGetCustodianID);
                    this.fgcExecOrderStatus.SetData(RowNo, "clientname", Ordinfo.SetGetUserName);
                    this.fgcExecOrderStatus.SetData(RowNo, "execAvgRate", ((double)Ordinfo.SetGetExecAvgRate).ToString(nPrecision));
                    this.fgcExecOrderStatus.SetData(RowNo, "execQty", Ordinfo.SetGetExecQty);
                    this.fgcExecOrderStatus.SetData(RowNo, "PendingQty", Ordinfo.SetGetPendingQty);
                    this.fgcExecOrderStatus.SetData(RowNo, "ReducedQty", Ordinfo.SetGetReducedQty);
                    SetOrdReplyTime(this.fgcExecOrderStatus, RowNo, Ordinfo.SetGetOrderReplyTime);
                    this.fgcExecOrderStatus.SetData(RowNo, "currCode", Ordinfo.SetGetCurrencyCode);
                    this.fgcExecOrderStatus.SetData(RowNo, "channel", Ordinfo.SetGetChannel);
                    this.fgcExecOrderStatus.SetData(RowNo, "Segment", Ordinfo.SetGetSegment);
                    this.fgcExecOrderStatus.SetData(RowNo, "discQty", Ordinfo.SetGetDiscQty);
                    this.fgcExecOrderStatus.SetData(RowNo, "OrderSubType", Ordinfo.SetGetOrderSubType.ToString());
                    this.fgcExecOrderStatus.SetData(RowNo, "TimeCond", Ordinfo.SetGetTime_cond);
                    this.fgcExecOrderStatus.SetData(RowNo, "SequenceId", Ordinfo.SetGetSequenceid);
                    this.fgcExecOrderStatus.SetData(RowNo, "GroupID", Ordinfo.SetGetGroupName);
                    // Derivative columns are filled only for the "FO" segment. For other segments
                    // they stay blank on new rows and unchanged on updated rows.
                    if (Ordinfo.SetGetSegment.ToString().Equals("FO"))
                    {
                        this.fgcExecOrderStatus.SetData(RowNo, "instType", Ordinfo.SetGetInstType);
                        this.fgcExecOrderStatus.SetData(RowNo, "callPut", Ordinfo.SetGetCallPut);
                        this.fgcExecOrderStatus.SetData(RowNo, "style", Ordinfo.SetGetStyle);
                        // A strike of zero or less is treated as absent and is not written.
                        if((double)Ordinfo.SetGetStrikePrice > 0)
                        {
                            this.fgcExecOrderStatus.SetData(RowNo, "strikePrice", ((double)Ordinfo.SetGetStrikePrice).ToString(nPrecision));
                        }
                        if ((DateTime)Ordinfo.SetGetExpDate != DateTime.MinValue && Ordinfo.SetGetExpDate != null && !Ordinfo.SetGetExpDate.Equals(""))
                        {
                            DateTime exdate = (DateTime)Ordinfo.SetGetExpDate;
                            // Expiry is written as a two-digit day, the MonthType name for the
                            // month, and the last two digits of the year. For example, day 5 in
                            // 2025 gives "05", that name, then "25", because Substring(2, 2) of
                            // "2025" is "25".
                            this.fgcExecOrderStatus.SetData(RowNo, "expDate", exdate.Day.ToString("00")  +
                                      ((MonthType)exdate.Month).ToString() + exdate.Year.ToString().Substring(2, 2));
                        }
                        // A TIF date is shown only for GTD time conditions.
                        if ((DateTime)Ordinfo.SetGetTifdate != DateTime.MinValue && Ordinfo.SetGetTime_cond.ToString() == "GTD" && Ordinfo.SetGetTifdate != null && !Ordinfo.SetGetTifdate.Equals(""))
                        {
                            DateTime temDate = (DateTime)Ordinfo.SetGetTifdate;
                            // Unlike expiry, the day here is not zero-padded, so day 5 appears as
                            // "5".
                            this.fgcExecOrderStatus.SetData(RowNo, "TifDate", temDate.Day.ToString()  +
                                      ((MonthType)temDate.Month).ToString() + temDate.Year.ToString().Substring(2, 2));
                        }
                    }
                    this.fgcExecOrderStatus.SetData(RowNo, "ClientType", Ordinfo.SetGetClient_type);
                    this.fgcExecOrderStatus.SetData(RowNo, "OrderSource", Ordinfo.SetGetorder_source.ToString());
                    this.fgcExecOrderStatus.SetData(RowNo, "Ioc", Ordinfo.SetGetbIOC.ToString());
                    // The DP column combines DP ID and client code as "id-code", and only when a
                    // DP ID is present.
                    if (!string.IsNullOrEmpty(Ordinfo.SetGetDpId))
                    {
                        this.fgcExecOrderStatus.SetData(RowNo, "DPID", Ordinfo.SetGetDpId + "-" + Ordinfo.SetGetDPClientCode);
                    }
                    // A purchase type whose numeric value is 0 counts as not set and is not
                    // written.
                    if ((int)Ordinfo.SetGetPurchaseType > 0)
                    {
                        this.fgcExecOrderStatus.SetData(RowNo, "PurchaseType", Ordinfo.SetGetPurchaseType.ToString());
                    }
                    this.fgcExecOrderStatus.SetData(RowNo, "ClientCode2", Ordinfo.SetGetOrderingUserCode2);
                    this.fgcExecOrderStatus.SetData(RowNo, "ClientCode3", Ordinfo.SetGetOrderingUserCode3);
                    this.fgcExecOrderStatus.SetData(RowNo, "FolioNo", Ordinfo.SetGetFolioNumber);

                    this.fgcExecOrderStatus.SetData(RowNo, "Remarks", Ordinfo.SetGetUserRemarks);
                    this.fgcExecOrderStatus.SetData(RowNo, "Sequenceid", Ordinfo.SetGetSequenceid);

                    // The frequency shows its enum name with underscores turned into spaces.
                    if ((int)Ordinfo.SetGetFrequency > 0)
                    {
                        this.fgcExecOrderStatus.SetData(RowNo, "frequency", Ordinfo.SetGetFrequency.ToString().Replace('_', ' '));
                    }
                    if (Ordinfo.SetGetDaysorDates > 0)
                    {
                        this.fgcExecOrderStatus.SetData(RowNo, "daysordates", Ordinfo.SetGetDaysorDates);
                    }
                    if (Ordinfo.SetGetPeriodicity > 0)
                    {
                        this.fgcExecOrderStatus.SetData(RowNo, "periodicity", Ordinfo.SetGetPeriodicity);
                    }
                    // The month combination depends on the frequency. Quarterly, semi-annual and
                    // annual each read their own combination field, with underscores turned into
                    // hyphens. Any other set frequency clears the cell.
                    if ((int)Ordinfo.SetGetFrequency > 0)
                    {
                        if (Ordinfo.SetGetFrequency.ToString() == ("QUARTERLY"))
                        {
                            this.fgcExecOrderStatus.SetData(RowNo, "monthcombination", Ordinfo.SetGetQuarterlyMonthCombination.ToString().Replace('_', '-'));
                        }
                        else if (Ordinfo.SetGetFrequency.ToString() == ("SEMI_ANUALLY"))
                        {
                            this.fgcExecOrderStatus.SetData(RowNo, "monthcombination", Ordinfo.SetGetSemiMonthCombination.ToString().Replace('_', '-'));
                        }
                        else if (Ordinfo.SetGetFrequency.ToString() == ("ANUALLY"))
                        {
                            this.fgcExecOrderStatus.SetData(RowNo, "monthcombination", Ordinfo.SetGetAnuallyMonthCombination.ToString().Replace('_', '-'));
                        }
                        else
                        {
                            this.fgcExecOrderStatus.SetData(RowNo, "monthcombination", "");
                        }
                    }
                    this.fgcExecOrderStatus.SetData(RowNo, "ORDERROUTE", Ordinfo.SetGetORDERROUTE);
                    this.fgcExecOrderStatus.SetData(RowNo, "OMS", Ordinfo.SetGetOMS);
                    // Error text is written only when present. Otherwise an earlier message in
                    // this row stays.
                    if (!string.IsNullOrEmpty(Ordinfo.SetGetErrorData))
                    {
                        this.fgcExecOrderStatus.SetData(RowNo, "ERRORMESSAGES", Ordinfo.SetGetErrorData.ToString());
                    }
                }
            
            }
            catch (Exception Exp)
            {
                // Only the exception message is logged, not the stack trace or the row being
                // filled.
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Orderstatus  Flex updation exception  " + Exp.Message);
            }
        }
        #endregion
        /// <summary>
        /// Maps "B" to "BUY" and "S" to "SELL". Any other code returns an empty string, and a null
        /// code throws at Equals.
        /// </summary>
        private string SetBuySell(string strBS)
        {
            string strBuySell = "";
            if (strBS.Equals("B"))
            {
                strBuySell = "BUY";
            }
            else if (strBS.Equals("S"))
            {
                strBuySell = "SELL";
            }
            return strBuySell;
        }
        #region OrderLog
        /// <summary>
        /// A double-click anywhere on the order status grid shows the log of the currently selected
        /// row.
        /// </summary>
        private void fgcOrderStatus_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ViewOrdLog();
        }

        /// <summary>
        /// Builds a one-line description of the selected order (side, client, exchange, symbol,
        /// contract details, product and status) and passes it to frmMdi.ViewOrderLogInfo. That
        /// call also receives the transaction ID and the numeric leg.
        /// </summary>
        private void ViewOrdLog()
        {
            string clientInfo = "";
            string  prodInfo = "";

            // Rows > 1 requires at least one data row below the header row. Only the first
            // selected row is used.
            if (fgcOrderStatus.Rows > 1 && fgcOrderStatus.SelectedRows > 0)
            {
                int nRow = fgcOrderStatus.SelectedRow(0);
                string nLegNo = GetLegNo(nRow);
                // Rows hidden by filtering are ignored, even when selected.
                if (fgcOrderStatus.get_RowHidden(nRow))
                    return;
                // Leg 2 of a COVER order is looked up, and its log requested, as leg 1.
                nLegNo = (GetProduct(nRow) == "COVER" && nLegNo == "2") ? "1" : nLegNo;
                // The key is the transaction ID string followed directly by the leg string. For
                // example, ID "1001" on leg "1" gives "10011". An order missing from m_OrdBookInfo
                // silently opens nothing.
                string key = GetTransId(nRow) + nLegNo;
                if (!m_OrdBookInfo.ContainsKey(key))
                    return;

                OrderInfo ordInfo = m_OrdBookInfo[key]; 
                clientInfo = ordInfo.SetGetBuy_sell.ToString() + " Order of Client - " + ordInfo.SetGetOrdering_client_id +
                               "   Exchange : " + ordInfo.SetGetExchange + "   Symbol : " + ordInfo.SetGetLookup_symbol;
                if (ordInfo.SetGetSegment.ToString().Equals("FO"))
                {
                    prodInfo = " - " + ordInfo.SetGetInstType + " ";
                    // The expiry day is not zero-padded here, so it can read differently from the
                    // expDate grid column.
                    if(ordInfo.SetGetExpDate != null && !ordInfo.SetGetExpDate.Equals(""))
                    {
                        DateTime expDate = (DateTime)ordInfo.SetGetExpDate;
                        prodInfo = prodInfo + expDate.Day + ((MonthType)expDate.Month).ToString() +
                                                expDate.Year.ToString().Substring(2, 2);
                    }

                    // Instrument types starting with "OPT" also get strike, call/put and exercise
                    // style appended.
                    if (ordInfo.SetGetInstType.StartsWith("OPT"))
                    {
                        prodInfo = prodInfo + " " + ordInfo.SetGetStrikePrice + " " + ordInfo.SetGetCallPut +
                                  ordInfo.SetGetStyle;
                    }
                }
                else
                {
                    // Non-derivative segments show the series instead of contract details.
                    prodInfo = " - " + ordInfo.SetGetSeries;
                }

                clientInfo = clientInfo + prodInfo + "   Product : " + ordInfo.SetGetProduct_type.ToString() +
                    "   Status : " + ordInfo.SetGetstrOrdStatus.ToString();
                // Smart-plus orders are tagged by leg: leg 0 as "S+", and leg n as "Ln", for
                // example "L2".
                if (ordInfo.SetGetOrderSubType.ToString().Equals(OrderSubType.SMARTPLUS_ORDER.ToString()))
                {
                    if (nLegNo == "0")
                        clientInfo = clientInfo + "  S+";
                    else
                        clientInfo = clientInfo + "  L" + nLegNo;
                }
                // Convert.ToInt32 throws a FormatException here if the grid's leg value is not
                // numeric, and this method does not catch it.
                frmMdi.ViewOrderLogInfo(ordInfo.SetGetTransID, Convert.ToInt32(nLegNo), clientInfo, ordInfo.SetGetExchange, tsChkQry.Checked, ordInfo.SetGetProduct_type, ordInfo.SetGetLMuniqueID);
            }
        }
        #endregion
        
      

        /// <summary>
        /// Opens the shared smart-plus form in modify mode. The form is initialised from leg 0's
        /// product type and exchange, flagged for modification before it is shown, and only then
        /// loaded with the three legs. The fourth argument to setOrdInfo is null.
        /// </summary>
        private void ShowSmartPlusModify(OrderInfo a_Trdinfoleg0, OrderInfo a_Trdinfoleg1, OrderInfo a_Trdinfoleg2)
        {
            frmMdi.InitializeSmartPlusForm(a_Trdinfoleg0.SetGetProduct_type.ToString(), a_Trdinfoleg0.SetGetExchange);
            frmMdi.m_Smartmain.b_modifyorder = true;
            frmMdi.OrderFormShow(frmMdi.m_Smartmain);
            frmMdi.m_Smartmain.setOrdInfo(a_Trdinfoleg0, a_Trdinfoleg1, a_Trdinfoleg2, null);
        }
    }
}
