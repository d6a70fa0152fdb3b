using C1.Win.C1FlexGrid.Classic;

namespace Trading
{
    /// <summary>One tile of the market map: the contract, its record and updater, and the grid that shows it.</summary>
    public struct StructMarketMap
    {
        public CiRecord CRec;
        public RecordUpdater RecUpdate;
        public SelectedSymbol Symbol;
        public C1FlexGridClassic cflg;
    }
}
