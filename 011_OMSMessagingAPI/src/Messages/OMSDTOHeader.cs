using System;

namespace OMSMessagingAPI.Messages
{
    /// <summary>
    /// Marked serializable, so every field must be of a serializable type. replyTopic is an Object,
    /// and whatever is stored there must be serializable too, or serializing the header fails.
    /// </summary>
    [Serializable]
    public class OMSDTOHeader
    {
        /// <summary>
        /// ERROR CODE.Refer ErrorCode.cs For Values Set
        /// I for OMS Internal Exception & E for Front End Exception
        /// </summary>
        private int errorCode;
        /// <summary>
        /// ERROR CODE.Refer ErrorCode.cs For Values Set
        /// I for OMS Internal Exception & E for Front End Exception
        /// </summary>
        private int errorCategory;

        /// <summary>
        /// An OMS Token is used for session validation purpose. The token is generated during the authentication process with a specific id and time.
        /// The Token is set in the Singleton class which in turn is used by the API to set in the OMSDTO header.
        /// This token key is a long with the number of digits not in the particular one to another going to be creating by this particular token.
        /// </summary>
        private String sessionKey;

        /// <summary>
        /// (ClientID)OMS Login ID is the primary key for connecting the OMS clients.
        /// it can not be null or a space.
        /// </summary>
        private String loginID;

        /// <summary>
        /// (Message ID)Message ID is nedded for the OMS router to route the message.
        /// it can not be 0 nor can be null.
        /// </summary>
        private int messageType;

        /// 
        ///Time when the message object is created
        ///by the application.
        ///
        private DateTime creationTime;

        private String sessionType;

        private int languageID;

        private Object replyTopic;

        private String version;

        public int getErrorCode()
        {
            return errorCode;
        }

        public void setErrorCode(int errorCode)
        {
            this.errorCode = errorCode;
        }

        public int getErrorCategory()
        {
            return errorCategory;
        }

        public void setErrorCategory(int errorCategory)
        {
            this.errorCategory = errorCategory;
        }

        public String getSessionKey()
        {
            return sessionKey;
        }

        public void setSessionKey(String sessionKey)
        {
            this.sessionKey = sessionKey;
        }

        /// <summary>
        /// Null until set, and request validators throw while it is still null. That check is for
        /// null only, so an empty or blank ID passes it.
        /// </summary>
        public String getLoginID()
        {
            return loginID;
        }

        public void setLoginID(String loginID)
        {
            this.loginID = loginID;
        }

        /// <summary>
        /// 0 is the value when never set, and ChangePasswordRequestDTO.validate treats 0 as
        /// missing.
        /// </summary>
        public int getMessageType()
        {
            return messageType;
        }

        public void setMessageType(int messageType)
        {
            this.messageType = messageType;
        }

        /// <summary>
        /// DateTime.MinValue until set. The DTO constructors set DateTime.Now, which is local time,
        /// not UTC.
        /// </summary>
        public DateTime getCreationTime()
        {
            return creationTime;
        }

        public void setCreationTime(DateTime creationTime)
        {
            this.creationTime = creationTime;
        }

        public String getSessionType()
        {
            return sessionType;
        }

        public void setSessionType(String sessionType)
        {
            this.sessionType = sessionType;
        }

        public void setLanguageID(int languageID)
        {
            this.languageID = languageID;
        }

        public int getLanguageID()
        {
            return languageID;
        }

        public String getVersion()
        {
            return version;
        }

        public void setVersion(String version)
        {
            this.version = version;
        }

        public Object getReplyTopic()
        {
            return replyTopic;
        }

        public void setReplyTopic(Object replyTopic)
        {
            this.replyTopic = replyTopic;
        }




        /// <summary>
        /// Separate from errorCode and errorCategory; setting one never changes the others.
        /// </summary>
        private String errorMessage;
        public String getErrorMessage() { return errorMessage; }
        public void setErrorMessage(String errorMessage) { this.errorMessage = errorMessage; }
    }
}
