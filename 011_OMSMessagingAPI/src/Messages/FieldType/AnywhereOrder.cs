/*
 * Wraps an int anywhere-order code and offers validType. validType returns true only when the int
 * equals the value of some AnywhereOrderValue member, scanning Enum.GetValues and stopping at the
 * first match.
 */
using System;

namespace OMSMessagingAPI.Messages.FieldType
{
    public class AnywhereOrder
    {
        private int anywhereOrder;
        private AnywhereOrder(int anywhereOrder)
        {
            this.anywhereOrder = anywhereOrder;
        }
        public int value()
        {
            return anywhereOrder;
        }

        public static bool validType(int anywhereOrder)
        {
            Boolean isValid = false;

            foreach (AnywhereOrderValue value in Enum.GetValues(typeof(AnywhereOrderValue)))
            {
                if ((int)value == anywhereOrder)
                {
                    isValid = true;
                    break;                
                }            
            }

            return isValid;        
        }
    }
}
