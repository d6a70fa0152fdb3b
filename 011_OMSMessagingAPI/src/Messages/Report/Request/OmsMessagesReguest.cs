/*
 * Builds a report request carrying a user code, a from/to serial-number pair and a oneTouchOrder
 * flag. The constructor fills the header with the current local time and REPORT_SLNO_REQUEST and
 * fixes the ReportRequest routing fields. The caller sets the remaining fields before calling
 * validate.
 */
using System;

namespace OMSMessagingAPI.Messages.Report.Request
{
    public class OmsMessagesReguest : ReportRequest
    {
        protected String userCode;
        /// <summary>
        /// Both bounds default to 0, and nothing here checks that fromSerialNo is not above
        /// toSerialNo.
        /// </summary>
        protected long fromSerialNo;
        protected long toSerialNo;
        protected Int32 oneTouchOrder;

        /// <summary>
        /// Every instance gets its own header and the same fixed values: bean name ReportBean,
        /// method 9 and response type 3.
        /// </summary>
        public OmsMessagesReguest()
        {
            OMSDTOHeader header = new OMSDTOHeader();
            header.setCreationTime(DateTime.Now);
            header.setMessageType(MessageTypes.getMessageType(MessageType.REPORT_SLNO_REQUEST));
            setDTOHeader(header);
            setBeanName("ReportBean");
            setMethodName(9);
            setRptResponseMsgType(3);
        }

        /// <summary>
        ///userCode
           /// </summary>
        public String getUserCode()
        {
            return userCode;
        }

        public void setUserCode(String userCode)
        {
            this.userCode = userCode;
        }

        /// <summary>
        ///fromSerialNo
           /// </summary>
        public long getFromSerialNo()
        {
            return fromSerialNo;
        }

        public void setFromSerialNo(long fromSerialNo)
        {
            this.fromSerialNo = fromSerialNo;
        }

        /// <summary>
        ///toSerialNo
           /// </summary>
        public long getToSerialNo()
        {
            return toSerialNo;
        }

        public void setToSerialNo(long toSerialNo)
        {
            this.toSerialNo = toSerialNo;
        }

        /// <summary>
        ///oneTouchOrder
           /// </summary>
        public Int32 getOneTouchOrder()
        {
            return oneTouchOrder;
        }

        /// <summary>
        ///oneTouchOrder
           /// </summary>
        public void setOneTouchOrder(Int32 oneTouchOrder)
        {
            this.oneTouchOrder = oneTouchOrder;
        }

        /// <summary>
        /// Checks only that userCode is not null. An empty string, the serial range and
        /// oneTouchOrder pass unchecked, and the thrown FrontEndException carries a code and
        /// category but no message text.
        /// </summary>
        public void validate()
        {

            //Check for UserCode
            if (getUserCode() == null)
                throw new OMSMessagingAPI.Exceptions.FrontEndException(OMSMessagingAPI.Exceptions.OMSFrontEndErrorCode.getErrorCode(OMSMessagingAPI.Exceptions.OMSFrontEndErrorCodes.USER_CODE_NOT_FOUND), ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_EXCEPTION));
        }
    }
}
