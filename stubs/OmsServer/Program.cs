// Stand-in for the order server's host program: reads its settings from the command line and serves until stopped.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace OmsServer
{
    public static class Program
    {
        /// <summary>
        /// OmsServer.exe [--daemon tcp:127.0.0.1:7500] [--mds 127.0.0.1:7600] [--data &lt;folder with oms_users.txt and download\symbol_list_*_1.csv&gt;]
        ///   [--topics OMS.AS.REQ,OMS.ORD.NEW,...] [--login-topic OMS.LOGIN.{0}] [--session-topic OMS.SESSION.{0}] [--offline-topic OMS.ORD.OFFLINE]
        ///   [--broker tcp://127.0.0.1:61616 (the message broker it publishes on; "" none)]
        /// The default topics are 011's default request topics (OMSServiceProvider).
        /// </summary>
        public static void Main(string[] args)
        {
            Dictionary<string, string> a = new Dictionary<string, string>
            {
                { "daemon", "tcp:127.0.0.1:7500" }, { "mds", "127.0.0.1:7600" },
                { "data", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data") },
                { "topics", "OMS.AS.REQ,OMS.ORD.NEW,OMS.ORD.MOD,OMS.ORD.CNCL,OMS.ORD.OFFLINE,OMS.RPT.REQ,OMS.OTO.ORD.REQ,OMS.RSK.REQ,OMS.RECT.REQ,"
                    + "GP.ORDERS,GP.QUERIES,GP.GENERAL.QUERIES,OMS.PRODCONV.REQ,RMS.RPT.REQ,OMS.ORD.GENERAL,OMS.ALERT.REQ" },
                { "login-topic", "OMS.LOGIN.{0}" }, { "session-topic", "OMS.SESSION.{0}" }, { "offline-topic", "OMS.ORD.OFFLINE" },
                { "broker", "tcp://127.0.0.1:61616" },
            };
            for (int i = 0; i + 1 < args.Length; i += 2) a[args[i].TrimStart('-')] = args[i + 1];
            string[] mds = a["mds"].Split(':');
            Server server = new Server(a["daemon"], a["topics"].Split(','), new Store(a["data"]), new Prices(mds[0], int.Parse(mds[1])),
                a["login-topic"], a["session-topic"], a["offline-topic"]);
            Console.WriteLine("OmsServer on " + a["daemon"] + ", prices from " + a["mds"] + ", users from " + a["data"]);
            if (a["broker"] != "")
            {
                try { server.ConnectBroker(a["broker"]); }
                catch (Apache.NMS.NMSException e) { Console.Error.WriteLine("OmsServer: no broker, nothing is published: " + e.Message); }
            }
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
