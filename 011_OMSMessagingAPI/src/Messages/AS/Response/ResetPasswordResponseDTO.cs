/*
 * Response message carrying a user ID and a reset-password request status as plain strings. The
 * constructor attaches a fresh header stamped with local time and the reset-password-response
 * message type, so each instance is tagged before any field is set.
 */
using System;

namespace OMSMessagingAPI.Messages.AS.Response
{
    public class ResetPasswordResponseDTO : OMSDTO
    {
        private string userID;

        private String resetPasswdReqStatus;

        public ResetPasswordResponseDTO()
        {
            OMSDTOHeader oMSDTOHeader = new OMSDTOHeader();
            // DateTime.Now gives local wall-clock time, not UTC, so the stamp depends on the
            // sending machine's time zone.
            oMSDTOHeader.setCreationTime(DateTime.Now);
            oMSDTOHeader.setMessageType(MessageTypes.getMessageType(MessageType.RESET_PASSWORD_RESPONSE));
            setDTOHeader(oMSDTOHeader);
        }


        public string getUserID()
        {
            return this.userID;
        }

        public void setUserID(string userID)
        {
            this.userID = userID;
        }

        public string getResetPasswdReqStatus()
        {
            return this.resetPasswdReqStatus;
        }

        public void setResetPasswdReqStatus(string resetPasswdReqStatus)
        {
            this.resetPasswdReqStatus = resetPasswdReqStatus;
        }
    }
}
