/*
 * Carries the reply to an alert request: a status, the alert's unique id and a response message,
 * all plain strings that stay null until set. The constructor builds a new header stamped with the
 * local DateTime.Now and the ALERT_RESPONSE message type, so every instance is typed as soon as it
 * is created.
 */
using System;

namespace OMSMessagingAPI.Messages.AS.Response
{
  public class AlertResponseDTO : OMSDTO
    {
      private string AlertStatus;

      private string AlertUniqueId;

      private String AlertResponseMessage;

        public AlertResponseDTO()
        {
            OMSDTOHeader dtoHeader = new OMSDTOHeader();
            dtoHeader.setCreationTime(DateTime.Now);
            dtoHeader.setMessageType(MessageTypes.getMessageType(MessageType.ALERT_RESPONSE));
            setDTOHeader(dtoHeader);
        }

        public string getAlertStatus()
        {
            return AlertStatus;
        }
        public void setAlertStatus(string alertStatus)
        {
            AlertStatus = alertStatus;
        }
        public String getAlertResponseMessage()
        {
            return AlertResponseMessage;
        }
        public void setAlertResponseMessage(String alertResponseMessage)
        {
            AlertResponseMessage = alertResponseMessage;
        }

        public string getAlertUniqueId()
        {
            return AlertUniqueId;
        }

        public void setAlertUniqueId(string alertUniqueId)
        {
            AlertUniqueId = alertUniqueId;
        }
    }
}
