/*
 * Fills and edits a market watch grid (fgcMarketAll) and its context menu. AddSelectedSymbols and
 * mnuAddRow both register a CiRecord in m_arDispRecords under the next integer key, insert a grid
 * row, write that key into the "Key" column, call SetRowIdx and keep a RecordUpdater in
 * m_arUpdate; the Key column is what ReloadLastSavedRecords later uses to map rows back to
 * records. Blank separator columns are named Sep1, Sep2 and so on and are tracked through
 * m_WidthDict and BlankColumnCount, which ResetToPrev_Click relies on to remove them before
 * reloading the saved layout and symbols. IsChanged is set by mnuAddRow and column drags, and it
 * gates the reset. The context menu hides items flagged "F" in MdiTrading.DicTagName once per
 * form, then hides separators left with no enabled item before them, while the remaining handlers
 * save settings, apply default colours, export to Excel and open spread or field chooser forms.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Resources;
using System.Windows.Forms;
using System.Linq;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Classic;
using C1.Win.C1Command;

namespace Trading
{
    /// <summary>
    /// Form for Buy/Watch functionality
    /// </summary>
    public partial class Watch : MagicForm
    {
        /// <summary>
        /// Add Selected symbols into overview symbols
        /// </summary>
        /// <param name="a_Symbol">SelectedSymbol Object</param>
        /// <param name="ReserachMessage">ReserachMessage of doubleclick symbol</param>
        /// <param name="BuyOrSell">BuyorSell of doubleclick symbol</param>
        /// <param name="ValidUpto">ValidUpto of doubleclick symbol</param>
        /// <param name="Trend">Trend of doubleclick symbol</param>
        public void AddSelectedSymbols(SelectedSymbol a_Symbol, string ReserachMessage, string BuyOrSell, string ValidUpto, string Trend)
        {
            // Adds a symbol to the grid, or refreshes it if it is already shown. The exchange must
            // be present in both the current and the full exchange tables, and the record must
            // still have a non-empty scrip code after GetRIC; otherwise the method returns without
            // touching the grid. If a record with the same RIC is already shown, only its research
            // message, buy/sell text and trend change. Otherwise a new row is added, filled from
            // the symbol, its FIDs and the exchange's data row, and subscribed.
            string strScripCode = "";
            string strvalidupto = ValidUpto;
            // This flag is raised before any validation, so even a call that returns early marks
            // the application as changed.
            MdiTrading.changed = true;
            var soundData = Trading.Properties.Resources.sound;
            // a_ExgHelper and a_ExgHelperAll are not declared in this method, so these lookups
            // also change which helpers the rest of the form sees.
            if (MdiTrading.CurrentExchanges.ContainsKey(a_Symbol.strExchange))
                a_ExgHelper = MdiTrading.CurrentExchanges[a_Symbol.strExchange];
            else return;
            if (MdiTrading.AllExchanges.ContainsKey(a_Symbol.strExchange))
                a_ExgHelperAll = MdiTrading.AllExchanges[a_Symbol.strExchange];
            else return;
            CiRecord m_arRecords;
            // The record takes its identity fields straight from the selected symbol. p_RIC is not
            // set here; GetRIC fills it below, and the duplicate check depends on it.
            CiRecord m_arRecord = new CiRecord(a_Symbol.strSymbol);
            m_arRecord.p_Exchange = a_Symbol.strExchange;
            m_arRecord.p_instType = a_Symbol.strInstType;
            m_arRecord.p_expDate = a_Symbol.strExpDate;
            m_arRecord.p_strikePrice = a_Symbol.strStrike;
            m_arRecord.p_optType = a_Symbol.strOptType;
            m_arRecord.p_strSeries = a_Symbol.strSeries;
            m_arRecord.p_strScripcode = a_Symbol.strVenuScripCode;
            m_arRecord.p_researchMsg = ReserachMessage;
            m_arRecord.p_buySell = BuyOrSell;
            // A null or empty ValidUpto leaves p_ValidUpto at the CiRecord default rather than
            // overwriting it.
            if (!string.IsNullOrEmpty(strvalidupto))
            {
                m_arRecord.p_ValidUpto = ValidUpto;
            }
            m_arRecord.p_TrendImage = Trend;

            // This scrip code is looked up separately from the record's own p_strScripcode. It is
            // only used to decide whether comments are shown for the symbol.
            strScripCode = a_ExgHelper.GetScripCode(a_Symbol);
            a_ExgHelper.GetRIC(ref m_arRecord, "FD");
            // GetRIC receives the record by ref. If the record's scrip code is empty afterwards,
            // the call ends with nothing added.
            if (m_arRecord.p_strScripcode.Equals(""))
                return;

            bool IsShow = false;
            IsShow = ExchangeHelper.ShowComment(m_arRecord.p_Exchange, strScripCode);
            m_arRecord.p_SetComments = IsShow;

            bool blnDupFound = false;
            for (int I = 1; I <= m_arDispRecords.Count; I++)
            {
                m_arRecords = m_arDispRecords[I];
                if (m_arRecords.p_RIC == m_arRecord.p_RIC)
                {
                    blnDupFound = true;
                    // In heatmap mode the grid is not focused, but its cells are still updated.
                    if (!heatmap)
                        this.fgcMarketAll.Focus();

                    // For an existing row, only the research message, buy/sell text and trend are
                    // refreshed. The row's other cells and its subscription are left as they are.
                    fgcMarketAll.set_TextMatrix(m_arRecords.p_RowIndex, fgcMarketAll.ColumnCollection.IndexOf("ResearchMsg"), ReserachMessage);
                    m_arRecords.p_researchMsg = ReserachMessage;
                    fgcMarketAll.set_TextMatrix(m_arRecords.p_RowIndex, fgcMarketAll.ColumnCollection.IndexOf("BuyorSell"), BuyOrSell);
                    m_arRecords.p_buySell = BuyOrSell;
                    // setTrendImage ignores trend names it does not recognise. An unknown or empty
                    // Trend therefore leaves the old cell text and image in place, while
                    // p_TrendImage still takes the new value.
                    setTrendImage(m_arRecords.p_RowIndex, Trend);
                    m_arRecords.p_TrendImage = Trend;
                    break;
                }
            }
            if (!blnDupFound)
            {
                // A new record is added under key Count + 1, and p_Key is then set to the new
                // Count, which is the same number. With three records shown, the new one becomes
                // key 4.
                m_arDispRecords.Add(m_arDispRecords.Count + 1, m_arRecord);
                // The futures-and-options columns are shown the first time an FO symbol is added,
                // unless the workspace has m_bCustomMF set. b_FaoColumnsView keeps later FO
                // symbols from showing them again.
                if (a_ExgHelper.SetGetExgType.Equals("FO") && !b_FaoColumnsView && !pWrkSpc.m_bCustomMF)
                {
                    ShowFAOColumns(a_ExgHelper.SetGetExgName);
                    b_FaoColumnsView = true;
                }
                m_arRecord.p_Key = m_arDispRecords.Count;
                int IRow = 1;
                // When there is a current row and at least one data row, IRow equals Rows, one
                // past the last row, so the symbol is appended. For example, a grid with a header
                // and four symbols has Rows 5, and the new row goes to index 5. Otherwise IRow
                // falls back to the record count.
                if (fgcMarketAll.Row > 0 && fgcMarketAll.Rows > 1)
                    IRow = fgcMarketAll.Rows;
                else
                    IRow = m_arDispRecords.Count;

                m_arRecord.p_RowIndex = IRow;
                // FIDs are loaded from MdiTrading.WatchFid before the display format is set and
                // before GetArrayList runs; its values are written into the grid further down.
                m_arRecord.LoadFIDs(MdiTrading.WatchFid);

                string strSymbol = m_arRecord.p_strName;
                Symbol symbol = a_ExgHelper.GetSymbol(strSymbol);
                int num = 0;
                string strLocator = symbol.DecimalLocator.ToString();
                for (int i = 0; i < strLocator.Length - 1; i++)
                {
                    if (strLocator[1].ToString() == "0")
                        num++;
                }

                // num is handed to setVenueDisplayFormat, which SetFieldDisplayFormat then applies
                // to the record's fields.
                m_arRecord.setVenueDisplayFormat = num;
                m_arRecord.SetFieldDisplayFormat();
                string strScripType = CommonModule.GetScripType(a_ExgHelper.GetScripType(m_arRecord.p_strScripcode));
                SortedList<int, CiField> AllFids = m_arRecord.GetArrayList();
                int intIndex;
                // AddItem inserts an empty row at IRow before any cell is written, so every
                // set_TextMatrix call below targets the new row.
                fgcMarketAll.AddItem("", IRow);
                fgcMarketAll.set_TextMatrix(IRow, fgcMarketAll.ColumnCollection.IndexOf("symbolMarketAll"), m_arRecord.p_strName);
                fgcMarketAll.set_TextMatrix(IRow, fgcMarketAll.ColumnCollection.IndexOf("Series"), m_arRecord.p_strSeries);
                // The Key cell ties the grid row back to m_arDispRecords. ReloadLastSavedRecords
                // reads it to rebuild the record list in on-screen order.
                fgcMarketAll.set_TextMatrix(IRow, fgcMarketAll.ColumnCollection.IndexOf("Key"), m_arRecord.p_Key.ToString());
                fgcMarketAll.set_TextMatrix(IRow, fgcMarketAll.ColumnCollection.IndexOf("RIC"), m_arRecord.p_RIC);
                fgcMarketAll.set_TextMatrix(IRow, fgcMarketAll.ColumnCollection.IndexOf("Exchange"), m_arRecord.p_Exchange.ToString());
                fgcMarketAll.set_TextMatrix(IRow, fgcMarketAll.ColumnCollection.IndexOf("instType"), m_arRecord.p_instType);
                fgcMarketAll.set_TextMatrix(IRow, fgcMarketAll.ColumnCollection.IndexOf("ScripType"), strScripType);

                // An empty expiry date is written as null rather than as an empty string.
                if (m_arRecord.p_expDate == "")
                {
                    fgcMarketAll.set_TextMatrix(IRow, fgcMarketAll.ColumnCollection.IndexOf("expDate"), (string)null);
                }
                else
                {
                    fgcMarketAll.set_TextMatrix(IRow, fgcMarketAll.ColumnCollection.IndexOf("expDate"), m_arRecord.p_expDate);
                }
                fgcMarketAll.set_TextMatrix(IRow, fgcMarketAll.ColumnCollection.IndexOf("strike"), m_arRecord.p_strikePrice);
                fgcMarketAll.set_TextMatrix(IRow, fgcMarketAll.ColumnCollection.IndexOf("optType"), m_arRecord.p_optType);
                // The corporate and alert columns get images that setCorpIcon and
                // SetIconAlertResearchDesk choose from the record.
                fgcMarketAll.SetCellImage(IRow, fgcMarketAll.ColumnCollection.IndexOf("corporate"), setCorpIcon(m_arRecord));

                fgcMarketAll.SetCellImage(IRow, fgcMarketAll.ColumnCollection.IndexOf("Alert"), SetIconAlertResearchDesk(m_arRecord));

                fgcMarketAll.set_TextMatrix(IRow, fgcMarketAll.ColumnCollection.IndexOf("Pivot"), m_arRecord.p_Pivot);

                // Margin and approximate span margin are shown only when present, formatted to two
                // decimals; a stored "12.5" is shown as "12.50".
                if (!string.IsNullOrEmpty(m_arRecord.p_Margin))
                {
                    fgcMarketAll.set_TextMatrix(IRow, fgcMarketAll.ColumnCollection.IndexOf("Margin"), Convert.ToDouble(m_arRecord.p_Margin).ToString("0.00"));
                }

                if (!string.IsNullOrEmpty(m_arRecord.p_AppSpan))
                {
                    fgcMarketAll.set_TextMatrix(IRow, fgcMarketAll.ColumnCollection.IndexOf("AprxSpanMargin"), Convert.ToDouble(m_arRecord.p_AppSpan).ToString("0.00"));
                }

                fgcMarketAll.set_TextMatrix(IRow, fgcMarketAll.ColumnCollection.IndexOf("ResearchMsg"), ReserachMessage);
                fgcMarketAll.set_TextMatrix(IRow, fgcMarketAll.ColumnCollection.IndexOf("BuyorSell"), BuyOrSell);

                // The trend cell is left untouched when no trend is supplied.
                if (!string.IsNullOrEmpty(Trend))
                {
                    setTrendImage(IRow, Trend);

                }

                // The symbol cell takes the exchange colour when one is configured; it is stored
                // as a string holding a signed ARGB integer. For a series listed by
                // GetTradetoTradeSeries, the Series cell takes the trade-to-trade colour. When the
                // OverrideExchangeColor setting reads TRUE in any case, the symbol cell takes that
                // colour as well, replacing the exchange colour set just above.
                if (a_ExgHelperAll != null)
                {
                    if (!string.IsNullOrEmpty(a_ExgHelperAll.SetExchangeColor))
                    {
                        fgcMarketAll.set_Cell(CellPropertySettings.flexcpForeColor, IRow, fgcMarketAll.ColumnCollection.IndexOf("symbolMarketAll"), IRow, fgcMarketAll.ColumnCollection.IndexOf("symbolMarketAll"), Color.FromArgb(Int32.Parse(a_ExgHelper.SetExchangeColor)));
                    }
                    if (!string.IsNullOrEmpty(m_arRecord.p_strSeries))
                    {
                        // TrdTTrd is not declared in this method, so each new symbol that has a
                        // series refreshes it from the exchange helper.
                        TrdTTrd = a_ExgHelper.GetTradetoTradeSeries();
                        if (TrdTTrd != null)
                        {
                            if (TrdTTrd.Contains(m_arRecord.p_strSeries) && !string.IsNullOrEmpty(a_ExgHelperAll.SetTradetoTradeColor))
                            {
                                fgcMarketAll.set_Cell(CellPropertySettings.flexcpForeColor, IRow, fgcMarketAll.ColumnCollection.IndexOf("Series"), IRow, fgcMarketAll.ColumnCollection.IndexOf("Series"), Color.FromArgb(Int32.Parse(a_ExgHelper.SetTradetoTradeColor)));

                                if (MdiTrading.m_ConnSettingsReader.OverrideExchangeColor.ToUpper().Equals("TRUE"))
                                {
                                    fgcMarketAll.set_Cell(CellPropertySettings.flexcpForeColor, IRow, fgcMarketAll.ColumnCollection.IndexOf("symbolMarketAll"), IRow, fgcMarketAll.ColumnCollection.IndexOf("symbolMarketAll"), Color.FromArgb(Int32.Parse(a_ExgHelper.SetTradetoTradeColor)));
                                }

                            }
                        }
                    }
                }
                if (a_ExgHelper != null)
                {

                    DataRow dtrEachRow = a_ExgHelper.GetEachRow(m_arRecord.p_strScripcode);


                    // Which descriptive columns are filled depends on strCountry. Outside INDIA
                    // only SymbolNameARB is written. In INDIA, SecurityName, Amccode, Nav, Navdate
                    // and CATEGORYCODE are written, with Nav going into the column named "92" and
                    // Navdate into the column named "37". A missing data row skips all of these.
                    if (!MdiTrading.m_ConnSettingsReader.strCountry.Equals("INDIA"))
                    {
                        if (dtrEachRow != null)
                        {
                            fgcMarketAll.set_TextMatrix(IRow, fgcMarketAll.ColumnCollection.IndexOf("SymbolNameARB"), CommonModule.GetVal(dtrEachRow, "SymbolNameARB", dtrEachRow.Table).ToString());
                        }
                    }
                    else //country is india
                    {
                        if (dtrEachRow != null)
                        {
                            fgcMarketAll.set_TextMatrix(IRow, fgcMarketAll.ColumnCollection.IndexOf("CompanyName"), CommonModule.GetVal(dtrEachRow, "SecurityName", dtrEachRow.Table).ToString());
                            fgcMarketAll.set_TextMatrix(IRow, fgcMarketAll.ColumnCollection.IndexOf("Amccode"), CommonModule.GetVal(dtrEachRow, "Amccode", dtrEachRow.Table).ToString());
                            fgcMarketAll.set_TextMatrix(IRow, fgcMarketAll.ColumnCollection.IndexOf("92"), CommonModule.GetVal(dtrEachRow, "Nav", dtrEachRow.Table).ToString());
                            fgcMarketAll.set_TextMatrix(IRow, fgcMarketAll.ColumnCollection.IndexOf("37"), CommonModule.GetVal(dtrEachRow, "Navdate", dtrEachRow.Table).ToString());
                            fgcMarketAll.set_TextMatrix(IRow, fgcMarketAll.ColumnCollection.IndexOf("CategoryCode"), CommonModule.GetVal(dtrEachRow, "CATEGORYCODE", dtrEachRow.Table).ToString());
                        }
                    }

                    // SecurityName and ISIN are written for every country, so in the INDIA case
                    // CompanyName is set twice with the same value.
                    if (dtrEachRow != null)
                    {
                        fgcMarketAll.set_TextMatrix(IRow, fgcMarketAll.ColumnCollection.IndexOf("CompanyName"), CommonModule.GetVal(dtrEachRow, "SecurityName", dtrEachRow.Table).ToString());
                        fgcMarketAll.set_TextMatrix(IRow, fgcMarketAll.ColumnCollection.IndexOf("ISIN"), CommonModule.GetVal(dtrEachRow, "ISIN", dtrEachRow.Table).ToString());
                    }


                }

                // Each FID whose number matches a column name is copied into that column. IndexOf
                // returns -1 for a missing column, and the intIndex > 0 test also skips column 0,
                // so neither of those cells is ever written from FIDs.
                foreach (int t_Key in AllFids.Keys)
                {
                    intIndex = fgcMarketAll.ColumnCollection.IndexOf(t_Key.ToString());
                    if (intIndex < fgcMarketAll.Cols && intIndex > 0)
                        fgcMarketAll.SetData(IRow, intIndex, AllFids[t_Key].p_Data);
                }
                // The order is fixed: rows are re-indexed and the record is linked to this form,
                // then the RecordUpdater is created, subscribed and kept in m_arUpdate. Unlike
                // mnuAddRow, this path calls Subscribe.
                SetRowIdx();
                m_arRecord.SetDisplayForm(this);
                RecordUpdater m_arUpd = new RecordUpdater();
                m_arUpd.SetDisplayRecord(ref m_arRecord);
                m_arUpd.Subscribe();
                m_arUpdate.Add(m_arUpd);
                this.fgcMarketAll.Focus();
                fgcMarketAll.Select(IRow, 0);
                // createheatmap receives the record only after its grid row exists and is
                // selected.
                createheatmap(m_arRecord);
            }
        }

        /// <summary>
        /// Method to set trend column image
        /// </summary>
        /// <param name="rowindex">int</param>
        /// <param name="Trend">string</param>
        private void setTrendImage(int rowindex, string Trend)
        {
            // Only "Pearl", "Swing" and "Long Term" are recognised, matched exactly including
            // case. Each one writes its name as the cell text and its image into the Trend cell.
            // Any other value, including null, falls to default and leaves the grid unchanged.
            // ImageAlign is set on the whole Trend column, not just this row.
            Image ImgTrendCol;
            switch (Trend)
            {
                case "Pearl":
                    ImgTrendCol = Trading.Properties.Resources.Pearl_portfolio_;
                    fgcMarketAll.set_TextMatrix(rowindex, fgcMarketAll.ColumnCollection.IndexOf("Trend"), "Pearl");
                    fgcMarketAll.ColumnCollection["Trend"].ImageAlign = ImageAlignEnum.LeftCenter;
                    fgcMarketAll.SetCellImage(rowindex, fgcMarketAll.ColumnCollection.IndexOf("Trend"), ImgTrendCol);
                    break;
                case "Swing":
                    ImgTrendCol = Trading.Properties.Resources.swing_portfolio_;
                    fgcMarketAll.set_TextMatrix(rowindex, fgcMarketAll.ColumnCollection.IndexOf("Trend"), "Swing");
                    fgcMarketAll.ColumnCollection["Trend"].ImageAlign = ImageAlignEnum.LeftCenter;
                    fgcMarketAll.SetCellImage(rowindex, fgcMarketAll.ColumnCollection.IndexOf("Trend"), ImgTrendCol);
                    break;
                case "Long Term":
                    ImgTrendCol = Trading.Properties.Resources.long_term;
                    fgcMarketAll.set_TextMatrix(rowindex, fgcMarketAll.ColumnCollection.IndexOf("Trend"), "Long Term");
                    fgcMarketAll.ColumnCollection["Trend"].ImageAlign = ImageAlignEnum.LeftCenter;
                    fgcMarketAll.SetCellImage(rowindex, fgcMarketAll.ColumnCollection.IndexOf("Trend"), ImgTrendCol);
                    break;
                default:
                    ImgTrendCol = null;
                    break;
            }
        }

        /// <summary>
        /// Method to Save Watch Properties
        /// </summary>       
        private void saveformpropertytoolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // A new SaveAndRestore3 is created on each click, and the form's current properties
            // are passed to formPropertiesSave.
            SaveAndRestore3 saveAndRestore = new SaveAndRestore3();
            saveAndRestore.formPropertiesSave(this);
        }

        private void fgcMarketAll_MouseMove(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Add Row to Watch
        /// </summary>

        private void mnuAddRow_Click(object sender, EventArgs e)
        {
            // Inserts an empty placeholder row marked p_AddBlankRow. The Max_Rows limit is checked
            // against m_arDispRecords, so placeholder rows count toward it. At the limit, a
            // warning built from resource strings is shown and nothing is added.
            MdiTrading.changed = true;
            int IRow;
            CiRecord m_arRecord = new CiRecord("");
            m_arRecord.p_AddBlankRow = true;
            if (m_arDispRecords.Count >= Max_Rows)
            {
                MessageBox.Show(MdiTrading.resources.GetString("message20") + " " + Max_Rows + " " + MdiTrading.resources.GetString("rows are allowed"), MdiTrading.resources.GetString("message33"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                return;
            }

            // The key is Count + 1, the same scheme AddSelectedSymbols uses, so keys stay
            // contiguous.
            m_arDispRecords.Add(m_arDispRecords.Count + 1, m_arRecord);
            m_arRecord.p_Key = m_arDispRecords.Count;

            // AddSelectedSymbols appends, but this blank row goes directly below the current row.
            // With row 2 selected it becomes row 3, and the rows below move down one.
            if (fgcMarketAll.Row > 0 && fgcMarketAll.Rows > 1)
                IRow = fgcMarketAll.Row + 1;
            else
                IRow = m_arDispRecords.Count;

            m_arRecord.p_RowIndex = IRow;
            fgcMarketAll.AddItem("", IRow);
            fgcMarketAll.set_TextMatrix(IRow, fgcMarketAll.ColumnCollection.IndexOf("Key"), m_arRecord.p_Key.ToString());
            SetRowIdx();
            m_arRecord.SetDisplayForm(this);
            // An updater is created and stored for the blank record, but Subscribe is not called
            // for it.
            RecordUpdater m_arUpd = new RecordUpdater();
            m_arUpd.SetDisplayRecord(ref m_arRecord);
            m_arUpdate.Add(m_arUpd);
            this.fgcMarketAll.Focus();
            fgcMarketAll.Select(IRow, 0);
            // Setting IsChanged lets the reset buttons act.
            IsChanged = true;

        }

        /// <summary>
        /// Method to Add / remove Blank Column
        /// </summary>
        private void mnuBlankColumn_Click(object sender, EventArgs e)
        {
            // The new separator goes right after the selected column. ColSel is mapped to its
            // collection index and incremented, then the column that was added at the end is moved
            // there.
            int InSeqeunceIndex = fgcMarketAll.ColumnCollection.IndexOf(fgcMarketAll.ColumnCollection[fgcMarketAll.ColSel].Name);
            InSeqeunceIndex++;
            MdiTrading.changed = true;
            int cnt = fgcMarketAll.Cols;
            // The Sep number is derived from the column count. With 56 columns, blankCount is 56 −
            // 54 + 1 = 3 and the column is named Sep3. The name must not already be a key in
            // m_WidthDict, because m_WidthDict.Add is used to store it.
            int blankCount = cnt - 54;
            
            blankCount = blankCount + 1;
            C1.Win.C1FlexGrid.Column SepColumn = this.fgcMarketAll.ColumnCollection.Add();
            SepColumn.Name = ("Sep" + (blankCount));
            SepColumn.AllowEditing = false;
            SepColumn.AllowSorting = false;
            SepColumn.Width = 35;

            SepColumn.Caption = "Sep" + (blankCount);
            int PrevFldIndex = fgcMarketAll.ColumnCollection.IndexOf("Sep" + (blankCount));
            fgcMarketAll.ColumnCollection.Move(PrevFldIndex, InSeqeunceIndex);

            if (SepColumn.Width == -1)
            {
                m_WidthDict.Add(SepColumn.Name, 90);
            }
            else
            {
                m_WidthDict.Add(SepColumn.Name, SepColumn.Width);
            }
            // BlankColumnCount sets the upper bound of the Sep1 to SepN names that
            // ResetToPrev_Click tries to remove.
            BlankColumnCount++;

            // The header text colour is set to the fixed-row background, so the Sep caption blends
            // into the header.
            this.fgcMarketAll.set_Cell(CellPropertySettings.flexcpForeColor, 0, fgcMarketAll.ColumnCollection.IndexOf(SepColumn.Name), fgcMarketAll.BackColorFixed);
        }

        public void AddBlankColumn(int count)
        {
            // Adds count separators named Sep1 to Sep<count> at the end of the grid and records
            // their widths. A width of -1, the grid's default, is stored as 90. Names start at 1
            // every time and are added with m_WidthDict.Add, so this expects no Sep entries to be
            // recorded yet. BlankColumnCount grows by count.
            for (int i = 1; i <= count; i++)
            {
                C1.Win.C1FlexGrid.Column ColSeparator = this.fgcMarketAll.ColumnCollection.Add();
                ColSeparator.Name = ("Sep" + (i));
                ColSeparator.AllowEditing = false;
                ColSeparator.AllowSorting = false;
                ColSeparator.Caption = "Sep" + (i);

                if (ColSeparator.Width == -1)
                {
                    m_WidthDict.Add(ColSeparator.Name, 90);
                }
                else
                {
                    m_WidthDict.Add(ColSeparator.Name, ColSeparator.Width);
                }
                BlankColumnCount++;
            }
        }
        
        /// <summary>
        /// Method to remove Width Dict Item
        /// </summary>
        /// <param name="str">string</param>
        public void RemoveWidthDict(string str)
        {
            m_WidthDict.Remove(str);
        }

        /// <summary>
        /// Method to Reset Watch Records To Previous Saved Records
        /// </summary>
        private void ResetToPrev_Click(object sender, EventArgs e)
        {
            // Nothing happens unless IsChanged is set and the user answers Yes. The order matters:
            // subscriptions stop first and field contents are cleared. Then the Sep columns are
            // removed, widths and column layout are rebuilt from saved settings, and records,
            // updaters and data rows are dropped. Only then are the saved symbols loaded and
            // subscribed again.
            if (IsChanged && MessageBox.Show("Do you want to reset to the last saved watch?", "Reset Watch", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions) == DialogResult.Yes)
            {
                this.StopSubscribe();

                foreach (CiRecord objRecord in m_arDispRecords.Values)
                {
                    objRecord.ResetAllCiFieldContents();
                }

                // Sep columns are removed by name, from Sep1 to Sep<BlankColumnCount>. A name
                // whose index is below 0 is skipped.
                for (int i = 1; i <= BlankColumnCount; i++)
                {
                    string strColName = "Sep" + i;
                    int idxSep = fgcMarketAll.get_ColIndex(strColName);
                    if (idxSep >= 0)
                    {
                        fgcMarketAll.ColumnCollection.Remove(strColName);
                    }
                }
                // m_WidthDict is cleared and refilled by widthDict before the saved column details
                // and widths are applied.
                m_WidthDict.Clear();
                widthDict();
                LoadColumnDetails(this.Columns);
                RestoreWidth(this.WidthDict);
                
                m_arDispRecords.Clear();
                m_arUpdate.Clear();
                // Setting Rows to 1 keeps only the header row.
                fgcMarketAll.Rows = 1;

                LoadSymbolsToWatch();
                // With b_InitialLoad set, ReloadLastSavedRecords returns the rows now on screen
                // instead of m_lstSavedCiRecords.
                b_InitialLoad = true;


                InitialSubscribe();
                IsChanged = false;

            }
        }

        /// <summary>
        /// To reload last saved ci records
        /// </summary>
        public List<CiRecord> ReloadLastSavedRecords()
        {
            // Walks data rows 1 to Rows − 1 in display order and maps each Key cell to its record,
            // so the list follows the current row order. Rows whose key is not in m_arDispRecords
            // are skipped. If b_InitialLoad is false, the built list is discarded and
            // m_lstSavedCiRecords is returned instead. Either way IsChanged is cleared.
            List<CiRecord> lstCiRecord = new List<CiRecord>();
            for (int IRow = 1; IRow <= fgcMarketAll.Rows - 1; IRow++)
            {
                int intKey = Convert.ToInt32(fgcMarketAll.get_TextMatrix(IRow, fgcMarketAll.ColumnCollection.IndexOf("Key")));
                CiRecord objCiRecord = null;
                if (m_arDispRecords.ContainsKey(intKey))
                {
                    objCiRecord = m_arDispRecords[intKey];
                    lstCiRecord.Add(objCiRecord);
                }
            }
            if (!b_InitialLoad)
                lstCiRecord = m_lstSavedCiRecords;
            IsChanged = false;
            return lstCiRecord;

        }

        public Dictionary<string, bool> ReloadLastSavedColums()
        {
            // Maps every column name, including column 0 and the Sep columns, to its visibility.
            // Dictionary.Add throws if two columns share a name.
            Dictionary<string, bool> colVisibleDict = new Dictionary<string, bool>();
            for (int iCol = 0; iCol <= fgcMarketAll.Cols - 1; iCol++)
            {
                colVisibleDict.Add(fgcMarketAll.ColumnCollection[iCol].Name, fgcMarketAll.ColumnCollection[iCol].Visible);
            }
            return colVisibleDict;
        }

        public Dictionary<string, int> ReloadLastSavedColumsWidth()
        {
            // Uses the same walk as ReloadLastSavedColums but records widths. A column at the
            // grid's default width yields -1.
            Dictionary<string, int> colWidthDict = new Dictionary<string, int>();
            for (int iCol = 0; iCol <= fgcMarketAll.Cols - 1; iCol++)
            {
                colWidthDict.Add(fgcMarketAll.ColumnCollection[iCol].Name, Convert.ToInt32(fgcMarketAll.ColumnCollection[iCol].Width));
            }
            return colWidthDict;
        }

        /// <summary>
        /// To build the company info sub menu
        /// </summary>
        public void CreateMenu(ToolStripMenuItem CompanyInfoMenu)
        {

            // The submenu is rebuilt from scratch on each call, so repeated calls do not stack
            // items. Each MdiTrading.MICompanyInfo entry becomes one item, with the key as name
            // and text and the value in Tag. All items are handled by contextMnuCompanyInfo_Click.
            CompanyInfoMenu.DropDownItems.Clear();
            ToolStripMenuItem submenu;

            foreach (KeyValuePair<string, string> item in MdiTrading.MICompanyInfo)
            {
                submenu = new ToolStripMenuItem();
                submenu.Name = item.Key;
                submenu.Text = item.Key;
                submenu.Tag = item.Value;
                submenu.Click += new EventHandler(contextMnuCompanyInfo_Click);
                CompanyInfoMenu.DropDownItems.Add(submenu);
            }
        }
        /// <summary>
        /// Method to show Spread Form
        /// </summary>
        private void mnuSpread_Click(object sender, EventArgs e)
        {
            ExchangeHelper a_ExgHelper;
            string strExg;
            // Acts only when there is an active row whose exchange is in
            // MdiTrading.CurrentExchanges. The spread form opens only for exchanges of type FO;
            // otherwise the click does nothing.
            CiRecord m_arRecord = this.GetActiveRow();
            if (m_arRecord != null)
            {
                strExg = m_arRecord.p_Exchange;
                if (MdiTrading.CurrentExchanges.ContainsKey(strExg))
                    a_ExgHelper = MdiTrading.CurrentExchanges[strExg];
                else return;

                if (a_ExgHelper.SetGetExgType.Equals("FO"))
                {
                    frmMain.spread(m_arRecord);
                }

            }

        }

        private void mnuFieldchooserFOsymbol_Click(object sender, EventArgs e)
        {
            // The new SaveAndRestore3 is kept in the saveandrestre field. It is passed along with
            // the FO-symbol width dictionary, which the field chooser receives by ref.
            saveandrestre = new SaveAndRestore3();
            AddRemoveCols fieldChooser = new AddRemoveCols();
            fieldChooser.AddColumnToList(this, ref fgcMarketAll, ref m_WidthDictFoSymbol, saveandrestre);
        }
       
        
        private void mnuSaveColumnSettings_Click(object sender, EventArgs e)
        {
            // The workspace name is passed only for a cascade-style workspace. Otherwise, or when
            // there is no workspace, an empty name is used. A null detail grid is always passed,
            // and the file is closed right after saving.
            string strworkSpaceName = "";
            C1FlexGridClassic CiDetailFlexGrid = null;
            saveandrestre = new SaveAndRestore3();
            if (pWrkSpc != null)
            {
                if (pWrkSpc.m_wrkSpcStyle.ToString() == "STYLE_CASCADE")
                {
                    strworkSpaceName = pWrkSpc.m_wrkSpcName;
                }
            }
            saveandrestre.Save(this, fgcMarketAll, CiDetailFlexGrid, false, strworkSpaceName);
            saveandrestre.CloseFile();
        }

        private void btnResetToPrev_Click(object sender, EventArgs e)
        {
            // ResetToPrev_Click checks IsChanged again and still asks for confirmation.
            if (IsChanged)
            {
                ResetToPrev_Click(sender, e);
            }
        }

        private void fgcMarketAll_AfterDragColumn(object sender, DragRowColEventArgs e)
        {
            // Moving a column counts as an unsaved change, so a reset becomes possible.
            IsChanged = true;

        }

        /// <summary>
        /// To Hide ContextMenus
        /// </summary>
        public void HideContextMenus()
        {
            // Hides and disables each menu whose caption appears at index 0 of a
            // MdiTrading.DicTagName value with "F" at index 1. Any exception, such as one from a
            // value list shorter than two items, is swallowed and ends processing of the remaining
            // entries.
            try
            {
                foreach (KeyValuePair<ToolStripMenuItem, List<string>> dictdetails in MdiTrading.DicTagName)
                {
                    if (dictdetails.Value[0] == "Buy" && dictdetails.Value[1] == "F")
                    {
                        mnuBuy.Visible = false;
                        mnuBuy.Enabled = false;
                    }
                    if (dictdetails.Value[0] == "Sell" && dictdetails.Value[1] == "F")
                    {
                        mnuSell.Visible = false;
                        mnuSell.Enabled = false;
                    }
                    else if (dictdetails.Value[0] == "Save All Workspace" && dictdetails.Value[1] == "F")
                    {
                        contxtSaveAllWsp.Visible = false;
                        contxtSaveAllWsp.Enabled = false;
                    }
                    else if (dictdetails.Value[0] == "Order Status" && dictdetails.Value[1] == "F")
                    {
                        mnuOrderStatus.Visible = false;
                        mnuOrderStatus.Enabled = false;
                    }
                    else if (dictdetails.Value[0] == "Trade Summary" && dictdetails.Value[1] == "F")
                    {
                        mnuTradeSummary.Visible = false;
                        mnuTradeSummary.Enabled = false;
                    }
                    else if (dictdetails.Value[0] == "Portfolio" && dictdetails.Value[1] == "F")
                    {
                        mnuPortfolio.Visible = false;
                        mnuPortfolio.Enabled = false;
                    }
                    else if (dictdetails.Value[0] == "Graph" && dictdetails.Value[1] == "F")
                    {
                        contextmnuGraph.Visible = false;
                        contextmnuGraph.Enabled = false;
                    }
                    else if (dictdetails.Value[0] == "Advanced Graph" && dictdetails.Value[1] == "F")
                    {
                        mnuAdvancedGraph.Visible = false;
                        mnuAdvancedGraph.Enabled = false;
                    }
                    else if (dictdetails.Value[0] == "Symbol View" && dictdetails.Value[1] == "F")
                    {
                        mnuSetSymbol.Visible = false;
                        mnuSetSymbol.Enabled = false;
                    }
                    else if (dictdetails.Value[0] == "Market Intelligence" && dictdetails.Value[1] == "F")
                    {
                        mnuMarketIntelligence.Visible = false;
                        mnuMarketIntelligence.Enabled = false;
                    }
                    else if (dictdetails.Value[0] == "Action" && dictdetails.Value[1] == "F")
                    {
                        mnuCorpAction.Visible = false;
                        mnuCorpAction.Enabled = false;
                    }
                    else if (dictdetails.Value[0] == "Announcements" && dictdetails.Value[1] == "F")
                    {
                        mnuCorpAnnouncements.Visible = false;
                        mnuCorpAnnouncements.Enabled = false;
                    }
                    else if (dictdetails.Value[0] == "Board Meetings" && dictdetails.Value[1] == "F")
                    {
                        mnuBoardMeetings.Visible = false;
                        mnuBoardMeetings.Enabled = false;
                    }
                    else if (dictdetails.Value[0] == "Block Deal" && dictdetails.Value[1] == "F")
                    {
                        mnuBlockDeal.Visible = false;
                        mnuBlockDeal.Enabled = false;
                    }
                    else if (dictdetails.Value[0] == "Bulk Deal" && dictdetails.Value[1] == "F")
                    {
                        mnuBulkDeal.Visible = false;
                        mnuBulkDeal.Enabled = false;
                    }
                }
            }
            catch
            { }
        }

        private void contextMenuWatch_Opening(object sender, CancelEventArgs e)
        {
            // In heatmap mode the context menu is never shown.
            if (this.heatmap)
            {
                e.Cancel = true;
                return;
            }
            // Menus are hidden only on the first opening, and DicTagName is not read again for
            // this form after that. HideSeparator runs after HideContextMenus because it tests
            // Enabled, which HideContextMenus clears.
            if (isMenuHidden == false)
            {
                HideContextMenus();
                HideSeparator();
                isMenuHidden = true;
            }
        }

        /// <summary>
        /// To Hide ContextMenus  
        /// If enable false, Hides immediate Separator
        /// </summary>
        private void HideSeparator()
        {
            // A separator is hidden when no enabled menu item appears between it and the previous
            // separator. The flag starts true, so a leading separator is hidden too. For example,
            // Sep, Buy (disabled), Sep, Sell hides both separators, while Sep, Sell, Sep, Buy
            // (disabled) keeps the second one. This method never makes an item visible again.
            bool b_ItemHidden = true;
            foreach (ToolStripItem items in this.contextMenuWatch.Items)
            {
                if (items is ToolStripSeparator)
                {
                    if (b_ItemHidden)
                        items.Visible = false;
                    b_ItemHidden = true;
                }
                else if (items is ToolStripMenuItem && items.Enabled)
                {
                    b_ItemHidden = false;

                }
            }
        }

        /// <summary>
        /// To Set Default Watch Settings
        /// </summary>
        public void SetDefaultWatchSettings()
        {
            // Each saved setting is applied only when its key is present. Values are stored as
            // long and converted with Convert.ToInt32 for Color.FromArgb, so a value outside Int32
            // range throws. An empty dictionary changes nothing, not even the font.
            DefaultSettings defset = new DefaultSettings();
            Dictionary<string, long> dictWatchSettings = defset.ReadDefaultWatchSettings();
            if (dictWatchSettings.Count > 0)
            {
                if (dictWatchSettings.ContainsKey("GridColor"))
                {
                    fgcMarketAll.GridColor = Color.FromArgb(Convert.ToInt32(dictWatchSettings["GridColor"]));
                }
                if (dictWatchSettings.ContainsKey("BackColor"))
                {
                    fgcMarketAll.BackColor = Color.FromArgb(Convert.ToInt32(dictWatchSettings["BackColor"]));
                }
                if (dictWatchSettings.ContainsKey("BackColorAlternate"))
                {
                    fgcMarketAll.BackColorAlternate = Color.FromArgb(Convert.ToInt32(dictWatchSettings["BackColorAlternate"]));
                }
                if (dictWatchSettings.ContainsKey("BackColorBkg"))
                {
                    fgcMarketAll.BackColorBkg = Color.FromArgb(Convert.ToInt32(dictWatchSettings["BackColorBkg"]));
                }
                if (dictWatchSettings.ContainsKey("BackColorFixed"))
                {
                    fgcMarketAll.BackColorFixed = Color.FromArgb(Convert.ToInt32(dictWatchSettings["BackColorFixed"]));
                }
                if (dictWatchSettings.ContainsKey("BackColorSel"))
                {
                    fgcMarketAll.BackColorSel = Color.FromArgb(Convert.ToInt32(dictWatchSettings["BackColorSel"]));
                }
                if (dictWatchSettings.ContainsKey("ForeColor"))
                {
                    fgcMarketAll.ForeColor = Color.FromArgb(Convert.ToInt32(dictWatchSettings["ForeColor"]));
                }
                if (dictWatchSettings.ContainsKey("ForeColorFixed"))
                {
                    fgcMarketAll.ForeColorFixed = Color.FromArgb(Convert.ToInt32(dictWatchSettings["ForeColorFixed"]));
                }
                if (dictWatchSettings.ContainsKey("ForeColorSel"))
                {
                    fgcMarketAll.ForeColorSel = Color.FromArgb(Convert.ToInt32(dictWatchSettings["ForeColorSel"]));
                }
                if (dictWatchSettings.ContainsKey("SheetBorderColor"))
                {
                    fgcMarketAll.SheetBorder = Color.FromArgb(Convert.ToInt32(dictWatchSettings["SheetBorderColor"]));
                }
                if (dictWatchSettings.ContainsKey("GridLines"))
                {
                    // A GridLines value of 1 gives flat lines everywhere. Any other value removes
                    // the cell grid lines but keeps flat lines on the fixed rows and columns.
                    if (dictWatchSettings["GridLines"].ToString().ToUpper() == "1")
                    {
                        fgcMarketAll.GridLinesFixed = GridStyleSettings.flexGridFlat;
                        fgcMarketAll.GridLines = GridStyleSettings.flexGridFlat;
                    }
                    else
                    {
                        fgcMarketAll.GridLines = GridStyleSettings.flexGridNone;
                        fgcMarketAll.GridLinesFixed = GridStyleSettings.flexGridFlat;
                    }
                }
                if (dictWatchSettings.ContainsKey("FocusBackColor"))
                {
                    fgcMarketAll.Styles.Focus.BackColor = Color.FromArgb(Convert.ToInt32(dictWatchSettings["FocusBackColor"]));
                }
                // The font is forced to Tahoma 9 bold whenever at least one setting exists.
                fgcMarketAll.Font = new Font("Tahoma", 9, FontStyle.Bold);
                fgcMarketAll.Refresh();
            }
        }

        private void mnuCopyToExcel_Click(object sender, EventArgs e)
        {
            CommonModule.CopyToExcel(ref fgcMarketAll);

        }

        /// <summary>
        /// To Remove Frm from w/s if saved w/s type style cascade FormClosed
        /// </summary>
        private void Watch_FormClosed(object sender, FormClosedEventArgs e)
        {
            // When the active workspace is cascade style, the closed form is taken out of its
            // m_wrkSpcForms list. For other styles the list is left as it is.
            if (MdiTrading.m_ActiveWorkSpc.m_wrkSpcStyle.ToString() == "STYLE_CASCADE")
            {
                MdiTrading.m_ActiveWorkSpc.m_wrkSpcForms.Remove(this);
            }
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {

        }

        private void saveFormSettingsToopStripMenu_Click(object sender, EventArgs e)
        {

        }
    }
}
