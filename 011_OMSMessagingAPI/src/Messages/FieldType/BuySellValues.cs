/*
 * Order sides use 1 to 5 and 7; no member has 0 or 6.
 */
namespace OMSMessagingAPI.Messages.FieldType
{
    public enum BuySellValues
    {
        BUY = 1,
        SELL = 2,
        BUYTOCOVER = 3,
        SHORTSELL = 4,
        CROSS = 5,
        INDEX_INCREASE = 7
    }
}
