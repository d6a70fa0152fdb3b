/*
 * Holds an integer IOC value and tests numbers against the IocValues enum.
 */
using System;

namespace OMSMessagingAPI.Messages.FieldType
{
    public class IOC
    {
        private int ioc;

        private IOC(int ioc)
        {
            this.ioc = ioc;
        }

        public int value()
        {
            return ioc;
        }

        /// <summary>
        /// Casts each IocValues member to int and returns true at the first equal one. It returns
        /// false when none match or the enum has no members.
        /// </summary>
        public static bool validType(int ioc)
        {
            bool validCheck = false;
            foreach (IocValues IocValue in Enum.GetValues(typeof(IocValues)))
            {
                if ((int)IocValue == ioc)
                {
                    validCheck = true;
                    break;
                }
            }
            return validCheck;
        }
    }
}
