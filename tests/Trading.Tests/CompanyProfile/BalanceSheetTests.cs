/*
 * Serves a canned company page from a one-request HTTP listener on a free loopback port and runs a
 * report against it. Generate points Config.BaseUrl at the listener, lets GenerateReport fetch the
 * page, and returns the report with the path the request named. Each test can then check both what
 * was asked for and how the page was cut down.
 */
using System.Net;
using System.Net.Sockets;
using System.Text;
using Xunit;

namespace Trading.Tests.CompanyProfileTests
{
    public class BalanceSheetTests
    {
        /// <summary>
        /// The scripts, the band and the share bar surround the content, and the expected report
        /// keeps only the part from the DivWidth block onward, with the Print span and the quote
        /// div hidden.
        /// </summary>
        private const string Page = "<html><head><script>h</script></head><body>" +
            "<div id=\"aboutContent\" class=\"c\"><script>var a=1;</script>" +
            "<div class=\"gryBand3 relative\">band</div><div class=\"DivWidth\"><span class=\"fR\">Print</span><table>BS</table></div>" +
            "<div id=\"ctl00_ContentPlaceHolder1_UcCompanyDetails1_Quote1\">q</div></div>" +
            "<div class=\"toolNsocial\">share</div></body></html>";

        [Fact]
        public void GenerateReport_AsksForItsPageAndTrimsIt()
        {
            string asked;
            var report = Generate(new BalanceSheet { ExtScripCode = "500010" }, Page, out asked);

            // The request path ends with the code given in ExtScripCode.
            Assert.Equal("/balance-sheet/-/500010", asked);
            Assert.Equal("Balance Sheet", report.Title);
            Assert.Equal("<div class=\"DivWidth\"><span class=\"fR\" style=\"display:none\">Print</span><table>BS</table></div>" +
                "<div id=\"ctl00_ContentPlaceHolder1_UcCompanyDetails1_Quote1\" style=\"display:none\">q</div></div>", report.Report);
        }

        // A generated report's company name is, as its other fields, an empty string rather than null.
        [Fact]
        public void GenerateReport_GivesAnEmptyCompanyNameNotNull()
        {
            string asked;
            var report = Generate(new BalanceSheet { ExtScripCode = "500010" }, Page, out asked);

            Assert.Equal("Balance Sheet", report.Title);
            Assert.Equal("", report.CompanyName);
        }

        // The report generated from the page a one-request server answers, and the path it was asked for.
        private static CompanyInfoResult Generate(CompanyInfo info, string page, out string asked)
        {
            var port = FreePort();
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            // The callback sets this before writing the response, so it is in place once
            // GenerateReport has the page.
            string path = null;
            // Only one context is taken, so the listener answers a single request.
            listener.BeginGetContext(ar =>
            {
                var ctx = listener.EndGetContext(ar);
                path = ctx.Request.Url.AbsolutePath;
                var bytes = Encoding.UTF8.GetBytes(page);
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
            }, null);
            try
            {
                // GenerateReport builds its request address from this, so it must be set before
                // the call.
                Config.BaseUrl = "http://127.0.0.1:" + port;
                var report = info.GenerateReport();
                asked = path;
                return report;
            }
            finally
            {
                // Closing in finally frees the port even when GenerateReport throws.
                listener.Close();
            }
        }

        static int FreePort()
        {
            // Port 0 lets the system pick a free port, and stopping at once leaves that number
            // free for the HttpListener to bind.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            var port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }
    }
}
