using System;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid.Classic;

namespace Trading
{
    /// <summary>
    /// The FII trading values of an exchange day by day, from the market summary web service (the market summary's
    /// "more" window). It loads the service's default days on first show; View asks for the picked dates.
    /// </summary>
    public partial class FIITradingForm : Form
    {
        public Trading.WebRefSummary.WsSummary wss;

        public FIITradingForm()
        {
            InitializeComponent();
            Icon = MdiTrading.Appl_Ion;
            foreach (string strKey in MdiTrading.CurrentExchanges.Keys)
            {
                cmbExchange.Items.Add(strKey);
            }
            if (cmbExchange.Items.Contains("NSE"))
                cmbExchange.SelectedItem = "NSE";
            else if (cmbExchange.Items.Count > 0)
                cmbExchange.SelectedIndex = 0;
            wss = new Trading.WebRefSummary.WsSummary();
            wss.getFIITradingCompleted += new Trading.WebRefSummary.getFIITradingCompletedEventHandler(wss_getFIITradingCompleted);
        }

        private void FIITradingForm_Load(object sender, EventArgs e)
        {
            Request("", "");
        }

        private void btnView_Click(object sender, EventArgs e)
        {
            Request(dateTimePickerFrom.Value.ToString("yyyy-MM-dd"), dateTimePickerTo.Value.ToString("yyyy-MM-dd"));
        }

        /// <summary>Clears the rows and asks for the selected exchange's values between the dates (the service's default days when empty).</summary>
        private void Request(string fromDate, string toDate)
        {
            if (cmbExchange.SelectedItem == null)
                return;
            btnView.Enabled = false;
            fgcFIITrading.Rows = 1;
            wss.getFIITradingAsync(cmbExchange.SelectedItem.ToString(), fromDate, toDate, "");
        }

        /// <summary>One row a day; a day whose net value is negative is red.</summary>
        private void wss_getFIITradingCompleted(object sender, Trading.WebRefSummary.getFIITradingCompletedEventArgs e)
        {
            if (IsDisposed)
                return;
            btnView.Enabled = true;
            if (e.Error != null)
            {
                MessageBox.Show(MdiTrading.resources.GetString("message45"), MdiTrading.resources.GetString(MdiTrading.AppName), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                return;
            }
            Trading.WebRefSummary.fiiTrading[] fiiTradeObj = e.Result ?? new Trading.WebRefSummary.fiiTrading[0];
            for (int i = 0; i < fiiTradeObj.Length; i++)
            {
                fgcFIITrading.AddItem("");
                fgcFIITrading.SetData(i + 1, "tradedDate", DateTime.Parse(fiiTradeObj[i].tradeDate.Split(' ')[0]).ToString("dd-MM-yyyy"));
                fgcFIITrading.SetData(i + 1, "buyValue", fiiTradeObj[i].buyValue);
                fgcFIITrading.SetData(i + 1, "sellValue", fiiTradeObj[i].sellValue);
                fgcFIITrading.SetData(i + 1, "netValue", fiiTradeObj[i].netValue);
                if (fiiTradeObj[i].netValue < 0)
                {
                    for (int j = 0; j < fgcFIITrading.Cols; j++)
                        fgcFIITrading.set_Cell(CellPropertySettings.ForeColor, i + 1, j, Color.Red);
                }
            }
        }

        private void FIITradingForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
            else if (e.KeyCode == Keys.Enter && btnView.Enabled)
                btnView_Click(sender, e);
        }
    }
}
