/*
 * Wraps an integer market phase code and checks whether an integer equals the numeric value of any
 * MarketPhaseValue member.
 */
using System;

namespace OMSMessagingAPI.Messages.FieldType
{
    public class MarketPhase
    {
        private int marketPhase;

        private MarketPhase(int marketPhase)
        {
            this.marketPhase = marketPhase;
        }


        public int value()
        {
            return this.marketPhase;
        }

        public static bool validType(int marketPhase)
        {
            bool valid = false;
            // Stops at the first matching member; any integer that matches none leaves valid
            // false.
            foreach (MarketPhaseValue i in Enum.GetValues(typeof(MarketPhaseValue)))
            {
                if ((int)i == marketPhase)
                {
                    valid = true; 
                    break;
                }
            }
            return valid;
        }
    }
}
