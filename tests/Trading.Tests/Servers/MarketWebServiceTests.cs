extern alias MarketWebService;
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Trading.WebRefSummary;
using Xunit;

namespace Trading.Tests.Servers
{
    public class MarketWebServiceTests
    {
        [Fact]
        public void GetBulkDealReturnsTheExchangesRowsOfItsFile()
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
                bulkDeal[] deals = new WsSummary().getBulkDeal("NSE", "2026-12-01", "2026-12-11", "");
                Assert.Equal(2, deals.Length);
                Assert.Equal("SBIN", deals[0].security);
                Assert.Equal(1250000m, deals[0].quantityTraded);
                Assert.Equal(611.20m, deals[0].tradedPriceOrWeighted);
                Assert.Equal("SELL", deals[1].buySell);
            }
            finally
            {
                server.Stop();
            }
        }
    }
}
