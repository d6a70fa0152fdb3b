/*
 * Holds the fields of a cancel-order response: identifiers for the order, transaction, users,
 * terminal and custodian, plus an integer order status. The constructor stamps a new header with
 * the local creation time and the CANCEL_ORDER_RESPONSE message type. Every other field is filled
 * through plain setters with no checks.
 */
namespace OMSMessagingAPI.Messages.Order.response
{
    public class CancelOrderResponseDTO : OMSDTO
    {
        /// <summary>
        /// String fields stay null and numeric fields stay 0 until set; nothing here rejects
        /// missing values.
        /// </summary>
        private string custodianID;
        private string externalTransID;
        private int terminalID;
        private long transID;
        private string orderingUserCode;
        private string enteringUserCode;
        private string orderID;
        /// <summary>
        /// Kept as a raw integer code; this class gives no meaning to its values.
        /// </summary>
        private int orderStatus;


        public CancelOrderResponseDTO()
        {
            OMSDTOHeader header = new OMSDTOHeader();
            header.setCreationTime(System.DateTime.Now);
            header.setMessageType(MessageTypes.getMessageType(MessageType.CANCEL_ORDER_RESPONSE));
            this.setDTOHeader(header);
        }

        /// <summary>
        /// terminalID is an int and reads 0 when never set.
        /// </summary>
        public int getTerminalID()
        {
            return terminalID;
        }

        public void setTerminalID(int terminalID)
        {
            this.terminalID = terminalID;
        }

        public long getTransID()
        {
            return transID;
        }

        public void setTransID(long transID)
        {
            this.transID = transID;
        }

        public string getOrderingUserCode()
        {
            return orderingUserCode;
        }

        public void setOrderingUserCode(string orderingUserCode)
        {
            this.orderingUserCode = orderingUserCode;
        }

        public string getEnteringUserCode()
        {
            return enteringUserCode;
        }

        public void setEnteringUserCode(string enteringUserCode)
        {
            this.enteringUserCode = enteringUserCode;
        }

        public string getOrderID()
        {
            return orderID;
        }

        public void setOrderID(string orderID)
        {
            this.orderID = orderID;
        }

        public int getOrderStatus()
        {
            return orderStatus;
        }

        public void setOrderStatus(int orderStatus)
        {
            this.orderStatus = orderStatus;
        }

        public string getCustodianID()
        {
            return custodianID;
        }

        public void setCustodianID(string custodianID)
        {
            this.custodianID = custodianID;
        }

        /// <summary>
        /// externalTransID is a string, separate from the numeric transID, and the two are stored
        /// independently.
        /// </summary>
        public string getExternalTransID()
        {
            return externalTransID;
        }

        public void setExternalTransID(string externalTransID)
        {
            this.externalTransID = externalTransID;
        }
    }
}
