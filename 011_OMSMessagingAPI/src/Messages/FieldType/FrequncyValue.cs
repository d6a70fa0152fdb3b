/*
 * Frequencies run from WEEKLY as 1 to ANUALLY as 5, numbered implicitly.
 */
namespace OMSMessagingAPI.Messages.FieldType
{
    public enum FrequncyValue
    {
        WEEKLY = 1,
        MONTHLY ,
        QUARTERLY ,
        SEMI_ANUALLY ,
        ANUALLY ,
    }
}
