extern alias MarketWebService;
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Charts;
using TickCharts;
using Xunit;

namespace Trading.Tests.Charts
{
    // WinForms under Mono crashes when test classes build controls on parallel threads.
    [Collection("WinForms")]
    public class SymbolChartTests
    {
        // Started from a thread with no synchronization context, the chart's loader reports on the thread pool (Mono's
        // WinForms context posts to the first thread that made a control, which need not be the one this test runs on).
        static void Load(ChartView view, FlipChartSymbol symbol)
        {
            Thread th = new Thread(() => view.SetSymbol(symbol));
            th.Start();
            th.Join();
        }

        [Fact]
        public void ChartOfAnNseStockShowsTheDailyBarsAtTheCompanySettingsEodAddress()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            string url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            MarketWebService::MarketWebService.Server server = new MarketWebService::MarketWebService.Server(url, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "ws"), null);
            server.Start();
            try
            {
                // The download centre's company settings, their web service address moved to this test's port.
                XmlDocument settings = new XmlDocument();
                settings.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "download", "CompanySettings.xml"));
                MdiTrading.EODCHARTURL = settings.SelectSingleNode("//EODCHARTURL").InnerText.Replace("http://127.0.0.1:8082/", url);
                ChartView view = new ChartView();
                Load(view, new FlipChartSymbol(1, 1, 2885, "RELIANCE EQ - NSE", "", null));
                for (DateTime end = DateTime.Now.AddSeconds(10); view.Chart.Data.Datetime.Length == 0 && DateTime.Now < end; Application.DoEvents()) ;
                Assert.Equal(new[] { ChartTime.Time(2026, 12, 10), ChartTime.Time(2026, 12, 11) }, view.Chart.Data.Datetime);
                Assert.Equal(new float[] { 2450.50f, 2462.35f }, view.Chart.Data.Close);
            }
            finally
            {
                server.Stop();
                MdiTrading.EODCHARTURL = "";
            }
        }

        // The day so far comes from the market data server: as the daily chart's last bar and, at the company
        // settings' tick address, as the tick chart's trades (RELIANCE of symbol_list_nse_1.csv, closing rate 2450.50).
        [Fact]
        public void DailyChartsLastBarAndTickChartsTradesAreTheMarketDataServersDay()
        {
            string download = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "download");
            MarketDataServer.Server prices = new MarketDataServer.Server(new MarketDataServer.Market(download, 7, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config", "Exchanges.xml")),
                new IPEndPoint(IPAddress.Loopback, 0), 50);
            prices.Start();
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            string url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            MarketWebService::MarketWebService.Server server = new MarketWebService::MarketWebService.Server(url, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "ws"), "127.0.0.1:" + prices.Port);
            server.Start();
            TicksData ticks = new TicksData();
            try
            {
                XmlDocument settings = new XmlDocument();
                settings.Load(Path.Combine(download, "CompanySettings.xml"));
                MdiTrading.EODCHARTURL = settings.SelectSingleNode("//EODCHARTURL").InnerText.Replace("http://127.0.0.1:8082/", url);
                MdiTrading.INTRADAYTICKCHARTURL = settings.SelectSingleNode("//INTRADAYTICKCHARTURL").InnerText.Replace("http://127.0.0.1:8082/", url);
                ChartView view = new ChartView();
                Load(view, new FlipChartSymbol(1, 1, 2885, "RELIANCE EQ - NSE", "", null));
                for (DateTime end = DateTime.Now.AddSeconds(10); view.Chart.Data.Datetime.Length == 0 && DateTime.Now < end; Application.DoEvents()) ;
                Assert.Equal(new[] { ChartTime.Time(2026, 12, 10), ChartTime.Time(2026, 12, 11), ChartTime.Time(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day) },
                    view.Chart.Data.Datetime);
                Assert.InRange(view.Chart.Data.Close[2], 2440f, 2461f);
                // An NSEFO stock future's chart (signed with its underlying's cash code, as Chart.cs makes it) ends with its near-month future's day.
                view = new ChartView();
                Load(view, new FlipChartSymbol(3, 1, 35004, "FUTSTK RELIANCE - NSEFO", 2885, null));
                for (DateTime end = DateTime.Now.AddSeconds(10); view.Chart.Data.Datetime.Length == 0 && DateTime.Now < end; Application.DoEvents()) ;
                Assert.Equal(3, view.Chart.Data.Datetime.Length);
                Assert.InRange(view.Chart.Data.Close[2], 2452f, 2473f);

                ManualResetEvent ready = new ManualResetEvent(false);
                ticks.DataReady += () => ready.Set();
                FlipTickChartSymbol symbol = new FlipTickChartSymbol(null) { Venue = 1, Category = 1, ScripCode = "2885" };
                Thread th = new Thread(() => ticks.SetSymbol(symbol));
                th.Start();
                th.Join();
                for (DateTime end = DateTime.Now.AddSeconds(10); ticks.Ticks.Count == 0 && DateTime.Now < end; ready.WaitOne(1000)) ;
                Assert.InRange(ticks.mkSeries("Price").Values[0], 2440f, 2461f);
            }
            finally
            {
                ticks.Stop();
                server.Stop();
                prices.Stop();
                MdiTrading.EODCHARTURL = MdiTrading.INTRADAYTICKCHARTURL = "";
            }
        }
    }
}
