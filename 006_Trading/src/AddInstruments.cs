/*
 * Lets a user edit a window's instrument list in a grid. Cascading combo boxes (exchange, then
 * segment, symbol, series or expiry, strike) build a contract, and Add puts it in the grid after a
 * row-cap check and a duplicate check. The caller first hands over its result lists with
 * SetWatchInAddSymbol, then fills the grid with SetCurrentInstruments or LoadInstrumentsFromPanel,
 * shows the dialog and reads isOkClick. Each row carries a key column: it is filled for a watch's
 * existing instruments and empty for new rows and panel rows, and this decides what OK reports.
 * Nothing reaches the caller's lists until OK, so Cancel leaves them untouched.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Trading
{
    /// <summary>
    /// The instrument editor of a watch, index window, ticker or market map: the window's
    /// instruments in a list, contracts added from the exchange's symbol list (exchange, type,
    /// symbol, series or expiry, strike, option type) and rows deleted, up to a maximum count.
    /// On OK a watch (SetCurrentInstruments) gets the added contracts and the keys of the deleted
    /// rows; a panel (LoadInstrumentsFromPanel) gets its whole new list.
    /// </summary>
    public partial class AddInstruments : Form
    {
        /// <summary>
        /// Set only by OK; it stays false when the window is closed by Cancel or any other way.
        /// </summary>
        public bool isOkClick;

        /// <summary>
        /// Cap on data rows; Add refuses rows beyond it and the label shows how many are left.
        /// </summary>
        private int m_MaxRows;
        private bool m_bFromPanel;
        /// <summary>
        /// The caller's list: LoadInstrumentsFromPanel reads it as input, and OK clears and refills
        /// it.
        /// </summary>
        private List<SelectedSymbol> m_AddSymbols;
        private List<int> m_DeletedKeys;
        /// <summary>
        /// Keys removed in this session; they are copied into m_DeletedKeys only on OK, so Cancel
        /// forgets them.
        /// </summary>
        private List<int> m_DeletedNow = new List<int>();
        /// <summary>
        /// Stamped on every SelectedSymbol built on OK; a null sector becomes an empty string.
        /// </summary>
        private string m_Sector = "";

        public AddInstruments(int maxRows)
        {
            InitializeComponent();
            Icon = MdiTrading.Appl_Ion;
            m_MaxRows = maxRows;
            foreach (string strExchange in MdiTrading.CurrentExchanges.Keys)
                cmbExchange.Items.Add(strExchange);
            cmbOptType.Items.AddRange(new object[] { "CE", "PE", "CA", "PA" });
            // Selecting the first exchange raises cmbExchange_SelectedIndexChanged, which fills
            // the other combo boxes.
            if (cmbExchange.Items.Count > 0)
                cmbExchange.SelectedIndex = 0;
            UpdateRows();
        }

        /// <summary>The lists the dialog fills; the caller reads them after OK.</summary>
        public void SetWatchInAddSymbol(ref List<SelectedSymbol> a_AddSymWatch, ref List<int> a_DeletedSymWatch)
        {
            m_AddSymbols = a_AddSymWatch;
            m_DeletedKeys = a_DeletedSymWatch;
        }

        /// <summary>The watch's instruments by key (the sector of a sector watch), listed with their keys.</summary>
        public void SetCurrentInstruments(Dictionary<int, CiRecord> a_Records, string strSector)
        {
            m_Sector = strSector ?? "";
            foreach (KeyValuePair<int, CiRecord> rec in a_Records)
            {
                AddRow(rec.Value.p_Exchange, rec.Value.p_strName, rec.Value.p_strSeries, rec.Value.p_instType, rec.Value.p_expDate,
                    rec.Value.p_strikePrice, rec.Value.p_optType, rec.Key.ToString());
            }
            UpdateRows();
        }

        /// <summary>The panel's instruments (the list given to SetWatchInAddSymbol).</summary>
        public void LoadInstrumentsFromPanel()
        {
            // Marks panel mode, so OK returns every row rather than only keyless ones.
            // m_AddSymbols is iterated here, so SetWatchInAddSymbol must already have been called.
            m_bFromPanel = true;
            foreach (SelectedSymbol s in m_AddSymbols)
            {
                AddRow(s.strExchange, s.strSymbol, s.strSeries, s.strInstType, s.strExpDate, s.strStrike, s.strOptType, "");
            }
            UpdateRows();
        }

        /// <summary>Shows the derivative columns (type, expiry, strike, option type).</summary>
        public void ShowFAOColumns()
        {
            foreach (string name in new string[] { "instType", "expDate", "strike", "optType" })
                fgcAddSymbols.ColumnCollection[name].Visible = true;
        }

        private void AddRow(string exchange, string symbol, string series, string instType, string expDate, string strike, string optType, string key)
        {
            int r = fgcAddSymbols.AddItem("").Index;
            fgcAddSymbols.SetData(r, "exchange", exchange);
            fgcAddSymbols.SetData(r, "symbol", symbol);
            fgcAddSymbols.SetData(r, "series", series);
            fgcAddSymbols.SetData(r, "instType", instType);
            fgcAddSymbols.SetData(r, "expDate", expDate);
            fgcAddSymbols.SetData(r, "strike", strike);
            fgcAddSymbols.SetData(r, "optType", optType);
            fgcAddSymbols.SetData(r, "key", key);
            // The derivative columns are shown as soon as one non-cash row with a type appears,
            // and nothing here hides them again.
            if (!string.IsNullOrEmpty(instType) && MdiTrading.CurrentExchanges.ContainsKey(exchange)
                && !MdiTrading.CurrentExchanges[exchange].SetGetExgType.Equals("CM"))
                ShowFAOColumns();
        }

        private void UpdateRows()
        {
            // Every loop skips grid row 0, so there are Rows - 1 data rows; for example, m_MaxRows
            // 50 with Rows 4 leaves 47.
            lblRows.Text = "Remaining Rows : " + (m_MaxRows - fgcAddSymbols.Rows + 1);
        }

        private ExchangeHelper CurrentExchange
        {
            get
            {
                // Convert.ToString turns no selection into an empty string, which misses the
                // dictionary and yields null.
                string strExchange = Convert.ToString(cmbExchange.SelectedItem);
                return MdiTrading.CurrentExchanges.ContainsKey(strExchange) ? MdiTrading.CurrentExchanges[strExchange] : null;
            }
        }

        private bool IsCash
        {
            // An unknown or unselected exchange is treated as cash.
            get { return CurrentExchange == null || CurrentExchange.SetGetExgType.Equals("CM"); }
        }

        private void cmbExchange_SelectedIndexChanged(object sender, EventArgs e)
        {
            ExchangeHelper exchange = CurrentExchange;
            if (exchange == null)
                return;
            cmbInstType.Items.Clear();
            cmbSymbol.Items.Clear();
            cmbSeries.Items.Clear();
            cmbStrike.Items.Clear();
            // Cash exchanges load symbols directly. Other exchanges load segments, and selecting
            // the first segment raises cmbInstType_SelectedIndexChanged to load symbols.
            cmbInstType.Enabled = cmbStrike.Enabled = cmbOptType.Enabled = !IsCash;
            if (IsCash)
            {
                exchange.SetAllSymbols(ref cmbSymbol);
            }
            else
            {
                foreach (string segment in exchange.SetGetSegments)
                    cmbInstType.Items.Add(segment);
                if (cmbInstType.Items.Count > 0)
                    cmbInstType.SelectedIndex = 0;
            }
        }

        private void cmbInstType_SelectedIndexChanged(object sender, EventArgs e)
        {
            ExchangeHelper exchange = CurrentExchange;
            if (exchange == null || cmbInstType.SelectedItem == null)
                return;
            List<string> symbols = new List<string>();
            exchange.GetSymbolList(cmbInstType.SelectedItem.ToString(), ref symbols);
            cmbSymbol.Items.Clear();
            cmbSymbol.Items.AddRange(symbols.ToArray());
            // Only segments whose name starts with OPT take a strike and an option type; other
            // segments leave both disabled.
            bool bOption = cmbInstType.SelectedItem.ToString().StartsWith("OPT");
            cmbStrike.Enabled = cmbOptType.Enabled = bOption;
        }

        private void cmbSymbol_SelectedIndexChanged(object sender, EventArgs e)
        {
            ExchangeHelper exchange = CurrentExchange;
            if (exchange == null || cmbSymbol.SelectedItem == null)
                return;
            cmbSeries.Items.Clear();
            cmbStrike.Items.Clear();
            // For cash, cmbSeries lists series; for derivatives it lists expiry dates, and btnAdd
            // maps its text to one or the other. Selecting the first entry raises
            // cmbSeries_SelectedIndexChanged.
            if (IsCash)
            {
                exchange.GetSeriesCombo(ref cmbSeries, cmbSymbol.SelectedItem.ToString());
            }
            else if (cmbInstType.SelectedItem != null)
            {
                List<string> dates = new List<string>();
                exchange.GetDates(cmbSymbol.SelectedItem.ToString(), cmbInstType.SelectedItem.ToString(), ref dates);
                cmbSeries.Items.AddRange(dates.ToArray());
            }
            if (cmbSeries.Items.Count > 0)
                cmbSeries.SelectedIndex = 0;
        }

        private void cmbSeries_SelectedIndexChanged(object sender, EventArgs e)
        {
            ExchangeHelper exchange = CurrentExchange;
            // Strikes are fetched only for an option segment on a non-cash exchange, with both
            // symbol and expiry chosen.
            if (exchange == null || IsCash || !cmbStrike.Enabled || cmbSymbol.SelectedItem == null || cmbSeries.SelectedItem == null)
                return;
            List<string> strikes = new List<string>();
            exchange.GetStrikes(cmbSymbol.SelectedItem.ToString(), cmbInstType.SelectedItem.ToString(), cmbSeries.SelectedItem.ToString(), ref strikes);
            cmbStrike.Items.Clear();
            cmbStrike.Items.AddRange(strikes.ToArray());
            if (cmbStrike.Items.Count > 0)
                cmbStrike.SelectedIndex = 0;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            string strExchange = Convert.ToString(cmbExchange.SelectedItem);
            string symbol = cmbSymbol.Text.Trim().ToUpper();
            // Add does nothing, silently, if the symbol or series/expiry is empty, or if the
            // strike or option type is missing while strike is enabled.
            if (symbol == "" || cmbSeries.Text == "" || (cmbStrike.Enabled && (cmbStrike.Text == "" || cmbOptType.Text == "")))
                return;
            // Cap check: for example, a cap of 50 with 51 grid rows (50 data rows) shows the
            // message and adds nothing.
            if (fgcAddSymbols.Rows - 1 >= m_MaxRows)
            {
                MessageBox.Show("No more than " + m_MaxRows + " instruments.", MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            string series = IsCash ? cmbSeries.Text : "";
            string instType = IsCash ? "" : cmbInstType.Text;
            string expDate = IsCash ? "" : cmbSeries.Text;
            string strike = cmbStrike.Enabled ? cmbStrike.Text : "";
            string optType = cmbOptType.Enabled ? cmbOptType.Text : "";
            // A row equal in all seven fields is skipped without a message; the symbol was trimmed
            // and uppercased before the comparison.
            for (int r = 1; r < fgcAddSymbols.Rows; r++)
            {
                if (Convert.ToString(fgcAddSymbols.GetData(r, "exchange")) == strExchange && Convert.ToString(fgcAddSymbols.GetData(r, "symbol")) == symbol
                    && Convert.ToString(fgcAddSymbols.GetData(r, "series")) == series && Convert.ToString(fgcAddSymbols.GetData(r, "instType")) == instType
                    && Convert.ToString(fgcAddSymbols.GetData(r, "expDate")) == expDate && Convert.ToString(fgcAddSymbols.GetData(r, "strike")) == strike
                    && Convert.ToString(fgcAddSymbols.GetData(r, "optType")) == optType)
                    return;
            }
            AddRow(strExchange, symbol, series, instType, expDate, strike, optType, "");
            // With checkBoxIns checked, the symbol text stays so further contracts of it can be
            // added.
            if (!checkBoxIns.Checked)
                cmbSymbol.Text = "";
            UpdateRows();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            int r = fgcAddSymbols.RowSel;
            // A RowSel below 1 or past the last row is ignored.
            if (r < 1 || r >= fgcAddSymbols.Rows)
                return;
            int key;
            // Rows with an empty key (new or panel rows) fail int.TryParse and add no key.
            if (int.TryParse(Convert.ToString(fgcAddSymbols.GetData(r, "key")), out key))
                m_DeletedNow.Add(key);
            fgcAddSymbols.RemoveItem(r);
            UpdateRows();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (m_AddSymbols != null)
            {
                // The caller's list is emptied and rebuilt, so for a panel it ends up holding
                // exactly the grid's rows.
                m_AddSymbols.Clear();
                for (int r = 1; r < fgcAddSymbols.Rows; r++)
                {
                    // A watch gets only the new rows (no key); a panel its whole list.
                    if (!m_bFromPanel && Convert.ToString(fgcAddSymbols.GetData(r, "key")) != "")
                        continue;
                    SelectedSymbol s = new SelectedSymbol();
                    s.strExchange = Convert.ToString(fgcAddSymbols.GetData(r, "exchange"));
                    s.strSymbol = Convert.ToString(fgcAddSymbols.GetData(r, "symbol"));
                    s.strSeries = Convert.ToString(fgcAddSymbols.GetData(r, "series"));
                    s.strInstType = Convert.ToString(fgcAddSymbols.GetData(r, "instType"));
                    s.strExpDate = Convert.ToString(fgcAddSymbols.GetData(r, "expDate"));
                    s.strStrike = Convert.ToString(fgcAddSymbols.GetData(r, "strike"));
                    s.strOptType = Convert.ToString(fgcAddSymbols.GetData(r, "optType"));
                    s.strSector = m_Sector;
                    m_AddSymbols.Add(s);
                }
            }
            // Deleted keys are appended, so entries already in the caller's list are kept.
            if (m_DeletedKeys != null)
                m_DeletedKeys.AddRange(m_DeletedNow);
            isOkClick = true;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
