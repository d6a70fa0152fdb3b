// Stand-in for the market data server's prices: the contracts of the download centre's symbol lists, moved by a seeded random walk.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;

namespace MarketDataServer
{
    /// <summary>One contract of a symbol list and its day so far.</summary>
    public class Contract
    {
        public string Exchange, Code, Symbol, Series, InstType, Expiry, Underlying;
        public decimal Tick, Close, Last, Open, High, Low, Value;
        public long Lot, Qty, Volume;
        public long[] BidQty = new long[5], AskQty = new long[5], BidOrders = new long[5], AskOrders = new long[5];

        public decimal Change { get { return Last - Close; } }
        public decimal Percent { get { return Close == 0 ? 0 : Math.Round(Change * 100 / Close, 2); } }
    }

    /// <summary>
    /// The contracts of each exchange, read from symbol_list_&lt;exg&gt;_1.csv (the columns ExchangeHelper reads:
    /// VenueScripCode, SecurityCode, Series, InstrumentType, ExpirationDate, TickSize, ClosingRate, MarketLot, UnderLyingScripcode), the indices of
    /// Index_File.txt with their constituents from SecurityIndex.txt, and the messages of messages.txt. Subjects are
    /// those the program builds, in the program's field ids (config\FIELDS.DEF); &lt;exg&gt; is the exchange's name or
    /// its prefix in the program's Exchanges.xml (Venue children by position, [3] = Prefix, as SettingsReader reads them):
    /// - "1.&lt;exg&gt;.&lt;category&gt;.&lt;scrip code&gt;" a contract; the scrip codes of two contracts joined (the spread depth's
    ///   "1.NCDEX.2.70017003") a calendar spread, the second contract's prices less the first's;
    /// - "1." or "2." + the Index_File subject an index, named in field 40 (also "1.&lt;exg&gt;.3.&lt;the subject's last part&gt;",
    ///   as the charts ask);
    /// - "1.&lt;exg&gt;.1.&lt;underlying scrip code or symbol&gt;" of no contract: its near-month future (the daily chart of an F&amp;O contract);
    /// - "1.&lt;exg&gt;.5.&lt;code&gt;" the top rankings (ExchangeHelper.GetTopRic: last digit 0 gainers, 1 losers, 2 most active,
    ///   3 value, 4 volume; a first digit 1, 2 or 3 keeps FUTSTK, OPTSTK or OPTIDX), "1.&lt;exg&gt;.6.&lt;code&gt;" the movers and
    ///   shakers (GetMoversShakersRic: 1 52 week high, 2 low, 3 intraday calls, 4 volume), which time and sales also
    ///   reads as the exchange's trades: field 35 lists the scrip codes, 40 the symbols, 17 the volumes;
    /// - "1.91.51.&lt;n&gt;" and "1.91.50.&lt;n&gt;" (Googly) the n-th NSEFO contract by percent change, highest or lowest first;
    ///   n = 0 gives the count (field 11);
    /// - "1.&lt;exg&gt;.4.0" (an exchange's messages and market status) and "1.0.0.&lt;n&gt;" (the broadcasts: 0 admin, 1 cash
    ///   and 2 commodity market pointers, 3 RMS, 4 other) the lines of messages.txt, sent when subscribed (Messages); an
    ///   exchange's last message is its market status, from the session times the order server stand-in uses
    ///   (oms_sessions.txt beside the symbol folder), sent again when it changes (StatusChange).
    /// </summary>
    public class Market
    {
        private readonly Random random;
        private readonly Dictionary<string, Contract> contracts = new Dictionary<string, Contract>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, List<Contract>> indices = new Dictionary<string, List<Contract>>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, string> venues = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, string> indexNames = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, Contract[]> spreads = new Dictionary<string, Contract[]>(StringComparer.OrdinalIgnoreCase);
        private readonly List<string[]> messages;
        // Each venue's session times (oms_sessions.txt: venue id, online start and end, pre-open end, continuous start) by
        // exchange, its status at the last step, and the exchanges whose status changed at that step.
        private readonly Dictionary<string, string[]> sessions = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, string> statuses = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private readonly HashSet<string> changed = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        public Market(string folder, int seed, string exchangesXml = null)
        {
            random = new Random(seed);
            if (exchangesXml != null)
            {
                XmlDocument exchanges = new XmlDocument();
                exchanges.Load(exchangesXml);
                foreach (XmlElement venue in exchanges.SelectNodes("//Venue"))
                    venues[venue.ChildNodes[3].InnerText.TrimEnd('.')] = venue.GetAttribute("VenueName");
            }
            foreach (string file in Directory.GetFiles(folder, "symbol_list_*_1.csv"))
                LoadSymbols(Path.GetFileName(file).Split('_')[2].ToUpper(), file);
            List<string[]> members = Lines(Path.Combine(folder, "SecurityIndex.txt")).Skip(1).Select(l => l.Split('|')).ToList();
            foreach (string[] s in Lines(Path.Combine(folder, "Index_File.txt")).Select(l => l.Split('|')))
            {
                indices[s[2]] = indices[s[0] + ".3." + s[2].Split('.').Last()] = members.Where(m => m[0] == s[0] && m[1] == s[1])
                    .Select(m => contracts.Values.FirstOrDefault(c => c.Exchange == s[0] && c.Symbol == m[2] && c.Series == m[3]))
                    .Where(c => c != null).ToList();
                indexNames[s[2]] = indexNames[s[0] + ".3." + s[2].Split('.').Last()] = s[1];
            }
            // subject TAB message type (field 32) TAB text (field 36)
            messages = Lines(Path.Combine(folder, "messages.txt")).Select(l => l.Split('\t')).Where(m => m.Length == 3).ToList();
            foreach (string[] s in Lines(Path.Combine(folder, "..", "oms_sessions.txt")).Select(l => l.Split('|')))
                sessions[venues.TryGetValue(s[0], out string name) ? name : s[0]] = s;
        }

        /// <summary>Lines that are not empty or metadata ('#', '@', '~').</summary>
        private static IEnumerable<string> Lines(string file)
        {
            return File.Exists(file) ? File.ReadAllLines(file).Where(l => l.Length > 0 && "#@~".IndexOf(l[0]) < 0) : new string[0];
        }

        private void LoadSymbols(string exchange, string file)
        {
            List<string> header = File.ReadLines(file).First().Split('|')[0].Split(',').ToList();
            Func<string[], string, string> col = (row, name) => row[header.FindIndex(h => h.Equals(name, StringComparison.OrdinalIgnoreCase))];
            foreach (string line in Lines(file).Skip(1))
            {
                string[] row = line.Split(',');
                Contract c = new Contract
                {
                    Exchange = exchange, Code = col(row, "VenueScripCode"), Symbol = col(row, "SecurityCode"), Series = col(row, "Series"),
                    InstType = col(row, "InstrumentType"), Expiry = col(row, "ExpirationDate"),
                    Underlying = header.Contains("UnderLyingScripcode") ? col(row, "UnderLyingScripcode") : "",
                    Tick = decimal.Parse(col(row, "TickSize"), CultureInfo.InvariantCulture),
                    Close = decimal.Parse(col(row, "ClosingRate"), CultureInfo.InvariantCulture),
                    Lot = long.Parse(col(row, "MarketLot"))
                };
                c.Last = c.Open = c.High = c.Low = c.Close;
                contracts[exchange + "." + c.Code] = c;
            }
        }

        /// <summary>
        /// One trade in every contract: the price moves at most one tick from the last and stays above zero; each level of
        /// the depth gets new quantities and order counts. A spread trades its legs' difference in their smaller quantity.
        /// </summary>
        public void Step()
        {
            lock (contracts)
            {
                foreach (Contract c in contracts.Values)
                {
                    int move = random.Next(-1, 2);
                    if (c.Last + move * c.Tick <= 0) move = 1;
                    Trade(c, c.Last + move * c.Tick, c.Lot * random.Next(1, 11));
                    for (int i = 0; i < 5; i++)
                    {
                        c.BidQty[i] = c.Lot * random.Next(1, 101);
                        c.AskQty[i] = c.Lot * random.Next(1, 101);
                        c.BidOrders[i] = random.Next(1, (int)Math.Min(20, c.BidQty[i] / c.Lot) + 1);
                        c.AskOrders[i] = random.Next(1, (int)Math.Min(20, c.AskQty[i] / c.Lot) + 1);
                    }
                }
                foreach (Contract[] s in spreads.Values)
                {
                    Trade(s[0], s[2].Last - s[1].Last, Math.Min(s[1].Qty, s[2].Qty));
                    for (int i = 0; i < 5; i++)
                    {
                        s[0].BidQty[i] = Math.Min(s[1].AskQty[i], s[2].BidQty[i]);
                        s[0].AskQty[i] = Math.Min(s[1].BidQty[i], s[2].AskQty[i]);
                        s[0].BidOrders[i] = Math.Min(s[1].AskOrders[i], s[2].BidOrders[i]);
                        s[0].AskOrders[i] = Math.Min(s[1].BidOrders[i], s[2].AskOrders[i]);
                    }
                }
                changed.Clear();
                foreach (string venue in sessions.Keys)
                {
                    string status = Status(venue), was;
                    if (statuses.TryGetValue(venue, out was) && was != status) changed.Add(venue);
                    statuses[venue] = status;
                }
            }
        }

        private static void Trade(Contract c, decimal price, long qty)
        {
            c.Last = price;
            c.High = Math.Max(c.High, c.Last);
            c.Low = Math.Min(c.Low, c.Last);
            c.Qty = qty;
            c.Volume += c.Qty;
            c.Value += c.Qty * c.Last;
        }

        /// <summary>The update line for the subject ("UPD &lt;subject&gt; fid=value|..."), or null for a subject this market does not know.</summary>
        public string Update(string subject)
        {
            string[] parts = subject.Split('.');
            if (parts.Length != 4) return null;
            string exchange;
            if (!venues.TryGetValue(parts[1], out exchange)) exchange = parts[1];
            lock (contracts)
            {
                List<Contract> members;
                Contract c;
                string index = subject.Substring(parts[0].Length + 1);
                int n;
                if (!indices.ContainsKey(index) && parts[2] == "3")
                    index = exchange + ".3." + parts[3];
                if (indices.TryGetValue(index, out members))
                    return Index(subject, indexNames[index], members);
                if (parts[1] == "91" && (parts[2] == "50" || parts[2] == "51") && int.TryParse(parts[3], out n))
                    return Googly(subject, parts[2] == "51", n);
                if (parts[2] == "5" || parts[2] == "6")
                    return Ranking(subject, exchange, parts[2] == "5", parts[3]);
                return contracts.TryGetValue(exchange + "." + parts[3], out c) || (c = Spread(exchange, parts[3])) != null
                    || (c = Future(exchange, parts[3])) != null ? Quote(subject, c) : null;
            }
        }

        /// <summary>The update lines of the subject's messages (messages.txt, in its order, then an exchange's market status), or none.</summary>
        public IEnumerable<string> Messages(string subject)
        {
            string name = Name(subject), venue = SessionVenue(name);
            List<string[]> lines = messages.Where(m => m[0].Equals(name, StringComparison.OrdinalIgnoreCase)).ToList();
            if (venue != null) lines.Add(new[] { name, "MS", Status(venue) });
            return lines.Select(m => { StringBuilder line = Start(subject); Add(line, 32, m[1]); Add(line, 36, m[2]); return End(line); }).ToList();
        }

        /// <summary>The market status line of an exchange's message subject whose status changed at the last step, else null.</summary>
        public string StatusChange(string subject)
        {
            string venue = SessionVenue(Name(subject));
            return venue != null && changed.Contains(venue) ? Messages(subject).Last() : null;
        }

        /// <summary>The subject with the exchange's prefix replaced by its name, as messages.txt names it.</summary>
        private string Name(string subject)
        {
            string[] parts = subject.Split('.');
            string exchange;
            if (parts.Length == 4 && venues.TryGetValue(parts[1], out exchange)) parts[1] = exchange;
            return string.Join(".", parts);
        }

        /// <summary>The exchange of an exchange's message subject ("1.&lt;exchange&gt;.4.0") that has session times, else null.</summary>
        private string SessionVenue(string name)
        {
            string[] parts = name.Split('.');
            return parts.Length == 4 && parts[2] == "4" && parts[3] == "0" && sessions.ContainsKey(parts[1]) ? parts[1] : null;
        }

        /// <summary>
        /// The venue's market status now from its session times: closed before the pre-open's end or the online start and
        /// from the online end, pre-open until continuous trading starts, else open.
        /// </summary>
        private string Status(string venue)
        {
            string[] s = sessions[venue];
            Func<int, TimeSpan> at = i => TimeSpan.Parse(s[i].Trim(), CultureInfo.InvariantCulture);
            TimeSpan now = DateTime.Now.TimeOfDay;
            return now < (at(3) < at(1) ? at(3) : at(1)) || now >= at(2) ? "Market closed" : now < at(4) ? "Pre-open" : "Normal market open";
        }

        /// <summary>The exchange's near-month future whose underlying scrip code or symbol is the code (the signature of an F&amp;O contract's daily chart), or null.</summary>
        private Contract Future(string exchange, string code)
        {
            return contracts.Values.Where(c => c.Exchange.Equals(exchange, StringComparison.OrdinalIgnoreCase) && c.InstType.StartsWith("FUT") && (c.Underlying == code || c.Symbol == code))
                .OrderBy(c => DateTime.TryParseExact(c.Expiry, "ddMMMyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime e) ? e : DateTime.MaxValue).FirstOrDefault();
        }

        /// <summary>
        /// The calendar spread of two contracts whose scrip codes make the code, the first contract's code first (made on
        /// the first request and traded from then on), or null.
        /// </summary>
        private Contract Spread(string exchange, string code)
        {
            Contract[] s;
            if (spreads.TryGetValue(exchange + "." + code, out s)) return s[0];
            for (int i = 1; i < code.Length; i++)
            {
                Contract near, far;
                if (!contracts.TryGetValue(exchange + "." + code.Substring(0, i), out near) || !contracts.TryGetValue(exchange + "." + code.Substring(i), out far))
                    continue;
                Contract spread = new Contract
                {
                    Exchange = exchange, Code = code, Symbol = near.Symbol, Series = near.Series, InstType = near.InstType, Tick = near.Tick, Lot = near.Lot,
                    Close = far.Close - near.Close, Last = far.Last - near.Last
                };
                spread.Open = spread.Close;
                spread.High = Math.Max(spread.Close, spread.Last);
                spread.Low = Math.Min(spread.Close, spread.Last);
                spreads[exchange + "." + code] = new[] { spread, near, far };
                return spread;
            }
            return null;
        }

        /// <summary>A contract's day: prices, the last trade, totals and five levels of depth (price, quantity, orders).</summary>
        private static string Quote(string subject, Contract c)
        {
            StringBuilder line = Start(subject);
            Add(line, 4, c.Code); Add(line, 35, c.Symbol);
            Add(line, 10, c.Last); Add(line, 20, c.Qty); Add(line, 17, c.Volume); Add(line, 19, Lakhs(c.Value));
            Add(line, 15, c.Open); Add(line, 13, c.High); Add(line, 14, c.Low); Add(line, 21, c.Close); Add(line, 16, c.Close);
            Add(line, 11, c.Change); Add(line, 12, c.Percent);
            decimal average = c.Volume == 0 ? c.Last : Math.Round(c.Value / c.Volume, 2);
            Add(line, 18, average); Add(line, 63, average);
            Add(line, 6, c.BidQty.Cast<object>()); Add(line, 7, Enumerable.Range(1, 5).Select(i => (object)(c.Last - i * c.Tick)));
            Add(line, 8, c.AskQty.Cast<object>()); Add(line, 9, Enumerable.Range(1, 5).Select(i => (object)(c.Last + i * c.Tick)));
            Add(line, 74, c.BidOrders.Cast<object>()); Add(line, 75, c.AskOrders.Cast<object>());
            Add(line, 23, c.BidQty.Sum()); Add(line, 24, c.AskQty.Sum());
            if (c.InstType == "UNDCUR") Add(line, 90, c.Last); // a currency's spot contract: its price is the spot price
            return End(line);
        }

        /// <summary>An index is the sum of its constituents' prices (price weighted, divisor 1).</summary>
        private static string Index(string subject, string name, List<Contract> members)
        {
            decimal value = members.Sum(c => c.Last), close = members.Sum(c => c.Close);
            StringBuilder line = Start(subject);
            Add(line, 40, name); Add(line, 10, value); Add(line, 15, members.Sum(c => c.Open)); Add(line, 13, members.Sum(c => c.High));
            Add(line, 14, members.Sum(c => c.Low)); Add(line, 21, close); Add(line, 16, close);
            Add(line, 11, value - close); Add(line, 12, close == 0 ? 0 : Math.Round((value - close) * 100 / close, 2));
            return End(line);
        }

        /// <summary>
        /// The exchange's contracts (of the instrument type a top ranking's first digit names) best first: by percent change,
        /// lowest first for losers and 52 week lows, by volume for most active and volume, by value for value.
        /// </summary>
        private string Ranking(string subject, string exchange, bool top, string code)
        {
            string rank = code.Length > 0 ? code.Substring(code.Length - 1) : "";
            string instType = !top || code.Length < 2 ? "" : code[0] == '1' ? "FUTSTK" : code[0] == '2' ? "OPTSTK" : code[0] == '3' ? "OPTIDX" : "";
            IEnumerable<Contract> list = contracts.Values.Where(c => c.Exchange.Equals(exchange, StringComparison.OrdinalIgnoreCase) && (instType == "" || c.InstType == instType));
            Func<Contract, decimal> by = c => c.Percent;
            if (rank == (top ? "2" : "4") || (top && rank == "4")) by = c => c.Volume;
            else if (top && rank == "3") by = c => c.Value;
            list = (rank == (top ? "1" : "2") ? list.OrderBy(by) : list.OrderByDescending(by)).ToList();
            if (!list.Any()) return null;
            string now = DateTime.Now.ToString("HH:mm:ss");
            StringBuilder line = Start(subject);
            Add(line, 35, list.Select(c => (object)c.Code)); Add(line, 40, list.Select(c => (object)c.Symbol)); Add(line, 4, list.Select(c => (object)c.Code));
            Add(line, 10, list.Select(c => (object)c.Last)); Add(line, 11, list.Select(c => (object)c.Change));
            Add(line, 12, list.Select(c => (object)c.Percent)); Add(line, 19, list.Select(c => (object)Lakhs(c.Value))); Add(line, 17, list.Select(c => (object)c.Volume)); Add(line, 22, list.Select(c => (object)now));
            return line.ToString();
        }

        /// <summary>Googly: row n of the NSEFO contracts by percent change (at most 10), with its underlying's price; row 0 the count.</summary>
        private string Googly(string subject, bool up, int n)
        {
            IEnumerable<Contract> all = contracts.Values.Where(c => c.Exchange == "NSEFO");
            List<Contract> list = (up ? all.OrderByDescending(c => c.Percent) : all.OrderBy(c => c.Percent)).Take(10).ToList();
            StringBuilder line = Start(subject);
            if (n == 0)
                Add(line, 11, list.Count);
            else if (n <= list.Count)
            {
                Contract c = list[n - 1];
                Contract cash = contracts.Values.FirstOrDefault(x => x.Exchange == "NSE" && x.Symbol == c.Symbol);
                string index = indexNames.Where(i => i.Key.StartsWith("NSE.") && i.Value == c.Symbol).Select(i => i.Key).FirstOrDefault();
                Add(line, 4, c.Code); Add(line, 10, c.Last); Add(line, 11, c.Change); Add(line, 12, c.Percent); Add(line, 17, c.Volume);
                Add(line, 90, cash != null ? cash.Last : index != null ? indices[index].Sum(m => m.Last) : 0);
            }
            else
                return null;
            return End(line);
        }

        /// <summary>A turnover in lakhs of rupees, the unit the program captions it in (MdiTrading.TTV, "Lacs" unless the company settings' TTVALIN names another).</summary>
        private static decimal Lakhs(decimal value)
        {
            return Math.Round(value / 100000, 2);
        }

        private static StringBuilder Start(string subject)
        {
            return new StringBuilder("UPD ").Append(subject).Append(" 76=").Append(subject);
        }

        private static string End(StringBuilder line)
        {
            return line.Append("|22=").Append(DateTime.Now.ToString("HH:mm:ss")).ToString();
        }

        private static void Add(StringBuilder line, int fid, object value)
        {
            Add(line, fid, new[] { value });
        }

        /// <summary>The field's values, '%', '|' and ';' escaped as FEAPI reads them (%25, %7C, %3B).</summary>
        private static void Add(StringBuilder line, int fid, IEnumerable<object> values)
        {
            line.Append('|').Append(fid).Append('=').Append(string.Join(";", values.Select(v => Convert.ToString(v, CultureInfo.InvariantCulture)
                .Replace("%", "%25").Replace("|", "%7C").Replace(";", "%3B"))));
        }
    }
}
