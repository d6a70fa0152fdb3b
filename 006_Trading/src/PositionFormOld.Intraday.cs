/*
 * Fills the intraday position grid from a DataTable of positions and, in one mode, writes buy,
 * sell, net and P&L totals to summary labels. SetIntradayData handles each row whose VenueCode is
 * a key of MdiTrading.CurrentExchanges. For such a row it looks up the symbol, takes a market
 * record from GetMarketRatefrmMDS and appends a grid row. It stores the record and an MTMFields
 * entry in m_arIntradayRecords and m_arIntradayMTMvalues under one shared key, the row's grid
 * index. The isStockInHand flag chooses between two layouts: one computes averages, MTM and lots,
 * the other is built from received and converted quantities with zeroed P&L columns. ColorsData
 * supplies the red, blue and highlight cell styles, and SetConverted applies the highlight to
 * converted rows.
 */
using C1.Win.C1FlexGrid;
using OMSMessagingAPI.Messages;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Trading
{
    public partial class PositionFormOld : MagicForm
    {
        /// <summary>
        /// Reads every column through GetVal and uses decimal.TryParse, so a missing or non-numeric
        /// figure becomes 0 rather than stopping the load. Side effects: a_ExgHelper and nPrecision
        /// are left set from the last row that matched an exchange.
        /// </summary>
        void SetIntradayData(DataTable DTable, bool isStockInHand)
        {
            // Running totals for the summary labels, summed only over rows that matched an
            // exchange and only in the non-stock branch.
            decimal totalBuyValue = 0, totalSellValue = 0, totNetValue = 0, totTradeValue = 0, bkPL = 0, mValue = 0, ntPL = 0;
            if (!isStockInHand)
            {
                // Cutting the grid back to one row keeps only the header, so the first appended
                // position lands at row 1 and each later one at the next index.
                fgcIntradayPosition.Rows = 1;
                // Each matched row sets this again from its exchange helper before formatting; if
                // no row matches, it stays null.
                nPrecision = null;
                foreach (DataRow dr in DTable.Rows)
                {
                    decimal dNetVal = 0, dNetPos = 0, dNetPosLot = 0;
                    decimal dTotBoughtVal = 0, dTotSoldVal = 0, dAvgBuy = 0, dAvgSell = 0, dBoughtQty = 0, dSoldQty = 0, dBoughtVal = 0, dSoldVal = 0;
                    decimal dAvgWithProf = 0; decimal dLastRate = 0; decimal dAvgWithoutProf = 0;
                    decimal dMTM = 0;
                    decimal dMktVal = 0; decimal dNetPL = 0;
                    decimal dBookedPL = 0;
                    decimal dLots = 0;
                    decimal dStrikePrice = 0;
                    decimal dOpenAvg = 0;

                    string s = GetVal(dr, "VenueCode", DTable).ToString();
                    string t = GetVal(dr, "VenueScripCode", DTable).ToString().Trim();
                    // These defaults of 1 do not survive the reads below, because a failed
                    // TryParse writes 0. The zero checks after the reads are what restore 1 before
                    // any division.
                    decimal dLotSize = 1, dPriceNum = 1, dPriceDen = 1, dGenNum = 1, dGenDen = 1, dMultiplier = 1, units = 0;
                    // A row whose venue is not a loaded exchange is skipped entirely: it gets no
                    // grid row, no record, no MTMFields entry and no share of the totals.
                    if (MdiTrading.CurrentExchanges.ContainsKey(s))
                    {
                        a_ExgHelper = MdiTrading.CurrentExchanges[s];
                        nPrecision = a_ExgHelper.GetPrecision();
                        SelectedSymbol tSymbol = a_ExgHelper.GetSymbolDetails(t);
                        CiRecord m_objCI = GetMarketRatefrmMDS(tSymbol, s, t);
                        m_objCI.p_ShowAlert = false;
                        // Read before AddItem, so it equals the index the new row will get. It
                        // also becomes the record's key, which ties the record, the MTMFields
                        // entry and the grid's Key column to one row.
                        int nRowIdx = fgcIntradayPosition.Rows;
                        m_objCI.p_Key = nRowIdx;
                        m_objCI.p_RowIndex = nRowIdx;
                        m_objCI.p_expDate = tSymbol.strExpDate;
                        m_objCI.p_strikePrice = tSymbol.strStrike;
                        m_objCI.p_strSeries = tSymbol.strSeries;
                        m_objCI.p_optType = tSymbol.strOptType;
                        m_arIntradayRecords.Add(m_objCI.p_Key, m_objCI);

                        int isConvertedPos = 0;
                        // A failed parse leaves 0, which selects the unconverted columns; any
                        // nonzero value selects the CON__ columns below.
                        int.TryParse(GetVal(dr, "IsConverted", DTable).ToString(), out isConvertedPos);
                        // This lot size from the exchange helper is used only for the net-lot
                        // figure of NSEFO and NCDEX rows.
                        decimal.TryParse(a_ExgHelper.GetFOLotSize(tSymbol), out units);

                        decimal dBuyVal = 0, dSellVal = 0;
                        decimal dTempQty = 0, pendingBuyVol = 0, pendingSellVol = 0;
                        decimal totCNVBuyVol = 0, totSndBuyVol = 0, totSlfBuyVol = 0;
                        decimal totCNVSellVol = 0, totSndSellVol = 0, totSlfSellVol = 0;
                        decimal totCNVBuyVal = 0, totSndBuyVal = 0, totSlfBuyVal = 0;
                        decimal totCNVSellVal = 0, totSndSellVal = 0, totSlfSellVal = 0;

                        decimal.TryParse(GetVal(dr, "LastTradePrice", DTable).ToString(), out dLastRate);
                        decimal.TryParse(GetVal(dr, isConvertedPos == 0 ? "BoughtQty" : "CON__BOUGHTQTY", DTable).ToString(), out dTempQty);
                        // pendingSellVol receives the sold quantity here, and it is copied into
                        // dSoldQty below.
                        decimal.TryParse(GetVal(dr, isConvertedPos == 0 ? "SoldQty" : "CON__SOLDQTY", DTable).ToString(), out pendingSellVol);
                        decimal.TryParse(GetVal(dr, isConvertedPos == 0 ? "BuyValNew" : "CON__BUYVAL", DTable).ToString(), out dBuyVal);
                        decimal.TryParse(GetVal(dr, isConvertedPos == 0 ? "SellValNew" : "CON__SELLVAL", DTable).ToString(), out dSellVal);
                        decimal.TryParse(GetVal(dr, "Units", DTable).ToString(), out dLots);
                        decimal.TryParse(GetVal(dr, "StrikePrice", DTable).ToString(), out dStrikePrice);
                        decimal.TryParse(GetVal(dr, "BookedPandL", DTable).ToString(), out dBookedPL);
                        decimal.TryParse(GetVal(dr, "CONVERTEDBUYQTY", DTable).ToString(), out totCNVBuyVol);
                        decimal.TryParse(GetVal(dr, "CONVERTEDBUYVAL", DTable).ToString(), out totCNVBuyVal);
                        decimal.TryParse(GetVal(dr, "CONVERTEDSELLQTY", DTable).ToString(), out totCNVSellVol);
                        decimal.TryParse(GetVal(dr, "CONVERTEDSELLVAL", DTable).ToString(), out totCNVSellVal);
                        decimal.TryParse(GetVal(dr, "RECEIVEDBUYQTY", DTable).ToString(), out totSlfBuyVol);
                        decimal.TryParse(GetVal(dr, "RECEIVEDSELLQTY", DTable).ToString(), out totSlfSellVol);
                        decimal.TryParse(GetVal(dr, "RECEIVEDBUYVAL", DTable).ToString(), out totSlfBuyVal);
                        decimal.TryParse(GetVal(dr, "RECEIVEDSELLVAL", DTable).ToString(), out totSlfSellVal);
                        decimal.TryParse(GetVal(dr, "LOTSIZE", DTable).ToString(), out dLotSize);
                        decimal.TryParse(GetVal(dr, "PRICENUM", DTable).ToString(), out dPriceNum);
                        decimal.TryParse(GetVal(dr, "PRICEDEN", DTable).ToString(), out dPriceDen);
                        decimal.TryParse(GetVal(dr, "GENNUM", DTable).ToString(), out dGenNum);
                        decimal.TryParse(GetVal(dr, "GENDEN", DTable).ToString(), out dGenDen);
                        decimal.TryParse(GetVal(dr, "AvgRate", DTable).ToString(), out dOpenAvg);
                        // When LOTSIZE is 0 or unparseable, the lot size becomes 1 and the Units
                        // column becomes the multiplier. When LOTSIZE is present, dMultiplier
                        // stays 1 and Units is not used for scaling.
                        if (dLotSize == 0)
                        {
                            dLotSize = 1;
                            // If Units is also 0 or unparseable, dMultiplier falls back to 1.
                            dMultiplier = dLots;
                            if (dMultiplier == 0) dMultiplier = 1;
                        }
                        // Each of these factors appears in a divisor below, so a zero must become
                        // 1 to avoid a DivideByZeroException.
                        if (dPriceNum == 0) dPriceNum = 1;
                        if (dPriceDen == 0) dPriceDen = 1;
                        if (dGenNum == 0) dGenNum = 1;
                        if (dGenDen == 0) dGenDen = 1;

                        dTotBoughtVal = dBuyVal;
                        dTotSoldVal = dSellVal;
                        dBoughtQty = dTempQty;
                        dSoldQty = pendingSellVol;

                        // When the COUNTRY setting is "SA", the average is taken straight from the
                        // AvgRate column. Otherwise, or with no COUNTRY entry, it is net value
                        // over net quantity scaled by the contract factors. Example with all
                        // factors 1: bought 10000 for 100 and sold 4400 for 40 gives
                        // (10000-4400)/(100-40) = 93.33.
                        if (frmMdi.URL_Dict.ContainsKey("COUNTRY"))
                        {
                            if (frmMdi.URL_Dict["COUNTRY"] == "SA")
                            {
                                dAvgWithProf = dOpenAvg;
                            }
                            else
                            {
                                // A flat position would divide by zero, so its average stays 0. A
                                // net short gives a negative value over a negative quantity, so
                                // the result stays positive.
                                if ((dBoughtQty - dSoldQty) != 0)
                                    dAvgWithProf = ((dTotBoughtVal - dTotSoldVal) * dPriceDen * dGenDen) / ((dBoughtQty - dSoldQty) * dLotSize * dPriceNum * dGenNum * dMultiplier);
                            }
                        }
                        else
                        {
                            if ((dBoughtQty - dSoldQty) != 0)
                                dAvgWithProf = ((dTotBoughtVal - dTotSoldVal) * dPriceDen * dGenDen) / ((dBoughtQty - dSoldQty) * dLotSize * dPriceNum * dGenNum * dMultiplier);
                        }
                        // Same country choice as above, for the buy average. Example: bought value
                        // 5000 for quantity 2 with lot size 25 and other factors 1 gives
                        // 5000/(2*25) = 100.
                        if (frmMdi.URL_Dict.ContainsKey("COUNTRY"))
                        {
                            if (frmMdi.URL_Dict["COUNTRY"] == "SA")
                            {
                                dAvgBuy = dOpenAvg;
                            }
                            else
                            {
                                if (dBoughtQty != 0)
                                    dAvgBuy = (dTotBoughtVal * dPriceDen * dGenDen) / (dBoughtQty * dLotSize * dPriceNum * dGenNum * dMultiplier);
                            }
                        }
                        else
                        {
                            if (dBoughtQty != 0)
                                dAvgBuy = (dTotBoughtVal * dPriceDen * dGenDen) / (dBoughtQty * dLotSize * dPriceNum * dGenNum * dMultiplier);
                        }
                        // The sell average has no "SA" override and stays 0 when nothing was sold.
                        if (dSoldQty != 0)
                            dAvgSell = (dTotSoldVal * dPriceDen * dGenDen) / (dSoldQty * dLotSize * dPriceNum * dGenNum * dMultiplier);


                        dNetPos = dBoughtQty - dSoldQty;
                        // Sell minus buy, so a net receipt is positive. It is used only for the
                        // MTMFields entry.
                        dNetVal = dTotSoldVal - dTotBoughtVal;
                        // Unlike the other averages, this is not scaled by lot or price factors,
                        // and it folds in booked P&L. Example: bought 10000, sold 4000, booked
                        // 200, net quantity 60 gives |6200/60| = 103.33.
                        if (dBoughtQty == dSoldQty)
                            dAvgWithoutProf = 0;
                        else
                            dAvgWithoutProf = Math.Abs((dTotBoughtVal - dTotSoldVal + dBookedPL) / (dBoughtQty - dSoldQty));
                        // Guards the NSEFO and NCDEX division below when the helper returns no lot
                        // size.
                        if (units == 0)
                            units = 1;
                        // Cash venues show 0 lots. NSEFO and NCDEX convert to whole lots,
                        // truncating toward zero: a net of 130 with units 50 gives 2, and -130
                        // gives -2. Any other venue shows the raw net quantity.
                        if (s == "NSE" || s == "BSE" || s == "MCXSXCM")
                            dNetPosLot = 0;
                        else if (s == "NSEFO" || s == "NCDEX")
                            dNetPosLot = Math.Truncate((dBoughtQty - dSoldQty) / units);
                        else
                            dNetPosLot = (dBoughtQty - dSoldQty);

                        // A flat position has no open MTM, so its net P&L is the booked P&L alone.
                        if (dBoughtQty == dSoldQty)
                        {
                            dMTM = 0;
                            dNetPL = dBookedPL;
                        }
                        else
                        {
                            // Open P&L is scaled by the contract factors, and booked P&L is then
                            // subtracted here and added back in dNetPL. Example: net 2, last 110,
                            // average 100, lot size 25 and booked 50 give dMTM 450 and dNetPL 500.
                            dMTM = (((dBoughtQty - dSoldQty) * (dLastRate - dAvgWithProf)) * (dLotSize * dPriceNum * dGenNum * dMultiplier)) / (dPriceDen * dGenDen) - dBookedPL;
                            dNetPL = dMTM + dBookedPL;
                        }

                        // This value is signed, so a short gives a negative market value. The grid
                        // shows it through Math.Abs.
                        dMktVal = dNetPos * dLastRate * dLotSize * dPriceNum * dGenNum * dMultiplier / (dPriceDen * dGenDen);

                        // Totals gather MTM, booked and net P&L, plus raw buy and sell values,
                        // across matched rows.
                        mValue = mValue + dMTM;
                        bkPL = bkPL + dBookedPL;
                        totalBuyValue += dTotBoughtVal;
                        totalSellValue += dTotSoldVal;
                        ntPL = ntPL + dNetPL;

                        // AddItem appends the row at nRowIdx, and every SetData below addresses it
                        // by that index and by column key.
                        fgcIntradayPosition.AddItem("");
                        fgcIntradayPosition.SetData(nRowIdx, fgcIntradayPosition.ColumnCollection.IndexOf("convertedbqty"), totCNVBuyVol);
                        fgcIntradayPosition.SetData(nRowIdx, fgcIntradayPosition.ColumnCollection.IndexOf("convertedbval"), totCNVBuyVal);
                        fgcIntradayPosition.SetData(nRowIdx, fgcIntradayPosition.ColumnCollection.IndexOf("convertedsqty"), totCNVSellVol);
                        fgcIntradayPosition.SetData(nRowIdx, fgcIntradayPosition.ColumnCollection.IndexOf("convertedsval"), totCNVSellVal);
                        fgcIntradayPosition.SetData(nRowIdx, fgcIntradayPosition.ColumnCollection.IndexOf("Recvbqty"), totSlfBuyVol);
                        fgcIntradayPosition.SetData(nRowIdx, fgcIntradayPosition.ColumnCollection.IndexOf("Recvbval"), totSlfBuyVal);
                        fgcIntradayPosition.SetData(nRowIdx, fgcIntradayPosition.ColumnCollection.IndexOf("Recvsqty"), totSlfSellVol);
                        fgcIntradayPosition.SetData(nRowIdx, fgcIntradayPosition.ColumnCollection.IndexOf("Recvsval"), totSlfSellVal);
                        fgcIntradayPosition.SetData(nRowIdx, fgcIntradayPosition.ColumnCollection.IndexOf("Key"), nRowIdx);
                        // Convert.ToInt32 throws on an empty or non-numeric ProductType, unlike
                        // the TryParse reads above.
                        fgcIntradayPosition.SetData(nRowIdx, fgcIntradayPosition.ColumnCollection.IndexOf("ProductType"), (FieldType.ProductTypeValue)Convert.ToInt32(GetVal(dr, "ProductType", DTable).ToString()));
                        fgcIntradayPosition.SetData(nRowIdx, fgcIntradayPosition.ColumnCollection.IndexOf("ISIN"), GetVal(dr, "ISIN", DTable).ToString());
                        fgcIntradayPosition.SetData(nRowIdx, fgcIntradayPosition.ColumnCollection.IndexOf("VenueCode"), GetVal(dr, "VenueCode", DTable).ToString());
                        fgcIntradayPosition.SetData(nRowIdx, fgcIntradayPosition.ColumnCollection.IndexOf("VenueScripCode"), GetVal(dr, "VenueScripCode", DTable).ToString());
                        fgcIntradayPosition.SetData(nRowIdx, fgcIntradayPosition.ColumnCollection.IndexOf("BoughtQty"), dBoughtQty);
                        fgcIntradayPosition.SetData(nRowIdx, fgcIntradayPosition.ColumnCollection.IndexOf("SoldQty"), dSoldQty);
                        // Pending quantities are written as the raw column text, without parsing
                        // or precision formatting.
                        fgcIntradayPosition.SetData(nRowIdx, fgcIntradayPosition.ColumnCollection.IndexOf("PendingBoughtQty"), GetVal(dr, "PendingBoughtQty", DTable).ToString());
                        fgcIntradayPosition.SetData(nRowIdx, fgcIntradayPosition.ColumnCollection.IndexOf("PendingSoldQty"), GetVal(dr, "PendingSoldQty", DTable).ToString());
                        // nPrecision is the format string of this row's exchange, so each row's
                        // values follow their own exchange's precision.
                        fgcIntradayPosition.SetData(nRowIdx, fgcIntradayPosition.ColumnCollection.IndexOf("BuyVal"), dTotBoughtVal.ToString(nPrecision));
                        fgcIntradayPosition.SetData(nRowIdx, fgcIntradayPosition.ColumnCollection.IndexOf("SellVal"), dTotSoldVal.ToString(nPrecision));

                        // The last-price cell, keyed "10", is written only when the LastTradePrice
                        // text is non-empty; otherwise it stays blank.
                        if (!string.IsNullOrEmpty(GetVal(dr, "LastTradePrice", DTable).ToString()))
                            fgcIntradayPosition.SetData(nRowIdx, fgcIntradayPosition.ColumnCollection.IndexOf("10"), GetPrecisionVal(nPrecision, GetVal(dr, "LastTradePrice", DTable).ToString()));
                        fgcIntradayPosition.SetData(nRowIdx, fgcIntradayPosition.ColumnCollection.IndexOf("totbqty"), dBoughtQty);
                        fgcIntradayPosition.SetData(nRowIdx, fgcIntradayPosition.ColumnCollection.IndexOf("totbval"), dTotBoughtVal.ToString(nPrecision));
                        fgcIntradayPosition.SetData(nRowIdx, fgcIntradayPosition.ColumnCollection.IndexOf("totsqty"), dSoldQty);
                        fgcIntradayPosition.SetData(nRowIdx, fgcIntradayPosition.ColumnCollection.IndexOf("totsval"), dTotSoldVal.ToString(nPrecision));
                        fgcIntradayPosition.SetData(nRowIdx, fgcIntradayPosition.ColumnCollection.IndexOf("AvgBuy"), dAvgBuy.ToString(nPrecision));
                        fgcIntradayPosition.SetData(nRowIdx, fgcIntradayPosition.ColumnCollection.IndexOf("AvgSell"), dAvgSell.ToString(nPrecision));
                        fgcIntradayPosition.SetData(nRowIdx, fgcIntradayPosition.ColumnCollection.IndexOf("MktVal"), Math.Abs(dMktVal).ToString(nPrecision));
                        fgcIntradayPosition.SetData(nRowIdx, fgcIntradayPosition.ColumnCollection.IndexOf("AvgWProf"), dAvgWithProf.ToString(nPrecision));
                        fgcIntradayPosition.SetData(nRowIdx, fgcIntradayPosition.ColumnCollection.IndexOf("AvgWithoutProf"), dAvgWithoutProf.ToString(nPrecision));
                        // NEWMTM and NetPandL both show dNetPL.
                        fgcIntradayPosition.SetData(nRowIdx, fgcIntradayPosition.ColumnCollection.IndexOf("NEWMTM"), dNetPL.ToString(nPrecision));

                        fgcIntradayPosition.SetData(nRowIdx, fgcIntradayPosition.ColumnCollection.IndexOf("SecurityName"), tSymbol.strSymbol);
                        fgcIntradayPosition.SetData(nRowIdx, fgcIntradayPosition.ColumnCollection.IndexOf("Series"), tSymbol.strSeries);

                        fgcIntradayPosition.SetData(nRowIdx, fgcIntradayPosition.ColumnCollection.IndexOf("NetPosLot"), dNetPosLot.ToString());

                        fgcIntradayPosition.SetData(nRowIdx, fgcIntradayPosition.ColumnCollection.IndexOf("NetPandL"), dNetPL.ToString(nPrecision));
                        // Zero counts as positive and is shown blue. The same red-below-zero rule
                        // is used for net position, booked P&L and MTM.
                        if (dNetPL < 0)
                        {
                            fgcIntradayPosition.SetCellStyle(nRowIdx, fgcIntradayPosition.ColumnCollection.IndexOf("NetPandL"), colorsData.GetRedStyle());
                        }
                        else
                        {
                            fgcIntradayPosition.SetCellStyle(nRowIdx, fgcIntradayPosition.ColumnCollection.IndexOf("NetPandL"), colorsData.GetBlueStyle());
                        }

                        // The net position is formatted with "0", so it shows no decimals whatever
                        // the exchange precision.
                        fgcIntradayPosition.SetData(nRowIdx, fgcIntradayPosition.ColumnCollection.IndexOf("NetPos"), dNetPos.ToString("0"));
                        if (dNetPos < 0)
                        {
                            fgcIntradayPosition.SetCellStyle(nRowIdx, fgcIntradayPosition.ColumnCollection.IndexOf("NetPos"), colorsData.GetRedStyle());
                        }
                        else
                        {
                            fgcIntradayPosition.SetCellStyle(nRowIdx, fgcIntradayPosition.ColumnCollection.IndexOf("NetPos"), colorsData.GetBlueStyle());
                        }

                        fgcIntradayPosition.SetData(nRowIdx, fgcIntradayPosition.ColumnCollection.IndexOf("BookedPandL"), dBookedPL.ToString(nPrecision));
                        if (dBookedPL < 0)
                        {
                            fgcIntradayPosition.SetCellStyle(nRowIdx, fgcIntradayPosition.ColumnCollection.IndexOf("BookedPandL"), colorsData.GetRedStyle());
                        }
                        else
                        {
                            fgcIntradayPosition.SetCellStyle(nRowIdx, fgcIntradayPosition.ColumnCollection.IndexOf("BookedPandL"), colorsData.GetBlueStyle());
                        }

                        fgcIntradayPosition.SetData(nRowIdx, fgcIntradayPosition.ColumnCollection.IndexOf("MTM"), dMTM.ToString(nPrecision));
                        if (dMTM < 0)
                        {
                            fgcIntradayPosition.SetCellStyle(nRowIdx, fgcIntradayPosition.ColumnCollection.IndexOf("MTM"), colorsData.GetRedStyle());
                        }
                        else
                        {
                            fgcIntradayPosition.SetCellStyle(nRowIdx, fgcIntradayPosition.ColumnCollection.IndexOf("MTM"), colorsData.GetBlueStyle());
                        }

                        // Called after the row's values and colours are written, so the highlight
                        // style is set last on the cells it covers.
                        SetConverted(isConvertedPos, nRowIdx);

                        // Builds "inst/expiry/strike/option" from the parts that are present, with
                        // the expiry upper-cased. For example, inst OPTSTK, no expiry, strike
                        // "250" and option CE give "OPTSTK/250/CE". Because the first part carries
                        // no slash, an empty instrument type leaves a leading "/".
                        string strInstType = "";
                        decimal dblStrike = 0;
                        // The strike is parsed twice: the decimal gates the InstType part, and the
                        // double is what Util.GetStrikePrice takes for the symbol text.
                        decimal.TryParse(tSymbol.strStrike, out dblStrike);
                        double dblStrkPrice = 0.00;
                        double.TryParse(tSymbol.strStrike, out dblStrkPrice);
                        if (!tSymbol.strInstType.Equals(""))
                            strInstType = strInstType + tSymbol.strInstType;
                        if (!tSymbol.strExpDate.Equals(""))
                            strInstType = strInstType + "/" + tSymbol.strExpDate.ToUpper();
                        // The raw strStrike text is appended only when it parses to a value above
                        // 0, so an empty strike or a zero strike is left out.
                        if (dblStrike > 0)
                            strInstType = strInstType + "/" + tSymbol.strStrike;
                        if (!tSymbol.strOptType.Equals(""))
                            strInstType = strInstType + "/" + tSymbol.strOptType;
                        fgcIntradayPosition.SetData(nRowIdx, fgcIntradayPosition.ColumnCollection.IndexOf("InstType"), strInstType);

                        // Same joining rule, led by symbol and series. The strike appears only
                        // when both parses are above 0, and it is formatted through
                        // Util.GetStrikePrice rather than taken as raw text.
                        string symbol2 = "";
                        if (!tSymbol.strSymbol.Equals(""))
                            symbol2 = symbol2 + tSymbol.strSymbol;
                        if (!tSymbol.strSeries.Equals(""))
                            symbol2 = symbol2 + "/" + tSymbol.strSeries;
                        if (!tSymbol.strInstType.Equals(""))
                            symbol2 = symbol2 + "/" + tSymbol.strInstType;
                        if (!tSymbol.strExpDate.Equals(""))
                            symbol2 = symbol2 + "/" + tSymbol.strExpDate.ToUpper();
                        if (dblStrike > 0 && dblStrkPrice > 0)
                            symbol2 = symbol2 + "/" + Util.GetStrikePrice(tSymbol, dblStrkPrice, a_ExgHelper);
                        if (!tSymbol.strOptType.Equals(""))
                            symbol2 = symbol2 + "/" + tSymbol.strOptType;
                        fgcIntradayPosition.SetData(nRowIdx, fgcIntradayPosition.ColumnCollection.IndexOf("symbol"), symbol2);

                        // Stores this row's position inputs under the same key as its market
                        // record. m_OpenAvg receives the profit-inclusive average.
                        MTMFields objMTMFields = new MTMFields();
                        objMTMFields.m_netval = dNetVal;
                        objMTMFields.m_netpos = dNetPos;
                        // Folds all contract factors into one per-quantity multiplier. Example:
                        // lot size 25 with PRICEDEN 100 and the other factors 1 gives 0.25.
                        objMTMFields.m_units = dLotSize * dPriceNum * dGenNum * dMultiplier / (dPriceDen * dGenDen);
                        objMTMFields.m_boughtQty = dBoughtQty;
                        objMTMFields.m_soldQty = dSoldQty;
                        objMTMFields.m_BookedPandL = dBookedPL;
                        objMTMFields.m_strike = dStrikePrice;
                        objMTMFields.m_OpenAvg = dAvgWithProf;
                        m_arIntradayMTMvalues.Add(m_objCI.p_Key, objMTMFields);
                    }
                }
                // Net is sell minus buy, and trade value is their sum. Example: buy 12000 and sell
                // 9000 give net -3000 and trade value 21000.
                decimal netVal = totalSellValue - totalBuyValue;
                decimal totVal = totalBuyValue + totalSellValue;

                // The labels use the application-wide strDecPre format, not any one exchange's
                // nPrecision.
                lblTotBuyVal.Text = totalBuyValue.ToString(MdiTrading.strDecPre);
                lblTotSellVal.Text = totalSellValue.ToString(MdiTrading.strDecPre);
                lblTotNetVal.Text = netVal.ToString(MdiTrading.strDecPre);
                lblTradeVal.Text = totVal.ToString(MdiTrading.strDecPre);

                // Each label gets its value and a blue or red fore colour in one call.
                SetValue_Color(bkPL, ref lblBKpl);
                SetValue_Color(mValue, ref lblmtmval);
                SetValue_Color(ntPL, ref lblntpl);

                // lblNewMTMVAL shows the same net P&L as lblntpl.
                SetValue_Color(ntPL, ref lblNewMTMVAL);
            }
            else
            {
                // This branch does not trim the grid's rows. Its own counter starts at 1 and
                // advances only for rows that match an exchange.
                int nRowIdx = 1;
                foreach (DataRow dr in DTable.Rows)
                {
                    string s = GetVal(dr, "VenueCode", DTable).ToString();
                    string t = GetVal(dr, "VenueScripCode", DTable).ToString().Trim();

                    if (MdiTrading.CurrentExchanges.ContainsKey(s))
                    {
                        a_ExgHelper = MdiTrading.CurrentExchanges[s];
                        nPrecision = a_ExgHelper.GetPrecision();
                        SelectedSymbol tSymbol = a_ExgHelper.GetSymbolDetails(t);
                        CiRecord m_objCI = GetMarketRatefrmMDS(tSymbol, s, t);

                        m_objCI.p_ShowAlert = false;
                        m_objCI.p_Key = nRowIdx;
                        m_objCI.p_RowIndex = nRowIdx;
                        m_objCI.p_expDate = tSymbol.strExpDate;
                        m_objCI.p_strikePrice = tSymbol.strStrike;
                        m_objCI.p_strSeries = tSymbol.strSeries;
                        m_objCI.p_optType = tSymbol.strOptType;
                        m_arIntradayRecords.Add(m_objCI.p_Key, m_objCI);

                        int isConvertedPos = 0;
                        int.TryParse(GetVal(dr, "IsConverted", DTable).ToString(), out isConvertedPos);

                        // In this branch dslfbal and dslfbal1 hold the received buy and sell
                        // values, and debbal and crebal hold the converted buy and sell values.
                        // Among the quantities, suffix 1 means received and suffix 2 means
                        // converted.
                        decimal dbuyval = 0, dsellval = 0, crebal = 0, debbal = 0, netval = 0, netpos = 0;
                        decimal crebal1 = 0, debbal1 = 0, netval1 = 0, actPos = 0;
                        decimal crebal2 = 0, debbal2 = 0, netval2 = 0, actPos1 = 0;
                        decimal dBoughtVal = 0, dSoldVal = 0, dslfbal = 0, dslfbal1 = 0, TRDbqty = 0, TRDbval = 0, TRDsqty = 0, TRDsval = 0, dBoughtQty = 0, dSoldQty = 0, dBoughtVal1 = 0, dSoldVal1 = 0, dBoughtVal2 = 0, dSoldVal2 = 0, dBoughtQty1 = 0, dSoldQty1 = 0, dBoughtQty2 = 0, dSoldQty2 = 0;
                        // As in the other branch, failed parses below overwrite these defaults
                        // with 0, and the zero checks restore 1.
                        decimal dLotSize = 1, dPriceNum = 1, dPriceDen = 1, dGenNum = 1, dGenDen = 1, units = 0;



                        // A nonzero isConvertedPos switches these reads to the CON_ columns.
                        decimal.TryParse(GetVal(dr, isConvertedPos == 0 ? "BuyValNew" : "CON_BUYVAL", DTable).ToString(), out dbuyval);
                        decimal.TryParse(GetVal(dr, isConvertedPos == 0 ? "SellValNew" : "CON_SELLVAL", DTable).ToString(), out dsellval);
                        decimal.TryParse(GetVal(dr, "RECEIVEDBUYVAL", DTable).ToString(), out dslfbal);
                        decimal.TryParse(GetVal(dr, "RECEIVEDSELLVAL", DTable).ToString(), out dslfbal1);
                        decimal.TryParse(GetVal(dr, "CONVERTEDBUYVAL", DTable).ToString(), out debbal);
                        decimal.TryParse(GetVal(dr, "CONVERTEDSELLVAL", DTable).ToString(), out crebal);

                        decimal.TryParse(GetVal(dr, isConvertedPos == 0 ? "BoughtQty" : "CON_BOUGHTQTY", DTable).ToString(), out dBoughtQty);
                        decimal.TryParse(GetVal(dr, isConvertedPos == 0 ? "SoldQty" : "CON_SOLDQTY", DTable).ToString(), out dSoldQty);
                        decimal.TryParse(GetVal(dr, "RECEIVEDBUYQTY", DTable).ToString(), out dBoughtQty1);
                        decimal.TryParse(GetVal(dr, "RECEIVEDSELLQTY", DTable).ToString(), out dSoldQty1);
                        decimal.TryParse(GetVal(dr, "CONVERTEDBUYQTY", DTable).ToString(), out dBoughtQty2);
                        decimal.TryParse(GetVal(dr, "CONVERTEDSELLQTY", DTable).ToString(), out dSoldQty2);

                        decimal.TryParse(GetVal(dr, "LOTSIZE", DTable).ToString(), out dLotSize);
                        decimal.TryParse(GetVal(dr, "PRICENUM", DTable).ToString(), out dPriceNum);
                        decimal.TryParse(GetVal(dr, "GENNUM", DTable).ToString(), out dGenNum);

                        // Here units comes from the row's Units column, not from the exchange
                        // helper, and feeds m_units below.
                        decimal.TryParse(GetVal(dr, "Units", DTable).ToString(), out units);
                        decimal.TryParse(GetVal(dr, "PRICEDEN", DTable).ToString(), out dPriceDen);
                        decimal.TryParse(GetVal(dr, "GENDEN", DTable).ToString(), out dGenDen);

                        // Highlighting is applied before AddItem, to the row's index.
                        SetConverted(isConvertedPos, nRowIdx);

                        // With no lot size, units takes the traded bought quantity. This must run
                        // before dBoughtQty is replaced by the recomputed total further down.
                        if (dLotSize == 0)
                        {
                            dLotSize = 1;
                            units = dBoughtQty;
                        }
                        if (dPriceNum == 0) dPriceNum = 1;
                        if (dPriceDen == 0) dPriceDen = 1;
                        if (dGenNum == 0) dGenNum = 1;
                        if (dGenDen == 0) dGenDen = 1;

                        // Sell side minus converted buy, buy side minus converted sell, and their
                        // difference. Example: buy 1000, received buy 200, sell 400, received sell
                        // 0, converted buy 100 and converted sell 50 give netval 300, netval1 1150
                        // and netval2 850.
                        netval = dsellval + dslfbal1 - debbal;
                        netval1 = dbuyval + dslfbal - crebal;
                        netval2 = netval1 - netval;
                        // Example: received buy 100, received sell 0, converted buy 30 and
                        // converted sell 10 give actPos 90 (shown as NetPosLot) and netpos -80
                        // (shown as NetPos).
                        actPos = dBoughtQty1 - dSoldQty2;
                        actPos1 = dBoughtQty + dBoughtQty1 - dBoughtQty2;
                        netpos = dBoughtQty2 - dBoughtQty1 + dSoldQty1 - dSoldQty2;
                        dBoughtVal2 = dbuyval + dslfbal;
                        dSoldVal2 = dsellval + dslfbal1;

                        // These totals combine the traded and received values.
                        dBoughtVal = (dBoughtVal1 + dBoughtVal2 - dSoldVal2);
                        // dBoughtVal1 and dSoldVal1 are never assigned and stay 0, so dSoldVal is
                        // the negation of dBoughtVal. For example, a buy side of 1200 against a
                        // sell side of 400 gives 800 and -800.
                        dSoldVal = (dSoldVal1 + dSoldVal2 - dBoughtVal2);
                        // From here on, dBoughtQty and dSoldQty no longer hold the traded
                        // quantities. Continuing the example above gives bought 100+30-10 = 120
                        // and sold 0+10-30 = -20.
                        dBoughtQty = dBoughtQty1 + dBoughtQty2 - dSoldQty2;
                        dSoldQty = dSoldQty1 + dSoldQty2 - dBoughtQty2;

                        fgcIntradayPosition.AddItem("");
                        fgcIntradayPosition.SetData(nRowIdx, fgcIntradayPosition.ColumnCollection.IndexOf("symbol"), tSymbol.strSymbol);
                        fgcIntradayPosition.SetData(nRowIdx, fgcIntradayPosition.ColumnCollection.IndexOf("Recvbqty"), dBoughtQty1);
                        fgcIntradayPosition.SetData(nRowIdx, fgcIntradayPosition.ColumnCollection.IndexOf("Recvbval"), dslfbal);
                        fgcIntradayPosition.SetData(nRowIdx, fgcIntradayPosition.ColumnCollection.IndexOf("Recvsqty"), dSoldQty1);
                        fgcIntradayPosition.SetData(nRowIdx, fgcIntradayPosition.ColumnCollection.IndexOf("Recvsval"), dslfbal1);
                        fgcIntradayPosition.SetData(nRowIdx, fgcIntradayPosition.ColumnCollection.IndexOf("convertedbqty"), dBoughtQty2);
                        fgcIntradayPosition.SetData(nRowIdx, fgcIntradayPosition.ColumnCollection.IndexOf("convertedbval"), debbal);
                        fgcIntradayPosition.SetData(nRowIdx, fgcIntradayPosition.ColumnCollection.IndexOf("convertedsqty"), dSoldQty2);
                        fgcIntradayPosition.SetData(nRowIdx, fgcIntradayPosition.ColumnCollection.IndexOf("convertedsval"), crebal);
                        fgcIntradayPosition.SetData(nRowIdx, fgcIntradayPosition.ColumnCollection.IndexOf("totbqty"), dBoughtQty);
                        fgcIntradayPosition.SetData(nRowIdx, fgcIntradayPosition.ColumnCollection.IndexOf("totbval"), dBoughtVal);
                        fgcIntradayPosition.SetData(nRowIdx, fgcIntradayPosition.ColumnCollection.IndexOf("totsqty"), dSoldQty);
                        fgcIntradayPosition.SetData(nRowIdx, fgcIntradayPosition.ColumnCollection.IndexOf("totsval"), dSoldVal);
                        // Values in this branch are written unformatted, so they show with their
                        // full decimal scale rather than the exchange precision.
                        fgcIntradayPosition.SetData(nRowIdx, fgcIntradayPosition.ColumnCollection.IndexOf("MktVal"), netval);
                        fgcIntradayPosition.SetData(nRowIdx, fgcIntradayPosition.ColumnCollection.IndexOf("NEWMTM"), netval2);
                        fgcIntradayPosition.SetData(nRowIdx, fgcIntradayPosition.ColumnCollection.IndexOf("NetPos"), netpos);
                        fgcIntradayPosition.SetData(nRowIdx, fgcIntradayPosition.ColumnCollection.IndexOf("NetPosLot"), actPos);
                        fgcIntradayPosition.SetData(nRowIdx, fgcIntradayPosition.ColumnCollection.IndexOf("InstType"), tSymbol.strInstType);
                        fgcIntradayPosition.SetData(nRowIdx, fgcIntradayPosition.ColumnCollection.IndexOf("Key"), nRowIdx);
                        fgcIntradayPosition.SetData(nRowIdx, fgcIntradayPosition.ColumnCollection.IndexOf("ISIN"), GetVal(dr, "ISIN", DTable).ToString());
                        // ODINDIA rows leave the VenueScripCode cell empty.
                        if (s != "ODINDIA")
                        {
                            fgcIntradayPosition.SetData(nRowIdx, fgcIntradayPosition.ColumnCollection.IndexOf("VenueScripCode"), GetVal(dr, "VenueScripCode", DTable).ToString());
                        }
                        fgcIntradayPosition.SetData(nRowIdx, fgcIntradayPosition.ColumnCollection.IndexOf("VenueCode"), GetVal(dr, "VenueCode", DTable).ToString());
                        fgcIntradayPosition.SetData(nRowIdx, fgcIntradayPosition.ColumnCollection.IndexOf("BoughtQty"), dBoughtQty);
                        fgcIntradayPosition.SetData(nRowIdx, fgcIntradayPosition.ColumnCollection.IndexOf("SoldQty"), dSoldQty);
                        fgcIntradayPosition.SetData(nRowIdx, fgcIntradayPosition.ColumnCollection.IndexOf("BuyVal"), dbuyval);
                        fgcIntradayPosition.SetData(nRowIdx, fgcIntradayPosition.ColumnCollection.IndexOf("SellVal"), dsellval);
                        // P&L columns are written as 0 with no red or blue style, since this
                        // layout computes no P&L.
                        fgcIntradayPosition.SetData(nRowIdx, fgcIntradayPosition.ColumnCollection.IndexOf("BookedPandL"), 0);
                        fgcIntradayPosition.SetData(nRowIdx, fgcIntradayPosition.ColumnCollection.IndexOf("NetPandL"), 0);
                        fgcIntradayPosition.SetData(nRowIdx, fgcIntradayPosition.ColumnCollection.IndexOf("MTM"), 0);

                        // Unlike the other branch, m_boughtQty and m_soldQty take the converted
                        // quantities, m_OpenAvg takes the bought value rather than an average, and
                        // strike and booked P&L are 0.
                        MTMFields objMTMFields = new MTMFields();
                        objMTMFields.m_netval = netval2;
                        objMTMFields.m_netpos = netpos;
                        objMTMFields.m_units = dLotSize * dPriceNum * dGenNum * units / (dPriceDen * dGenDen);
                        objMTMFields.m_boughtQty = dBoughtQty2;
                        objMTMFields.m_soldQty = dSoldQty2;
                        objMTMFields.m_BookedPandL = 0;
                        objMTMFields.m_strike = 0;
                        objMTMFields.m_OpenAvg = dBoughtVal;
                        m_arIntradayMTMvalues.Add(m_objCI.p_Key, objMTMFields);
                        // Advanced only after the row is written, so keys match grid rows.
                        nRowIdx = nRowIdx + 1;
                    }
                }
            }
        }

        /// <summary>
        /// Cell styles for the intraday grid's figures, in PositionForm's colours: red below zero,
        /// blue otherwise, Bisque behind a converted position.
        /// </summary>
        private class ColorsData
        {
            /// <summary>
            /// Styles are looked up in and added to this grid's collection, so they persist after
            /// the wrapper is gone.
            /// </summary>
            private readonly C1.Win.C1FlexGrid.Classic.C1FlexGridClassic m_Grid;
            public ColorsData(C1.Win.C1FlexGrid.Classic.C1FlexGridClassic grid) { m_Grid = grid; }
            /// <summary>
            /// Reuses the grid's named style when one exists and otherwise adds it, so repeated
            /// calls never create duplicates.
            /// </summary>
            private CellStyle Style(string name) { return m_Grid.Styles[name] ?? m_Grid.Styles.Add(name); }
            /// <summary>
            /// Each call sets the colour again on the shared named style, so every cell using that
            /// style follows any change made to it.
            /// </summary>
            public CellStyle GetRedStyle() { CellStyle s = Style("NegativeFigure"); s.ForeColor = Color.Red; return s; }
            public CellStyle GetBlueStyle() { CellStyle s = Style("PositiveFigure"); s.ForeColor = Color.Blue; return s; }
            public CellStyle GetHighlightConvertedPosition() { CellStyle s = Style("ConvertedPosition"); s.BackColor = Color.Bisque; return s; }
        }
        /// <summary>
        /// A new wrapper is created on each access. Because the styles themselves live in the grid,
        /// all the wrappers work on the same three named styles.
        /// </summary>
        private ColorsData colorsData { get { return new ColorsData(fgcIntradayPosition); } }

        /// <summary>
        /// Highlights a converted row's symbol and received cells with the Bisque style.
        /// </summary>
        void SetConverted(int isConvertedPos, int Row_Idx)
        {
            try
            {
                // Both conditions must hold: the setting must be exactly "YES" and the flag
                // exactly 1. A converted flag of any other nonzero value still switches the data
                // columns but gets no highlight.
                if (Util.GetUltSetting("HIGHLIGHTCONVERTEDPOSITION") == "YES" && isConvertedPos == 1)
                {
                    for (int selIndex = 0; selIndex < fgcIntradayPosition.Cols - 1; selIndex++)
                    {
                        fgcIntradayPosition.SetCellStyle(Row_Idx, fgcIntradayPosition.ColumnCollection.IndexOf("symbol"), colorsData.GetHighlightConvertedPosition());
                        fgcIntradayPosition.SetCellStyle(Row_Idx, fgcIntradayPosition.ColumnCollection.IndexOf("Recvbqty"), colorsData.GetHighlightConvertedPosition());
                        fgcIntradayPosition.SetCellStyle(Row_Idx, fgcIntradayPosition.ColumnCollection.IndexOf("Recvbval"), colorsData.GetHighlightConvertedPosition());
                        fgcIntradayPosition.SetCellStyle(Row_Idx, fgcIntradayPosition.ColumnCollection.IndexOf("Recvsqty"), colorsData.GetHighlightConvertedPosition());
                        fgcIntradayPosition.SetCellStyle(Row_Idx, fgcIntradayPosition.ColumnCollection.IndexOf("Recvsval"), colorsData.GetHighlightConvertedPosition());
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the stack trace is logged and nothing is rethrown, so the caller carries on
                // with the row unhighlighted.
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in SetConverted() " + ex.StackTrace);
            }

        }

        /// <summary>
        /// Shared by the summary labels: zero and above show blue, below zero shows red, and the
        /// text uses the strDecPre format.
        /// </summary>
        private void SetValue_Color(decimal value, ref Label lblDiplabel)
        {
            Color hColor;
            if (value >= 0)
            {
                hColor = Color.Blue;
            }
            else
            {
                hColor = Color.Red;
            }
            lblDiplabel.ForeColor = hColor;
            lblDiplabel.Text = value.ToString(MdiTrading.strDecPre);
        }
    }
}
