/*
 * Builds a report request for an order book on top of ReportRequest. The constructor stamps the
 * header with the current time and the report message type. It also fixes the bean name, method
 * number and response message type sent with the request. Setters then hold the optional filters.
 * validate() requires only that at least one of the entering and ordering user codes is set.
 */
using System;
using OMSMessagingAPI.Exceptions;

namespace OMSMessagingAPI.Messages.Report.Request
{
    public class OrderBookRequest : ReportRequest
	{
		private System.String enteringUserCode;
		private System.String orderingUserCode;
		private System.String venueCode;
		private System.String securityCode;
		/// <summary>
		/// orderStatus, productType, channel and buySell are ints that default to 0 when unset.
		/// validate() checks none of them.
		/// </summary>
		private int orderStatus;
		private int productType;
		private int channel;
		private int buySell;
		private System.String venueScripCode;

		//Currency And  Bonds
		System.Nullable<System.DateTime> expirationDate;
		private System.String callPut;
		private System.String style;
		private System.String instrumentType;
		
		/// <summary>
		/// A double that defaults to 0.0, so an unset value cannot be told apart from a zero
		/// strike.
		/// </summary>
		private double strikePrice;
		private System.String tifCD;
		private System.String otrDealer;
		public OrderBookRequest()                                                 
		{                                                                        
			OMSDTOHeader oDTOHeader = new OMSDTOHeader();                                                            
			oDTOHeader.setCreationTime(System.DateTime.Now);     
			oDTOHeader.setMessageType(MessageTypes.getMessageType(MessageType.REPORT_REQUEST));                         
			setDTOHeader(oDTOHeader);     
			// Every instance starts with these three fixed values, and callers set only the filter
			// fields.
			setBeanName("ReportBean");                                                          
			setMethodName(1);
			setRptResponseMsgType(2);
		}
		public System.String getEnteringUserCode()
		{
			return enteringUserCode;
		}

		public void  setEnteringUserCode(System.String enteringUserCode)
		{
			this.enteringUserCode = enteringUserCode;
		}

		public System.String getOrderingUserCode()
		{
			return orderingUserCode;
		}

		public void  setOrderingUserCode(System.String orderingUserCode)
		{
			this.orderingUserCode = orderingUserCode;
		}

		public System.String getVenueCode()
		{
			return venueCode;
		}

		public void  setVenueCode(System.String venueCode)
		{
			this.venueCode = venueCode;
		}

		public System.String getSecurityCode()
		{
			return securityCode;
		}

		public void  setSecurityCode(System.String securityCode)
		{
			this.securityCode = securityCode;
		}

		public int getOrderStatus()
		{
			return orderStatus;
		}

		public void  setOrderStatus(int orderStatus)
		{
			this.orderStatus = orderStatus;
		}

		public int getProductType()
		{
			return productType;
		}

		public void  setProductType(int productType)
		{
			this.productType = productType;
		}

		public int getChannel()
		{
			return channel;
		}

		public void  setChannel(int channel)
		{
			this.channel = channel;
		}

		public int getBuySell()
		{
			return buySell;
		}

		public void  setBuySell(int buySell)
		{
			this.buySell = buySell;
		}

		public System.String getVenueScripCode()
		{
			return venueScripCode;
		}

		public void  setVenueScripCode(System.String venueScripCode)
		{
			this.venueScripCode = venueScripCode;
		}
		
		//Currency And  Bonds  
		public System.Nullable<System.DateTime> getExpirationDate()
		{
			return expirationDate;
		}

		public void  setExpirationDate(System.Nullable<System.DateTime> expirationDate)
		{
			this.expirationDate = expirationDate;
		}		
		
		public System.String getCallPut()
		{
			return callPut;
		}

		public void  setCallPut(System.String callPut)
		{
			this.callPut = callPut;
		}

		public System.String getStyle()
		{
			return style;
		}

		public void  setStyle(System.String style)
		{
			this.style = style;
		}

		public System.String getInstrumentType()
		{
			return instrumentType;
		}

		public void  setInstrumentType(System.String instrumentType)
		{
			this.instrumentType = instrumentType;
		}

		public double getStrikePrice()
		{
			return strikePrice;
		}

		public void  setStrikePrice(double strikePrice)
		{
			this.strikePrice = strikePrice;
		}

		public System.String getTifCD()
		{
			return tifCD;
		}

		public void  setTifCD(System.String tifCD)
		{
			this.tifCD = tifCD;
		}
		
		/// <summary>
		/// Like the other string filters, this stays null unless set. validate() looks only at the
		/// two user codes.
		/// </summary>
		public System.String getOtrDealer()
		{
			return otrDealer;
		}

		public void  setOtrDealer(System.String otrDealer)
		{
			this.otrDealer = otrDealer;
		}
		
		public void  validate()
		{
			// Uses the non-short-circuit &, so both getters run; since neither has side effects,
			// the result matches &&. It throws only when both codes are null. For example,
			// entering code U1 with a null ordering code passes. Empty strings count as set.
			if (this.getEnteringUserCode() == null & this.getOrderingUserCode() == null)
			{
				// This FrontEndException overload gets no message text, and the error code is the
				// ordering-user-code one in every case.
				throw new FrontEndException( OMSFrontEndErrorCode.getErrorCode(OMSFrontEndErrorCodes.ORDERING_USER_CODE_SHOULD_NOT_BE_NULL), ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_EXCEPTION));
			}
		}

        /// <summary>
        /// Group filter that defaults to 0 and is not checked by validate().
        /// </summary>
        private int groupID;
        public int getGroupID() { return groupID; }
        public void setGroupID(int groupID) { this.groupID = groupID; }
	}
}
