/*
 * Holds one leg of a multi-leg order as a RepeatingType: instrument details, side, codes,
 * quantities and prices, each behind a plain getter and setter pair. The constructor sets message
 * type 89 on the base before any field is filled, so every leg carries it from creation. No setter
 * checks its input, so every value is kept as passed, including null strings and zero or negative
 * numbers.
 */
using System;

namespace OMSMessagingAPI.Messages.Order
{
    public class MLOrderLeg : RepeatingType
    {
        /// <summary>
        /// Set by the caller; nothing here ties it to the leg's position in a list or checks it for
        /// duplicates across legs.
        /// </summary>
        private int legNO;
        private String instrumentType;
        /// <summary>
        /// Double fields start at 0 when never set, so an unset price or quantity reads the same as
        /// an explicit 0.
        /// </summary>
        private Double strikePrice;
        /// <summary>
        /// Defaults to DateTime.MinValue until set; a reader cannot tell that default from a stored
        /// MinValue.
        /// </summary>
        private DateTime expirationDate;
        private String callPut;
        private String style;
        private String series;
        /// <summary>
        /// Plain int; BuySell.validType can test it against BuySellValues, but this class does not
        /// call it.
        /// </summary>
        private int buySell;
        private String securityCode;
        private String venueScripCode;
        private Double triggerPrice;
        private Double discloseQty;
        private Double minFillQty;
        /// <summary>
        /// Kept as a Double, so fractional quantities are stored without rounding.
        /// </summary>
        private Double qty;
        private Double price;
        /// <summary>
        /// Int code stored as given; it is 0 when unset.
        /// </summary>
        private int priceCondition;

        public MLOrderLeg()
            : base()
        {
            setMessageType(89);
        }

        public int getBuySell()
        {
            return buySell;
        }

        public void setBuySell(int buySell)
        {
            this.buySell = buySell;
        }

        public String getCallPut()
        {
            return callPut;
        }

        public void setCallPut(String callPut)
        {
            this.callPut = callPut;
        }

        public Double getDiscloseQty()
        {
            return discloseQty;
        }

        public void setDiscloseQty(Double discloseQty)
        {
            this.discloseQty = discloseQty;
        }

        public DateTime getExpirationDate()
        {
            return expirationDate;
        }

        /// <summary>
        /// Stores the value unchanged, including its DateTimeKind.
        /// </summary>
        public void setExpirationDate(DateTime expirationDate)
        {
            this.expirationDate = expirationDate;
        }

        public String getInstrumentType()
        {
            return instrumentType;
        }

        public void setInstrumentType(String instrumentType)
        {
            this.instrumentType = instrumentType;
        }

        public Double getMinFillQty()
        {
            return minFillQty;
        }

        public void setMinFillQty(Double minFillQty)
        {
            this.minFillQty = minFillQty;
        }

        public Double getPrice()
        {
            return price;
        }

        public void setPrice(Double price)
        {
            this.price = price;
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

        public Double getTriggerPrice()
        {
            return triggerPrice;
        }

        public void setTriggerPrice(Double triggerPrice)
        {
            this.triggerPrice = triggerPrice;
        }

        public String getVenueScripCode()
        {
            return venueScripCode;
        }

        public void setVenueScripCode(String venueScripCode)
        {
            this.venueScripCode = venueScripCode;
        }

        public int getLegNO()
        {
            return legNO;
        }

        /// <summary>
        /// Overwrites any earlier number; no ordering or uniqueness is enforced here.
        /// </summary>
        public void setLegNO(int legNO)
        {
            this.legNO = legNO;
        }

        public int getPriceCondition()
        {
            return priceCondition;
        }

        public void setPriceCondition(int priceCondition)
        {
            this.priceCondition = priceCondition;
        }


    }
}
