/*
 * Carries a credit request message: user codes, request text, remarks, location, region, approval
 * authority, status and a numeric request ID, each with a plain getter and setter. The constructor
 * builds a header with the local creation time and the CREDIT_REQUEST message type. The class
 * declares no validation of its own, so no field here is checked before use.
 */
using System;

namespace OMSMessagingAPI.Messages.Risk.Request
{
    public class CRRequestDTO : OMSDTO
    {
        private String orderingUserCode;
        private String enteringUserCode;
        private String cRRequest;
        private String remarks;
        private String location;
        private String region;
        private String approvalAuthority;
        /// <summary>
        /// cRStatus is free text; no set of allowed statuses is enforced here.
        /// </summary>
        private String cRStatus;
        /// <summary>
        /// requestID is 0 until set, and 0 is not rejected here.
        /// </summary>
        private long requestID;

        public CRRequestDTO()
        {
        // Creation time comes from DateTime.Now at construction, so it records when the object was
        // built, not when the request is sent.
        OMSDTOHeader header = new OMSDTOHeader();
        header.setCreationTime(DateTime.Now);
        header.setMessageType(MessageTypes.getMessageType(MessageType.CREDIT_REQUEST));
        setDTOHeader(header);
        }

        public String getOrderingUserCode() {
            return orderingUserCode;
        }

        public void setOrderingUserCode(String orderingUserCode) {
            this.orderingUserCode = orderingUserCode;
        }

        public String getEnteringUserCode() {
            return enteringUserCode;
        }

        public void setEnteringUserCode(String enteringUserCode) {
            this.enteringUserCode = enteringUserCode;
        }

        public String getCRRequest() {
            return cRRequest;
        }

        public void setCRRequest(String cRRequest) {
            this.cRRequest = cRRequest;
        }

        public String getRemarks() {
            return remarks;
        }

        public void setRemarks(String remarks) {
            this.remarks = remarks;
        }

        public String getLocation() {
            return location;
        }

        public void setLocation(String location) {
            this.location = location;
        }

        public String getRegion() {
            return region;
        }

        public void setRegion(String region) {
            this.region = region;
        }

	    public long getRequestID()
	    {
		   return requestID;
	    }

	    public void setRequestID(long requestID)
	    {
		    this.requestID = requestID;
	    }

	    public String getCRStatus()
	    {
		    return cRStatus;
	    }

	    public void setCRStatus(String cRStatus)
	    {
		    this.cRStatus = cRStatus;
	    }

	    public String getApprovalAuthority()
	    {
		    return approvalAuthority;
	    }

	    public void setApprovalAuthority(String approvalAuthority)
	    {
		    this.approvalAuthority = approvalAuthority;
	    }
    }
}
