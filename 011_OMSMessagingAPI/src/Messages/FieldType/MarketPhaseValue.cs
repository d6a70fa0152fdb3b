/*
 * Ten phases, numbered implicitly from DAY as 1 up to EOS as 10.
 */
namespace OMSMessagingAPI.Messages.FieldType
{
    public enum MarketPhaseValue
    {
        DAY = 1,
        EOD,
        OPEN,
        GTC,
        FOK,
        GTD,
        GTW,
        GTM,
        FAK,
        EOS
    }
}
