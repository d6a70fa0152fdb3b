using System;

namespace OMSMessagingAPI.Messages.FieldType
{
    /// <summary>
    /// This class is used for filling Order Type. Client has to send
    /// one of these values in OrderRequestDTO / orderEntryRequestDTO
    /// while placing an order.
    /// NORMAL = 0
    /// FROMORP = 1
    /// FROMEXCHANGE = 2
    /// </summary>
    public class OtReplyType
    {
        int otReplyType;

        private OtReplyType(int otReplyType)
        {
            this.otReplyType = otReplyType;
        }

        public int value()
        {
            return this.otReplyType;
        }

        /// <summary>
        /// Same rule as AppCategory.validType, checked against OtReplyTypeValue. The cast from int
        /// never throws, and the loop stops at the first match, so any undeclared number returns
        /// false.
        /// </summary>
        public static Boolean validType(int otReplyType)
        {
            Boolean isValidType = false;
            foreach (OtReplyTypeValue val in OtReplyTypeValue.GetValues(typeof(OtReplyTypeValue)))
            {
                if (val == (OtReplyTypeValue)otReplyType)
                {
                    isValidType = true;
                    break;
                }
            }
            return isValidType;
        }
    }


}
