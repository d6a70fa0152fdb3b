/*
 * Tests whether an int equals the value of some DealerTypeValues member. validType scans
 * Enum.GetValues, stops at the first match, and returns false when nothing matches; the
 * constructor is private, so code outside the class can use only validType.
 */
#region Using Directives

using System;

#endregion Using Directives
namespace OMSMessagingAPI.Messages.FieldType
{
    public class DealerType
    {
        private int dealerType;

        private DealerType(int dealerType)
        {
            this.dealerType = dealerType;
        }

        public int value()
        {

            return dealerType;
        }

        public static Boolean validType(int dealerType)
        {
            Boolean validDealerTypeFound = false;
            foreach (DealerTypeValues type in Enum.GetValues(typeof(DealerTypeValues)))
            {
                if ((int)type == dealerType)
                {
                    validDealerTypeFound = true;
                    break;
                }
            }
            return validDealerTypeFound;
        }
    }
}
