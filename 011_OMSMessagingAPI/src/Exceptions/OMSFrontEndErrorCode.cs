/*
 * Translates each named front-end failure into the fixed integer that FrontEndException carries,
 * through one static switch. Callers such as MessageTransformerHelper look up a code here when
 * they build the exception; for example, they pass DTO_TO_MESSAGE_MAPPING_EXCEPTION and store the
 * returned 1103. The numbers fall in blocks: 1001 to 1008 for message and transport failures, 1101
 * to 1104 for encoding and mapping, 1201 upward mostly for field checks, and 1300 to 1303 for
 * product type conversion and request lookup. Nothing here maps a number back to a name.
 */
#region Using Directives


#endregion Using Directives
namespace OMSMessagingAPI.Exceptions
{
    /// <summary>
    /// Holds no state, so the same name gives the same number on every call, from any thread.
    /// </summary>
    public static class OMSFrontEndErrorCode
    {
        /// <summary>
        /// Returns the code for op, or 0 when op has no case below, such as an enum value with no
        /// matching case or an integer cast to the enum that names no member.
        /// </summary>
        public static int getErrorCode(OMSFrontEndErrorCodes op)
        {
            switch (op)
            {
                // Header and transport failures come first: a message arriving without a body or
                // header, a header lacking its error code or category, a timeout, naming or JMS
                // faults, and UNKNOWN_EXCEPTION at 1008, which encode uses for any failure it does
                // not recognise.
                case OMSFrontEndErrorCodes.NO_MESSAGE_BODY_FOUND:
                    return 1001;
                case OMSFrontEndErrorCodes.NO_MESSAGE_HEADER_FOUND:
                    return 1002;
                case OMSFrontEndErrorCodes.MESSAGE_HEADER_DOES_NOT_CONTAIN_ERROR_CODE:
                    return 1003;
                case OMSFrontEndErrorCodes.MESSAGE_HEADER_DOES_NOT_CONTAIN_ERROR_CATEGORY:
                    return 1004;
                case OMSFrontEndErrorCodes.REQUEST_TIMEOUT:
                    return 1005;
                case OMSFrontEndErrorCodes.FROND_END_NAMING_EXCEPTION:
                    return 1006;
                case OMSFrontEndErrorCodes.FRONT_END_JMS_EXCEPTION:
                    return 1007;
                case OMSFrontEndErrorCodes.UNKNOWN_EXCEPTION:
                    return 1008;
                // These four cover the byte conversion path: encode reports 1101 for serializer
                // failures and 1103 for mapper failures, while decode reports 1102 for input that
                // is not a Rendezvous Message and 1104 for mapper failures.
                case OMSFrontEndErrorCodes.FAST_ENCODING_EXCEPTION:
                    return 1101;
                case OMSFrontEndErrorCodes.FAST_DECODING_EXCEPTION:
                    return 1102;
                case OMSFrontEndErrorCodes.DTO_TO_MESSAGE_MAPPING_EXCEPTION:
                    return 1103;
                case OMSFrontEndErrorCodes.MESSAGE_TO_DTO_MAPPING_EXCEPTION:
                    return 1104;
                // Field checks start here; a field with both a SHOULD_NOT_BE_NULL and a NOT_FOUND
                // case usually gets neighbouring numbers with the null case first, as MESSAGE_TYPE
                // takes 1202 and 1203.
                case OMSFrontEndErrorCodes.IOC_INVALID:
                    return 1201;
                case OMSFrontEndErrorCodes.MESSAGE_TYPE_SHOULD_NOT_BE_NULL:
                    return 1202;
                case OMSFrontEndErrorCodes.MESSAGE_TYPE_NOT_FOUND:
                    return 1203;
                case OMSFrontEndErrorCodes.CREATION_TIME_SHOULD_NOT_BE_NULL:
                    return 1204;
                case OMSFrontEndErrorCodes.CREATION_TIME_NOT_FOUND:
                    return 1205;
                case OMSFrontEndErrorCodes.LOGIN_ID_SHOULD_NOT_BE_NULL:
                    return 1206;
                case OMSFrontEndErrorCodes.LOGIN_ID_NOT_FOUND:
                    return 1207;
                case OMSFrontEndErrorCodes.SESSION_KEY_SHOULD_NOT_BE_NULL:
                    return 1208;
                case OMSFrontEndErrorCodes.SESSION_KEY_NOT_FOUND:
                    return 1109;
                case OMSFrontEndErrorCodes.LOGIN_PASSWORD_SHOULD_NOT_BE_NULL:
                    return 1210;
                case OMSFrontEndErrorCodes.LOGIN_PASSWORD_NOT_FOUND:
                    return 1211;
                case OMSFrontEndErrorCodes.ERROR_CODE_NOT_FOUND:
                    return 1212;
                case OMSFrontEndErrorCodes.ERROR_CATEGORY_NOT_FOUND:
                    return 1213;
                // Range checks on numeric order fields sit among the pairs: quantity must be at
                // least one (1214), prices must not be negative (1217 to 1220), and disclosed and
                // minimum fill quantities must not be negative (1221, 1222).
                case OMSFrontEndErrorCodes.QUANTITY_SHOULD_NOT_BE_LESS_THAN_ONE:
                    return 1214;
                case OMSFrontEndErrorCodes.VENUE_SCRIPECODE_SHOULD_NOT_BE_NULL:
                    return 1215;
                case OMSFrontEndErrorCodes.VENUE_SCRIPECODE_NOT_FOUND:
                    return 1216;
                case OMSFrontEndErrorCodes.PRICE_SHOULD_NOT_BE_LESS_THAN_ZERO:
                    return 1217;
                case OMSFrontEndErrorCodes.TRIGER_PRICE_SHOULD_NOT_BE_LESS_THAN_ZERO:
                    return 1218;
                case OMSFrontEndErrorCodes.STOP_PRICE_SHOULD_NOT_BE_LESS_THAN_ZERO:
                    return 1219;
                case OMSFrontEndErrorCodes.LOWER_LIMIT_PRICE_SHOULD_NOT_BE_LESS_THAN_ZERO:
                    return 1220;
                case OMSFrontEndErrorCodes.DISCLOSED_QUANTITY_SHOULD_NOT_BE_LESS_THAN_ZERO:
                    return 1221;
                case OMSFrontEndErrorCodes.MIN_FILL_QUANTITY_SHOULD_NOT_BE_LESS_THAN_ZERO:
                    return 1222;
                case OMSFrontEndErrorCodes.USER_CODE_SHOULD_NOT_BE_NULL:
                    return 1223;
                case OMSFrontEndErrorCodes.USER_CODE_NOT_FOUND:
                    return 1224;
                case OMSFrontEndErrorCodes.PRO_CLIENT_SHOULD_NOT_BE_NULL:
                    return 1225;
                case OMSFrontEndErrorCodes.PRO_CLIENT_NOT_FOUND:
                    return 1226;

                case OMSFrontEndErrorCodes.PRODUCT_TYPE_SHOULD_NOT_BE_NULL:
                    return 1227;
                case OMSFrontEndErrorCodes.PRODUCT_TYPE_NOT_FOUND:
                    return 1228;
                case OMSFrontEndErrorCodes.MARKET_TYPE_SHOULD_NOT_BE_NULL:
                    return 1229;
                case OMSFrontEndErrorCodes.MARKET_TYPE_NOT_FOUND:
                    return 1230;
                case OMSFrontEndErrorCodes.VENUE_CODE_SHOULD_NOT_BE_NULL:
                    return 1231;
                case OMSFrontEndErrorCodes.VENUE_CODE_NOT_FOUND:
                    return 1232;
                case OMSFrontEndErrorCodes.SECURITY_CODE_SHOULD_NOT_BE_NULL:
                    return 1233;
                case OMSFrontEndErrorCodes.SECURITY_CODE_NOT_FOUND:
                    return 1234;
                case OMSFrontEndErrorCodes.BUY_SELL_SHOULD_NOT_BE_NULL:
                    return 1235;
                case OMSFrontEndErrorCodes.BUY_SELL_NOT_FOUND:
                    return 1236;
                case OMSFrontEndErrorCodes.PRICE_CONDITION_SHOULD_NOT_BE_NULL:
                    return 1237;
                case OMSFrontEndErrorCodes.PRICE_CONDITION_NOT_FOUND:
                    return 1238;
                // From here a few checks take a single number with no NOT_FOUND partner, such as
                // INVALID_MESSAGE_TYPE at 1239 and the topic, access key and password checks at
                // 1240 to 1243.
                case OMSFrontEndErrorCodes.INVALID_MESSAGE_TYPE:
                    return 1239;
                case OMSFrontEndErrorCodes.TOPIC_NAME_CAN_NOT_BE_NULL:
                    return 1240;
                case OMSFrontEndErrorCodes.USER_ACCESS_KEY_NOT_BE_NULL:
                    return 1241;
                case OMSFrontEndErrorCodes.NEW_PASSWORD_NOT_BE_NULL:
                    return 1242;
                case OMSFrontEndErrorCodes.OLD_PASSWORD_NOT_BE_NULL:
                    return 1243;
                case OMSFrontEndErrorCodes.CHANNEL_SHOULD_NOT_BE_NULL:
                    return 1244;
                case OMSFrontEndErrorCodes.CHANNEL_NOT_FOUND:
                    return 1245;
                case OMSFrontEndErrorCodes.EMAILID_SHOULD_NOT_BE_NULL:
                    return 1246;
                case OMSFrontEndErrorCodes.EMAILID_NOT_FOUND:
                    return 1247;
                case OMSFrontEndErrorCodes.TRANS_ID_SHOULD_NOT_BE_NULL:
                    return 1248;
                case OMSFrontEndErrorCodes.TRANS_ID_NOT_FOUND:
                    return 1249;
                case OMSFrontEndErrorCodes.ENTERING_USER_CODE_SHOULD_NOT_BE_NULL:
                    return 1250;
                case OMSFrontEndErrorCodes.ENTERING_USER_CODE_NOT_FOUND:
                    return 1251;
                case OMSFrontEndErrorCodes.ORDERING_USER_CODE_SHOULD_NOT_BE_NULL:
                    return 1252;
                case OMSFrontEndErrorCodes.ORDERING_USER_CODE_NOT_FOUND:
                    return 1253;
                case OMSFrontEndErrorCodes.ORDER_STATUS_SHOULD_NOT_BE_NULL:
                    return 1254;
                case OMSFrontEndErrorCodes.ORDER_STATUS_NOT_FOUND:
                    return 1255;
                // EXTERNAL_TRANS_ID and CUSTODIAN_ID have only a NOT_FOUND case, at 1256 and 1257.
                case OMSFrontEndErrorCodes.EXTERNAL_TRANS_ID_NOT_FOUND:
                    return 1256;
                case OMSFrontEndErrorCodes.CUSTODIAN_ID_NOT_FOUND:
                    return 1257;

                case OMSFrontEndErrorCodes.INVALID_STOP_LOSS_TRIGGED:
                    return 1258;
                case OMSFrontEndErrorCodes.METHOD_NAME_SHOULD_NOT_BE_NULL:
                    return 1259;
                case OMSFrontEndErrorCodes.METHOD_NAME_NOT_FOUND:
                    return 1260;
                case OMSFrontEndErrorCodes.TIFCD_SHOULD_NOT_BE_NULL:
                    return 1261;
                case OMSFrontEndErrorCodes.TIFCD_NOT_FOUND:
                    return 1262;
                case OMSFrontEndErrorCodes.SEGMENT_SHOULD_NOT_BE_NULL:
                    return 1263;
                case OMSFrontEndErrorCodes.SEGMENT_NOT_FOUND:
                    return 1264;
                // 1265 is for a requested amount of zero; the next block jumps to 1300, so this
                // switch uses no number from 1266 to 1299.
                case OMSFrontEndErrorCodes.REQ_AMOUNT_SHOULD_NOT_BE_ZERO:
                    return 1265;

                // Product type conversion failures and a missing request id take 1300 to 1303; a
                // new failure needs both its enum member and a case here, or it resolves to 0.
                case OMSFrontEndErrorCodes.INVALID_TO_PRODUCT_TYPE:
                    return 1300;
                case OMSFrontEndErrorCodes.INVALID_FROM_PRODUCT_TYPE:
                    return 1301;
                case OMSFrontEndErrorCodes.INVALID_PRODUCT_TYPE_CONVERSION:
                    return 1302;
                case OMSFrontEndErrorCodes.REQUEST_ID_NOT_FOUND:
                    return 1303;
                // No name above is given 0, so a result of 0 means the name had no case;
                // FrontEndException's error code also defaults to 0 when it is never set, so the
                // two cannot be told apart.
                default:
                    return 0;

            }
        }
    }
}
