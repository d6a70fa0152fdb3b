/*
 * Authentication request kinds; NORMAL is 0, so it is the default value.
 */
namespace OMSMessagingAPI.Messages.FieldType
{
    public enum AuthReqType
    {
        NORMAL = 0,
        TWOFACTOR = 1,
        PAN = 2,
        DOB = 3,
        EMAIL = 4,
    }
}
