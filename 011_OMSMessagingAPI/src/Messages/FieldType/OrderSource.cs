using System;

namespace OMSMessagingAPI.Messages.FieldType
{
    public class OrderSource
    {
        /**
         * orderSource contains the value defined in crcommands xml file.
         */
        int orderSource;
        /// <summary>
        /// The constructor is private, so nothing outside the class can create an instance.
        /// </summary>
        private OrderSource(int orderSource)
        {
            this.orderSource = orderSource;
        }
        public int value()
        {
            return this.orderSource;
        }
        /**
         * This method validate order source type.
         * @param orderSource
         * @return <code> true </code> if source type is allowed.
         *         <Code>false</code> if source type is not allowed. 
         */
        public static bool validType(int orderSource)
        {
            // The loop scans every value of OrderSourceValue. The values have gaps, so 6 and 7
            // return false while 8 returns true.
            bool status = false;
            foreach (OrderSourceValue source in Enum.GetValues(typeof(OrderSourceValue)))
            {
                if ((int)source == orderSource)
                {
                    status = true;
                    break;
                }
            }
            return status;
        }
    }
}
