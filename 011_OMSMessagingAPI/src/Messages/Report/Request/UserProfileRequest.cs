/*
 * Builds a user profile report request: the constructor sets the REPORT_REQUEST header, the bean
 * "ReportBean", method 3 and response message type 1, and validate requires a user code.
 */
using System;
using OMSMessagingAPI.Messages;
using OMSMessagingAPI.Messages.Report;
using OMSMessagingAPI.Exceptions;

namespace OMSMessagingAPI.Messages.Report.Request
{
    public class UserProfileRequest : ReportRequest
    {

        private String userCode;
        public UserProfileRequest() : base()
        {
            OMSDTOHeader dto = new OMSDTOHeader();
            dto.setCreationTime(DateTime.Now);
            dto.setMessageType(MessageTypes.getMessageType(MessageType.REPORT_REQUEST));
            setDTOHeader(dto);
            setBeanName("ReportBean");
            setMethodName(3);
            setRptResponseMsgType(1);
        }

        public String getUserCode()
        {
            return userCode;
        }

        public void setUserCode(String userCode)
        {
            this.userCode = userCode;
        }

        /// <summary>
        /// Rejects only null; an empty string passes. The exception carries the USER_CODE error
        /// code and category but is built without message text.
        /// </summary>
        public void validate()
        {
            if (getUserCode() == null)
            {
                throw new FrontEndException(OMSFrontEndErrorCode.getErrorCode(OMSFrontEndErrorCodes.USER_CODE_SHOULD_NOT_BE_NULL), ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_EXCEPTION));
            }
        }
    }
}
