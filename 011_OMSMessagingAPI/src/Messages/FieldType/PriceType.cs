/*
 * Wraps an integer price type and checks integers against the PriceTypeValue enum.
 */
using System;

namespace OMSMessagingAPI.Messages.FieldType
{
   public class PriceType
   {	
		private int priceTypes;
		
		private PriceType(int priceTypes){
			this.priceTypes = priceTypes;
		}
		
		public int value(){
			return priceTypes;
		}

        /// <summary>
        /// Compares priceType with each declared enum member's integer value and stops at the first
        /// match; any integer not declared there returns false.
        /// </summary>
        public static Boolean validType(int priceType)
        {
            Boolean isValidType = false;
            foreach (PriceTypeValue pt in Enum.GetValues(typeof(PriceTypeValue)))
            {
                if ((int)pt == priceType)
                {
                    isValidType = true;
                    break;
                }
            }

            return isValidType;
        }
	}
}
