/*
 * Lists one user's logins over a chosen date range. showData stores the user code, clears the grid
 * and fills it from a report in the log database, one grid row per result row. The View button
 * runs that query again with the stored user and whatever dates the pickers hold at that moment.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Trading
{
    /// <summary>
    /// A user's logins: login and logout time, address and status over a date range, from the order
    /// server's general report FLIP_FE_REPORT_FLIP_SPLOGINHISTORY (log database).
    /// </summary>
    public partial class LoginHistory : Form
    {
        private MdiTrading frmMdi;
        private string strUserCode = "";

        public LoginHistory(MdiTrading objMdi)
        {
            InitializeComponent();
            Icon = MdiTrading.Appl_Ion;
            frmMdi = objMdi;
            // The default range is the seven days ending on the server's date, not the local
            // clock's. For example, if the server date is the 10th, From is the 3rd and To is the
            // 10th.
            dtpTo.Value = MdiTrading.m_ServerTime.Date;
            dtpFrom.Value = dtpTo.Value.AddDays(-7);
        }

        public void showData(string userCode)
        {
            strUserCode = userCode;
            // Rows = 1 keeps only the header row, so a failed or empty query leaves an empty grid
            // rather than the previous user's rows.
            fgcLoginHistory.Rows = 1;
            DataTable result;
            try
            {
                // Dates are sent as yyyy-MM-dd, whatever the pickers display (dd-MM-yyyy).
                result = OmsReport.GeneralReport("logDB", "FLIP_FE_REPORT_FLIP_SPLOGINHISTORY",
                    "P_USERCODE", userCode,
                    "P_FROMDATE", dtpFrom.Value.ToString("yyyy-MM-dd"),
                    "P_TODATE", dtpTo.Value.ToString("yyyy-MM-dd"));
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in login history : " + ex.Message);
                return;
            }
            if (result == null)
                return;
            foreach (DataRow row in result.Rows)
            {
                int r = fgcLoginHistory.AddItem("").Index;
                fgcLoginHistory.SetData(r, "loginTime", row["LOGINTIME"]);
                fgcLoginHistory.SetData(r, "logoutTime", row["LOGOUTTIME"]);
                fgcLoginHistory.SetData(r, "ipAddress", row["IPADDRESS"]);
                fgcLoginHistory.SetData(r, "status", row["STATUS"]);
            }
        }

        private void btnView_Click(object sender, EventArgs e)
        {
            // Uses the user code from the last showData call; before any call it is the empty
            // string.
            showData(strUserCode);
        }
    }
}
