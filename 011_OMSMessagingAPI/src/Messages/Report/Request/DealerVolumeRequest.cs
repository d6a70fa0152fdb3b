using OMSMessagingAPI.Exceptions;
using System;

namespace OMSMessagingAPI.Messages.Report.Request
{
    public class DealerVolumeRequest : ReportRequest
    {
        private string userCode;

        /// <summary>
        ///  Construct DealerVolumeRequest.
        ///  Default values for MethodName = 8, ResponseMsgType = 2.
        /// </summary>
        public DealerVolumeRequest()
        {
            // A new header per object, stamped with local time at construction.
            OMSDTOHeader hdr = new OMSDTOHeader();
            hdr.setCreationTime(DateTime.Now);
            hdr.setMessageType(MessageTypes.getMessageType(MessageType.REPORT_REQUEST));
            setDTOHeader(hdr);
            setBeanName("ReportBean");
            // Method 8 is fixed here; callers set only the user code.
            setMethodName(8);
            setRptResponseMsgType(2);
        }

        /// <summary>
        /// This method return dealer user name.
        /// </summary>
        /// <returns> dealer codes</returns>
        public String getUserCode()
        {
            return userCode;
        }

        /// <summary>
        /// This method saves dealer user name.
        /// </summary>
        /// <param name="userCode"> user name of the dealer</param>
        public void setUserCode(String userCode)
        {
            this.userCode = userCode;
        }

        /// <summary>
        /// This method validates the required user code of the request.
        /// </summary>
        public void validate()
        {
            // Only null is rejected. An empty or blank code passes this check.
            if (getUserCode() == null)
            {
                // Raised as a front-end error, so the request is refused before anything is sent.
                throw new FrontEndException(OMSFrontEndErrorCode.getErrorCode(OMSFrontEndErrorCodes.USER_CODE_NOT_FOUND), ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_EXCEPTION));
            }
        }
    }
}
