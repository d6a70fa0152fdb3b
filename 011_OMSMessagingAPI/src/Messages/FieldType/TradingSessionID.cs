/*
 * Decides whether an int is a defined TradingSessionIDValue. validType casts each enum member to
 * int and compares it with the argument, returning true at the first hit and false after a full
 * scan finds none. Only code inside the class can create instances.
 */
using System;

namespace OMSMessagingAPI.Messages.FieldType
{
    public class TradingSessionID
    {
        private int tradingSessionID;
        private TradingSessionID(int tradingSessionID)
        {
            this.tradingSessionID = tradingSessionID;
        }
        public int value()
        {
            return tradingSessionID;
        }
        public static bool validType(int tradingSessionID)
        {
            bool val = false;
            foreach (TradingSessionIDValue e in Enum.GetValues(typeof(TradingSessionIDValue)))
            {
                if ((int)e == tradingSessionID)
                {
                    val = true;
                    break;
                }
            }
            return val;
        }
    }
}
