/*
 * Drives the position form's tab strips and fills its holdings grid. A tab click goes through
 * handleTab, which recolours the labels through selectNewTab and selectTab, blocks further queries
 * behind a two-second timer, clears the matching grid, checks the trade code and exchange, and
 * then calls setUserPositionForTab. SetStockInHandData turns a position DataTable into grid rows,
 * per-row market-data records and mark-to-market inputs, all keyed by row number, and adds market
 * value and gain or loss into the summary labels. SetConsolidatedData copies segment balance rows
 * into the consolidated grid by column name.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Classic;
using OMSMessagingAPI.Messages;
using System.Drawing.Printing;

namespace Trading
{
    public partial class PositionFormOld : MagicForm
    {
        /// <summary>
        /// Highlights one label of a tab strip by comparing each label's Name with lbl: the match
        /// turns blue and the rest turn black. isStockInHand picks which set of five labels is
        /// touched, and the other set keeps its colours. If lbl matches no name, every label in the
        /// set goes black.
        /// </summary>
        private void selectTab(string lbl, bool isStockInHand)
        {

            if (isStockInHand)
            {
                lblStock.ForeColor = lblStock.Name == lbl ? Color.Blue : Color.Black;
                lblEquity.ForeColor = lblEquity.Name == lbl ? Color.Blue : Color.Black;
                lblEquityDerivative.ForeColor = lblEquityDerivative.Name == lbl ? Color.Blue : Color.Black;
                lblCurrency.ForeColor = lblCurrency.Name == lbl ? Color.Blue : Color.Black;
                lblCommodity.ForeColor = lblCommodity.Name == lbl ? Color.Blue : Color.Black;
            }
            else
            {
                lblIntra.ForeColor = lblIntra.Name == lbl ? Color.Blue : Color.Black;
                lblIEquity.ForeColor = lblIEquity.Name == lbl ? Color.Blue : Color.Black;
                lblIEquityDerivative.ForeColor = lblIEquityDerivative.Name == lbl ? Color.Blue : Color.Black;
                lblICurrency.ForeColor = lblICurrency.Name == lbl ? Color.Blue : Color.Black;
                lblICommodity.ForeColor = lblICommodity.Name == lbl ? Color.Blue : Color.Black;
            }
        }

        private bool selectNewTab(string lbl, bool isStockInHand, bool forceChange)
        {
            // The label is compared with whatever selectedTab reports for the same strip, so a
            // click on the tab already highlighted does not count as new.
            bool isNewTab = lbl != selectedTab(isStockInHand);

            // forceChange repaints even for the current tab, but the return value still reports
            // only whether the tab changed, so a caller can repaint without starting a reload.
            if (isNewTab || forceChange)
            {
                selectTab(lbl, isStockInHand);
            }

            return isNewTab;
        }

        /// <summary>
        /// Handles a click on a tab label. It does nothing unless allowTabChange and allowQuery are
        /// both set and the label differs from the selected tab. Otherwise it repaints, starts a
        /// two-second query pause and empties the grid for that strip. It then checks the trade
        /// code and exchange, loads positions through setUserPositionForTab, and enables menu items
        /// from the grids' row counts.
        /// </summary>
        private void handleTab(string lbl, bool isStockInHand)
        {
            // Both flags must be true. allowQuery is cleared further down, so another click while
            // it is false is ignored until something sets it again.
            if (!allowTabChange || !allowQuery) return;

            bool isNewTab = selectNewTab(lbl, isStockInHand, false);

            if (!isNewTab) return;

            // The previous timer is disposed before a new one replaces it, so only the latest
            // pause keeps running.
            if (SuspendTimer != null)
            {
                SuspendTimer.Dispose();
            }

            // The new timer ticks every 2000 ms into SuspendTimer_Tick. allowQuery goes false
            // right after, and the check at the top of this method then turns away quick repeated
            // clicks.
            SuspendTimer = new Timer();
            SuspendTimer.Enabled = true;
            SuspendTimer.Interval = 2000;
            SuspendTimer.Start();
            SuspendTimer.Tick += new EventHandler(SuspendTimer_Tick);
            allowQuery = false;

            // Clearing DataSource and cutting Rows to 1 removes every data row, so the previous
            // positions vanish even if the checks below stop the load.
            if (isStockInHand)
            {
                fgcTradePosition.DataSource = null;
                fgcTradePosition.Rows = 1;
            }
            else
            {
                fgcIntradayPosition.DataSource = null;
                fgcIntradayPosition.Rows = 1;
            }

            // A blank trade code logs a warning with the stack trace and puts focus back on the
            // combo. The message box appears only while the form is visible, so a hidden form
            // shows no dialog. On this path the grid stays empty and allowQuery stays false.
            if (String.IsNullOrEmpty(cmbTradeCode.Text.Trim()))
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Warning, "check point handleTab " + lbl + " \n" + Environment.StackTrace);

                if (this.Visible)
                {
                    MessageBox.Show(MdiTrading.resources.GetString("message128"), MdiTrading.resources.GetString("message129"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                }

                cmbTradeCode.Focus();
            }
            else
            {

                // With no exchange selected, the method returns after a warning. The grid stays
                // cleared, allowQuery stays false and the menu states below are not updated.
                if (cmbExchange.SelectedItem == null)
                {
                    MessageBox.Show(MdiTrading.resources.GetString("message80"), MdiTrading.resources.GetString("message129"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    return;
                }
                // The name box is refilled only for a non-empty role ID of 50 or more, on a
                // non-client login, and only when the typed code is one of the combo's items.
                // Convert.ToInt32 throws FormatException if the role ID text is not numeric.
                if (MdiTrading.UserDetails != null && !MdiTrading.UserDetails.SetGetRoleID.Equals(""))
                {
                    int iRoleID = Convert.ToInt32(MdiTrading.UserDetails.SetGetRoleID);
                    if (iRoleID >= 50 && !MdiTrading.UserDetails.m_bClient && cmbTradeCode.Items.Contains(cmbTradeCode.Text))
                    {
                        txtName.Text = MdiTrading.m_ClientDetails.GetUserName(cmbTradeCode.Text);
                    }
                }
                // Loads positions for the typed code and the selected exchange's string form. The
                // row-count checks below read the grids as this call leaves them.
                setUserPositionForTab(cmbTradeCode.Text, cmbExchange.SelectedItem.ToString(), isStockInHand);

                // The mail items need at least one data row in any of the three grids (Rows above
                // 1) and a mail option stored as the exact string "True". Any other text, such as
                // "true", disables them.
                if ((fgcCash.Rows > 1 || fgcIntradayPosition.Rows > 1 || fgcTradePosition.Rows > 1) && frmMdi.setGetMailSentOption.Equals("True"))
                {
                    mnuSendMails.Enabled = mnuSendMail.Enabled = true;
                }
                else
                {
                    mnuSendMails.Enabled = mnuSendMail.Enabled = false;
                }
                // Product conversion depends only on the intraday grid, and the BTST reports item
                // below depends only on the holdings grid.
                if (fgcIntradayPosition.Rows > 1)
                {
                    mnuproductConvertToToolStripMenuItem.Enabled = true;
                }
                else
                {
                    mnuproductConvertToToolStripMenuItem.Enabled = false;
                }
                if (fgcTradePosition.Rows > 1)
                {
                    mnuBTSTReports.Enabled = true;
                }
                else
                {
                    mnuBTSTReports.Enabled = false;
                }
            }
        }

        #region SetData

        /// <summary>
        /// When isStockInHand is true, fills the holdings grid. Otherwise it builds only the
        /// market-data records and MTM inputs and writes nothing to a grid. Rows whose VenueCode is
        /// not in MdiTrading.CurrentExchanges are skipped completely. Keys are grid row numbers
        /// from 1 upward, and neither m_arStkInHandRecords nor m_arStkInHandMTMvalues is cleared
        /// here, so keys match rows only when both start empty.
        /// </summary>
        private void SetStockInHandData(DataTable DTable, bool isStockInHand)
        {
            if (isStockInHand)
            {
                // nPrecision is reset here and then taken from each matching row's exchange
                // helper, so each row's prices use that exchange's format string.
                nPrecision = null;
                lblTotGainorLossVal.Text = "";
                lblTotalMktVal.Text = "";
                lblTotMktValCash.Text = "";
                lblTotMktValFO.Text = "";
                lblGainLossCash.Text = "";
                lblGainLossFO.Text = "";
                // The running totals start at zero. They reach the summary labels only if at least
                // one grid row is added.
                decimal decTotMktval = 0;
                decimal decTotMktValCash = 0;
                decimal decTotMktValFO = 0;
                decimal decTotGainLossCash = 0;
                decimal decTotGainLossFO = 0;
                decimal decTotIntraDayGainLossFO = 0;
                decimal decCtrctGainLossFO = 0;
                decimal decTotexpGainLossFO = 0;
                decimal decExpGainLossFO = 0;
                decimal decTotGainLoss = 0;
                // Cutting the grid to one row makes AddItem append from row 1, so each new row's
                // index equals fgcTradePosition.Rows just before the add.
                fgcTradePosition.Rows = 1;
                decimal decTempClosingrate = 0;
                decimal decTempAvgrate = 0;
                decimal decTempAvailNetQty = 0;
                decimal decTempMktVal = 0;
                decimal decTempGainnloss = 0;
                decimal decTempLivePrice = 0;
                decimal decExpiryGainLossFO = 0;
                decimal decTempEagrate = 0;
                decimal decTempDailyAvgrate = 0;
                decimal decDailyGainLossFO = 0;
                decimal decDailyNetQty = 0;
                decimal decTempContractavgrate = 0;
                decimal decTempIntBuyQty = 0;
                decimal decTempIntSellQty = 0;
                decimal decTempIBuyval = 0;
                decimal decTempIBuyAvgrate = 0;
                decimal decTempISellval = 0;
                decimal decTempISellAvgrate = 0;
                decimal decTempUnits = 0;
                decimal decTempLotSize = 0;
                decimal decTempPriceNum = 0;
                decimal decTempPriceDen = 0;
                decimal decTempGenNum = 0;
                decimal decTempGenDen = 0;
                decimal decFOLotSize = 0;
                decimal decTempNbfcQty = 0;
                decimal decTempNbfcAvg = 0;
                foreach (DataRow DRow in DTable.Rows)
                {
                    // Conversion factors are reset for each row. decGenRatio defaults to 1 and
                    // becomes the row's Units only when LOTSIZE is missing.
                    decTempLotSize = 0;
                    decTempPriceNum = 0;
                    decTempPriceDen = 0;
                    decTempGenNum = 0;
                    decTempGenDen = 0;
                    decimal decGenRatio = 1;
                    decimal decBookedPLtemp = 0;

                    string s_strExgCode = GetVal(DRow, "VenueCode", DTable).ToString();
                    string s_ScripCode = GetVal(DRow, "VenueScripCode", DTable).ToString().Trim();

                    // The exchange helper becomes the form-level a_ExgHelper for this row. Symbol
                    // details and the quote record come from it.
                    if (MdiTrading.CurrentExchanges.ContainsKey(s_strExgCode))
                    {
                        a_ExgHelper = MdiTrading.CurrentExchanges[s_strExgCode];
                        nPrecision = a_ExgHelper.GetPrecision();

                        SelectedSymbol selSymbol = a_ExgHelper.GetSymbolDetails(s_ScripCode);
                        // The record's key and row index are the row number that the next AddItem
                        // creates, so anything holding this key can find its grid row. The record
                        // is registered before the grid row is written.
                        CiRecord rec = GetMarketRatefrmMDS(selSymbol, s_strExgCode, s_ScripCode);
                        rec.p_ShowAlert = true;

                        int newRowIndex = fgcTradePosition.Rows;
                        rec.p_Key = newRowIndex;
                        rec.p_RowIndex = newRowIndex;

                        rec.p_expDate = selSymbol.strExpDate;
                        rec.p_strikePrice = selSymbol.strStrike;
                        rec.p_strSeries = selSymbol.strSeries;
                        rec.p_optType = selSymbol.strOptType;
                        m_arStkInHandRecords.Add(rec.p_Key, rec);

                        decimal decRBuyVal = 0;
                        decimal decRBuyQty = 0;
                        decimal decRSellVal = 0;
                        decimal decRSellQty = 0;
                        decimal decCBuyVal = 0;
                        decimal decCBuyQty = 0;
                        decimal decCSellVal = 0;
                        decimal decCSellQty = 0;

                        // decimal.TryParse writes 0 when the text does not parse, so an empty or
                        // malformed value counts as zero in every figure below.
                        decimal.TryParse(GetVal(DRow, "CONVERTEDBUYVAL", DTable).ToString(), out decCBuyVal);
                        decimal.TryParse(GetVal(DRow, "CONVERTEDBUYQTY", DTable).ToString(), out decCBuyQty);
                        decimal.TryParse(GetVal(DRow, "CONVERTEDSELLQTY", DTable).ToString(), out decCSellQty);
                        decimal.TryParse(GetVal(DRow, "CONVERTEDSELLVAL", DTable).ToString(), out decCSellVal);
                        decimal.TryParse(GetVal(DRow, "RECEIVEDBUYQTY", DTable).ToString(), out decRBuyQty);
                        decimal.TryParse(GetVal(DRow, "RECEIVEDSELLQTY", DTable).ToString(), out decRSellQty);
                        decimal.TryParse(GetVal(DRow, "RECEIVEDBUYVAL", DTable).ToString(), out decRBuyVal);
                        decimal.TryParse(GetVal(DRow, "RECEIVEDSELLVAL", DTable).ToString(), out decRSellVal);

                        this.fgcTradePosition.AddItem("");
                        decimal.TryParse(GetVal(DRow, "CLOSINGRATE", DTable).ToString(), out decTempClosingrate);
                        decimal.TryParse(GetVal(DRow, "AvgRate", DTable).ToString(), out decTempAvgrate);
                        decimal.TryParse(GetVal(DRow, "AvailableNetQty", DTable).ToString(), out decTempAvailNetQty);
                        decimal.TryParse(GetVal(DRow, "Units", DTable).ToString(), out decTempUnits);
                        decimal.TryParse(GetVal(DRow, "LastTradePrice", DTable).ToString(), out decTempLivePrice);
                        decimal.TryParse(GetVal(DRow, "bookedpandl", DTable).ToString(), out decBookedPLtemp);
                        decimal.TryParse(GetVal(DRow, "LOTSIZE", DTable).ToString(), out decTempLotSize);
                        decimal.TryParse(GetVal(DRow, "PRICENUM", DTable).ToString(), out decTempPriceNum);
                        decimal.TryParse(GetVal(DRow, "PRICEDEN", DTable).ToString(), out decTempPriceDen);
                        decimal.TryParse(GetVal(DRow, "GENNUM", DTable).ToString(), out decTempGenNum);
                        decimal.TryParse(GetVal(DRow, "GENDEN", DTable).ToString(), out decTempGenDen);
                        decimal.TryParse(GetVal(DRow, "EXPIRYAVGRATE", DTable).ToString(), out decTempEagrate);
                        decimal.TryParse(GetVal(DRow, "DAILYAVGRATE", DTable).ToString(), out decTempDailyAvgrate);
                        decimal.TryParse(GetVal(DRow, "CONTRACTAVGRATE", DTable).ToString(), out decTempContractavgrate);
                        decimal.TryParse(GetVal(DRow, "IntradayBuy", DTable).ToString(), out decTempIntBuyQty);
                        decimal.TryParse(GetVal(DRow, "IntradaySell", DTable).ToString(), out decTempIntSellQty);
                        // Today's net intraday quantity: 100 bought and 60 sold give 40. It feeds
                        // the daily gain and the MTM inputs.
                        decDailyNetQty = decTempIntBuyQty - decTempIntSellQty;
                        decimal.TryParse(GetVal(DRow, "IntradayBuyVal", DTable).ToString(), out decTempIBuyval);
                        decimal.TryParse(GetVal(DRow, "IntradaysellVal", DTable).ToString(), out decTempISellval);
                        decimal.TryParse(GetVal(DRow, "NBFCQuantity", DTable).ToString(), out decTempNbfcQty);
                        decimal.TryParse(GetVal(DRow, "NBFCAverage", DTable).ToString(), out decTempNbfcAvg);
                        // The intraday buy and sell averages are value divided by quantity,
                        // computed only when the value is positive. For example, 100 bought for
                        // 1,050 gives a buy average of 10.5.
                        if (decTempIBuyval > 0)
                        {
                            decTempIBuyAvgrate = decTempIBuyval / decTempIntBuyQty;
                        }
                        if (decTempISellval > 0)
                        {
                            decTempISellAvgrate = decTempISellval / decTempIntSellQty;
                        }

                        // A missing lot size, price factor or general factor becomes 1. The units
                        // formula below then never divides by zero, and a missing factor leaves
                        // the product unchanged.
                        if (decTempLotSize == 0)
                        {
                            decTempLotSize = 1;
                            decGenRatio = decTempUnits;
                        }

                        if (decTempPriceNum == 0)
                            decTempPriceNum = 1;

                        if (decTempPriceDen == 0)
                            decTempPriceDen = 1;

                        if (decTempGenNum == 0)
                            decTempGenNum = 1;

                        if (decTempGenDen == 0)
                            decTempGenDen = 1;

                        // Contract multiplier. With LOTSIZE 0 and Units 10 the result is
                        // 1*1*1*10/(1*1) = 10. With LOTSIZE 100, PRICENUM 1, PRICEDEN 100 and no
                        // general factors it is 100*1*1*1/(100*1) = 1. This value replaces the
                        // parsed Units in all later maths.
                        decTempUnits = decTempLotSize * decTempPriceNum * decTempGenNum * decGenRatio / (decTempPriceDen * decTempGenDen);

                        // ProductType must hold integer text, since Convert.ToInt32 throws on
                        // anything else. The number is stored as the enum value even when it has
                        // no named member.
                        fgcTradePosition.SetData(newRowIndex, fgcTradePosition.ColumnCollection.IndexOf("ProductType"), (OMSMessagingAPI.Messages.FieldType.ProductTypeValue)Convert.ToInt32(GetVal(DRow, "ProductType", DTable).ToString()));
                        fgcTradePosition.SetData(newRowIndex, fgcTradePosition.ColumnCollection.IndexOf("ClosingRate"), decTempClosingrate.ToString(nPrecision));
                        fgcTradePosition.SetData(newRowIndex, fgcTradePosition.ColumnCollection.IndexOf("Key"), newRowIndex);
                        fgcTradePosition.SetData(newRowIndex, fgcTradePosition.ColumnCollection.IndexOf("ISIN"), GetVal(DRow, "ISIN", DTable).ToString());
                        fgcTradePosition.SetData(newRowIndex, fgcTradePosition.ColumnCollection.IndexOf("VenueCode"), GetVal(DRow, "VenueCode", DTable).ToString());
                        fgcTradePosition.SetData(newRowIndex, fgcTradePosition.ColumnCollection.IndexOf("VenueScripCode"), GetVal(DRow, "VenueScripCode", DTable).ToString());
                        fgcTradePosition.SetData(newRowIndex, fgcTradePosition.ColumnCollection.IndexOf("DpQty"), GetVal(DRow, "DpQty", DTable).ToString());
                        fgcTradePosition.SetData(newRowIndex, fgcTradePosition.ColumnCollection.IndexOf("Unsettled"), GetVal(DRow, "Unsettled", DTable).ToString());
                        fgcTradePosition.SetData(newRowIndex, fgcTradePosition.ColumnCollection.IndexOf("IntradayBuy"), decTempIntBuyQty.ToString());
                        fgcTradePosition.SetData(newRowIndex, fgcTradePosition.ColumnCollection.IndexOf("IntradaySell"), decTempIntSellQty.ToString());
                        fgcTradePosition.SetData(newRowIndex, fgcTradePosition.ColumnCollection.IndexOf("PendingSoldQty"), GetVal(DRow, "PendingSoldQty", DTable).ToString());
                        fgcTradePosition.SetData(newRowIndex, fgcTradePosition.ColumnCollection.IndexOf("AvailableNetQty"), decTempAvailNetQty.ToString());
                        fgcTradePosition.SetData(newRowIndex, fgcTradePosition.ColumnCollection.IndexOf("AvgRate"), decTempAvgrate.ToString(nPrecision));
                        // The live price goes into the column named "10". IndexOf finds columns by
                        // name, so every write here depends on the grid having columns with
                        // exactly these names.
                        fgcTradePosition.SetData(newRowIndex, fgcTradePosition.ColumnCollection.IndexOf("10"), decTempLivePrice.ToString(nPrecision));
                        fgcTradePosition.SetData(newRowIndex, fgcTradePosition.ColumnCollection.IndexOf("SecurityName"), selSymbol.strSymbol);
                        fgcTradePosition.SetData(newRowIndex, fgcTradePosition.ColumnCollection.IndexOf("Series"), selSymbol.strSeries);
                        fgcTradePosition.SetData(newRowIndex, fgcTradePosition.ColumnCollection.IndexOf("pledgeqty"), GetVal(DRow, "PledgeQty", DTable).ToString());
                        fgcTradePosition.SetData(newRowIndex, fgcTradePosition.ColumnCollection.IndexOf("MTFQty"), GetVal(DRow, "MTFQty", DTable).ToString());
                        fgcTradePosition.SetData(newRowIndex, fgcTradePosition.ColumnCollection.IndexOf("MTFFinAvgCost"), GetVal(DRow, "FINANCEAVGCOST", DTable).ToString());
                        // BookedPL is first written from the data. The cash branch below
                        // overwrites it with its own intraday figure, while FO rows keep this
                        // value.
                        fgcTradePosition.SetData(newRowIndex, fgcTradePosition.ColumnCollection.IndexOf("BookedPL"), decBookedPLtemp.ToString(nPrecision));
                        fgcTradePosition.SetData(newRowIndex, fgcTradePosition.ColumnCollection.IndexOf("NBFCQuantity"), decTempNbfcQty.ToString());
                        fgcTradePosition.SetData(newRowIndex, fgcTradePosition.ColumnCollection.IndexOf("NBFCAverage"), decTempNbfcAvg.ToString(nPrecision));


                        // Lots column. For codes NSE, BSE and MCXSXCM it is 0. For NSEFO and NCDEX
                        // the net quantity is divided by the exchange lot size and truncated, so
                        // 250 / 75 = 3.33 gives 3, and a zero or unparsable lot size leaves 0. Any
                        // other code shows the net quantity itself.
                        decimal.TryParse(a_ExgHelper.GetFOLotSize(selSymbol), out decFOLotSize);

                        if (s_strExgCode == "NSE" || s_strExgCode == "BSE" || s_strExgCode == "MCXSXCM")
                        {
                            decFOLotSize = 0;
                        }
                        else if (s_strExgCode == "NSEFO" || s_strExgCode == "NCDEX")
                        {
                            if (decFOLotSize > 0)
                            {
                                decFOLotSize = Math.Truncate(decTempAvailNetQty / decFOLotSize);
                            }
                        }
                        else
                        {
                            decFOLotSize = decTempAvailNetQty;
                        }

                        fgcTradePosition.SetData(newRowIndex, fgcTradePosition.ColumnCollection.IndexOf("NetPosLot"), Math.Truncate(decFOLotSize));

                        // The instrument text joins the non-empty parts as
                        // type/expiry/strike/option. Expiry is upper-cased, and the strike appears
                        // only when it parses to a number above zero. An empty type with an expiry
                        // makes the text start with a slash.
                        string instType = "";
                        double dblstrikeprice = 0.0;
                        double.TryParse(selSymbol.strStrike, out dblstrikeprice);
                        if (!selSymbol.strInstType.Equals(""))
                        {
                            instType += selSymbol.strInstType;
                        }
                        if (!selSymbol.strExpDate.Equals(""))
                        {
                            instType += "/" + selSymbol.strExpDate.ToUpper();
                        }
                        if (dblstrikeprice > 0)
                        {
                            instType += "/" + selSymbol.strStrike;
                        }
                        if (!selSymbol.strOptType.Equals(""))
                        {
                            instType += "/" + selSymbol.strOptType;
                        }
                        fgcTradePosition.SetData(newRowIndex, fgcTradePosition.ColumnCollection.IndexOf("InstType"), instType);

                        // Same pattern with symbol and series in front, but here the strike is
                        // formatted by Util.GetStrikePrice instead of using the raw text.
                        string symbolandseires = "";
                        if (!selSymbol.strSymbol.Equals(""))
                        {
                            symbolandseires += selSymbol.strSymbol;
                        }
                        if (!selSymbol.strSeries.Equals(""))
                        {
                            symbolandseires += "/" + selSymbol.strSeries;
                        }
                        if (!selSymbol.strInstType.Equals(""))
                        {
                            symbolandseires += "/" + selSymbol.strInstType;
                        }
                        if (!selSymbol.strExpDate.Equals(""))
                        {
                            symbolandseires += "/" + selSymbol.strExpDate.ToUpper();
                        }
                        if (dblstrikeprice > 0)
                        {
                            symbolandseires += "/" + Util.GetStrikePrice(selSymbol, dblstrikeprice, a_ExgHelper);
                        }
                        if (!selSymbol.strOptType.Equals(""))
                        {
                            symbolandseires += "/" + selSymbol.strOptType;
                        }
                        fgcTradePosition.SetData(newRowIndex, fgcTradePosition.ColumnCollection.IndexOf("symbolname"), symbolandseires);
                        // Market value is net qty × live price × units, and gain is (live −
                        // average) × net qty × units. For example, 50 held, live 200, average 180
                        // and units 1 give 10,000 and 1,000. A short of −50 gives −10,000 and
                        // −1,000.
                        decTempMktVal = decTempAvailNetQty * decTempLivePrice * decTempUnits;
                        decTotMktval += decTempMktVal;
                        decTempGainnloss = (decTempLivePrice - decTempAvgrate) * decTempAvailNetQty * decTempUnits;

                        fgcTradePosition.SetData(newRowIndex, fgcTradePosition.ColumnCollection.IndexOf("convertedbqty"), decCBuyQty.ToString());
                        fgcTradePosition.SetData(newRowIndex, fgcTradePosition.ColumnCollection.IndexOf("convertedbval"), decCBuyVal.ToString());
                        fgcTradePosition.SetData(newRowIndex, fgcTradePosition.ColumnCollection.IndexOf("convertedsqty"), decCSellQty.ToString());
                        fgcTradePosition.SetData(newRowIndex, fgcTradePosition.ColumnCollection.IndexOf("convertedsval"), decCSellVal.ToString());
                        fgcTradePosition.SetData(newRowIndex, fgcTradePosition.ColumnCollection.IndexOf("Recvbqty"), decRBuyQty.ToString());
                        fgcTradePosition.SetData(newRowIndex, fgcTradePosition.ColumnCollection.IndexOf("Recvbval"), decRBuyVal.ToString());
                        fgcTradePosition.SetData(newRowIndex, fgcTradePosition.ColumnCollection.IndexOf("Recvsqty"), decRSellQty.ToString());
                        fgcTradePosition.SetData(newRowIndex, fgcTradePosition.ColumnCollection.IndexOf("Recvsval"), decRSellVal.ToString());

                        // Rows whose exchange type is exactly "FO" add to the FO totals and get
                        // expiry, daily and contract gains. Every other row goes to the cash
                        // branch.
                        if (a_ExgHelper.SetGetExgType.Equals("FO"))
                        {
                            decTotMktValFO += decTempMktVal;
                            decTotGainLossFO += decTempGainnloss;

                            // Each FO gain compares the same live price with a different average.
                            // The daily gain uses today's net intraday quantity, and the other two
                            // use the available net quantity. For example, live 105, expiry
                            // average 100, 10 held and units 50 give an expiry gain of 5 × 10 × 50
                            // = 2,500.
                            decExpiryGainLossFO = (decTempLivePrice - decTempEagrate) * decTempAvailNetQty * decTempUnits;
                            decDailyGainLossFO = (decTempLivePrice - decTempDailyAvgrate) * decDailyNetQty * decTempUnits;
                            decCtrctGainLossFO = (decTempLivePrice - decTempContractavgrate) * decTempAvailNetQty * decTempUnits;
                            
                            // Each total collects one kind of gain: decTotexpGainLossFO the daily
                            // gains, decExpGainLossFO the expiry gains and
                            // decTotIntraDayGainLossFO the contract gains. The setting read after
                            // the loop picks which one is shown.
                            decTotexpGainLossFO += decDailyGainLossFO;
                            decExpGainLossFO += decExpiryGainLossFO;
                            decTotIntraDayGainLossFO += decCtrctGainLossFO;

                            fgcTradePosition.SetData(newRowIndex, fgcTradePosition.ColumnCollection.IndexOf("DailyProfit"), decExpiryGainLossFO.ToString(nPrecision));
                            fgcTradePosition.SetData(newRowIndex, fgcTradePosition.ColumnCollection.IndexOf("DailyGainLoss"), decDailyGainLossFO.ToString(nPrecision));
                            fgcTradePosition.SetData(newRowIndex, fgcTradePosition.ColumnCollection.IndexOf("ExpiryAvgRate"), decTempEagrate.ToString(nPrecision));
                            fgcTradePosition.SetData(newRowIndex, fgcTradePosition.ColumnCollection.IndexOf("DailyAvgRate"), decTempDailyAvgrate.ToString(nPrecision));
                            fgcTradePosition.SetData(newRowIndex, fgcTradePosition.ColumnCollection.IndexOf("ContGainLoss"), decCtrctGainLossFO.ToString(nPrecision));
                            fgcTradePosition.SetData(newRowIndex, fgcTradePosition.ColumnCollection.IndexOf("ContAvgRate"), decTempContractavgrate.ToString(nPrecision));
                            // FO net P&L is the expiry gain plus the booked P&L read from the
                            // data, not the average-rate gain.
                            fgcTradePosition.SetData(newRowIndex, fgcTradePosition.ColumnCollection.IndexOf("NetPL"), (decExpiryGainLossFO + decBookedPLtemp).ToString(nPrecision));

                        }
                        else
                        {
                            decimal decTempBookedPL = 0;

                            // Cash booked P&L from today's trades. When more is bought than sold,
                            // only the sold quantity is matched: buy 100 at 10 and sell 60 at 12
                            // give 60 × 2 = 120. When at least as much is sold and sells are above
                            // zero, the matched buys count plus the excess sold against the
                            // holding average: buy 100 at 10, sell 150 at 12, average 9 give 200 +
                            // 50 × 3 = 350. With no sells the result is 0.
                            if (decTempIntBuyQty > decTempIntSellQty)
                            {
                                decTempBookedPL = decTempIntSellQty * (decTempISellAvgrate - decTempIBuyAvgrate);
                            }
                            else if (decTempIntSellQty > 0)
                            {
                                decTempBookedPL = decTempIntBuyQty * (decTempISellAvgrate - decTempIBuyAvgrate);
                                decimal decTempstockIntradayLoss = (decTempIntSellQty - decTempIntBuyQty) * (decTempISellAvgrate - decTempAvgrate);
                                decTempBookedPL += decTempstockIntradayLoss;
                            }
                            
                            fgcTradePosition.SetData(newRowIndex, fgcTradePosition.ColumnCollection.IndexOf("BookedPL"), decTempBookedPL.ToString(nPrecision));
                            // Cash net P&L is the average-rate gain plus this intraday booked
                            // figure.
                            fgcTradePosition.SetData(newRowIndex, fgcTradePosition.ColumnCollection.IndexOf("NetPL"), (decTempGainnloss + decTempBookedPL).ToString(nPrecision));

                            decTotMktValCash += decTempMktVal;
                            decTotGainLossCash += decTempGainnloss;
                        }

                        fgcTradePosition.SetData(newRowIndex, fgcTradePosition.ColumnCollection.IndexOf("MktVal"), decTempMktVal.ToString(nPrecision));
                        fgcTradePosition.SetData(newRowIndex, fgcTradePosition.ColumnCollection.IndexOf("GainOrLoss"), decTempGainnloss.ToString(nPrecision));
                        // The inputs needed for mark-to-market are stored under the same key as
                        // the record, so the two collections pair up by row number.
                        MTMFields MTMField = new MTMFields();

                        MTMField.m_netpos = decTempAvailNetQty;
                        MTMField.m_units = decTempUnits;
                        MTMField.m_AvgRate = decTempAvgrate;
                        MTMField.m_DailyAvgRate = decTempDailyAvgrate;
                        MTMField.m_DailyNetQty = decDailyNetQty;
                        MTMField.m_ExpiryAvgRate = decTempEagrate;
                        MTMField.m_ContractvgRate = decTempContractavgrate;

                        m_arStkInHandMTMvalues.Add(rec.p_Key, MTMField);
                    }
                }

                // The summary labels are filled only when at least one row was added. Otherwise
                // they stay blank from the reset at the top. Totals use MdiTrading.strDecPre
                // rather than any row's precision.
                if (fgcTradePosition.Rows > 1)
                {
                    lblTotalMktVal.Text = decTotMktval.ToString(MdiTrading.strDecPre);
                    lblTotMktValCash.Text = decTotMktValCash.ToString(MdiTrading.strDecPre);
                    lblTotMktValFO.Text = decTotMktValFO.ToString(MdiTrading.strDecPre);
                    lblGainLossCash.Text = decTotGainLossCash.ToString(MdiTrading.strDecPre);


                    // strFOGainLoss picks the FO figure: "N" the average-rate gains, "C" contract,
                    // "E" expiry and "D" daily. Any other value leaves both the FO gain label and
                    // the total label blank, and decTotGainLoss stays 0.
                    if (MdiTrading.m_ConnSettingsReader.strFOGainLoss.Equals("N"))
                    {
                        decTotGainLoss = decTotGainLossCash + decTotGainLossFO;

                        lblGainLossFO.Text = decTotGainLossFO.ToString(MdiTrading.strDecPre);
                        lblTotGainorLossVal.Text = decTotGainLoss.ToString(MdiTrading.strDecPre);
                    }
                    else if (MdiTrading.m_ConnSettingsReader.strFOGainLoss.Equals("C"))
                    {
                        decTotGainLoss = decTotGainLossCash + decTotIntraDayGainLossFO;

                        lblGainLossFO.Text = decTotIntraDayGainLossFO.ToString(MdiTrading.strDecPre);
                        lblTotGainorLossVal.Text = decTotGainLoss.ToString(MdiTrading.strDecPre);
                    }
                    else if (MdiTrading.m_ConnSettingsReader.strFOGainLoss.Equals("E"))
                    {
                        decTotGainLoss = decTotGainLossCash + decExpGainLossFO;

                        lblGainLossFO.Text = decExpGainLossFO.ToString(MdiTrading.strDecPre);
                        lblTotGainorLossVal.Text = decTotGainLoss.ToString(MdiTrading.strDecPre);
                    }
                    else if (MdiTrading.m_ConnSettingsReader.strFOGainLoss.Equals("D"))
                    {
                        decTotGainLoss = decTotGainLossCash + decTotexpGainLossFO;

                        lblGainLossFO.Text = decTotexpGainLossFO.ToString(MdiTrading.strDecPre);
                        lblTotGainorLossVal.Text = decTotGainLoss.ToString(MdiTrading.strDecPre);
                    }
                    // The colour test is > −1, so a total of −0.50 still shows blue and only −1 or
                    // below shows red. An unmatched setting keeps 0, which shows blue.
                    if (decTotGainLoss > -1)
                    {
                        lblTotGainorLossVal.ForeColor = Color.Blue;
                    }
                    else
                    {
                        lblTotGainorLossVal.ForeColor = Color.Red;
                    }
                }
            }
            else
            {
                // Intraday path. The key counter advances only for matched rows, so keys stay
                // consecutive from 1 even when rows are skipped. Only records and MTM inputs are
                // built here.
                int iRowIndex = 1;
                foreach (DataRow oDRow in DTable.Rows)
                {
                    string s_strExgCode = GetVal(oDRow, "VenueCode", DTable).ToString();
                    string s_ScripCode = GetVal(oDRow, "VenueScripCode", DTable).ToString().ToString().Trim();
                    if (MdiTrading.CurrentExchanges.ContainsKey(s_strExgCode))
                    {
                        a_ExgHelper = MdiTrading.CurrentExchanges[s_strExgCode];
                        nPrecision = a_ExgHelper.GetPrecision();
                        SelectedSymbol selSymbol = a_ExgHelper.GetSymbolDetails(s_ScripCode);
                        CiRecord rec = GetMarketRatefrmMDS(selSymbol, s_strExgCode, s_ScripCode);
                        rec.p_ShowAlert = true;
                        rec.p_Key = iRowIndex;
                        rec.p_RowIndex = iRowIndex;

                        rec.p_expDate = selSymbol.strExpDate;
                        rec.p_strikePrice = selSymbol.strStrike;
                        rec.p_strSeries = selSymbol.strSeries;
                        rec.p_optType = selSymbol.strOptType;
                        m_arStkInHandRecords.Add(rec.p_Key, rec);


                        // The counter is incremented right after its value becomes this row's key,
                        // so the next matched row gets the next number.
                        iRowIndex = iRowIndex + 1;
                        decimal decTempAvailNetQty = 0;
                        decimal decTempAvgrate = 0;
                        decimal decTempUnits = 0;

                        decimal decTempDailyAvgRate = 0;
                        decimal decTempIntraDayBuyQty = 0;
                        decimal decTempIntraDaySellQty = 0;
                        decimal decDailyNetQty = 0;
                        decimal decTempExpAvgRate = 0;
                        decimal decTempContAvgRate = 0;

                        decimal.TryParse(GetVal(oDRow, "AvailableNetQty", DTable).ToString(), out decTempAvailNetQty);
                        decimal.TryParse(GetVal(oDRow, "Units", DTable).ToString(), out decTempUnits);
                        decimal.TryParse(GetVal(oDRow, "AvgRate", DTable).ToString(), out decTempAvgrate);
                        decimal.TryParse(GetVal(oDRow, "DAILYAVGRATE", DTable).ToString(), out decTempDailyAvgRate);
                        decimal.TryParse(GetVal(oDRow, "IntradayBuy", DTable).ToString(), out decTempIntraDayBuyQty);
                        decimal.TryParse(GetVal(oDRow, "IntradaySell", DTable).ToString(), out decTempIntraDaySellQty);
                        decimal.TryParse(GetVal(oDRow, "EXPIRYAVGRATE", DTable).ToString(), out decTempExpAvgRate);
                        decimal.TryParse(GetVal(oDRow, "CONTRACTAVGRATE", DTable).ToString(), out decTempContAvgRate);
                        // Same net intraday quantity as the holdings path. Units here is the raw
                        // column value, without the lot and price factor conversion used there.
                        decDailyNetQty = decTempIntraDayBuyQty - decTempIntraDaySellQty;

                        MTMFields MTMField = new MTMFields();

                        MTMField.m_netpos = decTempAvailNetQty;
                        MTMField.m_units = decTempUnits;
                        MTMField.m_AvgRate = decTempAvgrate;
                        MTMField.m_DailyAvgRate = decTempDailyAvgRate;
                        MTMField.m_DailyNetQty = decDailyNetQty;
                        MTMField.m_ExpiryAvgRate = decTempExpAvgRate;
                        MTMField.m_ContractvgRate = decTempContAvgRate;

                        m_arStkInHandMTMvalues.Add(rec.p_Key, MTMField);
                    }
                }
            }
        }        
        /// <summary>
        /// Writes each row's segment, available, used and ledger values into the consolidated grid
        /// by column name, starting at row 1. No rows are added here, so the table rows go into the
        /// grid's existing rows in order.
        /// </summary>
        private void SetConsolidatedData(DataTable DTable)
        {
            try
            {
                int iRowIndex = 1;

                foreach (DataRow DRow in DTable.Rows)
                {
                    fgconsolidated.SetData(iRowIndex, "Market", GetVal(DRow, "MARKETSEGMENT", DTable).ToString());
                    fgconsolidated.SetData(iRowIndex, "Available", GetVal(DRow, "AVAILABLEBP", DTable).ToString());
                    fgconsolidated.SetData(iRowIndex, "Used", GetVal(DRow, "USED", DTable).ToString());
                    fgconsolidated.SetData(iRowIndex, "Ledger", GetVal(DRow, "LEDGER", DTable).ToString());
                    iRowIndex = iRowIndex + 1;
                }
            }
            catch (Exception LoadException)
            {
                // Any exception stops the loop and is logged with the grid name and message only.
                // Rows already written keep their values, and no message reaches the user.
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, fgconsolidated.Name + " SetConsolidatedData " + LoadException.Message.ToString());
            }
        }
        #endregion
    }
}
