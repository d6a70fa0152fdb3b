namespace Trading
{
    /// <summary>Field ids of the market map tiles, as numbered in config\FIELDS.DEF.</summary>
    public static class FIDs
    {
        public const int BID_SIZE1 = 6, BUY_PRICE = 7, ASK_SIZE1 = 8, SELL_PRICE = 9, LAST_TRADE = 10, PERCENTAGE_CHANGE = 12;
        public const int HIGH_PRICE = 13, LOW_PRICE = 14, TRADE_QTY = 20, VOLUME = 17, CLOSE_PRICE = 21, LAST_RADE_TIME = 22;
        public const int COMPONENT_NAME = 35, VWAP = 63, COMPONENT_RIC = 76, BUY_ORDERS = 103, SELL_ORDERS = 104, OPEN_INT = 107;
    }
}
