/*
 * Requests a client rectification summary report. The constructor tags the header with the general
 * report-request message type and sets fixed report values on the ReportRequest base. Callers
 * narrow the report with user codes, venue, order ID, dealer, security and order status. No
 * validate method is defined here, and every setter stores its value as given.
 */
using System;
namespace OMSMessagingAPI.Messages.Report.Request
{
    public class ClientRectificationSummaryRequest : ReportRequest
    {
        public ClientRectificationSummaryRequest()
        {
            // Unlike AssignmentValueRequestDTO, the header is attached before the bean name,
            // method number 19 and response type 2 are set. These three values go to the base on
            // every construction.
            OMSDTOHeader dtoHeader = new OMSDTOHeader();
            dtoHeader.setCreationTime(DateTime.Now);
            dtoHeader.setMessageType(MessageTypes.getMessageType(MessageType.REPORT_REQUEST));
            this.setDTOHeader(dtoHeader);
            this.setBeanName("ReportBean");
            setMethodName(19);
            this.setRptResponseMsgType(2);
        }
        private String enteringUserCode;
        private String orderingUserCode;
        private String venueCode;
        private String orderID;
        private String codeCorrectionDealer;
        private String securityCode;
        /// <summary>
        /// orderStatus reads 0 when unset, so a reader can't tell an unset status from a status
        /// code of 0.
        /// </summary>
        private int orderStatus;

        public String getEnteringUserCode()
        {
            return this.enteringUserCode;
        }

        public void setEnteringUserCode(String enteringUserCode)
        {
            this.enteringUserCode = enteringUserCode;
        }

        public String getOrderingUserCode()
        {
            return this.orderingUserCode;
        }

        public void setOrderingUserCode(String orderingUserCode)
        {
            this.orderingUserCode = orderingUserCode;
        }

        public String getVenueCode()
        {
            return venueCode;
        }

        public void setVenueCode(String venueCode)
        {
            this.venueCode = venueCode;
        }

        public String getOrderID()
        {
            return orderID;
        }

        public void setOrderID(String orderID)
        {
            this.orderID = orderID;
        }

        public String getCodeCorrectionDealer()
        {
            return codeCorrectionDealer;
        }

        public void setCodeCorrectionDealer(String codeCorrectionDealer)
        {
            this.codeCorrectionDealer = codeCorrectionDealer;
        }

        public String getSecurityCode()
        {
            return securityCode;
        }

        public void setSecurityCode(String securityCode)
        {
            this.securityCode = securityCode;
        }

        public int getOrderStatus()
        {
            return orderStatus;
        }

        public void setOrderStatus(int orderStatus)
        {
            this.orderStatus = orderStatus;
        }
    }
}
