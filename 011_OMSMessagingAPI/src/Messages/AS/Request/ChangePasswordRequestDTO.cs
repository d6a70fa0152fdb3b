/*
 * Builds a change-password request. The constructor creates the header with the current local time
 * and the CHANGE_PASSWORD_REQUEST message type. The caller then sets the login ID on that header,
 * plus the request type, client IP and both passwords. The password setters never keep the text
 * they receive; each passes it through a new SHA1Encryption and stores what getpassword returns.
 * validate runs after that, checks in a fixed order, throws at the first gap, and marks initial
 * validation only when every check passes.
 */
using System;
using OMSMessagingAPI.Messages;
using OMSMessagingAPI.Util;
using OMSMessagingAPI.Messages.AS.Response;

namespace OMSMessagingAPI.Messages.AS.Request
{
    /// <summary>
    /// 	This is ChangePasswordRequestDTO wich is used to transfer the Request for change password
    ///  
    /// </summary>
    public class ChangePasswordRequestDTO : OMSDTO
    {
        /// <summary>
        /// Defaults to 0 and validate never checks it, so an unset request type passes validation.
        /// </summary>
        private int requestType;

        /// <summary>
        /// The header built here has no login ID, so the caller must set one on it before validate,
        /// or the first check throws.
        /// </summary>
        public ChangePasswordRequestDTO()
        {
            OMSDTOHeader header = new OMSDTOHeader();
            header.setCreationTime(DateTime.Now);
            header.setMessageType(MessageTypes.getMessageType(MessageType.CHANGE_PASSWORD_REQUEST));
            setDTOHeader(header);
        }
        private String oldPassword = null;
        private String newPassword = null;
        private String clientIP = null;

        public String getOldPassword()
        {
            return oldPassword;
        }

        public int getRequestType()
        {
            return requestType;
        }

        public void setRequestType(int requestType)
        {
            this.requestType = requestType;
        }

        /// <summary>
        /// old password
        /// </summary>
        public void setOldPassword(String oldPassword)
        {
            // A new SHA1Encryption is made on each call, so the two password setters share no
            // state; calling this twice keeps only the second result.
            SHA1Encryption sHA1Encryption = new SHA1Encryption();
            sHA1Encryption.setpassword(oldPassword);
            this.oldPassword = sHA1Encryption.getpassword();
        }

        public String getNewPassword()
        {
            return newPassword;
        }
        /// <summary>
        ///  new password
        /// </summary>

        public void setNewPassword(String newPassword)
        {
            SHA1Encryption sHA1Encryption = new SHA1Encryption();
            sHA1Encryption.setpassword(newPassword);
            this.newPassword = sHA1Encryption.getpassword();
        }

        public String getClientIP()
        {
            return clientIP;
        }


        /// <summary>
        /// Stored as given and not checked by validate.
        /// </summary>
        public void setClientIP(String clientIP)
        {
            this.clientIP = clientIP;
        }

        public void validate()
        {
            Exceptions.FrontEndException exception;

            if (this.getDTOHeader().getLoginID() == null)
            {
                exception = new Exceptions.FrontEndException(Exceptions.OMSFrontEndErrorCode.getErrorCode(Exceptions.OMSFrontEndErrorCodes.LOGIN_ID_SHOULD_NOT_BE_NULL), ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_EXCEPTION), "Login ID Should not be Null");
                throw exception;
            }
            // The constructor already set a message type through MessageTypes, so this throws only
            // if that lookup gave 0 or a fresh header was put in through setDTOHeader.
            if (this.getDTOHeader().getMessageType() == 0)
            {
                exception = new Exceptions.FrontEndException(Exceptions.OMSFrontEndErrorCode.getErrorCode(Exceptions.OMSFrontEndErrorCodes.MESSAGE_TYPE_SHOULD_NOT_BE_NULL), ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_EXCEPTION), "Message ID Should not be Null");
                throw exception;
            }
            // The checks test the stored setter results, and a setter that was never called leaves
            // null. New is checked before old, so when both are missing the error names the new
            // password.
            if (this.getNewPassword() == null)
            {
                exception = new Exceptions.FrontEndException(Exceptions.OMSFrontEndErrorCode.getErrorCode(Exceptions.OMSFrontEndErrorCodes.NEW_PASSWORD_NOT_BE_NULL), ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_EXCEPTION), "New Password Should not be Null");
                throw exception;
            }

            if (this.getOldPassword() == null)
            {
                exception = new Exceptions.FrontEndException(Exceptions.OMSFrontEndErrorCode.getErrorCode(Exceptions.OMSFrontEndErrorCodes.OLD_PASSWORD_NOT_BE_NULL), ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_EXCEPTION), "Old Password Should not be Null");
                throw exception;
            }

            // Reached only when none of the four checks threw.
            this.setInitialValidation(true);
        }

    }
}
