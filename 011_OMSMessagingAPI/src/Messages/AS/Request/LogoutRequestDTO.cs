/*
 * Builds a logout request whose header is stamped at construction with the current local time and
 * the message type looked up for LOGOUT_REQUEST; the request also carries a user code and a
 * channel. validate checks header fields in a fixed order and throws a FrontEndException for the
 * first check that fails. Only when every check passes does it mark the message with
 * setInitialValidation(true).
 */
using System;
using OMSMessagingAPI.Messages;
using OMSMessagingAPI.Exceptions;


namespace OMSMessagingAPI.Messages.AS.Request
{
    public class LogoutRequestDTO : OMSDTO
    {
        /// <summary>
        /// Held for the caller; validate reads only the header, not this field.
        /// </summary>
        private String userCode;

        public LogoutRequestDTO()
            : base()
        {
            OMSDTOHeader dto = new OMSDTOHeader();
            dto.setCreationTime(DateTime.Now);
            dto.setMessageType(MessageTypes.getMessageType(MessageType.LOGOUT_REQUEST));
            setDTOHeader(dto);
        }

        public String getUserCode()
        {
            return userCode;
        }

        public void setUserCode(String userCode)
        {
            this.userCode = userCode;
        }

        private int channel;
        public int getChannel() { return channel; }
        public void setChannel(int channel) { this.channel = channel; }
        /// <summary>
        /// Each failed check throws at once, so the later checks never run and setInitialValidation
        /// is not reached. A message type of 0 counts as missing.
        /// </summary>
        public void validate()
        {
            DateTime creationDate = getDTOHeader().getCreationTime();
            bool valid = true;
            valid = (getDTOHeader().getLoginID() != null);
            if (!valid)
            {
                throw new FrontEndException(OMSFrontEndErrorCode.getErrorCode(OMSFrontEndErrorCodes.LOGIN_ID_SHOULD_NOT_BE_NULL), ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_EXCEPTION), "Login ID Should not be Null");
            }
            valid = (getDTOHeader().getMessageType() != 0);
            if (!valid)
            {
                throw new FrontEndException(OMSFrontEndErrorCode.getErrorCode(OMSFrontEndErrorCodes.MESSAGE_TYPE_SHOULD_NOT_BE_NULL), ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_EXCEPTION), "Message ID Should not be Null");
            }

           // This check tests the header login ID and, on failure, reports the user-code error
           // code.
           valid = (getDTOHeader().getLoginID() != null);
            if (!valid)
            {
                throw new FrontEndException(OMSFrontEndErrorCode.getErrorCode(OMSFrontEndErrorCodes.USER_CODE_SHOULD_NOT_BE_NULL), ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_EXCEPTION), "User ID Should not be Null");
            }
            valid = (getDTOHeader().getSessionKey() != null);
            if (!valid)
            {
                throw new FrontEndException(OMSFrontEndErrorCode.getErrorCode(OMSFrontEndErrorCodes.SESSION_KEY_SHOULD_NOT_BE_NULL), ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_EXCEPTION), "Session Key Should not be Null");
            }

            setInitialValidation(true);
        }
    }
}
