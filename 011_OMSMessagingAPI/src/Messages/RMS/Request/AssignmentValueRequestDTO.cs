/*
 * Requests an assignment value report under the RMS assignment-value message type. The constructor
 * sets the header and fixed report values on the ReportRequest base. Callers then set the user
 * codes, and validate rejects the request when the entering user code is null.
 */
using System;
using OMSMessagingAPI.Messages.Order;
using OMSMessagingAPI.Messages.Report.Request;
using OMSMessagingAPI.Exceptions;

namespace OMSMessagingAPI.Messages.RMS.Request
{
    public class AssignmentValueRequestDTO : ReportRequest
    {
        public AssignmentValueRequestDTO()
        {
            OMSDTOHeader dtoHeader = new OMSDTOHeader();
            dtoHeader.setCreationTime(DateTime.Now);
            dtoHeader.setMessageType(MessageTypes.getMessageType(MessageType.RMS_ASSIGNMENTVALUE_REQUEST));

            // These fixed values go to the ReportRequest base on every construction. The bean name
            // is the same one ClientRectificationSummaryRequest uses, with a different method
            // number.
            setBeanName("ReportBean");
            setMethodName(48);
            setRptResponseMsgType(2);
            this.setDTOHeader(dtoHeader);
        }

        private String enteringUserCode;
        private String orderingUserCode;

        public String getEnteringUserCode()
        {
            return enteringUserCode;
        }

        public void setEnteringUserCode(String enteringUserCode)
        {
            this.enteringUserCode = enteringUserCode;
        }

        public String getOrderingUserCode()
        {
            return orderingUserCode;
        }

        public void setOrderingUserCode(String orderingUserCode)
        {
            this.orderingUserCode = orderingUserCode;
        }

        /// <summary>
        /// Only enteringUserCode is checked, and only against null. An empty string passes, and
        /// orderingUserCode may stay null. The exception carries no message text, unlike the checks
        /// in MarginCalculateRequestDTO.
        /// </summary>
        public void validate()
        {
            if (null == this.enteringUserCode)
            {
                throw new FrontEndException(OMSFrontEndErrorCode.getErrorCode(OMSFrontEndErrorCodes.USER_CODE_SHOULD_NOT_BE_NULL), 
                    ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_EXCEPTION));
            }
        }
    }
}
