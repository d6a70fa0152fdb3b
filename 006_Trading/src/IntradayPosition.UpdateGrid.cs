/*
 * Folds one execution report into the intraday position grid, which keeps one row per client,
 * exchange, scrip and product type. UpdateGrid pauses the market data subscription and merges the
 * order's executed quantity and value into the totals stored in that row. It then recomputes
 * averages, booked P&L, MTM and the intraday and delivery splits, and writes them to the grid and
 * to an MTM table keyed by the display record. Row state lives in the grid cells and in
 * positionRowMap, m_arDispRecords and m_arMTMvalues, which stay in step through the row index. The
 * summary labels carry running totals: each call reads them, replaces this row's old share with
 * its new one, and writes them back.
 */
using System;
using System.Collections.Generic;
using System.Timers;
using System.Windows.Forms;

using OMSMessagingAPI.Messages;
using Logging;
using OMSMessagingAPI.Messages.Order;
using OMSMessagingAPI.Messages.Order.Response;
using FEAPI;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Classic;

namespace Trading {
    public partial class IntradayPosition : MagicForm {
        delegate void DoRefreshDelegate(OrderStatusDTO orderdto);
        delegate void DoUpdateDelegate(CiRecord a_rec);
        delegate void SubscribeSymbolsThread(SubscriptionRequest SubRequest);
        delegate void GridUpdateDelegate(OrderInfo orderInfo, bool isProductConverstion);
        delegate void TimerDelegate(int nIDEvent);
        public static Logger pLogger = Logger.instance;

        // The main window's exchanges (LoadExchanges lists them); MdiTrading never replaces its dictionary.
        public static Dictionary<string, ExchangeHelper> CurrentExchanges = MdiTrading.CurrentExchanges;

        /// <summary>
        /// Runs once per order update. isProductConversion also revalues the row's converted and
        /// received quantities. Every exit path, including the early return for an unknown exchange
        /// and any exception, reaches the finally block. That block restores the subscription
        /// stopped on the next line, so the pair always matches.
        /// </summary>
        private void UpdateGrid(OrderInfo orderInfo, bool isProductConversion) {
            StopSubscribe();

            // Any side whose text is not exactly "BUY" is treated as a sell.
            bool buy_or_sell = orderInfo.SetGetBuy_sell.ToString() == "BUY";
            // These grand totals are filled only on the success path. totalsDone tells the finally
            // block whether they can be written to the labels.
            decimal totbuyVal = 0, totsellval = 0, totalMTM = 0, totbookedP_L = 0, netpandL = 0;
            decimal totalIntraVol = 0, totalDelVol = 0;
            bool totalsDone = false;

            // The precision is cleared before the exchange lookup and set again once the exchange
            // helper is known.
            nPrecision = null;
            try {
                string sExchange = orderInfo.SetGetExchange;
                // An order for an exchange the main window has not loaded is dropped without
                // touching the grid or the totals.
                if (!MdiTrading.CurrentExchanges.ContainsKey(sExchange))
                    return;
                a_ExgHelper = MdiTrading.CurrentExchanges[sExchange];
                string venuescripcode = orderInfo.SetGetScripCode;
                SelectedSymbol selsym = a_ExgHelper.GetSymbolDetails(venuescripcode);

                // Only the traded side gets the order's average rate and quantity; the other side
                // is zero, so one side of the row changes per call.
                decimal ExecavgrateSell = Convert.ToDecimal(buy_or_sell ? "0" : orderInfo.SetGetExecAvgRate.ToString());
                decimal ExecavgrateBuy = Convert.ToDecimal(buy_or_sell ? orderInfo.SetGetExecAvgRate.ToString() : "0");
                decimal ExecqtyBuy = Convert.ToDecimal(buy_or_sell ? orderInfo.SetGetExecQty.ToString() : "0");
                decimal ExecqtySell = Convert.ToDecimal(buy_or_sell ? "0" : orderInfo.SetGetExecQty.ToString());
                decimal Units = selsym.Units;
                // Values are scaled by the symbol's Units, so the averages derived from them later
                // carry Units until the lot-size factors divide it back out.
                decimal buyval = ExecavgrateBuy * ExecqtyBuy * Units;
                decimal sellval = ExecavgrateSell * ExecqtySell * Units;
                decimal lastExecRate = Convert.ToDecimal(orderInfo.SetGetLastExecRate);
                decimal AvgBuy = ExecavgrateBuy;
                decimal AvgSell = ExecavgrateSell;
                decimal AvgWPorifit = 0;
                decimal AvgWProf = 0;
                decimal NetPosition = 0;
                decimal Netposlot = 0;
                decimal MTM = 0;
                decimal MktVal = 0;
                decimal BookedPandL = 0;
                decimal dBookedPandL = 0;
                decimal netvalue = 0;
                decimal units = 0;
                decimal strikePrice = 0;
                decimal IntraQty = 0;
                decimal IntraVol = 0;
                decimal DelQty = 0;
                decimal DelVol = 0;
                // Lotsize starts at 1, but TryParse overwrites it, and a failed parse leaves it at
                // 0, which the check further down treats as 'no lot size'.
                decimal Lotsize = 1;
                decimal PriceNumerator = (decimal)selsym.PriceNumerator;
                decimal PriceDenominator = (decimal)selsym.PriceDenominator;
                decimal GeneralNumerator = (decimal)selsym.GeneralNumerator;
                decimal GeneralDenominator = (decimal)selsym.GeneralDenominator;
                decimal pMultiplier = 1;
                a_ExgHelper = MdiTrading.CurrentExchanges[sExchange];
                nPrecision = a_ExgHelper.GetPrecision();
                // The row key is the client id, exchange, scrip code and product type joined with
                // no separator. Two orders with the same four values share and accumulate into one
                // row.
                string key = orderInfo.SetGetOrdering_client_id + sExchange + venuescripcode + orderInfo.SetGetProduct_type.ToString();
                // For a new position the next free grid row becomes its index. This index is
                // stored in positionRowMap and also used as the display record key.
                int nIndex = fgcIntradayPosition.Rows;
                bool hasRow = positionRowMap.ContainsKey(key);
                decimal toatlBVal = 0;
                decimal totalSVal = 0;
                decimal totalBuyVal = 0;
                decimal totalSellVal = 0;
                decimal convertedbqty = 0;
                decimal receivedbqty = 0;
                decimal convertedsqty = 0;
                decimal receivedsqty = 0;
                decimal bookedpandL = 0;
                decimal mtm = 0;
                decimal newmtm = 0;
                decimal iVol = 0;
                decimal dVol = 0;
                decimal oldMTM = 0, oldBookedPandL = 0, oldNetPandL = 0, oldIntraVol = 0, oldDelVol = 0;
                // Starting grand totals are parsed back from the summary labels. A label that does
                // not parse leaves its total at zero.
                try {
                    decimal.TryParse(lblTotBuyVal.Text.Trim(), out totbuyVal);
                    decimal.TryParse(lblTotSellVal.Text.Trim(), out totsellval);
                    decimal.TryParse(lblTotBookedP_L.Text.Trim(), out bookedpandL);
                    decimal.TryParse(lblTotMTM.Text.Trim(), out mtm);
                    decimal.TryParse(lblNetPandL.Text.Trim(), out newmtm);
                    decimal.TryParse(lblTotalIntraVol.Text.Trim(), out iVol);
                    decimal.TryParse(lblTotalDelVol.Text.Trim(), out dVol);
                } catch { }
                if (hasRow) {
                    nIndex = positionRowMap[key];
                    // If reading a cell throws, for example on an empty cell, the figures parsed
                    // before it keep their values and the rest stay at zero.
                    try {
                        // The cumulative quantities and values all come from the total columns,
                        // which hold the figures after conversion.
                        decimal.TryParse(fgcIntradayPosition.GetData(nIndex, "totalbqty").ToString(), out toatlBVal);
                        decimal.TryParse(fgcIntradayPosition.GetData(nIndex, "totalsqty").ToString(), out totalSVal);
                        decimal.TryParse(fgcIntradayPosition.GetData(nIndex, "totalbval").ToString(), out totalBuyVal);
                        decimal.TryParse(fgcIntradayPosition.GetData(nIndex, "totalsval").ToString(), out totalSellVal);

                        decimal.TryParse(fgcIntradayPosition.GetData(nIndex, "convertedbqty").ToString(), out convertedbqty);
                        decimal.TryParse(fgcIntradayPosition.GetData(nIndex, "receivedbqty").ToString(), out receivedbqty);
                        decimal.TryParse(fgcIntradayPosition.GetData(nIndex, "convertedsqty").ToString(), out convertedsqty);
                        decimal.TryParse(fgcIntradayPosition.GetData(nIndex, "receivedsqty").ToString(), out receivedsqty);
                        decimal.TryParse(fgcIntradayPosition.GetData(nIndex, "MTM").ToString(), out oldMTM);
                        decimal.TryParse(fgcIntradayPosition.GetData(nIndex, "BookedPandL").ToString(), out oldBookedPandL);
                        decimal.TryParse(fgcIntradayPosition.GetData(nIndex, "NetPandL").ToString(), out oldNetPandL);
                        decimal.TryParse(fgcIntradayPosition.GetData(nIndex, "IntraVol").ToString(), out oldIntraVol);
                        decimal.TryParse(fgcIntradayPosition.GetData(nIndex, "DelVol").ToString(), out oldDelVol);
                    } catch { }
                    // New execution plus the row's stored totals gives the cumulative position.
                    // For example, 40 already bought and a new buy of 10 give 50.
                    ExecqtyBuy = ExecqtyBuy + toatlBVal;
                    ExecqtySell = ExecqtySell + totalSVal;
                    buyval = buyval + totalBuyVal;
                    sellval = sellval + totalSellVal;

                    // The guards keep a side with no quantity from dividing by zero. That side
                    // keeps the rate set from the order, which is zero for the untraded side.
                    if (ExecqtyBuy != 0)
                        AvgBuy = buyval / ExecqtyBuy;
                    if (ExecqtySell != 0)
                        AvgSell = sellval / ExecqtySell;

                    // Booked P&L covers only the matched part, the smaller of the two quantities.
                    // The averages already include Units. For example, buy 100 at 10 and sell 60
                    // at 12 with Units 1 gives (12 - 10) * 60 = 120.
                    BookedPandL = (AvgSell - AvgBuy) * ((ExecqtyBuy >= ExecqtySell) ? ExecqtySell : ExecqtyBuy);
                }
                else
                    positionRowMap.Add(key, nIndex);

                CiRecord crec;
                // For an existing row the display record is looked up by row index, which relies
                // on p_Key having been set to that index when the record was created.
                if (hasRow)
                    crec = m_arDispRecords[nIndex];
                else {
                    // A new row gets a fresh market-rate record whose key and row index both equal
                    // the grid row. Its contract details are copied from the symbol.
                    crec = GetMarketRatefrmMDS(selsym, sExchange, venuescripcode);
                    crec.p_Key = nIndex;
                    crec.p_RowIndex = nIndex;
                    crec.p_strSeries = selsym.strSeries;
                    crec.p_expDate = selsym.strExpDate;
                    crec.p_instType = selsym.strInstType;
                    crec.p_optType = selsym.strOptType;
                    crec.p_strikePrice = selsym.strStrike;
                    m_arDispRecords.Add(crec.p_Key, crec);
                }

                // This lot size is used only to express the net position in lots; a parse failure
                // leaves 0, which is replaced with 1 further down.
                decimal.TryParse(a_ExgHelper.GetFOLotSize(selsym), out units);
                // Quantities and values before any conversion adjustment are kept. They are shown
                // in BoughtQty, SoldQty, BuyVal and SellVal, while the total columns get the
                // adjusted figures.
                decimal prevbuyval = buyval;
                decimal prevsellval = sellval;
                decimal prevbuyqty = ExecqtyBuy;
                decimal prevsellqty = ExecqtySell;
                decimal nConvertedBuyvals = 0, nReceivedbuyvals = 0, nConvertedSellvals = 0, nReceivedsellvals = 0;

                decimal nConvertedBuyQty = 0, nReceivedBuyQty = 0, nConvertedSellQty = 0, nReceivedSellQty = 0;

                // Converted and received quantities are read from the row and valued at the
                // current average. Received quantity adds to a side and converted quantity is
                // removed. Without a conversion all four stay zero and the totals pass through
                // unchanged.
                if (isProductConversion) {
                    nConvertedBuyQty = nConvertedBuyQty + convertedbqty;
                    nConvertedBuyvals = nConvertedBuyvals + (convertedbqty * AvgBuy);
                    nReceivedBuyQty = nReceivedBuyQty + receivedbqty;
                    nReceivedbuyvals = nReceivedbuyvals + (receivedbqty * AvgBuy);
                    nConvertedSellQty = nConvertedSellQty + convertedsqty;
                    nConvertedSellvals = nConvertedSellvals + (convertedsqty * AvgSell);
                    nReceivedSellQty = nReceivedSellQty + receivedsqty;
                    nReceivedsellvals = nReceivedsellvals + (receivedsqty * AvgSell);
                }

                decimal.TryParse(selsym.strStrike, out strikePrice);
                decimal.TryParse(orderInfo.SetGetLotSize.ToString(), out Lotsize);
                // An order with no lot size uses the symbol's Units as multiplier and a lot size
                // of 1. Dividing by the multiplier then cancels the Units baked into buyval and
                // sellval, so the averages come out as plain rates.
                if (Lotsize == 0)
                    pMultiplier = Units;
                if (Lotsize == 0)
                    Lotsize = 1;
                // Zero numerators and denominators are forced to 1 so the price scaling never
                // divides by zero.
                if (PriceNumerator == 0)
                    PriceNumerator = 1;
                if (PriceDenominator == 0)
                    PriceDenominator = 1;
                if (GeneralNumerator == 0)
                    GeneralNumerator = 1;
                if (GeneralDenominator == 0)
                    GeneralDenominator = 1;
                buyval = prevbuyval + nReceivedbuyvals - nConvertedBuyvals;
                sellval = prevsellval + nReceivedsellvals - nConvertedSellvals;

                ExecqtyBuy = prevbuyqty + nReceivedBuyQty - nConvertedBuyQty;
                ExecqtySell = prevsellqty + nReceivedSellQty - nConvertedSellQty;
                // Open average price is the net value over the net quantity, brought back to a
                // per-unit price. For example, buyval 1000, sellval 720, bought 100, sold 60, all
                // factors 1: 280 / 40 = 7. A flat position leaves it at 0.
                if ((ExecqtyBuy - ExecqtySell) != 0)
                    AvgWPorifit = (((buyval - sellval) * (PriceDenominator * GeneralDenominator)) / ((ExecqtyBuy - ExecqtySell) * (Lotsize * PriceNumerator * GeneralNumerator * pMultiplier)));

                if (ExecqtyBuy != 0)// LFC : if last qty is converted to zero, then the avg was becoming "infinity"
                    AvgBuy = ((buyval) * (PriceDenominator * GeneralDenominator)) / (ExecqtyBuy * Lotsize * PriceNumerator * GeneralNumerator * pMultiplier);
                if (ExecqtySell != 0)// LFC : to avoid "infinity" in avt. sp
                    AvgSell = ((sellval) * (PriceDenominator * GeneralDenominator)) / (ExecqtySell * Lotsize * PriceNumerator * GeneralNumerator * pMultiplier);

                // AvgWithoutProf is the average of whichever side is larger, or 0 when flat. With
                // 100 bought and 60 sold it is AvgBuy.
                AvgWProf = (ExecqtyBuy == ExecqtySell) ? 0 : (ExecqtyBuy > ExecqtySell) ? AvgBuy : AvgSell;

                NetPosition = ExecqtyBuy - ExecqtySell;

                netvalue = sellval - buyval;
                // The matched quantity counts as intraday and the excess as delivery. For example,
                // 100 bought and 60 sold give IntraQty 60 and DelQty 40, and DelVol is 40 times
                // AvgBuy.
                IntraQty = Math.Min(ExecqtyBuy, ExecqtySell);
                IntraVol = (AvgBuy + AvgSell) * IntraQty;
                DelQty = Math.Abs(ExecqtyBuy - ExecqtySell);
                DelVol = (ExecqtyBuy > ExecqtySell) ? DelQty * AvgBuy : (ExecqtyBuy < ExecqtySell) ? DelQty * AvgSell : 0;
                List<string> tradeseries;

                //Default intraday and delivery qty and vol for trade to trade scrips
                if (sExchange == "NSE" || sExchange == "BSE") {
                    tradeseries = a_ExgHelper.GetTradetoTradeSeries();
                    if (tradeseries.Contains(selsym.strSeries)) {
                        IntraQty = 0;
                        IntraVol = 0;
                        DelQty = ExecqtyBuy + ExecqtySell;
                        DelVol = buyval + sellval;
                    }
                }

                if (units == 0)
                    units = 1;
                // Net position in lots is 0 on the cash exchanges listed here and the plain net
                // position on exchanges not listed. On NSEFO and NCDEX it is truncated toward
                // zero, so 130 with a lot of 50 gives 2 and -130 gives -2.
                if (sExchange == "NSE" || sExchange == "BSE" || sExchange == "MCXSXCM")
                    Netposlot = 0;
                else if (sExchange == "NSEFO" || sExchange == "NCDEX")
                    Netposlot = Math.Truncate((NetPosition / units));
                else
                    Netposlot = NetPosition;
                // Market value is the net position at the last execution rate, scaled by the same
                // lot and price factors as the averages.
                MktVal = NetPosition * lastExecRate * Lotsize * PriceNumerator * GeneralNumerator * pMultiplier / (PriceDenominator * GeneralDenominator);

                // Flat position: no MTM, and NetPandL equals the booked P&L. Open position: MTM is
                // the open quantity valued from the open average to the last rate, minus booked
                // P&L. NetPandL adds the booked P&L back, leaving just the open-quantity
                // valuation.
                if (ExecqtyBuy == ExecqtySell) {//if no open position
                    MTM = 0;
                    dBookedPandL = BookedPandL;
                } else {
                    //set MTM, NetPandL calculations
                    MTM = ((NetPosition) * ((lastExecRate - AvgWPorifit)) * (Lotsize * PriceNumerator * GeneralNumerator * pMultiplier) / (PriceDenominator * GeneralDenominator)) - BookedPandL;
                    dBookedPandL = MTM + BookedPandL;
                }
                // Each grand total takes off this row's previous figure and adds its new one, so
                // replaying an update does not double count. For a new row the previous figures
                // are zero.
                totalMTM = mtm - oldMTM + MTM;
                totsellval = totsellval - totalSellVal + sellval;
                totbuyVal = totbuyVal - totalBuyVal + buyval;
                totbookedP_L = bookedpandL - oldBookedPandL + BookedPandL;
                netpandL = newmtm - oldNetPandL + dBookedPandL;
                totalIntraVol = iVol - oldIntraVol + IntraVol;
                totalDelVol = dVol - oldDelVol + DelVol;
                totalsDone = true;

                // The row is created only after every figure is computed, so an exception in the
                // calculations leaves no empty row. The key is already in positionRowMap by then.
                if (!hasRow)
                    fgcIntradayPosition.AddItem("", nIndex);

                // Conversion columns are written for a new row, where they are all zero, and on
                // conversions. On a conversion the quantities are written back unchanged and only
                // the values are recomputed at the current average.
                if (isProductConversion || !hasRow) {
                    fgcIntradayPosition.SetData(nIndex, fgcIntradayPosition.ColumnCollection.IndexOf("convertedbqty"), nConvertedBuyQty);
                    fgcIntradayPosition.SetData(nIndex, fgcIntradayPosition.ColumnCollection.IndexOf("convertedbval"), nConvertedBuyvals.ToString(nPrecision));
                    fgcIntradayPosition.SetData(nIndex, fgcIntradayPosition.ColumnCollection.IndexOf("convertedsqty"), nConvertedSellQty);
                    fgcIntradayPosition.SetData(nIndex, fgcIntradayPosition.ColumnCollection.IndexOf("convertedsval"), nConvertedSellvals.ToString(nPrecision));
                    fgcIntradayPosition.SetData(nIndex, fgcIntradayPosition.ColumnCollection.IndexOf("receivedbqty"), nReceivedBuyQty);
                    fgcIntradayPosition.SetData(nIndex, fgcIntradayPosition.ColumnCollection.IndexOf("receivedbval"), nReceivedbuyvals.ToString(nPrecision));
                    fgcIntradayPosition.SetData(nIndex, fgcIntradayPosition.ColumnCollection.IndexOf("receivedsqty"), nReceivedSellQty);
                    fgcIntradayPosition.SetData(nIndex, fgcIntradayPosition.ColumnCollection.IndexOf("receivedsval"), nReceivedsellvals.ToString(nPrecision));
                }

                // Quantities in the total columns are stored unformatted. The next call for this
                // row reads totalbqty, totalsqty, totalbval and totalsval back as its starting
                // position, so these four must stay parseable.
                fgcIntradayPosition.SetData(nIndex, fgcIntradayPosition.ColumnCollection.IndexOf("Key"), nIndex);
                fgcIntradayPosition.SetData(nIndex, fgcIntradayPosition.ColumnCollection.IndexOf("BoughtQty"), prevbuyqty.ToString());
                fgcIntradayPosition.SetData(nIndex, fgcIntradayPosition.ColumnCollection.IndexOf("SoldQty"), prevsellqty.ToString());
                fgcIntradayPosition.SetData(nIndex, fgcIntradayPosition.ColumnCollection.IndexOf("PendingBoughtQty"), ("0"));
                fgcIntradayPosition.SetData(nIndex, fgcIntradayPosition.ColumnCollection.IndexOf("PendingSoldQty"), ("0"));
                fgcIntradayPosition.SetData(nIndex, fgcIntradayPosition.ColumnCollection.IndexOf("BookedPandL"), BookedPandL.ToString(nPrecision));
                fgcIntradayPosition.SetData(nIndex, fgcIntradayPosition.ColumnCollection.IndexOf("BuyVal"), prevbuyval.ToString(nPrecision));
                fgcIntradayPosition.SetData(nIndex, fgcIntradayPosition.ColumnCollection.IndexOf("SellVal"), prevsellval.ToString(nPrecision));
                fgcIntradayPosition.SetData(nIndex, fgcIntradayPosition.ColumnCollection.IndexOf("IntraQty"), IntraQty.ToString(nPrecision));
                fgcIntradayPosition.SetData(nIndex, fgcIntradayPosition.ColumnCollection.IndexOf("IntraVol"), IntraVol.ToString(nPrecision));
                fgcIntradayPosition.SetData(nIndex, fgcIntradayPosition.ColumnCollection.IndexOf("DelQty"), (DelQty).ToString(nPrecision));
                fgcIntradayPosition.SetData(nIndex, fgcIntradayPosition.ColumnCollection.IndexOf("DelVol"), DelVol.ToString(nPrecision));
                fgcIntradayPosition.SetData(nIndex, fgcIntradayPosition.ColumnCollection.IndexOf("totalbqty"), ExecqtyBuy);
                fgcIntradayPosition.SetData(nIndex, fgcIntradayPosition.ColumnCollection.IndexOf("totalbval"), buyval.ToString(nPrecision));
                fgcIntradayPosition.SetData(nIndex, fgcIntradayPosition.ColumnCollection.IndexOf("totalsqty"), ExecqtySell);
                fgcIntradayPosition.SetData(nIndex, fgcIntradayPosition.ColumnCollection.IndexOf("totalsval"), sellval.ToString(nPrecision));
                fgcIntradayPosition.SetData(nIndex, fgcIntradayPosition.ColumnCollection.IndexOf("AvgBuy"), AvgBuy.ToString(nPrecision));
                fgcIntradayPosition.SetData(nIndex, fgcIntradayPosition.ColumnCollection.IndexOf("AvgSell"), AvgSell.ToString(nPrecision));
                fgcIntradayPosition.SetData(nIndex, fgcIntradayPosition.ColumnCollection.IndexOf("NetPos"), (NetPosition));
                fgcIntradayPosition.SetData(nIndex, fgcIntradayPosition.ColumnCollection.IndexOf("MktValue"), (MktVal.ToString(nPrecision)));
                fgcIntradayPosition.SetData(nIndex, fgcIntradayPosition.ColumnCollection.IndexOf("AvgWProf"), AvgWPorifit.ToString(nPrecision));
                fgcIntradayPosition.SetData(nIndex, fgcIntradayPosition.ColumnCollection.IndexOf("AvgWithoutProf"), AvgWProf.ToString(nPrecision));
                fgcIntradayPosition.SetData(nIndex, fgcIntradayPosition.ColumnCollection.IndexOf("MTM"), MTM.ToString(nPrecision));
                fgcIntradayPosition.SetData(nIndex, fgcIntradayPosition.ColumnCollection.IndexOf("NetPandL"), dBookedPandL.ToString(nPrecision));
                // NEWMTM and NetPandL hold the same figure.
                fgcIntradayPosition.SetData(nIndex, fgcIntradayPosition.ColumnCollection.IndexOf("NEWMTM"), dBookedPandL.ToString(nPrecision));
                fgcIntradayPosition.SetData(nIndex, fgcIntradayPosition.ColumnCollection.IndexOf("netvalue"), netvalue.ToString(nPrecision));
                fgcIntradayPosition.SetData(nIndex, fgcIntradayPosition.ColumnCollection.IndexOf("Netposlot"), Netposlot.ToString());
                // Descriptive columns are written once, when the row is created, and are not
                // refreshed by later orders for the same key.
                if (!hasRow) {
                    fgcIntradayPosition.SetData(nIndex, fgcIntradayPosition.ColumnCollection.IndexOf("clientname"), orderInfo.SetGetUserName);
                    fgcIntradayPosition.SetData(nIndex, fgcIntradayPosition.ColumnCollection.IndexOf("custodianid"), orderInfo.SetGetCustodianID);
                    fgcIntradayPosition.SetData(nIndex, fgcIntradayPosition.ColumnCollection.IndexOf("TradeCode"), orderInfo.SetGetOrdering_client_id);
                    fgcIntradayPosition.SetData(nIndex, fgcIntradayPosition.ColumnCollection.IndexOf("ProductType"), (FieldType.ProductTypeValue)orderInfo.SetGetProduct_type);
                    fgcIntradayPosition.SetData(nIndex, fgcIntradayPosition.ColumnCollection.IndexOf("VenueCode"), orderInfo.SetGetExchange);
                    fgcIntradayPosition.SetData(nIndex, fgcIntradayPosition.ColumnCollection.IndexOf("VenueScripCode"), orderInfo.SetGetScripCode);
                    fgcIntradayPosition.SetData(nIndex, fgcIntradayPosition.ColumnCollection.IndexOf("SecurityName"), selsym.strSymbol);
                    fgcIntradayPosition.SetData(nIndex, fgcIntradayPosition.ColumnCollection.IndexOf("Series"), selsym.strSeries);
                    fgcIntradayPosition.SetData(nIndex, fgcIntradayPosition.ColumnCollection.IndexOf("InstType"), selsym.strInstType);
                    fgcIntradayPosition.SetData(nIndex, fgcIntradayPosition.ColumnCollection.IndexOf("ExpDate"), selsym.strExpDate.ToUpper());
                    if (!string.IsNullOrEmpty(selsym.strStrike))
                        fgcIntradayPosition.SetData(nIndex, fgcIntradayPosition.ColumnCollection.IndexOf("StrikePrice"), Convert.ToDouble(selsym.strStrike).ToString(nPrecision));
                    fgcIntradayPosition.SetData(nIndex, fgcIntradayPosition.ColumnCollection.IndexOf("OptType"), selsym.strOptType);
                    {
                        decimal strike = 0;
                        decimal.TryParse(selsym.strStrike, out strike);
                        string symbolfull = "";
                        if (!selsym.strSymbol.Equals(""))
                            symbolfull += selsym.strSymbol;
                        if (!selsym.strSeries.Equals(""))
                            symbolfull += "/" + selsym.strSeries;
                        if (!selsym.strInstType.Equals(""))
                            symbolfull += "/" + selsym.strInstType;
                        if (!selsym.strExpDate.Equals(""))
                            symbolfull += "/" + selsym.strExpDate.ToUpper();
                        // A strike with no fractional part shows only its integer digits, so
                        // "1500.00" appears as 1500. A strike such as 72.25 keeps its fraction,
                        // formatted with the exchange precision on NSECD and by double formatting
                        // elsewhere.
                        if (strike > 0) {
                            string nStrikePrice = strike.ToString();
                            string[] sStrikeDec = nStrikePrice.Split('.');
                            if (sStrikeDec.Length > 0) {
                                int nStrikeFirtPart = 0;
                                if (sStrikeDec.Length > 1)
                                    int.TryParse(sStrikeDec[1], out nStrikeFirtPart);
                                if (nStrikeFirtPart > 0) {
                                    symbolfull += "/" + (a_ExgHelper.SetGetExgName.Equals("NSECD")
                                                         ? strike.ToString(a_ExgHelper.GetPrecision())
                                                         : Double.Parse(selsym.strStrike).ToString());
                                } else {
                                    symbolfull += "/" + sStrikeDec[0];
                                }
                            }
                        }
                        if (!selsym.strOptType.Equals(""))
                            symbolfull += "/" + selsym.strOptType;
                        fgcIntradayPosition.SetData(nIndex, fgcIntradayPosition.ColumnCollection.IndexOf("symbolfull"), symbolfull);
                    }
                }

                {
                    // MTM inputs for this row are stored under the display record key. m_units
                    // combines the lot and price factors used above. An existing row's entry is
                    // replaced and a new row's is added.
                    MTMFields mtmfield = new MTMFields();
                    mtmfield.m_netval = netvalue;
                    mtmfield.m_netpos = NetPosition;
                    mtmfield.m_units = Lotsize * PriceNumerator * GeneralNumerator * pMultiplier / (PriceDenominator * GeneralDenominator);
                    mtmfield.m_boughtQty = ExecqtyBuy;
                    mtmfield.m_soldQty = ExecqtySell;
                    mtmfield.m_BookedPandL = BookedPandL;
                    mtmfield.m_strike = strikePrice;
                    mtmfield.m_OpenAvg = AvgWPorifit;
                    if (hasRow)
                        m_arMTMvalues[crec.p_Key] = mtmfield;
                    else
                        m_arMTMvalues.Add(crec.p_Key, mtmfield);
                }
                if ((fgcIntradayPosition.GetData(nIndex, "TradeCode"). ToString() == savedSelectData[0])
                   && (fgcIntradayPosition.GetData(nIndex, "VenueCode"). ToString() == savedSelectData[1])
                   && (fgcIntradayPosition.GetData(nIndex, "VenueScripCode"). ToString() == savedSelectData[2])) {
                }
                // Repaints the grid after all cells for this row are set.
                fgcIntradayPosition.Refresh();
            } catch (System.Exception Ex) {
                // Any failure is only logged. The finally block still restores the subscription,
                // and the labels keep their old totals because totalsDone is still false.
                MdiTrading.pLogger.WriteLine(LogType.Error, "Error in set Intraday data:" + Ex.Message);
            } finally {
                // Restarts the main subscription first. The duplicate request, and then the
                // duplicate records, are resubscribed only if the duplicate request has entries.
                Subscribe(m_subscriptionRequest);
                if (m_DupsubscriptionRequest.Count() > 0) {
                    Subscribe(m_DupsubscriptionRequest);
                    if (m_arRecDupUpdate.Count > 0)
                        SubscribeDupRec(m_arRecDupUpdate);
                }

                // The labels are rewritten here only once the totals were worked out, and the
                // next call reads these same texts back as its starting totals.
                if (totalsDone) {
                    lblTotBuyVal.Text = totbuyVal.ToString(MdiTrading.strDecPre);
                    lblTotSellVal.Text = totsellval.ToString(MdiTrading.strDecPre);
                    // Net value and total traded value are derived from the new buy and sell
                    // totals rather than read from a label.
                    lblNetVal.Text = (totsellval - totbuyVal).ToString(MdiTrading.strDecPre);
                    lblTotTrdVal.Text = (totbuyVal + totsellval).ToString(MdiTrading.strDecPre);
                    SetValue_Color(totbookedP_L, ref lblTotBookedP_L);
                    SetValue_Color(totalMTM, ref lblTotMTM);
                    // The same net P&L figure feeds both labels. Only lblNetPandL is read back as
                    // the starting total on the next call.
                    SetValue_Color(netpandL, ref lblNetPandL);
                    SetValue_Color(netpandL, ref lblNewMtmVal);
                    lblTotalIntraVol.Text = totalIntraVol.ToString(MdiTrading.strDecPre);
                    lblTotalDelVol.Text = totalDelVol.ToString(MdiTrading.strDecPre);
                }
            }
        }
    }
}
