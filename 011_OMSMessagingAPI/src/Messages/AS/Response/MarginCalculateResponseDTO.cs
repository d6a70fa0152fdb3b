/*
 * Carries the margin-calculation result as two doubles, addMgn and spanMgn, under a header stamped
 * at construction with the local creation time and the MARGIN_CALCULATE_RESPONSE message type.
 */
namespace OMSMessagingAPI.Messages.AS.Response
{
    public class MarginCalculateResponseDTO : OMSDTO
    {
        private double addMgn;
        private double spanMgn;

        /// <summary>
        /// Both margin values start at 0.0 until their setters run, so a zero reading can also mean
        /// unset.
        /// </summary>
        public MarginCalculateResponseDTO()
        {
            OMSDTOHeader header = new OMSDTOHeader();
            header.setCreationTime(System.DateTime.Now);
            header.setMessageType(MessageTypes.getMessageType(MessageType.MARGIN_CALCULATE_RESPONSE));
            this.setDTOHeader(header);
        }

        public double getAddMgn()
        {
            return addMgn;
        }

        public void setAddMgn(double addMgn)
        {
            this.addMgn = addMgn;
        }

        public double getSpanMgn()
        {
            return spanMgn;
        }

        public void setSpanMgn(double spanMgn)
        {
            this.spanMgn = spanMgn;
        }
    }
}
