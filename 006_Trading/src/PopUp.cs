/*
 * Shows a borderless form with no taskbar entry that holds a 15-row, 4-column grid of quote
 * details for one instrument, or a title plus a label:value list for a position. The constructor
 * sets up row merging and the label ranges, and SetPopup writes the localized labels into the
 * outer columns. SetDataToPopUP or SetDataToPopUPMarketMap then fill the value cells from a market
 * grid, and SetUpdate colors five of those cells by each field's change indicator. When
 * MdiTrading.Arabic is set, the label and value columns are mirrored, and LanguageChange must run
 * after that flag changes. Position mode, once entered, changes how the form hides and how it
 * clears.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;


namespace Trading
{
    /// <summary>
    /// Instances are reused, and every fill method overwrites cells in place. Cells a call skips,
    /// after an early return or rows 13-14 when no symbol is found, keep the previous instrument's
    /// values.
    /// </summary>
    public class PopUp : System.Windows.Forms.Form
    {
        #region "Declarations"

            /// <summary>
            /// The grid is docked to fill the whole form, and all displayed content lives in it.
            /// </summary>
            private C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcWatchPopUp;
            private System.ComponentModel.IContainer components = null;            
            /// <summary>
            /// Two-column ranges for the label cells of rows 10 to 14: columns 0-1 for
            /// left-to-right text and 2-3 for Arabic. SetPopup writes through these fields, so they
            /// must be set before it is called.
            /// </summary>
            C1.Win.C1FlexGrid.CellRange rng10, rng11, rng12, rng13, rng14;
            /// <summary>
            /// Looked up from MdiTrading.CurrentExchanges on each fill call; it supplies the price
            /// format and the CM/FO type. When a later lookup fails, the last one found is kept.
            /// </summary>
            private ExchangeHelper a_ExgHelper;
            /// <summary>
            /// Scratch text and number for the day high and day low cells. An empty cell becomes
            /// 0.0, and non-numeric text makes double.Parse throw.
            /// </summary>
            private string dayHighLow = "";
            private double HighLow = 0.0;
            /// <summary>
            /// Empty until SetDataToPopUPPositionForm sets it to "position", and nothing in this
            /// class resets it. It decides which mouse event hides the form and whether ClearGrid
            /// does anything.
            /// </summary>
            private string formType = "";
        #endregion

        /// <summary>
        /// Releases the designer components before the base form disposes itself. The grid sits in
        /// Controls, so the base form's disposal of child controls covers it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

             base.Dispose(disposing);
        }

        #region Designer

        /// <summary>
        /// Builds a 400x270 borderless grid of 15 rows and 4 columns, with column setup and styles
        /// loaded from the form's resources. It also wires the mouse events that hide the form.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PopUp));
            this.fgcWatchPopUp = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            ((System.ComponentModel.ISupportInitialize)(this.fgcWatchPopUp)).BeginInit();
            this.SuspendLayout();
            // 
            // fgcWatchPopUp
            // 
            this.fgcWatchPopUp.AllowBigSelection = false;
            this.fgcWatchPopUp.AllowSelection = false;
            this.fgcWatchPopUp.AllowUserResizing = C1.Win.C1FlexGrid.Classic.AllowUserResizeSettings.flexResizeNone;
            this.fgcWatchPopUp.BackColor = System.Drawing.Color.MintCream;
            this.fgcWatchPopUp.BackColorAlternate = System.Drawing.Color.Honeydew;
            this.fgcWatchPopUp.BackColorBkg = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
            this.fgcWatchPopUp.BackColorFixed = System.Drawing.Color.Gainsboro;
            this.fgcWatchPopUp.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.XpThemes;
            this.fgcWatchPopUp.Cols = 4;
            this.fgcWatchPopUp.ColumnInfo = resources.GetString("fgcWatchPopUp.ColumnInfo");
            this.fgcWatchPopUp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fgcWatchPopUp.ExplorerBar = C1.Win.C1FlexGrid.Classic.ExplorerBarSettings.flexExSortShow;
            this.fgcWatchPopUp.ExtendLastCol = true;
            this.fgcWatchPopUp.FixedCols = 0;
            this.fgcWatchPopUp.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgcWatchPopUp.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fgcWatchPopUp.ForeColorSel = System.Drawing.SystemColors.ControlText;
            this.fgcWatchPopUp.GridColorFixed = System.Drawing.Color.Black;
            this.fgcWatchPopUp.GridLinesFixed = C1.Win.C1FlexGrid.Classic.GridStyleSettings.flexGridNone;
            this.fgcWatchPopUp.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.fgcWatchPopUp.Location = new System.Drawing.Point(0, 0);
            this.fgcWatchPopUp.Name = "fgcWatchPopUp";
            this.fgcWatchPopUp.NodeClosedPicture = null;
            this.fgcWatchPopUp.NodeOpenPicture = null;
            this.fgcWatchPopUp.OutlineBar = C1.Win.C1FlexGrid.Classic.OutlineBarSettings.flexOutlineBarNone;
            this.fgcWatchPopUp.OutlineCol = -1;
            this.fgcWatchPopUp.Rows = 15;
            this.fgcWatchPopUp.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.fgcWatchPopUp.ShowSort = false;
            this.fgcWatchPopUp.Size = new System.Drawing.Size(400, 270);
            this.fgcWatchPopUp.StyleInfo = resources.GetString("fgcWatchPopUp.StyleInfo");
            this.fgcWatchPopUp.TabIndex = 8;
            this.fgcWatchPopUp.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.None;
            this.fgcWatchPopUp.TreeColor = System.Drawing.Color.DarkGray;
            this.fgcWatchPopUp.WordWrap = true;
            this.fgcWatchPopUp.MouseLeave += new EventHandler(fgcWatchPopUp_MouseLeave);
            this.fgcWatchPopUp.MouseEnter += new EventHandler(fgcWatchPopUp_MouseEnter);
            // 
            // PopUp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 270);
            this.Controls.Add(this.fgcWatchPopUp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "PopUp";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Pop Up";
            this.Load += new System.EventHandler(this.PopUp_Load);
            this.MouseEnter += new System.EventHandler(this.PopUp_MouseEnter);
            ((System.ComponentModel.ISupportInitialize)(this.fgcWatchPopUp)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        
        #region "Constructor"

            // constructor
            /// <summary>
            ///    Constructor
            /// </summary>
            public PopUp()
            {
                // Must run first, because the grid does not exist until InitializeComponent
                // creates it.
                InitializeComponent();

                //Wordwrapping ..
                fgcWatchPopUp.Styles.Normal.WordWrap = true;

                //Merging
                fgcWatchPopUp.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Free;
                // Free merging with row 0 marked lets equal text in adjacent cells of the header
                // row appear as one cell. The symbol header is written to a two-column range so it
                // spans both columns.
                fgcWatchPopUp.set_MergeRow(0, true);

                // Rows 10 to 14 hold long labels and values written into two-column ranges, so
                // they merge the same way.
                fgcWatchPopUp.set_MergeRow(10, true);
                fgcWatchPopUp.set_MergeRow(11, true);
                fgcWatchPopUp.set_MergeRow(12, true);

                fgcWatchPopUp.set_MergeRow(13, true);
                fgcWatchPopUp.set_MergeRow(14, true);
                // The left-to-right label ranges are built before SetPopup, which writes through
                // these fields. LanguageChange rebuilds them for Arabic.
                rng10 = fgcWatchPopUp.GetCellRange(10, 0, 10, 1);
                rng11 = fgcWatchPopUp.GetCellRange(11, 0, 11, 1);
                rng12 = fgcWatchPopUp.GetCellRange(12, 0, 12, 1);
                rng13 = fgcWatchPopUp.GetCellRange(13, 0, 13, 1);
                rng14 = fgcWatchPopUp.GetCellRange(14, 0, 14, 1);

                SetPopup();
            }

        #endregion


        #region LanguageChange
        /// <summary>
        /// Static values for language change.
        /// </summary>
        public void SetPopup()
        {
            // Label columns: English puts the first group of labels (Best Buy Price, Day High and
            // so on) in column 0 and the second group in column 3. Arabic swaps them, so labels
            // stay on the outer edges with the values in columns 1 and 2 between them.
            int first;
            int second;

            if (MdiTrading.Arabic)
            {
                first = 3;
                second = 0;
            }
            else
            {
                first = 0;
                second = 3;
            }


               // These are the labels for rows 1-9; each value goes in the adjacent inner column,
               // which is 1 in English and 2 in Arabic.
               fgcWatchPopUp.set_TextMatrix(1, first, MdiTrading.resources.GetString("Instrument Type"));
               fgcWatchPopUp.set_TextMatrix(2, first, MdiTrading.resources.GetString("Strike"));
               fgcWatchPopUp.set_TextMatrix(3, first, MdiTrading.resources.GetString("Best Buy Price"));
               fgcWatchPopUp.set_TextMatrix(4, first, MdiTrading.resources.GetString("Best Buy Qty"));
               fgcWatchPopUp.set_TextMatrix(5, first, MdiTrading.resources.GetString("Day High"));
               fgcWatchPopUp.set_TextMatrix(6, first, MdiTrading.resources.GetString("Open Price"));
               fgcWatchPopUp.set_TextMatrix(7, first, MdiTrading.resources.GetString("Total Buy Qty"));
               fgcWatchPopUp.set_TextMatrix(8, first, MdiTrading.resources.GetString("Last Trd Price"));
               fgcWatchPopUp.set_TextMatrix(9, first, MdiTrading.resources.GetString("Total Trd Value(Cr)"));
               
               // Rows 10 to 14 take one label spread across a two-column range instead of a single
               // cell.
               rng10.Data = MdiTrading.resources.GetString("Average Price");
               rng11.Data = MdiTrading.resources.GetString("Last Traded Time");
               rng12.Data = MdiTrading.resources.GetString("Previous Closing Price");
               rng13.Data = MdiTrading.resources.GetString("Company Name");
               rng14.Data = MdiTrading.resources.GetString("Sector Name");            

               fgcWatchPopUp.set_TextMatrix(1, second, MdiTrading.resources.GetString("Opt.Type"));
               fgcWatchPopUp.set_TextMatrix(2, second, MdiTrading.resources.GetString("Exp. Date"));
               fgcWatchPopUp.set_TextMatrix(3, second, MdiTrading.resources.GetString("Best Sell Price"));
               fgcWatchPopUp.set_TextMatrix(4, second, MdiTrading.resources.GetString("Best Sell Qty"));
               fgcWatchPopUp.set_TextMatrix(5, second, MdiTrading.resources.GetString("Day Low"));
               fgcWatchPopUp.set_TextMatrix(6, second, MdiTrading.resources.GetString("Close Price"));
               fgcWatchPopUp.set_TextMatrix(7, second, MdiTrading.resources.GetString("Total Sell Qty"));
               fgcWatchPopUp.set_TextMatrix(8, second, MdiTrading.resources.GetString("Last Trd Qty"));
               fgcWatchPopUp.set_TextMatrix(9, second, MdiTrading.resources.GetString("Total Trade Qty"));
                
               // Row 12 stays hidden. The fill methods still write to it, but nothing in this
               // class unhides it.
               fgcWatchPopUp.set_RowHidden(12, true);
              
        }
        /// <summary>
        /// Call this after MdiTrading.Arabic changes: it moves the lower label ranges to the side
        /// that language uses, resets alignment and rewrites every label. It does not clear the
        /// label text left in the previous range.
        /// </summary>
        public void LanguageChange()
        {
            if (MdiTrading.Arabic)
            {
                rng10 = fgcWatchPopUp.GetCellRange(10, 2, 10, 3);
                rng11 = fgcWatchPopUp.GetCellRange(11, 2, 11, 3);
                rng12 = fgcWatchPopUp.GetCellRange(12, 2, 12, 3);
                rng13 = fgcWatchPopUp.GetCellRange(13, 2, 13, 3);
                rng14 = fgcWatchPopUp.GetCellRange(14, 2, 14, 3);
            }
            else
            {
                rng10 = fgcWatchPopUp.GetCellRange(10, 0, 10, 1);
                rng11 = fgcWatchPopUp.GetCellRange(11, 0, 11, 1);
                rng12 = fgcWatchPopUp.GetCellRange(12, 0, 12, 1);
                rng13 = fgcWatchPopUp.GetCellRange(13, 0, 13, 1);
                rng14 = fgcWatchPopUp.GetCellRange(14, 0, 14, 1);
            }

            // Columns 0-1 are right-aligned and 2-3 left-aligned in both languages, which pulls
            // every column's text toward the middle of the grid.
            fgcWatchPopUp.set_ColAlignment(0, C1.Win.C1FlexGrid.Classic.AlignmentSettings.flexAlignRightCenter);
            fgcWatchPopUp.set_ColAlignment(1, C1.Win.C1FlexGrid.Classic.AlignmentSettings.flexAlignRightCenter);
            fgcWatchPopUp.set_ColAlignment(2, C1.Win.C1FlexGrid.Classic.AlignmentSettings.flexAlignLeftCenter);
            fgcWatchPopUp.set_ColAlignment(3, C1.Win.C1FlexGrid.Classic.AlignmentSettings.flexAlignLeftCenter);
            
            // Labels must be rewritten after the ranges move, because SetPopup writes rows 10-14
            // through them.
            SetPopup();
        }
   
        #endregion
        
        /// <summary>
        /// Recolors the value cells of five live fields by their change indicator. The Fid-to-cell
        /// map matches the column keys SetDataToPopUP reads; for example, key "7" fills row 3 and
        /// Fid 7 colors that same cell. Fields without p_ShowIndicator are skipped, and while the
        /// form is hidden nothing changes, so indicators arriving then are lost.
        /// </summary>
        public void SetUpdate(CiRecord a_rec)
        {
            // These are value columns, 1 and 2, swapped for Arabic so they stay next to their
            // labels in columns 0 and 3.
            int first;
            int second;

            if (MdiTrading.Arabic)
            {
                first = 2;
                second = 1;
            }
            else
            {
                first = 1;
                second = 2;
            }


            int Row_ind = a_rec.p_RowIndex;
            CiField resFld;
            System.Collections.Generic.IList<CiField> list = a_rec.GetArrayList().Values;

            for (int fn = 0; fn < list.Count; fn++)
            {
                resFld = list[fn];
                if (resFld.p_ShowIndicator)
                {
 
                    // This check is repeated for each field but does not change during the loop; a
                    // hidden form gets no color changes at all.
                    if (this.Visible)
                    {

                        // Example: in English, Fid 9 with indicator 'D' paints row 3, column 2
                        // (Best Sell Price) red.
                        if (resFld.p_Fid == 6)
                        {
                            fgcWatchPopUp.set_Cell(C1.Win.C1FlexGrid.Classic.CellPropertySettings.flexcpForeColor, 4, first, CellColorChange(resFld.p_Indicator));
                        }
                        if (resFld.p_Fid == 7)
                        {
                            fgcWatchPopUp.set_Cell(C1.Win.C1FlexGrid.Classic.CellPropertySettings.flexcpForeColor, 3, first, CellColorChange(resFld.p_Indicator));
                        }
                        if (resFld.p_Fid == 8)
                        {
                            fgcWatchPopUp.set_Cell(C1.Win.C1FlexGrid.Classic.CellPropertySettings.flexcpForeColor, 4, second, CellColorChange(resFld.p_Indicator));
                        }
                        if (resFld.p_Fid == 9)
                        {
                            fgcWatchPopUp.set_Cell(C1.Win.C1FlexGrid.Classic.CellPropertySettings.flexcpForeColor, 3, second, CellColorChange(resFld.p_Indicator));
                        }
                        if (resFld.p_Fid == 10)
                        {
                            fgcWatchPopUp.set_Cell(C1.Win.C1FlexGrid.Classic.CellPropertySettings.flexcpForeColor, 8, first, CellColorChange(resFld.p_Indicator));
                        }
                    }
                }
            }
        }
        

        /// <summary>
        /// 'U' gives Blue and 'D' gives Red. 'E' and any other character, for example 'X', both
        /// give Orange, so an unknown indicator looks the same as 'E'.
        /// </summary>
        public System.Drawing.Color CellColorChange(char indicator)
        {

            if (indicator.Equals('E'))
            {
                return System.Drawing.Color.Orange;
            }
            else if (indicator.Equals('U'))
            {
                return System.Drawing.Color.Blue;
 
            }
            else if (indicator.Equals('D'))
            {
                return System.Drawing.Color.Red;
            }
            else
            {
                //Default
                return System.Drawing.Color.Orange;
            }

        }
        

        /// <summary>
        /// Fills the quote grid from row n_row of a market-watch grid, finding each source column
        /// by key through ColumnCollection.IndexOf. If the row's exchange is not in
        /// MdiTrading.CurrentExchanges, it returns right after writing the symbol header.
        /// </summary>
        public void SetDataToPopUP(int n_row, C1.Win.C1FlexGrid.Classic.C1FlexGridClassic MarketAll, CiRecord Currentrec)
        {
            C1.Win.C1FlexGrid.CellRange rng;
            int first;
            int second;
            // thrid is the outer value column: 3 in English, 0 in Arabic. Together with second it
            // bounds the value ranges of rows 10-14, and it holds the exchange cell in row 0.
            int thrid;
            if (MdiTrading.Arabic)
            {
                first = 2;
                second = 1;
                thrid = 0;
                // In Arabic the header range covers columns 2-3 and is right-aligned, mirroring
                // columns 0-1 in English.
                rng = fgcWatchPopUp.GetCellRange(0, 2, 0, 3);
                rng.StyleDisplay.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
            }
            else
            {
                first = 1;
                second = 2;
                thrid = 3;
                rng = fgcWatchPopUp.GetCellRange(0, 0, 0, 1);
            }
            string Symbol = MarketAll.get_TextMatrix(n_row, MarketAll.ColumnCollection.IndexOf("symbolMarketAll"));
            // If the resource key is missing, GetString returns null and only the symbol text is
            // shown.
            rng.Data = MdiTrading.resources.GetString("Symbol  : - ") + Symbol;

            string Exg = MarketAll.get_TextMatrix(n_row, MarketAll.ColumnCollection.IndexOf("Exchange"));

            // This guard comes before any formatting, because GetPrecision and SetGetExgType below
            // need a helper.
            if (MdiTrading.CurrentExchanges.ContainsKey(Exg))
            {
                a_ExgHelper = MdiTrading.CurrentExchanges[Exg];
            }
            else
            {
                return;
            }
            // The exchange name goes in the outer cell of row 0, opposite the symbol header.
            fgcWatchPopUp.set_TextMatrix(0, thrid, Exg);
            fgcWatchPopUp.set_TextMatrix(1, first, MarketAll.get_TextMatrix(n_row, MarketAll.ColumnCollection.IndexOf("instType")));
            fgcWatchPopUp.set_TextMatrix(2, first, MarketAll.get_TextMatrix(n_row, MarketAll.ColumnCollection.IndexOf("strike")));
            fgcWatchPopUp.set_TextMatrix(3, first, MarketAll.get_TextMatrix(n_row, MarketAll.ColumnCollection.IndexOf("7")));
            fgcWatchPopUp.set_TextMatrix(4, first, MarketAll.get_TextMatrix(n_row, MarketAll.ColumnCollection.IndexOf("6")));

            // Day high (key "13") and later day low (key "14") are parsed and reformatted with the
            // exchange's precision rather than copied as text. An empty cell shows as 0.0 in that
            // format.
            dayHighLow = MarketAll.get_TextMatrix(n_row, MarketAll.ColumnCollection.IndexOf("13"));
            HighLow = string.IsNullOrEmpty(dayHighLow) ? 0.0 : double.Parse(dayHighLow);
            fgcWatchPopUp.set_TextMatrix(5, first, HighLow.ToString(a_ExgHelper.GetPrecision()));
            fgcWatchPopUp.set_TextMatrix(6, first, MarketAll.get_TextMatrix(n_row, MarketAll.ColumnCollection.IndexOf("15")));
            fgcWatchPopUp.set_TextMatrix(7, first, MarketAll.get_TextMatrix(n_row, MarketAll.ColumnCollection.IndexOf("23")));
            fgcWatchPopUp.set_TextMatrix(8, first, MarketAll.get_TextMatrix(n_row, MarketAll.ColumnCollection.IndexOf("10")));
            fgcWatchPopUp.set_TextMatrix(9, first, MarketAll.get_TextMatrix(n_row, MarketAll.ColumnCollection.IndexOf("19")));

            // Colors the five indicator cells for this record; it only has an effect if the form
            // is already visible.
            SetUpdate(Currentrec);

           // These locals share the field names and hide rng10-rng12, so the value ranges (columns
           // 2-3, or 1-0 in Arabic) never replace the label ranges.
           C1.Win.C1FlexGrid.CellRange rng10 = fgcWatchPopUp.GetCellRange(10, second, 10, thrid);
           C1.Win.C1FlexGrid.CellRange rng11 = fgcWatchPopUp.GetCellRange(11, second, 11, thrid);
           C1.Win.C1FlexGrid.CellRange rng12 = fgcWatchPopUp.GetCellRange(12, second, 12, thrid);
            
            rng10.Data = MarketAll.get_TextMatrix(n_row, MarketAll.ColumnCollection.IndexOf("18"));
            rng11.Data = MarketAll.get_TextMatrix(n_row, MarketAll.ColumnCollection.IndexOf("22"));
            // Row 12 reads key "21", the same source as row 6's second value; SetPopup keeps row
            // 12 hidden.
            rng12.Data = MarketAll.get_TextMatrix(n_row, MarketAll.ColumnCollection.IndexOf("21"));            

            fgcWatchPopUp.set_TextMatrix(1, second, MarketAll.get_TextMatrix(n_row, MarketAll.ColumnCollection.IndexOf("optType")));
            fgcWatchPopUp.set_TextMatrix(2, second, MarketAll.get_TextMatrix(n_row, MarketAll.ColumnCollection.IndexOf("expDate")));
            fgcWatchPopUp.set_TextMatrix(3, second, MarketAll.get_TextMatrix(n_row, MarketAll.ColumnCollection.IndexOf("9")));
            fgcWatchPopUp.set_TextMatrix(4, second, MarketAll.get_TextMatrix(n_row, MarketAll.ColumnCollection.IndexOf("8")));

            dayHighLow = MarketAll.get_TextMatrix(n_row, MarketAll.ColumnCollection.IndexOf("14"));
            HighLow = string.IsNullOrEmpty(dayHighLow) ? 0.0 : double.Parse(dayHighLow);
            fgcWatchPopUp.set_TextMatrix(5, second, HighLow.ToString(a_ExgHelper.GetPrecision()));
            fgcWatchPopUp.set_TextMatrix(6, second, MarketAll.get_TextMatrix(n_row, MarketAll.ColumnCollection.IndexOf("21")));
            fgcWatchPopUp.set_TextMatrix(7, second, MarketAll.get_TextMatrix(n_row, MarketAll.ColumnCollection.IndexOf("24")));
            fgcWatchPopUp.set_TextMatrix(8, second, MarketAll.get_TextMatrix(n_row, MarketAll.ColumnCollection.IndexOf("20")));
            fgcWatchPopUp.set_TextMatrix(9, second, MarketAll.get_TextMatrix(n_row, MarketAll.ColumnCollection.IndexOf("17")));
            
         
            // CM hides rows 1-2 (instrument type, strike, option type, expiry) and drops the form
            // height from 253 to 217 pixels; FO shows them again. Any other type changes neither
            // the rows, the size nor rows 13-14.
            if (a_ExgHelper.SetGetExgType.Equals("CM"))
            {
                fgcWatchPopUp.set_RowHidden(1, true);
                fgcWatchPopUp.set_RowHidden(2, true);
                this.Size = new Size(400, 217);

                // Company and sector rows are filled only when the exchange helper knows the
                // symbol; otherwise rows 13-14 keep their earlier text.
                Symbol symbol = a_ExgHelper.GetSymbol(Symbol);

                if (symbol == null)
                {
                    return;
                }

                string comName = symbol.SymbolFullName.ToString();
                C1.Win.C1FlexGrid.CellRange rngCom = fgcWatchPopUp.GetCellRange(13, second, 13, thrid);
                rngCom.Data = comName;

                string selName = symbol.Sector.ToString();
                C1.Win.C1FlexGrid.CellRange rngSel = fgcWatchPopUp.GetCellRange(14, second, 14, thrid);
                rngSel.Data = selName;

            }
            else if (a_ExgHelper.SetGetExgType.Equals("FO"))
            {

                fgcWatchPopUp.set_RowHidden(1, false);
                fgcWatchPopUp.set_RowHidden(2, false);
                this.Size = new Size(400, 253);

                Symbol symbol = a_ExgHelper.GetSymbol(Symbol);

                if (symbol == null)
                {
                    return;
                }

               string selName = "";
               string comName = symbol.SymbolFullName.ToString();
               C1.Win.C1FlexGrid.CellRange rngCom = fgcWatchPopUp.GetCellRange(13, second, 13, thrid);
               rngCom.Data = comName;

               // A null sector leaves row 14 empty in this branch.
               if (symbol.Sector != null)
                   selName = symbol.Sector.ToString();

               C1.Win.C1FlexGrid.CellRange rngSel = fgcWatchPopUp.GetCellRange(14, second, 14, thrid);
               rngSel.Data = selName;

             }
         }

        /// <summary>
        /// Hides the form when the pointer enters the form itself.
        /// </summary>
        private void PopUp_MouseEnter(object sender, System.EventArgs e)
        {
            this.Hide();
        }

        /// <summary>
        /// In position mode the user can move onto the popup, and it hides when the pointer leaves
        /// the grid.
        /// </summary>
        private void fgcWatchPopUp_MouseLeave(object sender, System.EventArgs e)
        {
            if (formType == "position")
            {
                this.Hide();
            }
        }

        /// <summary>
        /// In every other mode the popup hides the moment the pointer reaches the grid, so it
        /// disappears instead of sitting under the pointer.
        /// </summary>
        private void fgcWatchPopUp_MouseEnter(object sender, System.EventArgs e)
        {
            if (formType != "position")
            {
                this.Hide();
            }
        }
        
        /// <summary>
        /// To set data in PopUp grid for market Map grid
        /// </summary>
        /// <param name="MarketMap"></param>
        /// <param name="Currentrec"></param>
        public void SetDataToPopUPMarketMap(C1.Win.C1FlexGrid.Classic.C1FlexGridClassic MarketMap, CiRecord Currentrec)
        {
            // Uses the same layout as SetDataToPopUP, but the values come from Currentrec and from
            // fixed cells of a market-map grid rather than keyed columns. For example, Best Buy
            // Price is cell (3,0) and Best Sell Price is cell (3,1).
            C1.Win.C1FlexGrid.CellRange rng;
            int first;
            int second;
            int thrid;

            if (MdiTrading.Arabic)
            {
                first = 2;
                second = 1;
                thrid = 0;
                rng = fgcWatchPopUp.GetCellRange(0, 2, 0, 3);
                rng.StyleDisplay.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
            }
            else
            {
                first = 1;
                second = 2;
                thrid = 3;
                rng = fgcWatchPopUp.GetCellRange(0, 0, 0, 1);
            }

            rng.Data = MdiTrading.resources.GetString("Symbol  : - ") + Currentrec.p_strName;


            if (MdiTrading.CurrentExchanges.ContainsKey(Currentrec.p_Exchange))
            {
                a_ExgHelper = MdiTrading.CurrentExchanges[Currentrec.p_Exchange];
            }
            else
            {
                return;
            }

           // SetData takes the record's values as objects, while set_TextMatrix takes strings.
           fgcWatchPopUp.SetData(0, thrid, Currentrec.p_Exchange);
           fgcWatchPopUp.SetData(1, first, Currentrec.p_instType);
           fgcWatchPopUp.SetData(2, first, Currentrec.p_strikePrice);
           fgcWatchPopUp.SetData(3, first, MarketMap.get_TextMatrix(3, 0));
           fgcWatchPopUp.set_TextMatrix(4, first, MarketMap.get_TextMatrix(4, 0));
           
           // Day high comes from (5,0) and day low from (5,1), both parsed and formatted with the
           // exchange precision.
           dayHighLow = MarketMap.get_TextMatrix(5, 0);
           HighLow = string.IsNullOrEmpty(dayHighLow) ? 0.0 : double.Parse(dayHighLow);
           fgcWatchPopUp.set_TextMatrix(5, first, HighLow.ToString(a_ExgHelper.GetPrecision()));
            
           fgcWatchPopUp.set_TextMatrix(6, first, MarketMap.get_TextMatrix(6, 0));
           fgcWatchPopUp.set_TextMatrix(7, first, MarketMap.get_TextMatrix(7, 0));
           // Row 8's first value comes from (1,0) and row 9's first value from (2,1).
           fgcWatchPopUp.SetData(8, first, MarketMap.get_TextMatrix(1, 0));
           fgcWatchPopUp.SetData(9, first, MarketMap.get_TextMatrix(2, 1));
            

            SetUpdate(Currentrec);

            C1.Win.C1FlexGrid.CellRange rng10 = fgcWatchPopUp.GetCellRange(10, second, 10, thrid);
            C1.Win.C1FlexGrid.CellRange rng11 = fgcWatchPopUp.GetCellRange(11, second, 11, thrid);
            C1.Win.C1FlexGrid.CellRange rng12 = fgcWatchPopUp.GetCellRange(12, second, 12, thrid);
          
            // Rows 10-12 come from cells (9,0), (9,1) and (6,1); the last is also the source of
            // row 6's second value.
            rng10.Data = MarketMap.get_TextMatrix(9,0);
            rng11.Data = MarketMap.get_TextMatrix(9,1);
            rng12.Data = MarketMap.get_TextMatrix(6,1);

            fgcWatchPopUp.set_TextMatrix(1, second, Currentrec.p_optType);
            fgcWatchPopUp.set_TextMatrix(2, second, Currentrec.p_expDate);
            fgcWatchPopUp.set_TextMatrix(3, second, MarketMap.get_TextMatrix(3, 1));
            fgcWatchPopUp.set_TextMatrix(4, second, MarketMap.get_TextMatrix(4, 1));
            dayHighLow = MarketMap.get_TextMatrix(5, 1);
            HighLow = string.IsNullOrEmpty(dayHighLow) ? 0.0 : double.Parse(dayHighLow);
            fgcWatchPopUp.set_TextMatrix(5, second, HighLow.ToString(a_ExgHelper.GetPrecision()));
            fgcWatchPopUp.set_TextMatrix(6, second, MarketMap.get_TextMatrix(6, 1));
            fgcWatchPopUp.set_TextMatrix(7, second, MarketMap.get_TextMatrix(7, 1));
            fgcWatchPopUp.set_TextMatrix(8, second, MarketMap.get_TextMatrix(8, 0));
            fgcWatchPopUp.set_TextMatrix(9, second, MarketMap.get_TextMatrix(8, 1));

            // CM/FO handling matches SetDataToPopUP, but the symbol is looked up by
            // Currentrec.p_strName.
            if (a_ExgHelper.SetGetExgType.Equals("CM"))
            {
                fgcWatchPopUp.set_RowHidden(1, true);
                fgcWatchPopUp.set_RowHidden(2, true);
                this.Size = new Size(400, 217);
                Symbol symbol = a_ExgHelper.GetSymbol(Currentrec.p_strName);

                if (symbol == null)
                {
                    return;
                }

                string comName = symbol.SymbolFullName.ToString();
                C1.Win.C1FlexGrid.CellRange rngCom = fgcWatchPopUp.GetCellRange(13, second, 13, thrid);
                rngCom.Data = comName;

                string selName = symbol.Sector.ToString();
                C1.Win.C1FlexGrid.CellRange rngSel = fgcWatchPopUp.GetCellRange(14, second, 14, thrid);
                rngSel.Data = selName;

            }
            else if (a_ExgHelper.SetGetExgType.Equals("FO"))
            {

                fgcWatchPopUp.set_RowHidden(1, false);
                fgcWatchPopUp.set_RowHidden(2, false);
                this.Size = new Size(400, 253);

                Symbol symbol = a_ExgHelper.GetSymbol(Currentrec.p_strName);

                if (symbol == null)
                {
                    return;
                }

                string selName = "";

                string comName = symbol.SymbolFullName.ToString();
                C1.Win.C1FlexGrid.CellRange rngCom = fgcWatchPopUp.GetCellRange(13, second, 13, thrid);
                rngCom.Data = comName;

                if (symbol.Sector != null)
                    selName = symbol.Sector.ToString();

                C1.Win.C1FlexGrid.CellRange rngSel = fgcWatchPopUp.GetCellRange(14, second, 14, thrid);
                rngSel.Data = selName;


            }

        }

        /// <summary>
        /// for Load priority changes
        /// </summary>
        private void PopUp_Load(object sender, System.EventArgs e)
        {
            // Theme colors are stored as text holding a 32-bit ARGB integer; for example,
            // "-16777216" parses to 0xFF000000, which is opaque black. A theme name missing from
            // DicTeamsettings throws KeyNotFoundException.
            if (!string.IsNullOrEmpty(MdiTrading.strThemes))
            {
                fgcWatchPopUp.BackColorAlternate = System.Drawing.Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorAlternate));
                fgcWatchPopUp.BackColorBkg = System.Drawing.Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorBkg));
                fgcWatchPopUp.BackColor = System.Drawing.Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColor));
            }
        }

        /// <summary>
        /// To set data in PopUp grid for position form
        /// </summary>
        /// <param name="MarketMap"></param>
        /// <param name="dataToDisplay"></param>
        public void SetDataToPopUPPositionForm(C1.Win.C1FlexGrid.Classic.C1FlexGridClassic MarketMap, string dataToDisplay)
        {
            // Switches the instance into position mode before ClearGrid, which only clears in that
            // mode. Merging is turned off so equal neighbouring values stay separate.
            formType = "position";
            fgcWatchPopUp.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.None;
            // Expects "title|label:value;label:value". For "Pos|Qty:10;Avg:5.5" the title is
            // "Pos", Rows becomes 3 and the form is (3+1)*16 = 64 pixels high. A missing '|', or
            // an item without ':' (including the empty item a trailing ';' leaves), makes the
            // indexing below throw IndexOutOfRangeException.
            string[] parameters = dataToDisplay.Trim().Split('|');
            string title = parameters[0];
            string data = parameters[1];

            string[] data1 = data.Trim().Split(';');

            // Only columns 0 and 1 are used, so 2-3 are hidden and column 0 is widened inside a
            // 265-pixel form. Nothing in this class unhides them afterwards.
            fgcWatchPopUp.set_ColHidden(2, true);
            fgcWatchPopUp.set_ColHidden(3, true);
            fgcWatchPopUp.ColumnCollection[0].Width = 170;
            fgcWatchPopUp.Rows = data1.Length + 1;
            this.Height = (fgcWatchPopUp.Rows + 1) * 16;
            this.Width = 265;

            // Rows was just resized, so every remaining cell is blanked to remove text left by
            // earlier fills before the new title and pairs are written.
            ClearGrid();

           
            fgcWatchPopUp.SetData(0, 0, title);
            for (int l = 0, m = 1; l < data1.Length; l++, m++)
            {
                // Only the first two pieces are used, so "Time:10:30" shows the label "Time" and
                // the value "10". The pieces are not trimmed, so "Qty: 10" keeps its leading
                // space.
                string[] innerData = data1[l].Trim().Split(':');

                fgcWatchPopUp.SetData(m, 0, innerData[0]);
                fgcWatchPopUp.SetData(m, 1, innerData[1]);
            }

         }

        /// <summary>
        /// Blanks every cell within the current row and column counts, but only in position mode;
        /// in any other mode it does nothing.
        /// </summary>
        public void ClearGrid()
        {
            if (formType == "position")
            {
                for (int x = 0; x < fgcWatchPopUp.Rows; x++)
                {
                    for (int y = 0; y < fgcWatchPopUp.Cols; y++)
                    {
                        fgcWatchPopUp.SetData(x, y, "");
                    }
                }
            }
        }
        
    }
}
