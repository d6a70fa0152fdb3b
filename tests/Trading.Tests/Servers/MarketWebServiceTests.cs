extern alias MarketWebService;
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Trading.WebRefSummary;
using Xunit;

namespace Trading.Tests.Servers
{
    public class MarketWebServiceTests
    {
        [Fact]
        public void GetBulkDealReturnsTheExchangesRowsOfTheAskedDaysAndSymbol()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            string url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            MarketWebService::MarketWebService.Server server = new MarketWebService::MarketWebService.Server(url, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "ws"), null);
            server.Start();
            try
            {
                // The program's proxy, at the address it reads from the MIWebService setting.
                MdiTrading.m_MIWebService = url;
                bulkDeal[] deals = new WsSummary().getBulkDeal("NSE", "2026-12-11", "2026-12-11", "");
                Assert.Equal(new[] { "SBIN", "INFY" }, deals.Select(d => d.security));
                Assert.Equal(1250000m, deals[0].quantityTraded);
                Assert.Equal(611.20m, deals[0].tradedPriceOrWeighted);
                Assert.Equal("SELL", deals[1].buySell);
                // An empty remark is sent as one (the screens read every member of a row).
                Assert.Equal("", deals[0].remarks);
                deals = new WsSummary().getBulkDeal("NSE", "", "", "RELIANCE");
                Assert.Equal("2026-12-10 00:00:00.0", deals.Single().tradeDate);
            }
            finally
            {
                server.Stop();
            }
        }
    }
}
