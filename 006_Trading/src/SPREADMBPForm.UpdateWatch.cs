/*
 * Turns live feed updates into cells on the spread market-by-price form and works out position
 * totals for it. Both UpdateWatch overloads move themselves onto the UI thread with BeginInvoke
 * and do nothing while IsResetContent is set. The depth overload writes per-level values into the
 * fgcMBPFAO columns and caches the best bid and ask strings that CheckChangesMBP compares against.
 * The record overload sends each field to a fixed cell, and on a last trade price it re-runs
 * SetCalculation over d_Table. ResetFAOMBPContent blanks the grids, resets the feed records and
 * sets IsResetContent; UnSubscribeMBP unsubscribes the records before calling it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Drawing;

using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Classic;
using System.Linq;
using System.Text;
using Trading.Properties;
using Exchange.FEAPI.Enums;

namespace Trading
{
    public partial class SPREADMBPForm : MagicForm
    {
        #region Private Methods
        /// <summary>
        /// Sums position figures over every row of DTable and writes the totals to row 8 of
        /// fgcMBPFAO and to the MTM and gain/loss ranges. When b_LTPrice is true, the single
        /// LTPrice string prices every row; otherwise each row uses its own LastTradePrice column.
        /// A row whose VenueCode is not in MdiTrading.CurrentExchanges adds nothing to any total.
        /// </summary>
        public void SetCalculation(DataTable DTable, string LTPrice, bool b_LTPrice)
        {
            // sum collects mark-to-market only for rows with an open position, while gainlostotal
            // also counts booked P&L for flat rows.
            double sum = 0;
            double totalnetqty = 0;
            double totalnetval = 0;
            double gSum = 0;
            double gainlostotal = 0;
            foreach (DataRow dRow in DTable.Rows)
            {

                try
                {
                    double ltp = 0;
                    double buyqty = 0, buyvalue = 0, sellqty = 0, sellvalue = 0, noofunits = 0, bookedpl = 0;
                    double lotsize = 1, pnum = 1, pden = 1, gnum = 1, gden = 1, noofunitsqty = 1;
                    double profitorloss = 0,
                    netqty = 0,
                    netvalue = 0,
                    buynetqty = 0,
                    sellnetqty = 0,
                    buynetval = 0,
                    sellnetval = 0, str = 0, cbqty = 0, cbv = 0, csqty = 0, csv = 0, rbqty = 0, rsqty = 0, rbv = 0, rsv = 0;

                    string nVID;
                    nVID = GetVal(dRow, "VenueCode", DTable).ToString();
                    if (MdiTrading.CurrentExchanges.ContainsKey(nVID))
                    {
                        // a_ExgHelper and nPrecision are form fields that each row overwrites, so
                        // the totals below are formatted with the precision of the last matched
                        // row. UpdateWatch also formats its values with nPrecision.
                        a_ExgHelper = MdiTrading.CurrentExchanges[nVID];
                        nPrecision = a_ExgHelper.GetPrecision();
                    }
                    else
                    {
                        continue;
                    }

                    if (b_LTPrice)
                        double.TryParse(LTPrice, out ltp);
                    else
                        double.TryParse(GetVal(dRow, "LastTradePrice", DTable).ToString(), out ltp);

                    // double.TryParse sets its out value to 0 when parsing fails, so the initial 1
                    // given to the multipliers above is lost on bad or missing data. The zero
                    // checks that follow bring them back to 1.
                    double.TryParse(GetVal(dRow, "BoughtQty", DTable).ToString(), out buyqty);
                    double.TryParse(GetVal(dRow, "SoldQty", DTable).ToString(), out sellqty);
                    double.TryParse(GetVal(dRow, "BuyValNew", DTable).ToString(), out buyvalue);
                    double.TryParse(GetVal(dRow, "SellValNew", DTable).ToString(), out sellvalue);
                    double.TryParse(GetVal(dRow, "Units", DTable).ToString(), out noofunits);
                    double.TryParse(GetVal(dRow, "BookedPandL", DTable).ToString(), out bookedpl);
                    double.TryParse(GetVal(dRow, "CONVERTEDBUYQTY", DTable).ToString(), out cbqty);
                    double.TryParse(GetVal(dRow, "CONVERTEDBUYVAL", DTable).ToString(), out cbv);
                    double.TryParse(GetVal(dRow, "CONVERTEDSELLQTY", DTable).ToString(), out csqty);
                    double.TryParse(GetVal(dRow, "CONVERTEDSELLVAL", DTable).ToString(), out csv);
                    double.TryParse(GetVal(dRow, "RECEIVEDBUYQTY", DTable).ToString(), out rbqty);
                    double.TryParse(GetVal(dRow, "RECEIVEDSELLQTY", DTable).ToString(), out rsqty);
                    double.TryParse(GetVal(dRow, "RECEIVEDBUYVAL", DTable).ToString(), out rbv);
                    double.TryParse(GetVal(dRow, "RECEIVEDSELLVAL", DTable).ToString(), out rsv);
                    double.TryParse(GetVal(dRow, "LOTSIZE", DTable).ToString(), out lotsize);
                    double.TryParse(GetVal(dRow, "PRICENUM", DTable).ToString(), out pnum);
                    double.TryParse(GetVal(dRow, "PRICEDEN", DTable).ToString(), out pden);
                    double.TryParse(GetVal(dRow, "GENNUM", DTable).ToString(), out gnum);
                    double.TryParse(GetVal(dRow, "GENDEN", DTable).ToString(), out gden);

                    // A zero lot size is treated as 1, and the Units column then stands in as the
                    // quantity multiplier. With any non-zero lot size, noofunitsqty stays 1 and
                    // Units has no effect.
                    if (lotsize == 0)
                    {
                        lotsize = 1;
                        noofunitsqty = noofunits;
                    }
                    if (pnum == 0)
                        pnum = 1;
                    if (pden == 0)
                        pden = 1;
                    if (gnum == 0)
                        gnum = 1;
                    if (gden == 0)
                        gden = 1;

                    // Net figures add received amounts and subtract converted amounts on each
                    // side. For example, bought 10 plus received 2 minus converted 1 gives a buy
                    // net quantity of 11.
                    buynetval = buyvalue + rbv - cbv;
                    sellnetval = sellvalue + rsv - csv;
                    buynetqty = buyqty + rbqty - cbqty;
                    sellnetqty = sellqty + rsqty - csqty;

                    totalnetqty += buynetqty - sellnetqty;
                    // The grid total value is buy minus sell, which is the opposite sign of the
                    // per-row netvalue used for P&L below.
                    totalnetval += buynetval - sellnetval;

                    netqty = buynetqty - sellnetqty;
                    netvalue = sellnetval - buynetval;

                    // Open quantity valued at the price, scaled by lot size and the two
                    // numerator/denominator pairs. For example, net quantity 6, price 105 and all
                    // multipliers 1 give 630. With buy value 1000 and sell value 420, netvalue is
                    // -580, so gSum is 50.
                    profitorloss = (netqty * ltp * lotsize * pnum * gnum * noofunitsqty) / (pden * gden);

                    // A flat position has no mark-to-market. Its gain/loss is the booked P&L, and
                    // for open positions the gain/loss equals the mark-to-market.
                    if (buynetqty == sellnetqty)
                    {
                        gSum = 0;
                        str = bookedpl;
                    }
                    else
                    {
                        gSum = netvalue + profitorloss;
                        str = gSum;
                    }

                    sum += gSum;
                    gainlostotal += str;
                }
                catch (Exception)
                {
                    // A failing row is logged and skipped, and the remaining rows are still
                    // summed.
                    MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in set data");
                }
            }

            // When the connection settings popups contain "HODB", the totals are not shown.
            // ResetFAOMBPContent also blanks their captions in that case.
            if (!MdiTrading.m_ConnSettingsReader.popups.Contains("HODB"))
            {
                fgcMBPFAO.SetData(8, fgcMBPFAO.ColumnCollection.IndexOf("9"), totalnetqty.ToString(nPrecision));
                fgcMBPFAO.SetData(8, fgcMBPFAO.ColumnCollection.IndexOf("8"), totalnetval.ToString(nPrecision));
                this.rngMTM.Data = sum.ToString(nPrecision);
                this.rngGorL.Data = gainlostotal.ToString(nPrecision);
            }
        }

        /// <summary>
        /// Returns the form to its empty state when the instrument changes or the subscription
        /// ends. Setting IsResetContent at the end makes both UpdateWatch overloads ignore later
        /// updates.
        /// </summary>
        private void ResetFAOMBPContent()
        {
            if (this.IsDisposed)
                return;

            txtDPRfloor.Text = "";
            txtdprceil.Text = "";

            // Clears content from row 1 down to Rows-4 across all columns, which keeps the header
            // row and the last three rows. Selected cells in those last rows are then blanked one
            // by one.
            fgcMBPFAO.Clear(C1.Win.C1FlexGrid.ClearFlags.Content, 1, 0, fgcMBPFAO.Rows - 4, fgcMBPFAO.Cols - 1);

            fgcMBPFAO.set_TextMatrix(fgcMBPFAO.Rows - 2, fgcMBPFAO.ColumnCollection.IndexOf("6"), "");
            fgcMBPFAO.set_TextMatrix(fgcMBPFAO.Rows - 2, fgcMBPFAO.ColumnCollection.IndexOf("8"), "");
            fgcMBPFAO.set_TextMatrix(fgcMBPFAO.Rows - 3, fgcMBPFAO.ColumnCollection.IndexOf("6"), "");
            fgcMBPFAO.set_TextMatrix(fgcMBPFAO.Rows - 3, fgcMBPFAO.ColumnCollection.IndexOf("8"), "");
            // Row 7 holds captions rather than data, so they are written back after clearing.
            fgcMBPFAO.set_TextMatrix(7, fgcMBPFAO.ColumnCollection.IndexOf("6"),
                MdiTrading.resources.GetString("DPRFloor"));

            if (!MdiTrading.m_ConnSettingsReader.popups.Contains("HODB"))
            {
                fgcValues.set_TextMatrix(8, fgcValues.ColumnCollection.IndexOf("0"),
                    MdiTrading.resources.GetString("Gain/LossMBP"));
                fgcValues.set_TextMatrix(8, fgcValues.ColumnCollection.IndexOf("3"),
                    MdiTrading.resources.GetString("MTMPos"));
                fgcMBPFAO.set_TextMatrix(7, fgcMBPFAO.ColumnCollection.IndexOf("8"),
                    MdiTrading.resources.GetString("ValueMBP"));
                fgcMBPFAO.set_TextMatrix(7, fgcMBPFAO.ColumnCollection.IndexOf("9"),
                    MdiTrading.resources.GetString("Qty"));
            }
            else
            {
                fgcValues.set_TextMatrix(8, fgcValues.ColumnCollection.IndexOf("0"), "");
                fgcValues.set_TextMatrix(8, fgcValues.ColumnCollection.IndexOf("3"), "");
                fgcMBPFAO.set_TextMatrix(7, fgcMBPFAO.ColumnCollection.IndexOf("8"), "");
                fgcMBPFAO.set_TextMatrix(7, fgcMBPFAO.ColumnCollection.IndexOf("9"), "");

                fgcValues.set_TextMatrix(8, fgcValues.ColumnCollection.IndexOf("1"), "");
                fgcValues.set_TextMatrix(8, fgcValues.ColumnCollection.IndexOf("4"), "");

            }
          
            fgcMBPFAO.set_TextMatrix(8, fgcMBPFAO.ColumnCollection.IndexOf("75"), "");
            fgcMBPFAO.set_TextMatrix(8, fgcMBPFAO.ColumnCollection.IndexOf("8"), "");
            fgcMBPFAO.set_TextMatrix(8, fgcMBPFAO.ColumnCollection.IndexOf("9"), "");
            fgcMBPFAO.set_TextMatrix(8, fgcMBPFAO.ColumnCollection.IndexOf("75"), "");
            fgcMBPFAO.set_TextMatrix(8, fgcMBPFAO.ColumnCollection.IndexOf("7"), "");
            fgcMBPFAO.set_TextMatrix(8, fgcMBPFAO.ColumnCollection.IndexOf("0"), "");
            fgcMBPFAO.set_TextMatrix(8, fgcMBPFAO.ColumnCollection.IndexOf("1"), "");
            fgcMBPFAO.set_TextMatrix(8, fgcMBPFAO.ColumnCollection.IndexOf("74"), "");
            fgcMBPFAO.set_TextMatrix(8, fgcMBPFAO.ColumnCollection.IndexOf("6"), "");

            // Loops over fgcValues rows 1 up to Rows-4 and puts the MdiTrading.strDigits
            // placeholder in value columns 1, 3 and 5.
            for (int i = 1; i < fgcValues.Rows - 3; i++)
            {
                fgcValues.set_TextMatrix(i, fgcValues.ColumnCollection.IndexOf("1"), MdiTrading.strDigits);
                fgcValues.set_TextMatrix(i, fgcValues.ColumnCollection.IndexOf("3"), MdiTrading.strDigits);
                fgcValues.set_TextMatrix(i, fgcValues.ColumnCollection.IndexOf("5"), MdiTrading.strDigits);
            }
            // Removes the price direction arrows that SetIndicatorImage placed on the last-price
            // cells.
            fgcValues.SetCellImage(1, fgcValues.ColumnCollection.IndexOf("0"), null);
            fgcMBPFAO.SetCellImage(7, fgcMBPFAO.ColumnCollection.IndexOf("7"), null);

            rngsectVal.Data = "";
            rngsubsectVal.Data = "";

            fgcMBPFAO.SetData(8, fgcMBPFAO.ColumnCollection.IndexOf("9"), "");
            fgcMBPFAO.SetData(8, fgcMBPFAO.ColumnCollection.IndexOf("8"), "");
            rngMTM.Data = "";
            rngGorL.Data = "";

            // The main and MW records are only reset here. The spot record is also unsubscribed,
            // and UnSubscribeMBP handles the other two.
            if (m_record.p_RIC != null)
                m_record.ResetContent();
            if (m_MWrecord.p_RIC != null)
                m_MWrecord.ResetContent();
            if (m_Spotrecord.p_RIC != null)
            {
                m_SpotrecUpdate.UnSubscribe();
                m_Spotrecord.ResetContent();
            }
            
            Text = "Spread Market By Price";
           
            IsResetContent = true;
        }

        /// <summary>
        /// Unsubscribes and resets each of the three feed records that has a non-empty RIC, then
        /// clears the form with ResetFAOMBPContent.
        /// </summary>
        public void UnSubscribeMBP()
        {
            if (m_record.p_RIC != null && m_record.p_RIC != "")
            {
                m_recUpdate.UnSubscribe();
                m_record.ResetContent();
            }
            if (m_MWrecord.p_RIC != null && m_MWrecord.p_RIC != "")
            {
                m_MWrecUpdate.UnSubscribe();
                m_MWrecord.ResetContent();
            }
            if (m_Spotrecord.p_RIC != null && m_Spotrecord.p_RIC != "")
            {
                m_SpotrecUpdate.UnSubscribe();
                m_Spotrecord.ResetContent();
            }
            ResetFAOMBPContent();
        }
        #endregion
        #region UpdationMethods
        /// <summary>
        /// Applies a depth update to fgcMBPFAO, where each dictionary key is a field id that
        /// matches a grid column key. Field ids without a matching column are skipped. Element i-1
        /// of the list fills row i, up to the last grid row or the end of the list.
        /// </summary>
        public override void UpdateWatch(Dictionary<int, ArrayList> a_arrMbpList)
        {
            // Called from the feed thread, the update is queued onto the UI thread and this call
            // returns. The queued call then runs the rest of the method.
            if (InvokeRequired)
            {
                DoUpdateArrayDelegate del = new DoUpdateArrayDelegate(UpdateWatch);
                BeginInvoke(del, new object[] { a_arrMbpList });
                return;
            }

            if (IsResetContent)
                return;

            // Layout is suspended while the columns are filled and resumed once at the end.
            fgcMBPFAO.SuspendLayout();
            foreach (int fid in a_arrMbpList.Keys)
            {
                ArrayList arrData = a_arrMbpList[fid];
                int nCol = fgcMBPFAO.ColumnCollection.IndexOf(fid.ToString());

                if ((nCol > -1) && (!this.IsDisposed))
                {
                    // Rows 1 to 5 of the column are cleared first, so a shorter list leaves no
                    // stale levels from the previous update.
                    fgcMBPFAO.Clear(C1.Win.C1FlexGrid.ClearFlags.Content, 1, nCol, 5, nCol);
                    for (int i = 1; i < fgcMBPFAO.Rows && i <= arrData.Count; i++)
                        fgcMBPFAO.SetData(i, nCol, arrData[i - 1].GetType() == typeof(double) ? ((double)arrData[i - 1]).ToString(nPrecision) : arrData[i - 1]);
                    
                    // For field ids 6 to 9, the first element is cached as the best bid or ask
                    // value that CheckChangesMBP compares against.
                    switch(fid)
                    {
                        case 6:
                            strBBQ = arrData[0].ToString();
                            break;
                        case 7:
                            strBBP = arrData[0].ToString();
                            break;
                        case 8:
                            strBSQ = arrData[0].ToString();
                            break;
                        case 9:
                            strBSP = arrData[0].ToString();
                            break;
                    }
                }
            }
            fgcMBPFAO.ResumeLayout();
        }

        /// <summary>
        /// Sets the cell image from a tick indicator: 'E' is normal, 'U' is up, 'D' is down. Any
        /// other character leaves the existing image in place. The column is looked up by its key.
        /// </summary>
        public void SetIndicatorImage(char indicator, C1FlexGridClassic fGrid, int row, string column)
        {
            if (indicator.Equals('E'))
            {
                Image img = Resources.normalarrow;
                fGrid.SetCellImage(row, fGrid.ColumnCollection.IndexOf(column), img);
            }
            else if (indicator.Equals('U'))
            {
                Image img = Resources.uparrow;
                fGrid.SetCellImage(row, fGrid.ColumnCollection.IndexOf(column), img);
            }
            else if (indicator.Equals('D'))
            {
                Image img = Resources.downarrow1;
                // The down arrow is also put on row 1, column "0" of fgcValues, as well as the
                // requested cell.
                fgcValues.SetCellImage(1, fgcValues.ColumnCollection.IndexOf("0"), img);
                fGrid.SetCellImage(row, fGrid.ColumnCollection.IndexOf(column), img);
            }
        }

        /// <summary>
        /// Applies one record update field by field, sending each field id to a fixed cell of
        /// fgcValues or fgcMBPFAO. A spot record only shows its last trade price. Some cells are
        /// shared by two fields, such as Volume and SwingHigh, so whichever comes later in the
        /// record wins.
        /// </summary>
        public override void UpdateWatch(CiRecord a_rec)
        {

            // The text in row 5, column "4" of fgcValues decides where FullName and ExpiryDate are
            // shown. The value "LUT" selects the alternative cells.
            string Method = fgcValues.GetData(5, fgcValues.ColumnCollection.IndexOf("4")).ToString();

            if (InvokeRequired)
            {
                DoUpdateDelegate del = new DoUpdateDelegate(UpdateWatch);
                BeginInvoke(del, new object[] { a_rec });
                return;
            }
            if (IsResetContent) return;
            IList<CiField> colCiFields = a_rec.GetArrayList().Values;
            fgcValues.SuspendLayout();

            // Starts as a single space. LastTradePrice replaces it with the price, and BidLotSize
            // builds "lot @ price" from it. This only combines the two when the price comes
            // earlier in the same record; for example, 50 and 105.50 give "50 @ 105.50".
            string strBidLot = " ";
            for (int i = 0; i < colCiFields.Count; i++)
            {
                CiField field = colCiFields[i];

                field.p_State = 0;

                string strData = "";

                // Each field carries its own precision, and it overwrites the shared nPrecision
                // before doubles are formatted.
                nPrecision = field.SetGetPrecision;

                strData = field.p_Data.GetType() == typeof(double) ? ((double)field.p_Data).ToString(nPrecision) : field.p_Data.ToString();

                // Spot record prices go to row 8, column "7" of fgcMBPFAO, with the arrow on row
                // 7. Every other spot field is skipped.
                if (a_rec.p_Spot)
                {
                    switch (field.p_Fid)
                    {
                        case (int)Enumerators.Fields.LastTradePrice:
                            fgcMBPFAO.SetData(8, fgcMBPFAO.ColumnCollection.IndexOf("7"), strData);
                            SetIndicatorImage(field.p_Indicator, fgcMBPFAO, 7, "7");
                            break;
                    }

                    continue;
                }

                switch (field.p_Fid)
                {
                    // These fields are received but not shown in this form.
                    case (int)Enumerators.Fields.NetChange_FID:
                    case (int)Enumerators.Fields.PercentChange_FID:
                    case (int)Enumerators.Fields.LastTradeQty_FID:
                    case (int)Enumerators.Fields.CBuyQty:
                    case (int)Enumerators.Fields.CBuyVal:
                    case (int)Enumerators.Fields.CSellQty:
                    case (int)Enumerators.Fields.CSellVal:
                    case (int)Enumerators.Fields.RBuyQty:
                    case (int)Enumerators.Fields.RBuyVal:
                    case (int)Enumerators.Fields.RSellQty:
                    case (int)Enumerators.Fields.RSellVal:
                        continue;

                    case (int)Enumerators.Fields.OpenInterest:
                        fgcValues.SetData(1, fgcValues.ColumnCollection.IndexOf("5"), strData);
                        break;

                    case (int)Enumerators.Fields.LifeHigh:
                        fgcValues.SetData(4, fgcValues.ColumnCollection.IndexOf("5"), strData);
                        break;

                    case (int)Enumerators.Fields.OpenPrice_FID:
                        fgcValues.SetData(1, fgcValues.ColumnCollection.IndexOf("3"), strData);
                        break;
                    case (int)Enumerators.Fields.HighPrice_FID:
                        fgcValues.SetData(2, fgcValues.ColumnCollection.IndexOf("3"), strData);
                        break;
                    case (int)Enumerators.Fields.LowPrice_FID:
                        fgcValues.SetData(3, fgcValues.ColumnCollection.IndexOf("3"), strData);
                        break;
                    case (int)Enumerators.Fields.ClosePrice_FID:
                        fgcValues.SetData(4, fgcValues.ColumnCollection.IndexOf("3"), strData);
                        break;
                    case 16:
                        fgcValues.SetData(5, fgcValues.ColumnCollection.IndexOf("3"), strData);
                        break;

                    case (int)Enumerators.Fields.Volume:
                        fgcValues.SetData(4, fgcValues.ColumnCollection.IndexOf("1"), strData);
                        break;

                    case (int)Enumerators.Fields.AvgTradePrice:
                        fgcValues.SetData(3, fgcValues.ColumnCollection.IndexOf("1"), strData);
                        break;
                    case (int)Enumerators.Fields.Value:
                        fgcValues.SetData(5, fgcValues.ColumnCollection.IndexOf("1"), strData);
                        break;

                    case (int)Enumerators.Fields.SwingLow:
                        fgcValues.SetData(3, fgcValues.ColumnCollection.IndexOf("1"), strData);
                        break;
                    case (int)Enumerators.Fields.DayLow:
                        fgcValues.SetData(2, fgcValues.ColumnCollection.IndexOf("1"), strData);
                        break;
                    case (int)Enumerators.Fields.SwingHigh:
                        fgcValues.SetData(4, fgcValues.ColumnCollection.IndexOf("1"), strData);
                        break;
                    case (int)Enumerators.Fields.DayHigh:
                        fgcValues.SetData(5, fgcValues.ColumnCollection.IndexOf("1"), strData);
                        break;
                    // A new last price re-runs SetCalculation with this price for every row of
                    // d_Table. It is skipped when there is no table or the price is empty.
                    case (int)Enumerators.Fields.LastTradePrice:
                        string sLTP = strData;
                        if (d_Table != null && !string.IsNullOrEmpty(sLTP))
                            SetCalculation(d_Table, sLTP, true);
                        strBidLot = strData;
                        SetIndicatorImage(field.p_Indicator, fgcValues, 1, "0");
                        break;
                    case (int)Enumerators.Fields.BidLotSize:
                        strBidLot = strData + " @ " + strBidLot;
                        fgcValues.set_TextMatrix(1, fgcValues.ColumnCollection.IndexOf("1"), strBidLot);
                        break;
                    case (int)Enumerators.Fields.TradePercentRange:
                        fgcValues.SetData(4, fgcValues.ColumnCollection.IndexOf("3"), strData);
                        break;
                    case (int)Enumerators.Fields.Margin_Status_FID:
                        fgcMBPFAO.SetData(6, fgcMBPFAO.ColumnCollection.IndexOf("6"), strData);
                        break;
                    case (int)Enumerators.Fields.Margin_Name_FID:
                        fgcMBPFAO.SetData(6, fgcMBPFAO.ColumnCollection.IndexOf("8"), strData);
                        break;

                    case (int)Enumerators.Fields.SettlementPrice:
                        fgcValues.SetData(2, fgcValues.ColumnCollection.IndexOf("5"), strData);
                        break;
                    case (int)Enumerators.Fields.ApplicableMargin:
                        fgcValues.SetData(3, fgcValues.ColumnCollection.IndexOf("5"), strData);
                        break;

                    // The price band limits are shown both in the grid and in the floor and
                    // ceiling text boxes that ResetFAOMBPContent clears.
                    case (int)Enumerators.Fields.DPRHigh_FID:
                        fgcMBPFAO.SetData(8, fgcMBPFAO.ColumnCollection.IndexOf("74"), strData);
                        txtdprceil.Text = strData;
                        break;

                    case (int)Enumerators.Fields.DPRLow_FID:
                        fgcMBPFAO.SetData(8, fgcMBPFAO.ColumnCollection.IndexOf("6"), strData);
                        txtDPRfloor.Text = strData;
                        break;
                    case (int)Enumerators.Fields.FullName:
                        if (Method.Equals("LUT"))
                            fgcValues.SetData(5, fgcValues.ColumnCollection.IndexOf("5"), strData);
                        else
                            fgcValues.SetData(6, fgcValues.ColumnCollection.IndexOf("5"), strData);
                        break;

                    case (int)Enumerators.Fields.ExpiryDate_FID:
                        if (Method.Equals("LUT"))
                        {
                            fgcMBPFAO.SetData(8, fgcMBPFAO.ColumnCollection.IndexOf("75"), strData);
                        }
                        else
                        {
                            fgcValues.SetData(6, fgcValues.ColumnCollection.IndexOf("5"), strData);
                        }
                        break;
                }
            }
            fgcValues.ResumeLayout();
        }

        /// <summary>
        /// Returns true when any of the four best bid and ask strings differs from the values
        /// cached by the depth UpdateWatch. Checks stop at the first difference.
        /// </summary>
        private bool CheckChangesMBP(string a_strBBQ, string a_strBBP, string a_strBSQ, string a_strBSP)
        {
            bool chgFlag = false;
            if (!a_strBBQ.Equals(this.strBBQ))
            {
                chgFlag = true;
            }
            else if (!a_strBBP.Equals(this.strBBP))
            {
                chgFlag = true;
            }
            else if (!a_strBSQ.Equals(this.strBSQ))
            {
                chgFlag = true;
            }
            else if (!a_strBSP.Equals(this.strBSP))
            {
                chgFlag = true;
            }
            return chgFlag;
        }

        #endregion
        #region Events

        /// <summary>
        /// Enter selects the first item that starts with the typed text and then calls addSymol.
        /// FindString returns -1 when nothing matches, which leaves no selection. Other keys,
        /// except Escape, F5 and F6, open the list when it has items.
        /// </summary>
        private void cmbScripcode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                cmbScripcode.SelectedIndex = cmbScripcode.FindString(cmbScripcode.Text);
                addSymol();
            }
            else
            {
                if (e.KeyCode != Keys.Escape && e.KeyCode != Keys.F5 && e.KeyCode != Keys.F6 && cmbScripcode.Items.Count > 0 && !cmbScripcode.DroppedDown && e.KeyCode != Keys.Enter)
                {
                    this.cmbScripcode.DroppedDown = true;
                }
            }
        }
        /// <summary>
        /// Only digits and control keys such as Backspace can be typed into the scrip code.
        /// </summary>
        private void cmbScripcode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar) &&
              !Char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void cmbSymbol_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                cmbSymbol.SelectedIndex = cmbSymbol.FindString(cmbSymbol.Text);
                addSymol();
            }
            else
            {
                if (e.KeyCode != Keys.Escape && e.KeyCode != Keys.F5 && e.KeyCode != Keys.F6 && cmbSymbol.Items.Count > 0 && !cmbSymbol.DroppedDown && e.KeyCode != Keys.Enter)
                {
                    this.cmbSymbol.DroppedDown = true;
                }
            }
        }

        /// <summary>
        /// Enter calls addSymol with whatever is currently selected, without matching the typed
        /// text to an item.
        /// </summary>
        private void cmbDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                addSymol();
            }
            else
            {
                if (e.KeyCode != Keys.Escape && e.KeyCode != Keys.F5 && e.KeyCode != Keys.F6 && cmbDate.Items.Count > 0 && !cmbDate.DroppedDown && e.KeyCode != Keys.Enter)
                {
                    this.cmbDate.DroppedDown = true;
                }
            }
        }

        private void cmbStrike_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                cmbStrike.SelectedIndex = cmbStrike.FindString(cmbStrike.Text);
                addSymol();
            }
            else
            {
                if (e.KeyCode != Keys.Escape && e.KeyCode != Keys.F5 && e.KeyCode != Keys.F6 && cmbStrike.Items.Count > 0 && !cmbStrike.DroppedDown && e.KeyCode != Keys.Enter)
                {
                    this.cmbStrike.DroppedDown = true;
                }
            }
        }

        /// <summary>
        /// Escape hands closing of this form to the MDI parent handler, passing null event
        /// arguments.
        /// </summary>
        private void FAOMBPForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                frmMdiTrad.faoSpreadMbpfrm_FormClosing(sender,null);
            }
           
        }

        /// <summary>
        /// Only Enter does anything here. There is no dropdown opening for this combo.
        /// </summary>
        private void cmbOptType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                addSymol();
            }
        }

        /// <summary>
        /// Strike entry also allows a decimal point alongside digits and control keys.
        /// </summary>
        private void cmbStrike_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar) &&
               !Char.IsControl(e.KeyChar))
            {
                if (!e.KeyChar.Equals('.'))
                    e.Handled = true;
            }
        }

        private void cmbSeries_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                addSymol();
            }
            else
            {
                if (e.KeyCode != Keys.Escape && e.KeyCode != Keys.F5 && e.KeyCode != Keys.F6 && cmbSeries.Items.Count > 0 && !cmbSeries.DroppedDown && e.KeyCode != Keys.Enter)
                {
                    this.cmbSeries.DroppedDown = true;
                }
            }
        }

        /// <summary>
        /// Only opens the dropdown. Enter does not call addSymol for the instrument type.
        /// </summary>
        private void cmbInstType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Escape && e.KeyCode != Keys.F5 && e.KeyCode != Keys.F6 && cmbInstType.Items.Count > 0 && !cmbInstType.DroppedDown && e.KeyCode != Keys.Enter)
            {
                this.cmbInstType.DroppedDown = true;
            }
        }

        /// <summary>
        /// Upper-cases the symbol as it is typed. Assigning Text moves the caret, so its position
        /// is saved first and restored afterwards.
        /// </summary>
        private void cmbSymbol_TextChanged(object sender, EventArgs e)
        {
            ComboBox cmbSymbol = (ComboBox)sender;
            int sStart = cmbSymbol.SelectionStart;
            cmbSymbol.Text = cmbSymbol.Text.ToUpper();
            cmbSymbol.SelectionStart = sStart;
        }

        /// <summary>
        /// Fills cmbInstType with the segments of the selected exchange and selects the first one.
        /// If no exchange is selected or it is not in CurrentExchanges, the list is left as it was.
        /// </summary>
        public void addInstrumentType()
        {
            string strEx = cmbExchange.SelectedItem != null ? cmbExchange.SelectedItem.ToString() : null;
            if (strEx != null && MdiTrading.CurrentExchanges.ContainsKey(strEx))
            {
                ExchangeHelper ExhCurr1 = MdiTrading.CurrentExchanges[strEx];
                cmbInstType.Items.Clear();
                foreach (string strSegmnt in ExhCurr1.SetGetSegments)
                {
                    cmbInstType.Items.Add(strSegmnt);
                }
                if (cmbInstType.Items.Count > 0)
                    cmbInstType.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Does the same as addInstrumentType for the second leg's cmbInstType2, reading the same
        /// exchange combo.
        /// </summary>
        public void addInstrumentTypeforleg2()
        {
            string strEx = cmbExchange.SelectedItem != null ? cmbExchange.SelectedItem.ToString() : null;
            if (strEx != null && MdiTrading.CurrentExchanges.ContainsKey(strEx))
            {
                ExchangeHelper ExhCurr1 = MdiTrading.CurrentExchanges[strEx];
                cmbInstType2.Items.Clear();
                foreach (string strSegmnt in ExhCurr1.SetGetSegments)
                {
                    cmbInstType2.Items.Add(strSegmnt);
                }
                if (cmbInstType2.Items.Count > 0)
                    cmbInstType2.SelectedIndex = 0;
            }
        }
        #endregion
    }
}
