/*
 * Holds one position maintenance request. The constructor stamps the header with the construction
 * time and the POSITION_MAINTENANCE_REQUEST code, and callers then set the client, scrip, quantity
 * and request fields. The accessors are bare field reads and writes, so unset numbers stay 0 and
 * unset codes stay null.
 */
using System;

namespace OMSMessagingAPI.Messages.Order.Request
{
    /// <summary>
    /// Position maintenance (option exercise or its modification/cancellation) for a client's position in one scrip.
    /// </summary>
    public class PositionMaintenanceReqDTO : OMSDTO
    {
        private String enteringUserCode;
        private String orderingUserCode;
        private String venueCode;
        private String venueScripCode;
        /// <summary>
        /// qty is a double, so fractional quantities pass through unchanged; no setter rejects zero
        /// or negative values.
        /// </summary>
        private double qty;
        /// <summary>
        /// requestType takes any int. The requestType enum in FieldType lists codes 1 to 6,
        /// EXERCISE to DELIVERY, but it is not applied here, so an enum value must be cast to int
        /// before it is passed to setRequestType.
        /// </summary>
        private int requestType;
        private int mktPhaseCD;
        private int channel;
        private int productType;
        private int buySell;
        private int orderType;
        private int orderSource;
        /// <summary>
        /// requestID is a 64-bit long, so values beyond int range are kept whole.
        /// </summary>
        private long requestID;

        public PositionMaintenanceReqDTO()
        {
            OMSDTOHeader omsDTOHeader = new OMSDTOHeader();
            // This is the local time at construction, not at send; an object built early and sent
            // later carries the earlier stamp.
            omsDTOHeader.setCreationTime(DateTime.Now);
            omsDTOHeader.setMessageType(MessageTypes.getMessageType(MessageType.POSITION_MAINTENANCE_REQUEST));
            setDTOHeader(omsDTOHeader);
        }

        public String getEnteringUserCode() { return enteringUserCode; }
        public void setEnteringUserCode(String enteringUserCode) { this.enteringUserCode = enteringUserCode; }
        public String getOrderingUserCode() { return orderingUserCode; }
        public void setOrderingUserCode(String orderingUserCode) { this.orderingUserCode = orderingUserCode; }
        public String getVenueCode() { return venueCode; }
        public void setVenueCode(String venueCode) { this.venueCode = venueCode; }
        public String getVenueScripCode() { return venueScripCode; }
        public void setVenueScripCode(String venueScripCode) { this.venueScripCode = venueScripCode; }
        public double getQty() { return qty; }
        public void setQty(double qty) { this.qty = qty; }
        public int getRequestType() { return requestType; }
        public void setRequestType(int requestType) { this.requestType = requestType; }
        public int getMktPhaseCD() { return mktPhaseCD; }
        public void setMktPhaseCD(int mktPhaseCD) { this.mktPhaseCD = mktPhaseCD; }
        public int getChannel() { return channel; }
        public void setChannel(int channel) { this.channel = channel; }
        public int getProductType() { return productType; }
        public void setProductType(int productType) { this.productType = productType; }
        public int getBuySell() { return buySell; }
        public void setBuySell(int buySell) { this.buySell = buySell; }
        public int getOrderType() { return orderType; }
        public void setOrderType(int orderType) { this.orderType = orderType; }
        public int getOrderSource() { return orderSource; }
        public void setOrderSource(int orderSource) { this.orderSource = orderSource; }
        public long getRequestID() { return requestID; }
        public void setRequestID(long requestID) { this.requestID = requestID; }
    }
}
