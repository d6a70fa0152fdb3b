/*
 * Describes a trade-summary report request. It carries user codes, venue and security identifiers,
 * optional contract details (expiry, call/put, style, instrument type, strike), an otrDealer
 * string, and buy/sell and channel codes. The constructor sets the REPORT_REQUEST message type and
 * fixes the bean name, method number and response message type inherited from ReportRequest, which
 * together select which report the receiver runs. validate only requires that at least one of the
 * two user codes is present.
 */
using System;

namespace OMSMessagingAPI.Messages.Report.Request
{
    public class TradeSummaryRequest : ReportRequest
    {
        private String enteringUserCode;
        private String orderingUserCode;
        private String venueCode;
        private String securityCode;
        private int productType;
        private String venueScripCode;
        /// <summary>
        /// Nullable, so a request without an expiry carries no date instead of a default DateTime.
        /// </summary>
        private DateTime? expirationDate;
        private String callPut;
        private String style;
        private String instrumentType;
        /// <summary>
        /// strikePrice reads 0.0 when never set.
        /// </summary>
        private double strikePrice;
        private String otrDealer;
        /// <summary>
        /// BuySell and Channel are capitalised fields, reached only through getBuySell/setBuySell
        /// and getChannel/setChannel.
        /// </summary>
        private int BuySell;

        private int Channel;

        /// <summary>
        /// The bean name, method number 4 and response message type 1 are set on every instance;
        /// the caller supplies only the filter fields.
        /// </summary>
        public TradeSummaryRequest()
        {
            OMSDTOHeader header = new OMSDTOHeader();
            header.setCreationTime(System.DateTime.Now);
            header.setMessageType(MessageTypes.getMessageType(MessageType.REPORT_REQUEST));
            this.setDTOHeader(header);
            this.setBeanName("ReportBean");
            this.setMethodName(4);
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

        public String getOrderingUserCode()
        {
            return orderingUserCode;
        }

        public void setOrderingUserCode(String orderingUserCode)
        {
            this.orderingUserCode = orderingUserCode;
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

        public int getProductType()
        {
            return productType;
        }

        public void setProductType(int productType)
        {
            this.productType = productType;
        }

        public String getVenueScripCode()
        {
            return venueScripCode;
        }

        public void setVenueScripCode(String venueScripCode)
        {
            this.venueScripCode = venueScripCode;
        }

        /// <summary>
        /// Returns null when no expiry was set.
        /// </summary>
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

        public String getOtrDealer()
        {
            return otrDealer;
        }

        public void setOtrDealer(String otrDealer)
        {
            this.otrDealer = otrDealer;
        }

        public int getBuySell()
        {
            return BuySell;
        }

        public void setBuySell(int buySell)
        {
            BuySell = buySell;
        }




        public int getChannel()
        {
            return Channel;
        }

        public void setChannel(int channel)
        {
            Channel = channel;
        }

        /// <summary>
        /// Passes when either user code is non-null, even if the other is null or an empty string.
        /// Only the case where both are null throws, reporting the ordering-user-code error in the
        /// FRONT_END_EXCEPTION category. Venue, security and contract fields are not checked.
        /// </summary>
        public void validate()
        {
            if (getEnteringUserCode() == null && getOrderingUserCode() == null)
            {
                throw new Exceptions.FrontEndException(
                    Exceptions.OMSFrontEndErrorCode.getErrorCode(Exceptions.OMSFrontEndErrorCodes.ORDERING_USER_CODE_SHOULD_NOT_BE_NULL),
                    ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_EXCEPTION));
            }

        }
    }
}
