/*
 * Wraps an integer frequency and checks whether a number matches one of the FrequncyValue enum
 * members.
 */
using System;

namespace OMSMessagingAPI.Messages.FieldType
{
    public class Frequncy
    {
        private int frequncy;

        private Frequncy(int frequncy)
        {
            this.frequncy = frequncy;
        }

        public int value()
        {
            return frequncy;
        }

        /// <summary>
        /// Compares the number with each member's underlying int and stops at the first match. A
        /// number that matches no member returns false.
        /// </summary>
        public static bool validType(int frequncy)
        {
            bool validCheck = false;

            foreach (FrequncyValue FrequncyValue1 in Enum.GetValues(typeof(FrequncyValue)))
            {
                if ((int)FrequncyValue1 == frequncy)
                {
                    validCheck = true;
                    break;
                }
            }
            return validCheck;
        }
    }
}
