using System;
using System.Collections.Generic;
using System.IO;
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
                        Assert.InRange(price, (double)row[15], (double)row[14]);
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
    }
}
