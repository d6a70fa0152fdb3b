using System;
using System.Reflection;
using System.Text;
using FEAPI.Common;
using Trading.Tests.FEAPITests;
using Xunit;

namespace Trading.Tests.Dde
{
    public class DdeServerTests
    {
        // After login the program registers its DDE service "FLIP"; once the watch is copied for DDE (FlipDDEEnable),
        // every field an update writes to a row of a kind-1 RIC is advised as "RIC!fid".
        [Fact]
        public void WatchRowUpdateIsAdvisedOnTheProgramsDdeService()
        {
            MdiTrading.AppPath = System.AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
            MdiTrading.FlipDDE = new A_DdeServer("FLIP");
            MdiTrading.FlipDDE.Register();
            MdiTrading.FlipDDEEnable = true;
            try
            {
                using (SessionTests.WatchForm watch = new SessionTests.WatchForm())
                {
                    RecordUpdater updater;
                    SessionTests.Row("1.NSE.1.22", watch, out updater);
                    MDSMsg msg = new MDSMsg();
                    Field ric = new Field(76, "RIC");
                    ric.Add("1.NSE.1.22");
                    Field ltp = new Field(10, "LastTradePrice");
                    ltp.Add(101.25);
                    msg.Add(ric);
                    msg.Add(ltp);

                    updater.OnUpdate(msg);

                    Assert.Equal("101.25", Encoding.ASCII.GetString(MdiTrading.FlipDDE.Advised["1.NSE.1.22!10"]));
                    Assert.True(watch.Pushed.TryTake(out var pushed, 0));
                }
            }
            finally
            {
                MdiTrading.FlipDDEEnable = false;
                MdiTrading.FlipDDE.Unregister();
            }
        }

        // A client's direct request in text format for an item gets the value the item's last update stored.
        [Fact]
        public void DirectRequestGetsTheItemsCurrentValue()
        {
            A_DdeServer dde = new A_DdeServer("FLIP");
            dde.OnUpdate("1.NSE.1.22", "10", "101.25");
            object conversation = typeof(NDde.Server.DdeConversation).GetConstructors(BindingFlags.Instance | BindingFlags.NonPublic)[0]
                .Invoke(new object[] { "FLIP", "1.NSE.1.22", IntPtr.Zero });

            var result = (NDde.Server.DdeServer.RequestResult)typeof(A_DdeServer).GetMethod("OnRequest", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(dde, new object[] { conversation, "10", 1 });

            Assert.Equal("101.25", Encoding.ASCII.GetString(result.Data));
        }
    }
}
