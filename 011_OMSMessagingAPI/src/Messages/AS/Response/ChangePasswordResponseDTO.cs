/*
 * Holds the outcome of a password change: a status string and the new expiry date, both set after
 * construction. The constructor stamps a header with the current local time and the
 * change-password response message type. validate only marks initial validation as done and checks
 * neither field.
 */
using System;

namespace OMSMessagingAPI.Messages.AS.Response
{
    public class ChangePasswordResponseDTO : OMSDTO
    {
        private String changePasswdStatus = null;
        /// <summary>
        /// Stays DateTime.MinValue until setPasswordExpiryDate is called.
        /// </summary>
        private DateTime passwdExpiryDate = DateTime.MinValue;

        public ChangePasswordResponseDTO()
        {
            OMSDTOHeader dtoHeader = new OMSDTOHeader();
            dtoHeader.setCreationTime(DateTime.Now);
            dtoHeader.setMessageType(MessageTypes.getMessageType(MessageType.CHANGE_PASSWORD_RESPONSE));
            this.setDTOHeader(dtoHeader);
        }

        public String getChangePasswordStatus()
        {
            return changePasswdStatus;
        }

        public void setChangePasswordStatus(String changePasswdStatus)
        {
            this.changePasswdStatus = changePasswdStatus;
        }

        public DateTime getPasswordExpiryDate()
        {
            return passwdExpiryDate;
        }

        public void setPasswordExpiryDate(DateTime passwdExpiryDate)
        {
            this.passwdExpiryDate = passwdExpiryDate;
        }

        public void validate()
        {
            this.setInitialValidation(true);
        }
    }
}
