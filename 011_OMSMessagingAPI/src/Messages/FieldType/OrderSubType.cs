/*
 * Checks an order sub-type code against OrderSubTypeValue. validType loops over the enum's values,
 * compares each as an int with the argument and breaks on a match. If the loop ends without a
 * match, it returns false.
 */
using System;

namespace OMSMessagingAPI.Messages.FieldType
{
    public class OrderSubType
    {
        private int orderSubType;
        private OrderSubType(int orderSubType)
        {
            this.orderSubType = orderSubType;
        }
        public int value()
        {
            return orderSubType;
        }
        public static bool validType(int orderSubType)
        {
            bool val = false;
            foreach (OrderSubTypeValue e in Enum.GetValues(typeof(OrderSubTypeValue)))
            {
                if ((int)e == orderSubType)
                {
                    val = true;
                    break;
                }
            }
            return val;
        }
    }
}
