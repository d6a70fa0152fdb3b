/*
 * General-purpose DTO stamped with OMS_GENERAL and the local creation time, carrying an admin
 * key-value table; setAdminMessage adds an entry and throws ArgumentException on a repeated or
 * null key.
 */
using System;
using System.Collections;

namespace OMSMessagingAPI.Messages
{
   public class OMSGeneralMessageDTO : OMSDTO
    {
        private Hashtable adminMessage = new Hashtable();

        public OMSGeneralMessageDTO()
        {
            OMSDTOHeader omsDTOHeader = new OMSDTOHeader();
            omsDTOHeader.setCreationTime(DateTime.Now);
            omsDTOHeader.setMessageType(MessageTypes.getMessageType(MessageType.OMS_GENERAL));
            setDTOHeader(omsDTOHeader);
        }
        public Hashtable getAdminMessage()
        {
            return adminMessage;
        }

        public void setAdminMessage(string key, object value)
        {
			adminMessage.Add(key, value);
        }
    }
}
