/*
 * A reply holder. The constructor stamps the header with the local construction time and the
 * CONDITIONAL_CANCEL_ORDER_RESPONSE code. It carries back only the three user and venue codes,
 * each a plain string field that stays null until set.
 */
using System;

namespace OMSMessagingAPI.Messages.Order.Response
{
    /// <summary>
    /// Reply to a conditional cancel request; the header error code tells the outcome.
    /// </summary>
    public class ConditionalCancelOrderResponseDTO : OMSDTO
    {
        private String enteringUserCode;
        private String orderingUserCode;
        private String venueCode;

        public ConditionalCancelOrderResponseDTO()
        {
            // The header code is the enum's int value, because MessageTypes.getMessageType only
            // casts.
            OMSDTOHeader omsDTOHeader = new OMSDTOHeader();
            omsDTOHeader.setCreationTime(DateTime.Now);
            omsDTOHeader.setMessageType(MessageTypes.getMessageType(MessageType.CONDITIONAL_CANCEL_ORDER_RESPONSE));
            setDTOHeader(omsDTOHeader);
        }

        public String getEnteringUserCode() { return enteringUserCode; }
        public void setEnteringUserCode(String enteringUserCode) { this.enteringUserCode = enteringUserCode; }
        public String getOrderingUserCode() { return orderingUserCode; }
        public void setOrderingUserCode(String orderingUserCode) { this.orderingUserCode = orderingUserCode; }
        public String getVenueCode() { return venueCode; }
        public void setVenueCode(String venueCode) { this.venueCode = venueCode; }
    }
}
