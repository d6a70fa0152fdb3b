/*
 * Checks report response type codes; the static validType compares an int with every
 * RptResponseMsgTypeVal member. SecurityInfoRequest sets 2 and OmsMessagesReguest sets 3.
 */
using System;

namespace OMSMessagingAPI.Messages.FieldType
{
    /// <summary>
    /// 0:No Report, 1:Trade Book Report, 2:Security Info, 3:OMS Messages 
    /// </summary>
	public class RptResponseMsgType
	{
		int rptResponseMsgType;
        private RptResponseMsgType(int rptResponseMsgType)
        {
            this.rptResponseMsgType = rptResponseMsgType;
        }

        public int value()
        {
            return this.rptResponseMsgType;
        }

        /// <summary>
        /// Stops at the first member with the same numeric value; with no match the result stays
        /// false.
        /// </summary>
        public static Boolean validType(int rptResponseMsgType)
        {
            Boolean isValidType = false;
            foreach (RptResponseMsgTypeVal val in RptResponseMsgTypeVal.GetValues(typeof(RptResponseMsgTypeVal)))
            {
                if (val == (RptResponseMsgTypeVal)rptResponseMsgType)
                {
                    isValidType = true;
                    break;
                }
            }
            return isValidType;
        }
	}
}
