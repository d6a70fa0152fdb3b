/*
 * Picks one contract through a chain of dependent lists: choosing an exchange fills the instrument
 * types or symbols, choosing a type fills the symbols, choosing a symbol fills the series or
 * expiries, and choosing an expiry fills the strikes. Each handler reads the exchange from
 * CurrentExchange. Setting SelectedIndex to 0 raises the next handler, so one choice cascades down
 * the chain. Ticking Index reruns the exchange handler and swaps the symbol list for index names.
 * btnOK_Click checks that every enabled field is filled before it builds the single result.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Trading
{
    /// <summary>
    /// The charts' symbol picker: one contract (exchange, type, symbol, series or expiry, strike,
    /// option type) from the exchange's symbol list, or, with Index ticked, one of the exchange's
    /// indices. On OK the pick is a_AddSym's only entry; Cancel leaves a_AddSym empty.
    /// </summary>
    public partial class CommonSymbolSearchChart : Form
    {
        /// <summary>
        /// This holds the result for the caller once the dialog closes: exactly one contract after
        /// a valid OK, and none after Cancel.
        /// </summary>
        public List<SelectedSymbol> a_AddSym = new List<SelectedSymbol>();
        private int m_FormMode;

        public CommonSymbolSearchChart(int FormMode)
        {
            InitializeComponent();
            Icon = MdiTrading.Appl_Ion;
            m_FormMode = FormMode;
            // The symbol box accepts typed text as well as list picks; btnOK_Click reads its Text,
            // so a symbol need not be in the list.
            cmbSymbol.DropDownStyle = ComboBoxStyle.DropDown;
            cmbOptType.Items.AddRange(new object[] { "CE", "PE", "CA", "PA" });
            foreach (string strExchange in MdiTrading.CurrentExchanges.Keys)
                cmbExchange.Items.Add(strExchange);
            // Selecting the first exchange raises cmbExchange_SelectedIndexChanged, which fills
            // the lists below it before the dialog is shown.
            if (cmbExchange.Items.Count > 0)
                cmbExchange.SelectedIndex = 0;
        }

        private ExchangeHelper CurrentExchange
        {
            get
            {
                string strExchange = Convert.ToString(cmbExchange.SelectedItem);
                // This is null when nothing is selected (Convert.ToString gives an empty string)
                // or when the exchange is not in CurrentExchanges.
                return MdiTrading.CurrentExchanges.ContainsKey(strExchange) ? MdiTrading.CurrentExchanges[strExchange] : null;
            }
        }

        private bool IsDerivative
        {
            // Index mode and exchanges whose type is CM count as non-derivative; an exchange of
            // any other type takes the type, expiry and strike path.
            get { return !cmbIndexStoke.Checked && CurrentExchange != null && !CurrentExchange.SetGetExgType.Equals("CM"); }
        }

        /// <summary>
        /// Each change of exchange or of Index clears the dependent lists and refills them in one
        /// of three ways: index names, the exchange's segments as instrument types, or the
        /// exchange's full symbol list.
        /// </summary>
        private void cmbExchange_SelectedIndexChanged(object sender, EventArgs e)
        {
            ExchangeHelper exchange = CurrentExchange;
            cmbInstType.Items.Clear();
            cmbSymbol.Items.Clear();
            cmbSeries.Items.Clear();
            cmbStrike.Items.Clear();
            if (exchange == null)
                return;
            if (cmbIndexStoke.Checked)
            {
                if (ExchangeHelper.IndexHelpDictionary.ContainsKey(exchange.SetGetExgName))
                {
                    foreach (string index in ExchangeHelper.IndexHelpDictionary[exchange.SetGetExgName].IndexAndSubject.Keys)
                        cmbSymbol.Items.Add(index);
                }
            }
            else if (IsDerivative)
            {
                foreach (string segment in exchange.SetGetSegments)
                    cmbInstType.Items.Add(segment);
                // Picking the first segment raises cmbInstType_SelectedIndexChanged, which loads
                // that segment's symbols.
                if (cmbInstType.Items.Count > 0)
                    cmbInstType.SelectedIndex = 0;
            }
            else
            {
                exchange.SetAllSymbols(ref cmbSymbol);
            }
            cmbInstType.Enabled = IsDerivative;
            cmbSeries.Enabled = !cmbIndexStoke.Checked;
            // Strike and option type end up disabled in every branch here; a later change of
            // instrument type in cmbInstType_SelectedIndexChanged turns them on again.
            cmbStrike.Enabled = cmbOptType.Enabled = false;
        }

        private void cmbIndexStoke_CheckedChanged(object sender, EventArgs e)
        {
            cmbExchange_SelectedIndexChanged(sender, e);
        }

        private void cmbInstType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CurrentExchange == null || cmbInstType.SelectedItem == null)
                return;
            List<string> symbols = new List<string>();
            CurrentExchange.GetSymbolList(cmbInstType.SelectedItem.ToString(), ref symbols);
            cmbSymbol.Items.Clear();
            cmbSymbol.Items.AddRange(symbols.ToArray());
            // Only types whose name starts with OPT enable strike and option type; for any other
            // type btnOK_Click stores them blank.
            cmbStrike.Enabled = cmbOptType.Enabled = cmbInstType.SelectedItem.ToString().StartsWith("OPT");
        }

        private void cmbSymbol_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index picks have no series, so nothing below the symbol is loaded for them.
            if (CurrentExchange == null || cmbSymbol.SelectedItem == null || cmbIndexStoke.Checked)
                return;
            cmbSeries.Items.Clear();
            cmbStrike.Items.Clear();
            // For derivatives the series box lists this symbol's expiry dates for the chosen type;
            // for other contracts the exchange fills it with the symbol's series.
            if (IsDerivative)
            {
                List<string> dates = new List<string>();
                CurrentExchange.GetDates(cmbSymbol.SelectedItem.ToString(), cmbInstType.SelectedItem.ToString(), ref dates);
                cmbSeries.Items.AddRange(dates.ToArray());
            }
            else
            {
                CurrentExchange.GetSeriesCombo(ref cmbSeries, cmbSymbol.SelectedItem.ToString());
            }
            // Selecting the first entry raises cmbSeries_SelectedIndexChanged, so the strikes load
            // without another click.
            if (cmbSeries.Items.Count > 0)
                cmbSeries.SelectedIndex = 0;
        }

        private void cmbSeries_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Strikes are fetched only when the type enables them and both a symbol and an expiry
            // are chosen.
            if (!cmbStrike.Enabled || cmbSymbol.SelectedItem == null || cmbSeries.SelectedItem == null)
                return;
            List<string> strikes = new List<string>();
            CurrentExchange.GetStrikes(cmbSymbol.SelectedItem.ToString(), cmbInstType.SelectedItem.ToString(), cmbSeries.SelectedItem.ToString(), ref strikes);
            cmbStrike.Items.Clear();
            cmbStrike.Items.AddRange(strikes.ToArray());
            if (cmbStrike.Items.Count > 0)
                cmbStrike.SelectedIndex = 0;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string symbol = cmbSymbol.Text.Trim();
            // An incomplete pick returns without closing the dialog: a series is required unless
            // Index is ticked, and strike and option type are required only when they are enabled.
            if (CurrentExchange == null || symbol == "" || (cmbSeries.Enabled && cmbSeries.Text == "") || (cmbStrike.Enabled && (cmbStrike.Text == "" || cmbOptType.Text == "")))
                return;
            SelectedSymbol s = new SelectedSymbol();
            s.strExchange = cmbExchange.SelectedItem.ToString();
            // Index names are kept as listed or typed; other symbols are uppercased, so "abc"
            // becomes "ABC".
            s.strSymbol = cmbIndexStoke.Checked ? symbol : symbol.ToUpper();
            // Derivatives put the series box's value in strExpDate and leave strSeries unset, cash
            // symbols use strSeries, and index picks carry only the exchange and symbol.
            if (IsDerivative)
            {
                s.strInstType = cmbInstType.Text;
                s.strExpDate = cmbSeries.Text;
                s.strStrike = cmbStrike.Enabled ? cmbStrike.Text : "";
                s.strOptType = cmbOptType.Enabled ? cmbOptType.Text : "";
            }
            else if (!cmbIndexStoke.Checked)
            {
                s.strSeries = cmbSeries.Text;
            }
            a_AddSym.Clear();
            a_AddSym.Add(s);
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Clearing the list here gives the caller an empty list to test for a cancelled pick.
            a_AddSym.Clear();
            Close();
        }
    }
}
