/*
 * Rebuilds the intraday position grid from a DataTable, computing each row's adjusted quantities,
 * averages, market value, MTM and net P&L, then writing the summed figures to the footer labels.
 * Every accepted row is registered under its grid row number in three places: positionRowMap (by
 * user, venue, scrip and product), m_arDispRecords (the record from GetMarketRatefrmMDS) and
 * m_arMTMvalues (the inputs for recomputing MTM). GetMarketRatefrmMDS also puts each record's
 * updater into the main subscription request, a duplicate request or a list of per-record
 * updaters, and StopSubscribe removes all three groups. SubscribeSymbols and UpdateWatch pass
 * their work to the form's UI thread through BeginInvoke and return at once.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using FEAPI;
using Logging;
using OMSMessagingAPI.Messages;

namespace Trading
{
    public partial class IntradayPosition : MagicForm
    {
        /// <summary>
        /// Rows are skipped when their venue is not in CurrentExchanges, when delivery-only mode is
        /// on and the delivery quantity is zero, or when an exception is thrown. Skipped rows add
        /// nothing to the value, MTM, P&amp;L and volume totals. The bought and sold quantity
        /// totals are added before the delivery-only check, so they still count rows that the check
        /// later skips.
        /// </summary>
        private void SetIntradayData(DataTable dTable)
        {
            // Row to reselect after the rebuild: the last row whose TradeCode, VenueCode and
            // VenueScripCode match savedSelectData. It stays -1 when nothing matches, and then no
            // row is selected.
            int iIndex = -1;
            decimal totalBuyVal = 0;
            decimal totalSellVal = 0;
            decimal netVal = 0;
            decimal totalNetpos = 0;
            decimal totalBQty = 0;
            decimal totalSQty = 0;
            decimal totalTrdVal = 0;
            decimal totalBookedPandL = 0;
            decimal totalMTM = 0;
            decimal totalNetPandL = 0;
            decimal totalVol = 0;
            decimal totalDelvol = 0;

            // Cutting the grid back to one row leaves only the header row, so the first data row
            // added on each rebuild gets index 1.
            if (fgcIntradayPosition.Rows > 1)
            {
                fgcIntradayPosition.Rows = 1;
            }
            // Each row sets nPrecision from its own exchange helper, so each row's cells use its
            // venue's precision. If no row gets that far, nPrecision stays null.
            nPrecision = null;
            if (dTable.Rows.Count > 0)
            {
                // Redraw is turned off for the bulk insert and set back to the saved setting once
                // the loop ends.
                C1.Win.C1FlexGrid.Classic.RedrawSettings redrawFlag;
                redrawFlag = fgcIntradayPosition.Redraw;
                fgcIntradayPosition.Redraw = C1.Win.C1FlexGrid.Classic.RedrawSettings.False;

                foreach (DataRow pRow in dTable.Rows)
                {
                    // Grid size before this row is handled. The catch block compares against it to
                    // tell whether AddItem had already run.
                    int iStartRows = fgcIntradayPosition.Rows;
                    string strPosKey = null;
                    try
                    {
                        string strVenue = GetVal(pRow, "VenueCode", dTable).ToString();

                        // Unknown venues are dropped before any map entry is made, so nothing has
                        // to be undone for them.
                        if (!MdiTrading.CurrentExchanges.ContainsKey(strVenue))
                            continue;

                        decimal OpnAvgBuy = 0;
                        decimal d_MTM = 0;
                        decimal d_NetPandL = 0;
                        decimal NetPosition = 0;
                        decimal d_NetVal = 0;
                        decimal d_MktValue = 0;
                        decimal d_OpenVal = 0;
                        decimal d_Totbqty = 0;
                        decimal d_Totsqty = 0;
                        decimal d_netBuy = 0;
                        decimal d_netSell = 0;
                        decimal d_foLotSize = 0;
                        // d_Units stays 1 unless LOTSIZE is zero. In that case the row's Units
                        // value takes the place of the lot multiplier.
                        decimal d_Units = 1;
                        decimal d_Totbval = 0;
                        decimal d_Totsval = 0;
                        decimal d_Netval = 0;

                        //New Calculation for less value for bqty and sqty
                        decimal intraQty = 0, intraVol = 0;
                        decimal dQty = 0, dVol = 0;


                        decimal d_lotSize;
                        decimal d_pricenum;
                        decimal d_priceden;
                        decimal d_gennum;
                        decimal d_genden;
                        string strScripcode = GetVal(pRow, "VenueScripCode", dTable).ToString();
                        // a_ExgHelper is a shared field. GetMarketRatefrmMDS sets it again for the
                        // same venue.
                        this.a_ExgHelper = MdiTrading.CurrentExchanges[strVenue];
                        nPrecision = this.a_ExgHelper.GetPrecision();
                        int iRow = fgcIntradayPosition.Rows;
                        string a_user = GetVal(pRow, "orderingusercode", dTable).ToString();
                        string a_scrip = GetVal(pRow, "VenueScripCode", dTable).ToString();
                        string a_venue = GetVal(pRow, "VenueCode", dTable).ToString();
                        // ProductType arrives as an integer, is cast to the enum and rendered as
                        // the member name. That name goes into both the map key and the grid. A
                        // number with no named member renders as its digits.
                        string a_productType = ((OMSMessagingAPI.Messages.FieldType.ProductTypeValue)Convert.ToInt32(GetVal(pRow, "ProductType", dTable).ToString())).ToString();
                        this.positionRowMap.Add(a_user + a_venue + a_scrip + a_productType, iRow);
                        // strPosKey is set only after the map Add succeeds. If Add throws, the
                        // catch block sees null and does not remove another row's entry.
                        strPosKey = a_user + a_venue + a_scrip + a_productType;
                        SelectedSymbol a_Symbol = this.a_ExgHelper.GetSymbolDetails(strScripcode);
                        // The venue check above means the null return of GetMarketRatefrmMDS for
                        // an unknown exchange is not reached here.
                        CiRecord a_Rec = GetMarketRatefrmMDS(a_Symbol, strVenue, strScripcode);
                        // The grid row number is used as the record key. The same key is later
                        // used for m_arMTMvalues.
                        a_Rec.p_Key = iRow;
                        a_Rec.p_RowIndex = iRow;
                        this.m_arDispRecords.Add(a_Rec.p_Key, a_Rec);
                        // A lot size that cannot be parsed leaves 0, which is replaced by 1 before
                        // it is used as a divisor.
                        Decimal.TryParse(this.a_ExgHelper.GetFOLotSize(a_Symbol), out d_foLotSize);
                        decimal bval = 0;
                        decimal sval = 0;
                        decimal tbqty = 0;
                        decimal tsqty = 0;
                        decimal ltp = 0;
                        decimal units = 0;
                        decimal bookedPandL = 0;
                        decimal strk_Price = 0;
                        decimal convertedBQty = 0;
                        decimal convertedBval = 0;
                        decimal convertedSQty = 0;
                        decimal convertedSval = 0;
                        decimal receivedBQty = 0;
                        decimal receivedSQty = 0;
                        decimal receivedBval = 0;
                        decimal receivedSval = 0;

                        // TryParse leaves 0 for empty or non-numeric cells, so a missing column
                        // counts as zero in every formula below.
                        Decimal.TryParse(GetVal(pRow, "LastTradePrice", dTable).ToString(), out ltp);
                        Decimal.TryParse(GetVal(pRow, "BoughtQty", dTable).ToString(), out tbqty);
                        Decimal.TryParse(GetVal(pRow, "SoldQty", dTable).ToString(), out tsqty);
                        Decimal.TryParse(GetVal(pRow, "BuyValNew", dTable).ToString(), out bval);
                        Decimal.TryParse(GetVal(pRow, "SellValNew", dTable).ToString(), out sval);
                        Decimal.TryParse(GetVal(pRow, "Units", dTable).ToString(), out units);
                        Decimal.TryParse(GetVal(pRow, "StrikePrice", dTable).ToString(), out strk_Price);
                        Decimal.TryParse(GetVal(pRow, "BookedPandL", dTable).ToString(), out bookedPandL);
                        Decimal.TryParse(GetVal(pRow, "CONVERTEDBUYQTY", dTable).ToString(), out convertedBQty);
                        Decimal.TryParse(GetVal(pRow, "CONVERTEDBUYVAL", dTable).ToString(), out convertedBval);
                        Decimal.TryParse(GetVal(pRow, "CONVERTEDSELLQTY", dTable).ToString(), out convertedSQty);
                        Decimal.TryParse(GetVal(pRow, "CONVERTEDSELLVAL", dTable).ToString(), out convertedSval);
                        Decimal.TryParse(GetVal(pRow, "RECEIVEDBUYQTY", dTable).ToString(), out receivedBQty);
                        Decimal.TryParse(GetVal(pRow, "RECEIVEDSELLQTY", dTable).ToString(), out receivedSQty);
                        Decimal.TryParse(GetVal(pRow, "RECEIVEDBUYVAL", dTable).ToString(), out receivedBval);
                        Decimal.TryParse(GetVal(pRow, "RECEIVEDSELLVAL", dTable).ToString(), out receivedSval);
                        Decimal.TryParse(GetVal(pRow, "LOTSIZE", dTable).ToString(), out d_lotSize);
                        Decimal.TryParse(GetVal(pRow, "PRICENUM", dTable).ToString(), out d_pricenum);
                        Decimal.TryParse(GetVal(pRow, "PRICEDEN", dTable).ToString(), out d_priceden);
                        Decimal.TryParse(GetVal(pRow, "GENNUM", dTable).ToString(), out d_gennum);
                        Decimal.TryParse(GetVal(pRow, "GENDEN", dTable).ToString(), out d_genden);

                        a_Rec.p_strSeries = a_Symbol.strSeries;
                        a_Rec.p_expDate = a_Symbol.strExpDate;
                        a_Rec.p_instType = a_Symbol.strInstType;
                        a_Rec.p_optType = a_Symbol.strOptType;
                        a_Rec.p_strikePrice = a_Symbol.strStrike;
                        // With LOTSIZE 0, the lot size becomes 1 and Units becomes the multiplier,
                        // falling back to 1 if Units is also 0. Example: LOTSIZE 0 and Units 50
                        // give a multiplier of 1×50 = 50. LOTSIZE 25 keeps d_Units at 1, whatever
                        // Units holds.
                        if (d_lotSize == 0)
                        {
                            d_lotSize = 1;
                            d_Units = units;
                            if (d_Units == 0) d_Units = 1;
                        }

                        // Zero price and gen factors become 1 so that the divisions below cannot
                        // divide by zero and the products are not zeroed out.
                        if (d_pricenum == 0)
                            d_pricenum = 1;

                        if (d_priceden == 0)
                            d_priceden = 1;

                        if (d_gennum == 0)
                            d_gennum = 1;

                        if (d_genden == 0)
                            d_genden = 1;

                        // Adjusted figures are traded plus received minus converted. Example:
                        // bought 100 worth 10000, received 20 worth 2000, converted 30 worth 3000
                        // give 90 worth 9000.
                        d_Totbval = bval + receivedBval - convertedBval;
                        d_Totsval = sval + receivedSval - convertedSval;
                        d_Totbqty = tbqty + receivedBQty - convertedBQty;
                        d_Totsqty = tsqty + receivedSQty - convertedSQty;
                        totalBQty += d_Totbqty;
                        totalSQty += d_Totsqty;

                        // Open average is net value over net quantity, scaled by the multiplier
                        // and the price/gen ratio. It is skipped when the position is flat, to
                        // avoid dividing by zero. Example: buy value 9000, sell value 4000, bought
                        // 90, sold 40, all factors 1: 5000/50 = 100.
                        if ((d_Totbqty - d_Totsqty) != 0)
                            d_OpenVal = ((d_Totbval - d_Totsval) * (d_priceden * d_genden) / ((d_Totbqty - d_Totsqty) * d_lotSize * d_pricenum * d_gennum * d_Units));

                        // Average buy price. With the figures above, 9000/90 = 100. Average sell
                        // price below: 4000/40 = 100.
                        if (d_Totbqty != 0)
                            d_netBuy = (d_Totbval * (d_priceden * d_genden) / (d_Totbqty * d_lotSize * d_pricenum * d_gennum * d_Units));

                        if (d_Totsqty != 0)
                            d_netSell = (d_Totsval * (d_priceden * d_genden) / (d_Totsqty * d_lotSize * d_pricenum * d_gennum * d_Units));

                        // The open average takes the average price of whichever side is larger,
                        // and 0 when the position is flat.
                        if (d_Totbqty == d_Totsqty)
                            OpnAvgBuy = 0;
                        else if (d_Totbqty > d_Totsqty)
                            OpnAvgBuy = d_netBuy;
                        else
                            OpnAvgBuy = d_netSell;

                        // NetPosition is positive when long. d_Netval is sell value minus buy
                        // value, so a net buyer shows a negative value.
                        NetPosition = d_Totbqty - d_Totsqty;
                        d_Netval = d_Totsval - d_Totbval;

                        // Intraday quantity is the matched part, min(bought, sold), and delivery
                        // quantity is the unmatched remainder. Example: 90 bought at average 100
                        // and 40 sold at average 110 give intraQty 40, intraVol (100+110)×40 =
                        // 8400, dQty 50 and dVol 50×100 = 5000.
                        intraQty = Math.Min(d_Totbqty, d_Totsqty);
                        intraVol = (d_netBuy + d_netSell) * intraQty;
                        dQty = Math.Abs(d_Totbqty - d_Totsqty);

                        if (d_Totbqty > d_Totsqty)
                            dVol = dQty * d_netBuy;
                        else if (d_Totbqty < d_Totsqty)
                            dVol = dQty * d_netSell;
                        else
                            dVol = 0;

                        //if the exchange is NSE,BSE then calculate differently #MarketEquity
                        if (strVenue == "NSE" || strVenue == "BSE")
                        {
                            // For the two venue codes tested here, series in the exchange's
                            // trade-to-trade list get no intraday netting. The whole quantity and
                            // the raw value of both sides count as delivery. Example: 90 bought
                            // and 40 sold give dQty 130, and values of 9000 and 4000 give dVol
                            // 13000.
                            List<string> tradetoTrdSeriesList = new List<string>();
                            tradetoTrdSeriesList = this.a_ExgHelper.GetTradetoTradeSeries();
                            if (tradetoTrdSeriesList.Contains(a_Symbol.strSeries))
                            {
                                intraQty = 0;
                                intraVol = 0;
                                dQty = d_Totbqty + d_Totsqty;
                                dVol = d_Totbval + d_Totsval;
                            }
                        }
                        // The delivery-only filter runs after positionRowMap, m_arDispRecords and
                        // the subscription for this row are already registered under iRow. A
                        // skipped row removes its map entries; its subscription stays queued.
                        if (rb_deliveryOnly.Checked && dQty == 0)
                        {
                            // Both entries have to go because a skipped row gets no grid row, and
                            // the next accepted row reuses the same iRow.
                            this.positionRowMap.Remove(strPosKey);
                            this.m_arDispRecords.Remove(a_Rec.p_Key);
                            continue;
                        }

                        // The F&O lot size is only used as the divisor for the lot count below, so
                        // 0 is replaced by 1.
                        if (d_foLotSize == 0)
                            d_foLotSize = 1;

                        // d_NetPandL holds a lot count for the Netposlot column, not money. It is
                        // 0 for the first three venue codes. For the next two it is the net
                        // position divided by the F&O lot size, truncated toward zero, so -250
                        // with lot 100 gives -2. For any other venue it is the raw net position.
                        if (strVenue == "NSE" || strVenue == "BSE" || strVenue == "MCXSXCM")
                        {
                            d_NetPandL = 0;
                        }
                        else if (strVenue == "NSEFO" || strVenue == "NCDEX")
                        {
                            d_NetPandL = Math.Truncate(NetPosition / d_foLotSize);
                        }
                        else
                            d_NetPandL = NetPosition;

                        // Market value is net quantity times last price times the combined
                        // multiplier. Example: 50 × 120 = 6000 with all factors 1.
                        d_MktValue = NetPosition * ltp * d_lotSize * d_pricenum * d_gennum * d_Units / (d_priceden * d_genden);

                        // A flat position has no open mark, so MTM is 0 and net P&L is just the
                        // booked P&L.
                        if (d_Totbqty == d_Totsqty)
                        {
                            d_MTM = 0;
                            d_NetVal = bookedPandL;
                        }
                        else
                        {
                            // MTM is net quantity × (last price − open average) × multiplier, less
                            // booked P&L. Net P&L adds booked P&L back. Example: 50 × (120 − 100)
                            // = 1000 and booked 200 give MTM 800 and net P&L 1000.
                            d_MTM = (NetPosition * (ltp - d_OpenVal) * (d_lotSize * d_pricenum * d_gennum * d_Units) / (d_priceden * d_genden)) - bookedPandL;

                            d_NetVal = d_MTM + bookedPandL;
                        }

                        totalMTM += d_MTM;
                        totalBookedPandL += bookedPandL;
                        totalBuyVal = totalBuyVal + d_Totbval;
                        totalSellVal = totalSellVal + d_Totsval;
                        totalNetPandL = totalNetPandL + d_NetVal;
                        totalVol = totalVol + intraVol;
                        totalDelvol = totalDelvol + dVol;

                        //assign Net Position
                        totalNetpos = totalNetpos + NetPosition;

                        // After this point the grid row count has changed, so a later exception
                        // does not trigger the map cleanup in the catch block.
                        fgcIntradayPosition.AddItem("", iRow);
                        fgcIntradayPosition.SetData(iRow, fgcIntradayPosition.ColumnCollection.IndexOf("convertedbqty"), convertedBQty);
                        fgcIntradayPosition.SetData(iRow, fgcIntradayPosition.ColumnCollection.IndexOf("convertedbval"), convertedBval.ToString(nPrecision));
                        fgcIntradayPosition.SetData(iRow, fgcIntradayPosition.ColumnCollection.IndexOf("convertedsqty"), convertedSQty);
                        fgcIntradayPosition.SetData(iRow, fgcIntradayPosition.ColumnCollection.IndexOf("convertedsval"), convertedSval.ToString(nPrecision));
                        fgcIntradayPosition.SetData(iRow, fgcIntradayPosition.ColumnCollection.IndexOf("receivedbqty"), receivedBQty);
                        fgcIntradayPosition.SetData(iRow, fgcIntradayPosition.ColumnCollection.IndexOf("receivedbval"), receivedBval.ToString(nPrecision));
                        fgcIntradayPosition.SetData(iRow, fgcIntradayPosition.ColumnCollection.IndexOf("receivedsqty"), receivedSQty);
                        fgcIntradayPosition.SetData(iRow, fgcIntradayPosition.ColumnCollection.IndexOf("receivedsval"), receivedSval.ToString(nPrecision));
                        fgcIntradayPosition.SetData(iRow, fgcIntradayPosition.ColumnCollection.IndexOf("Key"), iRow);
                        fgcIntradayPosition.SetData(iRow, fgcIntradayPosition.ColumnCollection.IndexOf("clientname"), GetVal(pRow, "USERNAME", dTable).ToString());
                        fgcIntradayPosition.SetData(iRow, fgcIntradayPosition.ColumnCollection.IndexOf("custodianid"), GetVal(pRow, "CUSTODIANID", dTable).ToString());
                        fgcIntradayPosition.SetData(iRow, fgcIntradayPosition.ColumnCollection.IndexOf("TradeCode"), GetVal(pRow, "orderingusercode", dTable).ToString());
                        fgcIntradayPosition.SetData(iRow, fgcIntradayPosition.ColumnCollection.IndexOf("ProductType"), a_productType);
                        fgcIntradayPosition.SetData(iRow, fgcIntradayPosition.ColumnCollection.IndexOf("VenueCode"), GetVal(pRow, "VenueCode", dTable).ToString());
                        fgcIntradayPosition.SetData(iRow, fgcIntradayPosition.ColumnCollection.IndexOf("VenueScripCode"), GetVal(pRow, "VenueScripCode", dTable).ToString());
                        // BoughtQty, SoldQty, BuyVal and SellVal show the raw traded figures. The
                        // totalbqty, totalsqty, totalbval and totalsval columns show the
                        // received/converted-adjusted ones used in the formulas.
                        fgcIntradayPosition.SetData(iRow, fgcIntradayPosition.ColumnCollection.IndexOf("BoughtQty"), tbqty.ToString());
                        fgcIntradayPosition.SetData(iRow, fgcIntradayPosition.ColumnCollection.IndexOf("SoldQty"), tsqty.ToString());
                        fgcIntradayPosition.SetData(iRow, fgcIntradayPosition.ColumnCollection.IndexOf("PendingBoughtQty"), GetVal(pRow, "PendingBoughtQty", dTable).ToString());
                        fgcIntradayPosition.SetData(iRow, fgcIntradayPosition.ColumnCollection.IndexOf("PendingSoldQty"), GetVal(pRow, "PendingSoldQty", dTable).ToString());
                        fgcIntradayPosition.SetData(iRow, fgcIntradayPosition.ColumnCollection.IndexOf("BookedPandL"), bookedPandL.ToString(nPrecision));
                        fgcIntradayPosition.SetData(iRow, fgcIntradayPosition.ColumnCollection.IndexOf("BuyVal"), bval.ToString(nPrecision));
                        fgcIntradayPosition.SetData(iRow, fgcIntradayPosition.ColumnCollection.IndexOf("SellVal"), sval.ToString(nPrecision));
                        fgcIntradayPosition.SetData(iRow, fgcIntradayPosition.ColumnCollection.IndexOf("IntraQty"), intraQty.ToString(nPrecision));
                        fgcIntradayPosition.SetData(iRow, fgcIntradayPosition.ColumnCollection.IndexOf("IntraVol"), intraVol.ToString(nPrecision));
                        fgcIntradayPosition.SetData(iRow, fgcIntradayPosition.ColumnCollection.IndexOf("DelQty"), dQty.ToString(nPrecision));
                        fgcIntradayPosition.SetData(iRow, fgcIntradayPosition.ColumnCollection.IndexOf("DelVol"), dVol.ToString(nPrecision));
                        // The grid column named "10" gets LastTradePrice only when the cell is
                        // non-empty. Otherwise it is left blank.
                        if (!string.IsNullOrEmpty(GetVal(pRow, "LastTradePrice", dTable).ToString()))
                        {
                            fgcIntradayPosition.SetData(iRow, fgcIntradayPosition.ColumnCollection.IndexOf("10"), Convert.ToDouble(GetVal(pRow, "LastTradePrice", dTable)).ToString(nPrecision));
                        }

                        fgcIntradayPosition.SetData(iRow, fgcIntradayPosition.ColumnCollection.IndexOf("totalbqty"), d_Totbqty);
                        fgcIntradayPosition.SetData(iRow, fgcIntradayPosition.ColumnCollection.IndexOf("totalbval"), d_Totbval.ToString(nPrecision));
                        fgcIntradayPosition.SetData(iRow, fgcIntradayPosition.ColumnCollection.IndexOf("totalsqty"), d_Totsqty);
                        fgcIntradayPosition.SetData(iRow, fgcIntradayPosition.ColumnCollection.IndexOf("totalsval"), d_Totsval.ToString(nPrecision));
                        fgcIntradayPosition.SetData(iRow, fgcIntradayPosition.ColumnCollection.IndexOf("AvgBuy"), d_netBuy.ToString(nPrecision));
                        fgcIntradayPosition.SetData(iRow, fgcIntradayPosition.ColumnCollection.IndexOf("AvgSell"), d_netSell.ToString(nPrecision));
                        fgcIntradayPosition.SetData(iRow, fgcIntradayPosition.ColumnCollection.IndexOf("NetPos"), NetPosition);
                        fgcIntradayPosition.SetData(iRow, fgcIntradayPosition.ColumnCollection.IndexOf("MktValue"), d_MktValue.ToString(nPrecision));
                        fgcIntradayPosition.SetData(iRow, fgcIntradayPosition.ColumnCollection.IndexOf("AvgWProf"), d_OpenVal.ToString(nPrecision));
                        fgcIntradayPosition.SetData(iRow, fgcIntradayPosition.ColumnCollection.IndexOf("AvgWithoutProf"), OpnAvgBuy.ToString(nPrecision));
                        fgcIntradayPosition.SetData(iRow, fgcIntradayPosition.ColumnCollection.IndexOf("MTM"), d_MTM.ToString(nPrecision));
                        fgcIntradayPosition.SetData(iRow, fgcIntradayPosition.ColumnCollection.IndexOf("NetPandL"), d_NetVal.ToString(nPrecision));
                        // NEWMTM and NetPandL show the same value, d_NetVal.
                        fgcIntradayPosition.SetData(iRow, fgcIntradayPosition.ColumnCollection.IndexOf("NEWMTM"), d_NetVal.ToString(nPrecision));
                        fgcIntradayPosition.SetData(iRow, fgcIntradayPosition.ColumnCollection.IndexOf("netvalue"), d_Netval.ToString(nPrecision));
                        fgcIntradayPosition.SetData(iRow, fgcIntradayPosition.ColumnCollection.IndexOf("SecurityName"), a_Symbol.strSymbol);
                        fgcIntradayPosition.SetData(iRow, fgcIntradayPosition.ColumnCollection.IndexOf("Series"), a_Symbol.strSeries);
                        fgcIntradayPosition.SetData(iRow, fgcIntradayPosition.ColumnCollection.IndexOf("InstType"), a_Symbol.strInstType);
                        fgcIntradayPosition.SetData(iRow, fgcIntradayPosition.ColumnCollection.IndexOf("ExpDate"), a_Symbol.strExpDate.ToUpper());
                        if (!String.IsNullOrEmpty(a_Symbol.strStrike))
                        {
                            fgcIntradayPosition.SetData(iRow, fgcIntradayPosition.ColumnCollection.IndexOf("StrikePrice"), Convert.ToDouble(a_Symbol.strStrike).ToString(nPrecision));
                        }
                        fgcIntradayPosition.SetData(iRow, fgcIntradayPosition.ColumnCollection.IndexOf("OptType"), a_Symbol.strOptType);
                        fgcIntradayPosition.SetData(iRow, fgcIntradayPosition.ColumnCollection.IndexOf("Netposlot"), d_NetPandL.ToString());

                        Decimal d_Strike = 0;
                        // d_Strike is used only to build the display string. An unparsable or
                        // missing strike gives 0, which leaves the strike out of the string.
                        Decimal.TryParse(a_Symbol.strStrike, out d_Strike);
                        // Joins symbol, series, instrument type, expiry, strike and option type
                        // with "/", leaving out empty parts. Example: symbol ABC with only series
                        // EQ set gives "ABC/EQ".
                        string strSymFull = "";
                        if (!a_Symbol.strSymbol.Equals(""))
                            strSymFull += a_Symbol.strSymbol;

                        if (!a_Symbol.strSeries.Equals(""))
                            strSymFull += "/" + a_Symbol.strSeries;

                        if (!a_Symbol.strInstType.Equals(""))
                            strSymFull += "/" + a_Symbol.strInstType;

                        if (!a_Symbol.strExpDate.Equals(""))
                            strSymFull += "/" + a_Symbol.strExpDate.ToUpper();

                        // A strike whose fraction parses above zero is printed in full, using the
                        // exchange's precision for the one named exchange and double formatting
                        // for the others. A whole strike such as 1500.00 splits into "1500" and
                        // "00", so only "1500" is appended.
                        if (d_Strike > 0)
                        {
                            string strikeStr = d_Strike.ToString();
                            string[] strikePrice = strikeStr.Split('.');
                            if (strikePrice.Length > 0)
                            {
                                int isDecimal = 0;
                                if (strikePrice.Length > 1)
                                    int.TryParse(strikePrice[1], out isDecimal);
                                if(isDecimal > 0)
                                {
                                    strSymFull += "/" + (this.a_ExgHelper.SetGetExgName.Equals("NSECD") ? d_Strike.ToString(this.a_ExgHelper.GetPrecision()) : double.Parse(a_Symbol.strStrike).ToString());
                                }else
                                {
                                    strSymFull += "/" + strikePrice[0];
                                }
                                
                            }
                        }

                        if (!a_Symbol.strOptType.Equals(""))
                            strSymFull += "/" + a_Symbol.strOptType;

                        fgcIntradayPosition.SetData(iRow, fgcIntradayPosition.ColumnCollection.IndexOf("symbolfull"), strSymFull);

                        // Saves the inputs needed to recompute this row's MTM, under the same key
                        // as the display record. m_units is the same combined multiplier as in the
                        // formulas above.
                        MTMFields a_MTM = new MTMFields();
                        a_MTM.m_netval = d_Netval;
                        a_MTM.m_netpos = NetPosition;
                        a_MTM.m_units = d_gennum * d_pricenum * d_lotSize * d_Units / (d_priceden * d_genden); //#UnitsCalculation
                        a_MTM.m_boughtQty = d_Totbqty;
                        a_MTM.m_soldQty = d_Totsqty;
                        a_MTM.m_BookedPandL = bookedPandL;
                        a_MTM.m_strike = strk_Price;
                        a_MTM.m_OpenAvg = d_OpenVal;
                        m_arMTMvalues.Add(a_Rec.p_Key, a_MTM);
                        // The selection is matched on three cells only, so rows differing just by
                        // product type all match and the last of them wins.
                        if (fgcIntradayPosition.GetData(iRow, "TradeCode").ToString() == savedSelectData[0] && fgcIntradayPosition.GetData(iRow, "VenueCode").ToString() == savedSelectData[1] && fgcIntradayPosition.GetData(iRow, "VenueScripCode").ToString() == savedSelectData[2])
                            iIndex = iRow;
                    }
                    catch (Exception ex)
                    {
                        MdiTrading.pLogger.WriteLine(LogType.Error, "Error in set Intraday data:" + ex.Message);
                        // Cleanup runs only when the failure came before AddItem, that is, when
                        // the grid row count is unchanged. A failure after AddItem leaves the
                        // partly filled row and its map entries in place.
                        if (fgcIntradayPosition.Rows == iStartRows)
                        {
                            if (strPosKey != null)
                                this.positionRowMap.Remove(strPosKey);
                            this.m_arDispRecords.Remove(iStartRows);
                        }
                    }
                }
                // The saved redraw setting is restored only in the non-empty branch, matching
                // where it was turned off.
                fgcIntradayPosition.Redraw = redrawFlag;
            }
            else
            {
                // An empty table still runs the label code below, so every footer total shows
                // zero.
                frmMdi.SetStausMessage("No data found", Color.Red);
            }

            //Set NetValue and MTM

            netVal = totalSellVal - totalBuyVal;
            // Total traded value is buy plus sell, while net value is sell minus buy. Example:
            // 9000 and 4000 give 13000 and -5000.
            totalTrdVal = totalBuyVal + totalSellVal;

            lblTotBuyVal.Text = totalBuyVal.ToString(MdiTrading.strDecPre);
            lblTotSellVal.Text = totalSellVal.ToString(MdiTrading.strDecPre);
            lblNetVal.Text = netVal.ToString(MdiTrading.strDecPre);
            lblTotTrdVal.Text = totalTrdVal.ToString(MdiTrading.strDecPre);

            // The net P&L and new-MTM labels both show totalNetPandL.
            SetValue_Color(totalBookedPandL, ref lblTotBookedP_L);
            SetValue_Color(totalMTM, ref lblTotMTM);
            SetValue_Color(totalNetPandL, ref lblNetPandL);
            SetValue_Color(totalNetPandL, ref lblNewMtmVal);
            lblTotalIntraVol.Text = totalVol.ToString(MdiTrading.strDecPre);
            lblTotalDelVol.Text = totalDelvol.ToString(MdiTrading.strDecPre);

            lblTotNetPos.Text = totalNetpos.ToString();
            lblTotBoughtQnty.Text = totalBQty.ToString();
            lblTotSoldQnty.Text = totalSQty.ToString();
            // The matching row is reselected at column 0 before the saved scroll position is
            // reapplied.
            if (iIndex >= 0)
                fgcIntradayPosition.Select(iIndex, 0);
            LoadScrollPosition();
        }

        /// <summary>
        /// Zero and positive values show in blue and negative ones in red. The text uses the global
        /// decimal format, not the venue's precision.
        /// </summary>
        private void SetValue_Color(decimal value, ref Label lblDiplabel)
        {
            lblDiplabel.ForeColor = value >= 0 ? Color.Blue : Color.Red;
            lblDiplabel.Text = value.ToString(MdiTrading.strDecPre);
        }

        /// <summary>
        /// Builds a display record with five CiFields and fills in the name, exchange and scrip
        /// code. It returns null only when the exchange is unknown. If an exception occurs, it logs
        /// and returns the partly built record. The CiField variable is reused, getting a fresh
        /// instance for each Add.
        /// </summary>
        public CiRecord GetMarketRatefrmMDS(SelectedSymbol a_Symbol, string strExchange, string strScripcode)
        {
            CiRecord rec = new CiRecord();
            CiField ltp = new CiField(10);

            try
            {
                rec.Add(10, ref ltp, 1);
                ltp = new CiField(72);
                rec.Add(72, ref ltp, 1);
                ltp = new CiField(73);
                rec.Add(73, ref ltp, 1);
                ltp = new CiField(12);
                rec.Add(12, ref ltp, 2);
                ltp = new CiField(21);
                rec.Add(21, ref ltp, 1);
                rec.p_strName = a_Symbol.strSymbol;
                rec.p_Exchange = strExchange;
                rec.p_strScripcode = a_Symbol.strVenuScripCode;
                if (MdiTrading.CurrentExchanges.ContainsKey(strExchange))
                {
                    this.a_ExgHelper = MdiTrading.CurrentExchanges[strExchange];
                }
                else
                    return null;
                // GetRICScripcode fills in the record through ref. The RIC it sets is the key for
                // the subscription sorting below.
                this.a_ExgHelper.GetRICScripcode(ref rec);
                rec.setVenueDisplayFormat = this.a_ExgHelper.SetGetPrecision;
                rec.SetFieldDisplayFormat();
                rec.SetDisplayForm(this);
                // Only records with a non-empty scrip code get an updater. The others are returned
                // with no subscription.
                if (!rec.p_strScripcode.Equals(""))
                {
                    // recUpdate is a form field and is overwritten on every call, so it only ever
                    // refers to the most recent updater.
                    recUpdate = new RecordUpdater();
                    recUpdate.ListenSubject = rec.p_RIC;
                    recUpdate.RemoveSubject = rec.p_RIC;
                    recUpdate.SetDisplayRecord(ref rec);
                    // The first record for a RIC goes into the main request and the second into
                    // the duplicate request. From the third on, each record keeps its own updater
                    // in m_arRecDupUpdate, which is subscribed one by one.
                    if (!m_subscriptionRequest.ContainsKey(rec.p_RIC))
                    {
                        recUpdate.ListenSubject = rec.p_RIC;
                        recUpdate.RemoveSubject = rec.p_RIC;
                        m_subscriptionRequest.Add(recUpdate);
                    }
                    else if (!m_DupsubscriptionRequest.ContainsKey(rec.p_RIC))
                    {
                        recUpdate.ListenSubject = rec.p_RIC;
                        recUpdate.RemoveSubject = rec.p_RIC;
                        m_DupsubscriptionRequest.Add(recUpdate);
                    }
                    else
                    {
                        m_arRecDupUpdate.Add(recUpdate);
                    }
                }
            }
            catch (Exception)
            {
                MdiTrading.pLogger.WriteLine(LogType.Error, "Intraday day CiRec creation error");
            }
            return rec;

        }

        /// <summary>
        /// Returns at once. Subscribe runs later on the form's UI thread through BeginInvoke.
        /// </summary>
        public void SubscribeSymbols(SubscriptionRequest SubRequest)
        {
            SubscribeSymbolsThread d = new SubscribeSymbolsThread(Subscribe);
            this.BeginInvoke(d, new object[] { SubRequest });
        }

        public void Subscribe(SubscriptionRequest SubRequest)
        {
            // Each request is sent as an Add. StopSubscribe reuses the same request objects with
            // Remove.
            SubRequest.RequestType = SubscriptionReqType.Add;
            MdsRequests.Subscribe(SubRequest);
        }

        /// <summary>
        /// Subscribes each overflow updater separately, because the batched requests hold only one
        /// entry per RIC.
        /// </summary>
        public void SubscribeDupRec(List<RecordUpdater> symbolList)
        {
            foreach (RecordUpdater recUpdater in symbolList)
            {
                recUpdater.Subscribe();
            }
        }

        /// <summary>
        /// The main request is always sent as a Remove. The duplicate request is sent only when it
        /// has entries, and each overflow updater is unsubscribed separately. An exception is
        /// logged and ends the method, so later steps are not run.
        /// </summary>
        public void StopSubscribe()
        {
            try
            {
                m_subscriptionRequest.RequestType = SubscriptionReqType.Remove;
                MdsRequests.Subscribe(m_subscriptionRequest);
                if (m_DupsubscriptionRequest.Count() > 0)
                {
                    m_DupsubscriptionRequest.RequestType = SubscriptionReqType.Remove;
                    MdsRequests.Subscribe(m_DupsubscriptionRequest);
                }
                if (m_arRecDupUpdate.Count > 0)
                {
                    foreach (RecordUpdater a_Rec in m_arRecDupUpdate)
                        a_Rec.UnSubscribe();
                }
            }
            catch { MdiTrading.pLogger.WriteLine(LogType.Error, "Error in intraday MTM stopsubscribe"); }
        }

        /// <summary>
        /// Updates for a disposed form are dropped. Otherwise DoUpdate is queued on the UI thread.
        /// Any exception from BeginInvoke, such as when the window handle no longer exists, is
        /// ignored so the caller's thread keeps running.
        /// </summary>
        public override void UpdateWatch(CiRecord rec)
        {
            try
            {
                if (!IsDisposed)
                {
                    DoUpdateDelegate d = new DoUpdateDelegate(DoUpdate);
                    this.BeginInvoke(d, new Object[] { rec });
                }
            }
            catch { }
        }
    }
}
