/*
 * Tests whether an int is a defined BuySellValues member. validType compares the int with each
 * enum value cast to int and stops at the first match, returning false if nothing matches. The
 * private constructor keeps instance creation inside the class.
 */
using System;

namespace OMSMessagingAPI.Messages.FieldType
{
    public class BuySell
    {
        private int buySell;
        private BuySell(int buySell)
        {
            this.buySell = buySell;
        }
        public int value()
        {
            return buySell;
        }
        public static bool validType(int buySell)
        {
            bool val = false;
            foreach (BuySellValues e in Enum.GetValues(typeof(BuySellValues)))
            {
                if ((int)e == buySell)
                {
                    val = true;
                    break;
                }
            }
            return val;
        }
    }
}
