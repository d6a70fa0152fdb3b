/*
 * Describes one position leg in a portfolio message: security and venue codes, buy/sell and
 * product type as raw ints, closing and settlement prices, and running totals for bought, sold,
 * pending and open quantities. The constructor stamps the leg with the PORTFOLIO_LEG message type
 * through RepeatingType, so the leg can be told apart in a list of mixed RepeatingType entries.
 * Every other member is a plain getter or setter with no checks and no link between fields, so
 * setting one field never updates another.
 */
using OMSMessagingAPI.Messages.Order;
#region Using Directives

#endregion Using Directives
namespace OMSMessagingAPI.Messages.AS.Request
{   
    public class Portfolio : RepeatingType
    {
        private string venueScripCode;
        private string userCode;
        private string venueCode;
        private string InstrumentType;
        private string  underlyingSecurityCode;
        /// <summary>
        /// buySell and productType are stored exactly as given; nothing here checks them against a
        /// list of valid values.
        /// </summary>
        private int buySell;
        /// <summary>
        /// qty is a double while the other quantity fields are decimal, so arithmetic mixing them
        /// does not compile without an explicit cast in one direction or the other.
        /// </summary>
        private double qty;
        private string securityCode;
        /// <summary>
        /// ClosingRate and the decimal counters below have no access modifier, so C# makes them
        /// private; they are reachable only through their getters and setters.
        /// </summary>
        decimal ClosingRate;
        private int productType;
        private string CallPut;
        /// <summary>
        /// These counters start at 0, so a leg that was never filled in reports zero bought, sold,
        /// pending and open quantities rather than a missing value.
        /// </summary>
        decimal bought = 0;
        decimal sold = 0;
        decimal buyPending = 0;
        decimal sellPending = 0;
        decimal qtyFactor = 0 ;
        decimal marketLot = 0; 
        decimal marginPerLot = 0;
        decimal openBuyQty = 0;
        decimal openSellQty = 0;
        decimal settlementPrice = 0;

        /// <summary>
        /// The message type comes from MessageTypes.getMessageType at construction, so a new leg
        /// identifies itself before any field is filled; setMessageType can still overwrite it
        /// later.
        /// </summary>
        public Portfolio() {
            setMessageType(MessageTypes.getMessageType(MessageType.PORTFOLIO_LEG));
        }

        public string getCallPut() {
            return CallPut;
        }

        public void setCallPut(string CallPut) {
            this.CallPut = CallPut;
        }
        public decimal getClosingRate() {
            return ClosingRate;
        }

        public void setClosingRate(decimal ClosingRate) {
            this.ClosingRate = ClosingRate;
        }
        
        public string getInstrumentType() {
            return InstrumentType;
        }

        public void setInstrumentType(string InstrumentType) {
            this.InstrumentType = InstrumentType;
        }
        public decimal getBought() {
            return bought;
        }

        public void setBought(decimal bought) {
            this.bought = bought;
        }

        public decimal getBuyPending() {
            return buyPending;
        }

        public void setBuyPending(decimal buyPending) {
            this.buyPending = buyPending;
        }

        public int getBuySell() {
            return buySell;
        }

        public void setBuySell(int buySell) {
            this.buySell = buySell;
        }

        public decimal getMarginPerLot() {
            return marginPerLot;
        }

        public void setMarginPerLot(decimal marginPerLot) {
            this.marginPerLot = marginPerLot;
        }
        public decimal getMarketLot() {
            return marketLot;
        }

        public void setMarketLot(decimal marketLot) {
            this.marketLot = marketLot;
        }
        public decimal getOpenBuyQty() {
            return openBuyQty;
        }

        public void setOpenBuyQty(decimal openBuyQty) {
            this.openBuyQty = openBuyQty;
        }
        public decimal getOpenSellQty() {
            return openSellQty;
        }

        public void setOpenSellQty(decimal openSellQty) {
            this.openSellQty = openSellQty;
        }
        public int getProductType() {
            return productType;
        }

        public void setProductType(int productType) {
            this.productType = productType;
        }
        public double getQty() {
            return qty;
        }

        /// <summary>
        /// Accepts any double, including negatives, zero or NaN, without validation.
        /// </summary>
        public void setQty(double qty) {
            this.qty = qty;
        }

        public decimal getQtyFactor() {
            return qtyFactor;
        }

        public void setQtyFactor(decimal qtyFactor) {
            this.qtyFactor = qtyFactor;
        }
        public string getSecurityCode() {
            return securityCode;
        }

        public void setSecurityCode(string securityCode) {
            this.securityCode = securityCode;
        }
        public decimal getSellPending() {
            return sellPending;
        }

        public void setSellPending(decimal sellPending) {
            this.sellPending = sellPending;
        }

        public decimal getSettlementPrice() {
            return settlementPrice;
        }

        public void setSettlementPrice(decimal settlementPrice) {
            this.settlementPrice = settlementPrice;
        }
        public decimal getSold() {
            return sold;
        }

        public void setSold(decimal sold) {
            this.sold = sold;
        }
        public string getUnderlyingSecurityCode() {
            return underlyingSecurityCode;
        }

        public void setUnderlyingSecurityCode(string underlyingSecurityCode) {
            this.underlyingSecurityCode = underlyingSecurityCode;
        }
        public string getUserCode() {
            return userCode;
        }

        public void setUserCode(string userCode) {
            this.userCode = userCode;
        }
        public string getVenueCode() {
            return venueCode;
        }

        public void setVenueCode(string venueCode) {
            this.venueCode = venueCode;
        }
        public string getVenueScripCode() {
            return venueScripCode;
        }

        public void setVenueScripCode(string venueScripCode) {
            this.venueScripCode = venueScripCode;
        }
    }
}
