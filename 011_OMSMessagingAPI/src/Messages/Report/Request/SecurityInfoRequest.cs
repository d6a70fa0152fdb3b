/*
 * Builds a report request for one venue code and venue scrip code, with a header stamped at
 * construction with the current local time and REPORT_REQUEST.
 */
using System;

namespace OMSMessagingAPI.Messages.Report.Request
{
    public class SecurityInfoRequest : ReportRequest
    {
        protected String venueCode;
        protected String venueScripCode;

        /// <summary>
        /// Fixes the routing fields to bean ReportBean, method 6 and response type 2; venueCode and
        /// venueScripCode stay null until their setters are called.
        /// </summary>
        public SecurityInfoRequest()
        {
            OMSDTOHeader header = new OMSDTOHeader();
            header.setCreationTime(DateTime.Now);
            header.setMessageType(MessageTypes.getMessageType(MessageType.REPORT_REQUEST));
            setDTOHeader(header);
            setBeanName("ReportBean");
            setMethodName(6);
            setRptResponseMsgType(2);
        }
        /// <summary>
        ///venueCode
           /// </summary>
        public void setVenueCode(String venueCode)
        {
            this.venueCode = venueCode;
        }

        /// <summary>
        /// venueCode
        ///</summary>
        public String getVenueCode()
        {
            return venueCode;
        }

        /// <summary>
        ///venueScripCode
        /// </summary>

        public void setVenueScripCode(String venueScripCode)
        {
            this.venueScripCode = venueScripCode;
        }

        /// <summary>
        /// venueScripCode
        ///</summary>
        public String getVenueScripCode()
        {
            return venueScripCode;
        }
    }
}
