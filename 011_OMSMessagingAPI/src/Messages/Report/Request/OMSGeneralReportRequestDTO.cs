using System;

namespace OMSMessagingAPI.Messages.Report.Request
{
    /// <summary>
    ///  This class include user parameters of OMSGeneralReportRequestDTO. And it is based on ReportRequest.
    /// </summary>
    public class OMSGeneralReportRequestDTO : ReportRequest
    {   
        private string generalReportStr;

        /// <summary>
        ///  Construct OMSGeneralReportRequestDTO.
        ///  Default values for MethodName = 53, ResponseMsgType = 2.
        /// </summary>
        public OMSGeneralReportRequestDTO()
        {
            // The header is built before the bean and method are set, so every instance carries
            // its own creation time and message type.
            OMSDTOHeader hdr = new OMSDTOHeader();
            // Uses local time, stamped once at construction and not when the message is sent.
            hdr.setCreationTime(DateTime.Now);
            hdr.setMessageType(MessageTypes.getMessageType(MessageType.GET_GENERAL_REPORT));
            setDTOHeader(hdr);
            setBeanName("ReportBean");
            // Fixed routing values for this report; changing them sends the request to a different
            // report method.
            setMethodName(53);
            setRptResponseMsgType(2);
        }

        public String getGeneralReportStr() {
            return generalReportStr;
        }

        public void setGeneralReportStr(String generalReportStr) {
            this.generalReportStr = generalReportStr;
        }
    }
}
