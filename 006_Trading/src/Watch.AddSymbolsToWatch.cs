/*
 * Handles the contents of the watch grid and the panes around it. AddSymbolsToWatch first removes
 * the deleted rows, then builds a record and a RecordUpdater for each new symbol, fills a grid
 * row, and subscribes all new rows with one batched request. Three structures are kept in step.
 * m_arDispRecords is keyed by a 1-based Key, m_arUpdate is read at index Key-1, and the grid holds
 * a "Key" column. Removal paths therefore renumber every later key by one. The other handlers
 * collapse or expand the split panes, show a hover popup, delete the selected row, and open the
 * field chooser, colour, sector and add-symbol dialogs.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;
using System.Net.Mail;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1Command;
using C1.Win.C1FlexGrid.Classic;
using C1.Win.C1FlexGrid;

using Trading.Properties;
using Logging;
using FEAPI;
using System.Xml.XPath;
using System.Linq;
#endregion

namespace Trading
{
    public partial class Watch : MagicForm
    {
        /// <summary>
        /// Deletions run before additions, so new symbols receive keys that follow the renumbered
        /// survivors. a_deletedSymbol holds record keys, not grid row numbers.
        /// </summary>
        public override void AddSymbolsToWatch(List<SelectedSymbol> List_arSymbols, List<int> a_deletedSymbol)
        {
            // Flags both the application and this form as modified before any row is touched.
            MdiTrading.changed = true;
            IsChanged = true;
            System.Drawing.Image s = Trading.Properties.Resources.sound;
            CiRecord a_Record;
            ExchangeHelper a_ExgHelper;

            int nRow;
            int i;
            string strName;
            string strScripcode;
            RecordUpdater m;
            FEAPI.SubscriptionRequest a_Request;
            string[] sInfo;

            // Sorting and then reversing gives descending keys. Deleting keys 2 and 5 removes 5
            // first and renumbers 6 and up, leaving key 2 where it was. In ascending order,
            // removing 2 first would have turned the old key 5 into 4.
            a_deletedSymbol.Sort();
            a_deletedSymbol.Reverse();

            // When as many keys are deleted as records exist, the whole watch is emptied at once.
            // Only the alerts are removed key by key; StopSubscribe then drops the feed. Rows = 1
            // leaves only the fixed header row.
            if (m_arDispRecords.Count == a_deletedSymbol.Count)
            {
                foreach (int key in a_deletedSymbol)
                {
                    if (MdiTrading.DicAlert.ContainsKey(m_arDispRecords[key].p_strScripcode))
                    {
                        MdiTrading.DicAlert.Remove(m_arDispRecords[key].p_strScripcode);
                    }
                }
                StopSubscribe();
                m_arDispRecords.Clear();
                m_arUpdate.Clear();
                fgcMarketAll.Rows = 1;
            }
            else
            {
                // All removals are gathered into one Remove request, so the feed receives a single
                // Subscribe call after the loop.
                a_Request = new FEAPI.SubscriptionRequest(FEAPI.SubscriptionReqType.Remove);


                foreach (int key in a_deletedSymbol)
                {
                    if (fgcMarketAll.Rows > 0)
                    {
                        // Alerts are keyed by scrip code, so each deleted record's alert entry is
                        // dropped along with it.
                        if (MdiTrading.DicAlert.ContainsKey(m_arDispRecords[key].p_strScripcode))
                        {
                            MdiTrading.DicAlert.Remove(m_arDispRecords[key].p_strScripcode);
                        }
                    }
                    m = m_arUpdate[key - 1];
                    a_Record = m_arDispRecords[key];
                    // The updater is looked up through the record's own p_Key, which relies on the
                    // updater for key k sitting at index k-1.
                    m = m_arUpdate[a_Record.p_Key - 1];
                    // Only updaters that have a remove subject go into the request; the others are
                    // removed locally only.
                    if ((m.RemoveSubject != null) && (m.RemoveSubject != ""))
                    {
                        a_Request.Add(this.m_arUpdate[a_Record.p_Key - 1]);
                    }
                }
                // The batched removal is sent while the records and updaters are still in place,
                // before the loop below tears them down.
                MdsRequests.Subscribe(a_Request);

                foreach (int key in a_deletedSymbol)
                {
                    RecordUpdater b = m_arUpdate[key - 1];
                    removeheatmap(m_arDispRecords[key]);
                    if (fgcMarketAll.Rows > 0)
                    {
                        // The grid row is removed through the record's stored row index, not
                        // through the key.
                        fgcMarketAll.RemoveItem(m_arDispRecords[key].p_RowIndex);
                    }
                    m_arDispRecords[key].ResetContent();
                    // Here the dictionary slot and the updater slot are cleared and then removed,
                    // which shortens both by one.
                    m_arDispRecords[key] = null;
                    m_arDispRecords.Remove(key);
                    m_arUpdate[key - 1] = null;
                    m_arUpdate.RemoveAt(key - 1);
                    // SetRowIdx runs after the grid row is gone and before the renumbering loop,
                    // which writes through each record's p_RowIndex.
                    SetRowIdx();
                    // Every key above the deleted one shifts down by one. With 5 records, deleting
                    // key 2 leaves a count of 4, so k runs from 3 to 5: 3 becomes 2, 4 becomes 3
                    // and 5 becomes 4. The slot k-1 is always free, because the previous step, or
                    // the deletion itself, vacated it.
                    for (int k = key + 1; k <= m_arDispRecords.Count + 1; k++)
                    {
                        CiRecord ciRecord = m_arDispRecords[k];
                        int temp = ciRecord.p_Key - 1;
                        m_arDispRecords.Remove(k);
                        m_arDispRecords.Add(temp, ciRecord);
                        ciRecord.p_Key = temp;
                        fgcMarketAll.SetData(ciRecord.p_RowIndex, fgcMarketAll.ColumnCollection.IndexOf("Key"), ciRecord.p_Key.ToString());
                    }
                }
                // The heat map is rebuilt once, after all removals, rather than once per row.
                if (heatmap)
                {
                    changecolorandreorganize();
                }
            }

            // New subscriptions are collected into one Add request and sent after the loop.
            FEAPI.SubscriptionRequest a_request = new FEAPI.SubscriptionRequest(FEAPI.SubscriptionReqType.Add);
            foreach (SelectedSymbol symbol in List_arSymbols)
            {
                // The exchange text is trimmed and upper-cased so that it matches the keys of
                // CurrentExchanges.
                string strExchange = symbol.strExchange.Trim().ToUpper();
                // Symbols on a connected exchange go on to the full build. Blank rows become empty
                // placeholder records. Any other symbol, on an exchange that is not connected, is
                // skipped without notice.
                if (MdiTrading.CurrentExchanges.ContainsKey(strExchange))
                {
                    a_ExgHelper = MdiTrading.CurrentExchanges[strExchange];
                }
                else if (symbol.IsBlankRow)
                {
                    a_Record = new CiRecord("");
                    a_Record.p_AddBlankRow = true;
                    // The key is Count+1 before the add, so after it p_Key equals Count. With 3
                    // records, a blank row gets key 4 and grid row 4, because row 0 is the header.
                    m_arDispRecords.Add(m_arDispRecords.Count + 1, a_Record);
                    a_Record.p_Key = m_arDispRecords.Count;
                    nRow = m_arDispRecords.Count;
                    a_Record.p_RowIndex = nRow;
                    fgcMarketAll.AddItem("", nRow);
                    fgcMarketAll.SetData(nRow, fgcMarketAll.ColumnCollection.IndexOf("Key"), a_Record.p_Key.ToString());
                    continue;
                }
                else
                {
                    continue;
                }

                // a_ExgHelperAll is a field and is set only when AllExchanges holds the exchange;
                // otherwise it keeps the value it held before.
                if (MdiTrading.AllExchanges.ContainsKey(strExchange))
                {
                    a_ExgHelperAll = MdiTrading.AllExchanges[strExchange];
                }
                CiRecord rec = new CiRecord(symbol.strSymbol);
                rec.p_Exchange = strExchange;
                rec.p_instType = symbol.strInstType;
                rec.p_expDate = symbol.strExpDate;
                rec.p_strikePrice = symbol.strStrike;
                rec.p_optType = symbol.strOptType;
                rec.p_strSeries = symbol.strSeries;
                // GetRIC fills the record by reference. If the record's scrip code is still empty
                // afterwards, the symbol is dropped.
                strScripcode = a_ExgHelper.GetScripCode(symbol);
                a_ExgHelper.GetRIC(ref rec, "FD");
                if (!rec.p_strScripcode.Equals(""))
                {
                    strName = rec.p_RIC;
                    // Duplicates are detected by RIC. When the symbol is already listed, its
                    // existing row is selected and nothing is added.
                    bool present = false;
                    foreach (int k in m_arDispRecords.Keys)
                    {
                        CiRecord test = m_arDispRecords[k];
                        if (test.p_RIC == strName)
                        {
                            present = true;
                            fgcMarketAll.Select(test.p_RowIndex, 0);
                            break;
                        }
                    }
                    if (!present)
                    {
                        #region <comments> 

                        bool k_bComments = false;
                        // The record stores whether a comment exists for its exchange and scrip
                        // code.
                        k_bComments = ExchangeHelper.ShowComment(rec.p_Exchange, strScripcode);
                        rec.p_SetComments = k_bComments;

                        #endregion
                        // The record goes into the dictionary before the key is read back from
                        // Count at the next steps.
                        m_arDispRecords.Add(m_arDispRecords.Count + 1, rec);
                        // The first futures-and-options symbol reveals the FAO columns once.
                        // b_FaoColumnsView stops any repeat, and custom-MF workspaces never show
                        // these columns.
                        if (a_ExgHelper.SetGetExgType.Equals("FO"))
                        {
                            if ((!b_FaoColumnsView) && (!pWrkSpc.m_bCustomMF))
                            {
                                ShowFAOColumns(a_ExgHelper.SetGetExgName);
                                b_FaoColumnsView = true;
                            }
                        }
                        rec.p_Key = m_arDispRecords.Count;
                        i = m_arDispRecords.Count;
                        rec.p_RowIndex = i;

                        rec.LoadFIDs(MdiTrading.WatchFid);
                        String name = rec.p_strName;
                        Symbol _symb = a_ExgHelper.GetSymbol(name);
                        int displayLocator = 0;
                        String DecimalLocator = _symb.DecimalLocator.ToString();
                        // The loop runs DecimalLocator.Length-1 times and adds 1 on each pass
                        // where the character at index 1 is '0'. For "100" it runs twice and gives
                        // 2, and for "10" it gives 1. A one-character locator skips the loop and
                        // gives 0, so index 1 is never read.
                        for (int decLocator = 0; decLocator < (DecimalLocator.Length - 1); decLocator++)
                        {
                            if (DecimalLocator[1].ToString() == "0")
                            {
                                displayLocator = displayLocator + 1;
                            }
                        }
                        rec.setVenueDisplayFormat = displayLocator;
                        // The venue display format must be set before SetFieldDisplayFormat, which
                        // is called straight after it.
                        rec.SetFieldDisplayFormat();

                        string scripType = CommonModule.GetScripType(a_ExgHelper.GetScripType(rec.p_strScripcode));
                        rec.GetArrayList();

                        // AddItem appends the row. Index i equals the record count because row 0
                        // is the fixed header, which assumes the grid and the dictionary hold the
                        // same rows.
                        fgcMarketAll.AddItem("");
                        fgcMarketAll.SetData(i, fgcMarketAll.ColumnCollection.IndexOf("symbolMarketAll"), rec.p_strName);
                        fgcMarketAll.SetData(i, fgcMarketAll.ColumnCollection.IndexOf("Series"), rec.p_strSeries);
                        fgcMarketAll.SetData(i, fgcMarketAll.ColumnCollection.IndexOf("Key"), rec.p_Key.ToString());
                        fgcMarketAll.SetData(i, fgcMarketAll.ColumnCollection.IndexOf("RIC"), rec.p_RIC);
                        fgcMarketAll.SetData(i, fgcMarketAll.ColumnCollection.IndexOf("Exchange"), rec.p_Exchange.ToString());
                        fgcMarketAll.SetData(i, fgcMarketAll.ColumnCollection.IndexOf("instType"), rec.p_instType);
                        fgcMarketAll.SetData(i, fgcMarketAll.ColumnCollection.IndexOf("ScripType"), scripType);
                        // An empty expiry is stored as null, so the cell shows blank rather than
                        // an empty string.
                        if (rec.p_expDate == "")
                        {
                            fgcMarketAll.SetData(i, fgcMarketAll.ColumnCollection.IndexOf("expDate"), null);
                        }
                        else
                        {
                            fgcMarketAll.SetData(i, fgcMarketAll.ColumnCollection.IndexOf("expDate"), rec.p_expDate);
                        }
                        if (!String.IsNullOrEmpty(rec.p_strikePrice))
                        {
                            fgcMarketAll.SetData(i, fgcMarketAll.ColumnCollection.IndexOf("strike"), Convert.ToDouble(rec.p_strikePrice).ToString("0.00"));
                        }
                        fgcMarketAll.SetData(i, fgcMarketAll.ColumnCollection.IndexOf("optType"), rec.p_optType);
                        fgcMarketAll.SetCellImage(i, fgcMarketAll.ColumnCollection.IndexOf("corporate"), setCorpIcon(rec));
                        fgcMarketAll.SetCellImage(i, fgcMarketAll.ColumnCollection.IndexOf("Alert"), SetIconAlertResearchDesk(rec));
                        fgcMarketAll.SetData(i, fgcMarketAll.ColumnCollection.IndexOf("Pivot"), rec.p_Pivot);
                        if (!String.IsNullOrEmpty(rec.p_Margin))
                        {
                            fgcMarketAll.SetData(i, fgcMarketAll.ColumnCollection.IndexOf("Margin"), Convert.ToDouble(rec.p_Margin).ToString("0.00"));
                        }
                        if (!String.IsNullOrEmpty(rec.p_AppSpan))
                        {
                            fgcMarketAll.SetData(i, fgcMarketAll.ColumnCollection.IndexOf("AprxSpanMargin"), Convert.ToDouble(rec.p_AppSpan).ToString("0.00"));
                        }
                        // Every new row starts with market type "Normal".
                        fgcMarketAll.SetData(i, fgcMarketAll.ColumnCollection.IndexOf("MarketType"), "Normal");
                        // GetSymbolInfo must return at least four entries, because indexes 0 to 3
                        // are read.
                        sInfo = a_ExgHelper.GetSymbolInfo(rec);
                        fgcMarketAll.SetData(i, fgcMarketAll.ColumnCollection.IndexOf("TradeSymbol"), sInfo[0]);
                        fgcMarketAll.SetData(i, fgcMarketAll.ColumnCollection.IndexOf("DisplaySymbol"), sInfo[1]);
                        fgcMarketAll.SetData(i, fgcMarketAll.ColumnCollection.IndexOf("SymbolNameInArabic"), sInfo[2]);
                        fgcMarketAll.SetData(i, fgcMarketAll.ColumnCollection.IndexOf("SymbolNameInEnglish"), sInfo[3]);
                        // Colour settings hold a signed integer ARGB value that int.Parse reads
                        // and Color.FromArgb applies. For example, "-65536" is opaque red. A value
                        // that is not an integer throws.
                        if (a_ExgHelperAll != null)
                        {
                            if (!String.IsNullOrEmpty(a_ExgHelperAll.SetExchangeColor))
                            {
                                fgcMarketAll.set_Cell(CellPropertySettings.flexcpForeColor, i, fgcMarketAll.ColumnCollection.IndexOf("symbolMarketAll"), i, fgcMarketAll.ColumnCollection.IndexOf("symbolMarketAll"), Color.FromArgb(int.Parse(a_ExgHelper.SetExchangeColor)));
                            }
                            if (!String.IsNullOrEmpty(rec.p_strSeries))
                            {
                                // A series listed as trade-to-trade gets its Series cell coloured.
                                // The symbol cell is coloured as well only when the
                                // OverrideExchangeColor setting reads "TRUE" in any letter case.
                                TrdTTrd = a_ExgHelper.GetTradetoTradeSeries();
                                if ((TrdTTrd != null) && (TrdTTrd.Contains(rec.p_strSeries)))
                                {
                                    if (!String.IsNullOrEmpty(a_ExgHelperAll.SetTradetoTradeColor))
                                    {
                                        fgcMarketAll.set_Cell(CellPropertySettings.flexcpForeColor, i, fgcMarketAll.ColumnCollection.IndexOf("Series"), i, fgcMarketAll.ColumnCollection.IndexOf("Series"), Color.FromArgb(int.Parse(a_ExgHelper.SetTradetoTradeColor)));
                                        if (MdiTrading.m_ConnSettingsReader.OverrideExchangeColor.ToUpper().Equals("TRUE"))
                                        {
                                            fgcMarketAll.set_Cell(CellPropertySettings.flexcpForeColor, i, fgcMarketAll.ColumnCollection.IndexOf("symbolMarketAll"), i, fgcMarketAll.ColumnCollection.IndexOf("symbolMarketAll"), Color.FromArgb(int.Parse(a_ExgHelper.SetTradetoTradeColor)));
                                        }
                                    }
                                }
                            }
                        }
                        if (a_ExgHelper != null)
                        {
                            // The exchange master row is looked up by scrip code and may be null,
                            // so each use below checks it first.
                            DataRow drrow = a_ExgHelper.GetEachRow(rec.p_strScripcode);

                            // Outside India, the Arabic name is filled only when a row was found.
                            if (!MdiTrading.m_ConnSettingsReader.strCountry.Equals("INDIA"))
                            {
                                if (drrow != null)
                                    fgcMarketAll.SetData(i, fgcMarketAll.ColumnCollection.IndexOf("SymbolNameARB"), CommonModule.GetVal(drrow, "SymbolNameARB", drrow.Table).ToString());
                            }
                            else if ((a_ExgHelper.SetGetExgType.Equals("MF"))&&(drrow!=null))
                            {
                                fgcMarketAll.SetData(i, fgcMarketAll.ColumnCollection.IndexOf("Amccode"), CommonModule.GetVal(drrow, "Amccode", drrow.Table).ToString());
                                fgcMarketAll.SetData(i, fgcMarketAll.ColumnCollection.IndexOf("92"), CommonModule.GetVal(drrow, "Nav", drrow.Table).ToString());
                                fgcMarketAll.SetData(i, fgcMarketAll.ColumnCollection.IndexOf("37"), CommonModule.GetVal(drrow, "Navdate", drrow.Table).ToString());
                                fgcMarketAll.SetData(i, fgcMarketAll.ColumnCollection.IndexOf("CategoryCode"), CommonModule.GetVal(drrow, "CATEGORYCODE", drrow.Table).ToString());
                            }
                            // Company name and ISIN are filled for any exchange whenever a master
                            // row was found.
                            if (drrow != null)
                            {
                                fgcMarketAll.SetData(i, fgcMarketAll.ColumnCollection.IndexOf("CompanyName"), CommonModule.GetVal(drrow, "SECURITYNAME", drrow.Table).ToString());
                                fgcMarketAll.SetData(i, fgcMarketAll.ColumnCollection.IndexOf("ISIN"), CommonModule.GetVal(drrow, "ISIN", drrow.Table).ToString());
                            }
                        }
                        rec.SetDisplayForm(this);
                        // The updater both listens on and removes by the record's RIC. Appending
                        // it last puts it at index Count-1 of m_arUpdate, and that same entry is
                        // added to the request.
                        RecordUpdater rcpt = new RecordUpdater();
                        rcpt.ListenSubject = rec.p_RIC;
                        rcpt.RemoveSubject = rec.p_RIC;
                        createheatmap(rec);
                        rcpt.SetDisplayRecord(ref rec);
                        m_arUpdate.Add(rcpt);
                        a_request.Add(this.m_arUpdate[m_arUpdate.Count - 1]);
                    }
                }
            }
            // The request is sent even when no symbol was added.
            MdsRequests.Subscribe(a_request);
        }

        /// <summary>
        /// Restores column widths and re-shows the panes that btnExpandAll_Click collapsed, then
        /// swaps which of the two buttons is visible. The form sits in a panel of a SplitContainer,
        /// so Parent.Parent is that splitter.
        /// </summary>
        private void btnCollapseAll_Click(object sender, EventArgs e)
        {
            RestoreWidth(m_WidthDict);
            if (pWrkSpc.GetName() == "MiniWatch")
            {                
                // In MiniWatch the first form re-opens its splitter's second panel. The second
                // form re-opens its own second panel and the outer splitter's first panel. Any
                // other form re-opens the first panel of both.
                if (pWrkSpc.m_wrkSpcForms[0] == this)
                {
                    ((SplitContainer)this.Parent.Parent).Panel2Collapsed = false;
                }
                else if (pWrkSpc.m_wrkSpcForms[1] == this)
                {
                    SplitContainer svSplitter2 = (SplitContainer)this.Parent.Parent;
                    svSplitter2.Panel2Collapsed = false;
                    SplitContainer svSplitter = (SplitContainer)svSplitter2.Parent.Parent;
                    svSplitter.Panel1Collapsed = false;
                }
                else
                {
                    SplitContainer svSplitter2 = (SplitContainer)this.Parent.Parent;
                    svSplitter2.Panel1Collapsed = false;
                    SplitContainer svSplitter = (SplitContainer)svSplitter2.Parent.Parent;
                    svSplitter.Panel1Collapsed = false;
                }
                btnExpandAll.Visible = true;
                btnCollapseAll.Visible = false;
                
            }
            else
            {
                SplitContainer svSplitter = (SplitContainer)this.Parent.Parent;
                svSplitter.Panel2Collapsed = false;
                // Returns the splitter to the width that btnExpandAll_Click saved in nWatchWidth.
                svSplitter.SplitterDistance = nWatchWidth;
                btnExpandAll.Visible = true;
                btnCollapseAll.Visible = false;
            }
            if (MdiTrading.Arabic)
            {
               
                // Right-to-left widths are recomputed after the layout change.
                arabicWidth();


            }
        }

        /// <summary>
        /// Mirrors btnCollapseAll_Click: it collapses the neighbouring panes so the watch fills the
        /// space, then swaps the buttons.
        /// </summary>
        private void btnExpandAll_Click(object sender, EventArgs e)
        {
            if (pWrkSpc.GetName() == "MiniWatch")
            {
                if (pWrkSpc.m_wrkSpcForms[0] == this)
                {
                    ((SplitContainer)this.Parent.Parent).Panel2Collapsed = true;
                }
                else if (pWrkSpc.m_wrkSpcForms[1] == this)
                {
                    SplitContainer svSplitter2 = (SplitContainer)this.Parent.Parent;
                    svSplitter2.Panel2Collapsed = true;
                    SplitContainer svSplitter = (SplitContainer)svSplitter2.Parent.Parent;
                    svSplitter.Panel1Collapsed = true;
                }
                else
                {
                    SplitContainer svSplitter2 = (SplitContainer)this.Parent.Parent;


                    svSplitter2.Panel1Collapsed = true;
                    SplitContainer svSplitter = (SplitContainer)svSplitter2.Parent.Parent;
                    svSplitter.Panel1Collapsed = true;
                }
                btnExpandAll.Visible = false;
                btnCollapseAll.Visible = true;
            }
            else
            {
                SplitContainer svSplitter = (SplitContainer)this.Parent.Parent;
                // Saves the current width so that collapsing can restore it.
                nWatchWidth = svSplitter.SplitterDistance;
                // The other panel is collapsed as well: Mono faults when the forms docked in it
                // are sized to nothing.
                svSplitter.Panel2Collapsed = true;
                // The splitter distance is moved to the full workspace splitter width.
                // Panel2MinSize is then set to 0 so the second panel may shrink to nothing.
                svSplitter.SplitterDistance = pWrkSpc.m_Splitter.Width;
                svSplitter.Panel2MinSize = 0;
                btnExpandAll.Visible = false;
                btnCollapseAll.Visible = true;
            }

            if (MdiTrading.Arabic)
            {
               
                arabicWidth();
            }
            // The form takes focus and registers itself as the workspace's watch.
            this.Focus();
                        pWrkSpc.m_frmWatch = this;
        }
        /// <summary>
        /// Outside MiniWatch the expand button is hidden.
        /// </summary>
        public void BtnExpandView()
        {
            if (!this.pWrkSpc.GetName().Equals("MiniWatch"))
            {
                btnExpandAll.Visible = false;
            }
        }
        #region PopUpAlertWindow
        private void fgcMarketAll_MouseHoverCell(object sender, EventArgs e)
        {
            ShowPopUpinWatch();
        }

        /// <summary>
        /// With the popup off, only a research watch reacts: hovering column 0 on a data row shows
        /// that row's ResearchMsg as a tooltip. Control then falls through to the popup code, which
        /// only hides any open popup because b_showPopup is false.
        /// </summary>
        private void ShowPopUpinWatch()
        {
            if (!b_showPopup)
            {
                if (b_ResearchWatch)
                {
                    string strResearchMsg;
                    strResearchMsg = "";
                    if (fgcMarketAll.MouseCol == 0 && fgcMarketAll.MouseRow > 0)
                    {
                        strResearchMsg = fgcMarketAll.GetData(fgcMarketAll.MouseRow, "ResearchMsg").ToString();
                    }
                    // The tooltip is set only when its text changes.
                    if (strResearchMsg != ResearchTip.GetToolTip(fgcMarketAll))
                        ResearchTip.SetToolTip(fgcMarketAll, strResearchMsg);
                }
                else
                {
                    return;
                }
            }
            int nMouseCol = fgcMarketAll.MouseCol;
            int nMouseRow = fgcMarketAll.MouseRow;
            int nSymbolColindex = fgcMarketAll.ColumnCollection.IndexOf("symbolMarketAll");
            
            // The popup opens only over the symbol column on a data row with a non-empty symbol,
            // so header and blank rows never show one.
            if (nSymbolColindex == nMouseCol && nMouseRow > 0 && b_showPopup &&
                    fgcMarketAll.get_TextMatrix(nMouseRow, nSymbolColindex) != "")
            {
                // The popup is created once and reused. It is rebuilt only after disposal and is
                // parented as a child of the MDI frame, not as a top-level window.
                if (windowpopup == null || windowpopup.IsDisposed)
                {
                    windowpopup = new PopUp();
                    windowpopup.TopLevel = false;
                    windowpopup.Parent = pWrkSpc.m_frmMdi;
                }
                Point MousePosition = Cursor.Position;
                int nX = MousePosition.X;
                int nY = MousePosition.Y;
                Rectangle ar = Screen.PrimaryScreen.WorkingArea;
                // The popup is flipped left when it would overflow the right edge. On a 1920-wide
                // area with a 300-wide popup, x = 1700 is past 1620, so x becomes 1390 and the
                // window lands at 1400.
                if (!MdiTrading.Arabic && nX > (ar.Width - windowpopup.Width))
                {
                    nX = nX - windowpopup.Width - 10;
                }
                // The popup is moved up near the bottom edge. With height 1040 and a 200-high
                // popup the limit is 830, so y = 900 becomes 830 - 20 = 810.
                if (!MdiTrading.Arabic && nY > (ar.Height - windowpopup.Height - 10))
                {
                    int nHeightOut = (ar.Height - windowpopup.Height - 10);
                    int nDiff = nY - nHeightOut;
                    nY = (nY - nDiff) - 20;
                }
                if (MdiTrading.Arabic)
                    {
                        // In Arabic the x position is mirrored against the working-area width, and
                        // the two edge corrections above are not applied.
                        nX = ar.Width - nX; 
                    }

                windowpopup.Location = new Point(nX + 10, nY);
                windowpopup.BringToFront();
                windowpopup.Show();
                // The record is found through the row's Key column, not through the row number.
                int k = int.Parse(fgcMarketAll.GetData(nMouseRow, "Key").ToString());
                CiRecord rec = m_arDispRecords[k];
                windowpopup.SetDataToPopUP(nMouseRow, fgcMarketAll, rec);
                // The popup's right-to-left layout is switched only when it differs from the
                // current language.
                if ((MdiTrading.Arabic == true) && (windowpopup.RightToLeftLayout == false))
                {
                    pWrkSpc.m_frmMdi.changeFormLayout(windowpopup, true);
                }
                else if ((MdiTrading.Arabic == false) && (windowpopup.RightToLeftLayout == true))
                {
                    pWrkSpc.m_frmMdi.changeFormLayout(windowpopup, false);
                }  

                windowpopup.LanguageChange();
                
            }
            else if (windowpopup != null && !windowpopup.IsDisposed)
            {
                windowpopup.Visible = false;
            }
        }
        #endregion

        /// <summary>
        /// Each click flips b_showPopup.
        /// </summary>
        private void btnShowPopup_Click(object sender, EventArgs e)
        {
            if (!b_showPopup)
            {
                b_showPopup = !b_showPopup;
               
            }
            else
            {
                b_showPopup = !b_showPopup;    
            }
        }

        private void btnDeleteSymbol_Click(object sender, EventArgs e)
        {
            DeleteSymbol();
        }

        /// <summary>
        /// Delete removes the selected symbol. Return pushes the active record to the workspace
        /// and, for a futures-and-options exchange, also opens the FAO view. Ctrl+G opens a new
        /// graph of the active row in a pop-out window.
        /// </summary>
        private void fgcMarketAll_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == System.Windows.Forms.Keys.Delete)
            {
                DeleteSymbol();
            }
            else if (e.KeyCode == Keys.Return)
            {
                
                CiRecord record = GetActiveRow();
                if (record == null) return;
                pWrkSpc.OnSelectedRowChange(record, pWrkSpc.m_bSymbolChart);
                try
                {
                    if (fgcMarketAll.Rows > 1)
                    {
                        record = GetActiveRow();
                        string str = record.p_Exchange;
                        ExchangeHelper ExgHelper;
                        if (MdiTrading.CurrentExchanges.ContainsKey(str))
                        {
                            ExgHelper = MdiTrading.CurrentExchanges[str];
                        }
                        else
                        {
                            // A record whose exchange is not connected gets no FAO view.
                            return;
                        }
                        if (ExgHelper.SetGetExgType.Equals("FO"))
                            pWrkSpc.m_frmMdi.SetFAOSymbolAllView(record);
                    }
                }
                catch (Exception ex)
                {
                    // Failures while opening the FAO view are logged, and key handling continues.
                    MdiTrading.pLogger.WriteLine(LogType.Error, "Error in showing FAOSymbolAllView:" + ex.Message);
                }
            }
            else if (e.Control && e.KeyCode == Keys.G)
            {
                frmMain.Newgraph = true;
                frmMain.Savedgraph = false;
                frmMain.Templategraph = false;
                MdiTrading.m_ConnSettingsReader.b_ShowGraphInPopOutwindow = true;
                frmMain.SetGraphDetails(MdiTrading.m_ActiveWorkSpc.GetActiveRow());
            }

        }

        /// <summary>
        /// Removes the selected row after confirmation. It unsubscribes the row, drops its alert
        /// and heat-map entry, deletes its record and updater, and renumbers later keys the same
        /// way as AddSymbolsToWatch. Action watches are never edited here.
        /// </summary>
        public void DeleteSymbol()
        {
            if (this.pWrkSpc.GetName().Equals("ActionWatch")) return;
            if (this.pWrkSpc.m_bActionWatch) return;
            MdiTrading.changed = true;
            IsChanged = true;
            // Row 0 is the header, so nothing happens unless a data row is selected.
            if (this.fgcMarketAll.Row > 0)
            {
                //get the current row
                int nCurrentRow = this.fgcMarketAll.Row;
                //get the row key
                string sKey = this.fgcMarketAll.get_TextMatrix(nCurrentRow, this.fgcMarketAll.ColumnCollection.IndexOf("Key"));
                int nKey = int.Parse(sKey);
                CiRecord a_Record = this.m_arDispRecords[nKey];
                // In conditional, custom-index, portfolio and action workspaces only blank rows,
                // those with an empty name, can be deleted.
                if (pWrkSpc.m_bConditional || pWrkSpc.m_bCustomIndex || pWrkSpc.m_bMyPortfolioWsp || pWrkSpc.m_bActionWatch)
                {
                    if (!(a_Record.p_strName == "")) return;
                }
                DialogResult dlogResult = MessageBox.Show(MdiTrading.resources.GetString("message153"), MdiTrading.resources.GetString("message154"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                if (DialogResult.Yes == dlogResult)
                {
                    // The key text in the grid must match the record's own key before anything is
                    // removed.
                    if (sKey.Equals(a_Record.p_Key.ToString()))
                    {
                        RecordUpdater rcpt = this.m_arUpdate[nKey - 1];
                        if (!String.IsNullOrEmpty(a_Record.p_RIC))
                        {
                            // A failed unsubscribe (-1) aborts the delete, and nothing is removed.
                            if (rcpt.UnSubscribe() == -1)
                                return;
                        }
                        if (a_Record.p_strScripcode != null)
                        {
                            if (MdiTrading.DicAlert.ContainsKey(a_Record.p_strScripcode))
                            {
                                MdiTrading.DicAlert.Remove(a_Record.p_strScripcode);
                            }
                        }
                        removeheatmap(a_Record);
                        if (heatmap)
                        {
                            changecolorandreorganize();
                        }
                        m_arUpdate[nKey - 1] = null;
                        rcpt = null;
                        m_arUpdate.RemoveAt(nKey - 1);
                        m_arDispRecords[nKey] = null;
                        m_arDispRecords.Remove(nKey);
                        a_Record = null;
                        fgcMarketAll.RemoveItem(nCurrentRow);
                        SetRowIdx();
                        // Renumbers as in AddSymbolsToWatch. With 4 records, deleting key 1 leaves
                        // 3, and keys 2, 3 and 4 become 1, 2 and 3.
                        for (int nLoop = nKey + 1; nLoop <= m_arDispRecords.Count + 1; ++nLoop)
                        {
                            CiRecord customRecord = this.m_arDispRecords[nLoop];
                            int temp = customRecord.p_Key - 1;
                            this.m_arDispRecords.Remove(nLoop);
                            this.m_arDispRecords.Add(temp, customRecord);
                            customRecord.p_Key = temp;
                            this.fgcMarketAll.SetData(customRecord.p_RowIndex, this.fgcMarketAll.ColumnCollection.IndexOf("Key"), customRecord.p_Key.ToString());
                        }
                        if (this.fgcMarketAll.Rows > 1)
                        {
                            int nSetRow;
                            if (this.fgcMarketAll.Rows > nCurrentRow) nSetRow = nCurrentRow; else nSetRow = nCurrentRow - 1;
                            CiRecord NewCiRec = this.m_arDispRecords[nSetRow];
                        }
                    }
                }
            }
            // The remaining counts are logged, so a mismatch between updaters and records shows up
            // in the log.
            MdiTrading.pLogger.WriteLine(LogType.Info, " RecordUpdater count after  delete " + this.m_arUpdate.Count.ToString());
            MdiTrading.pLogger.WriteLine(LogType.Info, " CiRecord count after  delete " + this.m_arDispRecords.Count.ToString());
        }

        /// <summary>
        /// Opens the column chooser with FAO columns enabled when any record sits on a connected
        /// futures-and-options exchange. Key presses in the chooser are routed to the MDI frame's
        /// key handler.
        /// </summary>
        private void btnFieldchooser_Click(object sender, EventArgs e)
        {
            bool IsFaoEnabled = false;
            string exchange;
            // a_ExgHelper is a field. Blank rows and records on an exchange that is not
            // connected are skipped.
            foreach (CiRecord symbol in m_arDispRecords.Values)
            {
                exchange = symbol.p_Exchange;
                if (String.IsNullOrEmpty(exchange) || !MdiTrading.CurrentExchanges.ContainsKey(exchange))
                {
                    continue;
                }
                a_ExgHelper = MdiTrading.CurrentExchanges[exchange];
                if (a_ExgHelper.SetGetExgType.Equals("FO"))
                {
                    IsFaoEnabled = true;
                    break;
                }
            }

            //Start Fields change panel form 
            AddRemoveCols formArrayColumns = new AddRemoveCols();
            formArrayColumns.KeyDown += new KeyEventHandler(pWrkSpc.m_frmMdi.MdiTrading_KeyDown);
            if (MdiTrading.Arabic)
                pWrkSpc.m_frmMdi.changeFormLayout(formArrayColumns, true);
            bool customMF = pWrkSpc.m_bCustomMF;
            formArrayColumns.AddColumnToList(this, IsFaoEnabled, this.pWrkSpc.GetName(), customMF);
        }

        /// <summary>
        /// Sector variant of the field chooser. It returns without opening the dialog as soon as a
        /// record's non-empty exchange is not connected. It passes "Sector" as the workspace name
        /// and hides the Key column afterwards.
        /// </summary>
        private void btnFieldchooserSector_Click(object sender, EventArgs e)
        {
            bool IsFaoEnabled = false;
            string exchange;
            foreach (CiRecord symbol in m_arDispRecords.Values)
            {
                if (symbol != null)
                {
                    exchange = symbol.p_Exchange;
                    if (exchange != "")
                    {
                        if (MdiTrading.CurrentExchanges.ContainsKey(exchange))
                        {
                            a_ExgHelper = MdiTrading.CurrentExchanges[exchange];
                        }
                        else
                            return;
                        if (a_ExgHelper.SetGetExgType.Equals("FO"))
                        {
                            IsFaoEnabled = true;
                            break;
                        }
                    }
                }
            }
            AddRemoveCols formArrayColumns = new AddRemoveCols();
            if (MdiTrading.Arabic)
                pWrkSpc.m_frmMdi.changeFormLayout(formArrayColumns, true);
            bool customMF = pWrkSpc.m_bCustomMF;
            formArrayColumns.AddColumnToList(this, IsFaoEnabled, "Sector", customMF);
            fgcMarketAll.set_ColHidden(fgcMarketAll.get_ColIndex("Key"), true);
        }

        /// <summary>
        /// The dialog receives the grid by reference and runs modally. Whether it changed colours
        /// is stored so that the next dialog starts from that state.
        /// </summary>
        private void btn_ColorAndFontSettings(object sender, EventArgs e)
        {
            MdiTrading.changed = true;
            ColorFontSettings ColorFontForm = new ColorFontSettings( ref fgcMarketAll, b_isColorFont);
            if (MdiTrading.Arabic)
                pWrkSpc.m_frmMdi.changeFormLayout(ColorFontForm, true);
            ColorFontForm.ShowDialog();
            this.b_isColorFont = ColorFontForm.b_ColorChanged;
        }
       
        #region Sector

        /// <summary>
        /// Swaps the classic toolbar and the FO grid for the sector toolbar, then loads each main
        /// sector.
        /// </summary>
        public void SectorToolStripSetting()
        {
            this.tstripClassic.Visible = false;
            this.fgcFOMarketAll.Visible = false;
            this.tsSector.Visible = true;
            foreach (string sectorName in SectorNames.Mainsector.Keys)
            {
                LoadSector(sectorName);
            }
        }

        public void MiniWatchToolStripSetting()
        {
            this.btnShowPopup.Visible = false;
        }
        /// <summary>
        /// In Arabic the sector name goes before the label text, otherwise after it. Only the menu
        /// item whose Name equals SectorName is checked.
        /// </summary>
        public void SetToolstripName()
        {
            string sector = SectorName;
            if (sector == "")
            {
                this.tslblSector.Text = sector + MdiTrading.resources.GetString("this.Name + tslblSector.Name");
            }
            else
            {
                if (MdiTrading.Arabic)
                {
                    tslblSector.Text = sector + MdiTrading.resources.GetString("Sector :-");
                }
                else
                {
                    tslblSector.Text = MdiTrading.resources.GetString("Sector :-") + sector;
                }
            }
            foreach (ToolStripMenuItem item in this.btnAddSector.DropDownItems)
            {
                if (this.SectorName.Equals(item.Name))
                {
                    item.Checked = true;
                }
                else
                {
                    item.Checked = false;
                }

            }
        }


        private void btnAddSectorSymbol_Click(object sender, EventArgs e)
        {
        }

        #endregion
        /// <summary>
        /// Opens the add-symbol dialog only for cash ("CM") exchanges. A connected strexg must
        /// itself be CM; otherwise any connected CM exchange is enough. Action and Sector
        /// workspaces never open it.
        /// </summary>
        private void AddSymbols(string strexg)
        {
            if (pWrkSpc.GetName().Equals("ActionWatch"))
            {
                return;
            }

            bool iscash = false;
            if (MdiTrading.CurrentExchanges.ContainsKey(strexg))
            {
                if (!(MdiTrading.CurrentExchanges[strexg].SetGetExgType.Equals("CM")))
                    return;
                iscash = true;
            }
            else
            {
                foreach (string exg in MdiTrading.CurrentExchanges.Keys)
                {
                    if (MdiTrading.CurrentExchanges[exg].SetGetExgType.Equals("CM"))
                    {
                        iscash = true;
                        break;
                    }
                    else
                    {
                        iscash = false;
                    }
                }
            }
            if (iscash)
            {
                MdiTrading.changed = true;
                if (!pWrkSpc.GetName().Equals("Sector"))
                {
                    frmAddSymbols formAddSymbolsCM = new frmAddSymbols(this);
                    if (MdiTrading.Arabic)
                        pWrkSpc.m_frmMdi.changeFormLayout(formAddSymbolsCM, true);
                    formAddSymbolsCM.SetWatchInAddSymbol(this, strexg);
                    formAddSymbolsCM.ShowDialog();
                }
            }
        }
        private void btnDeleteSectorSymbol_Click(object sender, EventArgs e)
        {
            DeleteSymbol();
        }

        /// <summary>
        /// Saves the splitter width and widens the watch to the splitter's full width.
        /// btnCollapseSector_Click restores the saved width.
        /// </summary>
        private void btnExpandSector_Click(object sender, EventArgs e)
        {
            SplitContainer svSplitter = (SplitContainer)this.Parent.Parent;
            nWatchWidth = svSplitter.SplitterDistance;
            svSplitter.SplitterDistance = svSplitter.Width;
            svSplitter.Panel2MinSize = 0;
            btnExpandSector.Visible = false;
            btnCollapseSector.Visible = true;

        }

        private void btnCollapseSector_Click(object sender, EventArgs e)
        {
            SplitContainer svSplitter = (SplitContainer)this.Parent.Parent;
            svSplitter.SplitterDistance = nWatchWidth;
            btnExpandSector.Visible = true;
            btnCollapseSector.Visible = false;
        }
    }
}
