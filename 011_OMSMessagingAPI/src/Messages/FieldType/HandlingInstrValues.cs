/*
 * Handling instructions 1 to 3; HandlingInstruction.validType accepts only these values.
 */
namespace OMSMessagingAPI.Messages.FieldType
{
    public enum HandlingInstrValues
    {
        DMA_ORDER = 1,
        ONE_TOUCH_ORDER,
        CARE_ORDER
    }
}
