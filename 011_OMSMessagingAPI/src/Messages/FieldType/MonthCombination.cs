/*
 * Validates an int against the MonthCombinationValue enum by scanning its members and casting each
 * to int for comparison, so a value matches only if it equals some member's underlying number;
 * anything else gives false, including 0 unless some member has that value.
 */
#region Using Directives

using System;

#endregion Using Directives
namespace OMSMessagingAPI.Messages.FieldType
{
    public class MonthCombination
    {
        private int monthCombination;

        private MonthCombination(int monthCombination)
        {
            this.monthCombination = monthCombination;
        }

        public int value()
        {

            return monthCombination;
        }

        public static Boolean validType(int monthCombination)
        {
            Boolean validMonthFound = false;
            foreach (MonthCombinationValue type in Enum.GetValues(typeof(MonthCombinationValue)))
            {
                if ((int)type == monthCombination)
                {
                    validMonthFound = true;
                    break;
                }
            }
            return validMonthFound;
        }
    }
}
