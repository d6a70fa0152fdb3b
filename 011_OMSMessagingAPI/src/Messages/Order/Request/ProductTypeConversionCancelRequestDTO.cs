/*
 * Carries a request to cancel an earlier product type conversion, identified by its request ID.
 * The constructor stamps the header with the current time and the conversion cancel message type,
 * and validate checks, in order, a nonzero message type, a non-null entering user code and a
 * nonzero request ID, throwing a FrontEndException on the first failure.
 */
using System;
namespace OMSMessagingAPI.Messages.Order.Request{
	public class ProductTypeConversionCancelRequestDTO:OMSDTO
	{
		/// <summary>
		/// ID of the conversion request to cancel; 0 is the default and validate treats it as
		/// missing.
		/// </summary>
		private long requestID;
		private string orderingUserCode;
		private string enteringUserCode;
		private string venueCode;

		public ProductTypeConversionCancelRequestDTO()
		{
			OMSDTOHeader omsDTOHeader = new OMSDTOHeader();
			omsDTOHeader.setCreationTime(System.DateTime.Now);
			omsDTOHeader.setMessageType(MessageTypes.getMessageType(MessageType.PRODUCTTYPE_CONVERSION_CANCEL_REQUEST));
			this.setDTOHeader(omsDTOHeader);
		}

		public string getEnteringUserCode()
		{
			return enteringUserCode;
		}
		public void setEnteringUserCode(string enteringUserCode)
		{
			this.enteringUserCode = enteringUserCode;
		}

		public string getOrderingUserCode()
		{
			return orderingUserCode;
		}
		public void setOrderingUserCode(string orderingUserCode)
		{
			this.orderingUserCode = orderingUserCode;
		}

		public long getRequestID()
		{
			return requestID;
		}
		public void setRequestID(long requestID)
		{
			this.requestID = requestID;
		}

		public string getVenueCode()
		{
			return venueCode;
		}
		public void setVenueCode(string venueCode)
		{
			this.venueCode = venueCode;
		}

		public void validate()
		{
			DateTime creationTime = this.getDTOHeader().getCreationTime();
				
			bool isPresent;
				
			// The header problem uses the front-end exception category; the later field checks use
			// the front-end validation category.
			isPresent=this.getDTOHeader().getMessageType() != 0;
			if(!isPresent){
				throw new OMSMessagingAPI.Exceptions.FrontEndException(
					OMSMessagingAPI.Exceptions.OMSFrontEndErrorCode.getErrorCode(OMSMessagingAPI.Exceptions.OMSFrontEndErrorCodes.MESSAGE_TYPE_SHOULD_NOT_BE_NULL),
					ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_EXCEPTION),"Message ID Should not be Null");
			}
			
			// A request with a null entering user code and a zero request ID reports only the user
			// code error, since this check comes first.
			isPresent=getEnteringUserCode() != null;
			if(!isPresent)
			{
				throw new OMSMessagingAPI.Exceptions.FrontEndException(
					OMSMessagingAPI.Exceptions.OMSFrontEndErrorCode.getErrorCode(OMSMessagingAPI.Exceptions.OMSFrontEndErrorCodes.ENTERING_USER_CODE_SHOULD_NOT_BE_NULL),
					ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_VALIDATION_EXCEPTION),"Entering UserCode Should not be Null");
			}			
			
			isPresent = getRequestID() != 0;
			if (!isPresent)
			{
				throw new OMSMessagingAPI.Exceptions.FrontEndException(
					OMSMessagingAPI.Exceptions.OMSFrontEndErrorCode.getErrorCode(OMSMessagingAPI.Exceptions.OMSFrontEndErrorCodes.REQUEST_ID_NOT_FOUND),
					ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_VALIDATION_EXCEPTION),"Request ID Should not be Null");
			}			
		}
	}
}
