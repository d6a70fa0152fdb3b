/// <summary>
/// Maps each ErrorCategorys value to a fixed numeric category code, grouped in bands: front-end and
/// login-related cases at 10–18, basic, authorization and security validation stages at 20–28,
/// portfolio and order persistence at 29 and 32, the OMS system error at 40, back-end mapping and
/// reply persistence at 50–52, and report validation at 60–62.
/// </summary>
public static class ErrorCategory
{
    /// <summary>
    /// The code comes from a plain switch with no lookup table, so a new enum member needs its own
    /// case here. Gaps such as 13–14, 19, 30–31 and 33–39 are left unassigned. For example,
    /// SECURITY_VALIDATE_EXCEPTION gives 27.
    /// </summary>
    public static int getErrorCategory(ErrorCategorys op)
    {
        switch (op)
        {
            case ErrorCategorys.FRONT_END_EXCEPTION:
                return 10;
            case ErrorCategorys.FRONT_END_SERIALIZING_EXCEPTION:
                return 11;
            case ErrorCategorys.FRONT_END_VALIDATION_EXCEPTION:
                return 12;
            case ErrorCategorys.AUTHENTICATION_EXCEPTION:
                return 15;
            case ErrorCategorys.CHANGE_PASSWORD_EXCEPTION:
                return 16;
            case ErrorCategorys.RESET_PASSWORD_EXCEPTION:
                return 17;
            case ErrorCategorys.LOGOUT_EXCEPTION:
                return 18;
            case ErrorCategorys.BASIC_PRE_VALIDATE_EXCEPTION:
                return 20;
            case ErrorCategorys.BASIC_VALIDATION_EXCEPTION:
                return 21;
            case ErrorCategorys.BASIC_POST_VALIDATE_EXCEPTION:
                return 22;
            case ErrorCategorys.AUTHARIZATION_PRE_VALIDATE_EXCEPTION:
                return 23;
            case ErrorCategorys.AUTHARIZATION_VALIDATE_EXCEPTION:
                return 24;
            case ErrorCategorys.AUTHARIZATION_POST_VALIDATE_EXCEPTION:
                return 25;
            case ErrorCategorys.SECURITY_PRE_VALIDATE_EXCEPTION:
                return 26;
            case ErrorCategorys.SECURITY_VALIDATE_EXCEPTION:
                return 27;
            case ErrorCategorys.SECURITY_POST_VALIDATE_EXCEPTION:
                return 28;
            case ErrorCategorys.PORTFOLIO_PROCESS_EXCEPTION:
                return 29;
            case ErrorCategorys.ORDER_PERSISTANT_PROCESS_EXCEPTION:
                return 32;
            case ErrorCategorys.OMS_SYSTEM_EXCEPTION:
                return 40;
            case ErrorCategorys.BACKEND_MESSAGE_MAPPER_EXCEPTION:
                return 50;
            case ErrorCategorys.ORDERREPLY_PERSIST_PROCESS_EXCEPTION:
                return 51;
            case ErrorCategorys.ORDERSTATUS_MESSAGE_MAPPER_EXCEPTION:
                return 52;
            case ErrorCategorys.REPORT_PRE_VALIDATE_EXCEPTION:
                return 60;
            case ErrorCategorys.REPORT_VALIDATE_EXCEPTION:
                return 61;
            case ErrorCategorys.REPORT_POST_VALIDATE_EXCEPTION:
                return 62;
            // Any member without a case falls through to 0, which no listed category uses, so 0
            // marks a value this switch does not know.
            default:
                return 0;
        }
    }
}
