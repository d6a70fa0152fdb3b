/*
 * Carries the credentials and client details of an authentication request on top of OMSDTO. The
 * constructor stamps a header with the current time and the authentication message type. The
 * caller then fills the fields through setters and must also put a login ID on that header. The
 * one-argument password setter stores the output of SHA1Encryption rather than the raw text, while
 * the two-argument overload stores the text as given. validate() checks password, login ID,
 * message type and channel in that order, throws FrontEndException at the first failure, and sets
 * the initial-validation flag only when all four pass.
 */
using System;
using OMSMessagingAPI.Exceptions;
using OMSMessagingAPI.Messages.FieldType;
using OMSMessagingAPI.Util;

namespace OMSMessagingAPI.Messages.AS.Request
{
	public class AuthenticationRequestDTO : OMSDTO
	{
		private System.String loginPassword;
		private System.String userAcessKey;
		private System.String sourceID;
		private int channel;
		private System.String feVersions;
		private System.String appCategory;
		private int requestType;
		private System.String tfaSettings;
		
		/// <summary>
		/// Leaves the login ID on the header unset, so validate() throws unless the caller sets it
		/// afterwards.
		/// </summary>
		public AuthenticationRequestDTO()
		{
            OMSDTOHeader oDTOHeader = new OMSDTOHeader();
            oDTOHeader.setCreationTime(System.DateTime.Now);
            oDTOHeader.setMessageType(MessageTypes.getMessageType(MessageType.AUTHETICATION_REQUEST));
            setDTOHeader(oDTOHeader);
        }
		public System.String getTfaSettings() {
			return tfaSettings;
		}
		public void  setTfaSettings(System.String tfaSettings) {
			this.tfaSettings = tfaSettings;
		}
		
        public System.String getLoginPassword()
		{
			return loginPassword;
		}

        /// <summary>
        /// Feeds the text to SHA1Encryption and keeps what getpassword returns, so getLoginPassword
        /// later yields that result, not the input.
        /// </summary>
        public void  setLoginPassword(System.String loginPassword)
		{
			SHA1Encryption oSha1Encryption = new SHA1Encryption();
			oSha1Encryption.setpassword(loginPassword);
			this.loginPassword = oSha1Encryption.getpassword();
		}
		
		/// <summary>
		/// The second argument is never read, so any value, null included, selects this overload,
		/// which keeps the password unchanged.
		/// </summary>
		public void  setLoginPassword(System.String loginPassword, System.String encriptReq)
		{
				this.loginPassword = loginPassword;
		}

		public System.String getSourceID()
		{
			return sourceID;
		}

		public void  setSourceID(System.String sourceID)
		{
			this.sourceID = sourceID;
		}

		public System.String getUserAcessKey()
		{
			return userAcessKey;
		}

		public void  setUserAcessKey(System.String userAcessKey)
		{
			this.userAcessKey = userAcessKey;
		}

		public void  setChannel(int channel)
		{
			this.channel = channel;
		}

		public int getChannel()
		{
			return channel;
		}
		
		public void  setFeVersions(System.String feVersions)
		{
			this.feVersions = feVersions;
		}

		public System.String getFeVersions()
		{
			return feVersions;
		}

		public System.String getAppCategory()
		{
			return appCategory;
		}

		public void  setAppCategory(System.String appCategory)
		{
			this.appCategory = appCategory;
		}
		public int getRequestType()
		{
			return requestType;
		}

		public void  setRequestType(int requestType)
		{
			this.requestType = requestType;
		}
		
		public void  validate()
		{
			bool IsCondtValid = (getLoginPassword() != null);
			if (!IsCondtValid)
			{
				throw new FrontEndException(OMSFrontEndErrorCode.getErrorCode(OMSFrontEndErrorCodes.LOGIN_PASSWORD_SHOULD_NOT_BE_NULL), ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_VALIDATION_EXCEPTION), "Login Password Should not be NULL");
			}
			
			System.DateTime oDate = this.getDTOHeader().getCreationTime();
			IsCondtValid = true;
			
			//validates LoginID
			IsCondtValid = (this.getDTOHeader().getLoginID() != null);
			if (!IsCondtValid)
			{
				throw new FrontEndException(OMSFrontEndErrorCode.getErrorCode(OMSFrontEndErrorCodes.LOGIN_ID_SHOULD_NOT_BE_NULL), ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_EXCEPTION), "Login ID Should not be Null");
			}
			
			//validates Message Type
			IsCondtValid = (this.getDTOHeader().getMessageType() != 0);
			if (!IsCondtValid)
			{
				throw new FrontEndException(OMSFrontEndErrorCode.getErrorCode(OMSFrontEndErrorCodes.MESSAGE_TYPE_SHOULD_NOT_BE_NULL), ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_EXCEPTION), "Message Type Should not be Null");
			}
			
			//validates Channel
			IsCondtValid = Channel.validType(this.getChannel());
			if (!IsCondtValid)
			{
				throw new FrontEndException(OMSFrontEndErrorCode.getErrorCode(OMSFrontEndErrorCodes.CHANNEL_SHOULD_NOT_BE_NULL), ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_VALIDATION_EXCEPTION), "Invalid Channel");
			}
			// Reached only after every check above has passed.
			setInitialValidation(true);
		}
	}
}
