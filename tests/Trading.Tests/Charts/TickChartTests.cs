/*
 * Checks that ticks polled over HTTP reach the trades table. A one-shot HttpListener on a free
 * loopback port answers a single tick request, which TicksData sends to the stub symbol's ticks
 * address. Once DataReady fires, the test stops the polling and hands the data to a TradesTable.
 * The stub's price scale of 100 turns the integer prices in the reply into two-decimal ones.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ChartsData;
using TickCharts;
using Xunit;

namespace Trading.Tests.Charts
{
    // WinForms under Mono crashes when test classes build controls on parallel threads.
    [Collection("WinForms")]
    public class TickChartTests
    {
        /// <summary>Stands in for the program's tick chart symbol: only the ticks address and price scale are asked.</summary>
        class TickSymbol : ChartSymbol
        {
            public string Url;
            public string GetEODURL(int pos) { return ""; }
            public string GetIntradayURL(int pos) { return ""; }
            public string TicksURL(int seq) { return Url + "?seq=" + seq; }
            public string GetNameForSavedFile() { return "t"; }
            public string DisplayName() { return "T"; }
            /// <summary>
            /// Raw prices are divided by this scale: 12345 / 100 = 123.45 and 12350 / 100 = 123.50.
            /// </summary>
            public int GetPriceScale() { return 100; }
            public ChartSymbol GetSymbol(Form form) { return null; }
            public void ChangeSymbol(IChangeSymbol control) { }
        }

        [Fact]
        public void PolledTicksFillTheTradesTableNewestFirst()
        {
            // Binding port 0 lets the OS pick a free port. The probe is stopped at once so that
            // HttpListener can take that port.
            TcpListener t = new TcpListener(IPAddress.Loopback, 0);
            t.Start();
            int port = ((IPEndPoint)t.LocalEndpoint).Port;
            t.Stop();
            using (HttpListener server = new HttpListener())
            {
                server.Prefixes.Add("http://localhost:" + port + "/");
                server.Start();
                string asked = null;
                // Only one context is accepted, so the server answers a single request and keeps
                // the query it saw for the assertion.
                server.BeginGetContext(r =>
                {
                    HttpListenerContext c = server.EndGetContext(r);
                    asked = c.Request.Url.Query;
                    // Sequence 1 is repeated and a record is short: both are skipped.
                    byte[] body = Encoding.ASCII.GetBytes("1;09:15:00;12345;10|2;09:15:01;12350;5|1;09:15:00;12345;10|3;x\n");
                    c.Response.OutputStream.Write(body, 0, body.Length);
                    c.Response.Close();
                }, null);
                TicksData data = new TicksData();
                ManualResetEvent ready = new ManualResetEvent(false);
                data.DataReady += () => ready.Set();
                TickSymbol sym = new TickSymbol { Url = "http://localhost:" + port + "/ticks" };
                // Started from a thread with no synchronization context, DataReady comes on the thread pool.
                Thread th = new Thread(() => data.SetSymbol(sym));
                th.Start();
                th.Join();
                // Waits up to ten seconds for the first batch. Stop then halts further polling
                // before the table reads the data.
                Assert.True(ready.WaitOne(10000));
                data.Stop();
                TradesTable trades = new TradesTable();
                trades.SetData(data);
                trades.PriceScale = sym.GetPriceScale();
                trades.UpdateAll();
                Assert.Equal("?seq=0", asked);
                // Only the two distinct, complete records are listed, newest first: Items[0] is
                // 09:15:01 at 12350 / 100 shown as "123.50".
                Assert.Equal(2, trades.Items.Count);
                Assert.Equal("09:15:01", trades.Items[0].Text);
                Assert.Equal("123.50", trades.Items[0].SubItems[1].Text);
                // Unlike the table, the price series keeps arrival order, oldest first.
                Assert.Equal(new float[] { 123.45f, 123.5f }, data.mkSeries("Price").Values);
            }
        }
    }
}
