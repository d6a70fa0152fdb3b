/*
 * States are numbered implicitly from 0 to 3 in declaration order.
 */
namespace OMSMessagingAPI.Messages.FieldType
{
    public enum FixOrderStatesValues
    {
        FIX_ACCEPT_ORDER = 0,
        FIX_REJECT_ORDER,
        FIX_FREEZE_ORDER,
        FIX_CONFIRM_ORDER,
    }
}
