namespace Trading
{
    /// <summary>The market data field ids (config\FIELDS.DEF) the symbol details window shows, named by its cells.</summary>
    public static class FidGetter
    {
        public const int D = 7;         // Best Buy Price
        public const int BQ = 6;        // Best Buy Qty
        public const int NP = 13;       // Day High
        public const int Left1c = 15;   // Open Price
        public const int TQ = 23;       // Total Buy Qty
        public const int Left4 = 10;    // Last Trd Price
        public const int Left5 = 19;    // Total Trade Value
        public const int C = 9;         // Best Sell Price
        public const int OQ = 8;        // Best Sell Qty
        public const int LO = 14;       // Day Low
        public const int OP = 21;       // Close Price
        public const int TM = 24;       // Total Sell Qty
        public const int LQ = 20;       // Last Trd Qty
        public const int TV = 17;       // Total Trade Qty (Volume)
        public const int AP = 18;       // Average Price
        public const int LT = 22;       // Last Traded Time
    }
}
