using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using FEAPI;
using FEAPI.Common;
using Xunit;

namespace Trading.Tests.FEAPITests
{
    public class SessionTests
    {
        class Client : IRecordUpdateClient
        {
            public readonly BlockingCollection<MDSMsg> Updates = new BlockingCollection<MDSMsg>();
            public string ListenSubject { get; set; }
            public string RemoveSubject { get; set; }
            public void OnUpdate(MDSMsg msg) { Updates.Add(msg); }
            public void OnSystemMessage(MDSMsg msg) { }
        }

        static FEAPI.Config NewConfig(string name, int port)
        {
            // Set the way ConnectHelper.initSession sets it, with this machine as the server.
            return new FEAPI.Config
            {
                HostNameOrAddress = "localhost", Protocol = ConnectionProtocol.TCP, RemoteEndPort = port,
                ConnectionTimeOut = 5, SessionName = name, UserCode = "U1",
                DefinitionFile = AppDomain.CurrentDomain.BaseDirectory + "\\config\\FIELDS.DEF"
            };
        }

        static Client Subscribe(Session session, SubscriptionReqType type, string subject)
        {
            Client c = new Client { ListenSubject = subject, RemoveSubject = subject };
            SubscriptionRequest r = new SubscriptionRequest(type);
            r.Add(c);
            session.subscribe(r);
            return c;
        }

        [Fact]
        public void SubscribesTwoSymbolsAndDeliversTypedFields()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            BlockingCollection<string> received = new BlockingCollection<string>();
            new Thread(() =>
            {
                using (TcpClient peer = listener.AcceptTcpClient())
                {
                    StreamReader r = new StreamReader(peer.GetStream());
                    StreamWriter w = new StreamWriter(peer.GetStream()) { AutoFlush = true, NewLine = "\n" };
                    received.Add(r.ReadLine());
                    w.WriteLine("LOGIN 0 S-42");
                    string line;
                    while ((line = r.ReadLine()) != null)
                    {
                        received.Add(line);
                        string subject = line.Substring(4);
                        w.WriteLine("UPD " + subject + " 76=" + subject + "|10=101.25|7=101.2;101.15|17=1500|22=10:15:02");
                    }
                }
            }) { IsBackground = true }.Start();

            Session session = SessionManager.getInstance().CreateSession(NewConfig("T1", port));
            MDSMsg login = session.Connect();
            Assert.Equal(ErrorCodes.MDS_LOGIN_SUCCESS, (int)login.getField("ERROR_CD").GetFirstElement());
            Assert.Equal("S-42", session.getSessionId());
            Assert.Equal("LOGIN T1 U1", received.Take());

            Client nse = Subscribe(session, SubscriptionReqType.Subscribe, "1.NSE.6.3");
            Client bse = Subscribe(session, SubscriptionReqType.CS_REQ_ADRTS_ONLY, "1.BSE.6.7");

            Assert.True(nse.Updates.TryTake(out MDSMsg a, 5000));
            Assert.True(bse.Updates.TryTake(out MDSMsg b, 5000));
            Assert.Equal("1.NSE.6.3", a.getField(76).GetFirstElement());
            Assert.Equal("1.BSE.6.7", b.getField(76).GetFirstElement());
            Assert.Equal(101.25, (double)a.getField(10).GetFirstElement());
            Assert.Equal(new object[] { 101.2, 101.15 }, System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Cast<object>(a.getField(7))));
            Assert.Equal(1500L, b.getField(17).GetFirstElement());
            Assert.Equal("10:15:02", b.getField("LastTradeTime").GetFirstElement());
            Assert.Equal(5, b.no_of_Fields());
            SessionManager.getInstance().RemoveSession("T1");
            listener.Stop();
        }
    
        [Fact]
        public void MissingServerGivesConnectionError()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            Assert.False(SessionManager.getInstance().TestConnection(NewConfig("T2", port)));
            Session session = SessionManager.getInstance().CreateSession(NewConfig("T2", port));
            Assert.Equal(ErrorCodes.CONNECTION_ERROR, (int)session.Connect().getField("ERROR_CD").GetFirstElement());
            Assert.Same(session, SessionManager.getInstance().getSession("T2"));
            SessionManager.getInstance().RemoveSession("T2");
            Assert.Null(SessionManager.getInstance().getSession("T2"));
        }

        [Fact]
        public void UnsubscribesASubjectOnlyWhenItsLastClientLeaves()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            BlockingCollection<string> received = new BlockingCollection<string>();
            new Thread(() =>
            {
                using (TcpClient peer = listener.AcceptTcpClient())
                {
                    StreamReader r = new StreamReader(peer.GetStream());
                    new StreamWriter(peer.GetStream()) { AutoFlush = true, NewLine = "\n" }.WriteLine("LOGIN 0 S-1");
                    string line;
                    while ((line = r.ReadLine()) != null)
                        received.Add(line);
                }
            }) { IsBackground = true }.Start();
            Session session = SessionManager.getInstance().CreateSession(NewConfig("T3", port));
            session.Connect();

            Client first = Subscribe(session, SubscriptionReqType.Subscribe, "1.NSE.6.3");
            Client second = Subscribe(session, SubscriptionReqType.Subscribe, "1.NSE.6.3");
            SubscriptionRequest remove = new SubscriptionRequest(SubscriptionReqType.UnSubscribe);
            remove.Add(first);
            session.subscribe(remove);
            // CS_REQ_FFSD moves a client from its RemoveSubject to its ListenSubject.
            second.ListenSubject = "1.NSE.6.4";
            SubscriptionRequest move = new SubscriptionRequest(SubscriptionReqType.CS_REQ_FFSD);
            move.Add(second);
            session.subscribe(move);

            string[] expected = { "LOGIN T3 U1", "SUB 1.NSE.6.3", "SUB 1.NSE.6.3", "UNSUB 1.NSE.6.3", "SUB 1.NSE.6.4" };
            foreach (string line in expected)
            {
                Assert.True(received.TryTake(out string got, 5000));
                Assert.Equal(line, got);
            }
            SessionManager.getInstance().RemoveSession("T3");
            listener.Stop();
        }
    }
}
