using System;

namespace OMSMessagingAPI.Messages.Report.Request
{
    /// <summary>
    /// Corporate terminal orders report, routed to ReportBean method 12 (GET_CORP_TERMINAL_ORDERS), response type 2.
    /// </summary>
    public class CorpTerminalOrderRequest : ReportRequest
    {
        public CorpTerminalOrderRequest()
        {
            OMSDTOHeader hdr = new OMSDTOHeader();
            hdr.setCreationTime(DateTime.Now);
            hdr.setMessageType(MessageTypes.getMessageType(MessageType.REPORT_REQUEST));
            setDTOHeader(hdr);
            setBeanName("ReportBean");
            setMethodName(12);
            setRptResponseMsgType(2);
        }
    }
}
