// Stand-in for the order server's report procedures: books, positions, users and general reports from its own store.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using OMSMessagingAPI.Messages.FieldType;
using TIBCO.Rendezvous;

namespace OmsServer
{
    public static partial class Reports
    {
        /// <summary>An order's row as the order book and order log grids read it (OrderStatus.CreateOrderInfo.cs createorderinfo).</summary>
        public static Dictionary<string, object> OrderRow(Order o, string message)
        {
            return new Dictionary<string, object>
            {
                { "TransID", o.TransID }, { "LegNo", o.I("LegNo") }, { "LMuniqueID", o.S("LmUniqueID") }, { "OrderID", o.OrderID },
                { "EnteringUserCode", o.User }, { "OrderingUserCode", o.Client }, { "USERNAME", o.Client }, { "ProductType", o.I("ProductType") },
                { "VenueCode", o.S("VenueCode") }, { "SecurityCode", o.S("SecurityCode") }, { "VenueScripCode", o.S("VenueScripCode") },
                { "Series", o.S("Series") }, { "InstrumentType", o.S("InstrumentType") }, { "Segment", o.I("Segment") },
                { "StrikePrice", o.D("StrikePrice") }, { "ExpirationDate", o.S("ExpirationDate") }, { "CallPut", o.S("CallPut") },
                { "Style", o.S("Style") }, { "Quantity", o.Qty }, { "DisclosedQuantity", o.D("DiscloseQty") }, { "Price", o.D("Price") },
                { "BookedPrice", o.D("Price") }, { "TriggerPrice", o.D("TriggerPrice") }, { "BuyorSell", o.I("BuySell") },
                { "ExecQty", o.ExecQty }, { "ExecAvgRate", o.ExecQty > 0 ? o.ExecValue / o.ExecQty : 0 },
                { "PendingQty", o.Open ? o.Pending : 0 }, { "Status", o.Status }, { "OrderReplyTime", Time(DateTime.Now) },
                { "Channel", o.I("Channel") }, { "PriceCondition", o.I("PriceCondition") }, { "IOC", o.I("Ioc") }, { "TIFCD", o.S("TifCD") },
                { "ORDERSUBTYPE", o.I("OrderSubType") }, { "MARKETPHASE", o.I("MktPhaseCD") }, { "INDEXORSYMBOL", o.I("IndexOrSymbol") },
                { "SUBPRODUCTTYPE", o.I("SubProductType") }, { "PRICETYPE", o.I("PriceType") }, { "TOTALLEGNO", Math.Max(1, o.I("TotalLegNo")) },
                { "GoodTillDate", o.Time.ToString("yyyy-MM-dd") }, { "CLIENTTYPE", o.S("ProClient") }, { "CUSTODIANID", o.S("CustodianID") },
                { "ORDERSOURCE", o.I("OrderSource") }, { "CurrencyCode", o.S("CurrencyCode") }, { "REMARKS", o.S("Remarks") },
                { "ERRORMESSAGES", message ?? "" }, { "ClientCode", o.Client }, { "DEALERCODE", o.User }, { "ORDERTIME", Time(o.Time) },
            };
        }

        /// <summary>
        /// A row of the order log (OrderLog.SetOrderLogData): the order's row as one status message left it, with that
        /// message's order type, the order's entry time and the message's time; an execution's row is its trade.
        /// </summary>
        public static Dictionary<string, object> LogRow(Order o, int orderType, Trade t, string message)
        {
            Dictionary<string, object> r = OrderRow(o, message);
            r["OrderType"] = orderType;
            r["OrderTime"] = Time(o.Time);
            r["LastupdatedOn"] = Time(DateTime.Now);
            r["RemainingQty"] = r["PendingQty"];
            r["VenueExecutionID"] = t?.ID ?? "";
            r["VenueErrorMessage"] = message ?? "";
            if (t != null)
            {
                r["Quantity"] = t.Qty;
                r["Price"] = t.Price;
            }
            return r;
        }

        /// <summary>A time as the program's readers parse it under any culture (DateTime.Parse reads ISO 8601 whatever the calendar).</summary>
        public static string Time(DateTime t) => t.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture);

        private static DataTable Table(string name, IEnumerable<Dictionary<string, object>> rows, params string[] columns)
        {
            DataTable t = new DataTable(name);
            List<Dictionary<string, object>> list = rows.ToList();
            foreach (string c in list.Count > 0 ? list[0].Keys.ToArray() : columns) t.Columns.Add(c);
            foreach (Dictionary<string, object> r in list)
                t.Rows.Add(r.Values.Select(v => (object)Convert.ToString(v, CultureInfo.InvariantCulture)).ToArray());
            return t;
        }

        private static readonly string[] orderColumns = OrderRow(new Order(), null).Keys.ToArray();
        private static readonly string[] tradeColumns = TradeRow(new Trade { Order = new Order() }).Keys.ToArray();

        /// <summary>The report a request asks for: the general report its GeneralReportStr names, else by MethodName (213).</summary>
        public static DataSet Build(Store store, User u, Hashtable m, Func<string, double?> last, Func<string, Dictionary<int, double>> day)
        {
            DataSet ds = new DataSet("Report");
            int method = Server.I(m, "MethodName");
            string client = Server.S(m, "UserCode");
            Func<Order, bool> mine = o => store.Sees(u, o) && (client == "" || client == "ALL" || o.Client.Equals(client, StringComparison.OrdinalIgnoreCase));
            if (Server.S(m, "GeneralReportStr") != "") // general report (method 53, or another the caller names)
            {
                foreach (DataTable t in General(store, u, Server.S(m, "GeneralReportStr"), last, day)) ds.Tables.Add(t);
                return ds;
            }
            switch (method)
            {
                case 1: // order book
                    ds.Tables.Add(Table("Result", store.Orders.Where(o => mine(o) && Matches(o, m)).Select(o => OrderRow(o, null)), orderColumns));
                    break;
                case 2: // order log: every status of the order
                    long transID = Server.F(m, "TransID") == null ? 0 : Convert.ToInt64(Server.F(m, "TransID"));
                    ds.Tables.Add(Table("Result", store.Orders.Where(o => o.TransID == transID && store.Sees(u, o)).SelectMany(o => o.Log), orderColumns));
                    break;
                case 4: // trade book
                    List<Trade> trades = store.Trades.Where(t => mine(t.Order) && Matches(t.Order, m)).ToList();
                    ds.Tables.Add(Table("TrdSum", trades.Select(TradeRow), tradeColumns));
                    ds.Tables.Add(Table("Total", new[] { new Dictionary<string, object> {
                        { "BuyQty", trades.Where(t => t.Order.Buy).Sum(t => t.Qty) }, { "SellQty", trades.Where(t => !t.Order.Buy).Sum(t => t.Qty) },
                        { "BuyValue", trades.Where(t => t.Order.Buy).Sum(t => t.Qty * t.Price) }, { "SellValue", trades.Where(t => !t.Order.Buy).Sum(t => t.Qty * t.Price) } } }));
                    break;
                case 5:
                case 29: // positions, with the quantities product conversions moved
                    ds.Tables.Add(Table("Intraday", Positions(store.Trades.Where(t => mine(t.Order) && Matches(t.Order, m)),
                        store.Conversions.Where(t => mine(t.Order) && Matches(t.Order, m)), last), PositionColumns));
                    break;
                case 3: // user profile
                    User p = store.Users.TryGetValue(client == "" ? u.ID : client, out p) ? p : u;
                    ds.Tables.Add(Table("UsrDet", new[] { UserRow(p) }));
                    ds.Tables.Add(Table("UsrVenue", p.VenueList.Select((v, i) => new Dictionary<string, object> {
                        { "VENUECODE", v }, { "ACCOUNTID", p.Accounts.Split('|').ElementAtOrDefault(i) ?? "" } }), "VENUECODE", "ACCOUNTID"));
                    break;
                case 7: // dealer clients
                case 13: // find user
                    ds.Tables.Add(Table("Result", store.Users.Values.Where(x => u.ClientList.Contains(x.ID, StringComparer.OrdinalIgnoreCase)).Select(UserRow), UserRow(u).Keys.ToArray()));
                    break;
                case 19: // client rectifications (each one done) of the orders the user sees
                    string[] f = { Server.S(m, "EnteringUserCode"), Server.S(m, "OrderingUserCode"), Server.S(m, "VenueCode"), Server.S(m, "SecurityCode") };
                    Func<string, string, bool> eq = (a, b) => b == "" || a.Equals(b, StringComparison.OrdinalIgnoreCase);
                    ds.Tables.Add(Table("Result", store.Rectifications.Where(r => store.Sees(u, r.Order) && (Server.I(m, "OrderStatus") == 0 || Server.I(m, "OrderStatus") == Server.CONF)
                        && eq(r.Order.User, f[0]) && (eq(r.From, f[1]) || eq(r.To, f[1])) && eq(r.Order.S("VenueCode"), f[2]) && eq(r.Order.S("SecurityCode"), f[3]))
                        .Select(RectificationRow), RectificationRow(new Rectification { Order = new Order() }).Keys.ToArray()));
                    break;
                case 40: // RMS margin violation
                    ds.Tables.Add(Table("Result", MarginViolations(store, u, m, last), "USERCODE", "CLIENTTYPE", "RISKMANAGEMENT", "LEDGER", "MARGINUSED",
                        "MARGINAVAILABLEPER", "MTM", "MTMVIOLATIONPER", "NETPANDL", "LOCATION"));
                    break;
                case 10: // credit requests
                    ds.Tables.Add(CreditRequests(store, u, Server.S(m, "OrderingUserCode"), Server.S(m, "CRStatus")));
                    break;
                default: // a procedure with nothing to report
                    ds.Tables.Add(new DataTable("Result"));
                    break;
            }
            return ds;
        }

        private const int OPEN = 12; // the books' status filter for the open orders (the program's OrderInfo "OPEN")

        /// <summary>
        /// Whether an order passes the filters a book or position request carries: venue, symbol, scrip code, client,
        /// side, product, channel, status (OPEN: the open orders) and an F&amp;O contract's instrument, expiry, strike and
        /// call/put. An empty, "ALL" or zero filter passes every order.
        /// </summary>
        private static bool Matches(Order o, Hashtable m)
        {
            Func<string, string, bool> eq = (name, value) => Server.S(m, name).Trim() == "" || Server.S(m, name).Trim() == "ALL"
                || Server.S(m, name).Trim().Equals(value, StringComparison.OrdinalIgnoreCase);
            Func<string, int, bool> num = (name, value) => Server.I(m, name) == 0 || Server.I(m, name) == value;
            DateTime? expiry = Server.F(m, "ExpirationDate") as DateTime?;
            double strike = Server.F(m, "StrikePrice") == null ? 0 : Convert.ToDouble(Server.F(m, "StrikePrice"), CultureInfo.InvariantCulture);
            int status = Server.I(m, "OrderStatus");
            return eq("VenueCode", o.S("VenueCode")) && eq("SecurityCode", o.S("SecurityCode")) && eq("VenueScripCode", o.S("VenueScripCode"))
                && eq("OrderingUserCode", o.Client) && eq("InstrumentType", o.S("InstrumentType")) && eq("CallPut", o.S("CallPut"))
                && num("BuySell", o.I("BuySell")) && num("ProductType", o.I("ProductType")) && num("Channel", o.I("Channel"))
                && (status == 0 || (status == OPEN ? o.Open : o.Status == status))
                && (expiry == null || o.Fields.TryGetValue("ExpirationDate", out object e) && e is DateTime d && d.Date == expiry.Value.Date)
                && (strike <= 0 || o.D("StrikePrice") == strike);
        }

        /// <summary>
        /// Whether an order passes a general report's filters (the offline order book, the rejected order report) as the
        /// books' Matches does: venue, symbol, client, dealer, side, product and status (12: the open orders). A blank, "ALL"
        /// or zero filter passes every order.
        /// </summary>
        private static bool Filtered(Order o, Func<string, string> P)
        {
            Func<string, object, bool> eq = (name, value) => P(name) == "" || P(name) == "ALL" || P(name) == "0"
                || P(name).Equals(Convert.ToString(value, CultureInfo.InvariantCulture), StringComparison.OrdinalIgnoreCase);
            return eq("P_VENUECODE", o.S("VenueCode")) && eq("P_SECURITYCODE", o.S("SecurityCode")) && eq("P_ORDERINGUSERCODE", o.Client)
                && eq("P_ENTERINGUSERCODE", o.User) && eq("P_BUYSELL", o.I("BuySell")) && eq("P_PRODUCTTYPE", o.I("ProductType"))
                && (P("P_STATUS") == OPEN.ToString() ? o.Open : eq("P_STATUS", o.Status));
        }

        /// <summary>
        /// RMS margin violation (40): the user's clients in oms_ledgers.txt (the request's client and client type, when given)
        /// whose MTM loss is at least MtmPercentage of their ledger. MTM: the day's trades' sale value less their purchase
        /// value plus the open quantity at the last price (also the net P&amp;L: no charges are kept); margin used: the span and
        /// exposure of the open quantity (oms_margins.txt). Another list of the RMS log (Message LASTTRADEPRICEZERO) has no rows.
        /// </summary>
        private static IEnumerable<Dictionary<string, object>> MarginViolations(Store store, User u, Hashtable m, Func<string, double?> last)
        {
            string client = Server.S(m, "OrderingUserCode"), type = Server.S(m, "ClientType");
            double percent = Server.F(m, "MtmPercentage") == null ? 0 : Convert.ToDouble(Server.F(m, "MtmPercentage"), CultureInfo.InvariantCulture);
            foreach (string[] l in store.Ledgers.Where(l => Server.S(m, "Message") == "" && u.ClientList.Contains(l[0], StringComparer.OrdinalIgnoreCase)
                && (client == "" || l[0].Equals(client, StringComparison.OrdinalIgnoreCase)) && (type == "" || type == "ALL" || l[2] == type)))
            {
                var held = store.Trades.Where(t => t.Order.Client.Equals(l[0], StringComparison.OrdinalIgnoreCase)).GroupBy(t => new { V = t.Order.S("VenueCode"), S = t.Order.S("VenueScripCode") })
                    .Select(g => new { g.Key, Net = g.Sum(t => t.Order.Buy ? t.Qty : -t.Qty), Value = g.Sum(t => t.Order.Buy ? -t.Qty * t.Price : t.Qty * t.Price),
                        Last = last("1." + g.Key.V + ".1." + g.Key.S) ?? g.Last().Price }).ToList();
                double ledger = double.Parse(l[1], CultureInfo.InvariantCulture), mtm = held.Sum(h => h.Value + h.Net * h.Last);
                double used = held.Sum(h => Server.LegMargin(store, h.Key.V, h.Key.S, Math.Abs(h.Net), last).Sum());
                if (mtm >= 0 || -mtm * 100 / ledger < percent) continue;
                yield return new Dictionary<string, object> { { "USERCODE", l[0] }, { "CLIENTTYPE", l[2] }, { "RISKMANAGEMENT", "" }, { "LEDGER", ledger },
                    { "MARGINUSED", Math.Round(used, 2) }, { "MARGINAVAILABLEPER", Math.Round((ledger + mtm - used) * 100 / ledger, 2) }, { "MTM", Math.Round(mtm, 2) },
                    { "MTMVIOLATIONPER", Math.Round(-mtm * 100 / ledger, 2) }, { "NETPANDL", Math.Round(mtm, 2) }, { "LOCATION", l[3] } };
            }
        }

        private static Dictionary<string, object> TradeRow(Trade t)
        {
            Dictionary<string, object> r = OrderRow(t.Order, null);
            r["VENUEEXECUTIONID"] = t.ID;
            r["Quantity"] = r["ExecQty"] = t.Qty;
            r["Price"] = r["ExecAvgRate"] = t.Price;
            r["OrderReplyTime"] = Time(t.Time);
            r["Units"] = 1;
            r["LOTSIZE"] = 1;
            return r;
        }

        private static Dictionary<string, object> RectificationRow(Rectification r) => new Dictionary<string, object>
        {
            { "TransID", r.Order.TransID }, { "OrderID", r.Order.OrderID }, { "VenueCode", r.Order.S("VenueCode") }, { "SecurityCode", r.Order.S("SecurityCode") },
            { "BuySell", r.Order.I("BuySell") }, { "ExecQty", r.Order.ExecQty }, { "ExecAvgRate", r.Order.ExecQty > 0 ? r.Order.ExecValue / r.Order.ExecQty : 0 },
            { "EnteringUserCode", r.Order.User }, { "FromClient", r.From }, { "ToClient", r.To }, { "CodeCorrectionDealer", r.Dealer },
            { "Status", "SUCCESS" }, { "RectificationTime", r.Time.ToString("dd/MM/yyyy HH:mm:ss") },
        };

        private static readonly string[] PositionColumns = { "orderingusercode", "VenueCode", "VenueScripCode", "SecurityCode", "ProductType",
            "BoughtQty", "SoldQty", "BuyValNew", "SellValNew", "AvgRate", "LastTradePrice", "BookedPandL", "Units", "LOTSIZE", "StrikePrice", "IsConverted",
            "CONVERTEDBUYQTY", "CONVERTEDBUYVAL", "CONVERTEDSELLQTY", "CONVERTEDSELLVAL", "RECEIVEDBUYQTY", "RECEIVEDBUYVAL", "RECEIVEDSELLQTY", "RECEIVEDSELLVAL",
            "CON__BOUGHTQTY", "CON__SOLDQTY", "CON__BUYVAL", "CON__SELLVAL", "CON_BOUGHTQTY", "CON_SOLDQTY", "CON_BUYVAL", "CON_SELLVAL" };

        /// <summary>
        /// Net position per client, venue, scrip and product: its trades (BoughtQty ...), the quantities product conversions
        /// moved out of it (CONVERTED...) and into it (RECEIVED...), and, once a conversion touched it (IsConverted 1), the
        /// totals after them (CON__..., the portfolio windows' names; CON_..., their consolidated views'). The average and
        /// the booked profit (on the matched quantity) are of the totals after the conversions.
        /// </summary>
        private static IEnumerable<Dictionary<string, object>> Positions(IEnumerable<Trade> trades, IEnumerable<Trade> conversions, Func<string, double?> last)
        {
            List<Trade> moved = conversions.ToList();
            foreach (var g in trades.Concat(moved).GroupBy(t => new { t.Order.Client, V = t.Order.S("VenueCode"), S = t.Order.S("VenueScripCode"), P = t.Order.I("ProductType") }))
            {
                Func<Func<Trade, bool>, Func<Trade, double>, double> sum = (which, f) => g.Where(which).Sum(f);
                Func<Trade, bool> traded = t => !moved.Contains(t), buy = t => t.Order.Buy;
                double bq = sum(t => buy(t), t => t.Qty), sq = sum(t => !buy(t), t => t.Qty);
                double bv = sum(t => buy(t), t => t.Qty * t.Price), sv = sum(t => !buy(t), t => t.Qty * t.Price);
                double booked = Booked(g);
                double net = bq - sq;
                Trade first = g.First();
                Dictionary<string, object> row = new Dictionary<string, object>
                {
                    { "orderingusercode", g.Key.Client }, { "VenueCode", g.Key.V }, { "VenueScripCode", g.Key.S },
                    { "SecurityCode", first.Order.S("SecurityCode") }, { "ProductType", g.Key.P }, { "BoughtQty", sum(t => traded(t) && buy(t), t => t.Qty) },
                    { "SoldQty", sum(t => traded(t) && !buy(t), t => t.Qty) }, { "BuyValNew", sum(t => traded(t) && buy(t), t => t.Qty * t.Price) },
                    { "SellValNew", sum(t => traded(t) && !buy(t), t => t.Qty * t.Price) }, { "AvgRate", net > 0 ? bv / bq : net < 0 ? sv / sq : 0 },
                    { "LastTradePrice", last(first.Order.Subject) ?? first.Price }, { "BookedPandL", Math.Round(booked, 4) },
                    { "Units", 1 }, { "LOTSIZE", 1 }, { "StrikePrice", first.Order.D("StrikePrice") }, { "IsConverted", g.Any(t => !traded(t)) ? 1 : 0 },
                };
                foreach (bool side in new[] { true, false })
                {
                    string name = side ? "BUY" : "SELL";
                    row["CONVERTED" + name + "QTY"] = -sum(t => !traded(t) && buy(t) == side && t.Qty < 0, t => t.Qty);
                    row["CONVERTED" + name + "VAL"] = -sum(t => !traded(t) && buy(t) == side && t.Qty < 0, t => t.Qty * t.Price);
                    row["RECEIVED" + name + "QTY"] = sum(t => !traded(t) && buy(t) == side && t.Qty > 0, t => t.Qty);
                    row["RECEIVED" + name + "VAL"] = sum(t => !traded(t) && buy(t) == side && t.Qty > 0, t => t.Qty * t.Price);
                }
                foreach (string prefix in new[] { "CON__", "CON_" })
                {
                    row[prefix + "BOUGHTQTY"] = bq;
                    row[prefix + "SOLDQTY"] = sq;
                    row[prefix + "BUYVAL"] = bv;
                    row[prefix + "SELLVAL"] = sv;
                }
                yield return row;
            }
        }

        // The profit booked on the matched quantity of one position's trades.
        private static double Booked(IEnumerable<Trade> g)
        {
            double bq = g.Where(t => t.Order.Buy).Sum(t => t.Qty), sq = g.Where(t => !t.Order.Buy).Sum(t => t.Qty);
            double bv = g.Where(t => t.Order.Buy).Sum(t => t.Qty * t.Price), sv = g.Where(t => !t.Order.Buy).Sum(t => t.Qty * t.Price);
            double matched = Math.Min(bq, sq);
            return matched > 0 ? matched * (sv / sq - bv / bq) : 0;
        }

        private static Dictionary<string, object> UserRow(User x) => new Dictionary<string, object>
        {
            { "USERCODE", x.ID }, { "USERNAME", x.UserName }, { "ROLEID", x.RoleID }, { "ROLENAME", x.RoleName }, { "CLIENTTYPE", x.RoleName },
            { "DEALERTYPE", x.DealerType }, { "VENUECODES", x.Venues }, { "ACCOUNTIDS", x.Accounts }, { "CUSTODIANID", "" },
            { "PHONENO", "" }, { "EMAILID", "" }, { "CLIENTSUBTYPE", "" }, { "DECIMALSANDROUNDORTRUNCATE", "" }, { "BNPPCLIENTCODES", "" },
        };

        /// <summary>
        /// GeneralReportStr: ["db" 0x1E] procedure 0x1D then "PARAM 0x1F value 0x1E" items. Order books, the order log,
        /// client info, settings, products, venue session times, dealer volume, login history, the trade download fields and the option chain
        /// come from the store; the other procedures get the empty tables of oms_reports.txt (or an empty Result table).
        /// </summary>
        private static IEnumerable<DataTable> General(Store store, User u, string request, Func<string, double?> last, Func<string, Dictionary<int, double>> day)
        {
            string[] parts = request.Split('\u001D');
            string proc = parts[0].Substring(parts[0].LastIndexOf('\u001E') + 1).Trim().ToUpperInvariant();
            Dictionary<string, string> p = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string[] kv in parts.Skip(1).SelectMany(x => x.Split('\u001E')).Select(x => x.Split('\u001F')).Where(kv => kv.Length == 2)) p[kv[0].Trim()] = kv[1].Trim();
            Func<string, string> P = name => p.TryGetValue(name, out string v) ? v : "";
            Func<DateTime, bool> within = t => string.CompareOrdinal(t.ToString("yyyy-MM-dd"), P("P_FROMDATE")) >= 0 && string.CompareOrdinal(t.ToString("yyyy-MM-dd"), P("P_TODATE")) <= 0;
            IEnumerable<Order> orders = store.Orders.Where(o => store.Sees(u, o));
            if (proc.EndsWith("SPGETSETTINGS"))
                yield return Table("Result", store.Settings.Select(s => new Dictionary<string, object> { { "ULTIMATEKEY", s.Key }, { "ULTIMATEPATH", s.Value } }), "ULTIMATEKEY", "ULTIMATEPATH");
            else if (proc == "SPGETCREDITREQDETAILSFORFE")
                yield return CreditApprovals(store, u, P);
            else if (proc == "SPGETACTIVEPRODUCTS") // 011's products, and the F&O intraday product by instrument as the program names it
                yield return Table("Result", Enum.GetValues(typeof(ProductTypeValue)).Cast<ProductTypeValue>().Select(p => new KeyValuePair<string, int>(p.ToString(), (int)p))
                    .Concat(new[] { "FOFUTURES", "FOOPTIONS", "CDFUTURES", "CDOPTIONS" }.Select(n => new KeyValuePair<string, int>(n, (int)ProductTypeValue.FAOINTRADAY)))
                    .Select(p => new Dictionary<string, object> { { "PRODUCTID", p.Value }, { "PRODUCTNAME", p.Key } }), "PRODUCTID", "PRODUCTNAME");
            else if (proc == "SPGETEXCHANGETIMINGS") // the venues' session times (HH:mm[:ss]) on today's date
                yield return Table("Result", store.VenueSessions.Select(f => new Dictionary<string, object> { { "VENUEID", f[0] },
                    { "ONLINESTARTTIME", Today(f[1]) }, { "ONLINEENDTIME", Today(f[2]) }, { "PREOPENENDTIME", Today(f[3]) },
                    { "CONTINUOUSSTARTTIME", Today(f[4]) }, { "ALLOWOFFLINE", f[5].Trim() } }), "VENUEID");
            else if (proc.Contains("ORDBOOK"))
                yield return Table("Result", orders.Where(o => (!proc.Contains("OFFLINE") || o.Offline) && Filtered(o, P)).Select(o => OrderRow(o, null)), orderColumns);
            else if (proc.Contains("GTCGTD"))
                yield return Table("Result", orders.Where(o => o.Open && (o.S("TifCD") == "GTC" || o.S("TifCD") == "GTD")).Select(o => OrderRow(o, null)), orderColumns);
            else if (proc.EndsWith("SPGETOMSORDERLOG"))
                yield return Table("Result", orders.Where(o => (o.Status == Server.REJ || o.Status == Server.OMS_REJECT) && Filtered(o, P)).Select(o => RejectedRow(o)), RejectedRow(new Order()).Keys.ToArray());
            else if (proc.EndsWith("SPGETCLIENTINFO"))
                yield return Table("Result", store.Users.Values.Where(x => x == u || u.ClientList.Contains(x.ID, StringComparer.OrdinalIgnoreCase)).Select(UserRow), UserRow(u).Keys.ToArray());
            else if (proc.EndsWith("SPDEALERVOLUME")) // the trades the user sees per dealer (entering user) and exchange; P&L booked per position
                yield return Table("Result", store.Trades.Where(t => store.Sees(u, t.Order) && (P("P_VENUECODE") == "" || t.Order.S("VenueCode") == P("P_VENUECODE")) && within(t.Time))
                    .GroupBy(t => new { t.Order.User, V = t.Order.S("VenueCode") }).Select(g => new Dictionary<string, object> {
                        { "DEALERCODE", g.Key.User }, { "VENUECODE", g.Key.V }, { "BUYQTY", g.Where(t => t.Order.Buy).Sum(t => t.Qty) },
                        { "BUYVALUE", g.Where(t => t.Order.Buy).Sum(t => t.Qty * t.Price) }, { "SELLQTY", g.Where(t => !t.Order.Buy).Sum(t => t.Qty) },
                        { "SELLVALUE", g.Where(t => !t.Order.Buy).Sum(t => t.Qty * t.Price) },
                        { "PNL", Math.Round(g.GroupBy(t => new { t.Order.Client, S = t.Order.S("VenueScripCode"), P = t.Order.I("ProductType") }).Sum(Booked), 4) } }),
                    "DEALERCODE", "VENUECODE", "BUYQTY", "BUYVALUE", "SELLQTY", "SELLVALUE", "PNL");
            else if (proc.EndsWith("SPLOGINHISTORY")) // the logins of the user or a client of theirs, newest first; requests carry no address
                yield return Table("Result", store.Logins.Where(l => l.User.Equals(P("P_USERCODE") == "" ? u.ID : P("P_USERCODE"), StringComparison.OrdinalIgnoreCase)
                    && (l.User == u.ID || u.ClientList.Contains(l.User, StringComparer.OrdinalIgnoreCase)) && within(l.Time)).Reverse().Select(l => new Dictionary<string, object> {
                        { "LOGINTIME", l.Time.ToString("dd/MM/yyyy HH:mm:ss") }, { "LOGOUTTIME", l.Logout?.ToString("dd/MM/yyyy HH:mm:ss") ?? "" },
                        { "IPADDRESS", "" }, { "STATUS", l.Status } }), "LOGINTIME", "LOGOUTTIME", "IPADDRESS", "STATUS");
            else if (proc.EndsWith("GETORSETTRADEDWNLDFORMAT")) // P_TYPE GETINITIALDATA: the trade book's columns; GETUSERDATA: the saved FORMAT; INSERTUSERDATA/DELETEUSERDATA
            {
                if (P("P_TYPE") == "INSERTUSERDATA") store.TradeFormats[u.ID] = P("P_DATA");
                if (P("P_TYPE") == "DELETEUSERDATA") store.TradeFormats.Remove(u.ID);
                yield return P("P_TYPE") == "GETINITIALDATA" ? Table("Result", new Dictionary<string, object>[0], tradeColumns)
                    : Table("Result", store.TradeFormats.Where(x => x.Key == u.ID).Select(x => new Dictionary<string, object> { { "FORMAT", x.Value } }), "FORMAT");
            }
            else if (proc == "SPFLIPXL_GETOPTIONCHAIN") // Result1: the options of the symbol and expiry (P_TYPE I index, C currency, S stock) by strike; Result: the strike nearest the spot (P_SPOTPRICE, else its future's last price)
            {
                List<Dictionary<string, string>> contracts = store.Contracts.Where(x => x["VENUECODE"].StartsWith(P("P_VENUECODE"), StringComparison.OrdinalIgnoreCase)
                    && x["SecurityCode"] == P("P_SECURITYCODE") && x["ExpirationDate"].Equals(P("P_EXPIRATIONDATE"), StringComparison.OrdinalIgnoreCase)).ToList();
                string type = "OPT" + (P("P_TYPE") == "I" ? "IDX" : P("P_TYPE") == "C" ? "CUR" : "STK");
                List<IGrouping<double, Dictionary<string, string>>> strikes = contracts.Where(x => x["InstrumentType"] == type)
                    .GroupBy(x => double.Parse(x["StrikePrice"], CultureInfo.InvariantCulture)).OrderBy(g => g.Key).ToList();
                Dictionary<string, string> future = contracts.FirstOrDefault(x => x["InstrumentType"].StartsWith("FUT"));
                if (!double.TryParse(P("P_SPOTPRICE"), NumberStyles.Float, CultureInfo.InvariantCulture, out double spot) || spot <= 0)
                    spot = future == null ? 0 : last("1." + future["VENUECODE"] + ".1." + future["VenueScripCode"]) ?? double.Parse(future["ClosingRate"], CultureInfo.InvariantCulture);
                Func<IGrouping<double, Dictionary<string, string>>, char, string> leg = (g, cp) => g.FirstOrDefault(x => x["OptionType"].StartsWith(cp.ToString()))?["VenueScripCode"] ?? "";
                yield return Table("Result", new[] { new Dictionary<string, object> { { "AtTheMoneyStrike", strikes.Select(g => g.Key).OrderBy(k => Math.Abs(k - spot)).FirstOrDefault() } } });
                yield return Table("Result1", strikes.Select(g => new Dictionary<string, object> { { "StrikePrice", g.Key }, { "CALL_VenueScripCode", leg(g, 'C') },
                    { "PUTS_VenuescripCode", leg(g, 'P') } }), "StrikePrice", "CALL_VenueScripCode", "PUTS_VenuescripCode");
            }
            else if (proc == "FLIP_SURV_GETSYMBOLWISEHOLDINGSREPORT")
                yield return SymbolwiseHoldings(store, u, P);
            else if (proc == "SPFLIP_SETSECURITYOPTIONS" || proc == "SPFLIP_GETSECURITYOPTIONS" || proc == "SPFLIP_UPDATESECURITYOPTIONLTP")
                yield return InTheMoney(store, u, proc, P, last);
            else if (proc == "FLIP_SURVEILLANCE_SPCONSOLDATEDTRADETOFILE")
                yield return ConsolidatedTrades(store, u, P);
            else if (proc == "SPFLIP_GET_BHAVCOPYDATA")
                yield return BhavCopy(store, P("P_VENUE"), day);
            else if (proc == "FLIP_SURVEILLANCE_SPSEARCH" && P("SearchType") == "VENUE") // the user's venues and member (account) codes
                yield return Table("Result", u.VenueList.Select((v, i) => new { v, i, d = store.VenueDetails.FirstOrDefault(d => d[0] == v) ?? new[] { v, "", "" } })
                    .Select(x => new Dictionary<string, object> { { "V.VenueCode", x.v }, { "V.MEMBERCODE", u.Accounts.Split('|').ElementAtOrDefault(x.i) ?? "" },
                    { "V.WEBADDRESS", x.d[1] }, { "V.SEBIREGNO", x.d[2] } }), "V.VenueCode", "V.MEMBERCODE", "V.WEBADDRESS", "V.SEBIREGNO");
            else if (proc == "MESSENGER_INSERTMESSAGE") // a Research Messenger tip, kept with its time
            {
                store.Messages.Add(new KeyValuePair<DateTime, Dictionary<string, string>>(DateTime.Now, p));
                yield return new DataTable("Result");
            }
            else if (proc == "MESSENGER_SPGETMESSAGE") // the tips sent from P_FROMDATE to P_TODATE, by P_USERCODE and on P_VENUECODE when given
                yield return Table("Result", store.Messages.Where(x => within(x.Key) && (P("P_USERCODE") == "" || x.Value["P_USERCODE"].Equals(P("P_USERCODE"), StringComparison.OrdinalIgnoreCase))
                    && (P("P_VENUECODE") == "" || x.Value["P_VENUECODE"] == P("P_VENUECODE"))).Select(x => new Dictionary<string, object> {
                        { "VenueCode", x.Value["P_VENUECODE"] }, { "VenueScripCode", x.Value["P_VENUESCRIPCODE"] }, { "MESSAGE", x.Value["P_MESSAGE"] },
                        { "USERCODE", x.Value["P_USERCODE"] }, { "SECURITYCODE", x.Value["P_SECURITYCODE"] }, { "INSTRAMENTTYPE", x.Value["P_INSTRAMENTTYPE"] },
                        { "EXPIRATIONDATE", x.Value["P_EXPIRATIONDATE"] }, { "STRIKEPRICE", x.Value["P_STRIKEPRICE"] }, { "BUYSELL", x.Value["P_BUYSELL"] },
                        { "VALIDUPTO", x.Value["P_VALIDUPTO"] }, { "TREND", x.Value["P_TREND"] }, { "MESSAGINGTIME", x.Key.ToString("yyyy-MM-dd HH:mm:ss.f") },
                        { "LASTUPDATEDON", x.Key.ToString("yyyy-MM-dd HH:mm:ss.f") } }), "VenueCode", "VenueScripCode", "MESSAGE", "USERCODE", "LASTUPDATEDON");
            else if (store.ReportTables.ContainsKey(proc))
                foreach (KeyValuePair<string, string[]> t in store.ReportTables[proc]) yield return Table(t.Key, new Dictionary<string, object>[0], t.Value);
            else
                yield return new DataTable("Result");
        }

        private static string Today(string time) => DateTime.Today.Add(TimeSpan.Parse(time.Trim(), CultureInfo.InvariantCulture)).ToString("yyyy-MM-dd HH:mm:ss");

        private static Dictionary<string, object> RejectedRow(Order o)
        {
            Dictionary<string, object> r = new Dictionary<string, object>(o.Log.LastOrDefault() ?? OrderRow(o, null));
            r["RequestTime"] = Time(o.Time);
            r["OrderType"] = o.I("OrderType");
            if (!(o.Fields.TryGetValue("ExpirationDate", out object e) && e is DateTime d && d != DateTime.MinValue)) r["ExpirationDate"] = ""; // shown as sent: blank without expiry
            return r;
        }

        /// <summary>
        /// The reply in the request's RptResponseMsgType: 1 the DataSet as XML after a head table (name, error code,
        /// record count), 2 the first table as text ("Rows\x01QryID\x01QrySubject", the column names, then the rows;
        /// lines end in \r, fields \x01), 3 "Num" and the DTOs as D0..Dn. A report of several tables asked for as text
        /// goes as 1, the only format that carries them all (the option chain's Result and Result1).
        /// </summary>
        public static Message Encode(int format, DataSet ds, int errorCode, List<byte[]> dtos)
        {
            if (format == 2 && ds.Tables.Count > 1) format = 1;
            Message m = new Message();
            m.AddField("2", (int)OMSMessagingAPI.Messages.MessageType.REPORT_RESPONSE);
            m.AddField("212", format);
            m.AddField("6", errorCode);
            DataTable main = ds.Tables.Count > 0 ? ds.Tables[0] : new DataTable("Result");
            if (format == 1)
            {
                DataSet xml = new DataSet("Report");
                DataTable head = xml.Tables.Add("Head");
                head.Columns.Add("Name");
                head.Columns.Add("ErrorCode");
                head.Columns.Add("RecordCount");
                head.Rows.Add(main.TableName, errorCode, main.Rows.Count);
                foreach (DataTable t in ds.Tables) xml.Tables.Add(t.Copy());
                StringWriter w = new StringWriter();
                xml.WriteXml(w, XmlWriteMode.WriteSchema);
                m.AddField("D", w.ToString());
            }
            else if (format == 2)
            {
                // The client adds the first line to the column table too, so it needs at least three columns.
                while (main.Columns.Count < 3) main.Columns.Add("Column" + (main.Columns.Count + 1));
                List<string> lines = new List<string> { main.Rows.Count + "\u0001" + main.TableName + "\u0001" + main.TableName,
                    string.Join("\u0001", main.Columns.Cast<DataColumn>().Select(c => c.ColumnName)) };
                lines.AddRange(main.Rows.Cast<DataRow>().Select(r => string.Join("\u0001", r.ItemArray.Select(v => Convert.ToString(v, CultureInfo.InvariantCulture)))));
                m.AddField("D", string.Join("\r", lines));
            }
            else
            {
                m.AddField("D", "");
                m.AddField("Num", dtos.Count);
                for (int i = 0; i < dtos.Count; i++) m.AddField("D" + i, new Opaque { Value = dtos[i] }, 0);
            }
            return m;
        }
    }
}
