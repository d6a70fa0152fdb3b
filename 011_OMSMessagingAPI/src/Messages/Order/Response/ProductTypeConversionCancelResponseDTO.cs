/*
 * Carries the reply to a product type conversion cancel request: the constructor stamps the header
 * with the current time and the cancel response message type, and validate only checks that this
 * type is nonzero.
 */
using System;
namespace OMSMessagingAPI.Messages.Order.Response{
	public class ProductTypeConversionCancelResponseDTO:OMSDTO
	{
		/// <summary>
		/// Request ID the response refers to; stored as given and not checked by validate.
		/// </summary>
		private long requestID;

		public ProductTypeConversionCancelResponseDTO()
		{
			OMSDTOHeader omsDTOHeader = new OMSDTOHeader();
			omsDTOHeader.setCreationTime(System.DateTime.Now);
			omsDTOHeader.setMessageType(MessageTypes.getMessageType(MessageType.PRODUCTTYPE_CONVERSION_CANCEL_RESPONSE));
			this.setDTOHeader(omsDTOHeader);
		}

		public long getRequestID()
		{
			return requestID;
		}
		public void setRequestID(long requestID)
		{
			this.requestID = requestID;
		}
		public void validate()
		{			
			DateTime creationTime=this.getDTOHeader().getCreationTime();
				
			bool isPresent;
				
			isPresent=this.getDTOHeader().getMessageType() != 0;
			if(!isPresent){
				throw new OMSMessagingAPI.Exceptions.FrontEndException(
					OMSMessagingAPI.Exceptions.OMSFrontEndErrorCode.getErrorCode(OMSMessagingAPI.Exceptions.OMSFrontEndErrorCodes.MESSAGE_TYPE_SHOULD_NOT_BE_NULL),
					ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_EXCEPTION),"Message ID Should not be Null");
			}
		}

	}
}
