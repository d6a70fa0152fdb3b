using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Apache.NMS;
using Xunit;

namespace Trading.Tests.Messaging
{
    public class MessageTransporterTests
    {
        /// <summary>Runs the NmsBroker stand-in in this process on a free port; returns the port once it listens.</summary>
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

        // The admin message screen broadcasts a tip on SERVER.RESPONSE through the program's transporter, which
        // connects to the broker at the order server address (TransactionIP); the broker hands it to the topic's subscriber.
        [Fact]
        public void TipPublishedOnATopicReachesItsSubscriber()
        {
            MdiTrading.TransactionIP = "tcp://127.0.0.1:" + StartBroker();
            MessageTransporter transporter = MessageTransporter.GetInstance;
            Assert.True(transporter.b_Connected);
            // A subscriber on the program's shared session, as its own listeners subscribe (SubscribeAllOrderMessages).
            IMessageConsumer subscriber = transporter.MDSsession.CreateConsumer(transporter.MDSsession.GetTopic("SERVER.RESPONSE"));
            BlockingCollection<IMessage> received = new BlockingCollection<IMessage>();
            subscriber.Listener += received.Add;

            transporter.MDsActiveMqRequestReplay("SERVER.RESPONSE", "Results at 4 pm", "CASH");

            Assert.True(received.TryTake(out IMessage tip, 5000));
            Assert.Equal("Results at 4 pm", tip.Properties.GetString("PASSTOALL"));
            Assert.Equal("0.1", tip.Properties.GetString("SEND_SUBJECT"));
            Assert.Equal("TIP", tip.Properties.GetString("TYPE"));
        }
    }
}
