/*
 * Holds the fields of a one-touch order request and checks a few of them before it is sent. The
 * constructor stamps a fresh header with the local creation time and the ONE_TOUCH_ORDER message
 * type. The caller fills the body through the setters and must put a login ID on the header.
 * validate then throws a FrontEndException on the first missing required value. The reply time is
 * kept as a fixed-format string rather than a DateTime.
 */
using System;

namespace OMSMessagingAPI.Messages.Order.request
{
    public class OneTouchRequestDTO : OMSDTO
    {
        /// <summary>
        /// Numeric identifiers default to 0, and validate treats a transID of 0 as missing.
        /// </summary>
        private long transID;
        private String venueCode;
        private long ordReqSerialNo;
        private int otReplyType;
        private int rejMessageType;
        private String errorCode;
        private String errorData;
        private String fromCD;
        private String lmUniqueID;
        /// <summary>
        /// Stored already formatted; see setOrderReplyTime.
        /// </summary>
        private String orderReplyTime;
        private String lastVenueModTime;
        private String orderID;
        private String userCode;
        private long msgSerialNo;
        private String enteringUsercode;

        /// <summary>
        /// The creation time is local time from DateTime.Now. The login ID is not set here, so
        /// validate fails until the caller adds it to the header.
        /// </summary>
        public OneTouchRequestDTO()
        {
            OMSDTOHeader header = new OMSDTOHeader();
            header.setCreationTime(System.DateTime.Now);
            header.setMessageType(MessageTypes.getMessageType(MessageType.ONE_TOUCH_ORDER));
            this.setDTOHeader(header);
        }
        public String getEnteringUsercode()
        {
            return enteringUsercode;
        }
        public void setEnteringUsercode(String enteringUsercode)
        {
            this.enteringUsercode = enteringUsercode;
        }
        public long getTransID()
        {
            return transID;
        }

        public void setTransID(long transID)
        {
            this.transID = transID;
        }

        public String getVenueCode()
        {
            return venueCode;
        }

        public void setVenueCode(String venueCode)
        {
            this.venueCode = venueCode;
        }

        public long getOrdReqSerialNo()
        {
            return ordReqSerialNo;
        }

        public void setOrdReqSerialNo(long ordReqSerialNo)
        {
            this.ordReqSerialNo = ordReqSerialNo;
        }

        public int getOtReplyType()
        {
            return otReplyType;
        }

        public void setOtReplyType(int otReplyType)
        {
            this.otReplyType = otReplyType;
        }

        public int getRejMessageType()
        {
            return rejMessageType;
        }

        public void setRejMessageType(int rejMessageType)
        {
            this.rejMessageType = rejMessageType;
        }

        public String getErrorCode()
        {
            return errorCode;
        }

        public void setErrorCode(String errorCode)
        {
            this.errorCode = errorCode;
        }

        public String getErrorData()
        {
            return errorData;
        }

        public void setErrorData(String errorData)
        {
            this.errorData = errorData;
        }

        public String getFromCD()
        {
            return fromCD;
        }

        public void setFromCD(String fromCD)
        {
            this.fromCD = fromCD;
        }

        public String getLmUniqueID()
        {
            return lmUniqueID;
        }

        public void setLmUniqueID(String lmUniqueID)
        {
            this.lmUniqueID = lmUniqueID;
        }

        /// <summary>
        /// Returns the formatted string, or null if the setter was never called.
        /// </summary>
        public String getOrderReplyTime()
        {
            return orderReplyTime;
        }

        /// <summary>
        /// Formats as ddMMyyyyHHmmssfff: two-digit day and month, four-digit year, 24-hour hours,
        /// minutes, seconds and three-digit milliseconds. That gives 17 digits with no separators,
        /// the same layout OMSSerializer uses for DateTime fields.
        /// </summary>
        public void setOrderReplyTime(DateTime orderReplyTime)
        {
            this.orderReplyTime = orderReplyTime.ToString("ddMMyyyyHHmmssfff");
        }


        public String getLastVenueModTime()
        {
            return lastVenueModTime;
        }

        public void setLastVenueModTime(String lastVenueModTime)
        {
            this.lastVenueModTime = lastVenueModTime;
        }

        public String getOrderID()
        {
            return orderID;
        }

        public void setOrderID(String orderID)
        {
            this.orderID = orderID;
        }

        public String getUserCode()
        {
            return userCode;
        }

        public void setUserCode(String userCode)
        {
            this.userCode = userCode;
        }

        public long getMsgSerialNo()
        {
            return msgSerialNo;
        }

        public void setMsgSerialNo(long msgSerialNo)
        {
            this.msgSerialNo = msgSerialNo;
        }


        /// <summary>
        /// Checks run in a fixed order and the first failure throws, so when several values are
        /// missing the error code reports only the earliest. The order is login ID, then message
        /// type, then venue code, then transID. Fields such as userCode and orderID are not checked
        /// here.
        /// </summary>
        public void validate()
        {
            DateTime date = getDTOHeader().getCreationTime();

            Boolean flag = (0 == 0);


            flag = (getDTOHeader().getLoginID() != null);
            if (!flag)
            {
                throw new Exceptions.FrontEndException(Exceptions.OMSFrontEndErrorCode.getErrorCode(Exceptions.OMSFrontEndErrorCodes.LOGIN_ID_SHOULD_NOT_BE_NULL),
                   ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_EXCEPTION), "Login ID Should not be Null");
            }

            // The constructor already set a message type, so this fails only if the header was
            // replaced or the lookup returned 0.
            flag = (getDTOHeader().getMessageType() != 0);
            if (!flag)
            {
                throw new Exceptions.FrontEndException(Exceptions.OMSFrontEndErrorCode.getErrorCode(Exceptions.OMSFrontEndErrorCodes.MESSAGE_TYPE_SHOULD_NOT_BE_NULL),
                   ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_EXCEPTION), "Message ID Should not be Null");
            }


            // Only null is rejected, so an empty venue code passes. This check alone uses the
            // FRONT_END_VALIDATION_EXCEPTION category.
            flag = (getVenueCode() != null);
            if (!flag)
            {
                throw new Exceptions.FrontEndException(Exceptions.OMSFrontEndErrorCode.getErrorCode(Exceptions.OMSFrontEndErrorCodes.VENUE_CODE_SHOULD_NOT_BE_NULL),
                   ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_VALIDATION_EXCEPTION), "Venuecode Should not be Null");
            }

            // A transID of 0, the default for an unset long, counts as missing. This error carries
            // no message text.
            flag = (getTransID() != 0);
            if (!flag)
            {
                throw new Exceptions.FrontEndException(Exceptions.OMSFrontEndErrorCode.getErrorCode(Exceptions.OMSFrontEndErrorCodes.TRANS_ID_NOT_FOUND),
                       ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_EXCEPTION));
            }
        }


    }
}
