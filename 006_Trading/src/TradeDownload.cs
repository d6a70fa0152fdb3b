/*
 * Writes one exchange's trade summary from the order server to a text file. The constructor lists
 * the exchanges loaded at that moment and preselects the first. The Download click builds a trade
 * summary request with the user's code, role and session key and sends it as a blocking call. It
 * then writes the returned TrdSum table as a line of column names followed by one comma-joined
 * line per row. Success, refusal or failure is shown in the status label.
 */
using System;
using System.Data;
using System.Windows.Forms;
using OMSMessagingAPI.Messages.Report.Request;
using OMSMessagingAPI.Messages.Report.Response;

namespace Trading
{
    /// <summary>
    /// File / Trade download: today's trades of an exchange from the order server's trade summary,
    /// written to log\TradeDownload\trade_&lt;exchange&gt;&lt;date&gt;.txt (TradeDowloadLogger), one
    /// comma-separated line a trade under a header line.
    /// </summary>
    public partial class TradeDownload : Form
    {
        public TradeDownload()
        {
            InitializeComponent();
            Icon = MdiTrading.Appl_Ion;
            // The list is filled only here, so exchanges added later appear only in a newly opened
            // dialog.
            foreach (string strExchange in MdiTrading.CurrentExchanges.Keys)
                cmbExchange.Items.Add(strExchange);
            if (cmbExchange.Items.Count > 0)
                cmbExchange.SelectedIndex = 0;
        }

        private void btnDownload_Click(object sender, EventArgs e)
        {
            string strExchange = Convert.ToString(cmbExchange.SelectedItem);
            // Convert.ToString turns a missing selection into an empty string, so with no
            // exchanges the click does nothing.
            if (strExchange == "")
                return;
            TradeSummaryRequest ordReq = OMSMessagingAPI.Messages.OMSDTOFactory.getInstance().getTradeSummaryRequest();
            ordReq.setEnteringUserCode(MdiTrading.UserDetails.m_UserCode);
            ordReq.setOrderingUserCode("");
            ordReq.setVenueCode(strExchange);
            ordReq.setRoleID(MdiTrading.UserDetails.GetRoleID().ToString());
            ordReq.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
            ordReq.setInitRequest(true);
            try
            {
                ReportResponse response = (ReportResponse)MdiTrading.ltOMSService.getTradeSummary(ordReq);
                // A nonzero error code in the reply header ends the click with that code shown and
                // nothing written.
                if (response.getDTOHeader().getErrorCode() != 0)
                {
                    lblStatus.Text = "The order server refused the request (" + response.getDTOHeader().getErrorCode() + ").";
                    return;
                }
                DataTable trades = response.getDataset().Tables["TrdSum"];
                Logging.TradeDowloadLogger logger = new Logging.TradeDowloadLogger(strExchange);
                // The header takes the column names in table order, and each row line below
                // follows that same order.
                string[] header = new string[trades.Columns.Count];
                for (int c = 0; c < header.Length; c++)
                    header[c] = trades.Columns[c].ColumnName;
                logger.WriteLine(string.Join(",", header));
                foreach (DataRow row in trades.Rows)
                {
                    // Each value goes through Convert.ToString, so a DBNull cell becomes an empty
                    // field and every line keeps one field per column.
                    logger.WriteLine(string.Join(",", Array.ConvertAll(row.ItemArray, Convert.ToString)));
                }
                lblStatus.Text = trades.Rows.Count + " trade(s) written to " + Logging.TradeDowloadLogger.GetNewLogFilename(strExchange);
            }
            catch (Exception ex)
            {
                // Any exception on the way is logged with its message, and the user sees only a
                // failure note. This covers the server call, the reply cast and a reply without a
                // TrdSum table.
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in trade download : " + ex.Message);
                lblStatus.Text = "Trade download failed.";
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
