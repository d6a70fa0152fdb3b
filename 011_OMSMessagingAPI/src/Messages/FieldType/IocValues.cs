/*
 * Integer yes/no flag: Yes is 1, and No is 0, the default.
 */
namespace OMSMessagingAPI.Messages.FieldType
{
    public enum IocValues
    {
        Yes = 1,
        No = 0
    }
}
