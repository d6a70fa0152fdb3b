/*
 * Shows world index figures from the WsMarketInfo service in a read-only grid. LoadInitialData is
 * called from outside the form and by the Refresh button. It fetches the markets and writes one
 * grid row per market into the named designer columns.
 */
using System;
using System.Windows.Forms;
using Trading.WebRefSummary;

namespace Trading
{
    /// <summary>
    /// World indices from the market summary web service: open, high, low, close and change of
    /// each market's index.
    /// </summary>
    public partial class WorldIndexForm : Form
    {
        private WsMarketInfo wss;

        public WorldIndexForm()
        {
            InitializeComponent();
            Icon = MdiTrading.Appl_Ion;
            wss = new WsMarketInfo();
        }

        /// <summary>Fills the grid; false (after telling the user) when the service does not answer.</summary>
        public bool LoadInitialData()
        {
            worldMarket[] markets;
            try
            {
                markets = wss.getWorldMarket();
            }
            catch (Exception)
            {
                MessageBox.Show(MdiTrading.resources.GetString("message45"), MdiTrading.resources.GetString(MdiTrading.AppName), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                // On failure the grid is left as it was, so a failed refresh keeps the earlier
                // rows on screen.
                return false;
            }
            // Setting Rows to 1 keeps only the header row, so a refresh replaces the old data rows
            // instead of adding to them.
            fgcWorldIndex.Rows = 1;
            foreach (worldMarket m in markets ?? new worldMarket[0])
            {
                int r = fgcWorldIndex.AddItem("").Index;
                fgcWorldIndex.SetData(r, "market", m.market);
                fgcWorldIndex.SetData(r, "indexName", m.indexName);
                fgcWorldIndex.SetData(r, "openValue", m.openValue);
                fgcWorldIndex.SetData(r, "highValue", m.highValue);
                fgcWorldIndex.SetData(r, "lowValue", m.lowValue);
                fgcWorldIndex.SetData(r, "closeValue", m.closeValue);
                fgcWorldIndex.SetData(r, "percentChange", m.percentChange);
                // The label ends up with the last market's trade date; with no markets it keeps
                // its old text.
                lblDate.Text = m.tradeDate;
            }
            return true;
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            LoadInitialData();
        }
    }
}
