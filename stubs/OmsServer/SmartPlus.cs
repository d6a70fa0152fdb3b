// Stand-in for the order server's SmartPlus orders (OCO, COVER, TSL): a main leg, and exit legs armed once it has executed.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using OMSMessagingAPI.Messages;
using OMSMessagingAPI.Messages.Order;
using TIBCO.Rendezvous;

namespace OmsServer
{
    public partial class Server
    {
        private const int TRAILED = 43;

        /// <summary>
        /// A SmartPlus order (request 91), one order per leg under one TransID: leg 0 is the main order, matched as any
        /// order; the exit legs (1 profit, for OCO and TSL; 2 loss) wait until it has executed. An exit leg's Price is its
        /// distance from the main leg's average price, in value or percent (PriceType 1 or 2), and its Condition (GE, LE)
        /// tells on which side of that rate the market reaches it.
        /// </summary>
        private Message SmartOrder(User u, Hashtable m)
        {
            OMSDTO res = Reply(91, m);
            Dictionary<string, object> body = Body(m);
            List<object> legs = F(m, "OrderLegs") as List<object> ?? new List<object>();
            List<Order> orders = new List<Order>();
            long transID = 0;
            int error = legs.Count == 0 ? BAD_QTY : 0;
            foreach (object leg in legs)
            {
                Order o = store.NewOrder(u.ID, 91, transID);
                transID = o.TransID;
                o.Fields = new Dictionary<string, object>(body);
                foreach (KeyValuePair<string, object> f in Body((Hashtable)leg)) o.Fields[f.Key] = f.Value;
                o.Fields["TotalLegNo"] = legs.Count;
                o.Legs = orders;
                orders.Add(o);
                error = error != 0 ? error : Validate(u, o);
            }
            Set(res, "TransID", transID);
            Set(res, "OrderID", orders.Count > 0 ? orders[0].OrderID : null);
            foreach (Order o in orders)
                Push(o, error != 0 ? OMS_REJECT : PEND, error != 0 ? NEW_ORDER_REJECT : NEW_ORDER, null, error != 0 ? "Error " + error : null);
            if (error == 0)
                Confirm(orders.FirstOrDefault(o => o.I("LegNo") == 0) ?? orders[0], NEW_ORDER_CONFIRM);
            Set(res, "OrderStatus", error != 0 ? OMS_REJECT : PEND);
            return Binary(res, error);
        }

        /// <summary>
        /// Once the main leg has executed in full, its exit legs are confirmed at their rates: the average price plus or
        /// minus their distance, toward their condition.
        /// </summary>
        private void ArmExits(Order main)
        {
            if (main.Legs == null || main.I("LegNo") != 0 || main.Pending > 0) return;
            double average = main.ExecValue / main.ExecQty;
            foreach (Order exit in main.Legs.Where(x => x != main && x.Status == PEND))
            {
                exit.Fields["TriggerPrice"] = average + (exit.S("Condition") == "GE" ? Distance(exit, average) : -Distance(exit, average));
                Confirm(exit, NEW_ORDER_CONFIRM);
            }
        }

        private static double Distance(Order exit, double price) => exit.I("PriceType") == 2 ? price * exit.D("Price") / 100 : exit.D("Price");

        /// <summary>
        /// Matches an exit leg (true), or leaves the order to the plain matching (false). An exit leg executes at the last
        /// price once that has reached its rate, and cancels the other exit leg; a TSL's loss leg first trails the last
        /// price, keeping its distance when the market moves away from it.
        /// </summary>
        private bool MatchExit(Order o)
        {
            if (o.Legs == null || o.I("LegNo") == 0) return false;
            double? last = prices.Last(o.Subject);
            if (last == null) return true;
            double rate = o.D("TriggerPrice");
            bool above = o.S("Condition") == "GE";
            if (o.I("ProductType") == 18 && o.I("LegNo") == 2)
            {
                double trailed = last.Value + (above ? Distance(o, last.Value) : -Distance(o, last.Value));
                if (above ? trailed < rate : trailed > rate)
                {
                    o.Fields["TriggerPrice"] = rate = trailed;
                    Push(o, CONF, TRAILED, null, null);
                }
            }
            if (above ? last.Value < rate : last.Value > rate) return true;
            Trade t = store.AddTrade(o, o.Pending, last.Value);
            Push(o, EXE, ORDER_EXECUTION, t, null);
            foreach (Order other in o.Legs.Where(x => x != o && x.I("LegNo") != 0 && x.Open))
                Push(other, CAN, CANCEL_ORDER_CONFIRM, null, null);
            return true;
        }

        // The order's leg as the status push carries it for SmartPlus products (the program reads its rows from the legs).
        private static List<RepeatingType> Leg(Order o)
        {
            SmartPlusOrderLeg leg = new SmartPlusOrderLeg();
            foreach (KeyValuePair<string, object> f in o.Fields) Set(leg, f.Key, f.Value);
            leg.setLegNO(o.I("LegNo"));
            leg.setOrderStatus(o.Status);
            return new List<RepeatingType> { leg };
        }
    }
}
