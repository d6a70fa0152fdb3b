// Stand-in for the market summary web service: answers the SOAP 1.1 operations of the program's WsSummary client from data files.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;
using FEAPI;
using FEAPI.Common;
using Fields = Exchange.FEAPI.Enums.Enumerators.Fields;
using Trading.WebRefSummary;

namespace MarketWebService
{
    /// <summary>
    /// Document/literal, wrapped: the request body holds &lt;op xmlns="NS"&gt;&lt;arg0&gt;..&lt;/arg0&gt;..&lt;/op&gt;, the answer
    /// &lt;opResponse xmlns="NS"&gt; with one unqualified &lt;return&gt; per result, written by XmlSerializer from the
    /// program's own data classes. The results of type T are the rows of &lt;folder&gt;/T.txt ('|' separated, a header
    /// of member names); a header column "@argN" is a key: a row is kept when its cell or the call's argument N is empty
    /// or they are equal (e.g. "@arg0", the exchange every screen passes first). "name@argN" is member name and such a
    /// key (a symbol); "name@argN-argM" is a member holding a date, kept from argument N to argument M (yyyy-MM-dd, an
    /// empty one leaves that end open); a further "@argK=text" applies it only when argument K is text (the date a
    /// corporate action is asked by). An empty cell sends no value, but a string member's sends "" (a date's, a member
    /// named "...Date", none). A type without a file (commonObject) is built of the files of its array members.
    /// getTopNSecurities without dates or from today ranks the exchange's contracts by the market data server's prices,
    /// when one answers at the given address. getBoardMeetings keeps the meetings of security arg1 ("" all) from date arg2
    /// ("" today) to arg3 ("" on); a string[] result is the first column's cells of &lt;folder&gt;/&lt;operation without
    /// "get"&gt;.txt. A GET asks the chart's bars (Daily, Intraday), the tick chart's trades (Ticks) or the graph's intraday
    /// feed (Feed, path GetFeed).
    /// </summary>
    public class Server
    {
        public const string NS = "http://ws.marketsummary.git.com/";
        private const string Soap = "http://schemas.xmlsoap.org/soap/envelope/";

        /// <summary>The result type of each operation; "[]" for an array, "" for none.</summary>
        private static readonly Dictionary<string, string> Operations = new Dictionary<string, string>
        {
            { "getBulkDeal", "bulkDeal[]" }, { "getBlockDeal", "blockDeal[]" }, { "getTotalTurnOver", "totalTurnOver[]" },
            { "getSupportResistence", "supportResistence[]" }, { "getCorperateAnnouncements", "corperateAnnouncements[]" },
            { "getCorpAction", "corpAction[]" }, { "getWsAnalysis", "commonObject" }, { "getTopNSecurities", "topNSecurities[]" },
            { "getMarketCapitalization", "marketCapitalization[]" }, { "getIndexMovement", "indexMovement[]" },
            { "getCategoryTurnOver", "categoryTurnOver[]" }, { "getAdvancesDeclines", "advancesDeclines[]" },
            { "getFIITrading", "fiiTrading[]" }, { "getWorldMarket", "worldMarket[]" }, { "getDynamicWatch", "dynamicWatch[]" },
            { "getScripEOD", "scripEOD[]" }, { "getClientIpAddress", "" }, { "getCorpConsolidate", "" },
            { "getBoardMeetings", "boardMeetings[]" }, { "getHolidayCalender", "holidayCalender[]" }, { "getNRIBannedScrips", "string[]" }
        };

        private readonly HttpListener listener = new HttpListener();
        private readonly string folder;
        private readonly Dictionary<Type, XmlSerializer> serializers = new Dictionary<Type, XmlSerializer>();
        private readonly string marketData;
        private readonly Dictionary<string, Snapshot> feeds = new Dictionary<string, Snapshot>();

        /// <summary>Answers at prefix from the files of folder; marketData ("host:port") is the market data server, or null.</summary>
        public Server(string prefix, string folder, string marketData)
        {
            this.folder = folder;
            this.marketData = marketData;
            listener.Prefixes.Add(prefix);
        }

        public void Start()
        {
            listener.Start();
            listener.BeginGetContext(Answer, null);
        }

        public void Stop()
        {
            listener.Close();
            SessionManager.getInstance().RemoveSession("MarketWebService feeds");
        }

        private void Answer(IAsyncResult ar)
        {
            HttpListenerContext context;
            try
            {
                context = listener.EndGetContext(ar);
                listener.BeginGetContext(Answer, null);
            }
            catch (Exception e) when (e is HttpListenerException || e is ObjectDisposedException)
            {
                return;
            }
            if (context.Request.HttpMethod == "GET")
            {
                string[] cmd = (context.Request.QueryString["cmd"] ?? "").Split(',');
                byte[] bars = cmd[0] == "G" && cmd.Length > 2 ? Intraday(cmd)
                    : Encoding.ASCII.GetBytes(context.Request.Url.AbsolutePath.EndsWith("/GetFeed") ? Feed(context.Request.QueryString["venueID"], context.Request.QueryString["symbID"])
                    : cmd[0] == "T" && cmd.Length > 3 ? Ticks(cmd) : Daily(cmd));
                context.Response.OutputStream.Write(bars, 0, bars.Length);
                context.Response.Close();
                return;
            }
            MemoryStream body = new MemoryStream();
            XmlWriter w = XmlWriter.Create(body, new XmlWriterSettings { Encoding = new UTF8Encoding(false) });
            w.WriteStartElement("soap", "Envelope", Soap);
            w.WriteStartElement("soap", "Body", Soap);
            try
            {
                XmlDocument request = new XmlDocument();
                request.Load(context.Request.InputStream);
                XmlElement call = request.GetElementsByTagName("Body", Soap).Cast<XmlElement>().First().ChildNodes.OfType<XmlElement>().First();
                string[] args = call.ChildNodes.OfType<XmlElement>().Select(a => a.InnerText).ToArray();
                string result;
                if (call.NamespaceURI != NS || !Operations.TryGetValue(call.LocalName, out result))
                    throw new InvalidOperationException("No operation " + call.LocalName);
                Console.WriteLine(call.LocalName + "(" + string.Join(", ", args) + ")");
                w.WriteStartElement("ns", call.LocalName + "Response", NS);
                if (call.LocalName == "getClientIpAddress")
                    w.WriteElementString("return", "", context.Request.RemoteEndPoint.Address.ToString());
                else if (result == "string[]")
                    foreach (List<KeyValuePair<string, string>> row in Rows(call.LocalName.Substring(3), args))
                        w.WriteElementString("return", "", row[0].Value);
                else if (call.LocalName == "getBoardMeetings")
                    foreach (boardMeetings m in Results("boardMeetings", args).Cast<boardMeetings>().Where(m => (args[1] == "" || m.security.Equals(args[1], StringComparison.OrdinalIgnoreCase))
                        && string.CompareOrdinal(m.BMDate, args[2] == "" ? DateTime.Today.ToString("yyyy-MM-dd") : args[2]) >= 0 && (args[3] == "" || string.CompareOrdinal(m.BMDate.Substring(0, 10), args[3]) <= 0)))
                        Write(w, m);
                else if (result != "")
                    foreach (object item in (call.LocalName == "getTopNSecurities" && args.Length > 1 && (args[1] == "" || args[1] == DateTime.Today.ToString("yyyy-MM-dd")) ? Today(args[0], args.ElementAtOrDefault(5) ?? "") : null) ?? Results(result.TrimEnd('[', ']'), args))
                        Write(w, item);
                w.WriteEndElement();
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                context.Response.StatusCode = 500;
                w.WriteStartElement("soap", "Fault", Soap);
                w.WriteElementString("faultcode", "soap:Client");
                w.WriteElementString("faultstring", e.Message);
                w.WriteEndElement();
            }
            w.WriteEndDocument();
            w.Flush();
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.OutputStream.Write(body.ToArray(), 0, (int)body.Length);
            context.Response.Close();
        }

        /// <summary>The results of the named type: the data class of the program where one is linked, else the file's rows as they are.</summary>
        private IEnumerable<object> Results(string typeName, string[] args)
        {
            Type type = Type.GetType("Trading.WebRefSummary." + typeName);
            if (type == null)
                return Rows(typeName, args).Cast<object>();
            return Build(type, args);
        }

        private IEnumerable<object> Build(Type type, string[] args)
        {
            if (!File.Exists(Path.Combine(folder, type.Name + ".txt")))
            {
                object whole = Activator.CreateInstance(type);
                foreach (PropertyInfo p in type.GetProperties().Where(p => p.PropertyType.IsArray))
                {
                    List<object> items = Build(p.PropertyType.GetElementType(), args).ToList();
                    Array array = Array.CreateInstance(p.PropertyType.GetElementType(), items.Count);
                    for (int i = 0; i < items.Count; i++) array.SetValue(items[i], i);
                    p.SetValue(whole, array, null);
                }
                return new[] { whole };
            }
            return Rows(type.Name, args).Select(row =>
            {
                object item = Activator.CreateInstance(type);
                foreach (KeyValuePair<string, string> cell in row)
                {
                    PropertyInfo p = type.GetProperty(cell.Key);
                    if (cell.Value == "" && (p.PropertyType != typeof(string) || cell.Key.EndsWith("Date"))) continue;
                    p.SetValue(item, Convert.ChangeType(cell.Value, p.PropertyType, CultureInfo.InvariantCulture), null);
                    PropertyInfo specified = type.GetProperty(cell.Key + "Specified");
                    if (specified != null) specified.SetValue(item, true, null);
                }
                return item;
            }).ToList();
        }

        /// <summary>
        /// Today's top securities of the kind asked (FUTURES, OPTIONS; CM or none all): the ranking the market data server
        /// sends for "1.&lt;exchange&gt;.6.3" (highest percent change first, the scrip codes in field 35, the symbols in 40, the
        /// value in lakhs in 19, the volume in 17), each contract's expiry, option type, strike and lot from the exchange's
        /// symbol list (its contracts the volume in lots); null when no market data server answers.
        /// </summary>
        private IEnumerable<object> Today(string exchange, string kind)
        {
            MDSMsg ranking = Snap("1." + exchange.ToUpper() + ".6.3");
            if (ranking == null) return null;
            Func<int, string[]> field = fid => ranking.getField(fid).Cast<object>().Select(v => v.ToString()).ToArray();
            Func<int, int, decimal> number = (fid, i) => decimal.Parse(field(fid)[i], CultureInfo.InvariantCulture);
            Dictionary<string, Dictionary<string, string>> contracts = SymbolList(exchange);
            string type = kind == "FUTURES" ? "FUT" : kind == "OPTIONS" ? "OPT" : "";
            return field(35).Select((code, i) => new { i, c = contracts.TryGetValue(code, out Dictionary<string, string> c) ? c : null })
                .Where(r => type == "" || (r.c != null && r.c["InstrumentType"].StartsWith(type))).Select(r => (object)new topNSecurities
            {
                tradeDate = DateTime.Today.ToString("yyyy-MM-dd 00:00:00.0"), security = field(40)[r.i], value = number(19, r.i), valueSpecified = true,
                closePrice = number(10, r.i), closePriceSpecified = true, prevClose = number(10, r.i) - number(11, r.i), prevCloseSpecified = true,
                percentageVar = number(12, r.i), percentageVarSpecified = true,
                expirationDate = r.c != null && DateTime.TryParseExact(r.c["ExpirationDate"], "ddMMMyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime e) ? e.ToString("yyyy-MM-dd") : null,
                optionType = r.c?["OptionType"], strikePrice = r.c != null ? decimal.Parse(r.c["StrikePrice"], CultureInfo.InvariantCulture) : 0, strikePriceSpecified = r.c != null,
                noOfContracts = r.c != null ? number(17, r.i) / long.Parse(r.c["MarketLot"]) : 0, noOfContractsSpecified = r.c != null
            }).ToList();
        }

        /// <summary>The contracts of the download centre's symbol list of the exchange (download/symbol_list_&lt;exchange&gt;_1.csv beside the data folder) by scrip code, each by column name.</summary>
        private Dictionary<string, Dictionary<string, string>> SymbolList(string exchange)
        {
            string file = Path.Combine(folder, "..", "download", "symbol_list_" + exchange.ToLower() + "_1.csv");
            string[] lines = File.Exists(file) ? File.ReadAllLines(file).Where(l => l.Length > 0 && l[0] != '#').ToArray() : new string[0];
            string[] header = lines.Select(l => l.Split(',')).FirstOrDefault();
            return lines.Skip(1).Select(l => l.Split(',')).ToDictionary(r => r[0], r => header.Zip(r, (h, v) => new { h, v }).ToDictionary(c => c.h, c => c.v));
        }

        /// <summary>
        /// The chart's intraday bars, asked by GET "?cmd=G,&lt;venue&gt;,&lt;category&gt;.&lt;code&gt;,&lt;bars&gt;": the day so far of the market
        /// data server's contract "1.&lt;venue&gt;.&lt;category&gt;.&lt;code&gt;" as one 'G' record (2-byte minute of the day, then open, high,
        /// low, last and volume as 4-byte big-endian integers, prices times 10000); empty when no market data server answers.
        /// </summary>
        private byte[] Intraday(string[] cmd)
        {
            MDSMsg quote = Snap("1." + cmd[1] + "." + cmd[2]);
            if (quote == null) return new byte[0];
            int minute = (int)DateTime.Now.TimeOfDay.TotalMinutes;
            List<byte> bar = new List<byte> { (byte)'G', (byte)(minute >> 8), (byte)minute };
            double[] day = Day(quote);
            for (int i = 0; i < day.Length; i++)
            {
                int v = (int)Math.Round(day[i] * (i == 4 ? 1 : 10000));
                bar.AddRange(new[] { (byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v });
            }
            return bar.ToArray();
        }

        /// <summary>A record's day so far: open, high, low, last price and volume (an index has none: 0).</summary>
        private static double[] Day(MDSMsg quote)
        {
            return new[] { Fields.OpenPrice_FID, Fields.HighPrice_FID, Fields.LowPrice_FID, Fields.LastTradePrice, Fields.Volume }
                .Select(f => Convert.ToDouble(quote.getField((int)f)?.GetFirstElement() ?? 0, CultureInfo.InvariantCulture)).ToArray();
        }

        /// <summary>
        /// The tick chart's trades, asked by GET "?cmd=T,&lt;venue&gt;,&lt;category&gt;.&lt;code&gt;,&lt;sequence&gt;": the last trade of the
        /// market data server's "1.&lt;venue&gt;.&lt;category&gt;.&lt;code&gt;" as "seq;HH:mm:ss;price;qty|", its sequence number the second
        /// of the day of its time and its price in hundredths; empty when it is not newer than the asked sequence or no
        /// market data server answers.
        /// </summary>
        private string Ticks(string[] cmd)
        {
            MDSMsg quote = Snap("1." + cmd[1] + "." + cmd[2]);
            if (quote == null) return "";
            string time = Convert.ToString(quote.getField(22).GetFirstElement());
            int seq = (int)TimeSpan.Parse(time, CultureInfo.InvariantCulture).TotalSeconds;
            if (seq <= int.Parse(cmd[3])) return "";
            long qty = Convert.ToInt64(quote.getField((int)Fields.LastTradeQty_FID)?.GetFirstElement() ?? 0);
            return seq + ";" + time + ";" + (int)Math.Round(Day(quote)[3] * 100) + ";" + qty + "|";
        }

        /// <summary>
        /// The graph's intraday feed, asked by GET "GetFeed?cmd=fulintrd&amp;venueID=&lt;venue&gt;&amp;symbID=&lt;code&gt;" (venueID "Index"
        /// and symbID "&lt;index subject&gt;" for the benchmark): the trades of the market data server's "1.&lt;venue&gt;.1.&lt;code&gt;"
        /// (or "1.&lt;index subject&gt;") as "HH:mm:ss;price|", each of its updates since it was first asked (a subscription of
        /// this service's own keeps them); empty when no market data server answers.
        /// </summary>
        private string Feed(string venue, string code)
        {
            string subject = "1." + (venue == "Index" ? code : venue + ".1." + code);
            Snapshot feed;
            lock (feeds)
                if (!feeds.TryGetValue(subject, out feed))
                {
                    Session session = SessionManager.getInstance().getSession("MarketWebService feeds") ?? Connect("MarketWebService feeds");
                    if (session == null) return "";
                    SubscriptionRequest request = new SubscriptionRequest(SubscriptionReqType.SUBSCRIBE);
                    request.Add(feeds[subject] = feed = new Snapshot { ListenSubject = subject, Trades = new List<string>() });
                    session.subscribe(request);
                }
            feed.Received.WaitOne(2000);
            lock (feed.Trades) return string.Concat(feed.Trades.Select(t => t + "|"));
        }

        /// <summary>A session of the program's FEAPI client with the market data server, logged in; null when none answers.</summary>
        private Session Connect(string name)
        {
            if (marketData == null) return null;
            Session session = SessionManager.getInstance().CreateSession(new FEAPI.Config
            {
                HostNameOrAddress = marketData.Split(':')[0], RemoteEndPort = int.Parse(marketData.Split(':')[1]),
                ConnectionTimeOut = 2, SessionName = name, UserCode = "MarketWebService"
            });
            if ((int)session.Connect().getField("ERROR_CD").GetFirstElement() == ErrorCodes.MDS_LOGIN_SUCCESS) return session;
            SessionManager.getInstance().RemoveSession(name);
            return null;
        }

        /// <summary>The market data server's snapshot of the subject, read through the program's FEAPI client; null when none answers.</summary>
        private MDSMsg Snap(string subject)
        {
            if (marketData == null) return null;
            lock (marketData)
            {
                Session session = Connect("MarketWebService");
                if (session == null) return null;
                try
                {
                    Snapshot snapshot = new Snapshot { ListenSubject = subject };
                    SubscriptionRequest request = new SubscriptionRequest(SubscriptionReqType.SNAPSHOT);
                    request.Add(snapshot);
                    session.subscribe(request);
                    return snapshot.Received.WaitOne(2000) ? snapshot.Message : null;
                }
                finally
                {
                    SessionManager.getInstance().RemoveSession("MarketWebService");
                }
            }
        }

        /// <summary>A subject's last update; with Trades, each update's last trade time and price ("HH:mm:ss;price").</summary>
        private class Snapshot : IRecordUpdateClient
        {
            public readonly ManualResetEvent Received = new ManualResetEvent(false);
            public MDSMsg Message;
            public List<string> Trades;
            public string ListenSubject { get; set; }
            public string RemoveSubject { get; set; }

            public void OnUpdate(MDSMsg msg)
            {
                Message = msg;
                if (Trades != null)
                    lock (Trades) Trades.Add(msg.getField(22).GetFirstElement() + ";" + Convert.ToString(msg.getField((int)Fields.LastTradePrice).GetFirstElement(), CultureInfo.InvariantCulture));
                Received.Set();
            }

            public void OnSystemMessage(MDSMsg msg)
            {
            }
        }

        /// <summary>
        /// The chart's daily bars, asked by GET "?cmd=D,&lt;venue.category.code&gt;,&lt;bars&gt;" ('F' for other venues' equities):
        /// the last bars of the scripEOD rows of that signature (column @sig), then today's of the market data server's
        /// "1.&lt;venue.category.code&gt;" (an index's too; an F&amp;O contract's signature names its underlying, whose near-month
        /// future answers) when it answers, as "yyyy-MM-dd;open;high;low;close;volume|".
        /// </summary>
        private string Daily(string[] c)
        {
            if (c.Length < 3) return "";
            string[] lines = DataLines("scripEOD");
            List<string> header = lines[0].Split('|').Select(Member).ToList();
            Func<string[], string, string> cell = (row, name) => row[header.IndexOf(name)];
            List<string> bars = lines.Skip(1).Select(l => l.Split('|')).Where(r => cell(r, "@sig") == c[1]).OrderBy(r => cell(r, "tranDate"))
                .Select(r => string.Join(";", new[] { cell(r, "tranDate").Substring(0, 10), cell(r, "openingRate"), cell(r, "high"), cell(r, "low"), cell(r, "closingRate"), cell(r, "volume") })).ToList();
            MDSMsg quote = Snap("1." + c[1]);
            string today = DateTime.Today.ToString("yyyy-MM-dd");
            if (quote != null && !bars.Any(b => b.StartsWith(today)))
                bars.Add(today + ";" + string.Join(";", Day(quote).Select(v => v.ToString(CultureInfo.InvariantCulture))));
            return string.Concat(bars.Skip(Math.Max(0, bars.Count - int.Parse(c[2]))).Select(b => b + "|"));
        }

        /// <summary>The lines of &lt;folder&gt;/&lt;name&gt;.txt without blank and comment lines: the header, then one row each.</summary>
        private string[] DataLines(string name) =>
            File.ReadAllLines(Path.Combine(folder, name + ".txt")).Where(l => l.Length > 0 && l[0] != '#').ToArray();

        /// <summary>The rows of &lt;folder&gt;/&lt;name&gt;.txt that match the call's arguments, as member name/value pairs.</summary>
        private IEnumerable<List<KeyValuePair<string, string>>> Rows(string name, string[] args)
        {
            string[] lines = DataLines(name);
            string[] header = lines[0].Split('|');
            foreach (string[] cells in lines.Skip(1).Select(l => l.Split('|')))
                if (Enumerable.Range(0, header.Length).All(i => Matches(header[i], cells[i], args)))
                    yield return Enumerable.Range(0, header.Length).Where(i => !header[i].StartsWith("@"))
                        .Select(i => new KeyValuePair<string, string>(Member(header[i]), cells[i])).ToList();
        }

        /// <summary>A header column's name: a member's without its conditions, a key column's ("@...") as it is.</summary>
        private static string Member(string column) => column.StartsWith("@") ? column : column.Split('@')[0];

        /// <summary>Whether the cell meets its header column's condition on the call's arguments (see the class).</summary>
        private static bool Matches(string column, string cell, string[] args)
        {
            string[] spec = column.Split('@');
            Func<string, string> arg = a => args.ElementAtOrDefault(int.Parse(a.Substring(3))) ?? "";
            if (spec.Length < 2 || !spec[1].StartsWith("arg")
                || spec.Skip(2).Any(c => !arg(c.Split('=')[0]).Equals(c.Split('=')[1], StringComparison.OrdinalIgnoreCase)))
                return true;
            string[] range = spec[1].Split('-');
            if (range.Length == 1)
                return cell == "" || arg(range[0]) == "" || cell.Equals(arg(range[0]), StringComparison.OrdinalIgnoreCase);
            string day = cell.Length > 10 ? cell.Substring(0, 10) : cell;
            return (arg(range[0]) == "" || string.CompareOrdinal(day, arg(range[0])) >= 0) && (arg(range[1]) == "" || string.CompareOrdinal(day, arg(range[1])) <= 0);
        }

        private void Write(XmlWriter w, object item)
        {
            List<KeyValuePair<string, string>> row = item as List<KeyValuePair<string, string>>;
            if (row != null)
            {
                w.WriteStartElement("return", "");
                foreach (KeyValuePair<string, string> cell in row) w.WriteElementString(cell.Key, "", cell.Value);
                w.WriteEndElement();
                return;
            }
            XmlSerializer s;
            lock (serializers)
                if (!serializers.TryGetValue(item.GetType(), out s))
                    serializers[item.GetType()] = s = new XmlSerializer(item.GetType(), new XmlRootAttribute("return") { Namespace = "" });
            XmlSerializerNamespaces none = new XmlSerializerNamespaces();
            none.Add("", "");
            s.Serialize(w, item, none);
        }
    }

    public static class Program
    {
        /// <summary>MarketWebService.exe [prefix, default http://127.0.0.1:8082/] [data folder, default data/ws beside the exe] [market data server, default 127.0.0.1:7600]; "" takes the default</summary>
        public static void Main(string[] args)
        {
            Func<int, string> arg = i => args.Length > i && args[i] != "" ? args[i] : null;
            string prefix = arg(0) ?? "http://127.0.0.1:8082/";
            Server server = new Server(prefix, arg(1) ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "ws"), arg(2) ?? "127.0.0.1:7600");
            server.Start();
            Console.WriteLine("Market web service at " + prefix);
            System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
        }
    }
}
