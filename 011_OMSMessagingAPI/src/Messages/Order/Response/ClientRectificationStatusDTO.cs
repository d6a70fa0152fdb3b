/*
 * A push-message holder. The constructor stamps the header with the local construction time and
 * the CLIENT_RECTIFICATION_STATUS code, and the fields are then filled by set calls. Each accessor
 * touches only its own field, with no validation and no derived values.
 */
using System;

namespace OMSMessagingAPI.Messages.Order.Response
{
    /// <summary>
    /// Pushed status of a client code rectification on an order (type 90); Misc1/Misc2 carry the new client code and name.
    /// </summary>
    public class ClientRectificationStatusDTO : OMSDTO
    {
        /// <summary>
        /// transID is a long while orderID is a string, so the two identifiers are held in
        /// different types and cannot be swapped for each other.
        /// </summary>
        private long transID;
        private int buySell;
        private String orderID;
        /// <summary>
        /// orderStatus and buySell are bare ints; any value round-trips, and an unset one reads as
        /// 0.
        /// </summary>
        private int orderStatus;
        private String enteringUserCode;
        private String venueCode;
        private String remarks;
        private String securityCode;
        /// <summary>
        /// This is nullable, so a message with no expiry holds null rather than DateTime.MinValue.
        /// Check HasValue before reading .Value, because .Value on null throws
        /// InvalidOperationException.
        /// </summary>
        private DateTime? expirationDate;
        /// <summary>
        /// qty and price are doubles that default to 0.0, so when read back an unset value cannot
        /// be told apart from a real zero.
        /// </summary>
        private double qty;
        private double price;
        private String ecMessage;

        public ClientRectificationStatusDTO()
        {
            OMSDTOHeader omsDTOHeader = new OMSDTOHeader();
            omsDTOHeader.setCreationTime(DateTime.Now);
            omsDTOHeader.setMessageType(MessageTypes.getMessageType(MessageType.CLIENT_RECTIFICATION_STATUS));
            setDTOHeader(omsDTOHeader);
        }

        public long getTransID() { return transID; }
        public void setTransID(long transID) { this.transID = transID; }
        public int getBuySell() { return buySell; }
        public void setBuySell(int buySell) { this.buySell = buySell; }
        public String getOrderID() { return orderID; }
        public void setOrderID(String orderID) { this.orderID = orderID; }
        public int getOrderStatus() { return orderStatus; }
        public void setOrderStatus(int orderStatus) { this.orderStatus = orderStatus; }
        public String getEnteringUserCode() { return enteringUserCode; }
        public void setEnteringUserCode(String enteringUserCode) { this.enteringUserCode = enteringUserCode; }
        public String getVenueCode() { return venueCode; }
        public void setVenueCode(String venueCode) { this.venueCode = venueCode; }
        public String getRemarks() { return remarks; }
        public void setRemarks(String remarks) { this.remarks = remarks; }
        public String getSecurityCode() { return securityCode; }
        public void setSecurityCode(String securityCode) { this.securityCode = securityCode; }
        public DateTime? getExpirationDate() { return expirationDate; }
        public void setExpirationDate(DateTime? expirationDate) { this.expirationDate = expirationDate; }
        public double getQty() { return qty; }
        public void setQty(double qty) { this.qty = qty; }
        public double getPrice() { return price; }
        public void setPrice(double price) { this.price = price; }
        public String getEcMessage() { return ecMessage; }
        public void setEcMessage(String ecMessage) { this.ecMessage = ecMessage; }
    }
}
