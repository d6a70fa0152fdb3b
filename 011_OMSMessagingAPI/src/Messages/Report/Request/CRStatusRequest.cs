namespace OMSMessagingAPI.Messages.Report.Request
{
    /// <summary>
    /// Credit request status report: the client type status fields, routed to method 10 (GET_CR_STATUS).
    /// </summary>
    public class CRStatusRequest : CLTypeStatusRequest
    {
        public CRStatusRequest()
        {
            setMethodName(10);
        }
    }
}
