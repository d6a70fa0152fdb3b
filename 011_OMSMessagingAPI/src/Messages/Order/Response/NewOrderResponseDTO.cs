/*
 * Holds the OMS reply to a new order: order and transaction identifiers, instrument details,
 * prices, quantities, timing and status. Each value has a plain get/set pair that stores and
 * returns it unchanged, with no checks. Only the constructor touches the header: it stamps the
 * creation time and sets the message type to the new-order-response code. A fresh instance
 * therefore already carries its type, and callers only fill in the body fields.
 */
using System;

using OMSMessagingAPI.Util.FastFixEncodeDecode;
using OMSMessagingAPI.Messages.Order.response;

namespace OMSMessagingAPI.Messages.Order.response
{
    /// <summary>
    /// This Data Transfer Class corresponding to the transaction response message from OMS 
    /// </summary>
    public class NewOrderResponseDTO : OMSDTO
    {
        #region members
        /// <summary>
        /// Reference fields such as this one are null until their setter is called; nothing in this
        /// class fills them in.
        /// </summary>
        private string custodianID;
        private string externalTransID;
        private int terminalID;
        /// <summary>
        /// Held as long, so transaction IDs beyond the int range are kept; getTransID and
        /// setTransID use Int64, which is the same type.
        /// </summary>
        private long transID;
        private int buySell;
        private string instrumentType;
        private double strikePrice;
        /// <summary>
        /// DateTime fields such as this one and tifDate hold DateTime.MinValue if never set, which
        /// a reader cannot tell apart from a deliberate minimum date.
        /// </summary>
        private DateTime expirationDate;
        private int productType;
        private string orderingUserCode;
        private string enteringUserCode;
        private int segment;
        private string venueCode;
        private string securityCode;
        private int priceCondition;
        private string venueScripCode;
        private int mktPhaseCD;
        private int covered;
        private string tifCD;
        private int channel;
        private DateTime tifDate;
        private double protectionPercetage;
        private double triggerPrice;
        /// <summary>
        /// Quantities are kept as double, like prices, so fractional values pass through as given;
        /// no setter rejects negative or NaN values.
        /// </summary>
        private double discloseQty;
        private double minFillQty;
        private double qty;
        private double price;
        private string orderID;
        /// <summary>
        /// Numeric codes such as orderStatus, ioc and covered start at 0 if never set, so 0 cannot
        /// be told apart from an unset value.
        /// </summary>
        private int orderStatus;
        private int ioc;
        private string userNode;
        private string callPut;
        private string style;
        private string currencyCode;
        private string series;
        #endregion

        // Constructors
        public NewOrderResponseDTO( )
        {
            // Each response gets its own header object, created here.
            OMSDTOHeader dtoHeader = new OMSDTOHeader();
            // The creation time is the local clock when the response object is built, not when the
            // order was processed.
            dtoHeader.setCreationTime(System.DateTime.Now);
            // The message type is fixed here to the new-order-response code, and no setter in this
            // class changes it afterwards.
            dtoHeader.setMessageType(MessageTypes.getMessageType(MessageType.NEW_ORDER_RESPONSE));
            setDTOHeader(dtoHeader);
        }

        /// <summary>
        /// Int32 and Int64 in these accessors are the same types as the int and long fields, so no
        /// conversion takes place.
        /// </summary>
        public Int32 getTerminalID()
        {
            return terminalID;
        }
        public void setTerminalID(Int32 terminalID)
        {
            this.terminalID = terminalID;
        }
        public Int64 getTransID()
        {
            return transID;
        }
        public void setTransID(Int64 transID)
        {
            this.transID = transID;
        }
        
        public String getInstrumentType()
        {
            return instrumentType;
        }
        public void setInstrumentType(String instrumentType)
        {
            this.instrumentType = instrumentType;
        }
        public double getStrikePrice()
        {
            return strikePrice;
        }
        public void setStrikePrice(double strikePrice)
        {
            this.strikePrice = strikePrice;
        }
        public DateTime getExpirationDate()
        {
            return expirationDate;
        }
        public void setExpirationDate(DateTime expirationDate)
        {
            this.expirationDate = expirationDate;
        }
        public Int32 getProductType()
        {
            return productType;
        }
        public void setProductType(Int32 productType)
        {
            this.productType = productType;
        }

        public String getOrderingUserCode()
        {
            return orderingUserCode;
        }

        public void setOrderingUserCode(String orderingUserCode)
        {
            this.orderingUserCode = orderingUserCode;
        }

        public String getEnteringUserCode()
        {
            return enteringUserCode;
        }

        public void setEnteringUserCode(String enteringUserCode)
        {
            this.enteringUserCode = enteringUserCode;
        }

        public Int32 getSegment()
        {
            return segment;
        }

        public void setSegment(Int32 segment)
        {
            this.segment = segment;
        }

		public String getVenueCode()
		{
			return venueCode;
		}

		public void setVenueCode(String venueCode)
		{
			this.venueCode = venueCode;
		}

		public String getSecurityCode()
		{
			return securityCode;
		}

        public void setSecurityCode(String securityCode)
        {
            this.securityCode = securityCode;
        }

        public Int32 getPriceCondition()
        {
            return priceCondition;
        }

        public void setPriceCondition(Int32 priceCondition)
        {
            this.priceCondition = priceCondition;
        }

		public String getVenueScripCode()
		{
			return venueScripCode;
		}

        public void setVenueScripCode(String venueScripCode)
        {
            this.venueScripCode = venueScripCode;
        }

		public Int32 getMktPhaseCD()
		{
			return mktPhaseCD;
		}

		public void setMktPhaseCD(Int32 mktPhaseCD)
		{
			this.mktPhaseCD = mktPhaseCD;
		}

        public Int32 getCovered()
        {
            return covered;
        }

        public void setCovered(Int32 covered)
        {
            this.covered = covered;
        }
	
        public String getTifCD()
		{
			return tifCD;
		}
		
		public void setTifCD(String tifCD)
		{
			this.tifCD = tifCD;
		}

        public Int32 getChannel()
        {
            return channel;
        }

        public void setChannel(Int32 channel)
        {
            this.channel = channel;
        }

		public DateTime getTifDate()
		{
			return tifDate;
		}
		
		public void setTifDate(DateTime tifDate)
		{
			this.tifDate = tifDate;
		}

        //returns security protection percentage.
        public double getProtectionPercetage()
        {
            return protectionPercetage;
        }
        /// <summary>
        /// Stored as given with no range enforced, so a value of 150 or -5 is kept unchanged.
        /// </summary>
        public void setProtectionPercetage(double protectionPercetage)
        {
            this.protectionPercetage = protectionPercetage;
        }
        public double getTriggerPrice()
		{
			return triggerPrice;
		}
		
		public void setTriggerPrice(double triggerPrice)
		{
			this.triggerPrice = triggerPrice;
		}

		public double getDiscloseQty()
		{
			return discloseQty;
		}
		
		public void setDiscloseQty(double discloseQty)
		{
			this.discloseQty = discloseQty;
		}
		
		public double getMinFillQty()
		{
			return minFillQty;
		}
		
		public void setMinFillQty(double minFillQty)
		{
			this.minFillQty = minFillQty;
		}
		
        public double getQty()
		{
			return qty;
		}
		
		/// <summary>
		/// Replaces the quantity outright rather than adding to it, so calling it with 10 and then
		/// 4 leaves 4.
		/// </summary>
		public void setQty(double qty)
		{
			this.qty = qty;
		}
		
		public double getPrice()
		{
			return price;
		}
		
		public void setPrice(double price)
		{
			this.price = price;
		}
		
		public String getOrderID()
		{
			return orderID;
		}
		
		/// <summary>
		/// The order ID is a string while transID is a long, so the two identifiers are set
		/// separately and neither is derived from the other.
		/// </summary>
		public void setOrderID(String orderID)
		{
			this.orderID = orderID;
		}
		
		public Int32 getOrderStatus()
		{
			return orderStatus;
		}
		
		public void setOrderStatus(Int32 orderStatus)
		{
			this.orderStatus = orderStatus;
		}
		
		public Int32 getIoc()
		{
			return ioc;
		}
		
		public void setIoc(Int32 ioc)
		{
			this.ioc = ioc;
		}

        
        public String getCallPut()
        {
            return callPut;
        }
        public void setCallPut(String callPut)
        {
            this.callPut = callPut;
        }
        public String getStyle()
        {
            return style;
        }
        public void setStyle(String style)
        {
            this.style = style;
        }
        public String getCurrencyCode()
        {
            return currencyCode;
        }
        public void setCurrencyCode(String currencyCode)
        {
            this.currencyCode = currencyCode;
        }
        public String getSeries()
        {
            return series;   
        }
        public void setSeries(String series)
        {
            this.series = series;
        }
        public String getCustodianID()
        {
            return custodianID;
        }
        /// <summary>
        /// The custodian and external transaction IDs are set independently of the internal
        /// transID; this class does not link or check them.
        /// </summary>
        public void setCustodianID(String custodianID)
        {
            this.custodianID = custodianID;
        }
        public String getExternalTransID()
        {
            return externalTransID;
        }
        public void setExternalTransID(String externalTransID)
        {
            this.externalTransID = externalTransID;
        } 
    }
}
