/*
 * Sets up the two market-by-price grids, fgcMBPFAO and fgcValues, and fills the instrument
 * selection combo boxes from the exchange helpers held in MdiTrading.CurrentExchanges.
 * setDefaultFlexGrid sets default widths and restores a saved form size and column widths when
 * isMbpRestre is set. It then resets and reapplies cell fonts and colors, merges the lower rows
 * and labels their ranges. The combo loaders form a cascade: an instrument type change clears the
 * dependent combos and calls LoadSymbol, while LoadDates, LoadStrikePrice and the series loaders
 * each read the selections above them and refill one combo. Every loader looks up the exchange by
 * the selected exchange text and returns without filling anything when it is not found. The shared
 * lists a_SymList, a_DateList and a_strikeList are passed by ref and reused by the first-leg and
 * second-leg loaders.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Drawing;
using C1.Win.C1Chart;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Classic;
using C1.Win.C1Command;

namespace Trading
{
    public partial class SPREADMBPForm : MagicForm
    {
        /// <summary>
        /// Applies the default layout and styling to both grids. The order of steps matters: the
        /// conditional reset blocks clear bold and italic first, and the explicit cell settings
        /// further down reapply bold to chosen cells, so moving those settings above the resets
        /// would let the resets undo them.
        /// </summary>
        public void setDefaultFlexGrid()
        {
            // The default widths are set first so that, when a saved layout is restored below, the
            // restored widths replace them.
            setFAOMBPColWidth();
            setfgcValClWidth();
            SetFlexText();

            // Restored size and column widths are used only when isMbpRestre is set and frmSize
            // has entries; otherwise the form keeps its designed size and the widths from
            // setFAOMBPColWidth and setfgcValClWidth stand.
            if (isMbpRestre && frmSize.Count != 0)
            {
                // frmSize holds the width at index 0 and the height at index 1, so it needs at
                // least two entries once it is non-empty.
                this.Size = new Size(frmSize[0], frmSize[1]);
                // columnWidth is one flat list: one entry per fgcMBPFAO column, followed by one
                // per fgcValues column. For example, with 10 fgcMBPFAO columns and 6 fgcValues
                // columns, indexes 0 to 9 size fgcMBPFAO and 10 to 15 size fgcValues, so the list
                // needs 16 entries or the indexing throws.
                if (columnWidth.Count != 0)
                {
                    // i runs from 1 to the column count and column i - 1 is written, which covers
                    // columns 0 through Count - 1.
                    for (var i = 1; i <= fgcMBPFAO.ColumnCollection.Count; i++)
                    {
                        fgcMBPFAO.set_ColWidth(i - 1, columnWidth[i - 1]);
                    }
                    for (var j = 0; j < fgcValues.ColumnCollection.Count; j++)
                    {
                        Int32 flw = columnWidth[fgcMBPFAO.ColumnCollection.Count + j];
                        fgcValues.set_ColWidth(j, columnWidth[fgcMBPFAO.ColumnCollection.Count + j]);
                    }
                }
            }
            // Cleared here so a later call keeps the form's size unless the flag is set again
            // before it.
            isMbpRestre = false;

            // fcolor holds the 8-point size given to every CellFontSize setting below.
            float fcolor = 8.0F;

            // The italic state of one cell, row 1 of column "0", is taken as the marker for
            // columns "0", "2" and "4"; only when it is italic are those columns set back to
            // upright 8-point text across every row from 1 on.
            bool idx = (bool)fgcValues.get_Cell(CellPropertySettings.CellFontItalic, 1, fgcValues.ColumnCollection.IndexOf("0"));
            if (idx == true)
            {
                for (int i = 1; i < fgcValues.Rows; i++)
                {
                    fgcValues.set_Cell(CellPropertySettings.CellFontItalic, i, fgcValues.ColumnCollection.IndexOf("0"), false);
                    fgcValues.set_Cell(CellPropertySettings.CellFontItalic, i, fgcValues.ColumnCollection.IndexOf("2"), false);
                    fgcValues.set_Cell(CellPropertySettings.CellFontItalic, i, fgcValues.ColumnCollection.IndexOf("4"), false);

                    fgcValues.set_Cell(CellPropertySettings.CellFontSize, i, fgcValues.ColumnCollection.IndexOf("0"), fcolor);

                    fgcValues.set_Cell(CellPropertySettings.CellFontSize, i, fgcValues.ColumnCollection.IndexOf("2"), fcolor);

                    fgcValues.set_Cell(CellPropertySettings.CellFontSize, i, fgcValues.ColumnCollection.IndexOf("4"), fcolor);
                }
            }

            // Columns "0", "2" and "4" are made bold on every row from 1 to the last, whether or
            // not the reset above ran; row 0 is left as it is.
            for (int i = 1; i < fgcValues.Rows; i++)
            {
                fgcValues.set_Cell(CellPropertySettings.CellFontBold, i, fgcValues.ColumnCollection.IndexOf("0"), true);

                fgcValues.set_Cell(CellPropertySettings.CellFontBold, i, fgcValues.ColumnCollection.IndexOf("2"), true);

                fgcValues.set_Cell(CellPropertySettings.CellFontBold, i, fgcValues.ColumnCollection.IndexOf("4"), true);

                fgcValues.set_Cell(CellPropertySettings.CellFontSize, i, fgcValues.ColumnCollection.IndexOf("0"), fcolor);

                fgcValues.set_Cell(CellPropertySettings.CellFontSize, i, fgcValues.ColumnCollection.IndexOf("2"), fcolor);

                fgcValues.set_Cell(CellPropertySettings.CellFontSize, i, fgcValues.ColumnCollection.IndexOf("4"), fcolor);
            }


            idx = false;
            // Row 2 of column "1" is the marker for columns "1", "3" and "5"; if it is bold, those
            // three columns lose bold in every row from 1 on, leaving them plain beside the bold
            // columns set just above.
            idx = (bool)fgcValues.get_Cell(CellPropertySettings.CellFontBold, 2, fgcValues.ColumnCollection.IndexOf("1"));
            if (idx == true)
            {
                for (int i = 1; i < fgcValues.Rows; i++)
                {
                    fgcValues.set_Cell(CellPropertySettings.CellFontBold, i, fgcValues.ColumnCollection.IndexOf("1"), false);
                    fgcValues.set_Cell(CellPropertySettings.CellFontBold, i, fgcValues.ColumnCollection.IndexOf("3"), false);
                    fgcValues.set_Cell(CellPropertySettings.CellFontBold, i, fgcValues.ColumnCollection.IndexOf("5"), false);

                    fgcValues.set_Cell(CellPropertySettings.CellFontSize, i, fgcValues.ColumnCollection.IndexOf("1"), fcolor);

                    fgcValues.set_Cell(CellPropertySettings.CellFontSize, i, fgcValues.ColumnCollection.IndexOf("3"), fcolor);

                    fgcValues.set_Cell(CellPropertySettings.CellFontSize, i, fgcValues.ColumnCollection.IndexOf("5"), fcolor);
                }
            }

            idx = false;
            // A second probe on the same cell clears italic from columns "1", "3" and "5" in the
            // same rows; bold and italic are checked separately because either may be set without
            // the other.
            idx = (bool)fgcValues.get_Cell(CellPropertySettings.CellFontItalic, 2, fgcValues.ColumnCollection.IndexOf("1"));
            if (idx == true)
            {
                for (int i = 1; i < fgcValues.Rows; i++)
                {
                    fgcValues.set_Cell(CellPropertySettings.CellFontItalic, i, fgcValues.ColumnCollection.IndexOf("1"), false);
                    fgcValues.set_Cell(CellPropertySettings.CellFontItalic, i, fgcValues.ColumnCollection.IndexOf("3"), false);
                    fgcValues.set_Cell(CellPropertySettings.CellFontItalic, i, fgcValues.ColumnCollection.IndexOf("5"), false);

                    fgcValues.set_Cell(CellPropertySettings.CellFontSize, i, fgcValues.ColumnCollection.IndexOf("1"), fcolor);

                    fgcValues.set_Cell(CellPropertySettings.CellFontSize, i, fgcValues.ColumnCollection.IndexOf("3"), fcolor);

                    fgcValues.set_Cell(CellPropertySettings.CellFontSize, i, fgcValues.ColumnCollection.IndexOf("5"), fcolor);
                }
            }

            idx = false;
            // Row 2 of column "74" is the marker for fgcMBPFAO. When it is italic, rows 6 and 7 of
            // columns "74" and "9" lose italic, rows 6 to 8 of those columns get the standard
            // size, and the loop then clears italic in the six columns "74", "6", "7", "9", "8"
            // and "75".
            idx = (bool)fgcMBPFAO.get_Cell(CellPropertySettings.CellFontItalic, 2, fgcMBPFAO.ColumnCollection.IndexOf("74"));
            if (idx == true)
            {
                fgcMBPFAO.set_Cell(CellPropertySettings.CellFontItalic, 6, fgcMBPFAO.ColumnCollection.IndexOf("74"), false);
                fgcMBPFAO.set_Cell(CellPropertySettings.CellFontItalic, 6, fgcMBPFAO.ColumnCollection.IndexOf("9"), false);

                fgcMBPFAO.set_Cell(CellPropertySettings.CellFontItalic, 7, fgcMBPFAO.ColumnCollection.IndexOf("74"), false);
                fgcMBPFAO.set_Cell(CellPropertySettings.CellFontItalic, 7, fgcMBPFAO.ColumnCollection.IndexOf("9"), false);

                fgcMBPFAO.set_Cell(CellPropertySettings.CellFontSize, 6, fgcMBPFAO.ColumnCollection.IndexOf("74"), fcolor);
                fgcMBPFAO.set_Cell(CellPropertySettings.CellFontSize, 6, fgcMBPFAO.ColumnCollection.IndexOf("9"), fcolor);

                fgcMBPFAO.set_Cell(CellPropertySettings.CellFontSize, 7, fgcMBPFAO.ColumnCollection.IndexOf("74"), fcolor);
                fgcMBPFAO.set_Cell(CellPropertySettings.CellFontSize, 7, fgcMBPFAO.ColumnCollection.IndexOf("9"), fcolor);

                fgcMBPFAO.set_Cell(CellPropertySettings.CellFontSize, 8, fgcMBPFAO.ColumnCollection.IndexOf("74"), fcolor);
                fgcMBPFAO.set_Cell(CellPropertySettings.CellFontSize, 8, fgcMBPFAO.ColumnCollection.IndexOf("9"), fcolor);

                // The loop stops before the last two rows: with 9 rows, i runs from 1 to 6, and
                // rows 7 and 8 get only the explicit cell settings. The bold reset and the color
                // loop below use the same bound.
                for (int i = 1; i < fgcMBPFAO.Rows - 2; i++)
                {
                    fgcMBPFAO.set_Cell(CellPropertySettings.CellFontItalic, i, fgcMBPFAO.ColumnCollection.IndexOf("74"), false);
                    fgcMBPFAO.set_Cell(CellPropertySettings.CellFontItalic, i, fgcMBPFAO.ColumnCollection.IndexOf("6"), false);
                    fgcMBPFAO.set_Cell(CellPropertySettings.CellFontItalic, i, fgcMBPFAO.ColumnCollection.IndexOf("7"), false);
                    fgcMBPFAO.set_Cell(CellPropertySettings.CellFontItalic, i, fgcMBPFAO.ColumnCollection.IndexOf("9"), false);
                    fgcMBPFAO.set_Cell(CellPropertySettings.CellFontItalic, i, fgcMBPFAO.ColumnCollection.IndexOf("8"), false);
                    fgcMBPFAO.set_Cell(CellPropertySettings.CellFontItalic, i, fgcMBPFAO.ColumnCollection.IndexOf("75"), false);

                    fgcMBPFAO.set_Cell(CellPropertySettings.CellFontSize, i, fgcMBPFAO.ColumnCollection.IndexOf("74"), fcolor);
                    fgcMBPFAO.set_Cell(CellPropertySettings.CellFontSize, i, fgcMBPFAO.ColumnCollection.IndexOf("6"), fcolor);
                    fgcMBPFAO.set_Cell(CellPropertySettings.CellFontSize, i, fgcMBPFAO.ColumnCollection.IndexOf("7"), fcolor);
                    fgcMBPFAO.set_Cell(CellPropertySettings.CellFontSize, i, fgcMBPFAO.ColumnCollection.IndexOf("9"), fcolor);
                    fgcMBPFAO.set_Cell(CellPropertySettings.CellFontSize, i, fgcMBPFAO.ColumnCollection.IndexOf("8"), fcolor);
                    fgcMBPFAO.set_Cell(CellPropertySettings.CellFontSize, i, fgcMBPFAO.ColumnCollection.IndexOf("75"), fcolor);
                }
            }

            idx = false;
            // Same marker cell, checked for bold: when set, bold is cleared from the same six
            // columns over the same rows.
            idx = (bool)fgcMBPFAO.get_Cell(CellPropertySettings.CellFontBold, 2, fgcMBPFAO.ColumnCollection.IndexOf("74"));
            if (idx == true)
            {
                for (int i = 1; i < fgcMBPFAO.Rows - 2; i++)
                {
                    fgcMBPFAO.set_Cell(CellPropertySettings.CellFontBold, i, fgcMBPFAO.ColumnCollection.IndexOf("74"), false);
                    fgcMBPFAO.set_Cell(CellPropertySettings.CellFontBold, i, fgcMBPFAO.ColumnCollection.IndexOf("6"), false);
                    fgcMBPFAO.set_Cell(CellPropertySettings.CellFontBold, i, fgcMBPFAO.ColumnCollection.IndexOf("7"), false);
                    fgcMBPFAO.set_Cell(CellPropertySettings.CellFontBold, i, fgcMBPFAO.ColumnCollection.IndexOf("9"), false);
                    fgcMBPFAO.set_Cell(CellPropertySettings.CellFontBold, i, fgcMBPFAO.ColumnCollection.IndexOf("8"), false);
                    fgcMBPFAO.set_Cell(CellPropertySettings.CellFontBold, i, fgcMBPFAO.ColumnCollection.IndexOf("75"), false);

                    fgcMBPFAO.set_Cell(CellPropertySettings.CellFontSize, i, fgcMBPFAO.ColumnCollection.IndexOf("74"), fcolor);
                    fgcMBPFAO.set_Cell(CellPropertySettings.CellFontSize, i, fgcMBPFAO.ColumnCollection.IndexOf("6"), fcolor);
                    fgcMBPFAO.set_Cell(CellPropertySettings.CellFontSize, i, fgcMBPFAO.ColumnCollection.IndexOf("7"), fcolor);
                    fgcMBPFAO.set_Cell(CellPropertySettings.CellFontSize, i, fgcMBPFAO.ColumnCollection.IndexOf("9"), fcolor);
                    fgcMBPFAO.set_Cell(CellPropertySettings.CellFontSize, i, fgcMBPFAO.ColumnCollection.IndexOf("8"), fcolor);
                    fgcMBPFAO.set_Cell(CellPropertySettings.CellFontSize, i, fgcMBPFAO.ColumnCollection.IndexOf("75"), fcolor);
                }
            }

            // These explicit settings come after every reset so nothing above undoes them: row 8
            // of fgcValues is bold in column "3" and not in "4", and rows 6 and 7 of fgcMBPFAO get
            // bold in the listed columns whatever the probes found.
            fgcValues.set_Cell(CellPropertySettings.CellFontBold, 8, fgcValues.ColumnCollection.IndexOf("3"), true);
            fgcValues.set_Cell(CellPropertySettings.CellFontBold, 8, fgcValues.ColumnCollection.IndexOf("4"), false);

            fgcMBPFAO.set_Cell(CellPropertySettings.CellFontBold, 7, fgcMBPFAO.ColumnCollection.IndexOf("6"), true);
            fgcMBPFAO.set_Cell(CellPropertySettings.CellFontBold, 7, fgcMBPFAO.ColumnCollection.IndexOf("7"), true);
            fgcMBPFAO.set_Cell(CellPropertySettings.CellFontBold, 7, fgcMBPFAO.ColumnCollection.IndexOf("8"), true);

            fgcMBPFAO.set_Cell(CellPropertySettings.CellFontBold, 6, fgcMBPFAO.ColumnCollection.IndexOf("74"), true);
            fgcMBPFAO.set_Cell(CellPropertySettings.CellFontBold, 6, fgcMBPFAO.ColumnCollection.IndexOf("9"), true);

            fgcMBPFAO.set_Cell(CellPropertySettings.CellFontBold, 7, fgcMBPFAO.ColumnCollection.IndexOf("74"), true);
            fgcMBPFAO.set_Cell(CellPropertySettings.CellFontBold, 7, fgcMBPFAO.ColumnCollection.IndexOf("9"), true);
            fgcMBPFAO.set_Cell(CellPropertySettings.CellFontBold, 7, fgcMBPFAO.ColumnCollection.IndexOf("75"), true);

            fgcMBPFAO.set_Cell(CellPropertySettings.CellFontSize, 6, fgcMBPFAO.ColumnCollection.IndexOf("74"), fcolor);
            fgcMBPFAO.set_Cell(CellPropertySettings.CellFontSize, 6, fgcMBPFAO.ColumnCollection.IndexOf("9"), fcolor);

            fgcMBPFAO.set_Cell(CellPropertySettings.CellFontSize, 7, fgcMBPFAO.ColumnCollection.IndexOf("74"), fcolor);
            fgcMBPFAO.set_Cell(CellPropertySettings.CellFontSize, 7, fgcMBPFAO.ColumnCollection.IndexOf("9"), fcolor);

            fgcMBPFAO.set_Cell(CellPropertySettings.CellFontSize, 8, fgcMBPFAO.ColumnCollection.IndexOf("74"), fcolor);
            fgcMBPFAO.set_Cell(CellPropertySettings.CellFontSize, 8, fgcMBPFAO.ColumnCollection.IndexOf("9"), fcolor);

            fgcMBPFAO.set_Cell(CellPropertySettings.CellFontSize, 7, fgcMBPFAO.ColumnCollection.IndexOf("6"), fcolor);
            fgcMBPFAO.set_Cell(CellPropertySettings.CellFontSize, 7, fgcMBPFAO.ColumnCollection.IndexOf("7"), fcolor);
            fgcMBPFAO.set_Cell(CellPropertySettings.CellFontSize, 7, fgcMBPFAO.ColumnCollection.IndexOf("8"), fcolor);
            fgcMBPFAO.set_Cell(CellPropertySettings.CellFontSize, 7, fgcMBPFAO.ColumnCollection.IndexOf("75"), fcolor);
            fgcMBPFAO.set_Cell(CellPropertySettings.CellFontSize, 8, fgcMBPFAO.ColumnCollection.IndexOf("75"), fcolor);

            // Free merging together with MergeRow on rows 6 to 8 lets adjacent cells in those rows
            // with equal content be drawn as one cell, which is how the label and value ranges
            // below span several columns.
            fgcValues.AllowMerging = AllowMergingEnum.Free;
            fgcMBPFAO.AllowMerging = AllowMergingEnum.Free;

            fgcValues.set_MergeRow(6, true);
            fgcValues.set_MergeRow(7, true);
            fgcValues.set_MergeRow(8, true);

            // Under the Arabic setting the label ranges sit at columns 4 to 5 and the values at 0
            // to 3, mirroring the other layout, where labels take columns 0 to 1 and values 2 to
            // 5. GetCellRange takes row, column, row, column; rngGorL, rngMTM and rngOI are
            // assigned only in the non-Arabic branch.
            if (MdiTrading.Arabic == true)
            {
                rngsector = fgcValues.GetCellRange(6, 5, 6, 4);
                rngsubsect = fgcValues.GetCellRange(7, 5, 7, 4);
                rngsectVal = fgcValues.GetCellRange(6, 3, 6, 0);
                rngsubsectVal = fgcValues.GetCellRange(7, 3, 7, 0);
            }
            else
            {
                rngsector = fgcValues.GetCellRange(6, 0, 6, 1);
                rngsubsect = fgcValues.GetCellRange(7, 0, 7, 1);
                rngsectVal = fgcValues.GetCellRange(6, 2, 6, 5);
                rngsubsectVal = fgcValues.GetCellRange(7, 2, 7, 5);
                rngGorL = fgcValues.GetCellRange(8, 1, 8, 2);
                rngMTM = fgcValues.GetCellRange(8, 4, 8, 5);
                // rngOI is a single cell, row 8 column 5, taken from fgcMBPFAO rather than
                // fgcValues.
                rngOI = fgcMBPFAO.GetCellRange(8, 5);
            }
            // For the "FO" test segment the sector and subsector labels are blanked; any other
            // segment shows the localized texts from the resources.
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
            // Alignment is set through StyleNew on each range; rngOI alone is right-aligned.
            rngsector.StyleNew.TextAlign = TextAlignEnum.LeftCenter;
            rngsubsect.StyleNew.TextAlign = TextAlignEnum.LeftCenter;
            rngsectVal.StyleNew.TextAlign = TextAlignEnum.LeftCenter;
            rngsubsectVal.StyleNew.TextAlign = TextAlignEnum.LeftCenter;
            rngGorL.StyleNew.TextAlign = TextAlignEnum.LeftCenter;
            rngMTM.StyleNew.TextAlign = TextAlignEnum.LeftCenter;            
            rngOI.StyleNew.TextAlign = TextAlignEnum.RightCenter;

            // Across the same rows as the resets, columns "74", "6" and "7" are drawn in blue and
            // columns "9", "8" and "75" in red.
            for (var i = 1; i < fgcMBPFAO.Rows - 2; i++)
            {
                fgcMBPFAO.set_Cell(CellPropertySettings.CellForeColor, i, fgcMBPFAO.ColumnCollection.IndexOf("74"), System.Drawing.Color.Blue);
                fgcMBPFAO.set_Cell(CellPropertySettings.CellForeColor, i, fgcMBPFAO.ColumnCollection.IndexOf("6"), System.Drawing.Color.Blue);
                fgcMBPFAO.set_Cell(CellPropertySettings.CellForeColor, i, fgcMBPFAO.ColumnCollection.IndexOf("7"), System.Drawing.Color.Blue);
                fgcMBPFAO.set_Cell(CellPropertySettings.CellForeColor, i, fgcMBPFAO.ColumnCollection.IndexOf("9"), System.Drawing.Color.Red);
                fgcMBPFAO.set_Cell(CellPropertySettings.CellForeColor, i, fgcMBPFAO.ColumnCollection.IndexOf("8"), System.Drawing.Color.Red);
                fgcMBPFAO.set_Cell(CellPropertySettings.CellForeColor, i, fgcMBPFAO.ColumnCollection.IndexOf("75"), System.Drawing.Color.Red);
            }
        }

        /// <summary>
        /// Refills cmbNseSymbol with the symbols the selected exchange's helper provides and
        /// selects the first. Nothing changes when no exchange is selected or the exchange is not
        /// in CurrentExchanges. SelectedIndex is set to 0 without a count check, so the helper must
        /// add at least one item.
        /// </summary>
        public void LoadNSESymbol()
        {
            ExchangeHelper objExchange = null;
            if (cmbExchange.SelectedItem != null)
            {
                string exchange = cmbExchange.SelectedItem.ToString();
                if (MdiTrading.CurrentExchanges.ContainsKey(exchange))
                {
                    objExchange = MdiTrading.CurrentExchanges[exchange];
                }
                else
                {
                    return;
                }

                cmbNseSymbol.Items.Clear();
                objExchange.SetAllSymbols(ref cmbNseSymbol);
                cmbNseSymbol.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// Same steps as LoadNSESymbol, filling cmbBseSymbol from the helper of the exchange
        /// selected in cmbExchange.
        /// </summary>
        public void LoadBSESybol()
        {
            ExchangeHelper objExchange = null;
            if (cmbExchange.SelectedItem != null)
            {
                string exchange = cmbExchange.SelectedItem.ToString();
                if (MdiTrading.CurrentExchanges.ContainsKey(exchange))
                {
                    objExchange = MdiTrading.CurrentExchanges[exchange];
                }
                else
                {
                    return;
                }

                cmbBseSymbol.Items.Clear();
                objExchange.SetAllSymbols(ref cmbBseSymbol);
                cmbBseSymbol.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// Same steps again, filling cmbTadawulsymbol.
        /// </summary>
        public void LoadTADAWULSybol()
        {
            ExchangeHelper objExchange = null;
            if (cmbExchange.SelectedItem != null)
            {
                string exchange = cmbExchange.SelectedItem.ToString();
                if (MdiTrading.CurrentExchanges.ContainsKey(exchange))
                {
                    objExchange = MdiTrading.CurrentExchanges[exchange];
                }
                else
                {
                    return;
                }

                cmbTadawulsymbol.Items.Clear();
                objExchange.SetAllSymbols(ref cmbTadawulsymbol);
                cmbTadawulsymbol.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// Fills cmbSeries for the symbol selected in cmbSymbol; GetSeriesCombo receives cmbSeries
        /// by ref and does the filling. Unlike the symbol loaders it does not check for a
        /// selection, so cmbExchange and cmbSymbol must both have a selected item before it is
        /// called.
        /// </summary>
        private void LoadSeries()
        {
            ExchangeHelper objExchange = null;
            string exchange = cmbExchange.SelectedItem.ToString();
            string symbol = cmbSymbol.SelectedItem.ToString();
            if (MdiTrading.CurrentExchanges.ContainsKey(exchange))
            {
                objExchange = MdiTrading.CurrentExchanges[exchange];
            }
            else
            {
                return;
            }
            objExchange.GetSeriesCombo(ref cmbSeries, symbol);
        }

        /// <summary>
        /// Same as LoadSeries but takes the symbol from cmbBseSymbol. All four series loaders write
        /// into the one cmbSeries, so whichever runs last decides its contents.
        /// </summary>
        private void LoadBseSeries()
        {
            ExchangeHelper objExchange = null;
            string exchange = cmbExchange.SelectedItem.ToString();
            string symbol = cmbBseSymbol.SelectedItem.ToString();
            if (MdiTrading.CurrentExchanges.ContainsKey(exchange))
            {
                objExchange = MdiTrading.CurrentExchanges[exchange];
            }
            else
            {
                return;
            }
            objExchange.GetSeriesCombo(ref cmbSeries, symbol);
        }
        /// <summary>
        /// Same as LoadSeries with the symbol taken from cmbNseSymbol.
        /// </summary>
        private void LoadNseSeries()
        {
            ExchangeHelper objExchange = null;
            string exchange = cmbExchange.SelectedItem.ToString();
            string symbol = cmbNseSymbol.SelectedItem.ToString();
            if (MdiTrading.CurrentExchanges.ContainsKey(exchange))
            {
                objExchange = MdiTrading.CurrentExchanges[exchange];
            }
            else
            {
                return;
            }
            objExchange.GetSeriesCombo(ref cmbSeries, symbol);
        }
        /// <summary>
        /// Same as LoadSeries with the symbol taken from cmbTadawulsymbol.
        /// </summary>
        private void LoadTadawulSeries()
        {
            ExchangeHelper objExchange = null;
            string exchange = cmbExchange.SelectedItem.ToString();
            string symbol = cmbTadawulsymbol.SelectedItem.ToString();
            if (MdiTrading.CurrentExchanges.ContainsKey(exchange))
            {
                objExchange = MdiTrading.CurrentExchanges[exchange];
            }
            else
            {
                return;
            }
            objExchange.GetSeriesCombo(ref cmbSeries, symbol);
        }

        /// <summary>
        /// Refills the second leg's symbol list from cmbExchange2 and cmbInstType2. cmbSymbol2,
        /// cmbDate2 and cmbStrike2 are cleared before any check, so stale dates and strikes are
        /// dropped even when no instrument type is selected.
        /// </summary>
        public void LoadSymbolforleg2()
        {
            cmbSymbol2.Items.Clear();
            cmbSymbol2.Text = "";

            cmbDate2.Items.Clear();
            cmbStrike2.Items.Clear();
                        
            if (cmbInstType2.SelectedItem != null)
            {
                ExchangeHelper objExchange = null;
                string exchange = cmbExchange2.SelectedItem.ToString();
                if (MdiTrading.CurrentExchanges.ContainsKey(exchange))
                {
                    objExchange = MdiTrading.CurrentExchanges[exchange];
                }
                else
                {
                    return;
                }

                // a_SymList is a shared field filled by ref; LoadSymbol reuses it, so its contents
                // come from whichever loader ran last.
                objExchange.GetSymbolList(cmbInstType2.SelectedItem.ToString(), ref a_SymList);

                foreach (string symval in a_SymList)
                {
                    cmbSymbol2.Items.Add(symval);
                }
                // The first symbol is selected only when at least one was added; otherwise the
                // combo stays empty with no selection.
                if (cmbSymbol2.Items.Count > 0)
                {
                    cmbSymbol2.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// First-leg counterpart of LoadSymbolforleg2: clears cmbSymbol, cmbDate and cmbStrike,
        /// then fills cmbSymbol for the exchange in cmbExchange and the type in cmbInstType.
        /// cmbExchange is read without a null check, so it must have a selection.
        /// </summary>
        public void LoadSymbol()
        {
            cmbSymbol.Items.Clear();
            cmbSymbol.Text = "";

            cmbDate.Items.Clear();
            cmbStrike.Items.Clear();
            
            if (cmbInstType.SelectedItem != null)
            {
                ExchangeHelper objExchange = null;
                string exchange = cmbExchange.SelectedItem.ToString();
                if (MdiTrading.CurrentExchanges.ContainsKey(exchange))
                {
                    objExchange = MdiTrading.CurrentExchanges[exchange];
                }
                else
                {
                    return;
                }

                objExchange.GetSymbolList(cmbInstType.SelectedItem.ToString(), ref a_SymList);
                
                foreach (string symval in a_SymList)
                {
                    cmbSymbol.Items.Add(symval);
                }
                if (cmbSymbol.Items.Count > 0)
                {
                    cmbSymbol.SelectedIndex = 0;
                }
            }
        }
        /// <summary>
        /// Fills cmbDate2 with the dates for the symbol and instrument type chosen in the first-leg
        /// combos, cmbSymbol and cmbInstType. The guard covers only those two, so cmbExchange must
        /// also have a selection.
        /// </summary>
        public void LoadDatesforleg2()
        {
            cmbDate2.Items.Clear();
            
            ExchangeHelper objExchange = null;

            if (cmbInstType.SelectedItem != null && cmbSymbol.SelectedItem != null)
            {
                string exchange = cmbExchange.SelectedItem.ToString();
                string _symbol = cmbDate.SelectedItem.ToString();

                if (MdiTrading.CurrentExchanges.ContainsKey(exchange))
                {
                    objExchange = MdiTrading.CurrentExchanges[exchange];
                }
                else
                {
                    return;
                }
                // When the exchange is not in CurrentExchanges, the method returns early, as the
                // symbol loaders do. The same holds in LoadDates.
                objExchange.GetDates(cmbSymbol.SelectedItem.ToString(), cmbInstType.SelectedItem.ToString(), ref a_DateList);

                // a_DateList is shared with LoadDates and holds the helper's result for this call.
                foreach (string datevl in a_DateList)
                {
                    cmbDate2.Items.Add(datevl);
                }
                if (cmbDate2.Items.Count > 0)
                {
                    cmbDate2.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Fills cmbDate for the selected first-leg symbol and instrument type, selecting the first
        /// date when any exist. The list is cleared first, so with no symbol or instrument type
        /// selected it ends empty.
        /// </summary>
        public void LoadDates()
        {
            cmbDate.Items.Clear();

            ExchangeHelper objExchange = null;

            if (cmbInstType.SelectedItem != null && cmbSymbol.SelectedItem != null)
            {
                string exchange = cmbExchange.SelectedItem.ToString();

                if (MdiTrading.CurrentExchanges.ContainsKey(exchange))
                {
                    objExchange = MdiTrading.CurrentExchanges[exchange];
                }
                else
                {
                    return;
                }
                objExchange.GetDates(cmbSymbol.SelectedItem.ToString(), cmbInstType.SelectedItem.ToString(), ref a_DateList);

                foreach (string datevl in a_DateList)
                {
                    cmbDate.Items.Add(datevl);
                }
                if (cmbDate.Items.Count > 0)
                {
                    cmbDate.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Fills cmbStrike for the chosen symbol, instrument type and expiry date. The combo is
        /// enabled and cleared before the checks, so it ends enabled and empty when any of the
        /// three is missing, when the date item equals the empty string, or when the exchange is
        /// unknown.
        /// </summary>
        public void LoadStrikePrice()
        {
            cmbStrike.Enabled = true;

            string exchange;
            ExchangeHelper objExchange = null;
            List<string> flags = new List<string>();

            cmbStrike.Items.Clear();
            if (cmbInstType.SelectedItem != null && cmbSymbol.SelectedItem != null && cmbDate.SelectedItem != null && !cmbDate.SelectedItem.Equals(""))
            {
                flags.Clear();
                exchange = cmbExchange.SelectedItem.ToString();
                if (MdiTrading.CurrentExchanges.ContainsKey(exchange))
                {
                    objExchange = MdiTrading.CurrentExchanges[exchange];
                }

                else
                {
                    return;
                }

                // GetStrikes fills the shared a_strikeList by ref, and its entries are copied into
                // the combo in the order returned.
                objExchange.GetStrikes(cmbSymbol.SelectedItem.ToString(), cmbInstType.SelectedItem.ToString(), cmbDate.SelectedItem.ToString(), ref a_strikeList);
                foreach (string stkval in a_strikeList)
                {
                    cmbStrike.Items.Add(stkval);
                }
                if (cmbStrike.Items.Count > 0)
                {
                    cmbStrike.SelectedIndex = 0;
                }
            }

        }
        /// <summary>
        /// Handles a committed instrument type choice. The dependent combos are cleared and
        /// re-enabled, then narrowed by the type's prefix: a type starting with "OPT" gets the
        /// option types CE, PE, CA and PA; one starting with "FUT" disables option type and strike;
        /// any other type disables date, strike and option type. LoadSymbol then refills the
        /// symbols.
        /// </summary>
        private void cmbInstType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            
            if (cmbInstType.SelectedItem != null)
            {
                this.cmbSymbol.SelectedIndex = -1;
                this.cmbSymbol.Items.Clear();

                this.cmbDate.SelectedIndex = -1;
                this.cmbDate.Items.Clear();

                this.cmbStrike.SelectedIndex = -1;
                this.cmbStrike.Items.Clear();

                this.cmbOptType.SelectedIndex = -1;
                this.cmbOptType.Items.Clear();

                cmbOptType.Enabled = true;
                cmbStrike.Enabled = true;
                cmbDate.Enabled = true;

                // For example, a type such as "OPTSTK" keeps date, strike and option type enabled,
                // while "FUTSTK" keeps only the date enabled.
                if (cmbInstType.SelectedItem.ToString().StartsWith("OPT"))
                {
                    cmbStrike.Enabled = true;
                    cmbOptType.Enabled = true;
                    
                    this.cmbOptType.SelectedIndex = -1;
                    this.cmbOptType.Items.Clear();

                    this.cmbOptType.Items.Add("CE");
                    this.cmbOptType.Items.Add("PE");
                    this.cmbOptType.Items.Add("CA");
                    this.cmbOptType.Items.Add("PA");
                }

                else if (cmbInstType.SelectedItem.ToString().StartsWith("FUT"))
                {
                    cmbOptType.Enabled = false;
                    cmbStrike.Enabled = false;
                }

                else
                {
                    cmbDate.Enabled = false;
                    cmbStrike.Enabled = false;
                    cmbOptType.Enabled = false;
                }

                if (cmbInstType.SelectedItem != null)
                {
                    LoadSymbol();
                    // Reset after LoadSymbol so no option type is preselected for the new
                    // instrument type.
                    cmbOptType.SelectedIndex = -1;
                }

                // ResetFAOMBPContent runs only once b_AfterLoad is set and the new type differs
                // from m_record.p_instType, so choosing the type already recorded skips it.
                if (b_AfterLoad && m_record.p_instType != cmbInstType.SelectedItem.ToString())
                {
                    ResetFAOMBPContent();
                }
                
            }
        }
    }
}
