/*
 * Fills a stock-in-hand position grid and its summary labels from a DataTable of holdings, and
 * fills a consolidated grid from a second table. For each holding row whose venue is a known
 * exchange, SetStockInHandData gets the symbol details and a market-rate record, then stores that
 * record and an MTMFields snapshot under the same integer key, which is the grid row index. It
 * computes market value and gain or loss with a per-row unit multiplier, using different profit
 * formulas for exchanges of type "FO" and for all others, each feeding its own running totals.
 * After the loop, the totals go to labels according to a configured gain-loss mode. With
 * isStockInHand false, only the record and MTM collections are filled and the grid is left alone.
 * GetStrikePrice relies on the shared a_ExgHelper field already pointing at the right exchange.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using OMSMessagingAPI.Messages;
using FEAPI;
using OMSMessagingAPI;
using System.Xml.Schema;
using System.Xml.Serialization;



namespace Trading
{
    public partial class PositionForm : Trading.MagicForm
    {
        /// <summary>
        /// Walks DTable once and, for each row with a known venue, builds the grid row and the
        /// keyed record and MTM entries. The keys used here are the grid row indexes, so records,
        /// MTM values and grid rows line up by key.
        /// </summary>
        private void SetStockInHandData(DataTable DTable, bool isStockInHand)
        {
            // True runs the full display path: it clears the grid, writes every column and sums
            // the totals. False only registers the records and MTM values, with no grid writes and
            // no label changes.
            if (isStockInHand)
            {
                // Clears the format and blanks every summary label first, so a table with no
                // usable rows leaves the labels empty rather than showing the previous load's
                // figures.
                nPrecision = null;
                lblTotGainorLossVal.Text = "";
                lblTotalMktVal.Text = "";
                lblTotMktValCash.Text = "";
                lblTotMktValFO.Text = "";
                lblGainLossCash.Text = "";
                lblGainLossFO.Text = "";

                // These totals accumulate across all rows. The per-row values below them are
                // overwritten on each row.
                decimal nTotalMktVal = 0, nTotMktValCash = 0, nTotMktValFO = 0, nTotGainorLossVal = 0, nMktval = 0;

                decimal nMTMDailyProfit = 0, nMTMDailyGainLoss = 0, nCloseRate = 0, nAvgRate = 0,
                    nTotDailyGainLoss = 0, nTotNetPL = 0,
                    nGainorLoss = 0, nNetQty = 0, nUnits = 0, nLastTradePrice = 0, nGainLossCash = 0.0M, nGainLossFO = 0.0M, nBookedPAndL = 0, lotsize = 0;

                decimal nExpiryAvgRate = 0, nDailyAvgRate = 0, nContGainLoss = 0, nTotContGainloss = 0,
                    nConRate = 0;
                decimal nPriceNum = 0, nPriceDen = 0, nGenNum = 0, nGenDen = 0, FOLotSize = 1, NetPosLot = 0;
                decimal nIntradayBuy = 0, nIntradaySell = 0, nBuyVal = 0, nSellVal = 0, nTotIntradayNetQuantity = 0, nBuyRate = 0, nSellRate = 0;
                decimal nNBFCQty = 0, nNBFCAvg = 0;


                // Setting Rows to 1 keeps only the header row, so the first data row added below
                // gets index 1.
                this.fgcTradePosition.Rows = 1;

                foreach (DataRow row in DTable.Rows)
                {
                    // Resets the conversion factors on each row, so a factor from the previous
                    // holding never carries into this row's unit calculation.
                    nPriceNum = 0; nPriceDen = 0; nGenNum = 0; nGenDen = 0; FOLotSize = 1; NetPosLot = 0;

                    string venue = GetVal(row, "VenueCode", DTable).ToString();
                    string strScripCode = GetVal(row, "VenueScripCode", DTable).ToString().Trim();
                    // Rows whose venue is not among the current exchanges are skipped entirely.
                    // They get no grid row, no record and no MTM entry, and they add nothing to
                    // the totals.
                    if (MdiTrading.CurrentExchanges.ContainsKey(venue))
                    {
                        // a_ExgHelper is a shared field. After the loop it points at the exchange
                        // of the last matched row, which GetStrikePrice later reads.
                        a_ExgHelper = MdiTrading.CurrentExchanges[venue];
                        nPrecision = a_ExgHelper.GetPrecision();
                        SelectedSymbol a_Symbol = a_ExgHelper.GetSymbolDetails(strScripCode);
                        CiRecord recStkInHand = GetMarketRatefrmMDS(a_Symbol, venue, strScripCode);
                        recStkInHand.p_ShowAlert = true;
                        // Rows is read before AddItem below, so n is the index the new row will
                        // take. With only the header present, n is 1.
                        int n = this.fgcTradePosition.Rows;
                        recStkInHand.p_Key = n;
                        recStkInHand.p_RowIndex = n;
                        recStkInHand.p_expDate = a_Symbol.strExpDate;
                        recStkInHand.p_strikePrice = a_Symbol.strStrike;
                        recStkInHand.p_strSeries = a_Symbol.strSeries;
                        recStkInHand.p_optType = a_Symbol.strOptType;
                        // Keyed by the grid row index, so later updates can find both the record
                        // and its grid row from the same key.
                        this.m_arStkInHandRecords.Add(recStkInHand.p_Key, recStkInHand);

                        decimal nconbuyqty = 0, nconbuyval = 0, nconsellqty = 0, nconsellval = 0, nrecbuyqty = 0, nrecbuyval = 0,
                            nrecsellqty = 0, nrecsellval = 0;

                        // decimal.TryParse sets the out value to 0 when parsing fails, so a
                        // missing or non-numeric column reads as zero rather than throwing.
                        decimal.TryParse(GetVal(row, "CONVERTEDBUYVAL", DTable).ToString(), out nconbuyval);
                        decimal.TryParse(GetVal(row, "CONVERTEDBUYQTY", DTable).ToString(), out nconbuyqty);
                        decimal.TryParse(GetVal(row, "CONVERTEDSELLQTY", DTable).ToString(), out nconsellqty);
                        decimal.TryParse(GetVal(row, "CONVERTEDSELLVAL", DTable).ToString(), out nconsellval);
                        decimal.TryParse(GetVal(row, "RECEIVEDBUYQTY", DTable).ToString(), out nrecbuyqty);
                        decimal.TryParse(GetVal(row, "RECEIVEDSELLQTY", DTable).ToString(), out nrecsellqty);
                        decimal.TryParse(GetVal(row, "RECEIVEDBUYVAL", DTable).ToString(), out nrecbuyval);
                        decimal.TryParse(GetVal(row, "RECEIVEDSELLVAL", DTable).ToString(), out nrecsellval);
                        // The grid row is appended here, after n was captured, so every SetData
                        // call below targets this new row.
                        this.fgcTradePosition.AddItem("");
                        decimal.TryParse(GetVal(row, "CLOSINGRATE", DTable).ToString(), out nCloseRate);
                        decimal.TryParse(GetVal(row, "AvgRate", DTable).ToString(), out nAvgRate);
                        decimal.TryParse(GetVal(row, "AvailableNetQty", DTable).ToString(), out nNetQty);
                        decimal.TryParse(GetVal(row, "Units", DTable).ToString(), out nUnits);
                        decimal.TryParse(GetVal(row, "LastTradePrice", DTable).ToString(), out nLastTradePrice);
                        decimal.TryParse(GetVal(row, "bookedpandl", DTable).ToString(), out nBookedPAndL);
                        decimal.TryParse(GetVal(row, "LOTSIZE", DTable).ToString(), out lotsize);
                        decimal.TryParse(GetVal(row, "PRICENUM", DTable).ToString(), out nPriceNum);
                        decimal.TryParse(GetVal(row, "PRICEDEN", DTable).ToString(), out nPriceDen);
                        decimal.TryParse(GetVal(row, "GENNUM", DTable).ToString(), out nGenNum);
                        decimal.TryParse(GetVal(row, "GENDEN", DTable).ToString(), out nGenDen);
                        decimal.TryParse(GetVal(row, "EXPIRYAVGRATE", DTable).ToString(), out nExpiryAvgRate);
                        decimal.TryParse(GetVal(row, "DAILYAVGRATE", DTable).ToString(), out nDailyAvgRate);
                        decimal.TryParse(GetVal(row, "CONTRACTAVGRATE", DTable).ToString(), out nConRate);
                        decimal.TryParse(GetVal(row, "IntradayBuy", DTable).ToString(), out nIntradayBuy);
                        decimal.TryParse(GetVal(row, "IntradaySell", DTable).ToString(), out nIntradaySell);
                        // Intraday net quantity, for example 30 bought and 10 sold gives 20. It
                        // feeds the FO daily gain-loss and the MTM snapshot.
                        nTotIntradayNetQuantity = nIntradayBuy - nIntradaySell;

                        decimal.TryParse(GetVal(row, "IntradayBuyVal", DTable).ToString(), out nBuyVal);
                        decimal.TryParse(GetVal(row, "IntradaysellVal", DTable).ToString(), out nSellVal);
                        decimal.TryParse(GetVal(row, "NBFCQuantity", DTable).ToString(), out nNBFCQty);
                        decimal.TryParse(GetVal(row, "NBFCAverage", DTable).ToString(), out nNBFCAvg);
                        // The average intraday buy and sell prices are value divided by quantity,
                        // for example a buy value of 1000 over 10 shares gives a rate of 100.
                        if (nBuyVal > 0) nBuyRate = nBuyVal / nIntradayBuy;
                        if (nSellVal > 0) nSellRate = nSellVal / nIntradaySell;
                        // With no lot size, the multiplier becomes 1 and the parsed Units value is
                        // used as the factor instead. When a lot size is present, FOLotSize stays
                        // 1 and the parsed Units value is replaced at the computation below.
                        if (lotsize == 0)
                        {
                            lotsize = 1;
                            FOLotSize = nUnits;
                        }
                        // Zero or unparsed numerators and denominators become 1. This keeps a
                        // missing ratio from zeroing the multiplier or causing a division by zero.
                        if (nPriceNum == 0)
                        {
                            nPriceNum = 1;
                        }
                        if (nPriceDen == 0)
                        {
                            nPriceDen = 1;
                        }
                        if (nGenNum == 0)
                        {
                            nGenNum = 1;
                        }
                        if (nGenDen == 0)
                        {
                            nGenDen = 1;
                        }
                        // Per-unit multiplier for value and gain. For example, LOTSIZE 1000,
                        // PRICENUM 1, PRICEDEN 100 and both GEN fields 1 give 1000×1×1×1/(100×1) =
                        // 10. With LOTSIZE 0 and Units 50, the result is 1×1×1×50/1 = 50.
                        nUnits = (lotsize * nPriceNum * nGenNum * FOLotSize) / (nPriceDen * nGenDen);
                        // Unlike the TryParse fields, ProductType goes through Convert.ToInt32, so
                        // a non-numeric value throws out of this method.
                        this.fgcTradePosition.SetData(n, this.fgcTradePosition.ColumnCollection.IndexOf("ProductType"),
                            (FieldType.ProductTypeValue)Convert.ToInt32(GetVal(row, "ProductType", DTable).ToString()));
                        this.fgcTradePosition.SetData(n, this.fgcTradePosition.ColumnCollection.IndexOf("ClosingRate"),
                            nCloseRate.ToString(nPrecision));
                        this.fgcTradePosition.SetData(n, this.fgcTradePosition.ColumnCollection.IndexOf("Key"), n);
                        this.fgcTradePosition.SetData(n, this.fgcTradePosition.ColumnCollection.IndexOf("ISIN"), GetVal(row, "ISIN", DTable).ToString());
                        this.fgcTradePosition.SetData(n, this.fgcTradePosition.ColumnCollection.IndexOf("VenueCode"), GetVal(row, "VenueCode", DTable).ToString());
                        this.fgcTradePosition.SetData(n, this.fgcTradePosition.ColumnCollection.IndexOf("VenueScripCode"), GetVal(row, "VenueScripCode", DTable).ToString());
                        this.fgcTradePosition.SetData(n, this.fgcTradePosition.ColumnCollection.IndexOf("DpQty"), GetVal(row, "DpQty", DTable).ToString());
                        this.fgcTradePosition.SetData(n, this.fgcTradePosition.ColumnCollection.IndexOf("Unsettled"), GetVal(row, "Unsettled", DTable).ToString());
                        this.fgcTradePosition.SetData(n, this.fgcTradePosition.ColumnCollection.IndexOf("IntradayBuy"), nIntradayBuy.ToString());
                        this.fgcTradePosition.SetData(n, this.fgcTradePosition.ColumnCollection.IndexOf("IntradaySell"), nIntradaySell.ToString());
                        this.fgcTradePosition.SetData(n, this.fgcTradePosition.ColumnCollection.IndexOf("PendingSoldQty"), GetVal(row, "PendingSoldQty", DTable).ToString());
                        this.fgcTradePosition.SetData(n, this.fgcTradePosition.ColumnCollection.IndexOf("AvailableNetQty"), nNetQty.ToString());
                        this.fgcTradePosition.SetData(n, this.fgcTradePosition.ColumnCollection.IndexOf("AvgRate"),
                            nAvgRate.ToString(nPrecision));
                        // The last trade price goes in the column named "10".
                        this.fgcTradePosition.SetData(n, this.fgcTradePosition.ColumnCollection.IndexOf("10"), nLastTradePrice.ToString(nPrecision));
                        this.fgcTradePosition.SetData(n, this.fgcTradePosition.ColumnCollection.IndexOf("SecurityName"), a_Symbol.strSymbol);
                        this.fgcTradePosition.SetData(n, this.fgcTradePosition.ColumnCollection.IndexOf("Series"), a_Symbol.strSeries);
                        this.fgcTradePosition.SetData(n, this.fgcTradePosition.ColumnCollection.IndexOf("pledgeqty"), GetVal(row, "PledgeQty", DTable).ToString());
                        this.fgcTradePosition.SetData(n, this.fgcTradePosition.ColumnCollection.IndexOf("MTFQty"), GetVal(row, "MTFQty", DTable).ToString());
                        this.fgcTradePosition.SetData(n, this.fgcTradePosition.ColumnCollection.IndexOf("MTFFinAvgCost"), GetVal(row, "FINANCEAVGCOST", DTable).ToString());
                        this.fgcTradePosition.SetData(n, this.fgcTradePosition.ColumnCollection.IndexOf("BookedPL"),
                            nBookedPAndL.ToString(nPrecision));
                        this.fgcTradePosition.SetData(n, this.fgcTradePosition.ColumnCollection.IndexOf("NBFCQuantity"),
                            nNBFCQty.ToString());
                        this.fgcTradePosition.SetData(n, this.fgcTradePosition.ColumnCollection.IndexOf("NBFCAverage"),
                            nNBFCAvg.ToString(nPrecision));

                        // Lot count shown per row. Venues NSE, BSE and MCXSXCM always show 0.
                        // NSEFO and NCDEX show whole lots when a positive lot size is known,
                        // otherwise the parsed value. Any other venue shows the net quantity.
                        decimal.TryParse(a_ExgHelper.GetFOLotSize(a_Symbol), out NetPosLot);
                        if (venue == "NSE" || venue == "BSE" || venue == "MCXSXCM")
                        {
                            NetPosLot = 0;
                        }
                        else if (venue == "NSEFO" || venue == "NCDEX")
                        {
                            // Truncates toward zero, so a net quantity of 250 with a lot size of
                            // 100 gives 2. A quantity of -250 gives -2.
                            if (NetPosLot > 0) NetPosLot = Math.Truncate(nNetQty / NetPosLot);
                        }
                        else NetPosLot = nNetQty;
                        this.fgcTradePosition.SetData(n, this.fgcTradePosition.ColumnCollection.IndexOf("NetPosLot"), Math.Truncate(NetPosLot));

                        string strInstType = "";
                        double dStrikePrc = 0;
                        double.TryParse(a_Symbol.strStrike, out dStrikePrc);

                        // Joins the present parts with "/", for example type/EXPIRY/strike/option,
                        // with the expiry upper-cased and the strike added only when it parses
                        // above zero. If the type is empty but later parts exist, the text starts
                        // with "/".
                        if (!a_Symbol.strInstType.Equals(""))
                            strInstType += a_Symbol.strInstType;
                        if (!a_Symbol.strExpDate.Equals(""))
                            strInstType = strInstType + "/" + a_Symbol.strExpDate.ToUpper();
                        if (dStrikePrc > 0)
                            strInstType = strInstType + "/" + a_Symbol.strStrike;
                        if (!a_Symbol.strOptType.Equals(""))
                            strInstType = strInstType + "/" + a_Symbol.strOptType;

                        this.fgcTradePosition.SetData(n, this.fgcTradePosition.ColumnCollection.IndexOf("InstType"), strInstType);

                        string strSymbolFullName = "";

                        if (!a_Symbol.strSymbol.Equals(""))
                            strSymbolFullName += a_Symbol.strSymbol;

                        if (!a_Symbol.strSeries.Equals(""))
                            strSymbolFullName = strSymbolFullName + "/" + a_Symbol.strSeries;

                        if (!a_Symbol.strInstType.Equals(""))
                            strSymbolFullName = strSymbolFullName + "/" + a_Symbol.strInstType;

                        if (!a_Symbol.strExpDate.Equals(""))
                            strSymbolFullName = strSymbolFullName + "/" + a_Symbol.strExpDate.ToUpper();

                        // The display name formats the strike through Util.GetStrikePrice, while
                        // the InstType column above appends the raw strike string.
                        if (dStrikePrc > 0)
                            strSymbolFullName = strSymbolFullName + "/" + Util.GetStrikePrice(a_Symbol, dStrikePrc, a_ExgHelper);

                        if (!a_Symbol.strOptType.Equals(""))
                            strSymbolFullName = strSymbolFullName + "/" + a_Symbol.strOptType;

                        this.fgcTradePosition.SetData(n, this.fgcTradePosition.ColumnCollection.IndexOf("symbolname"), strSymbolFullName);

                        // Market value and unrealised gain both scale by the unit multiplier. For
                        // example, net 10, last price 105, average 100 and units 1 give a market
                        // value of 1050 and a gain of 50.
                        nMktval = nNetQty * nLastTradePrice * nUnits;

                        nTotalMktVal += nMktval;
                        nGainorLoss = (nLastTradePrice - nAvgRate) * nNetQty * nUnits;

                        this.fgcTradePosition.SetData(n, this.fgcTradePosition.ColumnCollection.IndexOf("convertedbqty"),
                            nconbuyqty.ToString());
                        this.fgcTradePosition.SetData(n, this.fgcTradePosition.ColumnCollection.IndexOf("convertedbval"),
                            nconbuyval.ToString());
                        this.fgcTradePosition.SetData(n, this.fgcTradePosition.ColumnCollection.IndexOf("convertedsqty"),
                            nconsellqty.ToString());
                        this.fgcTradePosition.SetData(n, this.fgcTradePosition.ColumnCollection.IndexOf("convertedsval"),
                            nconsellval.ToString());

                        this.fgcTradePosition.SetData(n, this.fgcTradePosition.ColumnCollection.IndexOf("Recvbqty"),
                            nrecbuyqty.ToString());
                        this.fgcTradePosition.SetData(n, this.fgcTradePosition.ColumnCollection.IndexOf("Recvbval"),
                            nrecbuyval.ToString());
                        this.fgcTradePosition.SetData(n, this.fgcTradePosition.ColumnCollection.IndexOf("Recvsqty"),
                            nrecsellqty.ToString());
                        this.fgcTradePosition.SetData(n, this.fgcTradePosition.ColumnCollection.IndexOf("Recvsval"),
                            nrecsellval.ToString());

                        // Exchanges of type "FO" add to the FO totals and get three MTM variants.
                        // All others add to the cash totals and get an intraday booked P&L.
                        if (a_ExgHelper.SetGetExgType.Equals("FO"))
                        {
                            nTotMktValFO += nMktval;
                            nGainLossFO += nGainorLoss;

                            // These differ only in the reference rate: expiry average, daily
                            // average on the intraday net quantity, or contract average. Each one
                            // sums into its own total, and the gain-loss mode later chooses among
                            // them.
                            nMTMDailyProfit = (nLastTradePrice - nExpiryAvgRate) * nNetQty * nUnits;
                            nTotDailyGainLoss = (nLastTradePrice - nDailyAvgRate) * nTotIntradayNetQuantity * nUnits;
                            nContGainLoss = (nLastTradePrice - nConRate) * nNetQty * nUnits;

                            nMTMDailyGainLoss += nTotDailyGainLoss;
                            nTotNetPL += nMTMDailyProfit;
                            nTotContGainloss += nContGainLoss;

                            this.fgcTradePosition.SetData(n, this.fgcTradePosition.ColumnCollection.IndexOf("DailyProfit"), nMTMDailyProfit.ToString(nPrecision));
                            this.fgcTradePosition.SetData(n, this.fgcTradePosition.ColumnCollection.IndexOf("DailyGainLoss"), nTotDailyGainLoss.ToString(nPrecision));
                            this.fgcTradePosition.SetData(n, this.fgcTradePosition.ColumnCollection.IndexOf("ExpiryAvgRate"), nExpiryAvgRate.ToString(nPrecision));
                            this.fgcTradePosition.SetData(n, this.fgcTradePosition.ColumnCollection.IndexOf("DailyAvgRate"), nDailyAvgRate.ToString(nPrecision));
                            this.fgcTradePosition.SetData(n, this.fgcTradePosition.ColumnCollection.IndexOf("ContGainLoss"),
                            nContGainLoss.ToString(nPrecision));
                            this.fgcTradePosition.SetData(n, this.fgcTradePosition.ColumnCollection.IndexOf("ContAvgRate"),
                            nConRate.ToString(nPrecision));
                            // For FO rows, net P&L is the expiry-based MTM plus the booked P&L
                            // read from the row.
                            this.fgcTradePosition.SetData(n, this.fgcTradePosition.ColumnCollection.IndexOf("NetPL"),
                            (nMTMDailyProfit + nBookedPAndL).ToString(nPrecision));

                        }
                        else
                        {
                            // Cash rows replace the BookedPL written earlier with an intraday
                            // figure derived from the buy and sell rates.
                            decimal intradayBookedPL = 0;
                            decimal intradayGainloss = 0;
                            // If more was bought than sold, only the sold quantity is booked at
                            // the sell-minus-buy spread. Otherwise the matched buys are booked at
                            // the spread, and the extra sells at the sell rate minus the average
                            // holding rate. For example, buy 10 at 100, sell 15 at 110 and average
                            // 95 give 10×10 + 5×15 = 175. With no sells, the result stays 0.
                            if (nIntradayBuy > nIntradaySell)
                            {
                                intradayBookedPL = nIntradaySell * (nSellRate - nBuyRate);
                            }
                            else if (nIntradaySell > 0)
                            {
                                intradayBookedPL = nIntradayBuy * (nSellRate - nBuyRate);
                                intradayGainloss = (nIntradaySell - nIntradayBuy) * (nSellRate - nAvgRate);

                                intradayBookedPL += intradayGainloss;
                            }
                            // This overwrites the BookedPL value written from "bookedpandl" above,
                            // for non-FO rows only.
                            this.fgcTradePosition.SetData(n, this.fgcTradePosition.ColumnCollection.IndexOf("BookedPL"), intradayBookedPL.ToString(nPrecision));
                            this.fgcTradePosition.SetData(n, this.fgcTradePosition.ColumnCollection.IndexOf("NetPL"), (nGainorLoss + intradayBookedPL).ToString(nPrecision));
                            nTotMktValCash += nMktval;
                            nGainLossCash += nGainorLoss;
                        }
                        this.fgcTradePosition.SetData(n, this.fgcTradePosition.ColumnCollection.IndexOf("MktVal"), nMktval.ToString(nPrecision));
                        this.fgcTradePosition.SetData(n, this.fgcTradePosition.ColumnCollection.IndexOf("GainOrLoss"), nGainorLoss.ToString(nPrecision));

                        // Snapshot of the inputs needed to recompute MTM later, stored under the
                        // same key as the record.
                        MTMFields mtm = new MTMFields();

                        mtm.m_netpos = nNetQty;
                        mtm.m_units = nUnits;
                        mtm.m_AvgRate = nAvgRate;
                        mtm.m_DailyAvgRate = nDailyAvgRate;
                        mtm.m_DailyNetQty = nTotIntradayNetQuantity;
                        mtm.m_ExpiryAvgRate = nExpiryAvgRate;
                        mtm.m_ContractvgRate = nConRate;

                        this.m_arStkInHandMTMvalues.Add(recStkInHand.p_Key, mtm);
                    }
                }

                // Totals are shown only when at least one data row was added. Otherwise the labels
                // stay blank from the reset at the top.
                if (this.fgcTradePosition.Rows > 1)
                {
                    lblTotalMktVal.Text = nTotalMktVal.ToString(MdiTrading.strDecPre);
                    lblTotMktValCash.Text = nTotMktValCash.ToString(MdiTrading.strDecPre);
                    lblTotMktValFO.Text = nTotMktValFO.ToString(MdiTrading.strDecPre);
                    lblGainLossCash.Text = nGainLossCash.ToString(MdiTrading.strDecPre);
                    // The configured mode picks which FO figure joins the cash gain: "N" plain
                    // gain, "C" contract-rate, "E" expiry-rate or "D" daily-rate. For any other
                    // value, the FO and total gain labels stay blank and the total stays 0.
                    if (MdiTrading.m_ConnSettingsReader.strFOGainLoss.Equals("N"))
                    {
                        nTotGainorLossVal = nGainLossCash + nGainLossFO;
                        lblGainLossFO.Text = nGainLossFO.ToString(MdiTrading.strDecPre);
                        lblTotGainorLossVal.Text = nTotGainorLossVal.ToString(MdiTrading.strDecPre);
                    }
                    else if (MdiTrading.m_ConnSettingsReader.strFOGainLoss.Equals("C"))
                    {
                        nTotGainorLossVal = nGainLossCash + nTotContGainloss;
                        lblGainLossFO.Text = nTotContGainloss.ToString(MdiTrading.strDecPre);
                        lblTotGainorLossVal.Text = nTotGainorLossVal.ToString(MdiTrading.strDecPre);
                    }
                    else if (MdiTrading.m_ConnSettingsReader.strFOGainLoss.Equals("E"))
                    {
                        nTotGainorLossVal = nGainLossCash + nTotNetPL;
                        lblGainLossFO.Text = nTotNetPL.ToString(MdiTrading.strDecPre);
                        lblTotGainorLossVal.Text = nTotGainorLossVal.ToString(MdiTrading.strDecPre);
                    }
                    else if (MdiTrading.m_ConnSettingsReader.strFOGainLoss.Equals("D"))
                    {
                        nTotGainorLossVal = nGainLossCash + nMTMDailyGainLoss;
                        lblGainLossFO.Text = nMTMDailyGainLoss.ToString(MdiTrading.strDecPre);
                        lblTotGainorLossVal.Text = nTotGainorLossVal.ToString(MdiTrading.strDecPre);
                    }
                    // Any total above -1 is coloured blue, including 0 and values such as -0.5.
                    // Only totals of -1 or less turn red.
                    if (nTotGainorLossVal > -1) lblTotGainorLossVal.ForeColor = System.Drawing.Color.Blue;
                    else lblTotGainorLossVal.ForeColor = System.Drawing.Color.Red;
                }

            }
            else
            {
                // Keys start at 1 and advance only for matched venues, giving the same numbering
                // the grid path would produce for the same table.
                int n = 1;
                foreach (DataRow row in DTable.Rows)
                {
                    string venue = GetVal(row, "VenueCode", DTable).ToString();
                    string strScripCode = GetVal(row, "VenueScripCode", DTable).ToString().Trim();
                    if (MdiTrading.CurrentExchanges.ContainsKey(venue))
                    {
                        a_ExgHelper = MdiTrading.CurrentExchanges[venue];
                        nPrecision = a_ExgHelper.GetPrecision();
                        SelectedSymbol a_Symbol = a_ExgHelper.GetSymbolDetails(strScripCode);
                        CiRecord recStkInHand = GetMarketRatefrmMDS(a_Symbol, venue, strScripCode);
                        recStkInHand.p_ShowAlert = true;
                        recStkInHand.p_Key = n;
                        recStkInHand.p_RowIndex = n;
                        recStkInHand.p_expDate = a_Symbol.strExpDate;
                        recStkInHand.p_strikePrice = a_Symbol.strStrike;
                        recStkInHand.p_strSeries = a_Symbol.strSeries;
                        recStkInHand.p_optType = a_Symbol.strOptType;
                        this.m_arStkInHandRecords.Add(recStkInHand.p_Key, recStkInHand);
                        // Incremented right after the record is added, so the MTM entry below
                        // still uses the key stored on recStkInHand.
                        n++;

                        decimal nExpiryAvgRate = 0,
                        nDailyAvgRate = 0, nConRate = 0;

                        decimal nNetQty = 0, nUnits = 0, nAvgRate = 0, nIntradayBuy = 0, nIntradaySell = 0, nIntradayNetQuantity = 0;

                        decimal.TryParse(GetVal(row, "AvailableNetQty", DTable).ToString(), out nNetQty);
                        decimal.TryParse(GetVal(row, "Units", DTable).ToString(), out nUnits);
                        decimal.TryParse(GetVal(row, "AvgRate", DTable).ToString(), out nAvgRate);
                        decimal.TryParse(GetVal(row, "DAILYAVGRATE", DTable).ToString(), out nDailyAvgRate);
                        decimal.TryParse(GetVal(row, "IntradayBuy", DTable).ToString(), out nIntradayBuy);
                        decimal.TryParse(GetVal(row, "IntradaySell", DTable).ToString(), out nIntradaySell);
                        decimal.TryParse(GetVal(row, "EXPIRYAVGRATE", DTable).ToString(), out nExpiryAvgRate);
                        decimal.TryParse(GetVal(row, "CONTRACTAVGRATE", DTable).ToString(), out nConRate);

                        // Only the fields that MTMFields needs are parsed here. Units is taken
                        // raw, with no lot-size conversion as in the grid path.
                        nIntradayNetQuantity = nIntradayBuy - nIntradaySell;
                        MTMFields mtm = new MTMFields();

                        mtm.m_netpos = nNetQty;
                        mtm.m_units = nUnits;
                        mtm.m_AvgRate = nAvgRate;
                        mtm.m_DailyAvgRate = nDailyAvgRate;
                        mtm.m_DailyNetQty = nIntradayNetQuantity;
                        mtm.m_ExpiryAvgRate = nExpiryAvgRate;
                        mtm.m_ContractvgRate = nConRate;
                        this.m_arStkInHandMTMvalues.Add(recStkInHand.p_Key, mtm);
                    }
                }
            }
        }

        /// <summary>
        /// Appends a formatted strike to strSymbolFullName and returns the new string. The exchange
        /// name and precision come from the a_ExgHelper field, not from a parameter.
        /// </summary>
        private string GetStrikePrice(SelectedSymbol a_Symbol, double strikePrc, string strSymbolFullName)
        {
            // Uses the double's default text. A whole value such as 1500 prints without a decimal
            // point, so the split gives one part.
            string strikePrice = strikePrc.ToString();
            string[] splitterGen = strikePrice.Split('.');
            if (splitterGen.Length > 0)
            {

                int firValue = 0;
                if (splitterGen.Length > 1)
                    int.TryParse(splitterGen[1], out firValue);
                // A non-zero fractional part keeps the decimals. For example, 1500.25 gives "25",
                // which is above 0. NSECD formats to the exchange precision, and other exchanges
                // re-parse the symbol's strike string.
                if (firValue > 0)
                {
                    // The non-NSECD branch parses a_Symbol.strStrike with double.Parse, which
                    // throws if that string is not numeric.
                    strSymbolFullName = strSymbolFullName + "/" + (a_ExgHelper.SetGetExgName.Equals("NSECD") ? strikePrc.ToString(a_ExgHelper.GetPrecision())
                        : double.Parse(a_Symbol.strStrike).ToString());
                }
                else
                {
                    // With no fractional part, only the integer text is appended, for example
                    // "1500".
                    strSymbolFullName = strSymbolFullName + "/" + splitterGen[0];
                }
            }
            return strSymbolFullName;
        }

        /// <summary>
        /// Copies four columns per table row into fgconsolidated, starting at grid row 1. Rows are
        /// not added here, so the grid must already have enough rows.
        /// </summary>
        private void SetConsolidatedData(DataTable DTable)
        {
            try
            {
                // n follows the table's row order: table row 0 goes to grid row 1, just below the
                // header.
                int n = 1;
                foreach (DataRow row in DTable.Rows)
                {
                    this.fgconsolidated.SetData(n, "Market", (GetVal(row, "MARKETSEGMENT", DTable).ToString()));
                    this.fgconsolidated.SetData(n, "Available", (GetVal(row, "AVAILABLEBP", DTable).ToString()));
                    this.fgconsolidated.SetData(n, "Used", (GetVal(row, "USED", DTable).ToString()));
                    this.fgconsolidated.SetData(n, "Ledger", (GetVal(row, "LEDGER", DTable).ToString()));
                    n++;
                }
            }
            catch (Exception exp)
            {
                // Any exception in the loop is logged with the grid name and swallowed. Rows
                // already written stay, and the remaining rows are left unwritten.
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, this.fgconsolidated.Name + " SetConsolidatedData " + exp.Message.ToString());
            }
        }
    }
}
