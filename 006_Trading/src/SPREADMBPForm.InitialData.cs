/*
 * Fills and labels a two-leg spread market-by-price form. LoadInitialData takes a watch record,
 * finds its exchange and writes the contract into the first row of the symbol grid. It then fills
 * the leg one and leg two combo boxes through instrument type, symbol and expiry, loading each
 * list before an item is picked from it, and finally subscribes. setCustomFlexGrid restores the
 * saved column widths and form size, calls SetFlexText to write the localized captions, and sets
 * up merged rows and cell ranges in the values grid. GetMBPSelectedSymbol copies the current
 * record m_MWrecord into a SelectedSymbol.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Trading;
using System.Resources;
using C1.Win.C1FlexGrid;
using PluginInterface;

namespace Trading
{
    public partial class SPREADMBPForm : MagicForm
    {
        /// <summary>
        /// Pre-fills the form from cRec. It returns without touching the form when the record's
        /// exchange is not a key of MdiTrading.CurrentExchanges. For "FO" exchanges, both legs
        /// start with the same instrument type and symbol. Other exchanges use only symbol and
        /// series and do not call Subscribe here.
        /// </summary>
        public void LoadInitialData(CiRecord cRec)
        {
            ExchangeHelper exchange;
            string exg, instType, symbol, expdate, strike, opt = "";
            exg = cRec.p_Exchange;
            instType = cRec.p_instType;
            symbol = cRec.p_strName;
            expdate = cRec.p_expDate;
            strike = cRec.p_strikePrice;
            opt = cRec.p_optType;
            string series = cRec.p_strSeries;

            if (MdiTrading.CurrentExchanges.ContainsKey(exg))
                exchange = MdiTrading.CurrentExchanges[exg];
            else
                return;

            // Row 1 of fgcFaoSymbols holds the contract details, addressed by column name.
            fgcFaoSymbols.SetData(1, "Exg", exg);
            fgcFaoSymbols.SetData(1, "symbol", symbol);
            fgcFaoSymbols.SetData(1, "instType", instType);
            fgcFaoSymbols.SetData(1, "expDate", expdate);
            fgcFaoSymbols.SetData(1, "strikePrice", strike);
            fgcFaoSymbols.SetData(1, "optType", opt);
            cmbExchange.SelectedItem = exg;
            // Each combo list is loaded before its item is selected, so the selection can match an
            // entry; the symbol lists depend on the instrument type chosen just before.
            if (exchange.SetGetExgType.Equals("FO"))
            {
                addInstrumentType();
                cmbInstType.SelectedItem = instType;
                addInstrumentTypeforleg2();
                cmbInstType2.SelectedItem = instType;
                LoadSymbol();
                LoadSymbolforleg2();
                cmbSymbol.SelectedItem = symbol;
                cmbSymbol2.SelectedItem = symbol;
                LoadDates();
                LoadDatesforleg2();
                cmbDate.SelectedItem = expdate;

                cmbInstType.Enabled = true;
                cmbDate.Enabled = true;
                cmbSeries.Enabled = false;
                cmbSeries.SelectedIndex = -1;
                cmbSeries2.SelectedIndex = -1;
                cmbScripcode.Enabled = false;
                // Only leg one's date comes from the record; leg two's expiry is whatever cmbDate2
                // holds after LoadDatesforleg2, and both expiries go to Subscribe.
                string exp2 = cmbDate2.SelectedItem.ToString();
                Subscribe(exg, instType, symbol, expdate, strike, opt, series, exp2);
                // Strike and option type apply only to options. For "OPT" the strike list is
                // loaded first so the record's strike can be selected, and any type that is
                // neither "FUT" nor "OPT" also disables the date.
                if (instType.StartsWith("FUT"))
                {
                    cmbStrike.Enabled = false;
                    cmbOptType.Enabled = false;
                }
                else if (instType.StartsWith("OPT"))
                {
                    cmbStrike.Enabled = true;
                    cmbOptType.Enabled = true;
                    LoadStrikePrice();
                    cmbStrike.SelectedItem = strike;
                    cmbOptType.SelectedItem = opt;
                }
                else
                {
                    cmbDate.Enabled = false;
                    cmbStrike.Enabled = false;
                    cmbOptType.Enabled = false;
                }
            }
            else
            {
                // Non-FO contracts are picked by symbol and series, so the derivative fields stay
                // disabled.
                cmbSeries.Enabled = true;
                cmbInstType.Enabled = false;
                cmbDate.Enabled = false;
                cmbStrike.Enabled = false;
                cmbOptType.Enabled = false;
                cmbSymbol.SelectedItem = symbol;
                cmbSeries.SelectedItem = series;
            }
            cmbSymbol.Focus();
        }

        /// <summary>
        /// Returns null when no record is held; otherwise a new SelectedSymbol whose fields are
        /// copied one to one from m_MWrecord.
        /// </summary>
        public SelectedSymbol GetMBPSelectedSymbol()
        {
            SelectedSymbol mbpSymbol = null;
            if (m_MWrecord != null)
            {
                mbpSymbol = new SelectedSymbol();
                mbpSymbol.strSymbol = m_MWrecord.p_strName;
                mbpSymbol.strExchange = m_MWrecord.p_Exchange;
                mbpSymbol.strSeries = m_MWrecord.p_strSeries;
                mbpSymbol.strOptType = m_MWrecord.p_optType;
                mbpSymbol.strExpDate = m_MWrecord.p_expDate;
                mbpSymbol.strStrike = m_MWrecord.p_strikePrice;
                mbpSymbol.strInstType = m_MWrecord.p_instType;
            }
            return mbpSymbol;
        }

        /// <summary>
        /// Writes localized captions into fixed rows of fgcValues and fgcMBPFAO. Each column is
        /// found by its FormatTable or FormatTableSpreadmbp key rather than by a fixed index, and
        /// each caption is looked up in MdiTrading.resources by key.
        /// </summary>
        public void SetFlexText()
        {
            // The gain/loss and MTM position captions in row 8, and the quantity and value
            // captions in row 7, are written only when the popups setting lacks "HODB".
            if (!MdiTrading.m_ConnSettingsReader.popups.Contains("HODB"))
            {
                fgcValues.set_TextMatrix(8, fgcValues.ColumnCollection.IndexOf(FormatTableSpreadmbp.colGorLHeader), MdiTrading.resources.GetString("Gain/LossMBP"));
                fgcValues.set_TextMatrix(8, fgcValues.ColumnCollection.IndexOf(FormatTableSpreadmbp.colMTMPosHeader), MdiTrading.resources.GetString("MTMPos"));

                fgcMBPFAO.set_TextMatrix(7, fgcMBPFAO.ColumnCollection.IndexOf(FormatTable.colSpreadSell), MdiTrading.resources.GetString("Qty"));
                fgcMBPFAO.set_TextMatrix(7, fgcMBPFAO.ColumnCollection.IndexOf(FormatTable.colASpreadSell), MdiTrading.resources.GetString("ValueMBP"));
            }

            fgcValues.set_TextMatrix(1, fgcValues.ColumnCollection.IndexOf(FormatTableSpreadmbp.colLabelHeader), MdiTrading.resources.GetString("LTQ"));
            fgcValues.set_TextMatrix(2, fgcValues.ColumnCollection.IndexOf(FormatTableSpreadmbp.colLabelHeader), MdiTrading.resources.GetString("LTT"));
            fgcValues.set_TextMatrix(3, fgcValues.ColumnCollection.IndexOf(FormatTableSpreadmbp.colLabelHeader), MdiTrading.resources.GetString("ATP"));
            fgcValues.set_TextMatrix(4, fgcValues.ColumnCollection.IndexOf(FormatTableSpreadmbp.colLabelHeader), MdiTrading.resources.GetString("TTQty"));
            fgcValues.set_TextMatrix(5, fgcValues.ColumnCollection.IndexOf(FormatTableSpreadmbp.colLabelHeader), MdiTrading.resources.GetString("TTVal"));

            fgcValues.set_TextMatrix(1, fgcValues.ColumnCollection.IndexOf(FormatTableSpreadmbp.colOpenHeader), MdiTrading.resources.GetString("Open"));
            fgcValues.set_TextMatrix(2, fgcValues.ColumnCollection.IndexOf(FormatTableSpreadmbp.colLowHeader), MdiTrading.resources.GetString("High"));
            fgcValues.set_TextMatrix(3, fgcValues.ColumnCollection.IndexOf(FormatTableSpreadmbp.colHighHeader), MdiTrading.resources.GetString("Low"));
            fgcValues.set_TextMatrix(4, fgcValues.ColumnCollection.IndexOf(FormatTableSpreadmbp.colClosevalHeader), MdiTrading.resources.GetString("Close"));
            fgcValues.set_TextMatrix(5, fgcValues.ColumnCollection.IndexOf(FormatTableSpreadmbp.colPClosevalHeader), MdiTrading.resources.GetString("PrvC Price"));

            fgcValues.set_TextMatrix(1, fgcValues.ColumnCollection.IndexOf(FormatTableSpreadmbp.colNetchgpercentHeader), MdiTrading.resources.GetString("%Chg"));
            fgcValues.set_TextMatrix(2, fgcValues.ColumnCollection.IndexOf(FormatTableSpreadmbp.colNetchgHeader), MdiTrading.resources.GetString("Net Chg"));
            // The total quantity captions in row 6 and the DPR captions in row 7 are written
            // whatever the popups setting holds.
            fgcMBPFAO.set_TextMatrix(6, fgcMBPFAO.ColumnCollection.IndexOf(FormatTable.colBestBuyQty), MdiTrading.resources.GetString("TBQty"));
            fgcMBPFAO.set_TextMatrix(6, fgcMBPFAO.ColumnCollection.IndexOf(FormatTable.colSpreadSell), MdiTrading.resources.GetString("TSQty"));
            fgcMBPFAO.set_TextMatrix(7, fgcMBPFAO.ColumnCollection.IndexOf(FormatTable.colBestBuyQty), MdiTrading.resources.GetString("DPRCeil"));
            fgcMBPFAO.set_TextMatrix(7, fgcMBPFAO.ColumnCollection.IndexOf(FormatTable.colAvgPrice), MdiTrading.resources.GetString("DPRFloor"));

        }

        /// <summary>
        /// Applies the saved layout first, then writes the captions, merges rows and builds the
        /// cell ranges that other code fills with data.
        /// </summary>
        public void setCustomFlexGrid()
        {
            // isMbpRestre is cleared on entry and again after the restore, so it is true only
            // while the saved layout is being applied.
            isMbpRestre = false;
            columnWidth.Clear();
            // A failed load is ignored. The form then keeps its size, unless
            // isColWidSet is still non-null from an earlier call.
            try
            {
                frmSize.Clear();
                saveandrestre.LoadColumnDtls(this.Name, fgcMBPFAO, fgcValues, ref columnWidth, ref isColWidSet, ref frmSize);// String width
            }
            catch { }
            // isColWidSet holds the saved flag as text; Boolean.Parse accepts "True" or "False" in
            // any letter case and throws on anything else.
            if (isColWidSet != null)
            {
                isMbpRestre = Boolean.Parse(isColWidSet);
            }
            if (isMbpRestre)
            {
                // columnWidth is one flat list: first one width per fgcMBPFAO column, then one per
                // fgcValues column. With 6 columns in each grid, entries 0 to 5 size fgcMBPFAO and
                // entries 6 to 11 size fgcValues.
                if (columnWidth.Count != 0)
                {
                    for (int c1Cnt = 1; c1Cnt <= fgcMBPFAO.ColumnCollection.Count; c1Cnt++)
                    {
                        fgcMBPFAO.set_ColWidth(c1Cnt - 1, columnWidth[c1Cnt - 1]);
                    }
                    for (int fl2Cnt = 0; fl2Cnt < fgcValues.ColumnCollection.Count; fl2Cnt++)
                    {
                        fgcValues.set_ColWidth(fl2Cnt, columnWidth[fgcMBPFAO.ColumnCollection.Count + fl2Cnt]);
                    }
                }
                // frmSize holds the width at index 0 and the height at index 1.
                if (frmSize.Count != 0)
                {
                    this.Size = new Size(frmSize[0], frmSize[1]);
                }
            }
            isMbpRestre = false;
            // Captions are written after the widths are restored, so a restored layout does not
            // keep its old header text.
            this.SetFlexText();
            // Free merging together with MergeRow on rows 6 to 8 lets equal adjacent cells in
            // those rows join, so a label can span several columns.
            fgcValues.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Free;
            fgcMBPFAO.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Free;
            fgcValues.set_MergeRow(6, true);
            fgcValues.set_MergeRow(7, true);
            fgcValues.set_MergeRow(8, true);

            // The Arabic layout mirrors the column indices so the labels sit on the right. Only
            // the left-to-right branch assigns rngGorL, rngMTM and rngOI.
            if (MdiTrading.Arabic)
            {
                this.rngsector = fgcValues.GetCellRange(6, 5, 6, 4);
                this.rngsubsect = fgcValues.GetCellRange(7, 5, 7, 4);
                this.rngsectVal = fgcValues.GetCellRange(6, 3, 6, 0);
                this.rngsubsectVal = fgcValues.GetCellRange(7, 3, 7, 0);
            }
            else
            {
                this.rngsector = fgcValues.GetCellRange(6, 0, 6, 1);
                this.rngsubsect = fgcValues.GetCellRange(7, 0, 7, 1);
                this.rngsectVal = fgcValues.GetCellRange(6, 2, 6, 5);
                this.rngsubsectVal = fgcValues.GetCellRange(7, 2, 7, 5);
                this.rngGorL = fgcValues.GetCellRange(8, 1, 8, 2);
                this.rngMTM = fgcValues.GetCellRange(8, 4, 8, 5);
                this.rngOI = fgcMBPFAO.GetCellRange(8, 5);
            }

            // When TestSegment is "FO", the sector and subsector labels are left blank; otherwise
            // they take their localized text.
            if (MdiTrading.TestSegment.Equals("FO"))
            {
                rngsector.Data = "";
                rngsubsect.Data = "";
            }
            else
            {
                rngsector.Data = MdiTrading.resources.GetString("Sector");
                rngsubsect.Data = MdiTrading.resources.GetString("Subsector");
            }
            // StyleNew gives each range its own style, so the alignment set here stays with those
            // cells only.
            this.rngsector.StyleNew.TextAlign = TextAlignEnum.LeftCenter;
            this.rngsubsect.StyleNew.TextAlign = TextAlignEnum.LeftCenter;
            this.rngsectVal.StyleNew.TextAlign = TextAlignEnum.LeftCenter;
            this.rngsubsectVal.StyleNew.TextAlign = TextAlignEnum.LeftCenter;
            this.rngGorL.StyleNew.TextAlign = TextAlignEnum.LeftCenter;
            this.rngMTM.StyleNew.TextAlign = TextAlignEnum.LeftCenter;
            // The OI cell is right-aligned, while the label and value ranges above are
            // left-aligned.
            this.rngOI.StyleNew.TextAlign = TextAlignEnum.RightCenter;
        }
    }
}
