/*
 * A mutable request message. The constructor stamps a header with the creation time and this
 * message's type code, and the caller then fills the cancel criteria through the set methods. Each
 * get/set pair only reads or writes its own private field with no checks, so unset ints stay 0 and
 * unset strings stay null.
 */
using System;

namespace OMSMessagingAPI.Messages.Order.Request
{
    /// <summary>
    /// Asks the OMS to cancel a client's pending orders that meet the given order and instrument conditions, for one scrip or one underlying.
    /// </summary>
    public class ConditionalCancelOrderRequestDTO : OMSDTO
    {
        /// <summary>
        /// orderType, buySell and the two condition fields are plain ints; no value is checked or
        /// limited here, so any int is accepted and stored as given.
        /// </summary>
        private int orderType;
        private int buySell;
        private int instrumentConditions;
        private int orderConditions;
        private String enteringUserCode;
        private String orderingUserCode;
        private String venueCode;
        /// <summary>
        /// Scrip and underlying codes are separate fields, and neither setter clears the other, so
        /// both can be set on one request.
        /// </summary>
        private String venueScripCode;
        private String underLyingSecurityCode;
        private String orderID;
        private String remarks;
        private String proClient;

        public ConditionalCancelOrderRequestDTO()
        {
            // The header code is the int value of MessageType.CONDITIONAL_CANCEL_ORDER_REQUEST,
            // because MessageTypes.getMessageType only casts. DateTime.Now gives the local time
            // when the object is built, not when it is sent.
            OMSDTOHeader omsDTOHeader = new OMSDTOHeader();
            omsDTOHeader.setCreationTime(DateTime.Now);
            omsDTOHeader.setMessageType(MessageTypes.getMessageType(MessageType.CONDITIONAL_CANCEL_ORDER_REQUEST));
            setDTOHeader(omsDTOHeader);
        }

        public int getOrderType() { return orderType; }
        public void setOrderType(int orderType) { this.orderType = orderType; }
        public int getBuySell() { return buySell; }
        public void setBuySell(int buySell) { this.buySell = buySell; }
        public int getInstrumentConditions() { return instrumentConditions; }
        public void setInstrumentConditions(int instrumentConditions) { this.instrumentConditions = instrumentConditions; }
        public int getOrderConditions() { return orderConditions; }
        public void setOrderConditions(int orderConditions) { this.orderConditions = orderConditions; }
        public String getEnteringUserCode() { return enteringUserCode; }
        public void setEnteringUserCode(String enteringUserCode) { this.enteringUserCode = enteringUserCode; }
        public String getOrderingUserCode() { return orderingUserCode; }
        public void setOrderingUserCode(String orderingUserCode) { this.orderingUserCode = orderingUserCode; }
        public String getVenueCode() { return venueCode; }
        public void setVenueCode(String venueCode) { this.venueCode = venueCode; }
        public String getVenueScripCode() { return venueScripCode; }
        public void setVenueScripCode(String venueScripCode) { this.venueScripCode = venueScripCode; }
        public String getUnderLyingSecurityCode() { return underLyingSecurityCode; }
        public void setUnderLyingSecurityCode(String underLyingSecurityCode) { this.underLyingSecurityCode = underLyingSecurityCode; }
        public String getOrderID() { return orderID; }
        public void setOrderID(String orderID) { this.orderID = orderID; }
        public String getRemarks() { return remarks; }
        public void setRemarks(String remarks) { this.remarks = remarks; }
        public String getProClient() { return proClient; }
        public void setProClient(String proClient) { this.proClient = proClient; }
    }
}
