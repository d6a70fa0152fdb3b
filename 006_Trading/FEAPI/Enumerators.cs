/*
 * Gives names to market data field ids, so code can read a field by its number without writing the
 * bare number; each name is a fixed constant.
 */
namespace Exchange.FEAPI.Enums
{
    public static class Enumerators
    {
        /// <summary>Field ids by name; the ids below 110 are those of config\FIELDS.DEF.</summary>
        public enum Fields
        {
            LastTradePrice = 10, NetChange_FID = 11, PercentChange_FID = 12, HighPrice_FID = 13, LowPrice_FID = 14,
            OpenPrice_FID = 15, Volume = 17, AvgTradePrice = 18, Value = 19, LastTradeQty_FID = 20, ClosePrice_FID = 21,
            SettlementPrice = 28, ExpiryDate_FID = 37, FullName = 40, DPRHigh_FID = 72, DPRLow_FID = 73, OpenInterest = 107,
            /// <summary>
            /// From LifeHigh on, each name takes one more than the one before it: LifeHigh is 110,
            /// DayHigh 111, and so on to RSellVal at 127, so inserting a name here renumbers every
            /// later one.
            /// </summary>
            LifeHigh = 110, DayHigh, DayLow, SwingHigh, SwingLow, BidLotSize, TradePercentRange, Margin_Status_FID,
            Margin_Name_FID, ApplicableMargin, CBuyQty, CBuyVal, CSellQty, CSellVal, RBuyQty, RBuyVal, RSellQty, RSellVal
        }
    }
}
