/*
 * Carries a client rectification request, which names an order and transaction and a new user code
 * for it. The constructor stamps the header with the current time and the client rectification
 * message type; validate then checks four things in order, header login ID, header message type,
 * entering user code and transaction ID, throwing a FrontEndException at the first failure.
 */
using System;
namespace OMSMessagingAPI.Messages.Order.Request{
	public class ClientRectificationRequestDTO:OMSDTO{
		private long transID;
		private string orderID;
		private string orderingUserCode;
		private string enteringUserCode;
		/// <summary>
		/// The replacement user code; validate does not require it, so it may be null.
		/// </summary>
		private string newUserCode;
		private string venueCode;
		private string codeCorrectionDealer;
		/// <summary>
		/// Leg number of the order being rectified; zero when never set and not checked by
		/// validate.
		/// </summary>
		private int legNo;

		public ClientRectificationRequestDTO(){
			OMSDTOHeader omsDTOHeader = new OMSDTOHeader();
			omsDTOHeader.setCreationTime(System.DateTime.Now);
			omsDTOHeader.setMessageType(MessageTypes.getMessageType(MessageType.CLIENT_RECTIFICATION_REQUEST));
			this.setDTOHeader(omsDTOHeader); 
		}

		public string getEnteringUserCode(){
			return enteringUserCode;
		}
		public void setEnteringUserCode(string enteringUserCode){
			this.enteringUserCode = enteringUserCode;
		}

		public string getOrderingUserCode(){
			return orderingUserCode;
		}
		public void setOrderingUserCode(string orderingUserCode){
			this.orderingUserCode = orderingUserCode;
		}

		public long getTransID(){
			return transID;
		}
		public void setTransID(long transID){
			this.transID = transID;
		}

		public string getOrderID(){
			return orderID;
		}
		public void setOrderID(string orderID){
			this.orderID = orderID;
		}

		public string getNewUserCode(){
			return newUserCode;
		}
		public void setNewUserCode(string newUserCode){
			this.newUserCode = newUserCode;
		}

		public string getVenueCode(){
			return venueCode;
		}
		public void setVenueCode(string venueCode){
			this.venueCode = venueCode;
		}

		public string getCodeCorrectionDealer(){
			return codeCorrectionDealer;
		}
		public void setCodeCorrectionDealer(string codeCorrectionDealer){
			this.codeCorrectionDealer = codeCorrectionDealer;
		}

		public int getLegNo(){
			return legNo;
		}
		public void setLegNo(int legNo){
			this.legNo = legNo;
		}
		
		public void validate()
		{
			DateTime creationTime = this.getDTOHeader().getCreationTime();
				
			bool isPresent;
			// This class never sets the login ID, so it must arrive on the header from the caller;
			// a null login ID fails first, before any other check.
			isPresent=this.getDTOHeader().getLoginID() != null;
			if(!isPresent){
				throw new OMSMessagingAPI.Exceptions.FrontEndException(
					OMSMessagingAPI.Exceptions.OMSFrontEndErrorCode.getErrorCode(OMSMessagingAPI.Exceptions.OMSFrontEndErrorCodes.LOGIN_ID_SHOULD_NOT_BE_NULL),
					ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_EXCEPTION),"Login ID Should not be Null");
			}
				
			// The two header checks use the front-end exception category, while the two field
			// checks below use the front-end validation category.
			isPresent=this.getDTOHeader().getMessageType() != 0;
			if(!isPresent){
				throw new OMSMessagingAPI.Exceptions.FrontEndException(
					OMSMessagingAPI.Exceptions.OMSFrontEndErrorCode.getErrorCode(OMSMessagingAPI.Exceptions.OMSFrontEndErrorCodes.MESSAGE_TYPE_SHOULD_NOT_BE_NULL),
					ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_EXCEPTION),"Message ID Should not be Null");
			}
			
			// Only a null entering user code fails; empty strings pass.
			isPresent=getEnteringUserCode() != null;
			if(!isPresent)
			{
				throw new OMSMessagingAPI.Exceptions.FrontEndException(
					OMSMessagingAPI.Exceptions.OMSFrontEndErrorCode.getErrorCode(OMSMessagingAPI.Exceptions.OMSFrontEndErrorCodes.ENTERING_USER_CODE_SHOULD_NOT_BE_NULL),
					ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_VALIDATION_EXCEPTION),"Entering UserCode Should not be Null");
			}			
			
			// An unset transID stays 0 and is reported as not found.
			isPresent = getTransID() != 0;
			if (!isPresent)
			{
				throw new OMSMessagingAPI.Exceptions.FrontEndException(
					OMSMessagingAPI.Exceptions.OMSFrontEndErrorCode.getErrorCode(OMSMessagingAPI.Exceptions.OMSFrontEndErrorCodes.TRANS_ID_NOT_FOUND),
					ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_VALIDATION_EXCEPTION),"Transaction ID Should not be Null");
			}		
			
		}
	}
}
