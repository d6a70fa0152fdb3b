/*
 * Carries a square-off request: user codes, transaction and security identifiers, venue codes and
 * four int settings. The constructor builds a header carrying the local creation time and the
 * SQUARE_OFF_REQUEST message type. After filling the fields and setting a login ID on the header,
 * a caller runs validate, which throws a FrontEndException at the first of four required values
 * found null.
 */
using OMSMessagingAPI.Exceptions;
using System;

namespace OMSMessagingAPI.Messages.Order.Request
{
    public class SquareOffReqDTO : OMSDTO
    {
        private String orderingUserCode;
        private String enteringUserCode;
        /// <summary>
        /// transId is a string here, not a number, and may stay null because validate does not
        /// require it.
        /// </summary>
        private String transId;
        private String venueScripCode;
        private String venueCode;
        private String securityCode;
        /// <summary>
        /// productType, channel, orderSource and requestType are ints that default to 0 and are not
        /// checked by validate, so an unset one stays 0.
        /// </summary>
        private int productType;
        private int channel;
        private int orderSource;
        private int requestType;
        
        /// <summary>
        /// No login ID is set here, so validate throws until the caller adds one to the header.
        /// </summary>
        public SquareOffReqDTO()
        {
            OMSDTOHeader header = new OMSDTOHeader();
            header.setCreationTime(DateTime.Now);
            header.setMessageType(MessageTypes.getMessageType(MessageType.SQUARE_OFF_REQUEST));
            setDTOHeader(header);
        }


        public String getEnteringUserCode()
        {
            return enteringUserCode;
        }

        public void setEnteringUserCode(String enteringUserCode)
        {
            this.enteringUserCode = enteringUserCode;
        }

        public String getOrderingUserCode()
        {
            return orderingUserCode;
        }

        public void setOrderingUserCode(String orderingUserCode)
        {
            this.orderingUserCode = orderingUserCode;
        }

        public int getProductType()
        {
            return productType;
        }

        public void setProductType(int productType)
        {
            this.productType = productType;
        }


        public String getSecurityCode()
        {
            return securityCode;
        }

        public void setSecurityCode(String securityCode)
        {
            this.securityCode = securityCode;
        }

        public String getVenueCode()
        {
            return venueCode;
        }

        public void setVenueCode(String venueCode)
        {
            this.venueCode = venueCode;
        }

        public int getChannel()
        {
            return channel;
        }

        public void setChannel(int channel)
        {
            this.channel = channel;
        }

        public String getTransId()
        {
            return transId;
        }

        public void setTransId(String transId)
        {
            this.transId = transId;
        }

        public String getVenueScripCode()
        {
            return venueScripCode;
        }

        public void setVenueScripCode(String venueScripCode)
        {
            this.venueScripCode = venueScripCode;
        }


        public int getOrderSource()
        {
            return orderSource;
        }

        public void setOrderSource(int orderSource)
        {
            this.orderSource = orderSource;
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
        /// Checks run in a fixed order and stop at the first failure: login ID, message type,
        /// entering user code, then ordering user code. The first two throw with the
        /// FRONT_END_EXCEPTION category, the last two with FRONT_END_VALIDATION_EXCEPTION.
        /// </summary>
        public void validate()
        {

            DateTime dt = getDTOHeader().getCreationTime();
            bool retVal = true;


            retVal = (getDTOHeader().getLoginID() == null) ? false : true;

            if (!retVal)
            {
                throw new OMSMessagingAPI.Exceptions.FrontEndException(Exceptions.OMSFrontEndErrorCode.getErrorCode(Exceptions.OMSFrontEndErrorCodes.LOGIN_ID_SHOULD_NOT_BE_NULL), ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_EXCEPTION), "Login ID Should not be Null");
            }
            // The constructor's header already has a message type, so this throws only if that
            // type is 0.
            retVal = (getDTOHeader().getMessageType() == 0) ? false : true;

            if (!retVal)
            {
                throw new OMSMessagingAPI.Exceptions.FrontEndException(OMSFrontEndErrorCode.getErrorCode(OMSFrontEndErrorCodes.MESSAGE_TYPE_SHOULD_NOT_BE_NULL), ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_EXCEPTION), "Message ID Should not be Null");
            }

            // Venue code, scrip code and security code are not required by validate.
            retVal = (getEnteringUserCode() == null) ? false : true;

            if (!retVal)
            {
                throw new OMSMessagingAPI.Exceptions.FrontEndException(OMSFrontEndErrorCode.getErrorCode(OMSFrontEndErrorCodes.ENTERING_USER_CODE_SHOULD_NOT_BE_NULL), ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_VALIDATION_EXCEPTION), "Entering UserCode Should not be Null");
            }

            // A request with an entering user code but no ordering user code fails here with
            // ORDERING_USER_CODE_SHOULD_NOT_BE_NULL. Empty strings pass both user checks.
            retVal = (getOrderingUserCode() == null) ? false : true;
            if (!retVal)
            {
                throw new OMSMessagingAPI.Exceptions.FrontEndException(OMSFrontEndErrorCode.getErrorCode(OMSFrontEndErrorCodes.ORDERING_USER_CODE_SHOULD_NOT_BE_NULL), ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_VALIDATION_EXCEPTION), "Ordering User ID Should not be Null");
            }
            
        }
    }
}
