/*
 * States run from 1 to 23 without gaps, and the default 0 names none. Every value is explicit, so
 * reordering the members leaves the codes unchanged.
 */
namespace OMSMessagingAPI.Messages.FieldType
{
    public enum OrderStatusValues
    {
        PEND = 1,
        SE = 2,
        CONF = 3,
        EXE = 4,
        PEXE = 5,
        PEXECAN = 6,
        CAN = 7,
        REJ = 8,
        CLBV = 9,
        PECLBV = 10,
        SOTR = 11,
        OPEN = 12,
        COMPLTE = 13,
        INCOMPLTE = 14,
        SAVED = 15,
        QUEUED = 16,
        SEND = 17,
        OMS_REJECT = 18,
        ORDER_REPLY_TIME_OUT = 19,
        DELETED = 20,
        TRIGGERED = 21,
        CLBOMS = 22,
        INPROC = 23

    }
}
