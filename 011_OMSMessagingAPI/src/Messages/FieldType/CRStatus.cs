using System;

namespace OMSMessagingAPI.Messages.FieldType
{
    /**
     * This class defines all the status of Client Reqeust(CR).
     */
    public class CRStatus
    {
        /**
         * crStatus contains the value defined in crcommands xml file.
         */
        int crStatus;
        /**
         * Type safe enumeration design pattern is used.
         */
        private CRStatus(int crStatus)
        {
            // The constructor is private, so nothing outside the class can create an instance.
            this.crStatus = crStatus;
        }
        /**
         * return the crStatus.
         * @return int containing the status value.
         */
        public int value()
        {
            return this.crStatus;
        }
        /**
         * This method validate CR status.
         * @param crStatus
         * @return true if type is valid.
         */
        public static bool validType(int crStatus)
        {
            // Any value that is not in CRStatusValue is rejected. That enum is contiguous from 0
            // to 10, so -1 and 11 fail.
            bool status = false;
            foreach (CRStatusValue crstatus in
                    Enum.GetValues(typeof(CRStatusValue)))
            {
                if ((int)crstatus == crStatus)
                {
                    status = true;
                    break;
                }
            }
            return status;
        }
    }
}
