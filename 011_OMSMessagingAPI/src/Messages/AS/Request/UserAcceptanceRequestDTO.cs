/*
 * Builds a user acceptance request. The constructor stamps a header with the current local time
 * and the message type for USER_ACCEPTANCE_REQUEST, and the caller fills in the acceptance text
 * and the channel. validate checks the login ID first and then the message type, and throws a
 * FrontEndException when the header login ID is null or the message type is 0.
 */
using System;
using OMSMessagingAPI.Messages;
using OMSMessagingAPI.Exceptions;

namespace OMSMessagingAPI.Messages.AS.Request
{
    public class UserAcceptanceRequestDTO : OMSDTO
    {
        /// <summary>
        /// Stored as given; validate does not read it, so null or empty text passes.
        /// </summary>
        private String userAcceptance;
        private int channel;

        public UserAcceptanceRequestDTO()
            : base()
        {
            OMSDTOHeader dto = new OMSDTOHeader();
            dto.setCreationTime(DateTime.Now);
            dto.setMessageType(MessageTypes.getMessageType(MessageType.USER_ACCEPTANCE_REQUEST));
            setDTOHeader(dto);
        }
        public String getUserAcceptance()
        {
            return userAcceptance;
        }

        public void setUserAcceptance(String userAcceptance)
        {
            this.userAcceptance = userAcceptance;
        }

        public int getChannel()
        {
            return channel;
        }

        public void setChannel(int channel)
        {
            this.channel = channel;
        }

        /// <summary>
        /// Returns normally when both header checks pass; it sets no validation flag on the
        /// message.
        /// </summary>
        public void validate()
        {
            bool valid = (getDTOHeader().getLoginID() != null);
            if (!valid)
            {
                throw new FrontEndException(OMSFrontEndErrorCode.getErrorCode(OMSFrontEndErrorCodes.LOGIN_ID_SHOULD_NOT_BE_NULL), ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_EXCEPTION), "Login ID Should not be Null");
            }
            valid = (getDTOHeader().getMessageType() != 0);
            if (!valid)
            {
                throw new FrontEndException(OMSFrontEndErrorCode.getErrorCode(OMSFrontEndErrorCodes.MESSAGE_TYPE_SHOULD_NOT_BE_NULL), ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_EXCEPTION), "Message Type Should not be Null");
            }

            DateTime creationDate = getDTOHeader().getCreationTime();
            valid = true;
        }
    }
}
