extern alias MarketWebService;
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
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

        // The BSE screens ask by the symbol of their symbol combo (BulkDealForm.ViewBulkDeal), as the BSE rows are kept.
        [Fact]
        public void BseDealsAndAnnouncementsAnswerTheSymbolTheScreensSend()
        {
            MarketWebService::MarketWebService.Server server = Forms.FormsTests.StartWebService();
            try
            {
                WsSummary ws = new WsSummary();
                Assert.Equal("GAMMA TRUST", ws.getBulkDeal("BSE", "", "", "RELIANCE").Single().clientName);
                Assert.Equal("EPSILON PARTNERS", ws.getBlockDeal("BSE", "", "", "INFY").Single().clientName);
                Assert.Equal("Outcome of board meeting", ws.getCorperateAnnouncements("BSE", "", "", "SBIN").Single().announcements);
            }
            finally
            {
                server.Stop();
            }
        }

        // Top-N's View sends today's date (TopNSecurityForm.ViewTopNSecurityForm) and gets the market data server's
        // ranking of the day, each contract with its traded value.
        [Fact]
        public void TopNOfTodayRanksTheMarketDataServersContractsWithTheirValues()
        {
            MarketDataServer.Server prices = Prices();
            MarketWebService::MarketWebService.Server server = Forms.FormsTests.StartWebService("127.0.0.1:" + prices.Port);
            try
            {
                Thread.Sleep(300);
                string today = DateTime.Today.ToString("yyyy-MM-dd");
                topNSecurities[] top = new WsSummary().getTopNSecurities("NSE", today, today, "", "", "CM");
                Assert.Equal(new[] { "HDFCBANK", "INFY", "RELIANCE", "SBIN", "TCS" }, top.Select(t => t.security).OrderBy(t => t));
                Assert.All(top, t => Assert.True(t.valueSpecified && t.value > 0));
            }
            finally
            {
                server.Stop();
                prices.Stop();
            }
        }

        // The market data server over the download centre's symbol lists and the program's exchanges, a step every 50 ms
        // unless another is given.
        internal static MarketDataServer.Server Prices(int step = 50)
        {
            MarketDataServer.Server prices = new MarketDataServer.Server(new MarketDataServer.Market(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "download"), 7,
                Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config", "Exchanges.xml")), new IPEndPoint(IPAddress.Loopback, 0), step);
            prices.Start();
            return prices;
        }

        // Top-N of today for F&O ranks only the kind asked (TopNSecurityForm sends FUTURES or OPTIONS), each
        // contract with its expiry, option type, strike and contracts traded.
        [Fact]
        public void TopNOfTodayRanksTheAskedKindWithItsContracts()
        {
            MarketDataServer.Server prices = Prices();
            MarketWebService::MarketWebService.Server server = Forms.FormsTests.StartWebService("127.0.0.1:" + prices.Port);
            try
            {
                Thread.Sleep(300);
                string today = DateTime.Today.ToString("yyyy-MM-dd");
                topNSecurities[] futures = new WsSummary().getTopNSecurities("NSEFO", today, today, "", "", "FUTURES");
                Assert.Equal(new[] { "BANKNIFTY 2026-12-31", "BANKNIFTY 2027-01-28", "BANKNIFTY-SPD 2026-12-31", "NIFTY 2026-12-31", "RELIANCE 2026-12-31" },
                    futures.Select(t => t.security + " " + t.expirationDate).OrderBy(t => t));
                topNSecurities[] options = new WsSummary().getTopNSecurities("NSEFO", today, today, "", "", "OPTIONS");
                Assert.Equal(new[] { "NIFTY 22000 CE", "NIFTY 22000 PE", "NIFTY 22100 CE", "NIFTY 22100 PE" }, options.Select(t => t.security + " " + t.strikePrice + " " + t.optionType).OrderBy(t => t));
                Assert.All(futures.Concat(options), t => Assert.True(t.noOfContracts > 0));
            }
            finally
            {
                server.Stop();
                prices.Stop();
            }
        }
    }
}
