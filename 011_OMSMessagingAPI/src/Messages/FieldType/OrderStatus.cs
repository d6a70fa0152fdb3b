/*
 * Answers whether an int is a defined OrderStatusValues number with a linear scan over
 * Enum.GetValues that breaks on the first equal member; the scan runs on every call, and the
 * private constructor leaves validType as the only entry usable from outside.
 */
#region Using Directives

using System;

#endregion Using Directives
namespace OMSMessagingAPI.Messages.FieldType
{
    public class OrderStatus
    {
        private int status;

        private OrderStatus(int status)
        {
            this.status = status;
        }  

        public int value() 
        {

            return status;
        }
        
        public static Boolean validType (int status)
        {
            Boolean validOrderFound = false;
            foreach (OrderStatusValues type in Enum.GetValues(typeof(OrderStatusValues)))
            {
                if ((int)type == status)
                {
                    validOrderFound = true;
                    break;
                }
            }
            return validOrderFound;
        }
    }
}
