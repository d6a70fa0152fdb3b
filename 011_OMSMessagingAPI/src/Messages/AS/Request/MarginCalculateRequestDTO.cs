/*
 * Carries a margin calculation request. The constructor stamps a header with the current local
 * time and the margin-calculate message type, and starts an empty order-leg list. Callers fill the
 * fields through the paired setters, then call validate to reject an incomplete request. The login
 * ID that validate checks is not set here, so validate only passes after the caller has put a
 * login ID on the header. All other fields are stored exactly as given.
 */
using System;
using System.Collections.Generic;
using OMSMessagingAPI.Messages;
using OMSMessagingAPI.Messages.Order;
using OMSMessagingAPI.Exceptions;

namespace OMSMessagingAPI.Messages.AS.Request
{
    public class MarginCalculateRequestDTO : OMSDTO
    {
        public MarginCalculateRequestDTO()
        {
            // The header is built and attached in the constructor, so getDTOHeader in validate
            // returns this object rather than null unless a caller has replaced it.
            OMSDTOHeader dtoHeader = new OMSDTOHeader();
            dtoHeader.setCreationTime(DateTime.Now);
            dtoHeader.setMessageType(MessageTypes.getMessageType(MessageType.MARGIN_CALCULATE_REQUEST));

            this.setDTOHeader(dtoHeader);

            // Starting with an empty list lets callers add legs through getOrderLegs without a
            // null check. setOrderLegs replaces the whole list, and passing null there puts null
            // back.
            orderLegs = new List<RepeatingType>();
        }

        /// <summary>
        /// Each leg is held as a RepeatingType item, and this class never looks inside one.
        /// </summary>
        private List<RepeatingType> orderLegs;
        private String userCode;
        private String venueCode;
        private int productType;
        private String typeFilter;
        private int requestType;
        private double marginPct;
        private int flag;

        public int getFlag()
        {
            return this.flag;
        }

        public void setFlag(int flag)
        {
            this.flag = flag;
        }

        public double getMarginPct()
        {
            return this.marginPct;
        }

        public void setMarginPct(double marginPct)
        {
            this.marginPct = marginPct;
        }

        public int getRequestType()
        {
            return this.requestType;
        }

        public void setRequestType(int requestType)
        {
            this.requestType = requestType;
        }

        public String getTypeFilter()
        {
            return this.typeFilter;
        }

        public void setTypeFilter(String typeFilter)
        {
            this.typeFilter = typeFilter;
        }

        public String getUserCode()
        {
            return this.userCode;
        }

        public void setUserCode(String userCode)
        {
            this.userCode = userCode;
        }

        public int getProductType()
        {
            return this.productType;
        }

        public void setProductType(int productType)
        {
            this.productType = productType;
        }

        public List<RepeatingType> getOrderLegs()
        {
            return this.orderLegs;
        }

        public void setOrderLegs(List<RepeatingType> orderLegs)
        {
            this.orderLegs = orderLegs;
        }

        public String getVenueCode()
        {
            return this.venueCode;
        }

        public void setVenueCode(String venueCode)
        {
            this.venueCode = venueCode;
        }

        /// <summary>
        /// Checks run in a fixed order and throw a FrontEndException at the first failure, so a
        /// request missing both its login ID and its venue code reports only the login ID. Message
        /// type is compared with 0 rather than null because it is an int. Empty strings pass, since
        /// only null is rejected. productType, requestType, marginPct, flag, typeFilter and
        /// orderLegs are not checked.
        /// </summary>
        public void validate()
        {
            if (null == this.getDTOHeader().getLoginID())
            {
                throw new FrontEndException(OMSFrontEndErrorCode.getErrorCode(OMSFrontEndErrorCodes.LOGIN_ID_SHOULD_NOT_BE_NULL), 
                    ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_EXCEPTION), "Login ID Should not be Null");
            }
            if (0 == this.getDTOHeader().getMessageType())
            {
                throw new FrontEndException(OMSFrontEndErrorCode.getErrorCode(OMSFrontEndErrorCodes.MESSAGE_TYPE_SHOULD_NOT_BE_NULL), 
                    ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_EXCEPTION), "Message ID Should not be Null");
            }
            if (null == this.getUserCode())
            {
                throw new FrontEndException(OMSFrontEndErrorCode.getErrorCode(OMSFrontEndErrorCodes.USER_CODE_NOT_FOUND), 
                    ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_EXCEPTION), "Ordering User ID Should not be Null");
            }
            if (null == this.getVenueCode())
            {
                throw new FrontEndException(OMSFrontEndErrorCode.getErrorCode(OMSFrontEndErrorCodes.VENUE_CODE_SHOULD_NOT_BE_NULL), 
                    ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_EXCEPTION), "Venuecode Should not be Null");
            }
        }
    }
}
