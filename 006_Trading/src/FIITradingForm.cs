/*
 * Shows one grid row per trading day with the foreign institutions' buy, sell and net values for
 * the chosen exchange and date range, fetched from the WsSummary web service. The constructor
 * fills the exchange list, sets the dates, creates the service client and loads at once. The View
 * button reloads with the current choices.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Trading.WebRefSummary;

namespace Trading
{
    /// <summary>
    /// Market Round Up's FII trading in full: the foreign institutions' buy, sell and net value of
    /// each day of a date range (market summary web service), net selling in red.
    /// </summary>
    public partial class FIITradingForm : Form
    {
        private WsSummary wss;

        public FIITradingForm()
        {
            InitializeComponent();
            Icon = MdiTrading.Appl_Ion;
            foreach (string strExchange in MdiTrading.CurrentExchanges.Keys)
                cmbExchange.Items.Add(strExchange);
            // Prefers NSE. Otherwise it takes the first listed exchange, and with no exchanges
            // nothing is selected, so Convert.ToString on the null SelectedItem sends an empty
            // exchange.
            if (cmbExchange.Items.Contains("NSE"))
                cmbExchange.SelectedItem = "NSE";
            else if (cmbExchange.Items.Count > 0)
                cmbExchange.SelectedIndex = 0;
            dateTimePickerTo.Value = MdiTrading.m_ServerTime.Date;
            // The default range is the 30 days up to the server's date, not the local clock.
            dateTimePickerFrom.Value = dateTimePickerTo.Value.AddDays(-30);
            wss = new WsSummary();
            // The timeout is in milliseconds, so a slow service fails after 5 seconds and goes to
            // the error log rather than holding up the window.
            wss.Timeout = 5000;
            // Runs the first load inside the constructor, so the form is built only after the
            // service call returns or fails.
            View();
        }

        private void View()
        {
            // Keeps only the header row, so old rows are gone even when the call below fails.
            fgcFIITrading.Rows = 1;
            fiiTrading[] days;
            try
            {
                days = wss.getFIITrading(Convert.ToString(cmbExchange.SelectedItem), dateTimePickerFrom.Value.ToString("yyyy-MM-dd"), dateTimePickerTo.Value.ToString("yyyy-MM-dd"), "");
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in FII trading : " + ex.Message);
                // On failure the grid stays empty and only the log records the reason; no message
                // is shown.
                return;
            }
            // A null reply is treated as no days.
            foreach (fiiTrading day in days ?? new fiiTrading[0])
            {
                int r = fgcFIITrading.AddItem("").Index;
                DateTime dt;
                // Only the text before the first space is parsed, which drops a time part. If that
                // does not parse, the raw text is shown unchanged.
                fgcFIITrading.SetData(r, "tradeDate", DateTime.TryParse((day.tradeDate ?? "").Split(' ')[0], out dt) ? dt.ToString("dd-MM-yyyy") : day.tradeDate);
                fgcFIITrading.SetData(r, "buyValue", day.buyValue);
                fgcFIITrading.SetData(r, "sellValue", day.sellValue);
                fgcFIITrading.SetData(r, "netValue", day.netValue);
                // Only a negative net value is coloured. The column index is looked up by name, so
                // it holds if columns are reordered.
                if (day.netValue < 0)
                    fgcFIITrading.set_Cell(C1.Win.C1FlexGrid.Classic.CellPropertySettings.ForeColor, r, fgcFIITrading.ColumnCollection.IndexOf("netValue"), Color.Red);
            }
        }

        private void btnView_Click(object sender, EventArgs e)
        {
            View();
        }
    }
}
