using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net;
using FEAPI;
using FEAPI.Common;
using MarketDataServer;
using Xunit;

namespace Trading.Tests.Servers
{
    public class MarketDataServerTests
    {
        class Client : IRecordUpdateClient
        {
            public readonly BlockingCollection<MDSMsg> Updates = new BlockingCollection<MDSMsg>();
            public string ListenSubject { get; set; }
            public string RemoveSubject { get; set; }
            public void OnUpdate(MDSMsg msg) { Updates.Add(msg); }
            public void OnSystemMessage(MDSMsg msg) { }
        }

        [Fact]
        public void FeapiReceivesPriceUpdatesOfASubscribedSymbol()
        {
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "download");
            Server server = new Server(new Market(folder, 7), new IPEndPoint(IPAddress.Loopback, 0), 50);
            server.Start();
            try
            {
                // Set the way ConnectHelper.initSession sets it, with this machine as the server.
                Session session = SessionManager.getInstance().CreateSession(new FEAPI.Config
                {
                    HostNameOrAddress = "127.0.0.1", Protocol = ConnectionProtocol.TCP, RemoteEndPort = server.Port, ConnectionTimeOut = 5,
                    SessionName = "DRABEVO-MDS", UserCode = "U1", DefinitionFile = AppDomain.CurrentDomain.BaseDirectory + "\\config\\FIELDS.DEF"
                });
                Assert.Equal(ErrorCodes.MDS_LOGIN_SUCCESS, (int)session.Connect().getField("ERROR_CD").GetFirstElement());
                // RELIANCE of symbol_list_nse_1.csv: scrip code 2885, tick 0.05, closing rate 2450.50.
                Client client = new Client { ListenSubject = "1.NSE.1.2885", RemoveSubject = "1.NSE.1.2885" };
                SubscriptionRequest request = new SubscriptionRequest(SubscriptionReqType.SUBRTDATA);
                request.Add(client);
                session.subscribe(request);

                double? last = null;
                for (int i = 0; i < 5; i++)
                {
                    Assert.True(client.Updates.TryTake(out MDSMsg msg, 5000));
                    Assert.Equal("1.NSE.1.2885", msg.getField(76).GetFirstElement());
                    double price = (double)msg.getField(10).GetFirstElement();
                    // The first update is the subject's current value; each next one moves at most one tick.
                    Assert.InRange(Math.Abs(price - (last ?? price)), 0, 0.0501);
                    Assert.InRange(price, (double)msg.getField(15).GetFirstElement(), (double)msg.getField(14).GetFirstElement());
                    Assert.Equal(0, Math.Round(price / 0.05, 6) % 1);
                    Assert.Equal(2450.50, (double)msg.getField(21).GetFirstElement());
                    Assert.True(msg.getField(7).Cast<double>().All(bid => bid < price) && msg.getField(9).Cast<double>().All(ask => ask > price));
                    last = price;
                }
                SessionManager.getInstance().RemoveSession("DRABEVO-MDS");
            }
            finally
            {
                server.Stop();
            }
        }
    }
}
