/*
 * Base for entries in a DTO's repeating list, holding only an int message type that defaults to 0.
 */
namespace OMSMessagingAPI.Messages.Order
{
  public   class RepeatingType
    {
       private int messageType;
        public int getMessageType()
        {
            return messageType;
        }

        public void setMessageType(int messageType)
        {
            this.messageType = messageType;
        }
    }
}
