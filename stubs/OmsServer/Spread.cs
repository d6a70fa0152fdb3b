// Stand-in for the order server's spread orders: the legs of a spread execute together at the spread price.
using System.Linq;

namespace OmsServer
{
    public partial class Server
    {
        /// <summary>
        /// Matches a leg of a spread order (OrderSubType 21) (true), or leaves the order to the plain matching (false). The
        /// legs' Price is the spread, the second leg's price less the first's: the spread is bought (first leg a buy) at
        /// that price or below, sold at it or above, once every leg is confirmed; then each leg executes at its own last price.
        /// </summary>
        private bool MatchSpread(Order o)
        {
            if (o.Spread == null) return false;
            if (o.Spread.Any(x => x.Status != CONF)) return true;
            Order first = o.Spread.OrderBy(x => x.I("LegNo")).First(), second = o.Spread.OrderBy(x => x.I("LegNo")).Last();
            double? near = prices.Last(first.Subject), far = prices.Last(second.Subject);
            if (near == null || far == null || (first.Buy ? far.Value - near.Value > o.D("Price") : far.Value - near.Value < o.D("Price"))) return true;
            foreach (Order leg in o.Spread.Where(x => x.Open).ToList())
            {
                double last = leg == first ? near.Value : prices.Last(leg.Subject) ?? far.Value;
                Push(leg, EXE, ORDER_EXECUTION, store.AddTrade(leg, leg.Pending, last), null);
            }
            return true;
        }
    }
}
