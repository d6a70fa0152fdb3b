/*
 * Builds the user acceptance response message: the constructor stamps a header with the current
 * local time and the user acceptance response message type, and validate checks that this type is
 * nonzero before marking the message as initially validated.
 */
using System;
namespace OMSMessagingAPI.Messages.AS.Response{
	public class UserAcceptanceResponseDTO:OMSDTO{
		private string userAcceptance;
		public UserAcceptanceResponseDTO()	{
			OMSDTOHeader omsDTOHeader = new OMSDTOHeader();
			omsDTOHeader.setCreationTime(System.DateTime.Now);
			omsDTOHeader.setMessageType(MessageTypes.getMessageType(MessageType.USER_ACCEPTANCE_RESPONSE));
			this.setDTOHeader(omsDTOHeader);
		}

		public void validate() {
			DateTime creationTime = this.getDTOHeader().getCreationTime();
				
			bool isPresent;
				
			isPresent=this.getDTOHeader().getMessageType() != 0;
			if(!isPresent){
				throw new OMSMessagingAPI.Exceptions.FrontEndException(
					OMSMessagingAPI.Exceptions.OMSFrontEndErrorCode.getErrorCode(OMSMessagingAPI.Exceptions.OMSFrontEndErrorCodes.MESSAGE_TYPE_SHOULD_NOT_BE_NULL),
					ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_EXCEPTION),"Message ID Should not be Null");
			}
			
			// Reached only when the message type check passed, so the flag is set true only for
			// messages whose header type is nonzero.
			this.setInitialValidation(true);
		}

		public string getUserAcceptance()
		{
			return userAcceptance;
		}

		public void setUserAcceptance(string userAcceptance)
		{
			this.userAcceptance = userAcceptance;
		}
	}
}
