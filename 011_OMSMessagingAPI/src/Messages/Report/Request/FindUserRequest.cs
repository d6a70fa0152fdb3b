using System;

namespace OMSMessagingAPI.Messages.Report.Request
{
    public class FindUserRequest : ReportRequest
    {
        /// <summary>
        /// Each search field stays null until its setter is called, and this class checks none of
        /// them.
        /// </summary>
        private string userName;
        private string city;
        private string state;
        private string phoneno;
        private string emailID;
        private string address;

        /// <summary>
        ///  Construct FindUserRequest.
        ///  Default values for MethodName = 13, ResponseMsgType = 2.
        /// </summary>
        public FindUserRequest()
        {
            // Holds user search criteria for a report request: six plain string fields with
            // getters and setters, plus a constructor that fills in the header and the report
            // routing kept by the ReportRequest base.
            OMSDTOHeader hdr = new OMSDTOHeader();
            // The creation time is taken once, from local time, when the object is built.
            hdr.setCreationTime(DateTime.Now);
            // Other report requests use the same REPORT_REQUEST type; the bean name and method
            // number set below are what set this one apart.
            hdr.setMessageType(MessageTypes.getMessageType(MessageType.REPORT_REQUEST));
            setDTOHeader(hdr);
            setBeanName("ReportBean");
            setMethodName(13);
            setRptResponseMsgType(2);
        }

        public String getUserName()
        {
            return userName;
        }

        public void setUserName(String userName)
        {
            this.userName = userName;
        }

        public String getCity()
        {
            return city;
        }

        public void setCity(String city)
        {
            this.city = city;
        }

        public String getState()
        {
            return state;
        }

        public void setState(String state)
        {
            this.state = state;
        }

        public String getPhoneno()
        {
            return phoneno;
        }

        public void setPhoneno(String phoneno)
        {
            this.phoneno = phoneno;
        }

        public String getEmailID()
        {
            return emailID;
        }

        /// <summary>
        /// This setter is named setEmailid, unlike getEmailID, so callers must use this exact
        /// spelling.
        /// </summary>
        public void setEmailid(String emailID)
        {
            this.emailID = emailID;
        }

        public String getAddress()
        {
            return address;
        }

        public void setAddress(String address)
        {
            this.address = address;
        }
    }
}
