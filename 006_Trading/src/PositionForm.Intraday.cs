/*
 * Fills the intraday position grid from a position DataTable and works out per-row averages,
 * market value and mark-to-market figures, plus form-wide totals. SetIntradayData walks the table
 * and resolves each row's venue through MdiTrading.CurrentExchanges. It then fetches a market-rate
 * record and stores it, with an MTMFields entry under the same key, in m_arIntradayRecords and
 * m_arIntradayMTMvalues. In the normal mode it also writes every accepted row into
 * fgcIntradayPosition and sets the total labels through SetValue_Color. In the stock-in-hand mode
 * it only builds the two keyed collections, from totals that add received amounts and subtract
 * converted ones. SetConverted tints converted rows when a setting asks for it, and the form
 * fields a_ExgHelper and nPrecision are overwritten row by row.
 */
using System;
using System.Diagnostics;
using System.Data;
using System.Drawing;
using System.Windows.Forms;


using C1.Win.C1Command;
using C1.Win.C1FlexGrid.Classic;
using OMSMessagingAPI;
using OMSMessagingAPI.Messages;

namespace Trading
{
    public partial class PositionForm : MagicForm
	{
        /// <summary>
        /// With isStockInHand false, rebuilds fgcIntradayPosition from scratch and refreshes the
        /// total labels. With true, leaves grid values alone and only rebuilds the keyed
        /// market-rate records and MTM inputs. In both modes a row whose VenueCode is not a key of
        /// MdiTrading.CurrentExchanges is skipped entirely: it gets no grid row and no collection
        /// entries.
        /// </summary>
        private void SetIntradayData(System.Data.DataTable DTable, bool isStockInHand)
        {
            #region For Non StockInHand
            if (!isStockInHand)
            {
                // Running totals over all accepted rows, declared outside the loop; they feed the
                // labels once the loop ends.
                decimal totalBuyVal = 0;
                decimal totalSellVal = 0;
                decimal netVal = 0;
                decimal mktrate = 0;
                decimal netExpenses = 0;
                decimal bookedpandl = 0;
                decimal MTMVal = 0;
                decimal NewMTMVal = 0;
                // Keeping only the header row means the first data row appended below is row 1, so
                // keys restart at 1 on every call.
                fgcIntradayPosition.Rows = 1;
                // Cleared so each row's format comes from its own exchange; decimal.ToString with
                // a null format falls back to the general format.
                nPrecision = null;
                foreach (System.Data.DataRow r in DTable.Rows)
                {
                    // Per-row working values, recreated for every table row so nothing carries
                    // over from the previous scrip.
                    decimal boughtQty = 0;
                    decimal soldQty = 0;
                    decimal ltp = 0;
                    decimal buyVal = 0;
                    decimal sellVal = 0;
                    decimal netPos = 0;
                    decimal nServerPosition = 0;
                    decimal mtm = 0;
                    decimal mktVal = 0;
                    decimal avgBuy = 0;
                    decimal avgSell = 0;
                    decimal avgWProf = 0;
                    decimal avgWithoutProf = 0;
                    decimal rowNetVal = 0;
                    decimal newMtm = 0;
                    decimal rowStrike = 0;

                    decimal bqty = 0, sqty = 0;

                    string strVenue = GetVal(r, "VenueCode", DTable).ToString();
                    string strScrip = GetVal(r, "VenueScripCode", DTable).ToString().Trim();
                    decimal denlotSize;
                    decimal pricenum;
                    decimal priceden;
                    decimal gennum;
                    decimal genden;
                    decimal avgRate;
                    // units stays 1 unless LOTSIZE turns out to be zero, in which case the row's
                    // Units value becomes the multiplier.
                    decimal units = 1, foLotSize = 0, exchangeLotSize = 0;
                    if (MdiTrading.CurrentExchanges.ContainsKey(strVenue))
                    {
                        // a_ExgHelper and nPrecision are form fields, so after the loop they hold
                        // the values of the last accepted row.
                        a_ExgHelper = MdiTrading.CurrentExchanges[strVenue];
                        nPrecision = a_ExgHelper.GetPrecision();

                        SelectedSymbol a_stScripdetails = a_ExgHelper.GetSymbolDetails(strScrip);
                        CiRecord a_Ci = GetMarketRatefrmMDS(a_stScripdetails, strVenue, strScrip);
                        a_Ci.p_ShowAlert = false;

                        // Rows is read before AddItem appends the new row, so nRow is the index
                        // that row will receive. It is also the key that ties the grid row, the
                        // market-rate record and the MTM entry together.
                        int nRow = fgcIntradayPosition.Rows;
                        a_Ci.p_Key = nRow;
                        a_Ci.p_RowIndex = nRow;

                        a_Ci.p_expDate = a_stScripdetails.strExpDate;
                        a_Ci.p_strikePrice = a_stScripdetails.strStrike;
                        a_Ci.p_strSeries = a_stScripdetails.strSeries;
                        a_Ci.p_optType = a_stScripdetails.strOptType;

                        m_arIntradayRecords.Add(a_Ci.p_Key, a_Ci);

                        int convertedPos = 0;
                        // An IsConverted of 0, or a value that fails to parse, selects the plain
                        // quantity and value columns; any other number selects the CON__ columns.
                        Int32.TryParse(GetVal(r, "IsConverted", DTable).ToString(), out convertedPos);
                        // The exchange lot size is used only to express the net position in lots
                        // further down.
                        decimal.TryParse(a_ExgHelper.GetFOLotSize(a_stScripdetails), out exchangeLotSize);

                        decimal dBuyVal = 0, dSellVal = 0, dConvertedBuyVal = 0, dConvertedSellVal = 0, dConvertedBuyVol = 0, dConvertedSellVol = 0,
                            dReceivedBuyVal = 0, dReceivedSellVal = 0, dReceivedBuyVol = 0, dReceivedSellVol = 0;

                        decimal.TryParse(GetVal(r, "LastTradePrice", DTable).ToString(), out ltp);
                        decimal.TryParse(GetVal(r, convertedPos == 0 ? "BoughtQty" : "CON__BOUGHTQTY", DTable).ToString(), out boughtQty);
                        decimal.TryParse(GetVal(r, convertedPos == 0 ? "SoldQty" : "CON__SOLDQTY", DTable).ToString(), out soldQty);
                        decimal.TryParse(GetVal(r, convertedPos == 0 ? "BuyValNew" : "CON__BUYVAL", DTable).ToString(), out dBuyVal);
                        decimal.TryParse(GetVal(r, convertedPos == 0 ? "SellValNew" : "CON__SELLVAL", DTable).ToString(), out dSellVal);
                        decimal.TryParse(GetVal(r, "Units", DTable).ToString(), out foLotSize);
                        decimal.TryParse(GetVal(r, "StrikePrice", DTable).ToString(), out rowStrike);
                        decimal.TryParse(GetVal(r, "BookedPandL", DTable).ToString(), out bookedpandl);
                        decimal.TryParse(GetVal(r, "CONVERTEDBUYQTY", DTable).ToString(), out dConvertedBuyVol);
                        decimal.TryParse(GetVal(r, "CONVERTEDBUYVAL", DTable).ToString(), out dConvertedBuyVal);
                        decimal.TryParse(GetVal(r, "CONVERTEDSELLQTY", DTable).ToString(), out dConvertedSellVol);
                        decimal.TryParse(GetVal(r, "CONVERTEDSELLVAL", DTable).ToString(), out dConvertedSellVal);

                        decimal.TryParse(GetVal(r, "RECEIVEDBUYQTY", DTable).ToString(), out dReceivedBuyVol);
                        decimal.TryParse(GetVal(r, "RECEIVEDSELLQTY", DTable).ToString(), out dReceivedSellVol);
                        decimal.TryParse(GetVal(r, "RECEIVEDBUYVAL", DTable).ToString(), out dReceivedBuyVal);
                        decimal.TryParse(GetVal(r, "RECEIVEDSELLVAL", DTable).ToString(), out dReceivedSellVal);
                        // decimal.TryParse sets the out value to 0 when parsing fails, so a
                        // missing scaling value reaches the zero checks below as 0.
                        decimal.TryParse(GetVal(r, "LOTSIZE", DTable).ToString(), out denlotSize);
                        decimal.TryParse(GetVal(r, "PRICENUM", DTable).ToString(), out pricenum);
                        decimal.TryParse(GetVal(r, "PRICEDEN", DTable).ToString(), out priceden);
                        decimal.TryParse(GetVal(r, "GENNUM", DTable).ToString(), out gennum);
                        decimal.TryParse(GetVal(r, "GENDEN", DTable).ToString(), out genden);
                        decimal.TryParse(GetVal(r, "AvgRate", DTable).ToString(), out avgRate);

                        // Zero factors are replaced so the average and MTM formulas never divide
                        // by zero. Example: LOTSIZE 0 and Units 50 give denlotSize 1 and units 50,
                        // a combined multiplier of 50; LOTSIZE 0 with Units 0 falls back to 1.
                        if (denlotSize == 0)
                        {
                            denlotSize = 1;
                            units = foLotSize;
                            if (units == 0) units = 1;
                        }
                        if (pricenum == 0) pricenum = 1;
                        if (priceden == 0) priceden = 1;
                        if (gennum == 0) gennum = 1;
                        if (genden == 0) genden = 1;

                        buyVal = dBuyVal;
                        sellVal = dSellVal;

                        bqty = boughtQty;
                        sqty = soldQty;
                        // When the COUNTRY setting equals "SA", the stored AvgRate is shown as the
                        // open average. Otherwise, and when there is no COUNTRY entry at all, the
                        // average is net value over net quantity, scaled by the contract factors.
                        if (frmMdi.URL_Dict.ContainsKey("COUNTRY"))
                        {
                            if (frmMdi.URL_Dict["COUNTRY"] == "SA")
                                avgWProf = avgRate;
                            else
                            {
                                // Example with all factors 1: buyVal 1000, sellVal 400, bqty 10,
                                // sqty 4 give (1000 - 400) / 6 = 100. A flat position leaves the
                                // average at 0.
                                if (bqty - sqty != 0)
                                    avgWProf = (buyVal - sellVal) * priceden * genden / ((bqty - sqty) * denlotSize * pricenum * gennum * units);
                            }
                        }
                        else
                        {
                            if (bqty - sqty != 0)
                                avgWProf = (buyVal - sellVal) * priceden * genden / ((bqty - sqty) * denlotSize * pricenum * gennum * units);
                        }

                        // The buy average follows the same country rule; buyVal 1000 over bqty 10
                        // with all factors 1 gives 100.
                        if (frmMdi.URL_Dict.ContainsKey("COUNTRY"))
                        {
                            if (frmMdi.URL_Dict["COUNTRY"] == "SA")
                                avgBuy = avgRate;
                            else
                            {
                                if (bqty != 0)
                                    avgBuy = (buyVal) * priceden * genden / (bqty * denlotSize * pricenum * gennum * units);
                            }
                        }
                        else
                        {
                            if (bqty != 0)
                                avgBuy = (buyVal) * priceden * genden / (bqty * denlotSize * pricenum * gennum * units);
                        }

                        // The sell average has no country branch: sellVal 400 over sqty 4 gives
                        // 100, and zero sold quantity leaves it 0.
                        if (sqty != 0)
                            avgSell = (sellVal) * priceden * genden / (sqty * denlotSize * pricenum * gennum * units);

                        netPos = bqty - sqty;
                        // Net value is sells minus buys, so a net buyer shows a negative value.
                        rowNetVal = sellVal - buyVal;

                        // Flat rows are handled first because netPos is zero there and would
                        // divide by zero. Otherwise buyVal 1000, sellVal 400, bookedpandl 30 and
                        // netPos 6 give |630 / 6| = 105; the absolute value keeps short positions
                        // positive too.
                        if (bqty == sqty)
                            avgWithoutProf = 0;
                        else
                            avgWithoutProf = Math.Abs((buyVal - sellVal + bookedpandl) / netPos);

                        if (exchangeLotSize == 0)
                            exchangeLotSize = 1;

                        // Net lots per venue: NSE, BSE and MCXSXCM show 0. NSEFO and NCDEX divide
                        // by the exchange lot size and drop the fraction toward zero, so 130 with
                        // a lot of 50 gives 2 and -130 gives -2. Every other venue shows the raw
                        // net quantity.
                        if (strVenue == "NSE" || strVenue == "BSE" || strVenue == "MCXSXCM")
                            nServerPosition = 0;
                        else if ((strVenue == "NSEFO" || strVenue == "NCDEX"))
                            nServerPosition = Math.Truncate((netPos / exchangeLotSize));
                        else
                            nServerPosition = netPos;
                        
                        // Signed market value at the last traded price; the grid shows its
                        // absolute value. netPos 6 at ltp 110 with all factors 1 gives 660.
                        mktVal = netPos * ltp * denlotSize * pricenum * gennum * units / (priceden * genden);
                        // A flat row has no open MTM, so its whole net P&L is the booked amount.
                        if (bqty == sqty)
                        {
                            mtm = 0;
                            newMtm = bookedpandl;
                        }
                        else
                        {
                            // Open MTM uses the open average from above minus booked P&L, and
                            // newMtm adds that back, so newMtm is netPos times the price move
                            // times the factors. netPos 6, ltp 110, avgWProf 100 and booked 30
                            // give mtm 60 - 30 = 30 and newMtm 60.
                            mtm = netPos * (ltp - avgWProf) * (denlotSize * pricenum * gennum * units) / (priceden * genden) - bookedpandl;
                            newMtm = mtm + bookedpandl;
                        }

                        // Only rows on a known venue reach this point, so only they contribute to
                        // the form totals.
                        MTMVal += mtm;
                        netExpenses += bookedpandl;
                        totalBuyVal += buyVal;
                        totalSellVal += sellVal;
                        NewMTMVal += newMtm;

                        // The row has to exist before SetData can write to index nRow.
                        fgcIntradayPosition.AddItem("");

                        // Converted and received figures are shown exactly as read; in this mode
                        // they play no part in the averages or MTM.
                        fgcIntradayPosition.SetData(nRow, fgcIntradayPosition.ColumnCollection.IndexOf("convertedbqty"), dConvertedBuyVol.ToString());
                        fgcIntradayPosition.SetData(nRow, fgcIntradayPosition.ColumnCollection.IndexOf("convertedbval"), dConvertedBuyVal.ToString());
                        fgcIntradayPosition.SetData(nRow, fgcIntradayPosition.ColumnCollection.IndexOf("convertedsqty"), dConvertedSellVol.ToString());
                        fgcIntradayPosition.SetData(nRow, fgcIntradayPosition.ColumnCollection.IndexOf("convertedsval"), dConvertedSellVal.ToString());

                        fgcIntradayPosition.SetData(nRow, fgcIntradayPosition.ColumnCollection.IndexOf("Recvbqty"), dReceivedBuyVol.ToString());
                        fgcIntradayPosition.SetData(nRow, fgcIntradayPosition.ColumnCollection.IndexOf("Recvbval"), dReceivedBuyVal.ToString());
                        fgcIntradayPosition.SetData(nRow, fgcIntradayPosition.ColumnCollection.IndexOf("Recvsqty"), dReceivedSellVol.ToString());
                        fgcIntradayPosition.SetData(nRow, fgcIntradayPosition.ColumnCollection.IndexOf("Recvsval"), dReceivedSellVal.ToString());

                        fgcIntradayPosition.SetData(nRow, fgcIntradayPosition.ColumnCollection.IndexOf("Key"), nRow);
                        // Convert.ToInt32 throws a FormatException on a non-numeric ProductType
                        // string, instead of yielding 0 as the TryParse reads do.
                        fgcIntradayPosition.SetData(nRow, fgcIntradayPosition.ColumnCollection.IndexOf("ProductType"), (FieldType.ProductTypeValue)Convert.ToInt32(GetVal(r, "ProductType", DTable).ToString()));
                        fgcIntradayPosition.SetData(nRow, fgcIntradayPosition.ColumnCollection.IndexOf("ISIN"), GetVal(r, "ISIN", DTable).ToString());
                        fgcIntradayPosition.SetData(nRow, fgcIntradayPosition.ColumnCollection.IndexOf("VenueCode"), GetVal(r, "VenueCode", DTable).ToString());
                        fgcIntradayPosition.SetData(nRow, fgcIntradayPosition.ColumnCollection.IndexOf("VenueScripCode"), GetVal(r, "VenueScripCode", DTable).ToString());
                        fgcIntradayPosition.SetData(nRow, fgcIntradayPosition.ColumnCollection.IndexOf("BoughtQty"), boughtQty.ToString());
                        fgcIntradayPosition.SetData(nRow, fgcIntradayPosition.ColumnCollection.IndexOf("SoldQty"), soldQty.ToString());
                        fgcIntradayPosition.SetData(nRow, fgcIntradayPosition.ColumnCollection.IndexOf("PendingBoughtQty"), GetVal(r, "PendingBoughtQty", DTable).ToString());
                        fgcIntradayPosition.SetData(nRow, fgcIntradayPosition.ColumnCollection.IndexOf("PendingSoldQty"), GetVal(r, "PendingSoldQty", DTable).ToString());
                        fgcIntradayPosition.SetData(nRow, fgcIntradayPosition.ColumnCollection.IndexOf("BuyVal"), dBuyVal.ToString(nPrecision));
                        fgcIntradayPosition.SetData(nRow, fgcIntradayPosition.ColumnCollection.IndexOf("SellVal"), dSellVal.ToString(nPrecision));


                        // The last traded price cell is written only when the column has text,
                        // formatted to the row's precision through GetPrecisionVal.
                        if (!string.IsNullOrEmpty(GetVal(r, "LastTradePrice", DTable).ToString()))
                        {
                            fgcIntradayPosition.SetData(nRow, fgcIntradayPosition.ColumnCollection.IndexOf("10"), GetPrecisionVal(nPrecision, GetVal(r, "LastTradePrice", DTable).ToString()));
                        }
                        // In this mode the tot columns repeat the quantities and values selected
                        // above, so they match the BoughtQty, SoldQty, BuyVal and SellVal cells.
                        fgcIntradayPosition.SetData(nRow, fgcIntradayPosition.ColumnCollection.IndexOf("totbqty"), bqty);
                        fgcIntradayPosition.SetData(nRow, fgcIntradayPosition.ColumnCollection.IndexOf("totbval"), buyVal.ToString(nPrecision));
                        fgcIntradayPosition.SetData(nRow, fgcIntradayPosition.ColumnCollection.IndexOf("totsqty"), sqty);
                        fgcIntradayPosition.SetData(nRow, fgcIntradayPosition.ColumnCollection.IndexOf("totsval"), sellVal.ToString(nPrecision));
                        fgcIntradayPosition.SetData(nRow, fgcIntradayPosition.ColumnCollection.IndexOf("AvgBuy"), avgBuy.ToString(nPrecision));
                        fgcIntradayPosition.SetData(nRow, fgcIntradayPosition.ColumnCollection.IndexOf("AvgSell"), avgSell.ToString(nPrecision));
                        fgcIntradayPosition.SetData(nRow, fgcIntradayPosition.ColumnCollection.IndexOf("MktVal"), Math.Abs(mktVal).ToString(nPrecision));
                        fgcIntradayPosition.SetData(nRow, fgcIntradayPosition.ColumnCollection.IndexOf("AvgWProf"), avgWProf.ToString(nPrecision));
                        fgcIntradayPosition.SetData(nRow, fgcIntradayPosition.ColumnCollection.IndexOf("AvgWithoutProf"), avgWithoutProf.ToString(nPrecision));

                        fgcIntradayPosition.SetData(nRow, fgcIntradayPosition.ColumnCollection.IndexOf("NEWMTM"), newMtm.ToString(nPrecision));
                        fgcIntradayPosition.SetData(nRow, fgcIntradayPosition.ColumnCollection.IndexOf("SecurityName"), a_stScripdetails.strSymbol);
                        fgcIntradayPosition.SetData(nRow, fgcIntradayPosition.ColumnCollection.IndexOf("Series"), a_stScripdetails.strSeries);
                        fgcIntradayPosition.SetData(nRow, fgcIntradayPosition.ColumnCollection.IndexOf("NetPosLot"), nServerPosition.ToString());

                        // NetPandL repeats the NEWMTM figure. Here and in the cells below,
                        // negative values are coloured red and zero or positive values blue.
                        fgcIntradayPosition.SetData(nRow, fgcIntradayPosition.ColumnCollection.IndexOf("NetPandL"), newMtm.ToString(nPrecision));
                        if (newMtm < 0)
                            fgcIntradayPosition.set_Cell(CellPropertySettings.flexcpForeColor, nRow, fgcIntradayPosition.ColumnCollection.IndexOf("NetPandL"), System.Drawing.Color.Red);
                        else
                            fgcIntradayPosition.set_Cell(CellPropertySettings.flexcpForeColor, nRow, fgcIntradayPosition.ColumnCollection.IndexOf("NetPandL"), System.Drawing.Color.Blue);

                        fgcIntradayPosition.SetData(nRow, fgcIntradayPosition.ColumnCollection.IndexOf("NetPos"), netPos.ToString("0"));
                        if (netPos < 0)
                            fgcIntradayPosition.set_Cell(CellPropertySettings.flexcpForeColor, nRow, fgcIntradayPosition.ColumnCollection.IndexOf("NetPos"), System.Drawing.Color.Red);
                        else
                            fgcIntradayPosition.set_Cell(CellPropertySettings.flexcpForeColor, nRow, fgcIntradayPosition.ColumnCollection.IndexOf("NetPos"), System.Drawing.Color.Blue);

                        fgcIntradayPosition.SetData(nRow, fgcIntradayPosition.ColumnCollection.IndexOf("BookedPandL"), bookedpandl.ToString(nPrecision));
                        if (bookedpandl < 0)
                            fgcIntradayPosition.set_Cell(CellPropertySettings.flexcpForeColor, nRow, fgcIntradayPosition.ColumnCollection.IndexOf("BookedPandL"), System.Drawing.Color.Red);
                        else
                            fgcIntradayPosition.set_Cell(CellPropertySettings.flexcpForeColor, nRow, fgcIntradayPosition.ColumnCollection.IndexOf("BookedPandL"), System.Drawing.Color.Blue);

                        fgcIntradayPosition.SetData(nRow, fgcIntradayPosition.ColumnCollection.IndexOf("MTM"), mtm.ToString(nPrecision));
                        if (mtm < 0)
                            fgcIntradayPosition.set_Cell(CellPropertySettings.flexcpForeColor, nRow, fgcIntradayPosition.ColumnCollection.IndexOf("MTM"), System.Drawing.Color.Red);
                        else
                            fgcIntradayPosition.set_Cell(CellPropertySettings.flexcpForeColor, nRow, fgcIntradayPosition.ColumnCollection.IndexOf("MTM"), System.Drawing.Color.Blue);

                        // Runs after the row's cells are written, so the highlight lands on a row
                        // that already exists.
                        SetConverted(convertedPos, nRow);
                        // Builds a slash-joined instrument description from the type, the
                        // upper-cased expiry, the strike and the option type. Empty parts are
                        // skipped, and so are strikes that are not above zero.
                        string strTemp = "";
                        decimal strikePrice = 0;
                        Decimal.TryParse(a_stScripdetails.strStrike, out strikePrice);
                        double dStrikePrice = 0;
                        double.TryParse(a_stScripdetails.strStrike, out dStrikePrice);
                        if (!a_stScripdetails.strInstType.Equals(""))
                        {
                            strTemp = strTemp + a_stScripdetails.strInstType;
                        }
                        if (!a_stScripdetails.strExpDate.Equals(""))
                        {
                            strTemp = strTemp + "/" + a_stScripdetails.strExpDate.ToUpper();
                        }
                        if (strikePrice > 0)
                        {
                            strTemp = strTemp + "/" + a_stScripdetails.strStrike;
                        }
                        if (!a_stScripdetails.strOptType.Equals(""))
                        {
                            strTemp = strTemp + "/" + a_stScripdetails.strOptType;
                        }
                        fgcIntradayPosition.SetData(nRow, fgcIntradayPosition.ColumnCollection.IndexOf("InstType"), strTemp);

                        // The symbol column puts the symbol and series first and formats the
                        // strike through Util.GetStrikePrice; the strike appears only when both
                        // the decimal and the double parse give a positive value.
                        string strScriptName = "";
                        if (!a_stScripdetails.strSymbol.Equals(""))
                        {
                            strScriptName = strScriptName + a_stScripdetails.strSymbol;
                        }
                        if (!a_stScripdetails.strSeries.Equals(""))
                        {
                            strScriptName = strScriptName + "/" + a_stScripdetails.strSeries;
                        }
                        if (!a_stScripdetails.strInstType.Equals(""))
                        {
                            strScriptName = strScriptName + "/" + a_stScripdetails.strInstType;
                        }
                        if (!a_stScripdetails.strExpDate.Equals(""))
                        {
                            strScriptName = strScriptName + "/" + a_stScripdetails.strExpDate.ToUpper();
                        }
                        if (strikePrice > 0 && dStrikePrice > 0)
                        {
                            strScriptName = strScriptName + "/" + Util.GetStrikePrice(a_stScripdetails, dStrikePrice, a_ExgHelper);
                        }
                        if (!a_stScripdetails.strOptType.Equals(""))
                        {
                            strScriptName = strScriptName + "/" + a_stScripdetails.strOptType;
                        }

                        fgcIntradayPosition.SetData(nRow, fgcIntradayPosition.ColumnCollection.IndexOf("symbol"), strScriptName);
                        // Stores the row's MTM inputs under the same key as its market-rate
                        // record. m_units is the combined factor used in mktVal and mtm, for
                        // example 50 when units is 50 and the other factors are 1; m_OpenAvg is
                        // the open average worked out above.
                        MTMFields mtmObj = new MTMFields();
                        mtmObj.m_netval = rowNetVal;
                        mtmObj.m_netpos = netPos;
                        mtmObj.m_units = denlotSize * pricenum * gennum * units / (priceden * genden);
                        mtmObj.m_boughtQty = bqty;
                        mtmObj.m_soldQty = sqty;
                        mtmObj.m_BookedPandL = bookedpandl;
                        mtmObj.m_strike = rowStrike;
                        mtmObj.m_OpenAvg = avgWProf;
                        m_arIntradayMTMvalues.Add(a_Ci.p_Key, mtmObj);
                    }
                }
                // Net value is sells minus buys, and the traded value is both sides added
                // together; buys 1000 and sells 400 give net -600 and traded 1400.
                netVal = totalSellVal - totalBuyVal;
                mktrate = totalBuyVal + totalSellVal;
                lblTotBuyVal.Text = totalBuyVal.ToString(MdiTrading.strDecPre);
                lblTotSellVal.Text = totalSellVal.ToString(MdiTrading.strDecPre);
                lblTotNetVal.Text = netVal.ToString(MdiTrading.strDecPre);
                lblTradeVal.Text = mktrate.ToString(MdiTrading.strDecPre);             
                // Booked P&L, MTM and net P&L get signed colouring through SetValue_Color; the net
                // P&L total fills two labels.
                SetValue_Color(netExpenses, ref lblBKpl);
                SetValue_Color(MTMVal, ref lblmtmval);
                SetValue_Color(NewMTMVal, ref lblntpl);
                SetValue_Color(NewMTMVal, ref lblNewMTMVAL);
                return;
            }
            #endregion
            #region For StockInHand
            else if (isStockInHand)
            {
                // A local counter serves as the key here instead of the grid row count. It
                // advances only for rows on a known venue, so keys run 1, 2, 3 without gaps.
                int nRow = 1;
                foreach (System.Data.DataRow r in DTable.Rows)
                {
                    string strVenue = GetVal(r, "VenueCode", DTable).ToString();
                    string strScrip = GetVal(r, "VenueScripCode", DTable).ToString().Trim();
                    if (MdiTrading.CurrentExchanges.ContainsKey(strVenue))
                    {
                        a_ExgHelper = MdiTrading.CurrentExchanges[strVenue];
                        nPrecision = a_ExgHelper.GetPrecision();
                        SelectedSymbol a_stScripdetails = a_ExgHelper.GetSymbolDetails(strScrip);
                        CiRecord a_Ci = GetMarketRatefrmMDS(a_stScripdetails, strVenue, strScrip);
                        a_Ci.p_ShowAlert = false;

                        a_Ci.p_Key = nRow;
                        a_Ci.p_RowIndex = nRow;

                        a_Ci.p_expDate = a_stScripdetails.strExpDate;
                        a_Ci.p_strikePrice = a_stScripdetails.strStrike;
                        a_Ci.p_strSeries = a_stScripdetails.strSeries;
                        a_Ci.p_optType = a_stScripdetails.strOptType;

                        m_arIntradayRecords.Add(a_Ci.p_Key, a_Ci);
                        nRow++;
                        int convertedPos = 0;
                        Int32.TryParse(GetVal(r, "IsConverted", DTable).ToString(), out convertedPos);


                        // decimal.TryParse overwrites these starting values, including the 1s of
                        // the scaling factors, with 0 when a column is missing or not numeric; the
                        // zero checks below put 1 back.
                        decimal buyVal = 0;
                        decimal sellVal = 0;

                        decimal receivedBuyVal = 0;
                        decimal receivedSellVal = 0;

                        decimal convertedBuyVal = 0;
                        decimal convertedSellVal = 0;

                        decimal boughtQty = 0;
                        decimal soldQty = 0;

                        decimal receivedBuyQty = 0;
                        decimal receivedSellQty = 0;

                        decimal convertedBuyQty = 0;
                        decimal convertedSellQty = 0;

                        decimal bookedPandL = 0;
                        decimal strike = 0;
                        decimal openAvg = 0;

                        decimal lotSize = 1;
                        decimal pricenum = 1;
                        decimal gennum = 1;
                        decimal units = 0;
                        decimal priceden = 1;
                        decimal genden = 1;
                        decimal unitFactor = 1;

                        // As in the other mode, an IsConverted of 0 reads the plain values and
                        // quantities; any other parsed number reads the CON_ columns.
                        decimal.TryParse(GetVal(r, convertedPos == 0 ? "BuyValNew" : "CON_BUYVAL", DTable).ToString(), out buyVal);
                        decimal.TryParse(GetVal(r, convertedPos == 0 ? "SellValNew" : "CON_SELLVAL", DTable).ToString(), out sellVal);

                        decimal.TryParse(GetVal(r, "RECEIVEDBUYVAL", DTable).ToString(), out receivedBuyVal);
                        decimal.TryParse(GetVal(r, "RECEIVEDSELLVAL", DTable).ToString(), out receivedSellVal);

                        decimal.TryParse(GetVal(r, "CONVERTEDBUYVAL", DTable).ToString(), out convertedBuyVal);
                        decimal.TryParse(GetVal(r, "CONVERTEDSELLVAL", DTable).ToString(), out convertedSellVal);

                        decimal.TryParse(GetVal(r, convertedPos == 0 ? "BoughtQty" : "CON_BOUGHTQTY", DTable).ToString(), out boughtQty);
                        decimal.TryParse(GetVal(r, convertedPos == 0 ? "SoldQty" : "CON_SOLDQTY", DTable).ToString(), out soldQty);

                        decimal.TryParse(GetVal(r, "RECEIVEDBUYQTY", DTable).ToString(), out receivedBuyQty);
                        decimal.TryParse(GetVal(r, "RECEIVEDSELLQTY", DTable).ToString(), out receivedSellQty);

                        decimal.TryParse(GetVal(r, "CONVERTEDBUYQTY", DTable).ToString(), out convertedBuyQty);
                        decimal.TryParse(GetVal(r, "CONVERTEDSELLQTY", DTable).ToString(), out convertedSellQty);

                        decimal.TryParse(GetVal(r, "LOTSIZE", DTable).ToString(), out lotSize);
                        decimal.TryParse(GetVal(r, "PRICENUM", DTable).ToString(), out pricenum);
                        decimal.TryParse(GetVal(r, "GENNUM", DTable).ToString(), out gennum);
                        decimal.TryParse(GetVal(r, "Units", DTable).ToString(), out units);
                        decimal.TryParse(GetVal(r, "PRICEDEN", DTable).ToString(), out priceden);
                        decimal.TryParse(GetVal(r, "GENDEN", DTable).ToString(), out genden);

                        // This mode touches the grid only through SetConverted's cell colouring;
                        // no values are written.
                        SetConverted(convertedPos, nRow);

                        // Units matters only when LOTSIZE is zero; otherwise unitFactor stays 1.
                        // LOTSIZE 0 with Units 25 gives lotSize 1 and unitFactor 25.
                        if (lotSize == 0)
                        {
                            lotSize = 1;
                            unitFactor = units;
                        }
                        if (pricenum == 0) pricenum = 1;
                        if (priceden == 0) priceden = 1;
                        if (gennum == 0) gennum = 1;
                        if (genden == 0) genden = 1;

                        // Totals add received amounts and subtract converted ones. Bought 10,
                        // received 5 and converted 3 give 12; with 4 sold and no received or
                        // converted sells, the net position is 8.
                        decimal totalBuyVal = buyVal + receivedBuyVal - convertedBuyVal;
                        decimal totalSellVal = sellVal + receivedSellVal - convertedSellVal;

                        decimal netVal = totalSellVal - totalBuyVal;

                        decimal totalBuyQty = boughtQty + receivedBuyQty - convertedBuyQty;
                        decimal totalSellQty = soldQty + receivedSellQty - convertedSellQty;
                        decimal netPos = totalBuyQty - totalSellQty;

                        // bookedPandL, strike and openAvg are never read from the row here, so
                        // this entry carries 0 for all three.
                        MTMFields mtmObj = new MTMFields();
                        mtmObj.m_netval = netVal;
                        mtmObj.m_netpos = netPos;
                        mtmObj.m_units = lotSize * pricenum * gennum * unitFactor / (priceden * genden);
                        mtmObj.m_boughtQty = totalBuyQty;
                        mtmObj.m_soldQty = totalSellQty;
                        mtmObj.m_BookedPandL = bookedPandL;
                        mtmObj.m_strike = strike;
                        mtmObj.m_OpenAvg = openAvg;
                        m_arIntradayMTMvalues.Add(a_Ci.p_Key, mtmObj);
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// Paints a row only when the HIGHLIGHTCONVERTEDPOSITION setting is exactly "YES" and
        /// isConvertedPos is 1. Other non-zero flags still select the converted columns in
        /// SetIntradayData but leave the row unpainted.
        /// </summary>
        private void SetConverted(int isConvertedPos, int Row_Idx)
        {
            try
            {
                if (Util.GetUltSetting("HIGHLIGHTCONVERTEDPOSITION") == "YES" && isConvertedPos == 1)
                {
                    for (int i = 0; i < fgcIntradayPosition.Cols - 1; i++)
                    {
                        // Only the symbol cell and the four received quantity and value cells are
                        // given the Bisque background; the other columns keep their colour.
                        fgcIntradayPosition.set_Cell(CellPropertySettings.flexcpBackColor, Row_Idx, fgcIntradayPosition.ColumnCollection.IndexOf("symbol"), Row_Idx, fgcIntradayPosition.ColumnCollection.IndexOf("symbol"), System.Drawing.Color.Bisque);
                        fgcIntradayPosition.set_Cell(CellPropertySettings.flexcpBackColor, Row_Idx, fgcIntradayPosition.ColumnCollection.IndexOf("Recvbqty"), Row_Idx, fgcIntradayPosition.ColumnCollection.IndexOf("Recvbqty"), System.Drawing.Color.Bisque);
                        fgcIntradayPosition.set_Cell(CellPropertySettings.flexcpBackColor, Row_Idx, fgcIntradayPosition.ColumnCollection.IndexOf("Recvbval"), Row_Idx, fgcIntradayPosition.ColumnCollection.IndexOf("Recvbval"), System.Drawing.Color.Bisque);
                        fgcIntradayPosition.set_Cell(CellPropertySettings.flexcpBackColor, Row_Idx, fgcIntradayPosition.ColumnCollection.IndexOf("Recvsqty"), Row_Idx, fgcIntradayPosition.ColumnCollection.IndexOf("Recvsqty"), System.Drawing.Color.Bisque);
                        fgcIntradayPosition.set_Cell(CellPropertySettings.flexcpBackColor, Row_Idx, fgcIntradayPosition.ColumnCollection.IndexOf("Recvsval"), Row_Idx, fgcIntradayPosition.ColumnCollection.IndexOf("Recvsval"), System.Drawing.Color.Bisque);
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures from the setting lookup or the grid calls are logged with the stack
                // trace and not rethrown, so the caller's row loop carries on.
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in SetConverted() " + ex.StackTrace.ToString());
            }
        }

        /// <summary>
        /// Writes a signed figure into a label: zero and positive values in blue, negative values
        /// in red. The text uses MdiTrading.strDecPre, the same format as the other total labels.
        /// </summary>
        private void SetValue_Color(decimal value, ref System.Windows.Forms.Label lblDiplabel)
        {
            System.Drawing.Color cntlColor;
            if (value >= 0)
            {
                cntlColor = System.Drawing.Color.Blue;
            }
            else
            {
                cntlColor = System.Drawing.Color.Red;
            }
            lblDiplabel.ForeColor = cntlColor;
            lblDiplabel.Text = value.ToString(MdiTrading.strDecPre);
        }
    }
}
