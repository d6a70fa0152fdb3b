using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using FEAPI;
using MarketDataServer;
using Trading.Tests.FEAPITests;
using Xunit;

namespace Trading.Tests.Messaging
{
    public class MessageTransporterTests
    {
        /// <summary>The NmsBroker stand-in, run once in this process on a free port (the program's transporter is one per process).</summary>
        public static readonly Lazy<int> Broker = new Lazy<int>(StartBroker);

        static int StartBroker()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string broker = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "NmsBroker.exe");
            new Thread(() => AppDomain.CurrentDomain.ExecuteAssembly(broker, new[] { port.ToString() })) { IsBackground = true }.Start();
            for (int i = 0; i < 50; i++)
            {
                try { new TcpClient("127.0.0.1", port).Close(); return port; }
                catch (SocketException) { Thread.Sleep(100); }
            }
            throw new TimeoutException("NmsBroker did not start");
        }

        // The Research Messenger broadcasts a tip on SERVER.RESPONSE through the program's transporter, which connects to
        // the broker at the order server address (TransactionIP); the market data server relays a cash tip to the market
        // pointer record 1.0.0.1 (the ALERT record CM of the message screens), its '|' fields intact.
        [Fact]
        public void ResearchTipReachesTheCashMarketPointerRecord()
        {
            string broker = "tcp://127.0.0.1:" + Broker.Value, tip = "TRADER1 says: Buy RELIANCE above 2460; target 2500|7";
            MdiTrading.TransactionIP = broker;
            MessageTransporter transporter = MessageTransporter.GetInstance;
            Assert.True(transporter.b_Connected);
            Server server = new Server(new Market(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "download"), 7), new IPEndPoint(IPAddress.Loopback, 0), 60000);
            server.Start();
            Research.Relay(server, broker);
            try
            {
                SessionTests.Open(server.Port).Connect();
                using (SessionTests.WatchForm screen = new SessionTests.WatchForm())
                {
                    SessionTests.Row("1.0.0.1", screen, out RecordUpdater updater);
                    updater.Subscribe();
                    // Sent again until the relay and the record have subscribed (a tip before that reaches no one); the
                    // record also gets the research calls of the server's messages.txt.
                    Tuple<CiRecord, System.Collections.Generic.Dictionary<int, object>> push = null;
                    for (int i = 0; i < 20 && (push == null || !tip.Equals(push.Item2[36])); i++)
                    {
                        transporter.MDsActiveMqRequestReplay("SERVER.RESPONSE", tip, "CASH");
                        screen.Pushed.TryTake(out push, 250);
                    }
                    Assert.NotNull(push);
                    Assert.Equal(tip, push.Item2[36]);
                }
            }
            finally
            {
                server.Stop();
                SessionManager.getInstance().RemoveSession("DRABEVO");
            }
        }
    }
}
