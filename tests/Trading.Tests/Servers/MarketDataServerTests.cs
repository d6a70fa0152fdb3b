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
                        // The turnover (19) in lakhs, the unit of the watch's TTVal caption: quantity (17) times average price (18).
                        Assert.InRange(Convert.ToDouble(row[19]) - Convert.ToDouble(row[17]) * (double)row[18] / 100000, -0.011, 0.011);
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

        // Market Status (its exchange message subject "1.<prefix>.4.0") shows the exchange's time and status, and
        // a broadcast research call reaches the program whole, with the '|' between its parts. A row for each venue,
        // its status from the order server's session times (oms_sessions.txt: NSE 09:15-15:30, pre-open from 09:08).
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
                // As doLogin and GetVenue: the exchanges of Exchanges.xml, the shipped ones in use listed anew (NSE, prefix "1.", first).
                MdiTrading.m_ConnSettingsReader.ReadAllExchanges(ref MdiTrading.AllExglist);
                foreach (string exg in MdiTrading.AllExglist)
                    if (!MdiTrading.AllExchanges.ContainsKey(exg))
                        MdiTrading.AllExchanges.Add(exg, new ExchangeHelper());
                MdiTrading.m_ConnSettingsReader.ReadExchangesDetails(ref MdiTrading.AllExchanges);
                MdiTrading.CurrentExchanges.Clear();
                foreach (string exg in new[] { "NSE", "BSE", "NSEFO", "NSECD", "NCDEX", "NMCE", "NSEMF", "MCXSXFO" })
                    MdiTrading.CurrentExchanges[exg] = MdiTrading.AllExchanges[exg];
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
                    TimeSpan now = DateTime.Now.TimeOfDay;
                    string nse = now < new TimeSpan(9, 8, 0) || now >= new TimeSpan(15, 30, 0) ? "Market closed" : now < new TimeSpan(9, 15, 0) ? "Pre-open" : "Normal market open";
                    Func<int, string> want = r => r == 1 ? nse : "Normal market open";
                    DateTime until = DateTime.Now.AddSeconds(5);
                    // The exchange's messages in their order, the status last; the other venues are open all day.
                    while (Enumerable.Range(1, grid.Rows - 1).Any(r => Convert.ToString(grid.GetData(r, "status")) != want(r)) && DateTime.Now < until)
                        System.Windows.Forms.Application.DoEvents();
                    Assert.Equal(9, grid.Rows);
                    Assert.All(Enumerable.Range(1, grid.Rows - 1), r => Assert.Equal(want(r), grid.GetData(r, "status")));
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
