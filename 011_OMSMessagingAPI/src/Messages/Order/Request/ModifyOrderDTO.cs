/*
 * Holds an order-modification request as private fields behind get/set pairs, and at construction
 * stamps a header with local time and the modify-order message type. Callers fill the fields
 * through the setters and then call validate, which rejects only a null entering user code or a
 * zero transaction ID; every other field passes through unchecked. Most setters store their
 * argument as given, but setTradingPassword stores the output of SHA1Encryption instead. Numeric
 * fields never set read back as zero, and the two nullable dates read back as null.
 */
using System;
using OMSMessagingAPI.Exceptions;
using OMSMessagingAPI.Util;

namespace OMSMessagingAPI.Messages.Order.request
{
    public class ModifyOrderDTO : OMSDTO
    {
        /// <summary>
        /// String fields like this one stay null until their setter runs; validate never inspects
        /// this one.
        /// </summary>
        private String custodianID;

        /// <summary>
        /// A string identifier kept apart from the numeric transID; validate checks only transID,
        /// so this may remain null.
        /// </summary>
        private String externalTransID;

        /// <summary>
        /// The one string field validate requires: if it is null, validate throws the
        /// entering-user-code error before transID is looked at. An empty string is accepted.
        /// </summary>
        private String enteringUserCode;

        /// <summary>
        /// Not checked by validate, unlike enteringUserCode, so it may stay null.
        /// </summary>
        private String orderingUserCode;

        /// <summary>
        /// Double fields default to 0.0, so an unset price cannot be told apart from an explicit
        /// zero.
        /// </summary>
        private Double strikePrice;

        /// <summary>
        /// Defaults to 0, which validate treats as missing; any non-zero value, negative ones
        /// included, passes.
        /// </summary>
        private Int64 transID;

        /// <summary>
        /// Stored as a raw int code with no range check, so any int set here is carried as is.
        /// </summary>
        private int priceCondition;

        private int orderSource;

        private int channel;

        private Double triggerPrice;

        /// <summary>
        /// Quantities are Double, so fractional values are accepted, and nothing here ties
        /// discloseQty or minFillQty to qty.
        /// </summary>
        private Double discloseQty;

        private Double minFillQty;

        private Double qty;

        private Double price;

        private int legNo;

        private int indexOrSymbol;

        /// <summary>
        /// Leg1, Leg2 and the main leg each keep their own buy/sell code. Nothing keeps them
        /// consistent with one another or with legNo.
        /// </summary>
        private int BuyOrSellLeg1;

        private int BuyOrSellLeg2;

        private int BuyOrSellLegmain;

        private String tifCD;
        
        /// <summary>
        /// Nullable, so null means no date was supplied, unlike the Double fields, where 0 is the
        /// unset value.
        /// </summary>
        private Nullable<DateTime> tifDate;
        
        private int oneTouchOrder;

        private int orderSubType;

        private Double qtyChange;

        private int ioc;

        private string proClient;

        private String venueCode;

        private int productType;

        private int subProductType;
        
        /// <summary>
        /// Kept apart from tifDate; the two nullable dates are set and read independently, so both
        /// can hold values at once.
        /// </summary>
        private Nullable<DateTime> GoodTillDate;

        /// <summary>
        /// Holds whatever SHA1Encryption produced in setTradingPassword, never the raw argument,
        /// because that setter is the only place this field is assigned.
        /// </summary>
        private string tradingPassword;

        private int orderType;

        private int purchaseType;        

        private string depositorySettlement;

        private string mOH;

        /// <summary>
        /// The second and third client each get an id, Name, Pan and Kyc string. All are
        /// independent optional fields with no cross-checking between them.
        /// </summary>
        private string clientid2;

        private string clientid3;

        private string dpId;

        private string dpClientCode;

        private string client2Name;

        private string client2Pan;

        private string client2Kyc;

        private string client3Name;

        private string client3Pan;

        private string client3Kyc;

        private string folioNumber;

        private string remarks;

        private int mktPhaseCD;

        private int priceType;

        /// <summary>
        /// The only 64-bit field among the schedule values; daysOrDates, frequency and
        /// monthCombination are plain int.
        /// </summary>
        private Int64 periodicity;

        private int daysOrDates;

        private int frequency;

        private int monthCombination;

        /// <summary>
        /// Spread and per-leg prices sit beside the single-leg price and triggerPrice. Neither set
        /// is derived from the other, and each is stored exactly as given.
        /// </summary>
        private double SpreadPrice;

        private double PriceLeg1;

        private double TriggerPriceLeg1;

        private double PriceLeg2;

        private double TriggerPriceLeg2;

        /// <summary>
        /// Per-leg condition and type codes, stored independently of the single-leg priceCondition
        /// and priceType.
        /// </summary>
        private int PriceConditionLeg1;
        private int PriceTypeLeg1;
        private int PriceConditionLeg2;
        private int PriceTypeLeg2;
        private string Condition;

        private string SubLmUniqueID;

        private string VenueScripCode;

        /// <summary>
        /// Builds a new header for each instance and attaches it before any setter runs. The
        /// header's creation time is separate from requestCreationTime, which this constructor
        /// leaves at 0.
        /// </summary>
        public ModifyOrderDTO()
        {
            OMSDTOHeader oMSDTOHeader = new OMSDTOHeader();
            oMSDTOHeader.setCreationTime(System.DateTime.Now);
            oMSDTOHeader.setMessageType(MessageTypes.getMessageType(MessageType.MODIFY_ORDER_REQUEST));
            setDTOHeader(oMSDTOHeader);
        }

        public double getSpreadPrice()
        {
            return this.SpreadPrice;
        }
        public double getPriceLeg1()
        {
            return this.PriceLeg1;
        }
        public double getTriggerPriceLeg1()
        {
            return this.TriggerPriceLeg1;
        }
        public double getPriceLeg2()
        {
            return this.PriceLeg2;
        }
        public double getTriggerPriceLeg2()
        {
            return this.TriggerPriceLeg2;
        }

        /// <summary>
        /// Leg setters store values as given, with no check against SpreadPrice or the single-leg
        /// price.
        /// </summary>
        public void setPriceLeg1(double PriceLeg1)
        {
            this.PriceLeg1 = PriceLeg1;
        }
        public void setTriggerPriceLeg1(double TriggerPriceLeg1)
        {
            this.TriggerPriceLeg1 = TriggerPriceLeg1;
        }
        public void setPriceLeg2(double PriceLeg2)
        {
            this.PriceLeg2 = PriceLeg2;
        }
        public void setTriggerPriceLeg2(double TriggerPriceLeg2)
        {
            this.TriggerPriceLeg2 = TriggerPriceLeg2;
        }
        public void setSpreadPrice(double SpreadPrice)
        {
            this.SpreadPrice = SpreadPrice;
        }

        public int getMktPhaseCD()
        {
            return mktPhaseCD;
        }

        public void setMktPhaseCD(int mktPhaseCD)
        {
            this.mktPhaseCD = mktPhaseCD;
        }

        public String getRemarks()
        {
            return this.remarks;
        }

        public void setRemarks(String remarks)
        {
            this.remarks = remarks;
        }

        public int getBuyOrSellLegmain()
        {
            return BuyOrSellLegmain;
        }

        public void setBuyOrSellLegmain(int BuyOrSellLegmain)
        {
            this.BuyOrSellLegmain = BuyOrSellLegmain;
        }
        public int getBuyOrSellLeg1()
        {
            return this.BuyOrSellLeg1;
        }

        public void setBuyOrSellLeg1(int BuyOrSellLeg1)
        {
            this.BuyOrSellLeg1 = BuyOrSellLeg1;
        }
        public int getBuyOrSellLeg2()
        {
            return this.BuyOrSellLeg2;
        }

        public void setBuyOrSellLeg2(int BuyOrSellLeg2)
        {
            this.BuyOrSellLeg2 = BuyOrSellLeg2;
        }
        public String getCondition()
        {
            return this.Condition;
        }
        public void setCondition(String Condition)
        {
            this.Condition = Condition;
        }

        public String getSubLmUniqueID()
        {
            return this.SubLmUniqueID;
        }

        public void setSubLmUniqueID(String SubLmUniqueID)
        {
            this.SubLmUniqueID = SubLmUniqueID;
        }

        public String getVenueScripCode()
        {
            return this.VenueScripCode;
        }

        public void setVenueScripCode(String VenueScripCode)
        {
            this.VenueScripCode = VenueScripCode;
        }

        public void setClient2Name(string client2Name)
        {
            this.client2Name = client2Name;
        }

        public String getClient2Name()
        {
            return this.client2Name;
        }

        /// <summary>
        /// Only client3Name is written here, despite the parameter's name; client2Name is left
        /// untouched.
        /// </summary>
        public void setClient3Name(string client2Name)
        {
            client3Name = client2Name;
        }

        public String getClient3Name()
        {
            return this.client3Name;
        }

        public void setClient2Pan(string client2Pan)
        {
            this.client2Pan = client2Pan;
        }

        public String getClient2Pan()
        {
            return this.client2Pan;
        }

        public void setClient3Pan(string client3Pan)
        {
            this.client3Pan = client3Pan;
        }

        public String getClient3Pan()
        {
            return this.client3Pan;
        }

        public void setClient2Kyc(string client2Kyc)
        {
            this.client2Kyc = client2Kyc;
        }

        public String getClient2Kyc()
        {
            return this.client2Kyc;
        }

        public void setClient3Kyc(string client3Kyc)
        {
            this.client3Kyc = client3Kyc;
        }

        public String getClient3Kyc()
        {
            return this.client3Kyc;
        }

        public void setFolioNumber(string folioNumber)
        {
            this.folioNumber = folioNumber;
        }

        public String getFolioNumber()
        {
            return this.folioNumber;
        }

        public void setMOH(string mOH)
        {
            this.mOH = mOH;
        }

        public String getMOH()
        {
            return this.mOH;
        }

        public void setClientid2(string clientid2)
        {
            this.clientid2 = clientid2;
        }

        public String getClientid2()
        {
            return this.clientid2;
        }

        public void setClientid3(string clientid3)
        {
            this.clientid3 = clientid3;
        }

        public String getClientid3()
        {
            return this.clientid3;
        }

        public int getPurchaseType()
        {
            return this.purchaseType;
        }

        public void setPurchaseType(int purchaseType)
        {
            this.purchaseType = purchaseType;
        }

        public void setDepositorySettlement(string depositorySettlement)
        {
            this.depositorySettlement = depositorySettlement;
        }

        public String getDepositorySettlement()
        {
            return this.depositorySettlement;
        }
        public void setDpId(String dpId)
        {
            this.dpId = dpId;
        }
        public String getDpId()
        {
            return this.dpId;
        }
        
        public void setDpClientCode(String dpClientCode)
        {
            this.dpClientCode = dpClientCode;
        }
        public String getDpClientCode()
        {
            return this.dpClientCode;
        }

        /**
         * For modify/cancel of orders
         */

        public Int64 getTransID()
        {
            // A result of 0 means setTransID was never called, or was called with 0; validate
            // rejects both.
            return this.transID;
        }

        public void setTransID(Int64 transID)
        {
            this.transID = transID;
        }

        public int getPriceCondition()
        {
            return this.priceCondition;
        }

        public void setPriceCondition(int priceCondition)
        {
            this.priceCondition = priceCondition;
        }

        public int getOrderSource()
        {
            return this.orderSource;
        }

        public void setOrderSource(int orderSource)
        {
            this.orderSource = orderSource;
        }

        public Double getTriggerPrice()
        {
            return this.triggerPrice;
        }

        public void setTriggerPrice(Double triggerPrice)
        {
            this.triggerPrice = triggerPrice;
        }

        public Double getDiscloseQty()
        {
            return this.discloseQty;
        }

        public void setDiscloseQty(Double discloseQty)
        {
            this.discloseQty = discloseQty;
        }

        public Double getMinFillQty()
        {
            return this.minFillQty;
        }

        public void setMinFillQty(Double minFillQty)
        {
            this.minFillQty = minFillQty;
        }

        public Double getQty()
        {
            return this.qty;
        }

        public int getLegNo()
        {
            return legNo;
        }

        public void setLegNo(int legNo)
        {
            this.legNo = legNo;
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
        /// Stores qty without comparing it to discloseQty, minFillQty or execQty.
        /// </summary>
        public void setQty(Double qty)
        {
            this.qty = qty;
        }

        public Double getPrice()
        {
            return this.price;
        }

        public void setPrice(Double price)
        {
            this.price = price;
        }

        /**
         * Channel. Channel = Direct / dealer Not meant to be set by the Client.
         */

        public int getChannel()
        {
            return channel;
        }

        public void setChannel(int channel)
        {
            this.channel = channel;
        }

        /**
         * Strike price of the order.
         */

        public Double getStrikePrice()
        {
            return strikePrice;
        }

        public void setStrikePrice(Double strikePrice)
        {
            this.strikePrice = strikePrice;
        }

        /**
         * Entering User Code of the client. So it is a compulsory field that should be set by the client.
         * 
         */
        public String getEnteringUserCode()
        {
            return this.enteringUserCode;
        }

        public void setEnteringUserCode(String enteringUserCode)
        {
            this.enteringUserCode = enteringUserCode;
        }

        public String getCustodianID()
        {
            return this.custodianID;
        }

        public void setCustodianID(String custodianID)
        {
            this.custodianID = custodianID;
        }

        public String getExternalTransID()
        {
            return this.externalTransID;
        }

        public void setExternalTransID(String externalTransID)
        {
            this.externalTransID = externalTransID;
        }
        public String getOrderingUserCode()
        {
            return this.orderingUserCode;
        }

        public void setOrderingUserCode(String orderingUserCode)
        {
            this.orderingUserCode = orderingUserCode;
        }

        public String getTifCD()
        {
            return this.tifCD;
        }

        public void setTifCD(String tifCD)
        {
            this.tifCD = tifCD;
        }

        public Nullable<DateTime> getTifDate()
        {
            // Returns null when no TIF date was set, so callers must handle the empty Nullable.
            return this.tifDate;
           
        }

        public void setTifDate(Nullable<DateTime> tifDate)
        {
            this.tifDate = tifDate;
        }


        public int getOneTouchOrder()
        {
            return this.oneTouchOrder;
        }

        public Nullable<DateTime> getGoodTillDate()
        {
            return this.GoodTillDate;
        }

        public void setGoodTillDate(Nullable<DateTime> GoodTillDate)
        {
            this.GoodTillDate = GoodTillDate;
        }

        public void setOneTouchOrder(int oneTouchOrder)
        {
            this.oneTouchOrder = oneTouchOrder;
        }

        //For Bracket,Stop Loss and OCO orders.
        public int getOrderSubType()
        {
            return this.orderSubType;
        }

        public void setOrderSubType(int orderSubType)
        {
            this.orderSubType = orderSubType;
        }

        //For OCO & Bracket orders.
        public Double getQtyChange()
        {
            return this.qtyChange;
        }

        public void setQtyChange(Double qtyChange)
        {
            this.qtyChange = qtyChange;
        }

        public int getProductType()
        {
            return this.productType;
        }

        public void setProductType(int productType)
        {
            this.productType = productType;
        }

        public int getSubProductType()
        {
            return subProductType;
        }

        public void setSubProductType(int subProductType)
        {
            this.subProductType = subProductType;
        }

        public String getVenueCode()
        {
            return this.venueCode;
        }

        public void setVenueCode(String venueCode)
        {
            this.venueCode = venueCode;
        }

        public String getProClient()
        {
            return this.proClient;
        }

        public void setProClient(String proClient)
        {
            this.proClient = proClient;
        }

        public int getIoc()
        {
            return this.ioc;
        }
        public void setIoc(int ioc)
        {
            this.ioc = ioc;
        }

        public int getOrderType()
        {
            return this.orderType;
        }

        public void setOrderType(int orderType)
        {
            this.orderType = orderType;
        }

        public String getTradingPassword()
        {
            return this.tradingPassword;
        }

        public void setTradingPassword(String tradingPassword)
        {
            // Each call builds a new SHA1Encryption, hands it the given text and stores what
            // getpassword returns. getTradingPassword therefore returns that result, not the
            // input, and calling this setter again starts from the new input rather than the
            // stored value.
            SHA1Encryption encryption = new SHA1Encryption();
            encryption.setpassword(tradingPassword);
            this.tradingPassword = encryption.getpassword();
        }

        public int getPriceType()
        {
            return this.priceType;
        }

        public void setPriceType(int priceType)
        {
            this.priceType = priceType;
        }

        public void setPeriodicity(Int64 Periodicity)
        {
            periodicity = Periodicity;
        }

        public Int64 getPeriodicity()
        {
            return this.periodicity;
        }

        public int getMonthCombination()
        {
            return this.monthCombination;
        }

        public void setMonthCombination(int monthCombination)
        {
            this.monthCombination = monthCombination;
        }

        public int getFrequency()
        {
            return this.frequency;
        }

        public void setFrequency(int frequency)
        {
            this.frequency = frequency;
        }

        public int getPriceConditionLeg1()
        {
            return this.PriceConditionLeg1;
        }

        public void setPriceConditionLeg1(int PriceConditionLeg1)
        {
            this.PriceConditionLeg1 = PriceConditionLeg1;
        }

        public int getPriceTypeLeg1()
        {
            return this.PriceTypeLeg1;
        }

        public void setPriceTypeLeg1(int PriceTypeLeg1)
        {
            this.PriceTypeLeg1 = PriceTypeLeg1;
        }

        public int getPriceConditionLeg2()
        {
            return this.PriceConditionLeg2;
        }

        public void setPriceConditionLeg2(int PriceConditionLeg2)
        {
            this.PriceConditionLeg2 = PriceConditionLeg2;
        }

        public int getPriceTypeLeg2()
        {
            return this.PriceTypeLeg2;
        }

        public void setPriceTypeLeg2(int PriceTypeLeg2)
        {
            this.PriceTypeLeg2 = PriceTypeLeg2;
        }

        public int getDaysOrDates()
        {
            return this.daysOrDates;
        }

        public void setDaysOrDates(int daysOrDates)
        {
            this.daysOrDates = daysOrDates;
        }


        /// <summary>
        /// Checks exactly two fields in a fixed order and throws FrontEndException with the
        /// front-end error category on the first failure. Otherwise it returns normally and changes
        /// no state. A freshly constructed instance fails the first check, so call this only after
        /// the setters.
        /// </summary>
        public void validate()
        {

            // Only null fails here; an empty or blank code passes.
            if (this.getEnteringUserCode() == null)
            {
                throw new FrontEndException(OMSFrontEndErrorCode.getErrorCode(OMSFrontEndErrorCodes.ENTERING_USER_CODE_SHOULD_NOT_BE_NULL),
                                            ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_EXCEPTION),
                                            "ENTERING_USER_CODE_SHOULD_NOT_BE_NULL");
            }

            // Example: with enteringUserCode "U1" and setTransID never called, transID is 0 and
            // this throws TRANS_ID_NOT_FOUND; a transID of -5 would pass.
            if (this.getTransID() == 0)
            {
                throw new FrontEndException(OMSFrontEndErrorCode.getErrorCode(OMSFrontEndErrorCodes.TRANS_ID_NOT_FOUND),
                                            ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_EXCEPTION),
                                            "TRANS_ID_NOT_FOUND");
            }
        
        }

        /// <summary>
        /// A plain long that stays 0 until setRequestCreationTime is called; it is never derived
        /// from the header's creation time.
        /// </summary>
        private long requestCreationTime;
        /// <summary>
        /// Defaults to 0.0 and is never compared with qty in this class.
        /// </summary>
        private double execQty;
        private int clientReqMode;
        public long getRequestCreationTime() { return requestCreationTime; }
        public void setRequestCreationTime(long requestCreationTime) { this.requestCreationTime = requestCreationTime; }
        public double getExecQty() { return execQty; }
        public void setExecQty(double execQty) { this.execQty = execQty; }
        public int getClientReqMode() { return clientReqMode; }
        public void setClientReqMode(int clientReqMode) { this.clientReqMode = clientReqMode; }
    }
}
