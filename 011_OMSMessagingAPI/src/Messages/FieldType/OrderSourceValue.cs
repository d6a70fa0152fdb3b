/*
 * Sources use 0 to 5 and then 8; OrderSource.validType rejects 6 and 7.
 */
namespace OMSMessagingAPI.Messages.FieldType
{
    public enum OrderSourceValue
    {
        NORMAL = 0,
        BATCH = 1,
        FILE = 2,
        BASKET = 3,
        OFFLINE = 4,
        RMS = 5,
        VIOLATIONSQUAREOFF = 8
    }
}
