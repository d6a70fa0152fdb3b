using System;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Classic;

namespace Trading
{
    /// <summary>
    /// The mutual funds' equity and debit sales and purchases day by day, from the market summary web service's
    /// analysis (the market summary's "more" window). It loads the service's default days on first show; View asks for
    /// the picked dates. setGrid writes the two header rows in the current language.
    /// </summary>
    public partial class MutualFundForm : Form
    {
        public Trading.WebRefSummary.WsSummary wss;

        public MutualFundForm()
        {
            InitializeComponent();
            Icon = MdiTrading.Appl_Ion;
            fgcMutualFund.AllowMerging = AllowMergingEnum.RestrictCols;
            fgcMutualFund.set_MergeRow(0, true);
            foreach (string strKey in MdiTrading.CurrentExchanges.Keys)
            {
                cmbExchange.Items.Add(strKey);
            }
            if (cmbExchange.Items.Contains("NSE"))
                cmbExchange.SelectedItem = "NSE";
            else if (cmbExchange.Items.Count > 0)
                cmbExchange.SelectedIndex = 0;
            wss = new Trading.WebRefSummary.WsSummary();
            wss.getWsAnalysisCompleted += new Trading.WebRefSummary.getWsAnalysisCompletedEventHandler(wss_getWsAnalysisCompleted);
        }

        /// <summary>Traded date over both header rows, then the equity and the debit groups of sales, purchase and net (mirrored for Arabic).</summary>
        public void setGrid()
        {
            CellRange MergeTDate, MergeEquity, MergeDebit;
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
            MergeTDate.Data = MdiTrading.resources.GetString("TradedDate");
            MergeEquity.Data = MdiTrading.resources.GetString("Equity");
            MergeDebit.Data = MdiTrading.resources.GetString("Debit");
            fgcMutualFund.SetData(1, "salesEquity", MdiTrading.resources.GetString("Sales"));
            fgcMutualFund.SetData(1, "purchaseEquity", MdiTrading.resources.GetString("Purchase"));
            fgcMutualFund.SetData(1, "netEquity", MdiTrading.resources.GetString("Net"));
            fgcMutualFund.SetData(1, "salesDebit", MdiTrading.resources.GetString("Sales"));
            fgcMutualFund.SetData(1, "purchaseDebit", MdiTrading.resources.GetString("Purchase"));
            fgcMutualFund.SetData(1, "netDebit", MdiTrading.resources.GetString("Net"));
        }

        private void MutualFundForm_Load(object sender, EventArgs e)
        {
            Request("", "");
        }

        private void btnView_Click(object sender, EventArgs e)
        {
            Request(dateTimePickerFrom.Value.ToString("yyyy-MM-dd"), dateTimePickerTo.Value.ToString("yyyy-MM-dd"));
        }

        /// <summary>Keeps the two header rows and asks for the selected exchange's analysis between the dates (the service's default days when empty).</summary>
        private void Request(string fromDate, string toDate)
        {
            if (cmbExchange.SelectedItem == null)
                return;
            btnView.Enabled = false;
            fgcMutualFund.Rows = 2;
            wss.getWsAnalysisAsync(cmbExchange.SelectedItem.ToString(), fromDate, toDate, "");
        }

        /// <summary>One row a day from row 2; a day whose equity or debit net is negative is red.</summary>
        private void wss_getWsAnalysisCompleted(object sender, Trading.WebRefSummary.getWsAnalysisCompletedEventArgs e)
        {
            if (IsDisposed)
                return;
            btnView.Enabled = true;
            if (e.Error != null)
            {
                MessageBox.Show(MdiTrading.resources.GetString("message45"), MdiTrading.resources.GetString(MdiTrading.AppName), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                return;
            }
            Trading.WebRefSummary.mutualFund[] mutFundObj = (e.Result == null ? null : e.Result.mutualFund) ?? new Trading.WebRefSummary.mutualFund[0];
            for (int i = 0; i < mutFundObj.Length; i++)
            {
                fgcMutualFund.AddItem("");
                fgcMutualFund.SetData(i + 2, "tradedDate", DateTime.Parse(mutFundObj[i].tradeDate.Split(' ')[0]).ToString("dd-MM-yyyy"));
                fgcMutualFund.SetData(i + 2, "salesEquity", mutFundObj[i].equity_Sales);
                fgcMutualFund.SetData(i + 2, "purchaseEquity", mutFundObj[i].equity_Purchase);
                fgcMutualFund.SetData(i + 2, "netEquity", mutFundObj[i].equity_Net);
                fgcMutualFund.SetData(i + 2, "salesDebit", mutFundObj[i].debit_Sales);
                fgcMutualFund.SetData(i + 2, "purchaseDebit", mutFundObj[i].debit_Purchase);
                fgcMutualFund.SetData(i + 2, "netDebit", mutFundObj[i].debit_Net);
                if (mutFundObj[i].debit_Net < 0 || mutFundObj[i].equity_Net < 0)
                {
                    for (int j = 0; j < fgcMutualFund.Cols; j++)
                        fgcMutualFund.set_Cell(CellPropertySettings.ForeColor, i + 2, j, Color.Red);
                }
            }
        }

        private void MutualFundForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
            else if (e.KeyCode == Keys.Enter && btnView.Enabled)
                btnView_Click(sender, e);
        }
    }
}
