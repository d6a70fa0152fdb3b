/*
 * Checks whether an int matches a member of the AppName enum. validType scans Enum.GetValues and
 * returns true at the first member whose numeric value equals the input, and false when none does.
 */
using System;

namespace OMSMessagingAPI.Messages.FieldType
{
    public class AppNames
    {
        private int appName;
        private AppNames(int appName)
        {
            this.appName = appName;
        }
        public int value()
        {
            return appName;
        }
        public static bool validType(int appName)
        {
            bool val = false;
            foreach (AppName e in Enum.GetValues(typeof(AppName)))
            {
                if ((int)e == appName)
                {
                    val = true;
                    break;
                }
            }
            return val;
        }
    }
}
