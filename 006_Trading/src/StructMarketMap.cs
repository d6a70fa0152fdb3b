using C1.Win.C1FlexGrid.Classic;
using FEAPI;

namespace Trading
{
    /// <summary>One market map tile (MultiMarketMap, keyed by RIC): its instrument, record, updater and grid.</summary>
    public struct StructMarketMap
    {
        public SelectedSymbol Symbol;
        public CiRecord CRec;
        public RecordUpdater RecUpdate;
        public C1FlexGridClassic cflg;
    }
}
