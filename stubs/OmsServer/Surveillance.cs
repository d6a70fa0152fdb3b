// Stand-in for the order server's surveillance and risk reports: holdings, in-the-money options, consolidated trades, bhav copy, credit requests and their approvals, from its own store and the market data server.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;

namespace OmsServer
{
    public static partial class Reports
    {
        // The symbol-list contract of an order (null when the lists have none).
        private static Dictionary<string, string> Contract(Store store, Order o) =>
            store.Contracts.FirstOrDefault(c => c["VENUECODE"] == o.S("VenueCode") && c["VenueScripCode"] == o.S("VenueScripCode"));

        // The holding report's segment of an order's contract: CD currency, Commodity, FO other futures and options, else CM.
        private static string Segment(Store store, Order o)
        {
            string type = Contract(store, o)?["InstrumentType"] ?? o.S("InstrumentType");
            return type.EndsWith("CUR") ? "CD" : type.EndsWith("COM") ? "Commodity" : type.StartsWith("FUT") || type.StartsWith("OPT") ? "FO" : "CM";
        }

        private static double Number(string s) => double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out double d) ? d : 0;

        /// <summary>
        /// FLIP_SURV_GETSYMBOLWISEHOLDINGSREPORT: per client the user sees and contract of P_SEGMENT whose symbol contains
        /// P_SECURITYCODE, the day's net quantity (INTRADAYNET). The store keeps no demat holdings or earlier days' trades,
        /// so DPQTY and UNSETTLED are 0.
        /// </summary>
        private static DataTable SymbolwiseHoldings(Store store, User u, Func<string, string> P) =>
            Table("Result", store.Trades.Concat(store.Conversions).Where(t => store.Sees(u, t.Order) && Segment(store, t.Order) == P("P_SEGMENT")
                    && t.Order.S("SecurityCode").IndexOf(P("P_SECURITYCODE"), StringComparison.OrdinalIgnoreCase) >= 0)
                .GroupBy(t => new { t.Order.Client, V = t.Order.S("VenueCode"), S = t.Order.S("VenueScripCode") }).Select(g => new Dictionary<string, object>
                {
                    { "VENUECODE", g.Key.V }, { "VENUESCRIPCODE", g.Key.S }, { "SERIES", g.First().Order.S("Series") }, { "USERCODE", g.Key.Client },
                    { "USERNAME", store.Users.TryGetValue(g.Key.Client, out User c) ? c.UserName : "" }, { "DPQTY", 0 }, { "UNSETTLED", 0 },
                    { "INTRADAYNET", g.Sum(t => t.Order.Buy ? t.Qty : -t.Qty) }, { "MOBILENO", "" }, { "EMAILID", "" },
                }), "VENUECODE", "VENUESCRIPCODE", "SERIES", "USERCODE", "USERNAME", "DPQTY", "UNSETTLED", "INTRADAYNET", "MOBILENO", "EMAILID");

        /// <summary>
        /// In-the-money contracts, in the program's three steps. SPFLIP_SETSECURITYOPTIONS: the underlying (the future of the
        /// same symbol and expiry) of each option the user's clients hold of P_SECURITYCODE ("ALL" any), P_TYPE (CE, PE or
        /// ALL) and P_EXPDATE (yyyy-MM-dd), as SECURITYCODE and RIC. SPFLIP_UPDATESECURITYOPTIONLTP: the underlyings' prices
        /// ("RIC:price|..."). SPFLIP_GETSECURITYOPTIONS: the positions whose option is in the money by at least P_DIFFVALUE
        /// at its underlying's price (the one sent, else the last price).
        /// </summary>
        private static DataTable InTheMoney(Store store, User u, string proc, Func<string, string> P, Func<string, double?> last)
        {
            if (proc == "SPFLIP_UPDATESECURITYOPTIONLTP")
            {
                foreach (string[] kv in P("P_VENUELTP").Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries).Select(x => x.Split(':')).Where(kv => kv.Length == 2))
                    store.UnderlyingPrices[kv[0].Trim().ToUpperInvariant()] = Number(kv[1]);
                return new DataTable("Result");
            }
            DateTime.TryParseExact(P("P_EXPDATE"), "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime expiry);
            var options = store.Trades.Concat(store.Conversions).Where(t => store.Sees(u, t.Order)).Select(t => new { t, c = Contract(store, t.Order) })
                .Where(x => x.c != null && x.c["InstrumentType"].StartsWith("OPT") && (P("P_SECURITYCODE") == "ALL" || x.c["SecurityCode"].Equals(P("P_SECURITYCODE"), StringComparison.OrdinalIgnoreCase))
                    && (P("P_TYPE") == "ALL" || x.c["OptionType"] == P("P_TYPE"))
                    && DateTime.TryParseExact(x.c["ExpirationDate"], "ddMMMyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime e) && e == expiry)
                .GroupBy(x => new { x.t.Order.Client, x.c }).Where(g => g.Sum(x => x.t.Order.Buy ? x.t.Qty : -x.t.Qty) != 0)
                .Select(g => new
                {
                    g.Key.Client, Option = g.Key.c,
                    Future = store.Contracts.FirstOrDefault(f => f["VENUECODE"] == g.Key.c["VENUECODE"] && f["SecurityCode"] == g.Key.c["SecurityCode"]
                        && f["ExpirationDate"] == g.Key.c["ExpirationDate"] && f["InstrumentType"].StartsWith("FUT"))
                })
                .Where(x => x.Future != null).Select(x => new { x.Client, x.Option, Ric = ("1." + x.Future["VENUECODE"] + ".1." + x.Future["VenueScripCode"]).ToUpperInvariant() }).ToList();
            if (proc == "SPFLIP_SETSECURITYOPTIONS")
                return Table("Result", options.GroupBy(x => x.Ric).Select(g => new Dictionary<string, object> { { "SECURITYCODE", g.First().Option["SecurityCode"] }, { "RIC", g.Key } }),
                    "SECURITYCODE", "RIC");
            double diff = Number(P("P_DIFFVALUE"));
            return Table("Result", options.Select(x => new { x, Ltp = store.UnderlyingPrices.TryGetValue(x.Ric, out double p) ? p : last(x.Ric) ?? 0, Strike = Number(x.Option["StrikePrice"]) })
                .Where(y => y.Ltp > 0 && (y.x.Option["OptionType"].StartsWith("C") ? y.Ltp - y.Strike : y.Strike - y.Ltp) is double money && money > 0 && money >= diff)
                .Select(y => new Dictionary<string, object> { { "USERCODE", y.x.Client }, { "SECURITYCODE", y.x.Option["SecurityCode"] }, { "STP", y.Strike }, { "LTP", y.Ltp },
                    { "CALLPUT", y.x.Option["OptionType"] } }), "USERCODE", "SECURITYCODE", "STP", "LTP", "CALLPUT");
        }

        /// <summary>
        /// FLIP_SURVEILLANCE_SPCONSOLDATEDTRADETOFILE: the trades the user sees that pass the request's filters (a blank or
        /// "ALL" filter passes all), in the columns TradeDownloadReport reads; the exchange file fields the store does not
        /// keep (trade status, book and market type, branch, participant, auction, settlement, CP and CTCL IDs) are empty.
        /// </summary>
        private static DataTable ConsolidatedTrades(Store store, User u, Func<string, string> P)
        {
            Func<string, string, bool> eq = (name, value) => P(name) == "" || P(name) == "ALL" || P(name).Equals(value, StringComparison.OrdinalIgnoreCase);
            return Table("Result", store.Trades.Where(t => store.Sees(u, t.Order) && eq("P_VENUECODE", t.Order.S("VenueCode")) && eq("P_ENTERINGUSERCODE", t.Order.User)
                    && eq("P_ORDERINGUSERCODE", t.Order.Client) && eq("P_SECURITYCODE", t.Order.S("SecurityCode")) && eq("P_INSTRUMENTTYPE", t.Order.S("InstrumentType"))
                    && eq("P_SERIES", t.Order.S("Series")) && eq("P_STYLE", t.Order.S("Style")) && eq("P_VENUESCRIPCODE", t.Order.S("VenueScripCode"))
                    && (P("P_EXPIRYDATE") == "" || t.Order.Fields.TryGetValue("ExpirationDate", out object e) && e is DateTime d && d.ToString("yyyy-MM-dd") == P("P_EXPIRYDATE"))
                    && (P("P_STRIKEPRICE") == "" || t.Order.D("StrikePrice") == Number(P("P_STRIKEPRICE"))))
                .Select(t => new Dictionary<string, object>
                {
                    { "TradeNO", t.ID }, { "TradeStatus", "" }, { "Symbol", t.Order.S("SecurityCode") }, { "Series", t.Order.S("Series") },
                    { "securit", Contract(store, t.Order)?["SecurityName"] ?? "" }, { "InstrumentType", t.Order.S("InstrumentType") }, { "Booktype", "" },
                    { "MarketType", "" }, { "UserID", t.Order.User }, { "BrachID", "" }, { "BuyOrSell", t.Order.I("BuySell") }, { "Qty", t.Qty }, { "Rate", t.Price },
                    { "Clientcode", t.Order.Client }, { "ParticipantCode", "" }, { "AuctionPart_TYPE", "" }, { "AuctionNO", "" }, { "SettPeriod", "" },
                    { "TradeEntry", Time(t.Time) }, { "TRADEDATE", Time(t.Time) }, { "LASTUPDATEDON", Time(t.Time) }, { "OrderNumber", t.Order.OrderID },
                    { "CPId", "" }, { "orderentrytime", Time(t.Order.Time) }, { "ctclid", "" },
                }), "TradeNO");
        }

        /// <summary>
        /// SPFLIP_GET_BHAVCOPYDATA: the day's prices of the venue's symbol-list contracts from the market data server (blank
        /// where it has none; CLOSE is the last price so far), the previous close from the symbol list when the server does
        /// not give it. TOTTRDVAL is in rupees, as a bhav copy gives it (the server's field 19 is in lakhs).
        /// </summary>
        private static DataTable BhavCopy(Store store, string venue, Func<string, Dictionary<int, double>> day) =>
            Table("Result", store.Contracts.Where(c => c["VENUECODE"].Equals(venue, StringComparison.OrdinalIgnoreCase)).Select(c =>
            {
                Dictionary<int, double> d = day("1." + c["VENUECODE"] + ".1." + c["VenueScripCode"]);
                Func<int, object> f = fid => d.TryGetValue(fid, out double v) ? (object)v : "";
                return new Dictionary<string, object>
                {
                    { "SYMBOL", c["SecurityCode"] }, { "SERIES", c["Series"] }, { "INSTRUMENT", c["InstrumentType"] }, { "EXPIRY", c["ExpirationDate"] },
                    { "STRIKE", c["StrikePrice"] }, { "OPTIONTYPE", c["OptionType"] }, { "OPEN", f(15) }, { "HIGH", f(13) }, { "LOW", f(14) },
                    { "CLOSE", f(10) }, { "PREVCLOSE", d.TryGetValue(21, out double p) ? p : Number(c["ClosingRate"]) },
                    { "TOTTRDQTY", f(17) }, { "TOTTRDVAL", d.TryGetValue(19, out double v) ? (object)Math.Round(v * 100000, 2) : "" },
                    { "TIMESTAMP", DateTime.Today.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture).ToUpperInvariant() },
                };
            }), "SYMBOL");

        /// <summary>
        /// The credit requests the user entered, or made for the user or the user's clients, of the client asked for (all
        /// when empty) and the statuses asked for (CRStatus "0,8,9"; all when empty): one row per venue amount, after a
        /// summary row (REQID -1) whose APPROVERREMARKS holds the approved and pending totals ("approved|pending").
        /// </summary>
        private static DataTable CreditRequests(Store store, User u, string client, string statuses)
        {
            string[] wanted = statuses.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(x => x.Trim()).ToArray();
            List<CreditRequest> requests = store.CreditRequests.Where(r => (r.User.Equals(u.ID, StringComparison.OrdinalIgnoreCase) || r.Client.Equals(u.ID, StringComparison.OrdinalIgnoreCase)
                    || u.ClientList.Contains(r.Client, StringComparer.OrdinalIgnoreCase)) && (client == "" || r.Client.Equals(client, StringComparison.OrdinalIgnoreCase))
                    && (wanted.Length == 0 || wanted.Contains(r.Status.ToString()))).ToList();
            var amounts = requests.SelectMany(r => r.Amounts.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries).Select(a => a.Split(','))
                .Where(a => a.Length == 2).Select(a => new { r, Venue = a[0], Amount = Number(a[1]) })).ToList();
            Func<long, string, string, double, string, int, Dictionary<string, object>> row = (id, user, venue, amount, remarks, status) => new Dictionary<string, object>
            {
                { "REQID", id }, { "ENTERINGUSERCODE", user }, { "ORDERINGUSERCODE", user }, { "VENUEID", venue }, { "REQAMOUNT", amount },
                { "APPROVEDAMOUNT", 0 }, { "STATUS", status }, { "APPROVERREMARKS", remarks }, { "REQUESTERREMARKS", "" }, { "REGIONID", "" },
                { "LOCATIONID", "" }, { "approvalauthority", "" }, { "REQTIME", "" },
            };
            List<Dictionary<string, object>> rows = new List<Dictionary<string, object>> { row(-1, u.ID, "", 0,
                amounts.Where(a => a.r.Status == 3 || a.r.Status == 10).Sum(a => a.Amount).ToString(CultureInfo.InvariantCulture) + "|"
                + amounts.Where(a => a.r.Status == 0 || a.r.Status == 8 || a.r.Status == 9).Sum(a => a.Amount).ToString(CultureInfo.InvariantCulture), 0) };
            foreach (var a in amounts)
            {
                Dictionary<string, object> r = row(a.r.ID, a.r.User, a.Venue, a.Amount, a.r.ApproverRemarks, a.r.Status);
                r["ORDERINGUSERCODE"] = a.r.Client;
                r["REQUESTERREMARKS"] = a.r.Remarks;
                r["REGIONID"] = a.r.Region;
                r["LOCATIONID"] = a.r.Location;
                r["REQTIME"] = Time(a.r.Time);
                rows.Add(r);
            }
            return Table("Result", rows);
        }

        /// <summary>
        /// SPGETCREDITREQDETAILSFORFE (frmCreditRqstaprvl's Refresh): the credit requests of a risk user's clients, entered
        /// from p_FromDate to p_ToDate (MM/dd/yyyy), by p_EnteringUsercode and for p_OrderingUsercode ("A" any), of the
        /// statuses of p_ReqStatus; each as its CREDIT_REQUEST push carries it (the first venue and amount, the requester's
        /// "role|region"), with the client's ledger and type (oms_ledgers.txt).
        /// </summary>
        private static DataTable CreditApprovals(Store store, User u, Func<string, string> P)
        {
            Func<string, string, bool> eq = (name, value) => P(name) == "A" || P(name).Equals(value, StringComparison.OrdinalIgnoreCase);
            Func<string, DateTime> day = name => DateTime.TryParseExact(P(name), "MM/dd/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime d) ? d : DateTime.Today;
            return Table("Resultset1", store.CreditRequests.Where(r => u.RoleID == 15 && u.ClientList.Contains(r.Client, StringComparer.OrdinalIgnoreCase)
                    && eq("p_EnteringUsercode", r.User) && eq("p_OrderingUsercode", r.Client) && r.Time.Date >= day("p_FromDate") && r.Time.Date <= day("p_ToDate")
                    && P("p_ReqStatus").Split(',').Contains(r.Status.ToString())).Select(r => Approval(store, u, r)),
                Approval(store, u, new CreditRequest { Amounts = "" }).Keys.ToArray());
        }

        // A credit request's row of the approval screen (frmCreditRqstaprvl.fillgrid); what the store does not keep is blank.
        private static Dictionary<string, object> Approval(Store store, User u, CreditRequest r)
        {
            string[] first = r.Amounts.Split('|')[0].Split(','), ledger = store.Ledgers.FirstOrDefault(l => l[0].Equals(r.Client, StringComparison.OrdinalIgnoreCase)) ?? new string[4];
            return new Dictionary<string, object>
            {
                { "status", r.Status }, { "region", (store.Users.TryGetValue(r.User ?? "", out User x) ? x.RoleID : 0) + "|" + r.Region }, { "orderingusercode", r.Client },
                { "enteringusercode", r.User }, { "reqamount", Number(first.ElementAtOrDefault(1)) }, { "REQTIME", Time(r.Time) }, { "requesterremarks", r.Remarks },
                { "approvedusercode", "" }, { "INTERMIDIATEPPPROVALTIME", "" }, { "intermediateapproverremarks", r.ApproverRemarks }, { "approvalauthority", "" }, { "approver", u.ID },
                { "productname", first[0] }, { "clienttype", ledger[2] }, { "uncoveredloss", "" }, { "coveredloss", "" }, { "approvedamount", "" },
                { "requestserialno", r.ID }, { "ReqId", r.ID }, { "ledger", ledger[1] }, { "marginviolationpct", "" }, { "pendingcheque", "" }, { "checkbounce", "" },
                { "holdingvalue", "" }, { "locationid", r.Location }, { "productwiseflag", first[0] },
            };
        }
    }
}
