/*
 * Codes are explicit and not in numeric order: NORMAL is 0, and values jump from 2 to 21 and from
 * 26 to 35.
 */
namespace OMSMessagingAPI.Messages.FieldType
{
    public enum OrderSubTypeValue
    {
        ACTIVATE = 1,
        SUSPEND = 2,
        SPREAD=21,
        LEG = 22,
        NORMAL = 0,
        ONETOUCH = 23,
        DMA = 24,
        BATCH = 25,
        FILE = 26,
        SPREAD_NEW_ORDER = 35,
        SPREAD_MODIFY_ORDER = 36,
        SMARTPLUS_ORDER = 37,
    }
}
