/*
 * Carries the reply to an order modification. The constructor stamps a header with the current
 * local time and the modify-order-response message type. The rest is a flat set of order fields
 * that whoever builds or reads the reply fills and reads through get/set pairs. No field is
 * checked or derived from another: each setter stores the value as given and each getter returns
 * it unchanged. Fields that are never set keep their defaults, 0 for numbers and null for strings.
 */
using System;
using OMSMessagingAPI.Exceptions;

namespace OMSMessagingAPI.Messages.Order.response
{
    public class ModifyOrderResponseDTO : OMSDTO
    {
        public ModifyOrderResponseDTO()
        {
            // The header is attached at construction, so every instance has a message type and
            // creation time before any field is set.
            OMSDTOHeader dtoHeader = new OMSDTOHeader();
            dtoHeader.setCreationTime(DateTime.Now);
            dtoHeader.setMessageType(MessageTypes.getMessageType(MessageType.MODIFY_ORDER_RESPONSE));

            this.setDTOHeader(dtoHeader);
        }

        /// <summary>
        /// custodianID and externalTransID are strings, unlike the numeric terminal and transaction
        /// IDs, so an unset one reads as null rather than 0.
        /// </summary>
        private String custodianID;
        private String externalTransID;
        private int terminalID;
        /// <summary>
        /// transID is a long, so transaction numbers beyond the int range are kept intact.
        /// </summary>
        private long transID;
        private String orderingUserCode;
        private String enteringUserCode;
        /// <summary>
        /// Prices and quantities are doubles, so quantities can carry fractions and all of these
        /// values are subject to floating-point rounding.
        /// </summary>
        private double strikePrice;
        private int priceCondition;
        private double triggerPrice;
        private double discloseQty;
        private double minFillQty;
        private double qty;
        private double price;
        private String orderID;
        /// <summary>
        /// orderStatus is a bare int, and this class places no limit on which codes it accepts.
        /// </summary>
        private int orderStatus;

        public int getTerminalID()
        {
            return this.terminalID;
        }

        public void setTerminalID(int terminalID)
        {
            this.terminalID = terminalID;
        }

        public long getTransID()
        {
            return this.transID;
        }

        public void setTransID(long transID)
        {
            this.transID = transID;
        }

        public String getEnteringUserCode()
        {
            return this.enteringUserCode;
        }

        public void setEnteringUserCode(String enteringUserCode)
        {
            this.enteringUserCode = enteringUserCode;
        }

        public double getStrikePrice()
        {
            return this.strikePrice;
        }

        public void setStrikePrice(double strikePrice)
        {
            this.strikePrice = strikePrice;
        }

        public int getPriceCondition()
        {
            return this.priceCondition;
        }

        public void setPriceCondition(int priceCondition)
        {
            this.priceCondition = priceCondition;
        }

        public double getTriggerPrice()
        {
            return this.triggerPrice;
        }

        public void setTriggerPrice(double triggerPrice)
        {
            this.triggerPrice = triggerPrice;
        }

        public double getDiscloseQty()
        {
            return this.discloseQty;
        }

        public void setDiscloseQty(double discloseQty)
        {
            this.discloseQty = discloseQty;
        }

        public double getMinFillQty()
        {
            return this.minFillQty;
        }

        public void setMinFillQty(double minFillQty)
        {
            this.minFillQty = minFillQty;
        }

        public double getQty()
        {
            return this.qty;
        }

        public void setQty(double qty)
        {
            this.qty = qty;
        }

        public double getPrice()
        {
            return this.price;
        }

        public void setPrice(double price)
        {
            this.price = price;
        }

        public String getOrderID()
        {
            return this.orderID;
        }

        public void setOrderID(String orderID)
        {
            this.orderID = orderID;
        }

        public int getOrderStatus()
        {
            return this.orderStatus;
        }

        public void setOrderStatus(int orderStatus)
        {
            this.orderStatus = orderStatus;
        }

        public String getOrderingUserCode()
        {
            return this.orderingUserCode;
        }
        
        public void setOrderingUserCode(String orderingUserCode)
        {
            this.orderingUserCode = orderingUserCode;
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
    }
}
