/*
 * Carries the session key and user ID sent back for a logout; the constructor attaches a header
 * stamped with the current local time and the logout-response message type.
 */
using System;

namespace OMSMessagingAPI.Messages.AS.Response
{
  public class LogoutResponseDTO : OMSDTO
  {
    private String sessionKey;
    private String userID;
    
    public LogoutResponseDTO()
    {
      OMSDTOHeader dto                    = new OMSDTOHeader();
      dto.setCreationTime(DateTime.Now);
      dto.setMessageType(MessageTypes.getMessageType(MessageType.LOGOUT_RESPONSE));
      setDTOHeader(dto);
    }

    public String getSessionKey()
    {
      return sessionKey;
    }

    public  void setSessionKey(String sessionKey)
    {
      this.sessionKey  = sessionKey;
    }

   /// <summary>
   /// Only sets the initial-validation flag; neither sessionKey nor userID is inspected.
   /// </summary>
   public void validate()
   {
      setInitialValidation(true) ;
   }
public String getUserID()
{
return userID;
}

public void setUserID(String userID)
{
this.userID = userID;
}
  }
}
