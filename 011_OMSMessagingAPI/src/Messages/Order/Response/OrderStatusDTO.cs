/*
 * Carries one order-status record as an OMSDTO. The constructor gives each instance a new header
 * stamped with the local current time and the ORDER_STATUS message type, and starts an empty leg
 * list. Every other member is a field with a get/set pair. No setter checks, converts or derives
 * anything, so each getter returns what was last stored, and unset fields keep their defaults of
 * 0, false or null. The only linked state is the orderLegs list and its noLegs counter, which
 * setOrderLegs and setOrderLeg keep equal but setNoLegs can overwrite.
 */
using System;
using System.Collections.Generic;
using OMSMessagingAPI.Messages.Order.Request;

namespace OMSMessagingAPI.Messages.Order.Response
{
    /// <summary>
    /// This is OrderStatusDTO wich is used to transfer the Order Status Date
    /// </summary>
    /// 
    public class OrderStatusDTO : OMSDTO
    {
        /* Order Status Fields */
        protected String currencyCode;
        /// <summary>
        /// instrumentType, strikePrice, expirationDate, callPut and style are stored exactly as
        /// set. strikePrice reads 0 until set, and expirationDate is a DateTime?, so a record
        /// without one returns null rather than DateTime.MinValue.
        /// </summary>
        protected String instrumentType;
        protected double strikePrice;
        protected DateTime? expirationDate;
        protected String callPut;
        protected String style;

        /// <summary>
        /// transID is a long defaulting to 0 and orderID a string defaulting to null; nothing ties
        /// one to the other, so setting one leaves the other as it was.
        /// </summary>
        protected long transID;
        protected String orderID;

        //ORDER STATUS FIELDS
        protected int orderStatus;

        /// <summary>
        /// The quantities and prices from here on are plain doubles that read 0 until set. No
        /// rounding or lot-size adjustment happens in this class, so a qty of 150 and a lotSize of
        /// 100 sit side by side unchanged.
        /// </summary>
        protected int orderType;
        protected double qty;
        protected double price;
        protected double execQty;
        protected double execAvgRate;
        protected int stopLossTriggered;
        /// <summary>
        /// orderReplyTime is nullable and stays null until set. lastVenueModTime below is kept as a
        /// string, so no parsing or time-zone handling takes place here.
        /// </summary>
        protected DateTime? orderReplyTime;
        protected String lastVenueModTime;

        protected double discloseQty;

        protected double triggerPrice;

        protected double minFillQty;

        /// <summary>
        /// reducedQty is a separate field: storing 20 here does not lower qty, which keeps whatever
        /// setQty last wrote.
        /// </summary>
        protected double reducedQty;

        protected String venueCode;
        /// <summary>
        /// The only bool among the status fields; it reads false until setItClient(true) is called.
        /// </summary>
        protected bool itClient;
        /// <summary>
        /// The entering and ordering user codes and account IDs are four independent strings;
        /// nothing copies one pair into the other when only one is set.
        /// </summary>
        protected String enteringUserCode;
        protected String enteringAccountID;
        protected String orderingUserCode;
        protected String orderingAccountID;
        /// <summary>
        /// Code-like values such as covered, openClose, segment, priceCondition, productType,
        /// buySell and ioc are raw ints. None is checked against an enumeration, so any int is
        /// accepted and returned unchanged.
        /// </summary>
        protected int covered;
        protected int openClose;
        protected String securityCode;
        protected int segment;
        protected String venueScripCode;
        protected int priceCondition;
        protected int productType;
        protected int buySell;
        protected int ioc;
        /// <summary>
        /// This DTO's own errorMessage, separate from the header's errorMessage, errorCode and
        /// errorCategory; writing one does not update the others.
        /// </summary>
        protected String errorMessage;
        protected String proClient;
        protected String eUser;
        protected int terminalID;
        protected int mktPhaseCD;
        protected String tifCD;
        protected int channel;
        /// <summary>
        /// tifDate is nullable while tifCD is a string. They are stored independently, so a tifCD
        /// can be present alongside a null tifDate.
        /// </summary>
        protected DateTime? tifDate;
        /// <summary>
        /// Stored unscaled: a value of 5 comes back as 5, not 0.05.
        /// </summary>
        protected double protectionPercetage;
        protected String series; //	NOT NULL	St15	VARCHAR(15)
        protected String tradeCode;
        protected int priorityCode;
        protected int portfolioID;
        protected int orderSource;
        protected int legNo; //110
        /// <summary>
        /// A long rather than a bool, so whatever number the sender uses is kept as given.
        /// </summary>
        protected long pendingModify;
        protected String userNode; //112
        protected double lastExecQty; //113
        protected double lastExecPrice;
        protected String orderRoute;
        protected double marginPct; //116
        /// <summary>
        /// signedExecQty and signedExecValue are not derived from execQty and execAvgRate. A fill
        /// of 100 at 10.5 leaves signedExecValue at 0 until the sender stores its own figure.
        /// </summary>
        protected double signedExecQty; //117
        protected double signedExecValue; //118
        protected String externalTransID; //119
        protected String custodianID; //120
        protected double bookedPrice; //121
        /// <summary>
        /// Stored, not computed: with qty 100 and execQty 40 this still reads 0 unless
        /// setRemainingQty(60) is called.
        /// </summary>
        protected double remainingQty; // 122
        protected int oneTouchOrder;
        /// <summary>
        /// ordReqSerialNo and msgSerialNo are longs, so serial numbers beyond the int range are
        /// kept without overflow.
        /// </summary>
        protected long ordReqSerialNo;
        protected int anywhereOrder;
        /// <summary>
        /// venueErrorCode and venueErrorMessage are separate from errorMessage and from the
        /// header's error fields, so a status can hold both kinds of error at once.
        /// </summary>
        protected String venueErrorCode;
        protected String venueErrorMessage;
        protected int replyType;
        protected long msgSerialNo;
        protected int orderSubType;
        protected String counterUserCode;
        protected String omsID;
        protected double units;
        protected double closingRate;
        protected int purchaseType;
        protected String depositorySettlement;
        protected String dpId;
        protected String dpClientCode;
        protected String clientid2;
        protected String clientid3;
        protected String mOH;// MOH
        protected String folioNumber;//FolioNumber
        /// <summary>
        /// Double is System.Double, the same type as double. These five fields therefore cannot be
        /// null and read 0 until set.
        /// </summary>
        protected Double lotSize;
        protected Double priceNumerator;
        protected Double priceDenominator;
        protected Double generalNumerator;
        protected Double generalDenominator;
        //adding fields related to order status flags
        protected String ecMessageCode;
        protected String ecMessage;
        protected String remarks;
        /// <summary>
        /// periodicity is a long while daysOrDates, frequency and monthCombination are ints; each
        /// is stored as given and never combined with the others.
        /// </summary>
        protected long periodicity;
        protected int daysOrDates;
        protected int frequency;
        protected int monthCombination;
        /// <summary>
        /// Created empty by the constructor, so getOrderLegs returns a list rather than null and
        /// setOrderLeg can append straight away.
        /// </summary>
        protected List<RepeatingType> orderLegs;
        /// <summary>
        /// Kept beside orderLegs rather than read from it. setOrderLegs sets it to the list's Count
        /// and setOrderLeg adds one. setNoLegs, or direct changes to the list, can make the two
        /// differ.
        /// </summary>
        protected int noLegs;

        /// <summary>
        /// priceType and spreadPrice are independent of price and triggerPrice; no spread is
        /// computed from them here.
        /// </summary>
        protected int priceType;
        protected double spreadPrice;

        /// <summary>
        /// Kept apart from triggerPrice; setting either leaves the other unchanged.
        /// </summary>
        protected double aleriTriggerPrice;

        /// <summary>
        /// triggeredTime and GoodTillDate are nullable and stay null until set. GoodTillDate is
        /// separate from tifDate.
        /// </summary>
        protected DateTime? triggeredTime;

        protected DateTime? GoodTillDate;
        /// <summary>
        /// Not linked to noLegs or legNo; adding legs through setOrderLeg does not change it.
        /// </summary>
        protected int totalLegNo;

        //new fields in ORP=w2.7.17
        protected String eventId;
        /// <summary>
        /// eventType, lmUniqueID, condition and indexOrSymbol are stored as given and are not
        /// checked against each other or against eventId.
        /// </summary>
        protected String eventType;
        protected String lmUniqueID;
        protected String condition;
        protected int indexOrSymbol;

        /// <summary>
        /// Each instance gets its own new header, so two statuses never share one. The creation
        /// time is local DateTime.Now, taken when the object is built rather than when it is sent.
        /// </summary>
        public OrderStatusDTO()
        {
            OMSDTOHeader header = new OMSDTOHeader();
            header.setCreationTime(DateTime.Now);
            header.setMessageType(MessageTypes.getMessageType(MessageType.ORDER_STATUS));
            setDTOHeader(header);
            // Needed because setOrderLeg and getOrderLeg use the list without a null check;
            // without this the first setOrderLeg would throw NullReferenceException.
            orderLegs = new List<RepeatingType>();
        }
        /// <summary>
        /// Returns null until setRemarks is called.
        /// </summary>
        public String getRemarks()
        {
            return remarks;
        }

        public void setRemarks(String remarks)
        {
            this.remarks = remarks;
        }
        /// <summary>
        /// ecMessageCode and ecMessage are set independently; nothing fills the text from the code.
        /// </summary>
        public void setEcMessageCode(String ecMessageCode)
        {
            this.ecMessageCode = ecMessageCode;
        }

        public String getEcMessageCode()
        {
            return ecMessageCode;
        }

        public void setEcMessage(String ecMessage)
        {
            this.ecMessage = ecMessage;
        }
        public String getEcMessage()
        {
            return ecMessage;
        }
        /// <summary>
        /// Stored as given; quantities elsewhere in the class are neither checked nor rounded
        /// against it.
        /// </summary>
        public void setLotSize(Double lotSize)
        {
            this.lotSize = lotSize;
        }

        public Double getLotSize()
        {
            return lotSize;
        }

        /// <summary>
        /// The numerator and denominator are only stored and never divided here, so a denominator
        /// of 0 raises no error in this class.
        /// </summary>
        public void setPriceNumerator(Double priceNumerator)
        {
            this.priceNumerator = priceNumerator;
        }

        public Double getPriceNumerator()
        {
            return priceNumerator;
        }
        /// <summary>
        /// Takes a Double and stores it in a double field. These are the same type, so no
        /// conversion or null handling occurs.
        /// </summary>
        public void setAleriTriggerPrice(Double aleriTriggerPrice)
        {
            this.aleriTriggerPrice = aleriTriggerPrice;
        }
        public double getAleriTriggerPrice()
        {
            return aleriTriggerPrice;
        }
        public void setPriceDenominator(Double priceDenominator)
        {
            this.priceDenominator = priceDenominator;
        }

        public Double getPriceDenominator()
        {
            return priceDenominator;
        }

        /// <summary>
        /// Stored as given; getSpreadPrice returns it as Double, which is identical to double.
        /// </summary>
        public void setSpreadPrice(Double spreadPrice)
        {
            this.spreadPrice = spreadPrice;
        }

        public Double getSpreadPrice()
        {
            return spreadPrice;
        }

        /// <summary>
        /// Like the price pair, generalNumerator and generalDenominator are stored separately and
        /// never divided, so 0 in either is accepted.
        /// </summary>
        public void setGeneralNumerator(Double generalNumerator)
        {
            this.generalNumerator = generalNumerator;
        }

        public Double getGeneralNumerator()
        {
            return generalNumerator;
        }

        public void setGeneralDenominator(Double generalDenominator)
        {
            this.generalDenominator = generalDenominator;
        }

        public Double getGeneralDenominator()
        {
            return generalDenominator;
        }

        /// <summary>
        /// A plain string with no format check; passing null clears it.
        /// </summary>
        public void setFolioNumber(String folioNumber)
        {
            this.folioNumber = folioNumber;
        }

        public String getFolioNumber()
        {
            return folioNumber;
        }

        /// <summary>
        /// Stored as given; null is accepted and returned as null.
        /// </summary>
        public void setMOH(String mOH)
        {
            this.mOH = mOH;
        }

        public String getMOH()
        {
            return mOH;
        }

        /// <summary>
        /// clientid2 and clientid3 are independent strings; setting one leaves the other unchanged.
        /// </summary>
        public void setClientid2(String clientid2)
        {
            this.clientid2 = clientid2;
        }

        public String getClientid2()
        {
            return clientid2;
        }

        public void setClientid3(String clientid3)
        {
            this.clientid3 = clientid3;
        }

        public String getClientid3()
        {
            return clientid3;
        }

        /// <summary>
        /// A raw int with no range check, defaulting to 0.
        /// </summary>
        public void setPurchaseType(int purchaseType)
        {
            this.purchaseType = purchaseType;
        }

        public int getPurchaseType()
        {
            return purchaseType;
        }

        /// <summary>
        /// Sets totalLegNo only; noLegs and the leg list are unaffected.
        /// </summary>
        public void setTotalLegNo(int totalLegNo)
        {
            this.totalLegNo = totalLegNo;
        }

        public int getTotalLegNo()
        {
            return totalLegNo;
        }

        /// <summary>
        /// depositorySettlement, dpId and dpClientCode are three separate strings, and none is
        /// checked for presence here.
        /// </summary>
        public void setDepositorySettlement(String depositorySettlement)
        {
            this.depositorySettlement = depositorySettlement;
        }

        public String getDepositorySettlement()
        {
            return depositorySettlement;
        }

        public void setDpId(String dpId)
        {
            this.dpId = dpId;
        }

        public String getDpId()
        {
            return dpId;
        }

        public void setDpClientCode(String dpClientCode)
        {
            this.dpClientCode = dpClientCode;
        }

        public String getDpClientCode()
        {
            return dpClientCode;
        }

        /// <summary>
        /// Reads null until set; no currency list is applied.
        /// </summary>
        public String getCurrencyCode()
        {
            return currencyCode;
        }

        public void setCurrencyCode(String currencyCode)
        {
            this.currencyCode = currencyCode;
        }

        ///<summary>
        /// transID      
        ///</summary>
        public long getTransID()
        {
            // transID defaults to 0, so a 0 here may mean it was never set.
            return transID;
        }

        /// <summary>
        /// transID      
        /// </summary>
        public void setTransID(long transID)
        {
            this.transID = transID;
        }

        ///<summary>
        /// itClient      
        ///</summary>
        public bool getItClient()
        {
            // Returns false until setItClient(true) has been called.
            return this.itClient;
        }

        /// <summary>
        /// itClient      
        /// </summary>
        public void setItClient(bool itClient)
        {
            this.itClient = itClient;
        }

        ///<summary>
        /// orderID      
        ///</summary>
        public String getOrderID()
        {
            // A string, so leading zeros or letters survive unchanged; it defaults to null.
            return this.orderID;
        }

        /// <summary>
        /// orderID      
        /// </summary>
        public void setOrderID(String orderID)
        {
            this.orderID = orderID;
        }

        /// <summary>
        /// eventId and the event fields after it are plain strings that read null until set.
        /// </summary>
        public String getEventId()
        {
            return this.eventId;
        }

        public void setEventId(String eventId)
        {
            this.eventId = eventId;
        }

        public String getEventType()
        {
            return this.eventType;
        }

        public void setEventType(String eventType)
        {
            this.eventType = eventType;
        }

        public String getLmUniqueID()
        {
            return this.lmUniqueID;
        }

        public void setLmUniqueID(String lmUniqueID)
        {
            this.lmUniqueID = lmUniqueID;
        }

        public String getCondition()
        {
            return this.condition;
        }

        public void setCondition(String condition)
        {
            this.condition = condition;
        }

        ///<summary>
        /// enteringUserCode      
        ///</summary>
        public String getEnteringUserCode()
        {
            // The entering and ordering codes are separate; this returns only the entering one.
            return this.enteringUserCode;
        }

        /// <summary>
        /// enteringUserCode      
        /// </summary>
        public void setEnteringUserCode(String enteringUserCode)
        {
            this.enteringUserCode = enteringUserCode;
        }

        ///<summary>
        /// enteringAccountID      
        ///</summary>
        public String getEnteringAccountID()
        {
            return this.enteringAccountID;
        }

        /// <summary>
        /// enteringAccountID      
        /// </summary>
        public void setEnteringAccountID(String enteringAccountID)
        {
            this.enteringAccountID = enteringAccountID;
        }

        ///<summary>
        /// orderingUserCode      
        ///</summary>
        public String getOrderingUserCode()
        {
            return this.orderingUserCode;
        }

        /// <summary>
        /// orderingUserCode      
        /// </summary>
        public void setOrderingUserCode(String orderingUserCode)
        {
            this.orderingUserCode = orderingUserCode;
        }

        ///<summary>
        /// orderingAccountID      
        ///</summary>
        public String getOrderingAccountID()
        {
            return this.orderingAccountID;
        }

        /// <summary>
        /// orderingAccountID      
        /// </summary>
        public void setOrderingAccountID(String orderingAccountID)
        {
            this.orderingAccountID = orderingAccountID;
        }

        ///<summary>
        /// orderType      
        ///</summary>
        public Int32 getOrderType()
        {
            // Returns the raw int that was stored; no mapping to a named type happens here.
            return this.orderType;
        }

        /// <summary>
        /// orderType      
        /// </summary>
        public void setOrderType(Int32 orderType)
        {
            this.orderType = orderType;
        }

        ///<summary>
        /// covered      
        ///</summary>
        public Int32 getCovered()
        {
            return this.covered;
        }

        /// <summary>
        /// covered      
        /// </summary>
        public void setCovered(Int32 covered)
        {
            this.covered = covered;
        }

        ///<summary>
        /// openClose      
        ///</summary>
        public Int32 getOpenClose()
        {
            return this.openClose;
        }

        /// <summary>
        /// openClose      
        /// </summary>
        public void setOpenClose(Int32 openClose)
        {
            this.openClose = openClose;
        }

        ///<summary>
        /// venueCode      
        ///</summary>
        public String getVenueCode()
        {
            return this.venueCode;
        }

        /// <summary>
        /// venueCode      
        /// </summary>
        public void setVenueCode(String venueCode)
        {
            this.venueCode = venueCode;
        }

        ///<summary>
        /// securityCode      
        ///</summary>
        public String getSecurityCode()
        {
            return this.securityCode;
        }

        /// <summary>
        /// securityCode      
        /// </summary>
        public void setSecurityCode(String securityCode)
        {
            this.securityCode = securityCode;
        }

        ///<summary>
        /// segment      
        ///</summary>
        public Int32 getSegment()
        {
            return this.segment;
        }

        /// <summary>
        /// segment      
        /// </summary>
        public void setSegment(Int32 segment)
        {
            this.segment = segment;
        }

        ///<summary>
        /// venueScripCode      
        ///</summary>
        public String getVenueScripCode()
        {
            return this.venueScripCode;
        }

        /// <summary>
        /// venueScripCode      
        /// </summary>
        public void setVenueScripCode(String venueScripCode)
        {
            this.venueScripCode = venueScripCode;
        }

        ///<summary>
        /// qty      
        ///</summary>
        public double getQty()
        {
            // Not reduced by execQty or reducedQty; it returns exactly the last value given to
            // setQty.
            return this.qty;
        }

        /// <summary>
        /// qty      
        /// </summary>
        public void setQty(double qty)
        {
            this.qty = qty;
        }

        ///<summary>
        /// price      
        ///</summary>
        public double getPrice()
        {
            // Independent of execAvgRate, lastExecPrice and bookedPrice; each is set on its own.
            return this.price;
        }

        /// <summary>
        /// price      
        /// </summary>
        public void setPrice(double price)
        {
            this.price = price;
        }

        ///<summary>
        /// priceCondition      
        ///</summary>
        public Int32 getPriceCondition()
        {
            return this.priceCondition;
        }

        /// <summary>
        /// priceCondition      
        /// </summary>
        public void setPriceCondition(Int32 priceCondition)
        {
            this.priceCondition = priceCondition;
        }

        ///<summary>
        /// productType      
        ///</summary>
        public Int32 getProductType()
        {
            return this.productType;
        }

        /// <summary>
        /// productType      
        /// </summary>
        public void setProductType(Int32 productType)
        {
            this.productType = productType;
        }

        ///<summary>
        /// buySell      
        ///</summary>
        public Int32 getBuySell()
        {
            // A raw int; any value, including one outside the expected set, is stored and
            // returned.
            return this.buySell;
        }

        /// <summary>
        /// buySell      
        /// </summary>
        public void setBuySell(Int32 buySell)
        {
            this.buySell = buySell;
        }

        ///<summary>
        /// ioc      
        ///</summary>
        public Int32 getIoc()
        {
            return this.ioc;
        }

        /// <summary>
        /// ioc      
        /// </summary>
        public void setIoc(Int32 ioc)
        {
            this.ioc = ioc;
        }

        ///<summary>
        /// discloseQty      
        ///</summary>
        public double getDiscloseQty()
        {
            return this.discloseQty;
        }

        /// <summary>
        /// discloseQty      
        /// </summary>
        public void setDiscloseQty(double discloseQty)
        {
            this.discloseQty = discloseQty;
        }

        ///<summary>
        /// triggerPrice      
        ///</summary>
        public double getTriggerPrice()
        {
            // Reads 0 when none was set, so 0 cannot be told apart from an unset trigger.
            return this.triggerPrice;
        }

        /// <summary>
        /// triggerPrice      
        /// </summary>
        public void setTriggerPrice(double triggerPrice)
        {
            this.triggerPrice = triggerPrice;
        }

        ///<summary>
        /// errorMessage      
        ///</summary>
        public String getErrorMessage()
        {
            // Returns this DTO's errorMessage only; the header keeps its own, reached through
            // getDTOHeader().
            return this.errorMessage;
        }

        /// <summary>
        /// errorMessage      
        /// </summary>
        public void setErrorMessage(String errorMessage)
        {
            this.errorMessage = errorMessage;
        }

        ///<summary>
        /// proClient      
        ///</summary>
        public String getProClient()
        {
            return this.proClient;
        }

        /// <summary>
        /// proClient      
        /// </summary>
        public void setProClient(String proClient)
        {
            this.proClient = proClient;
        }

        ///<summary>
        /// eUser      
        ///</summary>
        public String getEUser()
        {
            return this.eUser;
        }

        /// <summary>
        /// eUser      
        /// </summary>
        public void setEUser(String eUser)
        {
            this.eUser = eUser;
        }

        ///<summary>
        /// terminalID      
        ///</summary>
        public Int32 getTerminalID()
        {
            return this.terminalID;
        }

        /// <summary>
        /// terminalID      
        /// </summary>
        public void setTerminalID(Int32 terminalID)
        {
            this.terminalID = terminalID;
        }

        ///<summary>
        /// mktPhaseCD      
        ///</summary>
        public Int32 getMktPhaseCD()
        {
            return this.mktPhaseCD;
        }

        /// <summary>
        /// mktPhaseCD      
        /// </summary>
        public void setMktPhaseCD(Int32 mktPhaseCD)
        {
            this.mktPhaseCD = mktPhaseCD;
        }

        ///<summary>
        /// tifCD      
        ///</summary>
        public String getTifCD()
        {
            // A string, unlike most of the other code fields here, which are ints.
            return this.tifCD;
        }

        /// <summary>
        /// tifCD      
        /// </summary>
        public void setTifCD(String tifCD)
        {
            this.tifCD = tifCD;
        }

        ///<summary>
        /// channel      
        ///</summary>
        public Int32 getChannel()
        {
            return this.channel;
        }

        /// <summary>
        /// channel      
        /// </summary>
        public void setChannel(Int32 channel)
        {
            this.channel = channel;
        }

        ///<summary>
        /// tifDate      
        ///</summary>
        public DateTime? getTifDate()
        {
            // Returns null when no tifDate was set, because the field is a DateTime?.
            return this.tifDate;
        }

        /// <summary>
        /// tifDate      
        /// </summary>
        public void setTifDate(DateTime? tifDate)
        {
            this.tifDate = tifDate;
        }

        ///<summary>
        /// TriggeredTime      
        ///</summary>
        public DateTime? getTriggeredTime()
        {
            // Stays null until a trigger time is stored.
            return this.triggeredTime;
        }

        /// <summary>
        /// TriggeredTime      
        /// </summary>
        public void setTriggeredTime(DateTime? triggeredTime)
        {
            this.triggeredTime = triggeredTime;
        }

        ///<summary>
        /// GoodTillTime      
        ///</summary>
        public DateTime? getGoodTillDate()
        {
            // Returns null when no good-till value was set. The field name starts with an
            // upper-case G but it is an ordinary instance field.
            return this.GoodTillDate;
        }

        /// <summary>
        /// GoodTillTime      
        /// </summary>
        public void setGoodTillDate(DateTime? GoodTillDate)
        {
            this.GoodTillDate = GoodTillDate;
        }

        ///<summary>
        /// protectionPercetage      
        ///</summary>
        public double getProtectionPercetage()
        {
            // Returns the stored percentage as given, with no scaling.
            return this.protectionPercetage;
        }

        /// <summary>
        /// protectionPercetage      
        /// </summary>
        public void setProtectionPercetage(double protectionPercetage)
        {
            this.protectionPercetage = protectionPercetage;
        }

        ///<summary>
        /// series      
        ///</summary>
        public String getSeries()
        {
            return this.series;
        }

        /// <summary>
        /// series      
        /// </summary>
        public void setSeries(String series)
        {
            this.series = series;
        }

        ///<summary>
        /// tradeCode      
        ///</summary>
        public String getTradeCode()
        {
            return this.tradeCode;
        }

        /// <summary>
        /// tradeCode      
        /// </summary>
        public void setTradeCode(String tradeCode)
        {
            this.tradeCode = tradeCode;
        }

        ///<summary>
        /// priorityCode      
        ///</summary>
        public Int32 getPriorityCode()
        {
            return this.priorityCode;
        }

        /// <summary>
        /// priorityCode      
        /// </summary>
        public void setPriorityCode(Int32 priorityCode)
        {
            this.priorityCode = priorityCode;
        }

        ///<summary>
        /// portfolioID      
        ///</summary>
        public Int32 getPortfolioID()
        {
            return this.portfolioID;
        }

        /// <summary>
        /// portfolioID      
        /// </summary>
        public void setPortfolioID(Int32 portfolioID)
        {
            this.portfolioID = portfolioID;
        }

        ///<summary>
        /// orderSource      
        ///</summary>
        public Int32 getOrderSource()
        {
            return this.orderSource;
        }

        /// <summary>
        /// orderSource      
        /// </summary>
        public void setOrderSource(Int32 orderSource)
        {
            this.orderSource = orderSource;
        }

        ///<summary>
        /// minFillQty      
        ///</summary>
        public double getMinFillQty()
        {
            return this.minFillQty;
        }

        /// <summary>
        /// minFillQty      
        /// </summary>
        public void setMinFillQty(double minFillQty)
        {
            this.minFillQty = minFillQty;
        }

        ///<summary>
        /// legNo      
        ///</summary>
        public Int32 getLegNo()
        {
            // getLegNO calls this method, so both names return the same legNo field.
            return this.legNo;
        }

        /// <summary>
        /// legNo      
        /// </summary>
        public void setLegNo(Int32 legNo)
        {
            // setLegNO forwards here, so a value written through either name is visible through
            // both getters.
            this.legNo = legNo;
        }

        ///<summary>
        /// pendingModify      
        ///</summary>
        public long getPendingModify()
        {
            // Defaults to 0 until setPendingModify is called.
            return this.pendingModify;
        }

        /// <summary>
        /// pendingModify      
        /// </summary>
        public void setPendingModify(long pendingModify)
        {
            this.pendingModify = pendingModify;
        }

        ///<summary>
        /// execQty      
        ///</summary>
        public double getExecQty()
        {
            // Stored as sent and not summed from lastExecQty values: a fill of 30 after one of 50
            // reads 80 only if the sender sets 80.
            return this.execQty;
        }

        /// <summary>
        /// execQty      
        /// </summary>
        public void setExecQty(double execQty)
        {
            this.execQty = execQty;
        }

        ///<summary>
        /// execAvgRate      
        ///</summary>
        public double getExecAvgRate()
        {
            // Not recomputed from fills here; it returns the last value stored.
            return this.execAvgRate;
        }

        /// <summary>
        /// execAvgRate      
        /// </summary>
        public void setExecAvgRate(double execAvgRate)
        {
            this.execAvgRate = execAvgRate;
        }

        ///<summary>
        /// orderStatus      
        ///</summary>
        public Int32 getOrderStatus()
        {
            // Returned as the raw int, with no check that it is a known status.
            return this.orderStatus;
        }

        /// <summary>
        /// orderStatus      
        /// </summary>
        public void setOrderStatus(Int32 orderStatus)
        {
            this.orderStatus = orderStatus;
        }

        ///<summary>
        /// stopLossTriggered      
        ///</summary>
        public Int32 getStopLossTriggered()
        {
            // An int, not a bool; it reads 0 until set.
            return this.stopLossTriggered;
        }

        /// <summary>
        /// stopLossTriggered      
        /// </summary>
        public void setStopLossTriggered(Int32 stopLossTriggered)
        {
            this.stopLossTriggered = stopLossTriggered;
        }

        ///<summary>
        /// orderReplyTime      
        ///</summary>
        public DateTime? getOrderReplyTime()
        {
            // Returns null when no reply time has been stored.
            return this.orderReplyTime;
        }

        /// <summary>
        /// orderReplyTime      
        /// </summary>
        public void setOrderReplyTime(DateTime? orderReplyTime)
        {
            this.orderReplyTime = orderReplyTime;
        }

        ///<summary>
        /// lastVenueModTime      
        ///</summary>
        public String getLastVenueModTime()
        {
            // Returned exactly as the string given, with no date parsing.
            return this.lastVenueModTime;
        }

        /// <summary>
        /// lastVenueModTime      
        /// </summary>
        public void setLastVenueModTime(String lastVenueModTime)
        {
            this.lastVenueModTime = lastVenueModTime;
        }
        #region All The New Added Fields in QuanDTO

        /// <summary>
        /// Reads 0 until setStrikePrice is called.
        /// </summary>
        public double getStrikePrice()
        {

            return strikePrice;
        }

        public void setStrikePrice(double strikePrice)
        {

            this.strikePrice = strikePrice;
        }

        /// <summary>
        /// Returned on its own; qty is not lowered by it.
        /// </summary>
        public double getReducedQty()
        {

            return reducedQty;
        }

        public void setReducedQty(double reducedQty)
        {

            this.reducedQty = reducedQty;
        }

        public String getInstrumentType()
        {

            return instrumentType;
        }

        public void setInstrumentType(String instrumentType)
        {

            this.instrumentType = instrumentType;
        }

        /// <summary>
        /// Returns null for a record with no expiry set.
        /// </summary>
        public DateTime? getExpirationDate()
        {

            return expirationDate;
        }

        public void setExpirationDate(DateTime? expirationDate)
        {

            this.expirationDate = expirationDate;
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

        ///<summary>
        /// userNode      
        ///</summary>
        public String getUserNode()
        {
            // A plain string that stays null until set.
            return this.userNode;
        }

        /// <summary>
        /// userNode      
        /// </summary>
        public void setUserNode(String userNode)
        {
            this.userNode = userNode;
        }

        ///<summary>
        /// lastExecQty      
        ///</summary>
        public double getLastExecQty()
        {
            // Holds only the value last stored; it is not added into execQty here.
            return this.lastExecQty;
        }

        /// <summary>
        /// lastExecQty      
        /// </summary>
        public void setLastExecQty(double lastExecQty)
        {
            this.lastExecQty = lastExecQty;
        }

        ///<summary>
        /// lastExecPrice      
        ///</summary>
        public double getLastExecPrice()
        {
            return this.lastExecPrice;
        }

        /// <summary>
        /// lastExecPrice      
        /// </summary>
        public void setLastExecPrice(double lastExecPrice)
        {
            this.lastExecPrice = lastExecPrice;
        }

        ///<summary>
        /// externalTransID      
        ///</summary>
        public String getExternalTransID()
        {
            return this.externalTransID;
        }

        /// <summary>
        /// externalTransID      
        /// </summary>
        public void setExternalTransID(String externalTransID)
        {
            this.externalTransID = externalTransID;
        }

        ///<summary>
        /// custodianID      
        ///</summary>
        public String getCustodianID()
        {
            return this.custodianID;
        }

        /// <summary>
        /// custodianID      
        /// </summary>
        public void setCustodianID(String custodianID)
        {
            this.custodianID = custodianID;
        }

        ///<summary>
        /// bookedPrice      
        ///</summary>
        public double getBookedPrice()
        {
            // Stored separately from price and execAvgRate.
            return this.bookedPrice;
        }

        /// <summary>
        /// bookedPrice      
        /// </summary>
        public void setBookedPrice(double bookedPrice)
        {
            this.bookedPrice = bookedPrice;
        }

        ///<summary>
        /// orderRoute      
        ///</summary>
        public String getOrderRoute()
        {
            return this.orderRoute;
        }

        /// <summary>
        /// orderRoute      
        /// </summary>
        public void setOrderRoute(String orderRoute)
        {
            this.orderRoute = orderRoute;
        }

        ///<summary>
        /// marginPct      
        ///</summary>
        public double getMarginPct()
        {
            return this.marginPct;
        }

        /// <summary>
        /// marginPct      
        /// </summary>
        public void setMarginPct(double marginPct)
        {
            this.marginPct = marginPct;
        }

        ///<summary>
        /// signedExecQty      
        ///</summary>
        public double getSignedExecQty()
        {
            // Returned as stored. Its sign is whatever the sender used, since nothing here applies
            // buySell to it.
            return this.signedExecQty;
        }

        /// <summary>
        /// signedExecQty      
        /// </summary>
        public void setSignedExecQty(double signedExecQty)
        {
            this.signedExecQty = signedExecQty;
        }

        ///<summary>
        /// signedExecValue      
        ///</summary>
        public double getSignedExecValue()
        {
            return this.signedExecValue;
        }

        /// <summary>
        /// signedExecValue      
        /// </summary>
        public void setSignedExecValue(double signedExecValue)
        {
            this.signedExecValue = signedExecValue;
        }

        ///<summary>
        /// remainingQty      
        ///</summary>
        public double getRemainingQty()
        {
            // Returns the stored remainingQty, not qty minus execQty.
            return this.remainingQty;
        }

        /// <summary>
        /// remainingQty      
        /// </summary>
        public void setRemainingQty(double remainingQty)
        {
            this.remainingQty = remainingQty;
        }

        ///<summary>
        /// oneTouchOrder      
        ///</summary>
        public Int32 getOneTouchOrder()
        {
            // An int that defaults to 0.
            return this.oneTouchOrder;
        }

        /// <summary>
        /// oneTouchOrder      
        /// </summary>
        public void setOneTouchOrder(Int32 oneTouchOrder)
        {
            this.oneTouchOrder = oneTouchOrder;
        }

        ///<summary>
        /// ordReqSerialNo      
        ///</summary>
        public long getOrdReqSerialNo()
        {
            return this.ordReqSerialNo;
        }

        /// <summary>
        /// ordReqSerialNo      
        /// </summary>
        public void setOrdReqSerialNo(long ordReqSerialNo)
        {
            this.ordReqSerialNo = ordReqSerialNo;
        }

        ///<summary>
        /// anywhereOrder      
        ///</summary>
        public Int32 getAnywhereOrder()
        {
            return this.anywhereOrder;
        }

        /// <summary>
        /// anywhereOrder      
        /// </summary>
        public void setAnywhereOrder(Int32 anywhereOrder)
        {
            this.anywhereOrder = anywhereOrder;
        }

        ///<summary>
        /// venueErrorCode      
        ///</summary>
        public String getVenueErrorCode()
        {
            // Kept apart from errorMessage and the header error code.
            return this.venueErrorCode;
        }

        /// <summary>
        /// venueErrorCode      
        /// </summary>
        public void setVenueErrorCode(String venueErrorCode)
        {
            this.venueErrorCode = venueErrorCode;
        }

        ///<summary>
        /// venueErrorMessage      
        ///</summary>
        public String getVenueErrorMessage()
        {
            return this.venueErrorMessage;
        }

        /// <summary>
        /// venueErrorMessage      
        /// </summary>
        public void setVenueErrorMessage(String venueErrorMessage)
        {
            this.venueErrorMessage = venueErrorMessage;
        }

        ///<summary>
        /// replyType      
        ///</summary>
        public Int32 getReplyType()
        {
            // A raw int returned as stored.
            return this.replyType;
        }

        /// <summary>
        /// replyType      
        /// </summary>
        public void setReplyType(Int32 replyType)
        {
            this.replyType = replyType;
        }

        ///<summary>
        /// msgSerialNo      
        ///</summary>
        public long getMsgSerialNo()
        {
            // A long that defaults to 0.
            return this.msgSerialNo;
        }

        /// <summary>
        /// msgSerialNo      
        /// </summary>
        public void setMsgSerialNo(long msgSerialNo)
        {
            this.msgSerialNo = msgSerialNo;
        }

        ///<summary>
        /// orderSubType      
        ///</summary>
        public Int32 getOrderSubType()
        {
            return this.orderSubType;
        }

        /// <summary>
        /// orderSubType      
        /// </summary>
        public void setOrderSubType(Int32 orderSubType)
        {
            this.orderSubType = orderSubType;
        }

        ///<summary>
        /// counterUserCode      
        ///</summary>
        public String getCounterUserCode()
        {
            return this.counterUserCode;
        }

        /// <summary>
        /// counterUserCode      
        /// </summary>
        public void setCounterUserCode(String counterUserCode)
        {
            this.counterUserCode = counterUserCode;
        }

        ///<summary>
        /// omsID      
        ///</summary>
        public String getOmsID()
        {
            // A string separate from orderID and transID.
            return this.omsID;
        }

        /// <summary>
        /// omsID      
        /// </summary>
        public void setOmsID(String omsID)
        {
            this.omsID = omsID;
        }

        ///<summary>
        /// units      
        ///</summary>
        public double getUnits()
        {
            return this.units;
        }

        /// <summary>
        /// units      
        /// </summary>
        public void setUnits(double units)
        {
            this.units = units;
        }

        ///<summary>
        /// ClosingRate      
        ///</summary>
        public double getClosingRate()
        {
            // Reads the field without this.; no other closingRate is in scope, so it returns the
            // value setClosingRate wrote.
            return closingRate;
        }

        /// <summary>
        /// ClosingRate      
        /// </summary>
        public void setClosingRate(double ClosingRate)
        {
            // The parameter ClosingRate differs from the field closingRate only by case. C# is
            // case-sensitive, so this assignment targets the field.
            this.closingRate = ClosingRate;
        }

        ///<summary>
        /// Periodicity      
        ///</summary>
        public long getPeriodicity()
        {
            return periodicity;
        }

        /// <summary>
        /// Periodicity      
        /// </summary>
        public void setPeriodicity(long Periodicity)
        {
            // As with closingRate, the parameter Periodicity and the field periodicity are
            // distinct names because C# is case-sensitive.
            this.periodicity = Periodicity;
        }

        ///<summary>
        /// MonthCombination      
        ///</summary>
        public int getMonthCombination()
        {
            return monthCombination;
        }

        /// <summary>
        /// MonthCombination      
        /// </summary>
        public void setMonthCombination(int monthCombination)
        {
            this.monthCombination = monthCombination;
        }

        ///<summary>
        /// Frequency      
        ///</summary>
        public int getFrequency()
        {
            return frequency;
        }

        /// <summary>
        /// Frequency      
        /// </summary>
        public void setFrequency(int frequency)
        {
            this.frequency = frequency;
        }

        /// <summary>
        /// priceType      
        ///</summary>
        public Int32 getpriceType()
        {
            // getpriceType and setpriceType use a lower-case p but read and write the same
            // priceType field.
            return priceType;
        }

        /// <summary>
        /// priceType      
        /// </summary>
        public void setpriceType(Int32 priceType)
        {
            this.priceType = priceType;
        }

        ///<summary>
        /// IndexOrSymbol      
        ///</summary>
        public Int32 getIndexOrSymbol()
        {
            // A raw int defaulting to 0.
            return indexOrSymbol;
        }

        /// <summary>
        /// IndexOrSymbol      
        /// </summary>
        public void setIndexOrSymbol(Int32 indexOrSymbol)
        {
            this.indexOrSymbol = indexOrSymbol;
        }

        ///<summary>
        /// DaysOrDates      
        ///</summary>
        public int getDaysOrDates()
        {
            // Returned exactly as stored.
            return daysOrDates;
        }

        /// <summary>
        /// DaysOrDates      
        /// </summary>
        public void setDaysOrDates(int daysOrDates)
        {
            this.daysOrDates = daysOrDates;
        }

        ///<summary>
        /// orderLegs      
        ///</summary>
        public List<RepeatingType> getOrderLegs()
        {
            // Returns the live list, not a copy: adding to it changes the legs this DTO holds but
            // leaves noLegs unchanged.
            return orderLegs;
        }

        /// <summary>
        /// orderLegs      
        /// </summary>
        public void setOrderLegs(List<RepeatingType> orderLegs)
        {
            // Keeps the caller's list reference, so later changes the caller makes to that list
            // show here too.
            this.orderLegs = orderLegs;
            // Resets noLegs to the new list's size: passing three legs makes noLegs 3, whatever it
            // was before. A null list is stored first and then Count throws
            // NullReferenceException, leaving orderLegs null.
            this.setNoLegs(this.orderLegs.Count);
        }

        public RepeatingType getOrderLeg(int index)
        {
            // Uses the zero-based List indexer, so an index below 0 or at least Count throws
            // ArgumentOutOfRangeException.
            return orderLegs[index];
        }

        public void setOrderLeg(RepeatingType orderLeg)
        {
            // Appends to the end of the current list, so the new leg's index equals the old Count.
            orderLegs.Add(orderLeg);
            // Keeps noLegs in step with the append: after setOrderLegs with two legs, one
            // setOrderLeg call leaves three legs and noLegs at 3.
            noLegs++;
        }

        ///<summary>
        /// noLegs      
        ///</summary>
        public int getNoLegs()
        {
            // Returns the stored counter, which may differ from getOrderLegs().Count if setNoLegs
            // was called or the list was changed directly.
            return noLegs;
        }

        /// <summary>
        /// noLegs      
        /// </summary>
        public void setNoLegs(int noLegs)
        {
            // Overwrites the counter without touching orderLegs.
            this.noLegs = noLegs;
        }
        #endregion

        /// <summary>
        /// Position and account figures sent with the order status, and the order's sequence and request ids.
        /// </summary>
        private PortfolioStatus portfolioDetails;
        /// <summary>
        /// userAccountStatus and portfolioDetails hold references as given and are null until set.
        /// </summary>
        private UserAccountStatus userAccountStatus;
        /// <summary>
        /// sequenceNumber and sequenceID are two separate longs; neither is generated here.
        /// </summary>
        private long sequenceNumber;
        private long sequenceID;
        /// <summary>
        /// A long, unlike the header's DateTime creation time; no conversion between the two
        /// happens in this class.
        /// </summary>
        private long requestCreationTime;
        /// <summary>
        /// Separate from productType.
        /// </summary>
        private int subProductType;
        private int dnc;
        /// <summary>
        /// Bought and sold quantities and the to-buy and to-sell values are each stored on their
        /// own; nothing here nets buys against sells.
        /// </summary>
        private double boughtQty;
        private double soldQty;
        private double toBuyVal;
        private double toSellVal;
        /// <summary>
        /// The received and converted quantity and value fields are eight independent doubles that
        /// read 0 until set.
        /// </summary>
        private double frmReceivedBuyQty;
        private double frmReceivedSellQty;
        private double frmReceivedBuyVal;
        private double frmReceivedSellVal;
        private double toConvertedBuyQty;
        private double toConvertedSellQty;
        private double toConvertedBuyVal;
        private double toConvertedSellVal;
        /// <summary>
        /// Stored as sent, not computed from the quantities or prices above.
        /// </summary>
        private double bookedPandL;
        /// <summary>
        /// Kept apart from boughtQty and soldQty.
        /// </summary>
        private double pendingBoughtQty;
        private double pendingSoldQty;
        /// <summary>
        /// The position and account accessors from here on store and return references and values
        /// as given, with no checks.
        /// </summary>
        public PortfolioStatus getPortfolioDetails() { return portfolioDetails; }
        public void setPortfolioDetails(PortfolioStatus portfolioDetails) { this.portfolioDetails = portfolioDetails; }
        public UserAccountStatus getUserAccountStatus() { return userAccountStatus; }
        public void setUserAccountStatus(UserAccountStatus userAccountStatus) { this.userAccountStatus = userAccountStatus; }
        public long getSequenceNumber() { return sequenceNumber; }
        public void setSequenceNumber(long sequenceNumber) { this.sequenceNumber = sequenceNumber; }
        public long getSequenceID() { return sequenceID; }
        public void setSequenceID(long sequenceID) { this.sequenceID = sequenceID; }
        /// <summary>
        /// Returns the raw long in whatever units the sender used.
        /// </summary>
        public long getRequestCreationTime() { return requestCreationTime; }
        public void setRequestCreationTime(long requestCreationTime) { this.requestCreationTime = requestCreationTime; }
        public int getSubProductType() { return subProductType; }
        public void setSubProductType(int subProductType) { this.subProductType = subProductType; }
        public int getDnc() { return dnc; }
        public void setDnc(int dnc) { this.dnc = dnc; }
        public double getBoughtQty() { return boughtQty; }
        public void setBoughtQty(double boughtQty) { this.boughtQty = boughtQty; }
        public double getSoldQty() { return soldQty; }
        public void setSoldQty(double soldQty) { this.soldQty = soldQty; }
        public double getToBuyVal() { return toBuyVal; }
        public void setToBuyVal(double toBuyVal) { this.toBuyVal = toBuyVal; }
        public double getToSellVal() { return toSellVal; }
        public void setToSellVal(double toSellVal) { this.toSellVal = toSellVal; }
        public double getFrmReceivedBuyQty() { return frmReceivedBuyQty; }
        public void setFrmReceivedBuyQty(double frmReceivedBuyQty) { this.frmReceivedBuyQty = frmReceivedBuyQty; }
        public double getFrmReceivedSellQty() { return frmReceivedSellQty; }
        public void setFrmReceivedSellQty(double frmReceivedSellQty) { this.frmReceivedSellQty = frmReceivedSellQty; }
        public double getFrmReceivedBuyVal() { return frmReceivedBuyVal; }
        public void setFrmReceivedBuyVal(double frmReceivedBuyVal) { this.frmReceivedBuyVal = frmReceivedBuyVal; }
        public double getFrmReceivedSellVal() { return frmReceivedSellVal; }
        public void setFrmReceivedSellVal(double frmReceivedSellVal) { this.frmReceivedSellVal = frmReceivedSellVal; }
        public double getToConvertedBuyQty() { return toConvertedBuyQty; }
        public void setToConvertedBuyQty(double toConvertedBuyQty) { this.toConvertedBuyQty = toConvertedBuyQty; }
        public double getToConvertedSellQty() { return toConvertedSellQty; }
        public void setToConvertedSellQty(double toConvertedSellQty) { this.toConvertedSellQty = toConvertedSellQty; }
        public double getToConvertedBuyVal() { return toConvertedBuyVal; }
        public void setToConvertedBuyVal(double toConvertedBuyVal) { this.toConvertedBuyVal = toConvertedBuyVal; }
        public double getToConvertedSellVal() { return toConvertedSellVal; }
        public void setToConvertedSellVal(double toConvertedSellVal) { this.toConvertedSellVal = toConvertedSellVal; }
        public double getBookedPandL() { return bookedPandL; }
        public void setBookedPandL(double bookedPandL) { this.bookedPandL = bookedPandL; }
        public double getPendingBoughtQty() { return pendingBoughtQty; }
        public void setPendingBoughtQty(double pendingBoughtQty) { this.pendingBoughtQty = pendingBoughtQty; }
        public double getPendingSoldQty() { return pendingSoldQty; }
        public void setPendingSoldQty(double pendingSoldQty) { this.pendingSoldQty = pendingSoldQty; }
        /// <summary>
        /// Second name for getLegNo; both read legNo.
        /// </summary>
        public Int32 getLegNO() { return getLegNo(); }
        /// <summary>
        /// Second name for setLegNo; both write legNo.
        /// </summary>
        public void setLegNO(Int32 legNo) { setLegNo(legNo); }
    }
}
