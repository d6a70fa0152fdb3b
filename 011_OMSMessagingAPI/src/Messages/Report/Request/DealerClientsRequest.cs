/*
 * Builds a report request keyed by one user code: the constructor sets a report request header and
 * the report settings ReportBean, method code 7 and response type 2, and validate rejects a null
 * user code.
 */
using System;
using OMSMessagingAPI;
using OMSMessagingAPI.Messages;

namespace OMSMessagingAPI.Messages.Report.Request
{
	public class DealerClientsRequest:ReportRequest
	{
		private string userCode;

		public DealerClientsRequest(){
			OMSDTOHeader omsDTOHeader = new OMSDTOHeader();
			omsDTOHeader.setCreationTime(System.DateTime.Now);
			omsDTOHeader.setMessageType(MessageTypes.getMessageType (MessageType.REPORT_REQUEST));
			this.setDTOHeader(omsDTOHeader);
      
			setBeanName("ReportBean");
			setMethodName(7);
			setRptResponseMsgType(2);
    
		}
    
		public string getUserCode(){
			return userCode;
		}
		public void setUserCode(string userCode){
			this.userCode=userCode;
		}

		public void validate(){
			// Empty strings pass; only null raises USER_CODE_NOT_FOUND.
			if (getUserCode() == null) {
				throw new OMSMessagingAPI.Exceptions.FrontEndException(OMSMessagingAPI.Exceptions.OMSFrontEndErrorCode.getErrorCode(OMSMessagingAPI.Exceptions.OMSFrontEndErrorCodes.USER_CODE_NOT_FOUND),
					ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_EXCEPTION));
			}
		}
	}
}
