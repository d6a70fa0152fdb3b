/*
 * Holds an int one-touch code behind a private constructor. validType returns true only if the int
 * matches some OneTouchValue member's value, and false for any other int.
 */
using System;

namespace OMSMessagingAPI.Messages.FieldType
{
    public class OneTouch
    {
        private int oneTouch;
        private OneTouch(int oneTouch)
        {
            this.oneTouch = oneTouch;
        }
        public int value()
        {
            return oneTouch;
        }

        public static bool validType(int oneTouch)
        {
            Boolean isValid = false;

            foreach (OneTouchValue value in Enum.GetValues(typeof(OneTouchValue)))
            {
                if ((int)value == oneTouch)
                {
                    isValid = true;
                    break;                
                }            
            }

            return isValid;        
        }
    }
}
