using System.Net;
using System.Net.Sockets;
using System.Text;
using Xunit;

namespace Trading.Tests.CompanyProfileTests
{
    public class BalanceSheetTests
    {
        [Fact]
        public void GenerateReport_AsksForItsPageAndTrimsIt()
        {
            var port = FreePort();
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            string asked = null;
            // Answers only the first request, recording the path it asked for.
            listener.BeginGetContext(ar =>
            {
                var ctx = listener.EndGetContext(ar);
                asked = ctx.Request.Url.AbsolutePath;
                var page = Encoding.UTF8.GetBytes("<html><head><script>h</script></head><body>" +
                    "<div id=\"aboutContent\" class=\"c\"><script>var a=1;</script>" +
                    "<div class=\"gryBand3 relative\">band</div><div class=\"DivWidth\"><span class=\"fR\">Print</span><table>BS</table></div>" +
                    "<div id=\"ctl00_ContentPlaceHolder1_UcCompanyDetails1_Quote1\">q</div></div>" +
                    "<div class=\"toolNsocial\">share</div></body></html>");
                ctx.Response.OutputStream.Write(page, 0, page.Length);
                ctx.Response.Close();
            }, null);
            try
            {
                // Config.BaseUrl is static and points the report at this listener.
                Config.BaseUrl = "http://127.0.0.1:" + port;
                var report = new BalanceSheet { ExtScripCode = "500010" }.GenerateReport();

                Assert.Equal("/balance-sheet/-/500010", asked);
                Assert.Equal("Balance Sheet", report.Title);
                // The report runs from the DivWidth block to the end of aboutContent. The scripts,
                // the band and the share bar are dropped, and the Print span and quote div are
                // hidden with display:none.
                Assert.Equal("<div class=\"DivWidth\"><span class=\"fR\" style=\"display:none\">Print</span><table>BS</table></div>" +
                    "<div id=\"ctl00_ContentPlaceHolder1_UcCompanyDetails1_Quote1\" style=\"display:none\">q</div></div>", report.Report);
            }
            finally
            {
                // Closed in finally so the port is freed even when an assertion fails.
                listener.Close();
            }
        }

        /// <summary>
        /// Port 0 lets the system choose a free port, which is released before returning.
        /// </summary>
        static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            var port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }
    }
}
