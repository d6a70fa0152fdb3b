// Stand-in for the order server's market feed: last prices read from the market data server through the program's FEAPI client.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using FEAPI;
using FEAPI.Common;

namespace OmsServer
{
    public class Prices
    {
        private class Subscriber : IRecordUpdateClient
        {
            public Prices Owner;
            public readonly ManualResetEventSlim First = new ManualResetEventSlim();
            public string ListenSubject { get; set; }
            public string RemoveSubject { get; set; }
            public void OnSystemMessage(MDSMsg msg) { }

            // Field 10 is LastTradePrice (config\FIELDS.DEF); the day's other prices and totals are kept with it.
            public void OnUpdate(MDSMsg msg)
            {
                double price;
                if (!Read(msg, 10, out price)) return;
                lock (Owner.last)
                {
                    Owner.last[ListenSubject] = price;
                    if (!Owner.day.TryGetValue(ListenSubject, out Dictionary<int, double> day)) Owner.day[ListenSubject] = day = new Dictionary<int, double>();
                    foreach (int fid in DayFields)
                        if (Read(msg, fid, out double value)) day[fid] = value;
                }
                First.Set();
                Owner.Changed?.Invoke(ListenSubject, price);
            }
        }

        /// <summary>The day's fields kept (config\FIELDS.DEF): last, high, low, open, close, volume, average price, turnover.</summary>
        public static readonly int[] DayFields = { 10, 13, 14, 15, 21, 17, 18, 19 };

        private static bool Read(MDSMsg msg, int fid, out double value)
        {
            Field f = msg.getField(fid);
            value = 0;
            return f != null && double.TryParse(Convert.ToString(f.GetFirstElement(), CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture, out value);
        }

        private readonly Config config;
        private readonly Dictionary<string, double> last = new Dictionary<string, double>();
        private readonly Dictionary<string, Dictionary<int, double>> day = new Dictionary<string, Dictionary<int, double>>();
        private readonly Dictionary<string, Subscriber> subscribers = new Dictionary<string, Subscriber>();
        private Session session;
        private DateTime nextTry = DateTime.MinValue;
        /// <summary>Called with the subject and its new last price on every update.</summary>
        public Action<string, double> Changed;

        public Prices(string host, int port)
        {
            config = new Config
            {
                HostNameOrAddress = host, RemoteEndPort = port, Protocol = ConnectionProtocol.TCP, ConnectionTimeOut = 2,
                SessionName = "OMS" + port, UserCode = "OMS"
            };
        }

        /// <summary>The last price of the subject ("1.&lt;venue&gt;.1.&lt;scrip code&gt;"), or null when the server has none.</summary>
        public double? Last(string subject)
        {
            Subscriber s;
            lock (subscribers)
            {
                if (!Connected()) return null;
                if (!subscribers.TryGetValue(subject, out s))
                {
                    s = subscribers[subject] = new Subscriber { Owner = this, ListenSubject = subject, RemoveSubject = subject };
                    SubscriptionRequest r = new SubscriptionRequest(SubscriptionReqType.Subscribe);
                    r.Add(s);
                    session.subscribe(r);
                }
            }
            s.First.Wait(1000);
            lock (last) return last.TryGetValue(subject, out double p) ? p : (double?)null;
        }

        /// <summary>The subject's day so far by field (DayFields), empty when the server has no price for it.</summary>
        public Dictionary<int, double> Day(string subject)
        {
            Last(subject);
            lock (last) return day.TryGetValue(subject, out Dictionary<int, double> d) ? new Dictionary<int, double>(d) : new Dictionary<int, double>();
        }

        // Connects on first use; after a failed connect it tries again at most every 30 seconds.
        private bool Connected()
        {
            if (session != null) return true;
            if (DateTime.Now < nextTry) return false;
            Session s = SessionManager.getInstance().CreateSession(config);
            if ((int)s.Connect().getField("ERROR_CD").GetFirstElement() == FEAPI.ErrorCodes.MDS_LOGIN_SUCCESS) session = s;
            else nextTry = DateTime.Now.AddSeconds(30);
            return session != null;
        }
    }
}
