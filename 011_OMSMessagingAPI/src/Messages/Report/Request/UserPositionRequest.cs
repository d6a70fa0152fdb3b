/*
 * Describes a user-position report request. It carries entering and target user codes, venue and
 * security identifiers, optional contract details, a typeFilter string and a product type. Both
 * constructors set the REPORT_REQUEST message type, the ReportBean bean name and response message
 * type 1. They differ only in the method number: 29 for the parameterless form and 5 for the
 * Boolean overload. validate requires a user code and a venue code before the request goes out.
 */
using System;

namespace OMSMessagingAPI.Messages.Report.Request
{

    public class UserPositionRequest : ReportRequest
    {
        private String enteringUserCode;
        private String userCode;
        private String venueCode;
        private String securityCode;
        private String venueScripCode;
        /// <summary>
        /// Nullable, so an unset expiry stays null rather than becoming a default DateTime.
        /// </summary>
        private DateTime? expirationDate;
        private String callPut;
        private String style;
        private String instrumentType;
        /// <summary>
        /// Defaults to 0.0 until set.
        /// </summary>
        private double strikePrice;

        /// <summary>
        /// Free-form string passed through as given; nothing here checks its contents.
        /// </summary>
        private String typeFilter;

        private int productType;

        /// <summary>
        /// Selects report method 29; the creation time comes from local DateTime.Now.
        /// </summary>
        public UserPositionRequest()
        {
            OMSDTOHeader header = new OMSDTOHeader();
            header.setCreationTime(System.DateTime.Now);
            header.setMessageType(MessageTypes.getMessageType(MessageType.REPORT_REQUEST));
            this.setDTOHeader(header);
            this.setBeanName("ReportBean");
            this.setMethodName(29);
            this.setRptResponseMsgType(1);
        }

        /// <summary>
        /// Same setup as the parameterless constructor except that the method number is 5, so
        /// choosing this overload changes which report is requested.
        /// </summary>
        public UserPositionRequest(Boolean Online_portfolio)
        {
            OMSDTOHeader header = new OMSDTOHeader();
            header.setCreationTime(System.DateTime.Now);
            header.setMessageType(MessageTypes.getMessageType(MessageType.REPORT_REQUEST));
            this.setDTOHeader(header);
            this.setBeanName("ReportBean");
            this.setMethodName(5);
            this.setRptResponseMsgType(1);
        }


        public String getEnteringUserCode()
        {
            return enteringUserCode;
        }

        public void setEnteringUserCode(String enteringUserCode)
        {
            this.enteringUserCode = enteringUserCode;
        }

        public String getUserCode()
        {
            return userCode;
        }

        public void setUserCode(String userCode)
        {
            this.userCode = userCode;
        }

        public String getVenueCode()
        {
            return venueCode;
        }

        public void setVenueCode(String venueCode)
        {
            this.venueCode = venueCode;
        }

        public String getSecurityCode()
        {
            return securityCode;
        }

        public void setSecurityCode(String securityCode)
        {
            this.securityCode = securityCode;
        }

        public String getVenueScripCode()
        {
            return venueScripCode;
        }

        public void setVenueScripCode(String venueScripCode)
        {
            this.venueScripCode = venueScripCode;
        }

        public DateTime? getExpirationDate()
        {
            return expirationDate;
        }

        public void setExpirationDate(DateTime? expirationDate)
        {
            this.expirationDate = expirationDate;
        }

        public String getCallPut()
        {
            return callPut;
        }

        public void setCallPut(String callPut)
        {
            this.callPut = callPut;
        }

        public String getStyle()
        {
            return style;
        }

        public void setStyle(String style)
        {
            this.style = style;
        }

        public String getInstrumentType()
        {
            return instrumentType;
        }

        public void setInstrumentType(String instrumentType)
        {
            this.instrumentType = instrumentType;
        }

        public double getStrikePrice()
        {
            return strikePrice;
        }

        public void setStrikePrice(double strikePrice)
        {
            this.strikePrice = strikePrice;
        }

        public String getTypeFilter()
        {
            return typeFilter;
        }

        public void setTypeFilter(String typeFilter)
        {
            this.typeFilter = typeFilter;
        }

        /// <summary>
        /// productType is an int, defaults to 0 and is not checked by validate.
        /// </summary>
        public int getProductType()
        {
            return productType;
        }

        public void setProductType(int productType)
        {
            this.productType = productType;
        }

        /// <summary>
        /// Checks userCode first and then venueCode, throwing on the first null; empty strings
        /// pass. The two failures use different categories: FRONT_END_EXCEPTION for the user code
        /// and REPORT_VALIDATE_EXCEPTION for the venue code. enteringUserCode is not required,
        /// unlike in TradeSummaryRequest, where either user code is enough.
        /// </summary>
        public void validate()
        {
            if (getUserCode() == null)
            {
                throw new Exceptions.FrontEndException(
                    Exceptions.OMSFrontEndErrorCode.getErrorCode(Exceptions.OMSFrontEndErrorCodes.USER_CODE_SHOULD_NOT_BE_NULL),
                    ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_EXCEPTION));
            }

            // This failure also carries a message text, which the user-code failure does not.
            if (getVenueCode() == null)
            {
                throw new Exceptions.FrontEndException(
                    Exceptions.OMSFrontEndErrorCode.getErrorCode(Exceptions.OMSFrontEndErrorCodes.VENUE_CODE_SHOULD_NOT_BE_NULL),
                   ErrorCategory.getErrorCategory(ErrorCategorys.REPORT_VALIDATE_EXCEPTION),
                   "Invalid Product Types");
            }
        }
    }
}
