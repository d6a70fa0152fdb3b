/*
 * Carries one order response as a mutable data object whose header the constructor tags
 * SMARTPLUS_ORDER_RESPONSE, so the type travels with the instance. Every other member is a get/set
 * pair over one private field, with no validation, conversion or link between fields, so a
 * consumer reads back exactly what a producer stored. Fields never set keep the language defaults:
 * null for strings, 0 for numbers and DateTime.MinValue for dates.
 */
using System;

namespace OMSMessagingAPI.Messages.Order.Response
{
    public class SmartPlusOrderResponseDTO : OMSDTO
    {
        /// <summary>
        /// custodianID and externalTransID are kept as strings exactly as supplied; no format or
        /// length is checked, and an unset one reads back as null.
        /// </summary>
        private string custodianID;
        private string externalTransID;
        /// <summary>
        /// terminalID is a 32-bit int while transID below is 64-bit, so only transID accepts values
        /// above Int32.MaxValue, 2,147,483,647.
        /// </summary>
        private int terminalID;
        private Int64 transID;
        private string instrumentType;
        /// <summary>
        /// An unset strike price reads as 0.0 and an unset expiration date as DateTime.MinValue;
        /// the class cannot tell those apart from values explicitly set to the same thing.
        /// </summary>
        private double strikePrice;
        private DateTime expirationDate;
        /// <summary>
        /// The int fields (productType, segment, mktPhaceCD, covered, channel, orderStatus, ioc)
        /// hold codes whose meaning lies outside this class; any int is accepted, including
        /// negatives, and 0 is both the default and a possible real value.
        /// </summary>
        private int productType;
        private string orderingUserCode;
        private string enteringUserCode;
        private int segment;
        private string venueCode;
        private string securityCode;
        private string venueScripCode;
        private int mktPhaceCD;
        private int covered;
        /// <summary>
        /// tifCD is a string code while tifDate is a DateTime, so the two are set independently and
        /// nothing ties one to the other.
        /// </summary>
        private string tifCD;
        private int channel;
        private DateTime tifDate;
        /// <summary>
        /// Prices, the protection value and all three quantities are doubles, so fractional amounts
        /// are accepted and stored with binary floating-point precision; the class applies no
        /// scaling or rounding.
        /// </summary>
        private double protectionPercetage;
        private double triggerPrice;
        /// <summary>
        /// No ordering between discloseQty, minFillQty and qty is enforced here; any relation among
        /// them is left to the code that fills the object.
        /// </summary>
        private double discloseQty;
        private double minFillQty;
        private double qty;
        /// <summary>
        /// orderID is a string, unlike the numeric transID, so the two identifiers are carried side
        /// by side without conversion.
        /// </summary>
        private string orderID;
        private int orderStatus;
        private int ioc;
        private string userNode;
        private string callPut;
        private string style;
        private string  currencyCode;
        private string series;

        public SmartPlusOrderResponseDTO()
        {
            // Each instance gets its own header object, so changing one response's header does not
            // affect another.
            OMSDTOHeader omsDTOHeader = new OMSDTOHeader();
            // new DateTime() yields DateTime.MinValue, not the current time, so the creation time
            // stored here is that fixed default rather than the moment of construction.
            omsDTOHeader.setCreationTime(new DateTime());
            // The message type comes from MessageTypes.getMessageType for SMARTPLUS_ORDER_RESPONSE
            // and is set before setDTOHeader, so the header is complete when attached.
            omsDTOHeader.setMessageType(MessageTypes.getMessageType(MessageType.SMARTPLUS_ORDER_RESPONSE));
            setDTOHeader(omsDTOHeader);
        }

        /// <summary>
        /// The accessors below use get/set naming; a setter simply overwrites its field, including
        /// with null for strings, and a getter returns the stored value unchanged.
        /// </summary>
        public string getCallPut()
        {
            return callPut;
        }

        public void setCallPut(string callPut)
        {
            this.callPut = callPut;
        }

        public int getChannel()
        {
            return channel;
        }

        public void setChannel(int channel)
        {
            this.channel = channel;
        }

        public int getCovered()
        {
            return covered;
        }

        public void setCovered(int covered)
        {
            this.covered = covered;
        }

        public string getCurrencyCode()
        {
            return currencyCode;
        }

        public void setCurrencyCode(string currencyCode)
        {
            this.currencyCode = currencyCode;
        }

        public string getCustodianID()
        {
            return custodianID;
        }

        public void setCustodianID(string custodianID)
        {
            this.custodianID = custodianID;
        }

        public double getDiscloseQty()
        {
            return discloseQty;
        }

        public void setDiscloseQty(double discloseQty)
        {
            this.discloseQty = discloseQty;
        }

        public string getEnteringUserCode()
        {
            return enteringUserCode;
        }

        public void setEnteringUserCode(string enteringUserCode)
        {
            this.enteringUserCode = enteringUserCode;
        }

        public DateTime getExpirationDate()
        {
            return expirationDate;
        }

        public void setExpirationDate(DateTime expirationDate)
        {
            this.expirationDate = expirationDate;
        }

        public string getExternalTransID()
        {
            return externalTransID;
        }

        public void setExternalTransID(string externalTransID)
        {
            this.externalTransID = externalTransID;
        }

        public string getInstrumentType()
        {
            return instrumentType;
        }

        public void setInstrumentType(string instrumentType)
        {
            this.instrumentType = instrumentType;
        }

        public int getIoc()
        {
            return ioc;
        }

        public void setIoc(int ioc)
        {
            this.ioc = ioc;
        }

        public double getMinFillQty()
        {
            return minFillQty;
        }

        public void setMinFillQty(double minFillQty)
        {
            this.minFillQty = minFillQty;
        }

        public int getMktPhaceCD()
        {
            return mktPhaceCD;
        }

        public void setMktPhaceCD(int mktPhaceCD)
        {
            this.mktPhaceCD = mktPhaceCD;
        }

        public string getOrderID()
        {
            return orderID;
        }

        public void setOrderID(string orderID)
        {
            this.orderID = orderID;
        }

        public int getOrderStatus()
        {
            return orderStatus;
        }

        public void setOrderStatus(int orderStatus)
        {
            this.orderStatus = orderStatus;
        }

        public string getOrderingUserCode()
        {
            return orderingUserCode;
        }

        public void setOrderingUserCode(string orderingUserCode)
        {
            this.orderingUserCode = orderingUserCode;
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
        /// The value is stored with no scaling, so whether a producer passes 5 or 0.05 for the same
        /// percentage is its own choice; the getter returns it unchanged.
        /// </summary>
        public double getProtectionPercetage()
        {
            return protectionPercetage;
        }

        public void setProtectionPercetage(double protectionPercetage)
        {
            this.protectionPercetage = protectionPercetage;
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

        public int getSegment()
        {
            return segment;
        }

        public void setSegment(int segment)
        {
            this.segment = segment;
        }

        public string getSeries()
        {
            return series;
        }

        public void setSeries(string series)
        {
            this.series = series;
        }

        public double getStrikePrice()
        {
            return strikePrice;
        }

        public void setStrikePrice(double strikePrice)
        {
            this.strikePrice = strikePrice;
        }

        public string getStyle()
        {
            return style;
        }

        public void setStyle(string style)
        {
            this.style = style;
        }

        public int getTerminalID()
        {
            return terminalID;
        }

        public void setTerminalID(int terminalID)
        {
            this.terminalID = terminalID;
        }

        public string  getTifCD()
        {
            return tifCD;
        }

        public void setTifCD(string tifCD)
        {
            this.tifCD = tifCD;
        }

        /// <summary>
        /// Returns DateTime.MinValue if setTifDate was never called.
        /// </summary>
        public DateTime getTifDate()
        {
            return tifDate;
        }

        public void setTifDate(DateTime tifDate)
        {
            this.tifDate = tifDate;
        }

        /// <summary>
        /// Returns 0 if setTransID was never called, the same as a transaction ID explicitly set to
        /// 0.
        /// </summary>
        public Int64 getTransID()
        {
            return transID;
        }

        public void setTransID(Int64 transID)
        {
            this.transID = transID;
        }

        public double getTriggerPrice()
        {
            return triggerPrice;
        }

        public void setTriggerPrice(double triggerPrice)
        {
            this.triggerPrice = triggerPrice;
        }

        public string getUserNode()
        {
            return userNode;
        }

        public void setUserNode(string userNode)
        {
            this.userNode = userNode;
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

    }
}
