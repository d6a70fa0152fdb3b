/*
 * Carries a client-rectification reply as a transaction ID and a boolean status, under a header
 * stamped with the local creation time and the CLIENT_RECTIFICATION_RESPONSE message type.
 */
namespace OMSMessagingAPI.Messages.Order.Response
{
    public class ClientRectificationResponseDTO : OMSDTO
    {
        private long transID;
        /// <summary>
        /// Defaults to false, so an unset status reads the same as a false one.
        /// </summary>
        private bool status;
        public ClientRectificationResponseDTO()
        {
            OMSDTOHeader header = new OMSDTOHeader();
            header.setCreationTime(System.DateTime.Now);
            header.setMessageType(MessageTypes.getMessageType(MessageType.CLIENT_RECTIFICATION_RESPONSE));
            this.setDTOHeader(header);		
        }
        
        public long getTransID() {
            return transID;
        }
        public void setTransID(long transID) {
            this.transID = transID;
        }

        public bool getStatus()
        {
            return status;
        }

        public void setStatus(bool status)
        {
            this.status = status;
        }
    }
}
