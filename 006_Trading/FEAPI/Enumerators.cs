namespace Exchange.FEAPI.Enums
{
    public static class Enumerators
    {
        /// <summary>Field ids by name; the ids below 110 are those of config\FIELDS.DEF.</summary>
        public enum Fields
        {
            LastTradePrice = 10, NetChange_FID = 11, PercentChange_FID = 12, OpenPrice_FID = 13, HighPrice_FID = 14,
            LowPrice_FID = 15, LastTradeQty_FID = 16, Volume = 17, Value = 18, ClosePrice_FID = 21, SettlementPrice = 28,
            ExpiryDate_FID = 37, FullName = 40, AvgTradePrice = 63, DPRHigh_FID = 72, DPRLow_FID = 73, OpenInterest = 107,
            LifeHigh = 110, DayHigh, DayLow, SwingHigh, SwingLow, BidLotSize, TradePercentRange, Margin_Status_FID,
            Margin_Name_FID, ApplicableMargin, CBuyQty, CBuyVal, CSellQty, CSellVal, RBuyQty, RBuyVal, RSellQty, RSellVal
        }
    }
}
