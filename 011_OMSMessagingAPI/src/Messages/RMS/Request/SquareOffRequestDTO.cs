/*
 * Carries a square-off request under the RMS square-off message type. The constructor stamps the
 * header with the current local time. Callers then describe the position through get/set pairs for
 * user, venue, security, quantity, side, client classification and option details. Nothing is
 * validated or derived here: each setter stores what it is given, and unset fields read as 0, 0.0
 * or null.
 */
using System;
using OMSMessagingAPI.Messages.Order;
namespace OMSMessagingAPI.Messages.RMS.Request
{
    public class SquareOffRequestDTO : OMSDTO
    {
        public SquareOffRequestDTO()
        {
            OMSDTOHeader dtoHeader = new OMSDTOHeader();
            dtoHeader.setCreationTime(DateTime.Now);
            dtoHeader.setMessageType(MessageTypes.getMessageType(MessageType.RMS_SQUARE_OFF_REQUEST));

            // The header is attached at construction, so the message type is present even if no
            // other field is ever set.
            this.setDTOHeader(dtoHeader);
        }

        private int productType;
        private String userCode;
        private String venueCode;
        private String securityCode;
        private String venueScripCode;
        /// <summary>
        /// qty is a double, so fractional quantities fit.
        /// </summary>
        private double qty;
        /// <summary>
        /// BuySell is a bare int, and this class does not fix which number means which side. This
        /// field and BoClientType start with a capital letter, but both stay private and are
        /// reached only through getBuySell/setBuySell and getBoClientType/setBoClientType.
        /// </summary>
        private int BuySell;
        private String region;
        private String location;
        private String clientType;
        /// <summary>
        /// segment is an int, while region, location and clientType are strings.
        /// </summary>
        private int segment;
        private String BoClientType;
        private String instrumentType;
		/// <summary>
		/// strikePrice, callPut and style are plain fields with no link to instrumentType, and the
		/// class never checks that they agree with it.
		/// </summary>
		private double strikePrice;
		private String callPut;
		private String style;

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

		public double getStrikePrice()
		{
			return strikePrice;
		}

		public void setStrikePrice(double strikePrice)
		{
			this.strikePrice = strikePrice;
		}

        public String getInstrumentType()
        {
            return instrumentType;
        }

        public void setInstrumentType(String instrumentType)
        {
            this.instrumentType = instrumentType;
        }

        

        public String getBoClientType()
        {
            return BoClientType;
        }

        public void setBoClientType(String BClientType)
        {
            BoClientType = BClientType;
        }

        public int getSegment()
        {
            return segment;
        }

        public void setSegment(int Segment)
        {
            segment = Segment;
        }

        /// <summary>
        /// The clientType accessors use a lowercase c in getclientType and setclientType, so
        /// callers must use exactly that spelling.
        /// </summary>
        public String getclientType()
        {
            return clientType;
        }

        public void setclientType(String ClientType)
        {
            clientType = ClientType;
        }

        public String getRegion()
        {
            return region;
        }

        public void setRegion(String Region)
        {
            region = Region;
        }

        public String getLocation()
        {
            return location;
        }

        public void setLocation(String Location)
        {
            location = Location;
        }
        
        public int getProductType()
		{
            return productType;
        }

        public void setProductType(int productType)
        {
            this.productType = productType;
        }

        public double getQty()
        {
            return qty;
        }

        public void setQty(double qty)
        {
            this.qty = qty;
        }

        public String getSecurityCode()
        {
            return securityCode;
        }

        public void setSecurityCode(String securityCode)
        {
            this.securityCode = securityCode;
        }

        public String getUserCode()
        {
            return userCode;
        }

        public void setUserCode(String userCode)
        {
            this.userCode = userCode;
        }

        public String getVenueCode()
        {
            return venueCode;
        }

        public void setVenueCode(String venueCode)
        {
            this.venueCode = venueCode;
        }

        public String getVenueScripCode()
        {
            return venueScripCode;
        }

        public void setVenueScripCode(String venueScripCode)
        {
            this.venueScripCode = venueScripCode;
        }

        public int getBuySell()
        {
            return BuySell;
        }

        public void setBuySell(int buySell)
        {
            BuySell = buySell;
        }

        /// <summary>
        /// The user codes are declared last but behave like the other fields: each one-line
        /// accessor reads or writes one private string with no check.
        /// </summary>
        private String enteringUserCode;
        private String orderingUserCode;
        public String getEnteringUserCode() { return enteringUserCode; }
        public void setEnteringUserCode(String enteringUserCode) { this.enteringUserCode = enteringUserCode; }
        public String getOrderingUserCode() { return orderingUserCode; }
        public void setOrderingUserCode(String orderingUserCode) { this.orderingUserCode = orderingUserCode; }
    }
}
