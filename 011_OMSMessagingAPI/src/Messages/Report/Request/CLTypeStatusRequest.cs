/*
 * Builds a report request of the generic REPORT_REQUEST message type and fixes its routing at
 * construction: bean name "ReportBean", method 11 and response message type 2. The caller then
 * sets the five string filters. None of them is checked here, and each stays null until set.
 */
using System;
using OMSMessagingAPI.Messages;
using OMSMessagingAPI.Messages.Report;
using OMSMessagingAPI.Exceptions;

namespace OMSMessagingAPI.Messages.Report.Request
{
    public class CLTypeStatusRequest : ReportRequest
    {
        private String enteringUserCode;
        private String orderingUserCode;
        /// <summary>
        /// Status filter kept as a free-form string; any text, including an empty string, is
        /// stored.
        /// </summary>
        private String cRStatus;
        private String region;
        private String location;

        public CLTypeStatusRequest()
            : base()
        {
            OMSDTOHeader dto = new OMSDTOHeader();
            dto.setCreationTime(DateTime.Now);
            dto.setMessageType(MessageTypes.getMessageType(MessageType.REPORT_REQUEST));
            setDTOHeader(dto);
            // These three values are the same for every instance. This class offers no way to
            // change them, so any other routing needs the inherited setters.
            setBeanName("ReportBean");
            setMethodName(11);
            setRptResponseMsgType(2);
        }

        public String getOrderingUserCode()
        {
            return orderingUserCode;
        }

        public void setOrderingUserCode(String orderingUserCode)
        {
            this.orderingUserCode = orderingUserCode;
        }


        public String getEnteringUserCode()
        {
            return enteringUserCode;
        }

        public void setEnteringUserCode(String enteringUserCode)
        {
            this.enteringUserCode = enteringUserCode;
        }

        public String getCRStatus()
        {
            return cRStatus;
        }

        public void setCRStatus(String cRStatus)
        {
            this.cRStatus = cRStatus;
        }

        public String getRegion()
        {
            return region;
        }

        public void setRegion(String region)
        {
            this.region = region;
        }

        public String getLocation()
        {
            return location;
        }

        public void setLocation(String location)
        {
            this.location = location;
        }
    }
}
