/*
 * Checks raw ints against the AppCategoryValue enum through the static validType; the private
 * constructor blocks outside instantiation.
 */
using System;

namespace OMSMessagingAPI.Messages.FieldType
{
    /// <summary>
    /// NORMAL = 0,
    /// WEBANYWHERE = 1,
    /// ONETOUCH = 2,
    /// VSAT = 3
    /// </summary>
    public class AppCategory
    {
        int appCategory;
        private AppCategory(int appCategory)
        {
            this.appCategory = appCategory;
        }

        public int value()
        {
            return this.appCategory;
        }

        /// <summary>
        /// Casts the int to the enum and returns true at the first member with equal numeric value,
        /// false when none matches.
        /// </summary>
        public static Boolean validType(int appCategory)
        {
            Boolean isValidType = false;
            foreach (AppCategoryValue val in AppCategoryValue.GetValues(typeof(AppCategoryValue)))
            {
                if (val == (AppCategoryValue)appCategory)
                {
                    isValidType = true;
                    break;
                }
            }
           return isValidType;
        }
    }
}
