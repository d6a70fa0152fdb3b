/*
 * Builds the request message for resetting a password. The constructor stamps a new header with
 * the current local time and the reset-password message type. Setters fill in the user ID, client
 * IP, date of birth and secret answer. validate() then checks the header's login ID, the header's
 * message type and the secret answer, and throws a FrontEndException at the first one that fails.
 */
using System;
using OMSMessagingAPI.Exceptions;

namespace OMSMessagingAPI.Messages.AS.Request
{
	public class ResetPasswordRequestDTO:OMSDTO
	{
		private String userID;
		private String clientIP;
		private DateTime dob;
		private String secretQustionAnswer;

		/// <summary>
		/// The header is created here, so validate() can read it right away. That holds only while
		/// nothing swaps it out through setDTOHeader.
		/// </summary>
		public ResetPasswordRequestDTO()
		{
			OMSDTOHeader dtoHeader = new OMSDTOHeader();
			dtoHeader.setCreationTime(System.DateTime.Now);
			dtoHeader.setMessageType(MessageTypes.getMessageType(MessageType.RESET_PASSWORD_REQUEST));
			this.setDTOHeader(dtoHeader);
		}
		
		public String getUserID(){
			return this.userID;
		}
		
		public void setUserID(String userID){
			this.userID = userID;
		}
		
		public String getClientIP(){
			return this.clientIP;
		}
		
		public void setClientIP(String clientIP){
			this.clientIP = clientIP;
		}
		
		public DateTime getDOB(){
			return this.dob;
		}
		
		public void setDOB(DateTime dob){
			this.dob = dob;
		}
		
		public String getSecretQustionAnswer(){
			return this.secretQustionAnswer;
		}
		
		public void setSecretQustionAnswer(String secretQustionAnswer){
			this.secretQustionAnswer = secretQustionAnswer;
		}

		/// <summary>
		/// The checks run in a fixed order and stop at the first failure. userID, clientIP and dob
		/// are not checked at all.
		/// </summary>
		public void validate(){
			DateTime creationTime = this.getDTOHeader().getCreationTime();
			Boolean killException = true;
			killException = this.getDTOHeader().getLoginID() != null;
			if(!killException){
				throw new FrontEndException(OMSFrontEndErrorCode.getErrorCode(OMSFrontEndErrorCodes.LOGIN_ID_SHOULD_NOT_BE_NULL), 
					ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_EXCEPTION), "Login ID Should not be Null");
			}
			
			// A message type of 0 counts as unset.
			killException = this.getDTOHeader().getMessageType() != 0;
			if(!killException){
				throw new FrontEndException(OMSFrontEndErrorCode.getErrorCode(OMSFrontEndErrorCodes.MESSAGE_TYPE_SHOULD_NOT_BE_NULL), 
					ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_EXCEPTION), "Message ID Should not be Null");
			}
			
			// Only null fails this check, so an empty answer string passes.
			killException = this.getSecretQustionAnswer() != null;
			if(!killException){
				throw new FrontEndException(OMSFrontEndErrorCode.getErrorCode(OMSFrontEndErrorCodes.EMAILID_NOT_FOUND), 
					ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_EXCEPTION), "EMAIL ID Should not be Null");
			}
		}
	}
}
