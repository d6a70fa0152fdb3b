extern alias MarketWebService;
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Xml;
using Charts;
using Xunit;

namespace Trading.Tests.Charts
{
    // WinForms under Mono crashes when test classes build controls on parallel threads.
    [Collection("WinForms")]
    public class SymbolChartTests
    {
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
                view.SetSymbol(new FlipChartSymbol(1, 1, 2885, "RELIANCE EQ - NSE", "", null));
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
    }
}
