// Stand-in for the order server's risk requests: product conversion, margin calculation and credit requests, from its own trades, symbol lists and margin rates.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using OMSMessagingAPI.Messages.AS.Response;
using OMSMessagingAPI.Messages.Risk.Response;
using TIBCO.Rendezvous;

namespace OmsServer
{
    public partial class Server
    {
        private static double Num(Hashtable m, string name) => F(m, name) == null ? 0 : Convert.ToDouble(F(m, name), CultureInfo.InvariantCulture);

        /// <summary>
        /// Product conversion (57): the quantity of the client's position on the request's side moves from FromProductType
        /// to ToProductType at the position's average price on that side. More than the open quantity on that side, or a
        /// position the user does not see, is refused.
        /// </summary>
        private Message ConvertProduct(User u, Hashtable m)
        {
            OMSMessagingAPI.Messages.OMSDTO res = Reply(57, m);
            foreach (KeyValuePair<string, object> f in Body(m)) Set(res, f.Key, f.Value);
            string client = S(m, "OrderingUserCode") == "" ? u.ID : S(m, "OrderingUserCode");
            int from = I(m, "FromProductType"), to = I(m, "ToProductType");
            bool buy = I(m, "BuySell") != 2;
            List<Trade> position = store.Trades.Concat(store.Conversions).Where(t => store.Sees(u, t.Order) && t.Order.Client.Equals(client, StringComparison.OrdinalIgnoreCase)
                && t.Order.S("VenueCode") == S(m, "VenueCode") && t.Order.S("VenueScripCode") == S(m, "VenueScripCode") && t.Order.I("ProductType") == from).ToList();
            double side = position.Where(t => t.Order.Buy == buy).Sum(t => t.Qty), other = position.Where(t => t.Order.Buy != buy).Sum(t => t.Qty);
            double qty = Num(m, "Qty");
            if (qty <= 0 || qty > side - other || to == 0 || to == from) return Binary(res, BAD_QTY);
            double price = position.Where(t => t.Order.Buy == buy).Sum(t => t.Qty * t.Price) / side;
            Order template = position.First(t => t.Order.Buy == buy).Order;
            foreach (KeyValuePair<int, double> leg in new[] { new KeyValuePair<int, double>(from, -qty), new KeyValuePair<int, double>(to, qty) })
            {
                Order o = new Order { TransID = template.TransID, OrderID = template.OrderID, User = template.User, Fields = new Dictionary<string, object>(template.Fields) };
                o.Fields["ProductType"] = leg.Key;
                store.Conversions.Add(new Trade { ID = "C" + (store.Conversions.Count + 1), Order = o, Qty = leg.Value, Price = price });
            }
            return Binary(res, 0);
        }

        /// <summary>
        /// Margin calculation (97): each leg's value (its quantity, in lots where oms_margins.txt says so, at the contract's
        /// last price, else the symbol list's closing rate) times the span and exposure percent of its venue and
        /// instrument type. Flag 1 adds the client's open positions on the venue. RequestType SPAN (1, 5) leaves out the
        /// exposure, ADDMARGIN (2, 4) the span.
        /// </summary>
        private Message Margin(User u, Hashtable m)
        {
            MarginCalculateResponseDTO res = (MarginCalculateResponseDTO)Reply(97, m);
            List<KeyValuePair<string[], double>> legs = (F(m, "OrderLegs") as List<object> ?? new List<object>()).Cast<Hashtable>()
                .Select(l => new KeyValuePair<string[], double>(new[] { S(l, "VenueCode"), S(l, "VenueScripCode") }, Math.Abs(Num(l, "Qty")))).ToList();
            if (I(m, "Flag") == 1)
                legs.AddRange(store.Trades.Concat(store.Conversions).Where(t => store.Sees(u, t.Order) && t.Order.Client.Equals(S(m, "UserCode"), StringComparison.OrdinalIgnoreCase)
                    && t.Order.S("VenueCode") == S(m, "VenueCode")).GroupBy(t => t.Order.S("VenueScripCode"))
                    .Select(g => new KeyValuePair<string[], double>(new[] { S(m, "VenueCode"), g.Key }, Math.Abs(g.Sum(t => t.Order.Buy ? t.Qty : -t.Qty)))));
            double span = 0, exposure = 0;
            foreach (KeyValuePair<string[], double> leg in legs)
            {
                double[] margin = LegMargin(store, leg.Key[0], leg.Key[1], leg.Value, prices.Last);
                span += margin[0];
                exposure += margin[1];
            }
            int type = I(m, "RequestType");
            res.setSpanMgn(type == 2 || type == 4 ? 0 : Math.Round(span, 2));
            res.setAddMgn(type == 1 || type == 5 ? 0 : Math.Round(exposure, 2));
            return Binary(res, 0);
        }

        /// <summary>
        /// A leg's span and exposure margin: its value (its quantity, in lots where oms_margins.txt says so, at the contract's
        /// last price, else the symbol list's closing rate) times the percents of its venue and instrument type; none without a rate.
        /// </summary>
        public static double[] LegMargin(Store store, string venue, string scrip, double qty, Func<string, double?> last)
        {
            Dictionary<string, string> c = store.Contracts.FirstOrDefault(x => x["VENUECODE"] == venue && x["VenueScripCode"] == scrip);
            string[] rate = c == null ? null : store.MarginRates.FirstOrDefault(r => r[0] == venue && r[1] == c["InstrumentType"]);
            if (rate == null) return new double[2];
            double lot = rate[4] == "Y" ? double.Parse(c["MarketLot"], CultureInfo.InvariantCulture) : 1;
            double value = qty * lot * (last("1." + venue + ".1." + scrip) ?? double.Parse(c["ClosingRate"], CultureInfo.InvariantCulture));
            return new[] { value * double.Parse(rate[2], CultureInfo.InvariantCulture) / 100, value * double.Parse(rate[3], CultureInfo.InvariantCulture) / 100 };
        }

        /// <summary>
        /// Credit request (21) for the user or one of the user's clients, kept under a new request ID: pushed (CREDIT_REQUEST
        /// on OMS.CRD.REQ.&lt;user&gt;) to each risk user (role 15) who has the client, where it waits for approval (status 9),
        /// else pending from risk (status 0). Region comes as "role|region", CRRequest as "venue,amount|...". With a
        /// RequestID it is a risk user's answer (frmCreditRqstaprvl): the request takes its CRStatus and Remarks (the approver's
        /// remarks of both reports), and the answer (with the amounts approved) is pushed to the requester (D "21" on
        /// OMS.SURV.RES.&lt;user&gt;).
        /// </summary>
        private Message Credit(User u, Hashtable m)
        {
            CRResponseDTO res = (CRResponseDTO)Reply(21, m);
            if (I(m, "RequestID") != 0) return CreditAnswer(u, m, res);
            string client = S(m, "OrderingUserCode");
            if (!client.Equals(u.ID, StringComparison.OrdinalIgnoreCase) && !u.ClientList.Contains(client, StringComparer.OrdinalIgnoreCase)) return Binary(res, BAD_CLIENT);
            if (S(m, "CRRequest") == "") return Binary(res, BAD_QTY);
            CreditRequest r = new CreditRequest
            {
                ID = store.CreditRequests.Count + 1, User = u.ID, Client = client, Region = S(m, "Region").Substring(S(m, "Region").IndexOf('|') + 1),
                Location = S(m, "Location"), Amounts = S(m, "CRRequest"), Remarks = S(m, "Remarks")
            };
            store.CreditRequests.Add(r);
            string[] first = r.Amounts.Split('|')[0].Split(','); // the screen approves one venue (or product) and amount
            foreach (User approver in store.Users.Values.Where(x => x.RoleID == 15 && x.ClientList.Contains(client, StringComparer.OrdinalIgnoreCase)))
            {
                r.Status = 9;
                Raw("OMS.CRD.REQ." + approver.ID, new Dictionary<string, object> { { "msgType", "CREDIT_REQUEST" }, { "ReqId", r.ID }, { "ReqTime", Reports.Time(r.Time) },
                    { "OrderingUserCode", client }, { "EnteringUserCode", u.ID }, { "RMSHCODE", approver.ID }, { "ReqRemarks", r.Remarks }, { "Status", r.Status },
                    { "Region", S(m, "Region") }, { "ReqAmount", first.ElementAtOrDefault(1) ?? "" },
                    { "PdtType", first[0] }, { "CRRequest", r.Amounts }, { "Location", r.Location } });
            }
            res.setReqID(r.ID);
            res.setReqTime(r.Time);
            return Binary(res, 0);
        }

        // A risk user's answer to a credit request of one of their clients.
        private Message CreditAnswer(User u, Hashtable m, CRResponseDTO res)
        {
            CreditRequest r = store.CreditRequests.FirstOrDefault(x => x.ID == Convert.ToInt64(F(m, "RequestID")));
            if (r == null || u.RoleID != 15 || !u.ClientList.Contains(r.Client, StringComparer.OrdinalIgnoreCase)) return Binary(res, BAD_CLIENT);
            r.Status = I(m, "CRStatus");
            r.ApproverRemarks = S(m, "Remarks");
            Raw("OMS.SURV.RES." + r.User, new Dictionary<string, object> { { "D", "21" }, { "ReqId", r.ID }, { "ReqTime", Reports.Time(r.Time) },
                { "OrderingUserCode", r.Client }, { "EnteringUserCode", r.User }, { "ApprovedUserCode", u.ID }, { "ApprovedTime", Reports.Time(DateTime.Now) },
                { "RequesterRemarks", r.Remarks }, { "CRResponse", S(m, "CRRequest") }, { "Status", r.Status }, { "ApproverRemarks", S(m, "Remarks") } });
            res.setReqID(r.ID);
            res.setReqTime(r.Time);
            return Binary(res, 0);
        }

        // Queues a message of plain text fields (as the risk pushes carry them) for the subject.
        private void Raw(string subject, Dictionary<string, object> fields)
        {
            Message push = new Message { SendSubject = subject };
            foreach (KeyValuePair<string, object> f in fields) push.AddField(f.Key, Convert.ToString(f.Value, CultureInfo.InvariantCulture));
            pushes.Add(push);
        }
    }
}
