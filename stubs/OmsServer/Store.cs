// Stand-in for the order server's database: the users file, the symbol lists' contracts, the clients' pending one-touch orders, and the orders, trades, logins, rectifications and pushed messages of this run.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using OMSMessagingAPI.Util;

namespace OmsServer
{
    public class User
    {
        public string ID, Password, RoleName, Venues, Accounts, Clients, UserName, Region, TransPassword;
        public int RoleID, DealerType;
        public DateTime Expiry, DateOfBirth;
        public DateTime? LastLogin;

        public string[] VenueList => Venues.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
        public string[] ClientList => Clients.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries);

        // One line of the users file (format in stubs/data/oms_users.txt).
        public static User Parse(string line)
        {
            string[] f = line.Split(',');
            return new User
            {
                ID = f[0].Trim(), Password = f[1].Trim(), RoleName = f[2], RoleID = int.Parse(f[3]), DealerType = int.Parse(f[4]),
                Venues = f[5], Accounts = f[6], Clients = f[7], Expiry = Date(f[8]), UserName = f[9],
                DateOfBirth = f.Length > 10 ? Date(f[10]) : DateTime.MinValue, Region = f.Length > 11 ? f[11].Trim() : "",
                TransPassword = f.Length > 12 && f[12].Trim() != "" ? f[12].Trim() : f[1].Trim()
            };
        }

        private static DateTime Date(string s) => DateTime.ParseExact(s.Trim(), "yyyy-MM-dd", CultureInfo.InvariantCulture);

        public override string ToString() => string.Join(",", ID, Password, RoleName, RoleID, DealerType, Venues, Accounts, Clients,
            Expiry.ToString("yyyy-MM-dd"), UserName, DateOfBirth.ToString("yyyy-MM-dd"), Region) + (TransPassword == Password ? "" : "," + TransPassword);
    }

    /// <summary>An order: the fields of its last new/modify request, keyed by field name, and its state.</summary>
    public class Order
    {
        public long TransID;
        public string OrderID, User;
        public Dictionary<string, object> Fields = new Dictionary<string, object>();
        public int Status, MessageType;
        public bool Offline;
        public double ExecQty, ExecValue;
        public DateTime Time = DateTime.Now;
        public readonly List<Dictionary<string, object>> Log = new List<Dictionary<string, object>>();
        // The legs of a SmartPlus order, this one among them (SmartPlus.cs).
        public List<Order> Legs;
        // The legs of a spread order, this one among them (Spread.cs).
        public List<Order> Spread;

        public string S(string name) => Fields.TryGetValue(name, out object v) && v != null ? Convert.ToString(v, CultureInfo.InvariantCulture) : "";
        public double D(string name) => Fields.TryGetValue(name, out object v) && v != null ? Convert.ToDouble(v, CultureInfo.InvariantCulture) : 0;
        public int I(string name) => (int)D(name);
        public double Qty => D("Qty");
        public double Pending => Qty - ExecQty;
        public bool Buy => I("BuySell") != 2 && I("BuySell") != 4;
        public bool Market => I("PriceCondition") == 1;
        public string Client => S("OrderingUserCode") != "" ? S("OrderingUserCode") : User;
        public string Subject => "1." + S("VenueCode") + ".1." + S("VenueScripCode");
        public bool Open => Status == Server.PEND || Status == Server.CONF || Status == Server.SAVED;
    }

    public class Trade
    {
        public string ID;
        public Order Order;
        public double Qty, Price;
        public DateTime Time = DateTime.Now;
    }

    /// <summary>A login attempt of a known user; a successful one is closed by its logout.</summary>
    public class Login
    {
        public string User, SessionKey, Status;
        public DateTime Time = DateTime.Now;
        public DateTime? Logout;
    }

    /// <summary>A traded order booked to another client (client rectification).</summary>
    public class Rectification
    {
        public Order Order;
        public string From, To, Dealer;
        public DateTime Time = DateTime.Now;
    }

    /// <summary>A credit request: the amount asked per venue ("venue,amount|..."); status 0 is pending from risk, 9 waiting for its approver.</summary>
    public class CreditRequest
    {
        public long ID;
        public string User, Client, Region, Location, Amounts, Remarks, ApproverRemarks;
        public int Status;
        public DateTime Time = DateTime.Now;
    }

    public class Store
    {
        private readonly string usersFile;
        public readonly Dictionary<string, User> Users = new Dictionary<string, User>(StringComparer.OrdinalIgnoreCase);
        public readonly Dictionary<string, User> Sessions = new Dictionary<string, User>();
        public readonly List<Order> Orders = new List<Order>();
        public readonly List<Trade> Trades = new List<Trade>();
        public readonly List<Login> Logins = new List<Login>();
        public readonly List<Rectification> Rectifications = new List<Rectification>();
        // Each user's chosen trade download fields ('|' separated).
        public readonly Dictionary<string, string> TradeFormats = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        // Each user's pushed messages (FAST bytes) by serial number, for the missed-messages report.
        public readonly Dictionary<string, List<byte[]>> Pushed = new Dictionary<string, List<byte[]>>(StringComparer.OrdinalIgnoreCase);
        public readonly Dictionary<string, string> Settings = new Dictionary<string, string>();
        // Empty report tables by procedure (oms_reports.txt): table name and columns.
        public readonly Dictionary<string, List<KeyValuePair<string, string[]>>> ReportTables = new Dictionary<string, List<KeyValuePair<string, string[]>>>();
        // Each venue's session times (oms_sessions.txt): venue id, online start and end, pre-open end, continuous start, offline allowed.
        public readonly List<string[]> VenueSessions = new List<string[]>();
        // The contracts of the download centre's symbol lists (symbol_list_<exg>_1.csv), each by column name.
        public readonly List<Dictionary<string, string>> Contracts = new List<Dictionary<string, string>>();
        // Product conversions: each moves a quantity of a position to another product, kept as two trades of the position's
        // order fields, the quantity taken off the old product negative and the quantity added to the new one.
        public readonly List<Trade> Conversions = new List<Trade>();
        public readonly List<CreditRequest> CreditRequests = new List<CreditRequest>();
        // Each client's ledger (oms_ledgers.txt): client, ledger balance, client type, location.
        public readonly List<string[]> Ledgers = new List<string[]>();
        // Each venue's web address and registration number (oms_venues.txt).
        public readonly List<string[]> VenueDetails = new List<string[]>();
        // The Research Messenger's tips (MESSENGER_INSERTMESSAGE): each one's time and parameters.
        public readonly List<KeyValuePair<DateTime, Dictionary<string, string>>> Messages = new List<KeyValuePair<DateTime, Dictionary<string, string>>>();
        // The underlying prices the in-the-money report was sent (SPFLIP_UPDATESECURITYOPTIONLTP), by subject.
        public readonly Dictionary<string, double> UnderlyingPrices = new Dictionary<string, double>();
        // Margin rates (oms_margins.txt): venue, instrument type, span %, exposure %, Y when quantities come in lots.
        public readonly List<string[]> MarginRates = new List<string[]>();
        private long nextTrans = 1000, nextTrade = 1;

        public Store(string dataFolder, string symbolFolder = null)
        {
            usersFile = Path.Combine(dataFolder, "oms_users.txt");
            foreach (string line in Lines(usersFile))
            {
                User u = User.Parse(line);
                Users[u.ID] = u;
            }
            foreach (string line in Lines(Path.Combine(dataFolder, "oms_settings.txt")))
                Settings[line.Split('|')[0]] = line.Substring(line.IndexOf('|') + 1);
            foreach (string[] f in Lines(Path.Combine(dataFolder, "oms_reports.txt")).Select(l => l.Split('|')))
            {
                string proc = f[0].Trim().ToUpperInvariant();
                if (!ReportTables.ContainsKey(proc)) ReportTables[proc] = new List<KeyValuePair<string, string[]>>();
                ReportTables[proc].Add(new KeyValuePair<string, string[]>(f[1], f[2].Split(',')));
            }
            VenueSessions.AddRange(Lines(Path.Combine(dataFolder, "oms_sessions.txt")).Select(l => l.Split('|')));
            Ledgers.AddRange(Fields(Path.Combine(dataFolder, "oms_ledgers.txt")));
            VenueDetails.AddRange(Fields(Path.Combine(dataFolder, "oms_venues.txt")));
            MarginRates.AddRange(Fields(Path.Combine(dataFolder, "oms_margins.txt")));
            // Pending one-touch orders of clients (oms_onetouch.txt): a head line of 011 field names, then one order a line.
            List<string[]> oneTouch = Fields(Path.Combine(dataFolder, "oms_onetouch.txt")).ToList();
            foreach (string[] f in oneTouch.Skip(1))
            {
                Dictionary<string, object> fields = oneTouch[0].Zip(f, (h, v) => new KeyValuePair<string, object>(h, v)).ToDictionary(x => x.Key, x => x.Value);
                Order o = NewOrder(Convert.ToString(fields["OrderingUserCode"]), 10, 0);
                o.Fields = fields;
                o.Status = Server.SOTR;
            }
            symbolFolder = symbolFolder ?? Path.Combine(dataFolder, "download");
            foreach (string file in Directory.Exists(symbolFolder) ? Directory.GetFiles(symbolFolder, "symbol_list_*_1.csv") : new string[0])
            {
                List<string> lines = Lines(file).ToList();
                string[] head = lines.First().Split(',');
                Contracts.AddRange(lines.Skip(1).Select(l => l.Split(',')).Where(f => f.Length == head.Length)
                    .Select(f => head.Zip(f, (h, v) => new { h, v }).ToDictionary(x => x.h, x => x.v.Trim(), StringComparer.OrdinalIgnoreCase)));
            }
        }

        private static IEnumerable<string> Lines(string file) =>
            File.Exists(file) ? File.ReadAllLines(file).Where(l => l.Trim() != "" && !l.StartsWith("#")) : new string[0];

        // The '|'-separated fields of each line, trimmed.
        private static IEnumerable<string[]> Fields(string file) => Lines(file).Select(l => l.Split('|').Select(x => x.Trim()).ToArray());

        // Rewrites the users' lines of the file, keeping its comments.
        public void SaveUsers()
        {
            List<string> lines = File.ReadAllLines(usersFile).Where(l => l.StartsWith("#")).ToList();
            lines.AddRange(Users.Values.Select(u => u.ToString()));
            File.WriteAllLines(usersFile, lines);
        }

        public static string Hash(string password)
        {
            SHA1Encryption sha = new SHA1Encryption();
            sha.setpassword(password);
            return sha.getpassword();
        }

        // transID 0 takes a new one (legs of one order share theirs).
        public Order NewOrder(string user, int messageType, long transID)
        {
            long id = transID != 0 ? transID : ++nextTrans;
            Order o = new Order { TransID = id, OrderID = "OMS" + id, User = user, MessageType = messageType };
            Orders.Add(o);
            return o;
        }

        public Trade AddTrade(Order o, double qty, double price)
        {
            Trade t = new Trade { ID = "T" + (nextTrade++), Order = o, Qty = qty, Price = price };
            o.ExecQty += qty;
            o.ExecValue += qty * price;
            Trades.Add(t);
            return t;
        }

        // The orders a user may see: entered by them, for them, or for one of a dealer's clients.
        public bool Sees(User u, Order o) =>
            o.User.Equals(u.ID, StringComparison.OrdinalIgnoreCase) || o.Client.Equals(u.ID, StringComparison.OrdinalIgnoreCase)
            || u.ClientList.Contains(o.Client, StringComparer.OrdinalIgnoreCase);
    }
}
