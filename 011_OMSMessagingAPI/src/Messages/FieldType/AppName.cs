/*
 * Two names, numbered 1 and 2, so the default 0 names neither.
 */
namespace OMSMessagingAPI.Messages.FieldType
{
    public enum AppName
    {
        APP = 1,
        WEB = 2
    }
}
