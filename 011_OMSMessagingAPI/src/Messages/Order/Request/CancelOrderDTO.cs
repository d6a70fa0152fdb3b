/*
 * Carries a cancel order request: the constructor stamps the header with the current local time
 * and the cancel order request message type, and the other members are plain field stores that
 * callers fill before sending. validate enforces only two rules, in order: an entering user code
 * must be set and the transaction ID must be nonzero, and the first rule broken throws a
 * FrontEndException with the front-end exception category. Other fields, including the client 2
 * and 3 details, leg number and product type, are carried without any check.
 */
using System;
namespace OMSMessagingAPI.Messages.Order.request{
	public class CancelOrderDTO:OMSDTO{
		private int terminalID;
		private string orderID;
		private string custodianID;
		private string externalTransID;
		/// <summary>
		/// Identifies the order transaction being cancelled; zero is the unset default and validate
		/// rejects it.
		/// </summary>
		private long transID;
		private string tifCD;
		private string tifDate;
		private string orderingUserCode;
		private string enteringUserCode;
		private string venueCode;
		/// <summary>
		/// Numeric codes stored as given; nothing in this class checks them against the FieldType
		/// enums.
		/// </summary>
		private int mktPhaseCD;
		private int channel;
		private int orderType;
		/// <summary>
		/// Details for a second and third client are kept as raw strings and may stay null;
		/// validate ignores them.
		/// </summary>
		private string clientid2;
		private string clientid3;
		private string client2Name;
		private string client3Name;
		private string client2Pan;
		private string client3Pan;
		private string client2Kyc;
		private string client3Kyc;
		private int productType;
        /// <summary>
        /// Leg number of the order being cancelled, defaulting to zero when never set.
        /// </summary>
        private int LegNo;
        private string SubLmUniqueID;

		/// <summary>
		/// Building the header here means every new instance already carries a creation time and
		/// message type before any setter runs.
		/// </summary>
		public CancelOrderDTO()
		{
			OMSDTOHeader omsDTOHeader = new OMSDTOHeader();
			omsDTOHeader.setCreationTime(System.DateTime.Now);
			// The message type comes from MessageTypes.getMessageType, so the header holds
			// whatever code that lookup maps the cancel order request to.
			omsDTOHeader.setMessageType(MessageTypes.getMessageType(MessageType.CANCEL_ORDER_REQUEST));
			this.setDTOHeader(omsDTOHeader);
		}

        public int getLegNo()
        {
            return LegNo;
        }

        public void setLegNo(int LegNo)
        {
            this.LegNo = LegNo;
        }

        public int getTerminalID()
		{
			return terminalID;
		}

		public void setTerminalID(int terminalID)
		{
			this.terminalID = terminalID;
		}

        public string getSubLmUniqueID()
        {
            return SubLmUniqueID;
        }

        public void setSubLmUniqueID(string SubLmUniqueID)
        {
            this.SubLmUniqueID = SubLmUniqueID;
        }

		public string getOrderID()
		{
			return orderID;
		}

		public void setOrderID(string orderID)
		{
			this.orderID = orderID;
		}

		public long getTransID()
		{
			return transID;
		}

		public void setTransID(long transID)
		{
			this.transID = transID;
		}

        public int getChannel()
		{
			return channel;
		}

		public void setChannel(int channel)
		{
			this.channel = channel;
		}

		public string getOrderingUserCode()
		{
			return orderingUserCode;
		}

		public void setOrderingUserCode(string orderingUserCode)
		{
			this.orderingUserCode = orderingUserCode;
		}

		public string getEnteringUserCode()
		{
			return enteringUserCode;
		}

		public void setEnteringUserCode(string enteringUserCode)
		{
			this.enteringUserCode = enteringUserCode;
		}

		public string getVenueCode()
		{
			return venueCode;
		}

		public void setVenueCode(string venueCode)
		{
			this.venueCode = venueCode;
		}

		public int getMktPhaseCD()
		{
			return mktPhaseCD;
		}

		public void setMktPhaseCD(int mktPhaseCD)
		{
			this.mktPhaseCD = mktPhaseCD;
		}

		public string getTifCD()
		{
			return tifCD;
		}

		public void setTifCD(string tifCD)
		{
			this.tifCD = tifCD;
		}

		public string getTifDate()
		{
			return tifDate;
		}

		public void setTifDate(string tifDate)
		{
			this.tifDate = tifDate;
		}

		public string getCustodianID()
		{
			return custodianID;
		}

		public void setCustodianID(string custodianID)
		{
			this.custodianID = custodianID;
		}

		public string getExternalTransID()
		{
			return externalTransID;
		}

		public void setExternalTransID(string externalTransID)
		{
			this.externalTransID = externalTransID;
		}

		public int getOrderType()
		{
			return orderType;
		}

		public void setOrderType(int orderType)
		{
			this.orderType = orderType;
		}

		public void  setClientid2(System.String clientid2)
		{
			this.clientid2 = clientid2;
		}
		public System.String getClientid2()
		{
			return clientid2;
		}

		public void  setClientid3(System.String clientid3)
		{
			this.clientid3 = clientid3;
		}
		public System.String getClientid3()
		{
			return clientid3;
		}

		public void  setClient2Name(System.String client2Name)
		{
			this.client2Name = client2Name;
		}
		public System.String getClient2Name()
		{
			return client2Name;
		}

		public void  setClient3Name(System.String client3Name)
		{
			this.client3Name = client3Name;
		}
		public System.String getClient3Name()
		{
			return client3Name;
		}

		public void  setClient2Pan(System.String client2Pan)
		{
			this.client2Pan = client2Pan;
		}
		public System.String getClient2Pan()
		{
			return client2Pan;
		}

		public void  setClient3Pan(System.String client3Pan)
		{
			this.client3Pan = client3Pan;
		}
		public System.String getClient3Pan()
		{
			return client3Pan;
		}

		public void  setClient2Kyc(System.String client2Kyc)
		{
			this.client2Kyc = client2Kyc;
		}
		public System.String getClient2Kyc()
		{
			return client2Kyc;
		}

		public void  setClient3Kyc(System.String client3Kyc)
		{
			this.client3Kyc = client3Kyc;
		}
		public System.String getClient3Kyc()
		{
			return client3Kyc;
		}

		public int getProductType()
		{
			return productType;
		}

		public void setProductType(int productType)
		{
			this.productType = productType;
		}

		/// <summary>
		/// Throws on the first failed rule, so a request missing both the entering user code and
		/// the transaction ID reports only the user code error.
		/// </summary>
		public void validate()
		{
			
			// Only null is rejected; an empty string passes this check.
			bool isValid = getEnteringUserCode() != null;
			if (!isValid)
			{
				throw new OMSMessagingAPI.Exceptions.FrontEndException(OMSMessagingAPI.Exceptions.OMSFrontEndErrorCode.getErrorCode(OMSMessagingAPI.Exceptions.OMSFrontEndErrorCodes.ENTERING_USER_CODE_SHOULD_NOT_BE_NULL),ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_EXCEPTION));
			}
			
			// A transID left at its default of 0 counts as missing.
			isValid = getTransID() != 0;
			if (!isValid)
			{
				throw new OMSMessagingAPI.Exceptions.FrontEndException(OMSMessagingAPI.Exceptions.OMSFrontEndErrorCode.getErrorCode(OMSMessagingAPI.Exceptions.OMSFrontEndErrorCodes.TRANS_ID_NOT_FOUND),ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_EXCEPTION));
			}
            
		}

        /// <summary>
        /// The request creation time is a raw long, separate from the header's DateTime creation
        /// time, and neither it nor clientReqMode is checked by validate.
        /// </summary>
        private long requestCreationTime;
        private int clientReqMode;
        public long getRequestCreationTime() { return requestCreationTime; }
        public void setRequestCreationTime(long requestCreationTime) { this.requestCreationTime = requestCreationTime; }
        public int getClientReqMode() { return clientReqMode; }
        public void setClientReqMode(int clientReqMode) { this.clientReqMode = clientReqMode; }
	}
}
