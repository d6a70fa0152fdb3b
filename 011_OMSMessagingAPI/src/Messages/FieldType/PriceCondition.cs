/*
 * Validates int price-condition codes: validType casts each PriceConditionValue member to int and
 * returns true at the first equal one. An int that matches no member returns false.
 */
using System;

namespace OMSMessagingAPI.Messages.FieldType
{
    public class PriceCondition
    {
     
        private int priceCondition;
        private PriceCondition(int priceCondition)
        {
            this.priceCondition = priceCondition;
        }
        public int value()
        {
            return priceCondition;
        }

        public static bool validType(int priceCondition)
        {
            Boolean isValid = false;

            foreach (PriceConditionValue value in Enum.GetValues(typeof(PriceConditionValue)))
            {
                if ((int)value == priceCondition)
                {
                    isValid = true;
                    break;                
                }            
            }

            return isValid;        
        }
    }
}
