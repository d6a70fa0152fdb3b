/*
 * Extends the conversion reply with nested PortfolioStatus objects for both sides, a
 * UserAccountStatus and numerator/denominator figures. Construction runs the base constructor
 * first, which builds and stores the header, and then only the message type is switched to the
 * status code.
 */
using System;

namespace OMSMessagingAPI.Messages.Order.Response
{
    /// <summary>
    /// Pushed status of a product type conversion: the position on both sides and the client's account.
    /// </summary>
    public class ProductTypeConversionStatusDTO : ProductTypeConversionResponseDTO
    {
        public ProductTypeConversionStatusDTO()
        {
            // This relies on C# running the base constructor before this body, so the header
            // stamped there is already in place; its creation time is kept and only the type code
            // changes.
            getDTOHeader().setMessageType(MessageTypes.getMessageType(MessageType.PRODUCTTYPE_CONVERSION_STATUS));
        }

        /// <summary>
        /// The nested objects are null until set, so readers must check them before calling their
        /// getters.
        /// </summary>
        private PortfolioStatus fromPortfolioStatus;
        private PortfolioStatus toPortfolioStatus;
        private UserAccountStatus userAccountStatus;
        private double lotSize;
        /// <summary>
        /// Numerator and denominator pairs are stored as given and never reduced. Both default to
        /// 0.0, and dividing a double by 0.0 gives Infinity or NaN rather than an exception.
        /// </summary>
        private double priceNumerator;
        private double priceDenominator;
        private double generalNumerator;
        private double generalDenominator;
        public PortfolioStatus getFromPortfolioStatus() { return fromPortfolioStatus; }
        public void setFromPortfolioStatus(PortfolioStatus fromPortfolioStatus) { this.fromPortfolioStatus = fromPortfolioStatus; }
        public PortfolioStatus getToPortfolioStatus() { return toPortfolioStatus; }
        public void setToPortfolioStatus(PortfolioStatus toPortfolioStatus) { this.toPortfolioStatus = toPortfolioStatus; }
        public UserAccountStatus getUserAccountStatus() { return userAccountStatus; }
        public void setUserAccountStatus(UserAccountStatus userAccountStatus) { this.userAccountStatus = userAccountStatus; }
        public double getLotSize() { return lotSize; }
        public void setLotSize(double lotSize) { this.lotSize = lotSize; }
        public double getPriceNumerator() { return priceNumerator; }
        public void setPriceNumerator(double priceNumerator) { this.priceNumerator = priceNumerator; }
        public double getPriceDenominator() { return priceDenominator; }
        public void setPriceDenominator(double priceDenominator) { this.priceDenominator = priceDenominator; }
        public double getGeneralNumerator() { return generalNumerator; }
        public void setGeneralNumerator(double generalNumerator) { this.generalNumerator = generalNumerator; }
        public double getGeneralDenominator() { return generalDenominator; }
        public void setGeneralDenominator(double generalDenominator) { this.generalDenominator = generalDenominator; }
    }
}
