/*
 * SPAN is 1 and the rest follow implicitly up to 6, so member order matters.
 */
namespace OMSMessagingAPI.Messages.FieldType
{
    public enum FOMarginReqTypeValue
    {
        SPAN = 1,
        ADDMARGIN,
        SPAN_AND_ADDMARGIN,
        ADD_MARGIN_CALCULATOR,
        SPAN_MARGIN_CALCULATOR,
        SPAN_AND_ADD_MARGIN_CALCULATOR
    }
}
