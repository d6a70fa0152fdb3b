using System;

namespace OMSMessagingAPI.Messages
{
    /// <summary>
    /// Every field starts at its default: message and the strings null, flags false, numbers 0. A
    /// result that is never filled in therefore reads as not allowed, and a 0 cannot be told apart
    /// from a value that was never set. The class is marked Serializable, so renaming or retyping a
    /// field can change its serialized form.
    /// </summary>
    [Serializable]
    public class ExecutionContext
    {
        /**
         * DTO to hold result of order or security validation.
         */
        /**
         *  messages contains result of order or security validation .
         *  For example if order is restricted for some reason, message contains the description of error.
         *  If order is allowed then message is set to null
         */
        private String message = null;
        /**
         *  if order is allowed then orderAllowed contains true,
         *  if order not allowed then orderAllowed contains false,
         */
        private bool orderAllowed = false;
        /**
         *  used for future use.
         */
        private bool viewOnly = false;
        /**
         *  used for future use.
         */
        private bool marginTradingAllowed = false;
        /**
         *  used for future use.
         */
        private bool marginFundingAllowed = false;
        /**
         *  for bond validation security status can be carry by this variable.
         */
        private String securityStatus = null;
        /**
         *  used for future use.
         */
        private String deniedClientType = null;
        /**
         *  used for future use.
         */
        private String clientType = null;
        /**
         *  buyng power for the user at the time of processing order.
         */
        private double bp;
        /**
         *  required buying power for the security.
         */
        private double requiredBP;
        /**
         *  order value for the order
         */
        private double orderValue;
        /**
         *  minimum order value used for the threshold validation
         */
        private double minimumOrderValue;
        /**
         *  portfolio value of the user.
         */
        private double portFoliototal;
        /**
         *  unsettled portfolio value of the user.
         */
        private double portFolioUnsettledtotal;
        /**
         *  demat holding of the securities
         */
        private double dpHolding;
        /**
         *  required quantity of the securities
         */
        private double requiredHolding;
        /**
         *  bookedPrice is used in 0.5 percent rule, it is the calulated market
         *  Price after book building
         */
        private double bookedPrice;
        /**
         *  essentially used for spread modify.
         */
        private double qty;
        /**
         *  essentially used for spread modify.
         */
        private double price;
        /**
         *  used in the rejection reason as 'Sub Condition'.
         */
        private double qty1;
        /**
         *  used in the rejection reason as 'Sub Condition'.
         */
        private double price1;
        /**
         *  used in the rejection reason as 'Sub Condition'.
         */
        private double qty2;
        /**
         *  used in the rejection reason as 'Sub Condition'.
         */
        private double price2;
        /**
         *  used in the rejection reason as 'Sub Condition'.
         */
        private double qty3;
        /**
         *  used in the rejection reason as 'Sub Condition'.
         */
        private double price3;
        /**
         *  used in the rejection reason as 'Sub Condition'.
         */
        private double qty4;
        /**
         *  used in the rejection reason as 'Sub Condition'.
         */
        private double price4;
        /**
         *  used in the rejection reason as 'Sub Condition'.
         */
        private String misc1 = null;
        /**
         *  used in the rejection reason as 'Sub Condition'.
         */
        private String misc2 = null;
        /**
         *  used in the rejection reason as 'Sub Condition'.
         */
        private String misc3 = null;
        /**
         *  used in the rejection reason as 'Sub Condition'.
         */
        private String misc4 = null;
        /**
         *  used in the rejection reason as 'Sub Condition'.
         */
        private String misc5 = null;
        /**
         *  product in which user trading.
         */
        private int productType;
        /**
         *  Used to calculated the current usage of limit of the FO client.
         */
        private double maxLimit;
        /**
         *  Used to calculated the current usage of limit of the FO client.
         */
        private double usedLimit;
        /**
         *  ceiling price for the security, calculated on price validation.
         */
        private double ceilingPrice;
        /**
         *  floor price for the security, calculated on price validation.
         */
        private double floorPrice;
        /// <summary>
        /// Empty Constructor
        /// </summary>
        public ExecutionContext()
        {
        }
        /// <summary>
        /// Getter method to get the attribute message
        /// </summary>
        public String getMessage()
        {
            // This is null until setMessage is called, so callers must check for null before they
            // show it.
            return this.message;
        }
        /// <summary>
        /// setter method to set the attribute message.
        /// </summary>
	    public void setMessage(String message)
        {
            // Nothing here ties message to orderAllowed. Setting one does not change the other, so
            // a caller that rejects an order has to set both itself.
            this.message = message;
        }
        /// <summary>
        /// getter method to get the attribute orderAllowed.
        /// </summary>
        public bool getOrderAllowed()
        {
            // This is false unless setOrderAllowed(true) was called, so a context that was never
            // filled in counts as a rejection.
            return orderAllowed;
        }
        /// <summary>
        /// setter method to set the attribute orderAllowed.
        /// </summary>
        public void setOrderAllowed(bool orderAllowed)
        {
            // This sets only the flag. message and the numeric fields keep whatever values they
            // already had.
            this.orderAllowed = orderAllowed;
        }
        /// <summary>
        /// Getter method to get the viewOnly
        /// </summary>
        public bool getViewOnly()
        {
            return viewOnly;
        }
        /// <summary>
        /// Setter method for the attribute viewOnly.
        /// </summary>
        public void setViewOnly(bool viewOnly)
        {
            this.viewOnly = viewOnly;
        }
        /// <summary>
        /// Getter method to get the attribute marginTradingAllowed
        /// </summary>
        public bool getMarginTradingAllowed()
        {
            return marginTradingAllowed;
        }
        /// <summary>
        /// Setter method to set the attribute marginTradingAllowed
        /// </summary>
        public void setMarginTradingAllowed(bool marginTradingAllowed)
        {
            this.marginTradingAllowed = marginTradingAllowed;
        }
        /// <summary>
        ///  Getter method to get the attribute marginFundingAllowed
        /// </summary>
        public bool getMarginFundingAllowed()
        {
            return marginFundingAllowed;
        }
        /// <summary>
        /// Setter method to set the attribute marginFundingAllowed
        /// </summary>
	    public void setMarginFundingAllowed(bool marginFundingAllowed)
        {
            this.marginFundingAllowed = marginFundingAllowed;
        }
        /// <summary>
        /// Getter method to get the attribute securityStatus
        /// </summary>
        public String getSecurityStatus()
        {
            // This is null unless a validation step stored a status, so null means no status was
            // set.
            return securityStatus;
        }
        /// <summary>
        /// Setter method ot set the attribute securityStatus
        /// </summary>
        public void setSecurityStatus(String securityStatus)
        {
            this.securityStatus = securityStatus;
        }
        /// <summary>
        /// Getter method to get the property deniedClientType
        /// </summary>
        public String getDeniedClientType()
        {
            return deniedClientType;
        }
        /// <summary>
        /// Setter method to set the property deniedClientType
        /// </summary>
        public void setDeniedClientType(String deniedClientType)
        {
            this.deniedClientType = deniedClientType;
        }
        /// <summary>
        /// Getter method to get the property clientType
        /// </summary>
        public String getClientType()
        {
            return clientType;
        }
        /// <summary>
        /// Setter method to set the property clientType.
        /// </summary>
	    public void setClientType(String clientType)
        {
            this.clientType = clientType;
        }
        /// <summary>
        /// Getter method to get the property bp.
        /// </summary>
        public double getBp()
        {
            // These are plain doubles with no rounding, so sums such as 0.1 + 0.2 can come out as
            // 0.30000000000000004. Compare them with a tolerance, not with ==.
            return bp;
        }
        /// <summary>
        /// Setter method to set the property bp.
        /// </summary>
	    public void setBp(double bp)
        {
            // No range check is made here. Negative and NaN values are stored exactly as given.
            this.bp = bp;
        }
        /// <summary>
        /// Getter method to get the property requiredBP
        /// </summary>
        public double getRequiredBP()
        {
            return requiredBP;
        }
        /// <summary>
        /// Setter method to set the field requiredBP.
        /// </summary>
        public void setRequiredBP(double requiredBP)
        {
            // requiredBP is stored apart from bp. No comparison between them is made in this
            // class, and the caller decides what a shortfall means.
            this.requiredBP = requiredBP;
        }
        /// <summary>
        /// Getter method to get the property orderValue
        /// </summary>
        public double getOrderValue()
        {
            return orderValue;
        }
        /// <summary>
        ///  Setter method to set the property orderValue.
        /// </summary>
        public void setOrderValue(double orderValue)
        {
            this.orderValue = orderValue;
        }
        /// <summary>
        /// Getter method to get the property minimumOrderValue.
        /// </summary>
        public double getMinimumOrderValue()
        {
            // The field stays 0 until it is set. A threshold check that reads it before then
            // compares against 0.
            return minimumOrderValue;
        }
        /// <summary>
        /// Setter method to set the property minimumOrderValue.
        /// </summary>
	    public void setMinimumOrderValue(double minimumOrderValue)
        {
            this.minimumOrderValue = minimumOrderValue;
        }
        /// <summary>
        /// Getter method to get the property portFoliototal.
        /// </summary>
        public double getPortFoliototal()
        {
            return portFoliototal;
        }
        /// <summary>
        /// Setter method to set the property portFoliototal.
        /// </summary>
	    public void setPortFoliototal(double portFoliototal)
        {
            this.portFoliototal = portFoliototal;
        }
        /// <summary>
        /// Getter method to get the property portFolioUnsettledtotal 
        /// </summary>
        public double getPortFolioUnsettledtotal()
        {
            return portFolioUnsettledtotal;
        }
        /// <summary>
        /// Setter method to set the property portFolioUnsettledtotal.
        /// </summary>
	    public void setPortFolioUnsettledtotal(double portFolioUnsettledtotal)
        {
            this.portFolioUnsettledtotal = portFolioUnsettledtotal;
        }
        /// <summary>
        /// Getter method to get the property dpHolding.
        /// </summary>
        public double getDpHolding()
        {
            return dpHolding;
        }
        /// <summary>
        /// Setter method to set the property dpHolding.
        /// </summary>
	    public void setDpHolding(double dpHolding)
        {
            this.dpHolding = dpHolding;
        }
        /// <summary>
        /// Getter method to get the property requiredHolding.
        /// </summary>
        public double getRequiredHolding()
        {
            return requiredHolding;
        }
        /// <summary>
        /// Setter method to set the property requiredHolding.
        /// </summary>
	    public void setRequiredHolding(double requiredHolding)
        {
            this.requiredHolding = requiredHolding;
        }
        /// <summary>
        /// Getter method to get the property bookedPrice
        /// </summary>
        public double getBookedPrice()
        {
            // The default is 0, so a price rule that divides by bookedPrice before it is set would
            // divide by zero.
            return bookedPrice;
        }
        /// <summary>
        /// Setter method to set the property bookedPrice.
        /// </summary>
        public void setBookedPrice(double bookedPrice)
        {
            this.bookedPrice = bookedPrice;
        }
        /// <summary>
        /// Getter method to get the property qty
        /// </summary>
        public double getQty()
        {
            // qty and price are separate from the numbered qty1..qty4 and price1..price4 pairs.
            // Mixing them up would put spread values into the wrong fields.
            return qty;
        }
        /// <summary>
        /// Setter method to set the property qty.
        /// </summary>
        public void setQty(double qty)
        {
            this.qty = qty;
        }
        /// <summary>
        /// Getter method to get the property price
        /// </summary>
        public double getPrice()
        {
            return price;
        }
        /// <summary>
        /// Setter method to set the property price.
        /// </summary>
        public void setPrice(double price)
        {
            this.price = price;
        }
        /// <summary>
        /// Getter method to get the property qty1.
        /// </summary>
        public double getQty1()
        {
            // The numbered pairs carry sub-condition details. Each qtyN goes with priceN of the
            // same number, and nothing here keeps the pairs consistent.
            return qty1;
        }
        /// <summary>
        /// Setter method to set the property qty1.
        /// </summary>
        public void setQty1(double qty1)
        {
            this.qty1 = qty1;
        }
        /// <summary>
        /// Getter method to get the property price1.
        /// </summary>
        public double getPrice1()
        {
            return price1;
        }
        /// <summary>
        /// Setter method to set the property price1.
        /// </summary>
	    public void setPrice1(double price1)
        {
            this.price1 = price1;
        }
        /// <summary>
        /// Getter method to get the property qty2
        /// </summary>
        public double getQty2()
        {
            return qty2;
        }
        /// <summary>
        /// Setter method to set the property qty2.
        /// </summary>
        public void setQty2(double qty2)
        {
            this.qty2 = qty2;
        }
        /// <summary>
        /// Getter method to get the property price2
        /// </summary>
        public double getPrice2()
        {
            return price2;
        }
        /// <summary>
        /// Setter method to set the property price2.
        /// </summary>
        public void setPrice2(double price2)
        {
            this.price2 = price2;
        }
        /// <summary>
        /// Getter method to get the property qty3
        /// </summary>
        public double getQty3()
        {
            return qty3;
        }
        /// <summary>
        /// Setter method to set the property qty3.
        /// </summary>
        public void setQty3(double qty3)
        {
            this.qty3 = qty3;
        }
        /// <summary>
        /// Getter method to get the property price3
        /// </summary>
        public double getPrice3()
        {
            return price3;
        }
        /// <summary>
        /// Setter method to set the property price3.
        /// </summary>
        public void setPrice3(double price3)
        {
            this.price3 = price3;
        }
        /// <summary>
        /// Getter method to get the property qty4.
        /// </summary>
        public double getQty4()
        {
            return qty4;
        }
        /// <summary>
        /// Setter method to set the property qty4.
        /// </summary>
        public void setQty4(double qty4)
        {
            this.qty4 = qty4;
        }
        /// <summary>
        /// Getter method to get the property price4
        /// </summary>
        public double getPrice4()
        {
            return price4;
        }
        /// <summary>
        /// Setter method to set the property price4.
        /// </summary>
        public void setPrice4(double price4)
        {
            this.price4 = price4;
        }
        /// <summary>
        /// Getter method to get the property misc1
        /// </summary>
	    public String getMisc1()
        {
            // misc1..misc5 default to null, so text built from them must handle missing parts.
            return misc1;
        }
        /// <summary>
        /// Setter method to set the property misc1.
        /// </summary>
	    public void setMisc1(String misc1)
        {
            this.misc1 = misc1;
        }
        /// <summary>
        /// Getter method to get the property misc2
        /// </summary>
        public String getMisc2()
        {
            return misc2;
        }
        /// <summary>
        /// Setter method to set the property misc2.
        /// </summary>
        public void setMisc2(String misc2)
        {
            this.misc2 = misc2;
        }
        /// <summary>
        /// Getter method to get the property misc3
        /// </summary>
        public String getMisc3()
        {
            return misc3;
        }
        /// <summary>
        /// Setter method to set the property misc3.
        /// </summary>
        public void setMisc3(String misc3)
        {
            this.misc3 = misc3;
        }
        /// <summary>
        /// Getter method to get the property misc4
        /// </summary>
        public String getMisc4()
        {
            return misc4;
        }
        /// <summary>
        /// Setter method to set the property misc4.
        /// </summary>
        public void setMisc4(String misc4)
        {
            this.misc4 = misc4;
        }
        /// <summary>
        /// Getter method to get the property misc5
        /// </summary>
        public String getMisc5()
        {
            return misc5;
        }
        /// <summary>
        /// Setter method to set the property misc5.
        /// </summary>
	    public void setMisc5(String misc5)
        {
            this.misc5 = misc5;
        }
        /// <summary>
        /// Getter method to get the property productType
        /// </summary>
        public int getProductType()
        {
            // The int is stored unchecked, so any number is accepted, including values no product
            // uses.
            return productType;
        }
        /// <summary>
        /// Setter method to set the property productType.
        /// </summary>
        public void setProductType(int ProductType)
        {
            // The parameter starts with a capital letter, so this line has to assign productType
            // without this. The names differ only by case.
            productType = ProductType;
        }
        /// <summary>
        /// Getter method to get the property maxLimit
        /// </summary>
        public double getMaxLimit()
        {
            // maxLimit and usedLimit are independent. Remaining limit works out as maxLimit -
            // usedLimit, for example 1000 - 250 = 750. Nothing here stops usedLimit from going
            // above maxLimit.
            return maxLimit;
        }
        /// <summary>
        /// Setter method to set the property maxLimit.
        /// </summary>
        public void setMaxLimit(double maxLimit)
        {
            this.maxLimit = maxLimit;
        }
        /// <summary>
        /// Getter method to get the property usedLimit
        /// </summary>
        public double getUsedLimit()
        {
            return usedLimit;
        }
        /// <summary>
        /// Setter method to set the property usedLimit.
        /// </summary>
        public void setUsedLimit(double usedLimit)
        {
            this.usedLimit = usedLimit;
        }
        /// <summary>
        /// Getter method to get the property ceilingPrice.
        /// </summary>
        public double getCeilingPrice()
        {
            // ceilingPrice and floorPrice are stored unchecked, so nothing enforces floor <=
            // ceiling.
            return ceilingPrice;
        }
        /// <summary>
        /// Setter method to set the property ceilingPrice.
        /// </summary>
        public void setCeilingPrice(double ceilingPrice)
        {
            this.ceilingPrice = ceilingPrice;
        }
        /// <summary>
        /// Getter method to get the property floorPrice.
        /// </summary>
        public double getFloorPrice()
        {
            return floorPrice;
        }
        /// <summary>
        /// Setter method to set the property floorPrice.
        /// </summary>
        public void setFloorPrice(double floorPrice)
        {
            this.floorPrice = floorPrice;
        }

        /// <summary>
        /// Commodity group and its session end, reported with an order rejected after the session.
        /// </summary>
        private String commodityGroup;
        private String sessionEndTime;
        public String getCommodityGroup() { return commodityGroup; }
        public void setCommodityGroup(String commodityGroup) { this.commodityGroup = commodityGroup; }
        public String getSessionEndTime() { return sessionEndTime; }
        public void setSessionEndTime(String sessionEndTime) { this.sessionEndTime = sessionEndTime; }
    }
}
