/*
 * Builds the portfolio report request on top of the assignment value request: the constructor
 * restamps the header's message type and the method number, and the five get/set pairs only hold
 * filter values for whatever sends the request.
 */
using System;

namespace OMSMessagingAPI.Messages.RMS.Request
{
    /// <summary>
    /// Client portfolio report request (method 32), filtered by product, security and segment.
    /// </summary>
    public class PortfolioRequestDTO : AssignmentValueRequestDTO
    {
        /// <summary>
        /// Filters that are never set keep their defaults: 0 for the two ints and null for the
        /// three codes.
        /// </summary>
        private int productType;
        private String securityCode;
        private int segment;
        private String venueCode;
        private String venueScripCode;

        public PortfolioRequestDTO()
        {
            // This runs after the base constructor, so this message type replaces any that the
            // base set.
            getDTOHeader().setMessageType(MessageTypes.getMessageType(MessageType.RMS_PORTFOLIO_REQUEST));
            setMethodName(32);
        }

        public int getProductType() { return productType; }
        public void setProductType(int productType) { this.productType = productType; }
        public String getSecurityCode() { return securityCode; }
        public void setSecurityCode(String securityCode) { this.securityCode = securityCode; }
        public int getSegment() { return segment; }
        public void setSegment(int segment) { this.segment = segment; }
        public String getVenueCode() { return venueCode; }
        public void setVenueCode(String venueCode) { this.venueCode = venueCode; }
        public String getVenueScripCode() { return venueScripCode; }
        public void setVenueScripCode(String venueScripCode) { this.venueScripCode = venueScripCode; }
    }
}
