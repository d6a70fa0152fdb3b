/*
 * Client request states run from 0 to 10 without gaps; CRStatus.validType accepts an int only if
 * it equals one of these values.
 */
namespace OMSMessagingAPI.Messages.FieldType
{
    public enum CRStatusValue
    {
        PENDING = 0,
        WAITING_FOR_OMS = 1,
        REJECTED = 2,
        OMS_APPROVED = 3,
        OMS_REJECTED = 4,
        VENUEWISE_REJECTED = 5,
        EOD_CANCELLED = 6,
        REJECTED_BY_APPROVER = 7,
        WAITING_FOR_SURV = 8,
        WAITING_FOR_APPROVER = 9,
        FORCEFULLY_ACCEPTED_BY_SURV = 10
    }
}
