using System;

namespace OMSMessagingAPI.Messages.Order.Response
{
    /// <summary>
    /// Reply to a position maintenance request; the header error code tells the outcome.
    /// </summary>
    public class PositionMaintenanceResponseDTO : OMSDTO
    {
        public PositionMaintenanceResponseDTO()
        {
            OMSDTOHeader omsDTOHeader = new OMSDTOHeader();
            omsDTOHeader.setCreationTime(DateTime.Now);
            omsDTOHeader.setMessageType(MessageTypes.getMessageType(MessageType.POSITION_MAINTENANCE_RESPONSE));
            setDTOHeader(omsDTOHeader);
        }
    }
}
