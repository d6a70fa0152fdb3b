/*
 * Exercises the market data session against a fake server that a background thread plays over a
 * loopback TCP socket. The client sends "LOGIN <session> <user>", and the server replies "LOGIN 0
 * <session id>". Each "SUB <subject>" then asks for updates, and "UNSUB <subject>" drops them.
 * Open sets the program statics the session reads and fetches it from SessionManager as DRABEVO.
 * Row builds a watch row and its updater from FIELDS.DEF, and WatchForm records each push a row
 * makes. Every test that opens a session removes it from the shared SessionManager at its end.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using FEAPI;
using FEAPI.Common;
using Xunit;

namespace Trading.Tests.FEAPITests
{
    /// <summary>
    /// The program's market data path: ConnectAndSubscribe opens the FEAPI session, each watch row is a CiRecord
    /// whose RecordUpdater subscribes it; the test side plays the market data server.
    /// </summary>
    public class SessionTests
    {
        /// <summary>The watch a record pushes its updated fields to; keeps each push with the fields' values then.</summary>
        public class WatchForm : MagicForm
        {
            /// <summary>
            /// A blocking collection lets the test wait with a timeout, through TryTake, for pushes
            /// that can arrive from another thread.
            /// </summary>
            public readonly BlockingCollection<Tuple<CiRecord, Dictionary<int, object>>> Pushed = new BlockingCollection<Tuple<CiRecord, Dictionary<int, object>>>();
            public override void UpdateWatch(CiRecord recAcc)
            {
                // Each push is stored with a dictionary from field id to the field's value at the
                // time of the push.
                Pushed.Add(Tuple.Create(recAcc, recAcc.GetArrayList().ToDictionary(f => f.Key, f => f.Value.p_Data)));
            }
        }

        /// <summary>The session as the program sets it up after login, with this machine's server on the port.</summary>
        public static Session Open(int port)
        {
            MdiTrading.AppPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
            MdiTrading.loginID = "U1";
            // A settings reader is made only when none exists, so one set earlier in the process
            // is kept.
            if (MdiTrading.m_ConnSettingsReader == null)
                MdiTrading.m_ConnSettingsReader = new Connection();
            new ConnectAndSubscribe().initSession("localhost", port, 0, 0, "TCP");
            // DRABEVO is the session name the fake server then receives in "LOGIN DRABEVO U1",
            // together with the loginID set above.
            return SessionManager.getInstance().getSession("DRABEVO");
        }

        /// <summary>A watch row as the watch builds it: its RIC, the fields of FIELDS.DEF, its form and its updater.</summary>
        public static CiRecord Row(string ric, MagicForm watch, out RecordUpdater updater)
        {
            CiRecord rec = new CiRecord { p_RIC = ric };
            FIDHelper fids = new FIDHelper();
            fids.SetFID(MdiTrading.AppPath + @"\config\FIELDS.DEF");
            rec.LoadFIDs(fids);
            rec.SetDisplayForm(watch);
            updater = new RecordUpdater();
            // The updater is bound to this record, so its Subscribe and UnSubscribe act for this
            // row's RIC.
            updater.SetDisplayRecord(ref rec);
            return rec;
        }

        /// <summary>
        /// Port 0 lets the OS choose. The listener stays open and its chosen port is returned
        /// through out.
        /// </summary>
        static TcpListener Listen(out int port)
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            port = ((IPEndPoint)listener.LocalEndpoint).Port;
            return listener;
        }

        [Fact]
        public void WatchRowsOfTwoSymbolsGetTheirUpdatesWithTypedFields()
        {
            TcpListener listener = Listen(out int port);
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
                        // Substring(4) strips "SUB ", so "SUB 1.NSE.1.22" gives 1.NSE.1.22. The
                        // reply sets field 76 to the subject and field 10 to 101.25. Field 7 gets
                        // two values, 101.2 and 101.15, split by ';'. Field 17 gets 1500 and field
                        // 22 a time.
                        string subject = line.Substring(4);
                        w.WriteLine("UPD " + subject + " 76=" + subject + "|10=101.25|7=101.2;101.15|17=1500|22=10:15:02");
                    }
                }
            }) { IsBackground = true }.Start();

            Session session = Open(port);
            Assert.Equal(ErrorCodes.MDS_LOGIN_SUCCESS, (int)session.Connect().getField("ERROR_CD").GetFirstElement());
            Assert.Equal("S-42", session.getSessionId());
            Assert.Equal("LOGIN DRABEVO U1", received.Take());

            using (WatchForm watch = new WatchForm())
            {
                CiRecord nse = Row("1.NSE.1.22", watch, out RecordUpdater nseUpdater);
                CiRecord bse = Row("1.BSE.1.500112", watch, out RecordUpdater bseUpdater);
                nseUpdater.Subscribe();
                bseUpdater.Subscribe();

                Assert.True(watch.Pushed.TryTake(out var first, 5000));
                Assert.True(watch.Pushed.TryTake(out var second, 5000));
                // Pushes arrive in subscription order, NSE first, and each is for its own record.
                Assert.Equal(new[] { nse, bse }, new[] { first.Item1, second.Item1 });
                // Fields come back typed: 10 as double 101.25, 7 as its first value 101.2, 17 as
                // long 1500, and 22 as the string "10:15:02".
                Assert.Equal(101.25, first.Item2[10]);
                Assert.Equal(101.2, second.Item2[7]);
                Assert.Equal(1500L, second.Item2[17]);
                Assert.Equal("10:15:02", first.Item2[22]);
                Assert.Equal(new[] { "SUB 1.NSE.1.22", "SUB 1.BSE.1.500112" }, new[] { received.Take(), received.Take() });
            }
            SessionManager.getInstance().RemoveSession("DRABEVO");
            listener.Stop();
        }

        // A blank line in the field file, as between groups of fields, leaves the fields after it loaded.
        [Fact]
        public void FieldFileWithABlankLineLoadsTheFieldsAfterIt()
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "10\tLastTradePrice\tNUMERIC\n\n22\tBID\tNUMERIC\n");
            FIDHelper fids = new FIDHelper();

            fids.SetFID(file);

            // The temp file is deleted before the assertion so that it is removed whether or not
            // the assertion passes.
            File.Delete(file);
            // Field 22 follows the blank line, so this lookup finds it only if loading went on
            // past that line.
            Assert.Equal(1, fids.GetFIDDict()[22]);
        }

        [Fact]
        public void MissingServerGivesConnectionError()
        {
            TcpListener listener = Listen(out int port);
            // With the listener stopped, nothing listens on the port, so connection attempts to it
            // fail.
            listener.Stop();

            Assert.False(new ConnectHelper(null).testMDSConnection("localhost", port, 0, 0, "TCP"));
            Session session = Open(port);
            Assert.Equal(ErrorCodes.CONNECTION_ERROR, (int)session.Connect().getField("ERROR_CD").GetFirstElement());
            SessionManager.getInstance().RemoveSession("DRABEVO");
            // After RemoveSession the manager returns no session under DRABEVO.
            Assert.Null(SessionManager.getInstance().getSession("DRABEVO"));
        }

        [Fact]
        public void UnsubscribesASubjectOnlyWhenItsLastRowLeaves()
        {
            TcpListener listener = Listen(out int port);
            BlockingCollection<string> received = new BlockingCollection<string>();
            new Thread(() =>
            {
                using (TcpClient peer = listener.AcceptTcpClient())
                {
                    StreamReader r = new StreamReader(peer.GetStream());
                    // This fake server only acknowledges the login and records each line. It sends
                    // no updates, so these rows have no watch form.
                    new StreamWriter(peer.GetStream()) { AutoFlush = true, NewLine = "\n" }.WriteLine("LOGIN 0 S-1");
                    string line;
                    while ((line = r.ReadLine()) != null)
                        received.Add(line);
                }
            }) { IsBackground = true }.Start();
            Open(port).Connect();

            Row("1.NSE.1.22", null, out RecordUpdater first);
            CiRecord moved = Row("1.NSE.1.22", null, out RecordUpdater second);
            first.Subscribe();
            second.Subscribe();
            // Two rows share 1.NSE.1.22, so subscribing both sends one SUB. Removing the first
            // sends no UNSUB because the second still holds the subject.
            first.UnSubscribe();
            // A symbol changed in the row: CS_REQ_FFSD moves the row from its old RIC to its new one.
            string oldRic = moved.p_RIC;
            moved.p_RIC = "1.NSE.1.2885";
            // Given the old RIC, this sends UNSUB for 1.NSE.1.22, whose last row has now left,
            // then SUB for 1.NSE.1.2885.
            second.OnSubscribeUnSubscribe(ref oldRic);

            string[] expected = { "LOGIN DRABEVO U1", "SUB 1.NSE.1.22", "UNSUB 1.NSE.1.22", "SUB 1.NSE.1.2885" };
            foreach (string line in expected)
            {
                Assert.True(received.TryTake(out string got, 5000));
                Assert.Equal(line, got);
            }
            SessionManager.getInstance().RemoveSession("DRABEVO");
            listener.Stop();
        }
    }
}
