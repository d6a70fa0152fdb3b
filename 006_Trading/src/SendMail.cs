using System;
using System.Net;
using System.Net.Mail;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1FlexGrid.Classic;

namespace Trading
{
    /// <summary>
    /// Mails a report to a client: a grid is written as an HTML table (CreateHtmlPageReport; the
    /// callers append their total rows to it), shown for checking with the address and subject
    /// (sendmail), and sent as an HTML mail through the SMTP server of the program's configuration
    /// (system.net/mailSettings).
    /// </summary>
    public partial class SendMail : Form
    {
        private string m_Body = "";

        public SendMail()
        {
            InitializeComponent();
            Icon = MdiTrading.Appl_Ion;
        }

        /// <summary>
        /// The grid's visible columns from fromCol on, its first rows rows (row 0 the captions), as
        /// an HTML table under the heading; bFirst starts the page. The table is left open for the
        /// caller's total rows.
        /// </summary>
        public string CreateHtmlPageReport(C1FlexGridClassic grid, int rows, int cols, bool bFirst, int fromCol, string heading)
        {
            StringBuilder html = new StringBuilder();
            if (bFirst)
                html.Append("<html><body style=\"font-family:Tahoma;font-size:9pt\">");
            html.Append("<h4>").Append(WebUtility.HtmlEncode(heading ?? "")).Append("</h4><table border=\"1\" cellspacing=\"0\" cellpadding=\"2\">");
            for (int r = 0; r < rows && r < grid.Rows; r++)
            {
                html.Append(r == 0 ? "<tr bgcolor=#3399CC nowrap=\"nowrap\">" : "<tr nowrap=\"nowrap\">");
                for (int c = Math.Max(0, fromCol); c < cols && c < grid.Cols; c++)
                {
                    if (grid.get_ColHidden(c))
                        continue;
                    html.Append(r == 0 ? "<th>" : "<td>").Append(WebUtility.HtmlEncode(grid.get_TextMatrix(r, c) ?? "")).Append(r == 0 ? "</th>" : "</td>");
                }
                html.Append("</tr>");
            }
            return html.ToString();
        }

        /// <summary>Shows the mail ready to send: the body, the client's address and the subject.</summary>
        public void sendmail(string htmlBody, string strMailId, string subject)
        {
            m_Body = htmlBody + "</table></body></html>";
            txtTo.Text = strMailId;
            txtSubject.Text = subject;
            wbBody.DocumentText = m_Body;
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            if (txtTo.Text.Trim() == "")
            {
                MessageBox.Show("Enter the address to send to.", MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            try
            {
                using (MailMessage message = new MailMessage())
                using (SmtpClient client = new SmtpClient())
                {
                    foreach (string address in txtTo.Text.Split(new char[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries))
                        message.To.Add(address.Trim());
                    message.Subject = txtSubject.Text;
                    message.Body = m_Body;
                    message.IsBodyHtml = true;
                    client.Send(message);
                }
                Close();
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in sending mail : " + ex.Message);
                MessageBox.Show("The mail could not be sent: " + ex.Message, MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
