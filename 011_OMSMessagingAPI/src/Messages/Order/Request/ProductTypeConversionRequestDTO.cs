/*
 * Carries a request to convert a quantity of a security from one product type to another. The
 * constructor stamps the header with the current time and the conversion request message type.
 * validate then runs nine checks in a fixed order and throws a FrontEndException at the first
 * failure: message type, entering user code, venue code, venue scrip code, ordering user code,
 * quantity, target type, source type, and finally that the two types differ. The buy or sell and
 * channel fields are stored alongside but take no part in validation.
 */
using System;
using OMSMessagingAPI.Messages.FieldType;
namespace OMSMessagingAPI.Messages.Order.Request{
	public class ProductTypeConversionRequestDTO:OMSDTO{
		private string orderingUserCode;
		private string enteringUserCode;
		private string venueCode;
		/// <summary>
		/// securityCode is stored but validate does not check it, unlike venueScripCode, which must
		/// be non-null.
		/// </summary>
		private string securityCode;
		private string venueScripCode;
		/// <summary>
		/// Quantity is a double, so fractional amounts can be stored; validate still requires at
		/// least 1.
		/// </summary>
		private double qty;
		/// <summary>
		/// Integer product type codes, each checked by ProductType.validType during validate.
		/// </summary>
		private int toProductType;
		private int fromProductType;

		public ProductTypeConversionRequestDTO(){
			OMSDTOHeader omsDTOHeader = new OMSDTOHeader();
			omsDTOHeader.setCreationTime(System.DateTime.Now);
			omsDTOHeader.setMessageType(MessageTypes.getMessageType(MessageType.PRODUCTTYPE_CONVERSION_REQUEST));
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

		public int getFromProductType()
		{
			return fromProductType;
		}

		public void setFromProductType(int fromProductType)
		{
			this.fromProductType = fromProductType;
		}

		public string getOrderingUserCode()
		{
			return orderingUserCode;
		}
		public void setOrderingUserCode(string orderingUserCode)
		{
			this.orderingUserCode = orderingUserCode;
		}

		public double getQty()
		{
			return qty;
		}
		public void setQty(double qty)
		{
			this.qty = qty;
		}

		public string getSecurityCode()
		{
			return securityCode;
		}
		public void setSecurityCode(string securityCode)
		{
			this.securityCode = securityCode;
		}

		public int getToProductType()
		{
			return toProductType;
		}

		public void setToProductType(int toProductType)
		{
			this.toProductType = toProductType;
		}
	
		public string getVenueCode()
		{
			return venueCode;
		}
		public void setVenueCode(string venueCode)
		{
			this.venueCode = venueCode;
		}

		public string getVenueScripCode()
		{
			return venueScripCode;
		}
		public void setVenueScripCode(string venueScripCode)
		{
			this.venueScripCode = venueScripCode;
		}
		
		public void validate()
		{
			DateTime creationTime = this.getDTOHeader().getCreationTime();
				
			bool isPresent;
				
			// Only this header check uses the front-end exception category; all later checks use
			// the front-end validation category.
			isPresent=this.getDTOHeader().getMessageType() != 0;
			if(!isPresent){
				throw new OMSMessagingAPI.Exceptions.FrontEndException(
					OMSMessagingAPI.Exceptions.OMSFrontEndErrorCode.getErrorCode(OMSMessagingAPI.Exceptions.OMSFrontEndErrorCodes.MESSAGE_TYPE_SHOULD_NOT_BE_NULL),
					ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_EXCEPTION),"Message ID Should not be Null");
			}
			
			isPresent=getEnteringUserCode() != null;
			if(!isPresent)
			{
				throw new OMSMessagingAPI.Exceptions.FrontEndException(
					OMSMessagingAPI.Exceptions.OMSFrontEndErrorCode.getErrorCode(OMSMessagingAPI.Exceptions.OMSFrontEndErrorCodes.ENTERING_USER_CODE_SHOULD_NOT_BE_NULL),
					ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_VALIDATION_EXCEPTION),"Entering UserCode Should not be Null");
			}
			
			// Null checks only: empty venue, scrip or user code strings pass these checks.
			isPresent=getVenueCode() != null;
			if(!isPresent)
			{
				throw new OMSMessagingAPI.Exceptions.FrontEndException(
					OMSMessagingAPI.Exceptions.OMSFrontEndErrorCode.getErrorCode(OMSMessagingAPI.Exceptions.OMSFrontEndErrorCodes.VENUE_CODE_SHOULD_NOT_BE_NULL),
					ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_VALIDATION_EXCEPTION),"Venuecode Should not be Null");
			}

			isPresent=getVenueScripCode() != null;
			if(!isPresent)
			{
				throw new OMSMessagingAPI.Exceptions.FrontEndException(
					OMSMessagingAPI.Exceptions.OMSFrontEndErrorCode.getErrorCode(OMSMessagingAPI.Exceptions.OMSFrontEndErrorCodes.VENUE_SCRIPECODE_SHOULD_NOT_BE_NULL),
					ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_VALIDATION_EXCEPTION),"Venue Scripcode Should not be Null");
			}
			
			// Checked after the venue fields, so a request missing both the venue code and the
			// ordering user code reports the venue code error.
			isPresent=getOrderingUserCode() != null;
			if(!isPresent)
			{
				throw new OMSMessagingAPI.Exceptions.FrontEndException(
					OMSMessagingAPI.Exceptions.OMSFrontEndErrorCode.getErrorCode(OMSMessagingAPI.Exceptions.OMSFrontEndErrorCodes.ORDERING_USER_CODE_SHOULD_NOT_BE_NULL),
					ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_VALIDATION_EXCEPTION),"Ordering UserCode Should not be Null");
			}
			
			// Any quantity below one is rejected, including negative or fractional values such as
			// -5 or 0.5.
			isPresent=getQty() >= 1;
			if(!isPresent)
			{
				throw new OMSMessagingAPI.Exceptions.FrontEndException(
					OMSMessagingAPI.Exceptions.OMSFrontEndErrorCode.getErrorCode(OMSMessagingAPI.Exceptions.OMSFrontEndErrorCodes.QUANTITY_SHOULD_NOT_BE_LESS_THAN_ONE),
					ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_VALIDATION_EXCEPTION),"Quantity Should not be zero");
			}
		
			// The target type is checked before the source type, so when both are invalid the
			// error reports INVALID_TO_PRODUCT_TYPE.
			isPresent = ProductType.validType(getToProductType());
			if (!isPresent)
			{
				throw new OMSMessagingAPI.Exceptions.FrontEndException(
					OMSMessagingAPI.Exceptions.OMSFrontEndErrorCode.getErrorCode(OMSMessagingAPI.Exceptions.OMSFrontEndErrorCodes.INVALID_TO_PRODUCT_TYPE),
					ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_VALIDATION_EXCEPTION),"Invalid To_ProductType");
			}

			isPresent = ProductType.validType(getFromProductType());
			if (!isPresent)
			{
				throw new OMSMessagingAPI.Exceptions.FrontEndException(
					OMSMessagingAPI.Exceptions.OMSFrontEndErrorCode.getErrorCode(OMSMessagingAPI.Exceptions.OMSFrontEndErrorCodes.INVALID_FROM_PRODUCT_TYPE),
					ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_VALIDATION_EXCEPTION),"Invalid From_ProductType");
			}
			// Runs only after both types passed validType, so it catches a valid but identical
			// pair, such as from and to both set to the same accepted code.
			isPresent = this.getToProductType() != this.getFromProductType();
			if (!isPresent)
			{
				throw new OMSMessagingAPI.Exceptions.FrontEndException(
					OMSMessagingAPI.Exceptions.OMSFrontEndErrorCode.getErrorCode(OMSMessagingAPI.Exceptions.OMSFrontEndErrorCodes.INVALID_PRODUCT_TYPE_CONVERSION),
					ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_VALIDATION_EXCEPTION),"Invalid ProductType Conversion");
			}
		}

        /// <summary>
        /// The buy or sell indicator and channel code are carried as raw integers; validate checks
        /// neither of them.
        /// </summary>
        private int buySell;
        private int channel;
        public int getBuySell() { return buySell; }
        public void setBuySell(int buySell) { this.buySell = buySell; }
        public int getChannel() { return channel; }
        public void setChannel(int channel) { this.channel = channel; }
	}
}
