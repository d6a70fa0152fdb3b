/*
 * Order kinds are numbered 0 to 2 implicitly; NORMAL_ORDER, at 0, is the default.
 */
namespace OMSMessagingAPI.Messages.FieldType
{
    public enum OneTouchValue
    {
        NORMAL_ORDER = 0,
        ONETOUCH_ORDER ,
        OTRECIVER_ORDER
    }
}
