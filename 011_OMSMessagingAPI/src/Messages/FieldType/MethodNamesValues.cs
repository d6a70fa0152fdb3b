/*
 * Method codes start at 1 and count up implicitly, so GET_MF_CLNTDPDETAIL is 43; two explicit
 * values further down leave gaps. Inserting or moving a member shifts the codes of the members
 * after it, up to the next explicit value.
 */
namespace OMSMessagingAPI.Messages.FieldType
{
    public enum MethodNamesValues
    {
        GET_ORDER_BOOK = 1,
        GET_ORDER_DETAILS,
        GET_USER_PROFILE,
        GET_TRADE_SUMMARY,
        GET_USER_NET_POSITION,
        GET_SECURITY_INFO,
        GET_DEALER_CLIENTS,
        GET_DEALER_VOLUME,
        GET_OMS_MESSAGES,
        GET_CR_STATUS,
        GET_CL_TYPE_CHANGE,
        GET_CORP_TERMINAL_ORDERS,
        FIND_USER,
        GET_WATCH_DETAILS,
        CREATE_WATCH,
        ADD_SCRIP_TO_WATCH,
        REMOVE_WATCH_DETAILS,
        GET_SECURITY_INFO_WEB,
        GET_CLIENT_RECTIFICATION_SUMMARY,
        SAVE_WATCH_DETAILS,
        SAVE_WATCH_CONFIG,
        GET_WATCH_CONFIG,
        GET_ORDER_REQUEST_LOG,
        GET_EMAILID,
        GET_CONVERT_TO_DELIVERY,
        GET_BTST_HISTORY,
        GET_PROD_CONVERSION_STATUS,
        GET_OFFLINE_ORDER_BOOK,
        GET_USER_PORTFOLIO,
        GET_BP_DRILL_DOWN,
        GET_RMS_CLIENT_MTM,
        GET_RMS_PORTFOLIO,
        PROCESS_WORKSPACE,
        PROCESS_WIDGET,
        GET_WORKSPACE_DETAILS,
        GET_PROD_CONVERSION_MSGS,
        GET_BANK_GATEWAY_BP_LOGS,
        GET_USER_CODE,
        GET_LOGIN_HISTORY,
        GET_RMS_MARGIN_REQ,
        GET_RMS_QUERY_REQ,
        GET_RMS_SEGMT_PORTFOLIO_REQ,
        GET_MF_CLNTDPDETAIL,
        /// <summary>
        /// Fixed at 46, so 44 and 45 name no member; the next four run from 47 to 50.
        /// </summary>
        GET_RMS_SECURITYEXPOSURE_REQUEST = 46,
        GET_DEALER_CLIENT_PORTFOLIO,
        GET_RMS_ASSIGNMENTVALUE_REQ,
        GET_SETTINGS,
        GET_SMS_TRADEDATA,
        /// <summary>
        /// Fixed at 52, leaving 51 unused; GET_GENERAL_REPORT follows as 53.
        /// </summary>
        GET_PROVISIONAL_LEDGER = 52,
        GET_GENERAL_REPORT
    }
}
