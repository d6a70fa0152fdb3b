/*
 * Defines string codes for order, authentication, report, logout and password messages as public
 * static fields. Each field holds text equal to its own name; for example, NEW_ORDER holds
 * "NEW_ORDER".
 */
using System;

namespace OMSMessagingAPI.Order
{
     public class OrderTypes
     {
        #region OrderTypes

        /// <summary>
        /// These are static fields rather than const, so they cannot be used as switch case labels.
        /// Compare them with == or Equals, which for strings compares content.
        /// </summary>
        public static String OMS_GENERAL = "OMS_GENERAL";
        public static String AUTHETICATION_REQUEST = "AUTHETICATION_REQUEST";
        public static String AUTHETICATION_RESPONSE = "AUTHETICATION_RESPONSE";

        public static String NEW_ORDER = "NEW_ORDER";
        public static String MODIFY_ORDER = "MODIFY_ORDER";
        public static String CANCEL_ORDER = "CANCEL_ORDER";

        public static String NEW_ORDER_RESPONSE = "NEW_ORDER_RESPONSE";
        public static String MODIFY_ORDER_RESPONSE = "MODIFY_ORDER_RESPONSE";
        public static String CANCEL_ORDER_RESPONSE = "CANCEL_ORDER_RESPONSE";
        /// <summary>
        /// MODIFIED and CANCELLED, unlike the entries around them, carry no ORDER prefix or suffix.
        /// </summary>
        public static String MODIFIED = "MODIFIED";
        public static String CANCELLED = "CANCELLED";

        /// <summary>
        /// The _SE, _CONFIRM and _REJECT groups each repeat the same new, modify and cancel trio,
        /// so a new action needs an entry in every group.
        /// </summary>
        public static String NEW_ORDER_SE = "NEW_ORDER_SE";
        public static String MODIFY_ORDER_SE = "MODIFY_ORDER_SE";
        public static String CANCEL_ORDER_SE = "CANCEL_ORDER_SE";

        public static String NEW_ORDER_CONFIRM = "NEW_ORDER_CONFIRM";
        public static String MODIFY_ORDER_CONFIRM = "MODIFY_ORDER_CONFIRM";
        public static String CANCEL_ORDER_CONFIRM = "CANCEL_ORDER_CONFIRM";

        public static String ORDER_EXECUTION = "ORDER_EXECUTION";

        public static String NEW_ORDER_REJECT = "NEW_ORDER_REJECT";
        public static String MODIFY_ORDER_REJECT = "MODIFY_ORDER_REJECT";
        public static String CANCEL_ORDER_REJECT = "CANCEL_ORDER_REJECT";

        public static String REPORT_REQUEST = "REPORT_REQUEST";
        public static String REPORT_RESPONSE = "REPORT_RESPONSE";
        public static String ORDER_STATUS = "ORDER_STATUS";
        public static String LOGOUT_REQUEST = "LOGOUT_REQUEST";
        public static String LOGOUT_RESPONSE = "LOGOUT_RESPONSE";
        public static String USER_LOGIN = "USER_LOGIN";
        public static String USER_LOGOUT = "USER_LOGOUT";


         public static String CHANGE_PASSWORD_REQUEST = "CHANGE_PASSWORD_REQUEST";
         public static String CHANGE_PASSWORD_RESPONSE = "CHANGE_PASSWORD_RESPONSE";

         public static String RESET_PASSWORD_REQUEST = "RESET_PASSWORD_REQUEST";
         public static String RESET_PASSWORD_RESPONSE = "RESET_PASSWORD_RESPONSE";
         
         /// <summary>
         /// The public constructor holds no state; every member is static, so an instance adds
         /// nothing.
         /// </summary>
         public OrderTypes() { }

        #endregion
     }
}
