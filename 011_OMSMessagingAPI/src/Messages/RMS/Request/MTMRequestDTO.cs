namespace OMSMessagingAPI.Messages.RMS.Request
{
    /// <summary>
    /// Client MTM report request (method 31): the user codes and check of the assignment value request.
    /// </summary>
    public class MTMRequestDTO : AssignmentValueRequestDTO
    {
        public MTMRequestDTO()
        {
            getDTOHeader().setMessageType(MessageTypes.getMessageType(MessageType.RMS_CLIENT_MTM_REQUEST));
            setMethodName(31);
        }
    }
}
