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
        public string Exchange, Code, Symbol, Series;
        public decimal Tick, Close, Last, Open, High, Low, Value;
        public long Lot, Qty, Volume;
        public long[] BidQty = new long[5], AskQty = new long[5];

        public decimal Change { get { return Last - Close; } }
        public decimal Percent { get { return Close == 0 ? 0 : Math.Round(Change * 100 / Close, 2); } }
    }

    /// <summary>
    /// The contracts of each exchange, read from symbol_list_&lt;exg&gt;_1.csv (the columns ExchangeHelper reads:
    /// VenueScripCode, SecurityCode, Series, TickSize, ClosingRate, MarketLot), and the indices of Index_File.txt
    /// with their constituents from SecurityIndex.txt. Subjects are those the program builds:
    /// "1.&lt;exg&gt;.&lt;category&gt;.&lt;scrip code&gt;" for a contract, "1." + the Index_File subject for an index (or, as the
    /// charts ask, "1.&lt;exg&gt;.3.&lt;the subject's last part&gt;"),
    /// and categories 5 and 6 ("1.NSE.6.3") for the exchange's ranking; &lt;exg&gt; is the exchange's name or its
    /// prefix in the program's Exchanges.xml (Venue children by position, [3] = Prefix, as SettingsReader reads them).
    /// </summary>
    public class Market
    {
        private readonly Random random;
        private readonly Dictionary<string, Contract> contracts = new Dictionary<string, Contract>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, List<Contract>> indices = new Dictionary<string, List<Contract>>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, string> venues = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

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
                indices[s[2]] = indices[s[0] + ".3." + s[2].Split('.').Last()] = members.Where(m => m[0] == s[0] && m[1] == s[1])
                    .Select(m => contracts.Values.FirstOrDefault(c => c.Exchange == s[0] && c.Symbol == m[2] && c.Series == m[3]))
                    .Where(c => c != null).ToList();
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
                    Tick = decimal.Parse(col(row, "TickSize"), CultureInfo.InvariantCulture),
                    Close = decimal.Parse(col(row, "ClosingRate"), CultureInfo.InvariantCulture),
                    Lot = long.Parse(col(row, "MarketLot"))
                };
                c.Last = c.Open = c.High = c.Low = c.Close;
                contracts[exchange + "." + c.Code] = c;
            }
        }

        /// <summary>One trade in every contract: the price moves at most one tick from the last and stays above zero.</summary>
        public void Step()
        {
            lock (contracts)
                foreach (Contract c in contracts.Values)
                {
                    int move = random.Next(-1, 2);
                    if (c.Last + move * c.Tick <= 0) move = 1;
                    c.Last += move * c.Tick;
                    c.High = Math.Max(c.High, c.Last);
                    c.Low = Math.Min(c.Low, c.Last);
                    c.Qty = c.Lot * random.Next(1, 11);
                    c.Volume += c.Qty;
                    c.Value += c.Qty * c.Last;
                    for (int i = 0; i < 5; i++)
                    {
                        c.BidQty[i] = c.Lot * random.Next(1, 101);
                        c.AskQty[i] = c.Lot * random.Next(1, 101);
                    }
                }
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
                if (indices.TryGetValue(subject.Substring(parts[0].Length + 1), out members) || parts[2] == "3" && indices.TryGetValue(exchange + ".3." + parts[3], out members))
                    return Index(subject, members);
                if (parts[2] == "5" || parts[2] == "6")
                    return Ranking(subject, exchange, parts[3] == "1" || parts[3] == "3");
                return contracts.TryGetValue(exchange + "." + parts[3], out c) ? Quote(subject, c) : null;
            }
        }

        private static string Quote(string subject, Contract c)
        {
            StringBuilder line = Start(subject).Append("|4=").Append(c.Code).Append("|35=").Append(c.Symbol);
            Add(line, 10, c.Last); Add(line, 16, c.Qty); Add(line, 17, c.Volume); Add(line, 18, c.Value);
            Add(line, 13, c.Open); Add(line, 14, c.High); Add(line, 15, c.Low); Add(line, 21, c.Close);
            Add(line, 11, c.Change); Add(line, 12, c.Percent);
            Add(line, 63, c.Volume == 0 ? c.Last : Math.Round(c.Value / c.Volume, 2));
            Add(line, 6, c.BidQty.Cast<object>()); Add(line, 7, Enumerable.Range(1, 5).Select(i => (object)(c.Last - i * c.Tick)));
            Add(line, 8, c.AskQty.Cast<object>()); Add(line, 9, Enumerable.Range(1, 5).Select(i => (object)(c.Last + i * c.Tick)));
            Add(line, 74, c.BidQty.Sum()); Add(line, 75, c.AskQty.Sum());
            return End(line);
        }

        /// <summary>An index is the sum of its constituents' prices (price weighted, divisor 1).</summary>
        private static string Index(string subject, List<Contract> members)
        {
            decimal value = members.Sum(c => c.Last), close = members.Sum(c => c.Close);
            StringBuilder line = Start(subject);
            Add(line, 10, value); Add(line, 13, close); Add(line, 14, members.Sum(c => c.High)); Add(line, 15, members.Sum(c => c.Low));
            Add(line, 21, close); Add(line, 11, value - close); Add(line, 12, close == 0 ? 0 : Math.Round((value - close) * 100 / close, 2));
            return End(line);
        }

        /// <summary>The exchange's contracts by percent change: highest first for codes 1 and 3 (highs, gainers), else lowest first.</summary>
        private string Ranking(string subject, string exchange, bool highestFirst)
        {
            IEnumerable<Contract> list = contracts.Values.Where(c => c.Exchange.Equals(exchange, StringComparison.OrdinalIgnoreCase));
            list = (highestFirst ? list.OrderByDescending(c => c.Percent) : list.OrderBy(c => c.Percent)).ToList();
            if (!list.Any()) return null;
            StringBuilder line = Start(subject);
            Add(line, 35, list.Select(c => (object)c.Symbol)); Add(line, 4, list.Select(c => (object)c.Code));
            Add(line, 10, list.Select(c => (object)c.Last)); Add(line, 11, list.Select(c => (object)c.Change));
            Add(line, 12, list.Select(c => (object)c.Percent));
            return End(line);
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

        private static void Add(StringBuilder line, int fid, IEnumerable<object> values)
        {
            line.Append('|').Append(fid).Append('=').Append(string.Join(";", values.Select(v => Convert.ToString(v, CultureInfo.InvariantCulture))));
        }
    }
}
