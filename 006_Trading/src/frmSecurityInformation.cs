using System;
using System.Data;
using System.Windows.Forms;

namespace Trading
{
    /// <summary>
    /// Security information: every value the exchange's symbol list holds for the active row's
    /// contract (name, series, lot, tick, limits, dates ...), one field a row.
    /// </summary>
    public partial class frmSecurityInformation : Form
    {
        private MdiTrading frmMdi;

        public frmSecurityInformation(MdiTrading objMdi)
        {
            InitializeComponent();
            Icon = MdiTrading.Appl_Ion;
            frmMdi = objMdi;
        }

        private static string Quote(string value)
        {
            return "'" + (value ?? "").Replace("'", "''") + "'";
        }

        /// <summary>
        /// Shows the contract the caller took from the active row (bIsRecord false: no row, the
        /// window is emptied).
        /// </summary>
        public void getActiveRowInWatch(string strExch, string strName, bool bIsRecord, string strExpDate, string strInst, string strSeries, string strOptType, string strStrike)
        {
            fgcSecurityInfo.Rows = 1;
            if (!bIsRecord || strExch == null || !MdiTrading.CurrentExchanges.ContainsKey(strExch))
                return;
            ExchangeHelper exchange = MdiTrading.CurrentExchanges[strExch];
            DataTable dt = exchange.getDataTable();
            if (dt == null)
                return;
            string filter = "SecurityCode = " + Quote(strName);
            if (exchange.SetGetExgType.Equals("CM"))
            {
                if (!string.IsNullOrEmpty(strSeries) && dt.Columns.Contains("Series"))
                    filter += " AND Series = " + Quote(strSeries);
            }
            else
            {
                if (!string.IsNullOrEmpty(strInst) && dt.Columns.Contains("InstrumentType"))
                    filter += " AND InstrumentType = " + Quote(strInst);
                if (!string.IsNullOrEmpty(strExpDate) && dt.Columns.Contains("ExpirationDate"))
                    filter += " AND ExpirationDate = " + Quote(strExpDate);
                if (!string.IsNullOrEmpty(strOptType) && dt.Columns.Contains("OptionType"))
                    filter += " AND OptionType = " + Quote(strOptType);
            }
            DataRow[] rows = dt.Select(filter);
            DataRow row = null;
            foreach (DataRow candidate in rows)
            {
                // The strike is matched by value, as the caller formats it to the exchange's decimals.
                double strike, wanted;
                if (string.IsNullOrEmpty(strStrike) || !dt.Columns.Contains("StrikePrice")
                    || (double.TryParse(Convert.ToString(candidate["StrikePrice"]), out strike) && double.TryParse(strStrike, out wanted) && strike == wanted))
                {
                    row = candidate;
                    break;
                }
            }
            this.Text = "Security Information - " + strExch + " " + strName;
            if (row == null)
                return;
            foreach (DataColumn column in dt.Columns)
            {
                int r = fgcSecurityInfo.AddItem("").Index;
                fgcSecurityInfo.SetData(r, "field", column.ColumnName);
                fgcSecurityInfo.SetData(r, "value", Convert.ToString(row[column]));
            }
        }
    }
}
