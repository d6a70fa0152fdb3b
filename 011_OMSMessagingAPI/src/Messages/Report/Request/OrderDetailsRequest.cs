/*
 * Builds a report request for one order's details, identified by a long transaction ID and leg
 * numbers. The constructor presets the report bean name, a method number and the response message
 * type.
 */
using OMSMessagingAPI.Exceptions;
using System;

namespace OMSMessagingAPI.Messages.Report.Request
{
	public class OrderDetailsRequest :ReportRequest
	{

		private long transID;
		private int legNo;
        public OrderDetailsRequest()
        {
            OMSDTOHeader header = new OMSDTOHeader();
            header.setCreationTime(DateTime.Now);
			header.setMessageType(MessageTypes.getMessageType(MessageType.REPORT_REQUEST));
            setDTOHeader(header);

			setBeanName ("ReportBean");
			// The value 2 passed here and on the next line is fixed for every instance.
			setMethodName (2);
			setRptResponseMsgType(2);	
        }

        public long getTransID() {
			return transID;
		}
		
		public void setTransID(long transID) {
			this.transID = transID;
		}
		
		public int getLegNo() {
			return legNo;
		}
		
		public void setLegNo(int legNo) {
			this.legNo = legNo;
		}
				
		
        public void validate()
        {
            // transID defaults to 0, and 0 counts as missing; any nonzero value, negative
            // included, passes.
            if (getTransID() == 0)
            {
				throw new OMSMessagingAPI.Exceptions.FrontEndException(OMSFrontEndErrorCode.getErrorCode(OMSFrontEndErrorCodes.TRANS_ID_SHOULD_NOT_BE_NULL), ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_EXCEPTION));
            }
        }

        /// <summary>
        /// legNO is a separate field from legNo, with its own accessors, so setting one leaves the
        /// other unchanged.
        /// </summary>
        private int legNO;
        private int productType;
        private String subLmUniqueID;
        public int getLegNO() { return legNO; }
        public void setLegNO(int legNO) { this.legNO = legNO; }
        public int getProductType() { return productType; }
        public void setProductType(int productType) { this.productType = productType; }
        public String getSubLmUniqueID() { return subLmUniqueID; }
        public void setSubLmUniqueID(String subLmUniqueID) { this.subLmUniqueID = subLmUniqueID; }
	}
}
