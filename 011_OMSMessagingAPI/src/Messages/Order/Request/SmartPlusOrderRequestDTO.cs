/*
 * Builds a SmartPlus order request. The constructor creates a header with the current time and the
 * message type for SMARTPLUS_ORDER_REQUEST, and starts an empty leg list. Callers fill the order
 * fields through getter and setter pairs and add legs either one at a time or as a whole list;
 * both paths keep the noLegs counter in step with the list they touch. validate then checks the
 * header login ID, the message type, both user codes and the product type, in that order, and
 * throws a FrontEndException at the first failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OMSMessagingAPI.Messages;
using OMSMessagingAPI.Messages.FieldType;
using OMSMessagingAPI.Exceptions;

namespace OMSMessagingAPI.Messages.Order.Request
{
    public class SmartPlusOrderRequestDTO : OMSDTO
    {
        /// <summary>
        /// Holds legs as RepeatingType; MLOrderLeg is one such type, and any RepeatingType can be
        /// added.
        /// </summary>
        private List<RepeatingType> orderLegs;
        /// <summary>
        /// Counter maintained by setOrderLegs and setOrderLeg. setNoLegs can also overwrite it, so
        /// it equals the list count only while callers use those two methods.
        /// </summary>
        private int noLegs;
        private String instrumentType;
        /// <summary>
        /// Double fields default to 0, so an unset price or quantity reads the same as an explicit
        /// 0.
        /// </summary>
        private Double strikePrice;
        /// <summary>
        /// DateTime fields such as this one and tifDate default to DateTime.MinValue when never
        /// set.
        /// </summary>
        private DateTime expirationDate;
        private String callPut;
        private String style;
        /// <summary>
        /// String fields start as null; nothing in this class fills in a default.
        /// </summary>
        private String currencyCode;
        private String series;
        private int ioc;
        private int priorityCode;
        private int portfolioID;
        private int terminalID;
        /// <summary>
        /// Held as a long, unlike the int identifiers around it.
        /// </summary>
        private long transID;
        private int openClose;
        private String proClient;
        private int productType;
        private string orderingUserCode;
        private string enteringUserCode;
        private int segment;
        private String venueCode;
        private String securityCode;
        private int orderSource;
        private string venueScripCode;
        private int mktPhaseCD;
        private int covered;
        private String tifCD;
        private int channel;
        private DateTime tifDate;
        private Double protectionPercetage;
        private Double triggerPrice;
        private Double discloseQty;
        private Double minFillQty;
        private Double qty;
        private String custodianID;
        private String externalTransID;
        /// <summary>
        /// Int flags and codes default to 0 when unset, and their setters store any value, negative
        /// ones included.
        /// </summary>
        private int anywhereOrder;
        private int oneTouchOrder;
        private int orderSubType;
        private int indexOrSymbol;
        /// <summary>
        /// Separate from noLegs: nothing here links it to the leg list or to noLegs, so it holds
        /// only what setNoOfLegs stores.
        /// </summary>
        private int noOfLegs;
        private String tradingPassword;
        private int orderType;
        /// <summary>
        /// Nullable, unlike tifDate: it is null after construction until setGoodTillDate stores a
        /// value, and null can be stored again later.
        /// </summary>
        private DateTime? GoodTillDate;

        public SmartPlusOrderRequestDTO()
            : base()
        {
            OMSDTOHeader dto = new OMSDTOHeader();
            // Stamped with the current time, like the other requests
            // which use DateTime.Now.
            dto.setCreationTime(DateTime.Now);
            dto.setMessageType(MessageTypes.getMessageType(MessageType.SMARTPLUS_ORDER_REQUEST));
            // The header must be in place before validate runs, because every header check calls a
            // method on the object getDTOHeader() returns.
            setDTOHeader(dto);
            // Created here so setOrderLeg can append right away; without it the first add would
            // throw a NullReferenceException.
            orderLegs = new List<RepeatingType>();
        }
        /// <summary>
        /// Returns null when no good-till date was stored.
        /// </summary>
        public DateTime? getGoodTillDate()
        {
            return GoodTillDate;
        }

        /// <summary>
        /// Accepts null, which clears a date set earlier.
        /// </summary>
        public void setGoodTillDate(DateTime? GoodTillDate)
        {
            this.GoodTillDate = GoodTillDate;
        }

        public int getAnywhereOrder()
        {
            return anywhereOrder;
        }

        public void setAnywhereOrder(int anywhereOrder)
        {
            this.anywhereOrder = anywhereOrder;
        }

        public String getCallPut()
        {
            return callPut;
        }

        public void setCallPut(String callPut)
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

        public String getCurrencyCode()
        {
            return currencyCode;
        }

        public void setCurrencyCode(String currencyCode)
        {
            this.currencyCode = currencyCode;
        }

        public String getCustodianID()
        {
            return custodianID;
        }

        public void setCustodianID(String custodianID)
        {
            this.custodianID = custodianID;
        }

        public Double getDiscloseQty()
        {
            return discloseQty;
        }

        public void setDiscloseQty(Double discloseQty)
        {
            this.discloseQty = discloseQty;
        }

        public String getEnteringUserCode()
        {
            return enteringUserCode;
        }

        public void setEnteringUserCode(String enteringUserCode)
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

        public String getExternalTransID()
        {
            return externalTransID;
        }

        public void setExternalTransID(String externalTransID)
        {
            this.externalTransID = externalTransID;
        }

        public String getInstrumentType()
        {
            return instrumentType;
        }

        public void setInstrumentType(String instrumentType)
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

        public Double getMinFillQty()
        {
            return minFillQty;
        }

        public void setMinFillQty(Double minFillQty)
        {
            this.minFillQty = minFillQty;
        }

        public int getMktPhaseCD()
        {
            return mktPhaseCD;
        }

        public void setMktPhaseCD(int mktPhaseCD)
        {
            this.mktPhaseCD = mktPhaseCD;
        }

        public int getNoLegs()
        {
            return noLegs;
        }

        /// <summary>
        /// Overwrites the counter directly without touching the list, so afterwards noLegs may
        /// differ from getOrderLegs().Count.
        /// </summary>
        public void setNoLegs(int noLegs)
        {
            this.noLegs = noLegs;
        }

        public int getOneTouchOrder()
        {
            return oneTouchOrder;
        }

        public void setOneTouchOrder(int oneTouchOrder)
        {
            this.oneTouchOrder = oneTouchOrder;
        }

        public int getOpenClose()
        {
            return openClose;
        }

        public void setOpenClose(int openClose)
        {
            this.openClose = openClose;
        }

        /// <summary>
        /// Returns the list itself, not a copy. Items added or removed through it change the order
        /// without updating noLegs.
        /// </summary>
        public List<RepeatingType> getOrderLegs()
        {
            return orderLegs;
        }

        /// <summary>
        /// Replaces the list reference and resets noLegs to its Count. Example: after two
        /// setOrderLeg calls noLegs is 2; passing a three-leg list makes it 3 and drops the earlier
        /// two legs. A null list throws NullReferenceException on Count after the field has already
        /// been set to null.
        /// </summary>
        public void setOrderLegs(List<RepeatingType> orderLegs)
        {
            this.orderLegs = orderLegs;
            setNoLegs(this.orderLegs.Count);
        }

        /// <summary>
        /// Indexes the list directly; an index below 0, or at or above the list's Count, throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public RepeatingType getOrderLeg(int index)
        {
            return orderLegs[index];
        }
        /// <summary>
        /// Appends rather than replaces, despite the set prefix, and adds one to noLegs. Example:
        /// on a new object, two calls leave two legs and noLegs at 2; a later setOrderLegs call
        /// discards both.
        /// </summary>
        public void setOrderLeg(RepeatingType orderLeg)
        {
            orderLegs.Add(orderLeg);
            noLegs++;
        }

        public int getOrderSource()
        {
            return orderSource;
        }

        public void setOrderSource(int orderSource)
        {
            this.orderSource = orderSource;
        }

        public int getOrderSubType()
        {
            return orderSubType;
        }

        /// <summary>
        /// Stored as given; OrderSubType.validType can check it against OrderSubTypeValue, but
        /// neither this setter nor validate calls it.
        /// </summary>
        public void setOrderSubType(int orderSubType)
        {
            this.orderSubType = orderSubType;
        }

        public int getIndexOrSymbol()
        {
            return indexOrSymbol;
        }

        public void setIndexOrSymbol(int indexOrSymbol)
        {
            this.indexOrSymbol = indexOrSymbol;
        }

        /// <summary>
        /// Reports only what setNoOfLegs stored, 0 by default, whatever legs are present.
        /// </summary>
        public int getNoOfLegs()
        {
            return noOfLegs;
        }

        public void setNoOfLegs(int noOfLegs)
        {
            this.noOfLegs = noOfLegs;
        }

        public int getOrderType()
        {
            return orderType;
        }

        public void setOrderType(int orderType)
        {
            this.orderType = orderType;
        }

        public String getOrderingUserCode()
        {
            return orderingUserCode;
        }

        public void setOrderingUserCode(String orderingUserCode)
        {
            this.orderingUserCode = orderingUserCode;
        }

        public int getPortfolioID()
        {
            return portfolioID;
        }

        public void setPortfolioID(int portfolioID)
        {
            this.portfolioID = portfolioID;
        }

        public int getPriorityCode()
        {
            return priorityCode;
        }

        public void setPriorityCode(int priorityCode)
        {
            this.priorityCode = priorityCode;
        }

        public String getProClient()
        {
            return proClient;
        }

        public void setProClient(String proClient)
        {
            this.proClient = proClient;
        }

        public int getProductType()
        {
            return productType;
        }

        /// <summary>
        /// Not checked when set; validate tests it later through ProductType.validType.
        /// </summary>
        public void setProductType(int productType)
        {
            this.productType = productType;
        }

        public Double getProtectionPercetage()
        {
            return protectionPercetage;
        }

        public void setProtectionPercetage(Double protectionPercetage)
        {
            this.protectionPercetage = protectionPercetage;
        }

        public Double getQty()
        {
            return qty;
        }

        public void setQty(Double qty)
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

        public int getSegment()
        {
            return segment;
        }

        public void setSegment(int segment)
        {
            this.segment = segment;
        }

        public String getSeries()
        {
            return series;
        }

        public void setSeries(String series)
        {
            this.series = series;
        }

        public Double getStrikePrice()
        {
            return strikePrice;
        }

        public void setStrikePrice(Double strikePrice)
        {
            this.strikePrice = strikePrice;
        }


        public String getStyle()
        {
            return style;
        }

        public void setStyle(String style)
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

        public String getTifCD()
        {
            return tifCD;
        }

        public void setTifCD(String tifCD)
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

        public String getTradingPassword()
        {
            return tradingPassword;
        }

        public void setTradingPassword(String tradingPassword)
        {
            this.tradingPassword = tradingPassword;
        }

        public long getTransID()
        {
            return transID;
        }

        /// <summary>
        /// Any long is kept; no uniqueness across requests is enforced here.
        /// </summary>
        public void setTransID(long transID)
        {
            this.transID = transID;
        }

        public Double getTriggerPrice()
        {
            return triggerPrice;
        }

        public void setTriggerPrice(Double triggerPrice)
        {
            this.triggerPrice = triggerPrice;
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

        /// <summary>
        /// The checks run in a fixed order and the first failure throws, so a request with several
        /// problems reports only the earliest one, and no flag is set on success. Only these five
        /// conditions are tested, so legs, quantities and prices reach the caller as set.
        /// </summary>
        public void validate()
        {
            DateTime creationDate = getDTOHeader().getCreationTime();
            bool valid = true;
            // The login ID is read from the header, not from the order's user-code fields.
            valid = (getDTOHeader().getLoginID() != null);
            if (!valid)
            {
                throw new FrontEndException(OMSFrontEndErrorCode.getErrorCode(OMSFrontEndErrorCodes.LOGIN_ID_SHOULD_NOT_BE_NULL), ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_EXCEPTION), "Login ID Should not be Null");
            }
            // A message type of 0 counts as missing.
            valid = (getDTOHeader().getMessageType() != 0);
            if (!valid)
            {
                throw new FrontEndException(OMSFrontEndErrorCode.getErrorCode(OMSFrontEndErrorCodes.MESSAGE_TYPE_SHOULD_NOT_BE_NULL), ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_EXCEPTION), "Message ID Should not be Null");
            }
            // The header checks above use the front-end exception category, while the user-code
            // and product checks use the front-end validation category, so callers can tell the
            // two groups apart by category.
            valid = (getOrderingUserCode() != null);
            if (!valid)
            {
                throw new FrontEndException(OMSFrontEndErrorCode.getErrorCode(OMSFrontEndErrorCodes.ORDERING_USER_CODE_SHOULD_NOT_BE_NULL), ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_VALIDATION_EXCEPTION), "Ordering User ID Should not be Null");
            }
            // Null is rejected, but an empty string passes.
            valid = (getEnteringUserCode() != null);
            if (!valid)
            {
                throw new FrontEndException(OMSFrontEndErrorCode.getErrorCode(OMSFrontEndErrorCodes.ENTERING_USER_CODE_SHOULD_NOT_BE_NULL), ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_VALIDATION_EXCEPTION), "Entering UserCode Should not be Null");
            }
            // Product type is the only field here checked for a valid value rather than just for
            // null. The result comes from ProductType.validType applied to the stored int, and a
            // false result throws with the PRODUCT_TYPE_SHOULD_NOT_BE_NULL code.
            valid = FieldType.ProductType.validType(getProductType());

            if (!valid)
            {
                throw new FrontEndException(OMSFrontEndErrorCode.getErrorCode(OMSFrontEndErrorCodes.PRODUCT_TYPE_SHOULD_NOT_BE_NULL), ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_VALIDATION_EXCEPTION), "Invalid Product Type");
            }

        }
    }
}
