/*
 * Categories are numbered 1 to 4, so the default 0 names no member.
 */
namespace OMSMessagingAPI.Messages.FieldType
{
    public enum AppCategoryValue
    {
        ADMIN = 1,
        SURV = 2,
        STREAM = 3,
        NONSTREAM = 4
    }
}
