using System;

namespace OMSMessagingAPI.Messages.FieldType
{
    /**
     * This class defines the haindling instruction.
     *  It may be normal order,one touch order or care order.
     */
    public class HandlingInstruction
    {

        /**
         * handlInstcontains the value defined in crcommands xml file.
         */
        int handlInst;
        /// <summary>
        /// The constructor is private, so nothing outside the class can create an instance.
        /// </summary>
        private HandlingInstruction(int handlInst)
        {

            this.handlInst = handlInst;
        }
        /**
         * return the nhandling instruction
         * @return int
         */
        public int value()
        {
            return this.handlInst;
        }

        /**
         * This method validate handling type.
         * @param handlInst
         * @return <code>true</code> if handling instruction is valid.
         *         <code>false</code> if handling instruction is in valid.
         */
        public static bool validType(int handlInst)
        {
            // Any value that is not in HandlingInstrValues is rejected, including 0. That enum
            // starts at 1, so only 1 to 3 pass.
            bool status = false;
            foreach(HandlingInstrValues hInstruction in 
                    Enum.GetValues(typeof(HandlingInstrValues)))
            {
                if((int)hInstruction == handlInst)
                {
                    status = true;
                    break;
                }
            }
            return status;
        }
    }
}
