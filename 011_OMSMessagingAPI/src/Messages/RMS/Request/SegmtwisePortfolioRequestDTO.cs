/*
 * Builds a report request for a segment-wise portfolio query. The constructor stamps a header and
 * fixed routing values, and the remaining members only hold the user codes, segment and client
 * filters that a caller fills in before sending. Paging, dates and the other report settings come
 * from the ReportRequest base class.
 */
using System;

namespace OMSMessagingAPI.Messages.RMS.Request
{
    public class SegmtwisePortfolioRequestDTO : OMSMessagingAPI.Messages.Report.Request.ReportRequest
    {
        /// <summary>
        /// All filter fields start null, and segment starts at 0, until they are set; nothing here
        /// checks them.
        /// </summary>
        private string orderingUserCode;
        private string enteringUserCode;
        private int segment;
        private string ClientType;
        private string Region;
        private string Location;
        private string BoClientType;

        public SegmtwisePortfolioRequestDTO()
            : base()
        {
            OMSDTOHeader omsHeader = new OMSDTOHeader();
            // DateTime.Now is local time taken at construction, so a request built early and sent
            // later carries the earlier time.
            omsHeader.setCreationTime(DateTime.Now);
            omsHeader.setMessageType(MessageTypes.getMessageType(MessageType.RMS_SEGMT_PORTFOLIO_REQUEST));
            this.setBeanName("ReportBean");
            this.setMethodName(42);
            this.setRptResponseMsgType(2);
            this.setDTOHeader(omsHeader);

        }

        public string getBoClientType()
        {
            return this.BoClientType;
        }

        public void setBoClientType(string BClientType)
        {
            this.BoClientType = BClientType;
        }

        public string getClientType()
        {
            return this.ClientType;
        }

        public void setClientType(string ClientType)
        {
            this.ClientType = ClientType;
        }


        public string getOrderingUserCode()
        {
            return orderingUserCode;
        }

        public void setOrderingUserCode(string orderingUserCode)
        {
            this.orderingUserCode = orderingUserCode;
        }

        public string getEnteringUserCode()
        {
            return enteringUserCode;
        }

        public void setEnteringUserCode(string enteringUserCode)
        {
            this.enteringUserCode = enteringUserCode;
        }

        public string getRegion()
        {
            return this.Region;
        }

        public void setRegion(string Region)
        {
            this.Region = Region;
        }

        public string getLocation()
        {
            return this.Location;
        }

        public void setLocation(string Location)
        {
            this.Location = Location;
        }


        public int getSegment()
        {
            return segment;
        }

        public void setSegment(int segment)
        {
            this.segment = segment;
        }
    }
}
