using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using FEAPI;

namespace Trading
{
    /// <summary>
    /// The members of Watch that its callers use and no other part declares: the constructor, the
    /// workspace and saved-state accessors, subscription, the active row and the heat map tiles.
    /// </summary>
    public partial class Watch : MagicForm
    {
        public Watch(MdiTrading frm)
        {
            InitializeComponent();
            frmMain = frm;
            Icon = MdiTrading.Appl_Ion;
            Max_Rows = MAX_ROWS;
            SectorName = "";
            m_WidthDict = new Dictionary<string, int>();
            m_WidthDictFoSymbol = new Dictionary<string, int>();
            widthDict();
            saveandrestre = new SaveAndRestore3();
            ResearchTip = new ToolTip();
            minusvalues = new Dictionary<string, decimal>();
            positivevalues = new Dictionary<string, decimal>();
            heatmapvalues = new Dictionary<string, decimal>();
            heatmapltp = new Dictionary<string, decimal>();
            heatmapname = new Dictionary<string, string>();
            heatmapcolor = new Dictionary<string, string>();
            heatmapFODetails = new Dictionary<string, string>();
            dictheatmapPanels = new Dictionary<string, Panel>();
            heatmapPanels = new List<Panel>();
            heatmapimage = BtnHeatMap.Image;
        }

        /// <summary>A market data update of a row's record: drawn by DoUpdate on the form's thread.</summary>
        public override void UpdateWatch(CiRecord a_rec)
        {
            try
            {
                if (!IsDisposed)
                    BeginInvoke(new DoUpdateDelegate(DoUpdate), a_rec);
            }
            catch { }
        }

        /// <summary>
        /// A ranking update of the watch's rank record (SubscribeNewRIC): the ranked contracts' scrip codes (field 35), best
        /// first, laid into the rows by DosecurityUpdate on the form's thread.
        /// </summary>
        public override void UpdateWatch(ArrayList a_fldValist, int Fid)
        {
            try
            {
                if (Fid == 35 && !IsDisposed)
                    BeginInvoke(new DosecurityUpdateDelegate(DosecurityUpdate), a_fldValist);
            }
            catch { }
        }

        /// <summary>
        /// Row i takes the i-th contract of the ranking: a row whose contract changed is filled with the new one and moved
        /// to its subject (the old one dropped); rows past the list are emptied and unsubscribed.
        /// </summary>
        private void DosecurityUpdate(ArrayList a_fldValist)
        {
            if (m_arDispRecs == null || a_ExgHelper == null)
                return;
            for (int i = 0; i < MAX_ROWS; i++)
            {
                CiRecord rec = m_arDispRecs[i];
                SelectedSymbol s = i < a_fldValist.Count ? a_ExgHelper.GetSymbolDetails(a_fldValist[i].ToString()) : new SelectedSymbol();
                if (rec.p_strScripcode == s.strVenuScripCode)
                    continue;
                string oldRic = rec.p_RIC;
                if (s.strSymbol == "")
                    m_arUpdate[i].UnSubscribe();
                rec.ResetContent();
                fgcMarketAll.Clear(ClearFlags.Content, rec.p_RowIndex, 0, rec.p_RowIndex, fgcMarketAll.Cols - 1);
                if (s.strSymbol == "")
                    continue;
                rec.p_Exchange = s.strExchange;
                rec.p_strName = s.strSymbol;
                rec.p_strSeries = s.strSeries;
                rec.p_instType = s.strInstType;
                rec.p_expDate = s.strExpDate;
                rec.p_strikePrice = s.strStrike;
                rec.p_optType = s.strOptType;
                a_ExgHelper.GetRIC(ref rec, "FD");
                rec.setVenueDisplayFormat = a_ExgHelper.SetGetPrecision;
                rec.SetFieldDisplayFormat();
                foreach (KeyValuePair<string, string> cell in new Dictionary<string, string> { { "symbolMarketAll", rec.p_strName }, { "Series", rec.p_strSeries },
                    { "RIC", rec.p_RIC }, { "Exchange", rec.p_Exchange }, { "instType", rec.p_instType }, { "expDate", rec.p_expDate },
                    { "strike", rec.p_strikePrice }, { "optType", rec.p_optType }, { "DisplaySymbol", a_ExgHelper.GetSymbolInfo(rec)[1] } })
                    fgcMarketAll.SetData(rec.p_RowIndex, fgcMarketAll.ColumnCollection.IndexOf(cell.Key), cell.Value);
                m_arUpdate[i].OnSubscribeUnSubscribe(ref oldRic);
            }
        }

        public void SetWorkSpace(Workspace aWrkSpc)
        {
            pWrkSpc = aWrkSpc;
        }

        public string SetGetSector
        {
            get { return SectorName; }
            set { SectorName = value; }
        }

        public Dictionary<int, CiRecord> GetSymbolsRec()
        {
            return m_arDispRecords;
        }

        public int GetRecordCount()
        {
            return m_arDispRecords.Count;
        }

        public void SetSaveSymbolsRec(List<CiRecord> lstCiRecords)
        {
            m_lstSavedCiRecords = lstCiRecords;
        }

        public List<CiRecord> GetSavedSymbolsRec()
        {
            return m_lstSavedCiRecords;
        }

        public void SetSavedColumns(Dictionary<string, bool> columns)
        {
            Columns = columns;
        }

        public void SetSavedColumnsWidth(Dictionary<string, int> widths)
        {
            WidthDict = widths;
        }

        /// <summary>
        /// The record of the grid's current row, or null when only the header row is there.
        /// </summary>
        public CiRecord GetActiveRow()
        {
            if (fgcMarketAll.Row < 1)
                return null;
            return GetSelectedSymbolRec();
        }

        /// <summary>
        /// Selects the whole row under the mouse.
        /// </summary>
        public void SetSelectRow()
        {
            int nRow = fgcMarketAll.MouseRow;
            if (nRow > 0 && nRow < fgcMarketAll.Rows)
                fgcMarketAll.Select(nRow, 0, nRow, fgcMarketAll.Cols - 1);
        }

        /// <summary>
        /// Puts the saved records (workspace file or last saved state) into the grid; the saved
        /// alert, research and comment settings go onto the new records.
        /// </summary>
        public void LoadSymbolsToWatch()
        {
            List<SelectedSymbol> symbols = new List<SelectedSymbol>();
            foreach (CiRecord saved in m_lstSavedCiRecords)
            {
                SelectedSymbol s = new SelectedSymbol();
                s.strExchange = saved.p_Exchange; s.strSymbol = saved.p_strName; s.strSeries = saved.p_strSeries;
                s.strInstType = saved.p_instType; s.strExpDate = saved.p_expDate; s.strStrike = saved.p_strikePrice;
                s.strOptType = saved.p_optType; s.strVenuScripCode = saved.p_strScripcode; s.IsBlankRow = saved.p_AddBlankRow;
                symbols.Add(s);
            }
            AddSymbolsToWatch(symbols, new List<int>());
            foreach (CiRecord rec in m_arDispRecords.Values)
            {
                CiRecord saved = m_lstSavedCiRecords.FirstOrDefault(r => r.p_strName == rec.p_strName && r.p_Exchange == rec.p_Exchange && r.p_strSeries == rec.p_strSeries && r.p_expDate == rec.p_expDate && r.p_strikePrice == rec.p_strikePrice && r.p_optType == rec.p_optType);
                if (saved == null || rec.p_AddBlankRow)
                    continue;
                rec.p_SetAlert = saved.p_SetAlert; rec.p_Alert = saved.p_Alert; rec.p_AlertField = saved.p_AlertField;
                rec.p_AlertTime = saved.p_AlertTime; rec.p_AlertValue = saved.p_AlertValue; rec.p_SetAlertToDate = saved.p_SetAlertToDate;
                rec.p_ShowAlert = saved.p_ShowAlert; rec.p_researchMsg = saved.p_researchMsg; rec.p_buySell = saved.p_buySell;
                rec.p_ValidUpto = saved.p_ValidUpto; rec.p_TrendImage = saved.p_TrendImage;
                fgcMarketAll.SetCellImage(rec.p_RowIndex, fgcMarketAll.ColumnCollection.IndexOf("Alert"), SetIconAlertResearchDesk(rec));
            }
        }

        /// <summary>
        /// Subscribes every row's updater that has a subject (set when the row was added), in one request.
        /// </summary>
        public void InitialSubscribe()
        {
            SubscriptionRequest request = new SubscriptionRequest(SubscriptionReqType.Add);
            foreach (RecordUpdater upd in m_arUpdate)
            {
                if (upd != null && !string.IsNullOrEmpty(upd.RemoveSubject))
                {
                    upd.ListenSubject = upd.RemoveSubject;
                    request.Add(upd);
                }
            }
            if (request.Count() > 0)
                MdsRequests.Subscribe(request);
            SubscribeStarted = true;
        }

        /// <summary>
        /// Unsubscribes every row that has a subject, in one request; rows and records stay.
        /// </summary>
        public void StopSubscribe()
        {
            SubscriptionRequest request = new SubscriptionRequest(SubscriptionReqType.Unsubscribe);
            foreach (RecordUpdater upd in m_arUpdate)
            {
                if (upd != null && !string.IsNullOrEmpty(upd.RemoveSubject))
                    request.Add(upd);
            }
            if (request.Count() > 0)
                MdsRequests.Subscribe(request);
            // A ranking watch also leaves its ranking.
            UnSubscribeOLDRIC();
            SubscribeStarted = false;
        }

        /// <summary>
        /// Opens the built-in chart of the active row in a pop-out window (as Ctrl+G does).
        /// </summary>
        private void CallNewChart()
        {
            frmMain.Newgraph = true;
            frmMain.Savedgraph = false;
            frmMain.Templategraph = false;
            MdiTrading.m_ConnSettingsReader.b_ShowGraphInPopOutwindow = true;
            frmMain.SetGraphDetails(GetActiveRow());
        }

        /// <summary>
        /// Opens the third-party web chart with the user's login, session and role (as the main
        /// window's web chart menu does).
        /// </summary>
        private void CallWebChart()
        {
            try
            {
                System.Diagnostics.Process.Start(Util.GetUltSetting("THIRDPARTYURL") + "u=" + MdiTrading.loginID + "&s=" + MdiTrading.OmsSesssionKey + "&m=th&t=ad&ut=" + MdiTrading.UserDetails.GetRoleID());
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error opening web chart: " + ex.Message);
            }
        }

        #region Heat map
        /// <summary>
        /// Adds the record's tile to the heat map (one panel per RIC, named by the RIC so that a
        /// drag carries its name) and its entries in the heat map tables.
        /// </summary>
        private void createheatmap(CiRecord rec)
        {
            if (string.IsNullOrEmpty(rec.p_RIC) || dictheatmapPanels.ContainsKey(rec.p_RIC))
                return;
            Panel pnl = new Panel();
            pnl.Name = rec.p_RIC;
            pnl.Size = new Size(110, 60);
            pnl.Margin = new Padding(2);
            pnl.BackColor = Color.Gray;
            Label lbl = new Label();
            lbl.Dock = DockStyle.Fill;
            lbl.TextAlign = ContentAlignment.MiddleCenter;
            lbl.ForeColor = Color.White;
            lbl.MouseDown += delegate { pnl.DoDragDrop(pnl.Name, DragDropEffects.Copy); };
            pnl.Controls.Add(lbl);
            heatmapvalues[rec.p_RIC] = 0;
            heatmapltp[rec.p_RIC] = 0;
            heatmapname[rec.p_RIC] = rec.p_strName + "|" + rec.p_Exchange + "|" + "1";
            heatmapcolor[rec.p_RIC] = ColorTranslator.ToHtml(pnl.BackColor);
            heatmapFODetails[rec.p_RIC] = (rec.p_expDate + " " + rec.p_strikePrice + " " + rec.p_optType).Trim();
            dictheatmapPanels[rec.p_RIC] = pnl;
            heatmapPanels.Add(pnl);
            flp.Controls.Add(pnl);
            ShowHeatmapTile(rec.p_RIC);
        }

        /// <summary>
        /// Colours each tile by its percentage change (green up, red down, deeper for a larger
        /// move, full at 5%) and lays the tiles out from the highest change to the lowest.
        /// </summary>
        private void changecolorandreorganize()
        {
            foreach (string ric in heatmapvalues.Keys)
            {
                if (!dictheatmapPanels.ContainsKey(ric))
                    continue;
                decimal per = heatmapvalues[ric];
                int depth = (int)(Math.Min(Math.Abs(per), 5m) * 30m);
                Color color = per > 0 ? Color.FromArgb(0, 100 + depth, 0) : per < 0 ? Color.FromArgb(100 + depth, 0, 0) : Color.Gray;
                dictheatmapPanels[ric].BackColor = color;
                heatmapcolor[ric] = ColorTranslator.ToHtml(color);
                ShowHeatmapTile(ric);
            }
            flp.SuspendLayout();
            int index = 0;
            foreach (string ric in heatmapvalues.OrderByDescending(v => v.Value).Select(v => v.Key))
            {
                if (dictheatmapPanels.ContainsKey(ric))
                    flp.Controls.SetChildIndex(dictheatmapPanels[ric], index++);
            }
            flp.ResumeLayout();
        }

        private void ShowHeatmapTile(string ric)
        {
            string[] name = heatmapname[ric].Split('|');
            dictheatmapPanels[ric].Controls[0].Text = name[0] + " " + heatmapFODetails[ric] + "\n" + name[1] + "\n" + heatmapltp[ric].ToString() + "  (" + heatmapvalues[ric].ToString("0.00") + "%)";
        }

        /// <summary>
        /// Flashes the tile on a price tick: blue for an up tick, orange for a down tick. OnTimerHeat
        /// gives the tile its colour back.
        /// </summary>
        private void heatmapblink(Panel pnl, string indicator, string ric)
        {
            if (indicator == "U")
                pnl.BackColor = Color.RoyalBlue;
            else if (indicator == "D")
                pnl.BackColor = Color.DarkOrange;
            ShowHeatmapTile(ric);
        }

        private void OnTimerHeat(object sender, System.Timers.ElapsedEventArgs e)
        {
            CTimer tmr = (CTimer)sender;
            tmr.Stop();
            if (!IsDisposed)
                BeginInvoke(new HeatmapUpdateDelegate(RestoreHeatmapColor), new object[] { tmr.npanel });
            tmr.Dispose();
        }

        private void RestoreHeatmapColor(Panel pnl)
        {
            string color;
            if (!pnl.IsDisposed && heatmapcolor.TryGetValue(pnl.Name, out color))
                pnl.BackColor = ColorTranslator.FromHtml(color);
        }
        #endregion
    }
}
