/*
 * Fetches mutual fund sales, purchases and net figures for equity and debt from the WsSummary web
 * service, one row per day, for the chosen exchange and date range. It lists them in a grid under
 * two fixed header rows. The constructor fills the exchange list, sets a thirty-day range ending
 * on the server date and loads once. View runs again on each View click and replaces all data
 * rows. setGrid lays out the merged header captions.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Trading.WebRefSummary;

namespace Trading
{
    /// <summary>
    /// Market Round Up's mutual fund activity in full: the funds' equity and debt sales, purchases
    /// and net of each day of a date range (the market summary web service's analysis), under a
    /// two-row header; a day with a net sale in red.
    /// </summary>
    public partial class MutualFundForm : Form
    {
        /// <summary>
        /// Web service proxy made once in the constructor with a 5000 ms timeout and reused by
        /// every View.
        /// </summary>
        private WsSummary wss;

        public MutualFundForm()
        {
            InitializeComponent();
            Icon = MdiTrading.Appl_Ion;
            // Lets equal neighbouring captions in row 0 merge, which setGrid relies on for the
            // Equity and Debit group headings.
            fgcMutualFund.set_MergeRow(0, true);
            foreach (string strExchange in MdiTrading.CurrentExchanges.Keys)
                cmbExchange.Items.Add(strExchange);
            // NSE is preferred when listed, otherwise the first exchange is chosen. With no
            // exchanges nothing is selected, and View sends an empty exchange string.
            if (cmbExchange.Items.Contains("NSE"))
                cmbExchange.SelectedItem = "NSE";
            else if (cmbExchange.Items.Count > 0)
                cmbExchange.SelectedIndex = 0;
            // The range ends on the server date without its time part and starts 30 days earlier.
            dateTimePickerTo.Value = MdiTrading.m_ServerTime.Date;
            dateTimePickerFrom.Value = dateTimePickerTo.Value.AddDays(-30);
            wss = new WsSummary();
            wss.Timeout = 5000;
            View();
        }

        /// <summary>The two header rows: the date, the equity and debt groups, then sales, purchase and net under each (Arabic: right to left).</summary>
        public void setGrid()
        {
            CellRange MergeTDate, MergeEquity, MergeDebit;
            // Arabic mirrors the columns: the date merges down column 6 and the groups cover
            // columns 3 to 5 and 0 to 2. Otherwise the date is column 0 and the groups cover 1 to
            // 3 and 4 to 6.
            if (MdiTrading.Arabic)
            {
                fgcMutualFund.set_MergeCol(0, false);
                fgcMutualFund.set_MergeCol(6, true);
                MergeTDate = fgcMutualFund.GetCellRange(0, 6, 1, 6);
                MergeEquity = fgcMutualFund.GetCellRange(0, 3, 0, 5);
                MergeDebit = fgcMutualFund.GetCellRange(0, 0, 0, 2);
            }
            else
            {
                fgcMutualFund.set_MergeCol(6, false);
                fgcMutualFund.set_MergeCol(0, true);
                MergeTDate = fgcMutualFund.GetCellRange(0, 0, 1, 0);
                MergeEquity = fgcMutualFund.GetCellRange(0, 1, 0, 3);
                MergeDebit = fgcMutualFund.GetCellRange(0, 4, 0, 6);
            }
            // Setting Data on a range writes the caption into each of its cells; since they are
            // equal, they merge into one heading.
            MergeTDate.Data = MdiTrading.resources.GetString("TradedDate");
            MergeEquity.Data = MdiTrading.resources.GetString("Equity");
            MergeDebit.Data = MdiTrading.resources.GetString("Debit");
            // Row 1's captions are placed by column name; for example, "sales" + "Equity" gives
            // the salesEquity column.
            foreach (string group in new string[] { "Equity", "Debit" })
            {
                fgcMutualFund.SetData(1, "sales" + group, MdiTrading.resources.GetString("Sales"));
                fgcMutualFund.SetData(1, "purchase" + group, MdiTrading.resources.GetString("Purchase"));
                fgcMutualFund.SetData(1, "net" + group, MdiTrading.resources.GetString("Net"));
            }
        }

        private void View()
        {
            // Keeps only the two fixed header rows, dropping earlier results before the fetch.
            fgcMutualFund.Rows = 2;
            commonObject analysis;
            try
            {
                analysis = wss.getWsAnalysis(Convert.ToString(cmbExchange.SelectedItem), dateTimePickerFrom.Value.ToString("yyyy-MM-dd"), dateTimePickerTo.Value.ToString("yyyy-MM-dd"), "");
            }
            catch (Exception ex)
            {
                // A failed call is logged and leaves the grid with headers only.
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in mutual funds : " + ex.Message);
                return;
            }
            if (analysis == null || analysis.mutualFund == null)
                return;
            foreach (mutualFund day in analysis.mutualFund)
            {
                int r = fgcMutualFund.AddItem("").Index;
                DateTime dt;
                // Keeps the text before the first space and shows it as dd-MM-yyyy when it parses
                // in the current culture; otherwise the raw value is shown. A null date parses as
                // empty text, so the null itself is shown.
                fgcMutualFund.SetData(r, "tradedDate", DateTime.TryParse((day.tradeDate ?? "").Split(' ')[0], out dt) ? dt.ToString("dd-MM-yyyy") : day.tradeDate);
                fgcMutualFund.SetData(r, "salesEquity", day.equity_Sales);
                fgcMutualFund.SetData(r, "purchaseEquity", day.equity_Purchase);
                fgcMutualFund.SetData(r, "netEquity", day.equity_Net);
                fgcMutualFund.SetData(r, "salesDebit", day.debit_Sales);
                fgcMutualFund.SetData(r, "purchaseDebit", day.debit_Purchase);
                fgcMutualFund.SetData(r, "netDebit", day.debit_Net);
                // A negative net in either group turns the whole row red, the date cell included.
                if (day.debit_Net < 0 || day.equity_Net < 0)
                {
                    for (int c = 0; c < fgcMutualFund.Cols; c++)
                        fgcMutualFund.set_Cell(C1.Win.C1FlexGrid.Classic.CellPropertySettings.ForeColor, r, c, Color.Red);
                }
            }
        }

        private void btnView_Click(object sender, EventArgs e)
        {
            View();
        }
    }
}
