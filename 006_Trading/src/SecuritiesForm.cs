using System;
using System.Data;
using System.Windows.Forms;

namespace Trading
{
    /// <summary>
    /// Securities listing: an exchange's contracts from its symbol list (ExchangeHelper), optionally
    /// only those whose symbol starts with the text given. Double-click adds the contract to the
    /// active watch.
    /// </summary>
    public partial class SecuritiesForm : Form
    {
        private const int MAX_ROWS = 5000;
        private MdiTrading frmMdi;

        public SecuritiesForm(MdiTrading objMdi)
        {
            InitializeComponent();
            Icon = MdiTrading.Appl_Ion;
            frmMdi = objMdi;
            foreach (string strExchange in MdiTrading.CurrentExchanges.Keys)
                cmbExchange.Items.Add(strExchange);
            fgcSecurities.DoubleClick += new EventHandler(fgcSecurities_DoubleClick);
            if (cmbExchange.Items.Count > 0)
                cmbExchange.SelectedIndex = 0;
        }

        private void Fill()
        {
            fgcSecurities.Rows = 1;
            string strExchange = Convert.ToString(cmbExchange.SelectedItem);
            if (!MdiTrading.CurrentExchanges.ContainsKey(strExchange))
                return;
            DataTable dt = MdiTrading.CurrentExchanges[strExchange].getDataTable();
            if (dt == null)
                return;
            string prefix = txtSymbol.Text.Trim().ToUpper();
            int count = 0;
            foreach (DataRow row in dt.Rows)
            {
                if (prefix != "" && !Convert.ToString(row["SecurityCode"]).ToUpper().StartsWith(prefix))
                    continue;
                if (++count > MAX_ROWS)
                    break;
                int r = fgcSecurities.AddItem("").Index;
                for (int c = 1; c < fgcSecurities.Cols; c++)
                {
                    string name = fgcSecurities.ColumnCollection[c].Name;
                    if (dt.Columns.Contains(name))
                        fgcSecurities.SetData(r, name, row[name]);
                }
            }
            lblCount.Text = (fgcSecurities.Rows - 1) + " securities" + (count > MAX_ROWS ? " (first " + MAX_ROWS + ")" : "");
        }

        private void cmbExchange_SelectedIndexChanged(object sender, EventArgs e)
        {
            Fill();
        }

        private void btnFilter_Click(object sender, EventArgs e)
        {
            Fill();
        }

        private void fgcSecurities_DoubleClick(object sender, EventArgs e)
        {
            int r = fgcSecurities.RowSel;
            if (r < 1 || MdiTrading.m_ActiveWorkSpc == null || MdiTrading.m_ActiveWorkSpc.m_frmWatch == null)
                return;
            SelectedSymbol symbol = new SelectedSymbol();
            symbol.strExchange = Convert.ToString(cmbExchange.SelectedItem);
            symbol.strSymbol = Convert.ToString(fgcSecurities.GetData(r, "SecurityCode"));
            symbol.strSeries = Convert.ToString(fgcSecurities.GetData(r, "Series"));
            symbol.strInstType = Convert.ToString(fgcSecurities.GetData(r, "InstrumentType"));
            symbol.strExpDate = Convert.ToString(fgcSecurities.GetData(r, "ExpirationDate"));
            symbol.strStrike = Convert.ToString(fgcSecurities.GetData(r, "StrikePrice"));
            symbol.strOptType = Convert.ToString(fgcSecurities.GetData(r, "OptionType"));
            MdiTrading.m_ActiveWorkSpc.m_frmWatch.AddSelectedSymbols(symbol);
        }
    }
}
