using System;
using System.Data;
using System.Windows.Forms;

namespace Trading
{
    /// <summary>
    /// Dealer volume (P&amp;L summary): each dealer's bought and sold quantity and value, turnover and
    /// profit over a date range, from the order server's general report FLIP_FE_REPORT_FLIP_SPDEALERVOLUME.
    /// </summary>
    public partial class DealerVolume : Form
    {
        public DealerVolume()
        {
            InitializeComponent();
            Icon = MdiTrading.Appl_Ion;
            cmbExchange.Items.Add("ALL");
            foreach (string strExchange in MdiTrading.CurrentExchanges.Keys)
                cmbExchange.Items.Add(strExchange);
            cmbExchange.SelectedIndex = 0;
            dtpFrom.Value = dtpTo.Value = MdiTrading.m_ServerTime.Date;
            LoadData();
        }

        private void LoadData()
        {
            fgcDealerVolume.Rows = 1;
            DataTable result;
            try
            {
                result = OmsReport.GeneralReport("defaultDB", "FLIP_FE_REPORT_FLIP_SPDEALERVOLUME",
                    "P_USERCODE", MdiTrading.loginID,
                    "P_VENUECODE", cmbExchange.Text == "ALL" ? "" : cmbExchange.Text,
                    "P_FROMDATE", dtpFrom.Value.ToString("yyyy-MM-dd"),
                    "P_TODATE", dtpTo.Value.ToString("yyyy-MM-dd"));
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in dealer volume : " + ex.Message);
                return;
            }
            if (result == null)
                return;
            foreach (DataRow row in result.Rows)
            {
                int r = fgcDealerVolume.AddItem("").Index;
                double buyValue = Convert.ToDouble(row["BUYVALUE"]), sellValue = Convert.ToDouble(row["SELLVALUE"]);
                fgcDealerVolume.SetData(r, "dealerCode", row["DEALERCODE"]);
                fgcDealerVolume.SetData(r, "exchange", row["VENUECODE"]);
                fgcDealerVolume.SetData(r, "buyQty", row["BUYQTY"]);
                fgcDealerVolume.SetData(r, "buyValue", buyValue);
                fgcDealerVolume.SetData(r, "sellQty", row["SELLQTY"]);
                fgcDealerVolume.SetData(r, "sellValue", sellValue);
                fgcDealerVolume.SetData(r, "turnover", buyValue + sellValue);
                fgcDealerVolume.SetData(r, "pnl", row["PNL"]);
            }
        }

        private void btnView_Click(object sender, EventArgs e)
        {
            LoadData();
        }
    }
}
