/*
 * Field codes run implicitly from TransID as 0 to EnteringUserCode as 14, so the order of the
 * members fixes each value.
 */
namespace OMSMessagingAPI.Messages.FieldType
{
    public enum OneTouchFieldsValues
    {
        TransID = 0,
        OtReplyType,
        VenueSystem,
        OrdReqSerialNo,
        MsgType,
        ErrorCode,
        ErrorData,
        FromCD,
        LmUniqueID,
        OrderReplyTime,
        LastVenueModTime,
        ExecVenueID,
        MsgSerialNo,
        UserCode,
        EnteringUserCode
    }
}
