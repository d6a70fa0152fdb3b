/*
 * Validates a one-touch field value against the OneTouchFieldsValues enum. validType walks every
 * member returned by Enum.GetValues, casting each to int, and returns true on the first equal
 * value. Any int with no matching member yields false.
 */
using System;

namespace OMSMessagingAPI.Messages.FieldType
{
    public class OneTouchFields
    {
        private int oneTouchFields;
        private OneTouchFields(int oneTouchFields)
        {
            this.oneTouchFields = oneTouchFields;
        }
        public int value()
        {
            return oneTouchFields;
        }
        public static bool validType(int oneTouchFields)
        {
            bool val = false;
            foreach (OneTouchFieldsValues e in Enum.GetValues(typeof(OneTouchFieldsValues)))
            {
                if ((int)e == oneTouchFields)
                {
                    val = true;
                    break;
                }
            }
            return val;
        }
    }
}
