/*
 * Hosts up to nine instruments' market by price, market by order and chart windows as borderless
 * child forms in three 3 x 3 grids, one grid per tab. SetSymbolsMultiWatch rebuilds every window
 * from the instrument list, so index i of m_Symbols, of each window list and of each grid's
 * Controls all refer to the same instrument. InitialSubscribe, Unsubscribe and GetActiveRow rely
 * on that. SetWorkSpace must be called before the windows are built, since each window takes the
 * workspace when it is made. AddMultiSymbol edits a copy of the list and, on OK, rebuilds and
 * resubscribes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Trading
{
    /// <summary>
    /// The Multi View workspace: up to MAX_SYMBOLS instruments side by side, one tab showing their
    /// market by price windows, one their market by order windows and one their charts (3 x 3).
    /// </summary>
    public class MultiSubWatches : MagicForm
    {
        /// <summary>
        /// Nine cells fill one 3 x 3 grid; SetSymbolsMultiWatch drops any extra instruments, and
        /// the editor is given the same limit.
        /// </summary>
        public const int MAX_SYMBOLS = 9;

        private MdiTrading frmMdi;
        private Workspace pWrkSpc;
        private List<SelectedSymbol> m_Symbols = new List<SelectedSymbol>();

        public TabControl TabMainInMultiWatch;
        /// <summary>
        /// Index 0 holds the market by price windows, 1 the market by order windows and 2 the
        /// charts, in the order the tab pages are built below.
        /// </summary>
        private TableLayoutPanel[] m_Tables = new TableLayoutPanel[3];
        public List<MBP> ar_FrmMBPList = new List<MBP>();
        public List<MBO> ar_FrmMBOList = new List<MBO>();
        /// <summary>ChartStockx windows when MdiTrading.EXCLUDENEWGRPH, else Chart windows.</summary>
        public ArrayList ar_FrmChartList = new ArrayList();

        public MultiSubWatches(MdiTrading objMdi)
        {
            frmMdi = objMdi;
            Icon = MdiTrading.Appl_Ion;
            Name = "MultiSubWatches";
            Text = "Multi View";
            TabMainInMultiWatch = new TabControl();
            TabMainInMultiWatch.Name = "TabMainInMultiWatch";
            TabMainInMultiWatch.Dock = DockStyle.Fill;
            // Each row holds a page's Name and then its caption; the row index is also the index
            // into m_Tables.
            string[,] pages = { { "tbMultiMBP", "Market By Price" }, { "tbMultiMBO", "Market By Order" }, { "tbMultiChart", "Chart" } };
            for (int i = 0; i < 3; i++)
            {
                TabPage page = new TabPage(pages[i, 1]);
                page.Name = pages[i, 0];
                m_Tables[i] = new TableLayoutPanel();
                m_Tables[i].Dock = DockStyle.Fill;
                m_Tables[i].ColumnCount = 3;
                m_Tables[i].RowCount = 3;
                for (int j = 0; j < 3; j++)
                {
                    // Each direction gets three equal shares. Controls added without a cell fill
                    // the grid left to right, row by row, so the nth window lands in the nth cell.
                    m_Tables[i].ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.3F));
                    m_Tables[i].RowStyles.Add(new RowStyle(SizeType.Percent, 33.3F));
                }
                page.Controls.Add(m_Tables[i]);
                TabMainInMultiWatch.TabPages.Add(page);
            }
            Controls.Add(TabMainInMultiWatch);
        }

        public void SetWorkSpace(Workspace aWrkSpc)
        {
            pWrkSpc = aWrkSpc;
        }

        private static void Host(TableLayoutPanel table, Form frm)
        {
            // A Form must not be top level to be added as a child control; with no border and
            // docked, it fills its grid cell.
            frm.TopLevel = false;
            frm.FormBorderStyle = FormBorderStyle.None;
            frm.Dock = DockStyle.Fill;
            table.Controls.Add(frm);
            frm.Show();
        }

        /// <summary>The instruments shown (a saved Multi View, or the editor's list); the windows follow them.</summary>
        public void SetSymbolsMultiWatch(List<SelectedSymbol> a_Symbols)
        {
            // Stops the current windows' subscriptions before those windows are disposed below.
            Unsubscribe();
            m_Symbols = new List<SelectedSymbol>();
            foreach (SelectedSymbol s in a_Symbols)
            {
                // Nulls are skipped and only the first nine are kept; given twelve symbols, the
                // 10th to 12th are ignored.
                if (s != null && m_Symbols.Count < MAX_SYMBOLS)
                    m_Symbols.Add(s);
            }
            // Disposes and removes the old windows from all three grids and empties the lists, so
            // lists and grids start again at index 0.
            foreach (TableLayoutPanel table in m_Tables)
            {
                foreach (Control c in table.Controls)
                    c.Dispose();
                table.Controls.Clear();
            }
            ar_FrmMBPList.Clear();
            ar_FrmMBOList.Clear();
            ar_FrmChartList.Clear();
            // Makes one window of each kind per instrument, added in list order so index i matches
            // m_Symbols[i].
            foreach (SelectedSymbol s in m_Symbols)
            {
                MBP mbp = new MBP();
                mbp.SetWorkSpace(pWrkSpc);
                Host(m_Tables[0], mbp);
                ar_FrmMBPList.Add(mbp);
                MBO mbo = new MBO();
                mbo.SetWorkSpace(pWrkSpc);
                Host(m_Tables[1], mbo);
                ar_FrmMBOList.Add(mbo);
                Form chart;
                // The flag picks the chart type; ar_FrmChartList is non-generic because it holds
                // either type.
                if (MdiTrading.EXCLUDENEWGRPH)
                {
                    ChartStockx chartSto = new ChartStockx();
                    chartSto.SetWorkSpace(pWrkSpc);
                    chart = chartSto;
                }
                else
                {
                    Chart chartOld = new Chart(frmMdi);
                    chartOld.SetWorkSpace(pWrkSpc);
                    chart = chartOld;
                }
                Host(m_Tables[2], chart);
                ar_FrmChartList.Add(chart);
            }
        }

        public List<SelectedSymbol> GetSymbolsMultiWatch()
        {
            return m_Symbols;
        }

        /// <summary>Each window subscribes its instrument.</summary>
        public void InitialSubscribe()
        {
            // Indexes the three window lists by the symbol's position, so SetSymbolsMultiWatch
            // must have built them from this same list.
            for (int i = 0; i < m_Symbols.Count; i++)
            {
                SelectedSymbol s = m_Symbols[i];
                ar_FrmMBPList[i].AddSelectedSymbols(s);
                // The market by order window takes a CiRecord built from the symbol rather than
                // the symbol itself.
                ar_FrmMBOList[i].LoadInitialData(Record(s));
                if (ar_FrmChartList[i] is ChartStockx)
                    ((ChartStockx)ar_FrmChartList[i]).AddSelectedSymbols(s);
                else
                    ((Chart)ar_FrmChartList[i]).AddSelectedSymbols(s);
            }
        }

        public void Unsubscribe()
        {
            foreach (MBP mbp in ar_FrmMBPList)
                mbp.UnSubscribe();
            foreach (MBO mbo in ar_FrmMBOList)
                mbo.UnSubscribe();
            // Charts are held as object; the loop casts each one to MagicForm to reach
            // UnSubscribe.
            foreach (MagicForm chart in ar_FrmChartList)
                chart.UnSubscribe();
        }

        /// <summary>Edits the instruments (AddInstruments) and shows the new list.</summary>
        public void AddMultiSymbol()
        {
            // The editor works on a copy passed by reference, so a cancelled dialog leaves
            // m_Symbols and the windows unchanged.
            List<SelectedSymbol> symbols = new List<SelectedSymbol>(m_Symbols);
            List<int> deleted = new List<int>();
            AddInstruments frmAdds = new AddInstruments(MAX_SYMBOLS);
            if (MdiTrading.Arabic)
                frmMdi.changeFormLayout(frmAdds, true);
            frmAdds.checkBoxIns.Visible = false;
            frmAdds.SetWatchInAddSymbol(ref symbols, ref deleted);
            frmAdds.LoadInstrumentsFromPanel();
            frmAdds.ShowDialog();
            if (frmAdds.isOkClick)
            {
                // Flags the change before rebuilding every window from the edited list and
                // subscribing the new instruments.
                MdiTrading.changed = true;
                SetSymbolsMultiWatch(symbols);
                InitialSubscribe();
            }
        }

        /// <summary>
        /// Copies the instrument's fields into a new CiRecord. When the exchange is in
        /// MdiTrading.CurrentExchanges, that exchange's GetRIC then works on the record; otherwise
        /// only the copied fields are set.
        /// </summary>
        private static CiRecord Record(SelectedSymbol s)
        {
            CiRecord rec = new CiRecord();
            rec.p_Exchange = s.strExchange;
            rec.p_strName = s.strSymbol;
            rec.p_strSeries = s.strSeries;
            rec.p_instType = s.strInstType;
            rec.p_expDate = s.strExpDate;
            rec.p_strikePrice = s.strStrike;
            rec.p_optType = s.strOptType;
            if (MdiTrading.CurrentExchanges.ContainsKey(s.strExchange))
                MdiTrading.CurrentExchanges[s.strExchange].GetRIC(ref rec, "FD");
            return rec;
        }

        /// <summary>The instrument of the window holding the focus on the shown tab (else the first), or null.</summary>
        public CiRecord GetActiveRow()
        {
            if (m_Symbols.Count == 0)
                return null;
            // SelectedIndex is -1 when no tab is selected, so Math.Max falls back to the first
            // grid.
            TableLayoutPanel table = m_Tables[Math.Max(0, TabMainInMultiWatch.SelectedIndex)];
            // Control i of the grid is the window of m_Symbols[i]. With four instruments and the
            // focus in the third chart on the Chart tab, i = 2 matches and the third instrument's
            // record is returned.
            for (int i = 0; i < table.Controls.Count && i < m_Symbols.Count; i++)
            {
                if (table.Controls[i].ContainsFocus)
                    return Record(m_Symbols[i]);
            }
            // When no window holds the focus, the first instrument is used.
            return Record(m_Symbols[0]);
        }
    }
}
