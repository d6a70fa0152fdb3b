extern alias MarketWebService;
using System;
using System.Linq;
using Trading.WebRefSummary;
using Xunit;

namespace Trading.Tests.Servers
{
    public class MarketWebServiceTests
    {
        [Fact]
        public void GetBulkDealReturnsTheExchangesRowsOfTheAskedDaysAndSymbol()
        {
            MarketWebService::MarketWebService.Server server = Forms.FormsTests.StartWebService();
            try
            {
                // The program's proxy, at the address it reads from the MIWebService setting (set by StartWebService).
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
