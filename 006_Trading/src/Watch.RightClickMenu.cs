/*
 * Manages the Watch form's market grid (fgcMarketAll): column widths, a switch into an F&O symbol
 * view, and the right-click and toolbar actions. widthDict records column widths in m_WidthDict,
 * counting the grid's -1 width as 90, and RestoreWidth writes them back; getTotalWidth and
 * arabicWidth use the same 90 default. FAOSymbolView rebuilds the grid for F&O symbols from saved
 * column settings, and FAOSymbolViewOnDoubleClick routes calls to it onto the UI thread. Each
 * context-menu info window (announcements, actions, board meetings, bulk and block deals) is
 * stored on frmMain and reused while open. Its FormClosing handler clears that reference and
 * unchecks the main-menu item, so the next click creates a fresh window.
 */
#region Namespaces

using System;
using System.Collections.Generic;
using C1.Win.C1FlexGrid;
using System.Net.Mail;
using System.Windows.Forms;
using System.Drawing;

#endregion Namespaces

namespace Trading
{
    public partial class Watch : MagicForm
    {
        /// <summary>
        /// Records each column's width in m_WidthDict under the column name, storing 90 for a
        /// column whose width is -1. Dictionary.Add throws on a name already present, so
        /// m_WidthDict must not yet hold any of the grid's column names when this runs.
        /// </summary>
        private void widthDict()
        {
            foreach (Column column in fgcMarketAll.ColumnCollection)
            {
                if (column.Width == -1)
                {
                    m_WidthDict.Add(column.Name, 90);
                }
                else
                {
                    m_WidthDict.Add(column.Name, column.Width);
                }
            }
        }
        /// <summary>
        /// Applies widths from the given dictionary to visible columns only. The empty catch
        /// absorbs the lookup failure for a column missing from the dictionary, so that column
        /// keeps its current width and the loop goes on to the next one.
        /// </summary>
        public void RestoreWidth(Dictionary<string, int> m_ColWidth)
        {
            foreach (Column c in this.fgcMarketAll.ColumnCollection)
            {
                try
                {
                    if(c.Visible)
                        c.Width = m_ColWidth[c.Name];
                }
                catch
                {

                }
            }
        }
        /// <summary>
        /// Reapplies the widths captured by widthDict to every visible column. There is no
        /// try/catch here, so each visible column's name must be a key in m_WidthDict.
        /// </summary>
        public void RestoreWidth()
        {
            foreach(Column column in fgcMarketAll.ColumnCollection)
            {
                    if(column.Visible)
                    column.Width = m_WidthDict[column.Name];
            }
            // Walks the columns from last to first and applies the same stored widths again.
            for (int i = fgcMarketAll.ColumnCollection.Count - 1; i >= 0; i--)
            {
                Column column = fgcMarketAll.ColumnCollection[i];
                if(column.Visible)
                column.Width = m_WidthDict[column.Name];
            }
        }
        /// <summary>
        /// Gives all spare grid width, less a 25-pixel margin, to the first visible column.
        /// Example: grid width 800 and visible total 600 give extrawidth 800 - 600 - 25 = 175, so
        /// that column grows by 175. When the columns already fill the grid (extrawidth &lt;= 0),
        /// nothing changes.
        /// </summary>
        public void arabicWidth()
        {
            int totalwidth = getTotalWidth();
            int extrawidth = this.fgcMarketAll.Width - totalwidth-25 ;
            if (extrawidth > 0)
            {
                foreach (Column column in fgcMarketAll.ColumnCollection)
                {
                    if (column.Visible)
                    {
                        column.Width += extrawidth;
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Sums the widths of visible columns, counting -1 as 90 to match widthDict. Example:
        /// visible widths 100, -1 and 60 give 250; hidden columns add nothing.
        /// </summary>
        public int getTotalWidth()
        {
            int totalwidth = 0;
            foreach (Column column in fgcMarketAll.ColumnCollection)
            {
                if (column.Visible)
                {
                    if (column.Width == -1)
                    {
                        totalwidth += 90;
                    }
                    else
                    {
                        totalwidth += column.Width;
                    }
                }
            }
            return totalwidth;
        }

       

        /// <summary>
        /// Callable from any thread. Off the UI thread it queues FAOSymbolView through BeginInvoke
        /// and returns at once without waiting; on the UI thread it calls FAOSymbolView directly.
        /// </summary>
        public void FAOSymbolViewOnDoubleClick(List<SelectedSymbol> a_SymAddToWatch, CiRecord a_rec)
        {
            if (this.InvokeRequired)
            {
                FAOSymbolDetails faoSymbolDetails = new FAOSymbolDetails(FAOSymbolView);
                this.BeginInvoke(faoSymbolDetails, new object[]{a_SymAddToWatch,a_rec});
            }
            else
                FAOSymbolView(a_SymAddToWatch, a_rec);
        }

        /// <summary>
        /// Rebuilds this grid as an F&amp;O symbol list. It stops subscriptions, empties the
        /// displayed records and cuts the grid to one row, then loads saved column settings and
        /// adds the symbols. It records column widths, links a_rec to fgcFOMarketAll and applies
        /// the exchange and theme colours. Finally it hides, orders and sizes the columns.
        /// </summary>
        public void FAOSymbolView(List<SelectedSymbol> a_SymAddToWatch,CiRecord a_rec)
        {
            List<int> lstColIndexes = new List<int>();
            ExchangeHelper exchange = null;
            // Subscriptions stop before the records and rows are cleared, so no live update lands
            // on rows that are about to go.
            StopSubscribe();
            m_arDispRecords.Clear();
            fgcMarketAll.Rows = 1;

            // A new FOSymbolCMPrice replaces any earlier one for each rebuild, and the grid
            // switches to the F&O context menu.
            m_FOSymbolRateInCM = new FOSymbolCMPrice();
            fgcMarketAll.ContextMenuStrip = contextMenuFOSymbols;

            Dictionary<string, bool> arDispColAndSelection;
            C1.Win.C1FlexGrid.Classic.C1FlexGridClassic pnlGrid = null;
            List<int> lstWidth = new List<int>();
            List<string> lstHeaderCptn = new List<string>();
            arDispColAndSelection = new Dictionary<string, bool>();
            string masterfilepath = "";
            string newprefix="";
            // The workspace name becomes the settings prefix only for a cascade-style workspace;
            // otherwise LoadCols gets an empty prefix.
            if (pWrkSpc != null && ((object)pWrkSpc.m_wrkSpcStyle).ToString() == "STYLE_CASCADE")
                newprefix = pWrkSpc.m_wrkSpcName;
            lstHeaderCptn.Clear();
            // LoadCols fills, through ref, the column-to-selected map, the width list and the
            // header captions that the column loop at the end of this method uses.
            saveandrestre.LoadCols(this.Name, fgcMarketAll, pnlGrid, ref arDispColAndSelection, ref lstWidth, ref lstHeaderCptn, false, ref masterfilepath,newprefix);
            int index = 0;
            AddSymbolsToWatch(a_SymAddToWatch, lstColIndexes);
            // Adds only names not already in m_WidthDictFoSymbol, so widths captured by an earlier
            // call survive a rebuild; -1 is stored as 90, as in widthDict.
            foreach (var c in fgcMarketAll.ColumnCollection)
            {
                if (((Column)c).Width == -1)
                {
                    if (!m_WidthDictFoSymbol.ContainsKey(((Column)c).Name))
                        m_WidthDictFoSymbol.Add(((Column)c).Name, 90);
                }
                else
                {
                    if (!m_WidthDictFoSymbol.ContainsKey(((Column)c).Name))
                        m_WidthDictFoSymbol.Add(((Column)c).Name, ((Column)c).Width);
                }
              
            }
            m_FOSymbolRateInCM.SetFAOsymbol(ref fgcFOMarketAll, ref a_rec);

            // The exchange's colour setting is a string parsed with int.Parse and passed to
            // Color.FromArgb. It recolours only the symbol cell in a_rec's row.
            exchange = MdiTrading.CurrentExchanges[a_rec.p_Exchange];
            if(!string.IsNullOrEmpty(exchange.SetExchangeColor))
                fgcMarketAll.set_Cell(C1.Win.C1FlexGrid.Classic.CellPropertySettings.flexcpForeColor, a_rec.p_RowIndex, fgcMarketAll.ColumnCollection.IndexOf("symbolMarketAll"), a_rec.p_RowIndex, fgcMarketAll.ColumnCollection.IndexOf("symbolMarketAll"), (object)System.Drawing.Color.FromArgb(int.Parse(exchange.SetExchangeColor)));
            // Theme colours are looked up in DicTeamsettings under the current theme name and
            // applied only when a theme name is set. Each value is parsed as an ARGB integer.
            if (!string.IsNullOrEmpty(MdiTrading.strThemes))
            {
                fgcMarketAll.BackColorAlternate = System.Drawing.Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorAlternate));
                fgcMarketAll.BackColorBkg = System.Drawing.Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorBkg));
                fgcMarketAll.BackColor = System.Drawing.Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColor));
                fgcMarketAll.BackColorSel = System.Drawing.Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackcolorsel));
                fgcMarketAll.Styles.Focus.BackColor = System.Drawing.Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackcolorsel));
            }
            bool bIsSelected;
            int ColIndex;
            // Unselected columns are hidden in place. Each selected column moves to the next slot
            // and takes that slot's width, so lstWidth is read in the order of selected columns.
            // Example: A(true), B(false), C(true) puts A at 0 with lstWidth[0] and C at 1 with
            // lstWidth[1], and hides B.
            foreach (string colHdr in arDispColAndSelection.Keys)
            {
                bIsSelected = arDispColAndSelection[colHdr];
                ColIndex = fgcMarketAll.get_ColIndex(colHdr);
                fgcMarketAll.set_ColHidden(ColIndex, !bIsSelected);
                if (bIsSelected)
                {
                    fgcMarketAll.ColumnCollection.Move(ColIndex, index);
                    fgcMarketAll.set_ColWidth(index, lstWidth[index]);
                    index++;
                }
            }
        }

        /// <summary>
        /// Switches the form into F&amp;O detail mode. It hides the toolbars, shows fgcFOMarketAll,
        /// disables and disposes the watch context menu, and sets b_FAOWatch. It also hides the
        /// Alert and corporate columns with blank captions and shows the instrument type, expiry,
        /// strike and option type columns.
        /// </summary>
        public void HideButtonsInFAODetails()
        {
            tstripClassic.Visible = false;
            tsSector.Visible = false;
            fgcFOMarketAll.Visible = true;
            contextMenuWatch.Enabled = false;
            contextMenuWatch.Dispose();
            b_FAOWatch = true;
            Text = MdiTrading.resources.GetString("FO Symbols");
            fgcMarketAll.set_ColHidden(fgcMarketAll.ColumnCollection.IndexOf("Alert"), true);
            fgcMarketAll.ColumnCollection[fgcMarketAll.ColumnCollection.IndexOf("Alert")].Caption = "";
            fgcMarketAll.set_ColHidden(fgcMarketAll.ColumnCollection.IndexOf("corporate"), true);
            fgcMarketAll.ColumnCollection[fgcMarketAll.ColumnCollection.IndexOf("corporate")].Caption = "";
            fgcMarketAll.set_ColHidden(fgcMarketAll.ColumnCollection.IndexOf("instType"), false);
            fgcMarketAll.set_ColHidden(fgcMarketAll.ColumnCollection.IndexOf("expDate"), false);
            fgcMarketAll.set_ColHidden(fgcMarketAll.ColumnCollection.IndexOf("strike"), false);
            fgcMarketAll.set_ColHidden(fgcMarketAll.ColumnCollection.IndexOf("optType"), false);
        }

        /// <summary>
        /// The three workspace menu handlers only forward to the main form.
        /// </summary>
        private void On_SaveAllWsp_Click(object sender, EventArgs e)
        {
            frmMain.SaveWorkSpaces(true, true);
        }

        private void On_contxtCustomWsp_Click(object sender, EventArgs e)
        {
            frmMain.CreateCustomWorkspace();
        }

        private void On_contxtmnuDelete_Click(object sender, EventArgs e)
        {
            frmMain.DelectedSelectedWorkspace();
        }

        /// <summary>
        /// Classic pivot point: the mean of high, low and close. Example: 110, 90, 100 gives (110 +
        /// 90 + 100) / 3 = 100.
        /// </summary>
        public double CalculatePivot(double high, double low, double close)
        {
            return (high + low + close) / 3;
        }

        /// <summary>
        /// Returns keyboard focus to the grid once a row has been dragged.
        /// </summary>
        private void fgcMarketAll_AfterDragRow(object sender, C1.Win.C1FlexGrid.DragRowColEventArgs e)
        {
            fgcMarketAll.Select();
        }   

        #region RightClickMenu

        /// <summary>
        /// The clicked item's Tag holds a URL format string. Placeholder {0} receives the active
        /// row's ISIN and {1} an empty string, and the result opens as a company profile. The
        /// handler returns silently when the Tag is null, no row is active, or the row's exchange
        /// is not in CurrentExchanges.
        /// </summary>
        private void contextMnuCompanyInfo_Click(object sender, EventArgs e)
        {
            ExchangeHelper exchange;
            string strUrl="";
            ToolStripMenuItem tsmi = (ToolStripMenuItem)sender;
            if (tsmi.Tag != null)
            {
                CiRecord c = GetActiveRow();
                if (c == null)
                    return;
                string exc = c.p_Exchange.ToString();


                if (MdiTrading.CurrentExchanges.ContainsKey(exc))
                    exchange = MdiTrading.CurrentExchanges[exc];
                else
                    return;

                exchange.GetCompanyCode(c.p_strName);
                strUrl = tsmi.Tag.ToString();
                string strIsin = exchange.GetISIN(exc, c.p_strName, c.p_strSeries);
                strUrl = string.Format(strUrl, strIsin, "");
                pWrkSpc.m_frmMdi.onCompanyProfile(strUrl);
                // Clears the Tag on contextMnuCompanyInfo after use, so a later click on it does
                // nothing until the Tag is set again.
                contextMnuCompanyInfo.Tag = null;
            }


        }

        private void contextmnuGraph_Click(object sender, EventArgs e)
        {
            CallNewChart();
        }
        private void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExporttoExcel(fgcMarketAll);
        }

        /// <summary>
        /// Lets the user pick an .xls path and saves the grid, including fixed cells, as sheet
        /// "Watch". Cancelling saves nothing, and any exception is written to the log instead of
        /// being raised.
        /// </summary>
        private void ExporttoExcel(C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcGrid)
        {
            try
            {
                string strOutputFileToSave = "";

                SaveFileDialog sfdOpenExcel = new SaveFileDialog();
                sfdOpenExcel.AddExtension = true;
                sfdOpenExcel.CheckPathExists = true;
                sfdOpenExcel.Filter = "Excel Workbooks (*.xls) | *.xls";
                sfdOpenExcel.OverwritePrompt = true;
                sfdOpenExcel.FileName = "Watch";
                sfdOpenExcel.Title = "Save Excel Formatted Report";
                // The path starts empty, so the dialog is always shown.
                if (strOutputFileToSave.Equals(""))
                {
                    if (sfdOpenExcel.ShowDialog() == DialogResult.OK)
                    {
                        strOutputFileToSave = sfdOpenExcel.FileName;
                    }
                    else
                    {
                        // A SaveFileDialog can change the process's current directory. The
                        // directory is reset to the application path on both cancel and success.
                        System.Environment.CurrentDirectory = MdiTrading.AppPath;
                        return;
                    }
                }

                fgcGrid.SaveExcel(strOutputFileToSave, "Watch", FileFlags.IncludeFixedCells);
                System.Environment.CurrentDirectory = MdiTrading.AppPath;
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Exprt to excel error in Watch");
            }
        }

        /// <summary>
        /// Works on the active workspace's selected row, not necessarily this form's, and does
        /// nothing when no row is selected. The announcements window is created once and reused
        /// while open, and its closing handler is attached only at creation. Symbols are added
        /// first, then the layout is recalculated, saved properties are applied and, for Arabic,
        /// the layout is mirrored, before the window is shown and the menu item checked.
        /// </summary>
        private void mnuCorpAnnouncements_Click(object sender, EventArgs e)
        {
            SaveAndRestore3 sndr = new SaveAndRestore3();
            CiRecord active = MdiTrading.m_ActiveWorkSpc.GetActiveRow();
            if(active != null)
            {
                if (frmMain.m_CorpAnnsFrm == null)
                {
                    frmMain.m_CorpAnnsFrm = new CorporateAnnouncementForm();
                    frmMain.m_CorpAnnsFrm.FormClosing += new FormClosingEventHandler(m_CorpAnnsFrm_FormClosing);
                }
                frmMain.m_CorpAnnsFrm.AddSelectedSymbols(CommonModule.GetSelectedSymbols(active));
                
                frmMain.RecalcLayout(frmMain.m_CorpAnnsFrm);
                sndr.LoadFormProperties(frmMain.m_CorpAnnsFrm);
                if (MdiTrading.Arabic)
                {
                    frmMain.changeFormLayout(frmMain.m_CorpAnnsFrm, true);
                }
                frmMain.mnuCorporateAnnouncements.Checked = true;
                frmMain.m_CorpAnnsFrm.Visible = true;
                frmMain.m_CorpAnnsFrm.BringToFront();
                frmMain.m_CorpAnnsFrm.Show();
            }
            
        }

        /// <summary>
        /// Unchecks the main-menu item and drops the stored window so the next click builds a new
        /// one. Focus then goes to flp in heatmap mode, or otherwise to the active workspace's
        /// watch grid when one exists.
        /// </summary>
        void m_CorpAnnsFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            frmMain.mnuCorporateAnnouncements.Checked = false;
            frmMain.m_CorpAnnsFrm = null;
            if (heatmap)
                flp.Focus();
            else
            {
                if (MdiTrading.m_ActiveWorkSpc != null)
                {
                    if (MdiTrading.m_ActiveWorkSpc.m_frmWatch != null)
                        MdiTrading.m_ActiveWorkSpc.m_frmWatch.fgcMarketAll.Focus();
                }
            }
  
        }

        /// <summary>
        /// Same create-once, reuse-while-open pattern as the announcements window, for corporate
        /// actions, using AddWatchSymbol.
        /// </summary>
        private void mnuCorpAction_Click(object sender, EventArgs e)
        {
            SaveAndRestore3 sndr = new SaveAndRestore3();
            CiRecord active = MdiTrading.m_ActiveWorkSpc.GetActiveRow();
            if (active != null)
            {
                if (frmMain.m_CorpActionFrm == null)
                {
                    frmMain.m_CorpActionFrm = new CorporateActionForm();
                    frmMain.m_CorpActionFrm.FormClosing += new FormClosingEventHandler(m_CorpActionFrm_FormClosing);
                }
                frmMain.m_CorpActionFrm.AddWatchSymbol(CommonModule.GetSelectedSymbols(active));
                frmMain.RecalcLayout(frmMain.m_CorpActionFrm);
                sndr.LoadFormProperties(frmMain.m_CorpActionFrm);
                if (MdiTrading.Arabic)
                {
                    frmMain.changeFormLayout(frmMain.m_CorpActionFrm, true);
                }
                frmMain.mnuCorporateAction.Checked = true;
                frmMain.m_CorpActionFrm.Visible = true;
                frmMain.m_CorpActionFrm.BringToFront();
                frmMain.m_CorpActionFrm.Show();
            }
        }

        /// <summary>
        /// Clears the stored corporate-action window and its menu check, then restores focus as the
        /// announcements handler does.
        /// </summary>
        void m_CorpActionFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            frmMain.mnuCorporateAction.Checked = false;
            frmMain.m_CorpActionFrm = null;
            if (heatmap)
                flp.Focus();
            else
            {
                if (MdiTrading.m_ActiveWorkSpc != null)
                {
                    if (MdiTrading.m_ActiveWorkSpc.m_frmWatch != null)
                        MdiTrading.m_ActiveWorkSpc.m_frmWatch.fgcMarketAll.Focus();
                }
            }

        }

        /// <summary>
        /// Board-meeting window, with the same active-row check, single instance and setup order as
        /// the other info windows.
        /// </summary>
        private void mnuBoardMeetings_Click(object sender, EventArgs e)
        {
            SaveAndRestore3 sndr = new SaveAndRestore3();
            CiRecord active = MdiTrading.m_ActiveWorkSpc.GetActiveRow();
            if (active != null)
            {
                if (frmMain.m_BoardMeetFrm == null)
                {
                    frmMain.m_BoardMeetFrm = new BoardMeetingForm();
                    frmMain.m_BoardMeetFrm.FormClosing += new FormClosingEventHandler(m_BoardMeetFrm_FormClosing);
                }
                frmMain.m_BoardMeetFrm.AddWatchSymbol(CommonModule.GetSelectedSymbols(active));
                frmMain.RecalcLayout(frmMain.m_BoardMeetFrm);
                sndr.LoadFormProperties(frmMain.m_BoardMeetFrm);
                if (MdiTrading.Arabic)
                {
                    frmMain.changeFormLayout(frmMain.m_BoardMeetFrm, true);
                }
                frmMain.mnuBoardMeetings.Checked = true;
                frmMain.m_BoardMeetFrm.Visible = true;
                frmMain.m_BoardMeetFrm.BringToFront();
                frmMain.m_BoardMeetFrm.Show();
            }
        }

        /// <summary>
        /// Clears the board-meeting reference and its menu check so a later click creates a new
        /// window.
        /// </summary>
        void m_BoardMeetFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            frmMain.mnuBoardMeetings.Checked = false;
            frmMain.m_BoardMeetFrm = null;
            if (heatmap)
                flp.Focus();
            else
            {
                if (MdiTrading.m_ActiveWorkSpc != null)
                {
                    if (MdiTrading.m_ActiveWorkSpc.m_frmWatch != null)
                        MdiTrading.m_ActiveWorkSpc.m_frmWatch.fgcMarketAll.Focus();
                }
            }
        }

        /// <summary>
        /// Bulk-deal window, with the same pattern as the other info windows.
        /// </summary>
        private void mnuBulkDeal_Click(object sender, EventArgs e)
        {
            SaveAndRestore3 sndr = new SaveAndRestore3();
            CiRecord active = MdiTrading.m_ActiveWorkSpc.GetActiveRow();
            if (active != null)
            {
                if (frmMain.m_BulkFrm == null)
                {
                    frmMain.m_BulkFrm = new BulkDealForm();
                    frmMain.m_BulkFrm.FormClosing += new FormClosingEventHandler(m_BulkFrm_FormClosing);
                }
                frmMain.m_BulkFrm.AddWatchSymbol(CommonModule.GetSelectedSymbols(active));
                frmMain.RecalcLayout(frmMain.m_BulkFrm);
                sndr.LoadFormProperties(frmMain.m_BulkFrm);
                if (MdiTrading.Arabic)
                {
                    frmMain.changeFormLayout(frmMain.m_BulkFrm, true);
                }
                frmMain.mnuBulkDeal.Checked = true;
                frmMain.m_BulkFrm.Visible = true;
                frmMain.m_BulkFrm.BringToFront();
                frmMain.m_BulkFrm.Show();
            }
        }

        /// <summary>
        /// Clears the bulk-deal reference and its menu check, then restores focus.
        /// </summary>
        void m_BulkFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            frmMain.mnuBulkDeal.Checked = false;
            frmMain.m_BulkFrm = null;
            if (heatmap)
                flp.Focus();
            else
            {
                if (MdiTrading.m_ActiveWorkSpc != null)
                {
                    if (MdiTrading.m_ActiveWorkSpc.m_frmWatch != null)
                        MdiTrading.m_ActiveWorkSpc.m_frmWatch.fgcMarketAll.Focus();
                }
            }
        }

        /// <summary>
        /// Block-deal window, with the same pattern as the other info windows.
        /// </summary>
        private void mnuBlockDeal_Click(object sender, EventArgs e)
        {
            SaveAndRestore3 sndr = new SaveAndRestore3();
            CiRecord active = MdiTrading.m_ActiveWorkSpc.GetActiveRow();
            if (active != null)
            {
                if (frmMain.m_BlockFrm == null)
                {
                    frmMain.m_BlockFrm = new BlockDealForm();
                    frmMain.m_BlockFrm.FormClosing += new FormClosingEventHandler(m_BlockFrm_FormClosing);
                }
                frmMain.m_BlockFrm.AddWatchSymbol(CommonModule.GetSelectedSymbols(active));
                frmMain.RecalcLayout(frmMain.m_BlockFrm);
                sndr.LoadFormProperties(frmMain.m_BlockFrm);
                if (MdiTrading.Arabic)
                {
                    frmMain.changeFormLayout(frmMain.m_BlockFrm, true);
                }
                frmMain.mnuBlockDeal.Checked = true;
                frmMain.m_BlockFrm.Visible = true;
                frmMain.m_BlockFrm.BringToFront();
                frmMain.m_BlockFrm.Show();
            }
        }

        /// <summary>
        /// Clears the block-deal reference and its menu check, then restores focus.
        /// </summary>
        void m_BlockFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            frmMain.mnuBlockDeal.Checked = false;
            frmMain.m_BlockFrm = null;
            if (heatmap)
                flp.Focus();
            else
            {
                if (MdiTrading.m_ActiveWorkSpc != null)
                {
                    if (MdiTrading.m_ActiveWorkSpc.m_frmWatch != null)
                        MdiTrading.m_ActiveWorkSpc.m_frmWatch.fgcMarketAll.Focus();
                }
            }
        }
        /// <summary>
        /// Clears the pop-out graph flag on the shared settings reader, then passes the active
        /// workspace's selected row to SetGraphDetails.
        /// </summary>
        private void mnuAdvancedGraph_Click(object sender, EventArgs e)
        {
            MdiTrading.m_ConnSettingsReader.b_ShowGraphInPopOutwindow = false;
            frmMain.SetGraphDetails(MdiTrading.m_ActiveWorkSpc.GetActiveRow());
        }
        
        #endregion

        /// <summary>
        /// In MiniWatch, Sector and ActionWatch workspaces, only the grid whose selection moved
        /// keeps its highlight; every other grid in the workspace is set to never highlight. The
        /// cast needs every form in those workspaces to be a Watch.
        /// </summary>
        private void fgcMarketAll_RowColChange(object sender, EventArgs e)
        {
            if (pWrkSpc.GetName() == "MiniWatch" || pWrkSpc.GetName() == "Sector" ||
                pWrkSpc.GetName() == "ActionWatch")
            {
                foreach (Form f in pWrkSpc.m_wrkSpcForms)
                {
                    Trading.Watch w = (Watch)f;
                    if (w != this)
                        w.fgcMarketAll.HighLight = HighLightEnum.Never;
                    else
                        w.fgcMarketAll.HighLight = HighLightEnum.Always;
                }
            }
        }  

        #region Helper Methods
        /// <summary>
        /// Hides the add and delete controls and disables the delete menu item.
        /// </summary>
        public void SetVisibility()
        {
            btnAddSymbol.Visible = false;
            btnAddInstruments.Visible = false;
            btnDeleteSymbol.Visible = false;
            toolStripSeparator3.Visible = false;

            contextmnuAddSymbols.Visible = false;
            contextmnuDeleteSymbols.Enabled = false;
        }
        /// <summary>
        /// Like SetVisibility, but leaves the delete button and delete menu item as they are.
        /// </summary>
        public void SetVisibleResearchMsg()
        {
            btnAddSymbol.Visible = false;
            btnAddInstruments.Visible = false;
            toolStripSeparator3.Visible = false;

            contextmnuAddSymbols.Visible = false;
        }
        

        /// <summary>
        /// Appends two labels to the classic toolbar. removeToolStrip removes them and nulls the
        /// fields, so each create should be paired with one remove.
        /// </summary>
        public void createToolStrip()
        {
            tslIndexValue = new ToolStripLabel();
            tslIndexPercent = new ToolStripLabel();
            tstripClassic.Items.Add(tslIndexValue);
            tstripClassic.Items.Add(tslIndexPercent);
        }

        public void removeToolStrip()
        {
            tstripClassic.Items.Remove(tslIndexValue);
            tstripClassic.Items.Remove(tslIndexPercent);
            tslIndexValue = null;
            tslIndexPercent = null;
        }


        /// <summary>
        /// Reorders s to follow m_lstSavedCiRecords, matching on symbol, series and exchange, then
        /// inserts a blank SelectedSymbol wherever a saved record has p_AddBlankRow. Symbols with
        /// no saved match stay after the matched ones, in their own order. Example: saved [X,
        /// Y(blank), Z] and s [Z, X] give [X, Z], then a blank inserted at 1 gives [X, blank, Z].
        /// </summary>
        public List<SelectedSymbol> SetIndex(ref List<SelectedSymbol> s)
        {
            List<int> blankrowpos = new List<int>();
            int insertPos = 0;
            int index = -1;
            foreach (CiRecord record in m_lstSavedCiRecords)
            {
                index++;
                if (m_lstSavedCiRecords[index].p_AddBlankRow)
                    blankrowpos.Add(index);
                for (int j = 0; j < s.Count; j++)
                {
                    if (s[j].strSymbol == record.p_strName && s[j].strSeries == record.p_strSeries && s[j].strExchange == record.p_Exchange)
                    {
                        // When the match lies at or after insertPos, inserting the copy shifts the
                        // original to j + 1, which is why position is incremented before RemoveAt.
                        int position = j;
                        s.Insert(insertPos, s[j]);
                        position++;
                        s.RemoveAt(position);
                        insertPos++;
                        break;
                    }
                }
            }

            // Blank positions are indexes into the saved list and are inserted in ascending order,
            // so earlier inserts push later entries into place.
            for (int i = 0; i < blankrowpos.Count; i++)
            {
                SelectedSymbol sym = new SelectedSymbol();
                sym.IsBlankRow = true;
                s.Insert(blankrowpos[i], sym);
            }
            return s;
        }

        /// <summary>
        /// Hides every column, then shows only the listed ones by name. Names not found in the grid
        /// are simply skipped.
        /// </summary>
        public void LoadMFColumnDetails()
        {
            foreach (Column column in fgcMarketAll.ColumnCollection)
            {
                int columnindex = column.Index;
                fgcMarketAll.set_ColHidden(columnindex, true);
            }
            foreach (Column column in fgcMarketAll.ColumnCollection)
            {
                if (column.Name.Equals("symbolMarketAll") || column.Name.Equals("Series") || column.Name.Equals("Exchange")
                    || column.Name.Equals("ISIN") || column.Name.Equals("CompanyName") || column.Name.Equals("Amccode")
                    || column.Name.Equals("92") || column.Name.Equals("37") || column.Name.Equals("CategoryCode"))
                {
                    int columnindex = column.Index;
                    fgcMarketAll.set_ColHidden(columnindex, false);
                }
            }
        }

        /// <summary>
        /// Hides the add, delete and reset-to-previous buttons.
        /// </summary>
        public void SetVisibleAddDeleteButton()
        {
            btnAddSymbol.Visible = false;
            btnAddInstruments.Visible = false;
            btnDeleteSymbol.Visible = false;
            ResetToPrev.Visible = false;
        }
        #endregion Helper Methods

        /// <summary>
        /// Row and RowSel both above 0 open comments for the active workspace's selected row. Row
        /// above 0 without a positive RowSel asks the user to pick a row. Row below 0 asks the user
        /// to add symbols, and Row equal to 0 does nothing.
        /// </summary>
        private void mnuUserComments_Click(object sender, EventArgs e)
        {
            if (fgcMarketAll.Row > 0 && fgcMarketAll.RowSel > 0)
            {
                frmMain.setUserComments(MdiTrading.m_ActiveWorkSpc.GetActiveRow());
            }
            else if(fgcMarketAll.Row> 0)
            {
                MessageBox.Show(MdiTrading.resources.GetString("msgAddcomments"), MdiTrading.resources.GetString("message158"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                    MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
            }
            else if(fgcMarketAll.Row< 0)
            {
                MessageBox.Show(MdiTrading.resources.GetString("msgInsertsymbols"),MdiTrading.resources.GetString("message160"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                    MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
            }
        }

        /// <summary>
        /// These three handlers forward to the main form's menu handlers with null sender and
        /// arguments.
        /// </summary>
        private void mnuOrderStatus_Click(object sender, EventArgs e)
        {
            frmMain.mnuOrderStatus_Click(null, null);
        }

        private void mnuTradeSummary_Click(object sender, EventArgs e)
        {
            frmMain.mnuTradeSummary_Click(null, null);
        }

        private void mnuPortfolio_Click(object sender, EventArgs e)
        {
            frmMain.mnuPosition_Click(null,null);
        }

        /// <summary>
        /// Opens a buy order with the main form's stored buy product, or "CASH" when none is set;
        /// true marks a buy.
        /// </summary>
        private void mnuBuy_Click(object sender, EventArgs e)
        {
            string prod ="";
            if (frmMain.strBuyProduct != null)
                prod = frmMain.strBuyProduct;
            else
                prod = "CASH";
            frmMain.SetOrderWindow(true,prod);
        }

        /// <summary>
        /// Sell counterpart of mnuBuy_Click: it uses the stored sell product or "CASH", with false
        /// marking a sell.
        /// </summary>
        private void mnuSell_Click(object sender, EventArgs e)
        {
            string prod = "";
            if (frmMain.strSellProduct != null)
                prod = frmMain.strSellProduct;
            else
                prod = "CASH";
            frmMain.SetOrderWindow(false, prod);
        }
    }
}
