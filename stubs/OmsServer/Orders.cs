// Stand-in for the order server's order handling: validation, acknowledgement, status pushes and execution at the market's last price.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using OMSMessagingAPI.Messages;
using OMSMessagingAPI.Messages.FieldType;
using OMSMessagingAPI.Messages.Order.Response;
using OMSMessagingAPI.Messages.Order.response;
using OMSMessagingAPI.Util;
using TIBCO.Rendezvous;

namespace OmsServer
{
    public partial class Server
    {
        // Order types of a status push (011 FieldType.OrderTypeValue).
        private const int NEW_ORDER = 1, NEW_ORDER_CONFIRM = 9, MODIFY_ORDER_CONFIRM = 10, CANCEL_ORDER_CONFIRM = 11,
            ORDER_EXECUTION = 13, NEW_ORDER_REJECT = 15, OTO_NEW_ORDER = 21;
        // Pushes of the request being handled, sent after its reply.
        private readonly List<Message> pushes = new List<Message>();

        private int Validate(User u, Order o)
        {
            if (o.Qty <= 0) return BAD_QTY;
            if (!o.Market && o.D("Price") <= 0) return BAD_PRICE;
            if (!u.VenueList.Contains(o.S("VenueCode"), StringComparer.OrdinalIgnoreCase)) return NO_VENUE;
            if (!o.Client.Equals(u.ID, StringComparison.OrdinalIgnoreCase) && !u.ClientList.Contains(o.Client, StringComparer.OrdinalIgnoreCase)) return BAD_CLIENT;
            // The transaction password as the users file keeps it, Base64(SHA1); none given (the hash of "") passes.
            string password = o.S("TradingPassword");
            if (password != "" && password != Store.Hash("") && password != u.TransPassword) return BAD_TRANS_PASSWORD;
            return 0;
        }

        private Message NewOrder(User u, Hashtable m, int type, bool offline)
        {
            NewOrderResponseDTO res = (NewOrderResponseDTO)Reply(type, m);
            Order o = store.NewOrder(u.ID, type, 0);
            o.Fields = Body(m);
            o.Offline = offline;
            foreach (KeyValuePair<string, object> f in o.Fields) Set(res, f.Key, f.Value);
            res.setTransID(o.TransID);
            res.setOrderID(o.OrderID);
            int error = Validate(u, o);
            if (error != 0)
            {
                Push(o, OMS_REJECT, NEW_ORDER_REJECT, null, "Error " + error);
                res.setOrderStatus(OMS_REJECT);
                return Binary(res, error);
            }
            // An offline order is kept saved (the status the offline screens modify and cancel) until the session.
            Push(o, offline ? SAVED : PEND, NEW_ORDER, null, null);
            res.setOrderStatus(offline ? SAVED : PEND);
            if (offline) return Binary(res, 0);
            if (o.I("OneTouchOrder") == 1 && !o.Client.Equals(u.ID, StringComparison.OrdinalIgnoreCase))
                Push(o, SOTR, OTO_NEW_ORDER, null, null);
            else
                Confirm(o, NEW_ORDER_CONFIRM);
            return Binary(res, 0);
        }

        // Multi-leg and spread orders: one order per leg under one TransID, each leg's fields over the request's.
        private Message LegOrder(User u, Hashtable m, int type)
        {
            OMSDTO res = Reply(type, m);
            Dictionary<string, object> body = Body(m);
            // A multi-leg request carries the transaction password plain (011 MultiLegOrderRequestDTO), a new or modify hashed.
            if (S(m, "TradingPassword") != "") body["TradingPassword"] = Store.Hash(S(m, "TradingPassword"));
            List<object> legs = F(m, "OrderLegs") as List<object> ?? new List<object>();
            List<Order> orders = new List<Order>();
            long transID = 0;
            int error = 0;
            for (int i = 0; i < legs.Count; i++)
            {
                Order o = store.NewOrder(u.ID, type, transID);
                transID = o.TransID;
                o.Fields = new Dictionary<string, object>(body);
                foreach (KeyValuePair<string, object> f in Body((Hashtable)legs[i])) o.Fields[f.Key] = f.Value;
                o.Fields["LegNo"] = i + 1;
                o.Fields["TotalLegNo"] = legs.Count;
                error = error != 0 ? error : Validate(u, o);
                orders.Add(o);
            }
            if (orders.Count == 0) error = BAD_QTY;
            if (I(m, "OrderSubType") == (int)OrderSubTypeValue.SPREAD) foreach (Order o in orders) o.Spread = orders;
            Set(res, "TransID", transID);
            Set(res, "OrderID", orders.Count > 0 ? orders[0].OrderID : null);
            foreach (Order o in orders)
            {
                if (error != 0) { Push(o, OMS_REJECT, NEW_ORDER_REJECT, null, "Error " + error); continue; }
                Push(o, PEND, NEW_ORDER, null, null);
                Confirm(o, NEW_ORDER_CONFIRM);
            }
            Set(res, "OrderStatus", error != 0 ? OMS_REJECT : PEND);
            return Binary(res, error);
        }

        private Order Find(User u, Hashtable m)
        {
            long transID = F(m, "TransID") == null ? 0 : Convert.ToInt64(F(m, "TransID"));
            int leg = I(m, "LegNo");
            return store.Orders.FirstOrDefault(o => o.TransID == transID && (leg == 0 || o.I("LegNo") == 0 || o.I("LegNo") == leg) && store.Sees(u, o));
        }

        private Message ModifyOrder(User u, Hashtable m)
        {
            ModifyOrderResponseDTO res = (ModifyOrderResponseDTO)Reply(11, m);
            Order o = Find(u, m);
            if (o == null) return Binary(res, NO_ORDER);
            res.setTransID(o.TransID);
            res.setOrderID(o.OrderID);
            if (!o.Open) return Binary(res, NOT_OPEN);
            Order changed = new Order { Fields = new Dictionary<string, object>(o.Fields) };
            // The order keeps its TransID and the LmUniqueID of its new request (the program keys its book on it).
            foreach (KeyValuePair<string, object> f in Body(m))
                if (f.Key != "TransID" && f.Key != "ExecQty" && f.Key != "LmUniqueID") changed.Fields[f.Key] = f.Value;
            int error = changed.Qty <= o.ExecQty ? BAD_QTY : Validate(u, changed);
            if (error != 0) return Binary(res, error);
            o.Fields = changed.Fields;
            res.setQty(o.Qty);
            res.setPrice(o.D("Price"));
            res.setOrderStatus(o.Offline ? SAVED : CONF);
            if (o.Offline) Push(o, SAVED, MODIFY_ORDER_CONFIRM, null, null);
            else Confirm(o, MODIFY_ORDER_CONFIRM);
            return Binary(res, 0);
        }

        private Message CancelOrder(User u, Hashtable m)
        {
            CancelOrderResponseDTO res = (CancelOrderResponseDTO)Reply(12, m);
            Order o = Find(u, m);
            if (o == null) return Binary(res, NO_ORDER);
            res.setTransID(o.TransID);
            res.setOrderID(o.OrderID);
            if (!o.Open) return Binary(res, NOT_OPEN);
            Push(o, CAN, CANCEL_ORDER_CONFIRM, null, null);
            res.setOrderStatus(CAN);
            return Binary(res, 0);
        }

        /// <summary>
        /// Conditional cancellation (87): the open orders the user sees of the request's client on its venue that match its
        /// order ID, side (0 both), scrip code or underlying, and instruments (InstrumentConditions 1 all, 4 futures, 8
        /// options), each cancelled as CancelOrder does (an empty condition passes every order); none matching is refused.
        /// </summary>
        private Message ConditionalCancel(User u, Hashtable m)
        {
            OMSDTO res = Reply(87, m);
            foreach (KeyValuePair<string, object> f in Body(m)) Set(res, f.Key, f.Value);
            int side = I(m, "BuySell"), inst = I(m, "InstrumentConditions");
            Func<string, string, bool> eq = (name, value) => S(m, name).Trim() == "" || S(m, name).Trim().Equals(value, StringComparison.OrdinalIgnoreCase);
            Func<Order, bool> instrument = o => inst == 0 || (inst & 1) != 0 || (inst & 4) != 0 && o.S("InstrumentType").StartsWith("FUT") || (inst & 8) != 0 && o.S("InstrumentType").StartsWith("OPT");
            List<Order> orders = store.Orders.Where(o => o.Open && store.Sees(u, o) && eq("OrderingUserCode", o.Client) && eq("VenueCode", o.S("VenueCode"))
                && eq("OrderID", o.OrderID) && eq("VenueScripCode", o.S("VenueScripCode")) && eq("UnderLyingSecurityCode", o.S("SecurityCode"))
                && (side == 0 || o.Buy == (side != 2 && side != 4)) && instrument(o)).ToList();
            foreach (Order o in orders) Push(o, CAN, CANCEL_ORDER_CONFIRM, null, null);
            return Binary(res, orders.Count == 0 ? NO_ORDER : 0);
        }

        /// <summary>
        /// Client rectification: a traded order the user sees is booked to the user or one of the user's clients; its
        /// trades and positions go with it, and its dealer and both clients get its status (type 90, Misc1 from, Misc2 to).
        /// </summary>
        private Message Rectify(User u, Hashtable m)
        {
            ClientRectificationResponseDTO res = (ClientRectificationResponseDTO)Reply(25, m);
            Order o = Find(u, m);
            User to;
            if (o == null || o.ExecQty == 0) return Binary(res, NO_ORDER);
            res.setTransID(o.TransID);
            if (!store.Users.TryGetValue(S(m, "NewUserCode"), out to) || to != u && !u.ClientList.Contains(to.ID, StringComparer.OrdinalIgnoreCase))
                return Binary(res, BAD_CLIENT);
            Rectification r = new Rectification { Order = o, From = o.Client, To = to.ID, Dealer = u.ID };
            store.Rectifications.Add(r);
            o.Fields["OrderingUserCode"] = to.ID;
            ClientRectificationStatusDTO s = new ClientRectificationStatusDTO();
            foreach (KeyValuePair<string, object> f in o.Fields) Set(s, f.Key, f.Value);
            s.getDTOHeader().setLoginID(o.User);
            s.setTransID(o.TransID);
            s.setOrderID(o.OrderID);
            s.setOrderStatus(CONF);
            s.setEnteringUserCode(o.User);
            s.setQty(o.ExecQty);
            s.setPrice(o.ExecValue / o.ExecQty);
            s.setMisc1(r.From);
            s.setMisc2(r.To);
            Send(s, o.User, r.From, r.To);
            res.setStatus(true);
            return Binary(res, 0);
        }

        // The one-touch orders awaiting a one-touch dealer of their client (the user, when one).
        private IEnumerable<Order> PendingOneTouch(User u) =>
            store.Orders.Where(o => o.Status == SOTR && u.DealerType != 0 && u.ClientList.Contains(o.Client, StringComparer.OrdinalIgnoreCase));

        // A client's answer to a one-touch order (named RV fields TransID and OtReplyType: 1 accept, 2 reject); no reply.
        private Message OneTouch(Message m)
        {
            long transID = Convert.ToInt64(m.GetField("TransID")?.Value ?? 0L);
            Order o = store.Orders.FirstOrDefault(x => x.TransID == transID && x.Status == SOTR);
            if (o == null) return null;
            if (Convert.ToInt32(m.GetField("OtReplyType")?.Value ?? 0) == 1) Confirm(o, NEW_ORDER_CONFIRM);
            else Push(o, REJ, NEW_ORDER_REJECT, null, "Rejected by the client");
            return null;
        }

        private void Confirm(Order o, int orderType)
        {
            Push(o, CONF, orderType, null, null);
            Match(o);
        }

        /// <summary>
        /// A market order executes at the last price, and is rejected when there is none; a limit order executes at the
        /// last price when marketable there (at its own price when there is no last price), else it stays open.
        /// A SmartPlus order's exit legs match by their own rule (MatchExit), and its main leg arms them (ArmExits); a
        /// spread's legs match together (MatchSpread).
        /// </summary>
        private void Match(Order o)
        {
            if (!o.Open || MatchExit(o) || MatchSpread(o)) return;
            double? last = prices.Last(o.Subject);
            if (o.Market && last == null)
            {
                Push(o, REJ, NEW_ORDER_REJECT, null, "No market price for " + o.Subject);
                return;
            }
            double limit = o.D("Price");
            if (!o.Market && last != null && (o.Buy ? limit < last.Value : limit > last.Value)) return;
            Trade t = store.AddTrade(o, o.Pending, last ?? limit);
            Push(o, EXE, ORDER_EXECUTION, t, null);
            ArmExits(o);
        }

        private void PriceChanged(string subject, double price)
        {
            ThreadPool.QueueUserWorkItem(_ =>
            {
                lock (sync)
                {
                    try
                    {
                        foreach (Order o in store.Orders.Where(x => x.Open && x.Status == CONF && x.Subject == subject).ToList()) Match(o);
                        Flush();
                    }
                    catch (Exception e)
                    {
                        pushes.Clear();
                        Console.Error.WriteLine("OmsServer: " + e);
                    }
                }
            });
        }

        /// <summary>Sets the order's status and queues its OrderStatusDTO for the login topics of its user and its client.</summary>
        private void Push(Order o, int status, int orderType, Trade t, string message)
        {
            o.Status = status;
            OrderStatusDTO s = Status(o, orderType, t, message);
            o.Log.Add(Reports.LogRow(o, orderType, t, message));
            Send(s, o.User, o.Client);
            PublishStatus(o, status, t, message);
        }

        // The order's status message of the given order type.
        private static OrderStatusDTO Status(Order o, int orderType, Trade t, string message)
        {
            int status = o.Status;
            OrderStatusDTO s = new OrderStatusDTO();
            foreach (KeyValuePair<string, object> f in o.Fields) Set(s, f.Key, f.Value);
            s.getDTOHeader().setLoginID(o.User);
            s.setTransID(o.TransID);
            s.setOrderID(o.OrderID);
            s.setOrderStatus(status);
            s.setOrderType(orderType);
            s.setReplyType(orderType);
            s.setExecQty(o.ExecQty);
            s.setExecAvgRate(o.ExecQty > 0 ? o.ExecValue / o.ExecQty : 0);
            s.setRemainingQty(status == CAN || status == REJ || status == OMS_REJECT ? 0 : o.Pending);
            s.setOrderReplyTime(DateTime.Now);
            if (t != null)
            {
                s.setLastExecQty(t.Qty);
                s.setLastExecPrice(t.Price);
            }
            if (message != null) s.setErrorMessage(message);
            if (o.Legs != null) s.setOrderLegs(Leg(o));
            if (o.Spread != null) s.setSpreadPrice(o.D("Price")); // a spread's price, its legs' Price, as the order book reads it
            return s;
        }

        /// <summary>Queues the DTO for the login topics of the users, kept with each user's pushed messages.</summary>
        private void Send(OMSDTO s, params string[] users)
        {
            foreach (string user in users.Distinct(StringComparer.OrdinalIgnoreCase))
            {
                List<byte[]> sent;
                if (!store.Pushed.TryGetValue(user, out sent)) store.Pushed[user] = sent = new List<byte[]>();
                (s as OrderStatusDTO)?.setMsgSerialNo(sent.Count + 1);
                byte[] bytes = MessageTransformerHelper.encode(s);
                sent.Add(bytes);
                Message push = new Message { SendSubject = string.Format(loginTopic, user) };
                push.AddField("D", new Opaque { Value = bytes }, 0);
                pushes.Add(push);
            }
        }

        private void Flush()
        {
            foreach (Message push in pushes) transport.Send(push);
            pushes.Clear();
        }
    }
}
