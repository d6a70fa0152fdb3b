using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using FEAPI;
using MarketDataServer;
using Trading.Tests.FEAPITests;
using Xunit;

namespace Trading.Tests.Servers
{
    public class MarketDataServerTests
    {
        [Fact]
        public void WatchRowReceivesPriceUpdatesOfASubscribedSymbol()
        {
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "download");
            Server server = new Server(new Market(folder, 7), new IPEndPoint(IPAddress.Loopback, 0), 50);
            server.Start();
            try
            {
                Session session = SessionTests.Open(server.Port);
                Assert.Equal(ErrorCodes.MDS_LOGIN_SUCCESS, (int)session.Connect().getField("ERROR_CD").GetFirstElement());
                using (SessionTests.WatchForm watch = new SessionTests.WatchForm())
                {
                    // RELIANCE of symbol_list_nse_1.csv: scrip code 2885, tick 0.05, closing rate 2450.50.
                    SessionTests.Row("1.NSE.1.2885", watch, out Trading.RecordUpdater updater);
                    updater.Subscribe();

                    double? last = null;
                    for (int i = 0; i < 5; i++)
                    {
                        Assert.True(watch.Pushed.TryTake(out var push, 5000));
                        Dictionary<int, object> row = push.Item2;
                        double price = (double)row[10];
                        // The first update is the subject's current value; each next one moves at most one tick.
                        Assert.InRange(Math.Abs(price - (last ?? price)), 0, 0.0501);
                        // The program's field ids: 13 high, 14 low, 15 open.
                        Assert.InRange(price, (double)row[14], (double)row[13]);
                        Assert.Equal(2450.50, (double)row[15]);
                        Assert.Equal(0, Math.Round(price / 0.05, 6) % 1);
                        Assert.Equal(2450.50, (double)row[21]);
                        Assert.True((double)row[7] < price && (double)row[9] > price);
                        last = price;
                    }
                }
                SessionManager.getInstance().RemoveSession("DRABEVO");
            }
            finally
            {
                server.Stop();
            }
        }

        // Issue 24: Market Status (its exchange message subject "1.<prefix>.4.0") shows the exchange's time and status, and
        // a broadcast research call reaches the program whole, with the '|' between its parts.
        [Fact]
        public void MarketStatusAndBroadcastsComeFromTheMessagesOfTheServer()
        {
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "download");
            Server server = new Server(new Market(folder, 7, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config", "Exchanges.xml")),
                new IPEndPoint(IPAddress.Loopback, 0), 50);
            server.Start();
            try
            {
                SessionTests.Open(server.Port).Connect();
                // As doLogin and GetVenue: the exchanges of Exchanges.xml, NSE (prefix "1.") in use.
                MdiTrading.m_ConnSettingsReader.ReadAllExchanges(ref MdiTrading.AllExglist);
                foreach (string exg in MdiTrading.AllExglist)
                    if (!MdiTrading.AllExchanges.ContainsKey(exg))
                        MdiTrading.AllExchanges.Add(exg, new ExchangeHelper());
                MdiTrading.m_ConnSettingsReader.ReadExchangesDetails(ref MdiTrading.AllExchanges);
                MdiTrading.CurrentExchanges["NSE"] = MdiTrading.AllExchanges["NSE"];
                using (ExgStatusAll status = new ExgStatusAll())
                using (SessionTests.WatchForm watch = new SessionTests.WatchForm())
                {
                    // Announcements' record of the exchange's messages (GeneralMsg) listens first: Market Status takes the
                    // last of them, and the record gets none twice.
                    SessionTests.Row("1.1.4.0", watch, out Trading.RecordUpdater messages);
                    messages.Subscribe();
                    Assert.True(watch.Pushed.TryTake(out var first, 5000) && watch.Pushed.TryTake(out var second, 5000));
                    status.Show();
                    status.Subscribe();
                    Assert.False(watch.Pushed.TryTake(out var again, 500));
                    C1.Win.C1FlexGrid.Classic.C1FlexGridClassic grid = Forms.TheProgram.Field<C1.Win.C1FlexGrid.Classic.C1FlexGridClassic>(status, "fgcExgStatus");
                    DateTime until = DateTime.Now.AddSeconds(5);
                    // The exchange's messages in their order, the status last.
                    while (Convert.ToString(grid.GetData(1, "status")) != "Normal market open" && DateTime.Now < until)
                        System.Windows.Forms.Application.DoEvents();
                    Assert.Equal("Normal market open", grid.GetData(1, "status"));
                    Assert.Matches(@"^\d\d:\d\d:\d\d$", Convert.ToString(grid.GetData(1, "time")));

                    // The cash market pointer, "1.0.0.1" (ExchangeHelper.GetRIC of ALERT/CM).
                    SessionTests.Row("1.0.0.1", watch, out Trading.RecordUpdater updater);
                    updater.Subscribe();
                    Assert.True(watch.Pushed.TryTake(out var call, 5000));
                    Assert.Equal(new[] { "ANALYST1", "NSE", "2885" }, ((string)call.Item2[36]).Split('|').Skip(1).Take(3));
                }
            }
            finally
            {
                MdiTrading.CurrentExchanges.Clear();
                SessionManager.getInstance().RemoveSession("DRABEVO");
                server.Stop();
            }
        }
    }
}
