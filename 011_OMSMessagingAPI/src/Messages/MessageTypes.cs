namespace OMSMessagingAPI.Messages
{
    /// <summary>
    /// Maps each MessageType to the numeric code carried in the header; the enum values are the codes.
    /// </summary>
    public static class MessageTypes
    {
        public static int getMessageType(MessageType messageType)
        {
            return (int)messageType;
        }
    }
}
