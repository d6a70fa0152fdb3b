namespace OMSMessagingAPI.Messages.RMS.Request
{
    /// <summary>
    /// Security exposure report request (method 46): the user codes and check of the assignment value request.
    /// </summary>
    public class SecurityExposureRequestDTO : AssignmentValueRequestDTO
    {
        public SecurityExposureRequestDTO()
        {
            getDTOHeader().setMessageType(MessageTypes.getMessageType(MessageType.RMS_SECURITYEXPOSURE_REQUEST));
            setMethodName(46);
        }
    }
}
