/*
 * Checks that FlipChart's Data turns downloaded end-of-day text into chart bars, using a one-shot
 * HttpListener and a Symbol subclass whose only address is the test's. The served text lists bars
 * separated by '|', with date, open, high, low, close and volume separated by ';'. The first test
 * loads on a separate thread, waits for DataReady, then hands the symbol to a ChartViewer; the
 * second feeds one line straight to Data under a German culture.
 */
using System;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Charts;
using FlipChart;
using Xunit;

namespace Trading.Tests.Charts
{
    // WinForms under Mono crashes when test classes build controls on parallel threads.
    [Collection("WinForms")]
    public class FlipChartTests
    {
        /// <summary>A symbol whose end-of-day bars come from the test's local server.</summary>
        class EodSymbol : FlipChart.Symbol
        {
            public string Url;
            public ManualResetEvent Ready = new ManualResetEvent(false);
            /// <summary>
            /// Load replaces data with a new Data for this symbol and starts it. The test then
            /// waits on Ready, which DataReady sets.
            /// </summary>
            public override void Load(bool intraday) { data = new Data("T", intraday, this, 60); data.Load(); }
            public override void DataReady() { Ready.Set(); }
            public override string getEODURL() { return Url; }
            public override string getIntradayURL() { return ""; }
            public override string getIntradayURL2(string cont) { return ""; }
            public override void Dispose() { }
        }

        [Fact]
        public void EodBarsFromTheServerShowInTheViewer()
        {
            // Port 0 makes the system pick a free port, which is released and then given to
            // HttpListener.
            TcpListener t = new TcpListener(IPAddress.Loopback, 0);
            t.Start();
            int port = ((IPEndPoint)t.LocalEndpoint).Port;
            t.Stop();
            using (HttpListener server = new HttpListener())
            {
                server.Prefixes.Add("http://localhost:" + port + "/");
                server.Start();
                // Only one request is answered, because the callback posts no further
                // BeginGetContext.
                server.BeginGetContext(r =>
                {
                    HttpListenerContext c = server.EndGetContext(r);
                    // Out of order, and volume with a fraction.
                    byte[] body = Encoding.ASCII.GetBytes("2024-01-03;11;13;10;12;700.5|2024-01-02;10;12;9;11;500|");
                    c.Response.OutputStream.Write(body, 0, body.Length);
                    c.Response.Close();
                }, null);
                EodSymbol sym = new EodSymbol { Url = "http://localhost:" + port + "/eod" };
                ChartViewer viewer = new ChartViewer();
                viewer.ChangePeriod(86400);
                // Started from a thread with no synchronization context, the loader reports on the thread pool.
                Thread th = new Thread(() => sym.Load(false));
                th.Start();
                th.Join();
                Assert.True(sym.Ready.WaitOne(10000));
                viewer.SetData(sym);
                ChartData d = viewer.Chart.Data;
                // The bars are expected in date order, and the volume 700.5 is expected as 700.
                Assert.Equal(new[] { ChartTime.Time(2024, 1, 2), ChartTime.Time(2024, 1, 3) }, d.Datetime);
                Assert.Equal(new float[] { 11.005f, 12.005f }, d.Close);
                Assert.Equal(new float[] { 500, 700 }, d.Volume);
            }
        }

        // Under a decimal-comma locale the server's dot-separated prices keep their fractions.
        [Fact]
        public void EodPricesKeepTheirFractionsUnderACommaLocale()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                Data data = new Data("T", false, new EodSymbol(), 60);
                // One line goes to Data's append through TheProgram.Call. Under de-DE, 10.5 and
                // 11.5 must still keep their fractions.
                Trading.Tests.Forms.TheProgram.Call(data, "append", "2024-01-02;10.5;12.25;9.75;11.5;500");
                Assert.Equal(new float[] { 10.505f, 11.505f }, new[] { data.Open[0], data.Close[0] });
            }
            finally
            {
                // The culture is restored in finally, so later tests on this thread keep it even
                // when the assert fails.
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }
    }
}
