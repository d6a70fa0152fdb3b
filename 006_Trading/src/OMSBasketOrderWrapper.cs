/*
 * Sends basket-order save, delete and list requests to the order service as general report
 * requests. Each method gets a request from the DTO factory, stamps it with the shared session key
 * and the same method and message codes, and packs the database name, a procedure name and its
 * parameters into one string split by ASCII control characters. Save and delete pass an action
 * flag ('I' or 'D') with a full parameter list and return the error code from the response header,
 * or -1 on failure. The refresh call returns the second table of the response dataset. Errors are
 * either logged or shown to the user in message boxes.
 */
using System;
using System.Text;
using OMSMessagingAPI.Messages.Report.Request;
using OMSMessagingAPI.Messages.Report.Response;
using OMSMessagingAPI.Messages;
using System.Data;
using System.Windows.Forms;

namespace Trading
{
    public class OMSBasketOrderWrapper
    {
        /// <summary>
        /// Separators of the request string: character 30 ends each entry, 31 splits a parameter
        /// name from its value, and 29 ends the header made of the database name and procedure
        /// name. Example: "defaultDB", 30, the procedure name, 29, "p_AorE", 31, "I", 30, and so
        /// on.
        /// </summary>
        const char C_DICTSPLCHAR = (char)30;
        const char C_DICTVALSPLCHAR = (char)31;
        const char C_DICTROWSPLCHAR = (char)29;

        public OMSDTOFactory lobjDTOFactory;
        /// <summary>
        /// Static, so each new wrapper replaces the form reference held for all instances.
        /// </summary>
        static MdiTrading m_frmMdi;

        public OMSBasketOrderWrapper(MdiTrading frmMdi)
        {
            m_frmMdi = frmMdi;
        }

        public int SaveBasketOrdertoOMS(OrderInfo n_BasketOrderInfo)
        {
            try
            {
                // Without a service object, no request is built and the method falls through to
                // return -1.
                if (MdiTrading.ltOMSService != null)
                {
                    OMSGeneralReportRequestDTO oms_lodrReq = OMSDTOFactory.getInstance().oMSGeneralReportRequestDTO();

                    // All three requests use the same session key, method code and message type;
                    // only the procedure name and the parameters differ.
                    oms_lodrReq.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
                    oms_lodrReq.setMethodName(45);
                    oms_lodrReq.getDTOHeader().setMessageType(83);
                    oms_lodrReq.setInitRequest(true);

                    // Every parameter, the last one included, ends with the entry separator. Empty
                    // values are sent as a single space: the expiration date when it is
                    // DateTime.MinValue, the instrument type when null or empty, the order ID
                    // always, and the TIF date unless the time condition is GTD, GTW or GTM. The
                    // expiration date uses an unpadded month and day (yyyy-M-d), while the TIF
                    // date is padded (yyyy-MM-dd). Numbers are appended with the current culture's
                    // default formatting.
                    string GeneralReportDetails = "defaultDB" + C_DICTSPLCHAR + "FLIP_WEB_OBRENIX_SPIORBATCH_ORD" + C_DICTROWSPLCHAR +
                                                               "p_AorE" + C_DICTVALSPLCHAR + "I" + C_DICTSPLCHAR
                                                               + "p_TRANSID" + C_DICTVALSPLCHAR + n_BasketOrderInfo.SetGetTransID + C_DICTSPLCHAR
                                                               + "p_ORDERID" + C_DICTVALSPLCHAR + " " + C_DICTSPLCHAR
                                                               + "p_ORDERTYPE" + C_DICTVALSPLCHAR + 0 + C_DICTSPLCHAR
                                                               + "p_ORDERSUBTYPE" + C_DICTVALSPLCHAR + (int)n_BasketOrderInfo.SetGetOrderSubType + C_DICTSPLCHAR
                                                               + "p_PRICECONDITION" + C_DICTVALSPLCHAR + (int)n_BasketOrderInfo.SetGetPrice_cond + C_DICTSPLCHAR
                                                               + "p_BUYORSELL" + C_DICTVALSPLCHAR + (int)n_BasketOrderInfo.SetGetBuy_sell + C_DICTSPLCHAR
                                                               + "p_QUANTITY" + C_DICTVALSPLCHAR + (double)n_BasketOrderInfo.SetGetQty + C_DICTSPLCHAR
                                                               + "p_PRICE" + C_DICTVALSPLCHAR + (double)n_BasketOrderInfo.SetGetPrice + C_DICTSPLCHAR
                                                               + "p_STATUS" + C_DICTVALSPLCHAR + 0 + C_DICTSPLCHAR
                                                               + "p_EXPIRATIONDATE" + C_DICTVALSPLCHAR + ((DateTime)n_BasketOrderInfo.SetGetExpDate == DateTime.MinValue ? " " : ((DateTime)n_BasketOrderInfo.SetGetExpDate).ToString("yyyy-M-d")) + C_DICTSPLCHAR
                                                               + "p_DISCLOSEDQUANTITY" + C_DICTVALSPLCHAR + (double)n_BasketOrderInfo.SetGetDiscQty + C_DICTSPLCHAR
                                                               + "p_ORDERINGUSERCODE" + C_DICTVALSPLCHAR + n_BasketOrderInfo.SetGetOrdering_client_id + C_DICTSPLCHAR
                                                               + "p_ENTERINGUSERCODE" + C_DICTVALSPLCHAR + n_BasketOrderInfo.SetGetOrdering_User_id + C_DICTSPLCHAR
                                                               + "p_VENUECODE" + C_DICTVALSPLCHAR + n_BasketOrderInfo.SetGetExchange + C_DICTSPLCHAR
                                                               + "p_VENUESCRIPCODE" + C_DICTVALSPLCHAR + n_BasketOrderInfo.SetGetScripCode + C_DICTSPLCHAR
                                                               + "p_SECURITYCODE" + C_DICTVALSPLCHAR + n_BasketOrderInfo.SetGetLookup_symbol + C_DICTSPLCHAR
                                                               + "p_INSTRUMENTTYPE" + C_DICTVALSPLCHAR + ((n_BasketOrderInfo.SetGetInstType == null) || (n_BasketOrderInfo.SetGetInstType == "") ? " " : n_BasketOrderInfo.SetGetInstType) + C_DICTSPLCHAR
                                                               + "p_STRIKEPRICE" + C_DICTVALSPLCHAR + 0 + C_DICTSPLCHAR
                                                               + "p_TIFCD" + C_DICTVALSPLCHAR + (n_BasketOrderInfo.SetGetTime_cond.ToString()) + C_DICTSPLCHAR
                                                               + "p_TIFDATE" + C_DICTVALSPLCHAR + ((n_BasketOrderInfo.SetGetTime_cond.ToString().Equals("GTD") || n_BasketOrderInfo.SetGetTime_cond.ToString().Equals("GTW") || n_BasketOrderInfo.SetGetTime_cond.ToString().Equals("GTM"))
                                                               ? Convert.ToDateTime(n_BasketOrderInfo.SetGetTifdate).ToString("yyyy-MM-dd") : " ") + C_DICTSPLCHAR
                                                                + "p_TRIGGERPRICE" + C_DICTVALSPLCHAR + (double)n_BasketOrderInfo.SetGetTriggerPrice + C_DICTSPLCHAR;


                    oms_lodrReq.setGeneralReportStr(GeneralReportDetails);

                    // The service result is cast to ReportResponse, and whatever error code its
                    // header carries is handed back to the caller.
                    ReportResponse lorResp = ((ReportResponse)(MdiTrading.ltOMSService.oMSGeneralReportRequestDTO(oms_lodrReq)));
                    return lorResp.getDTOHeader().getErrorCode();
                }
            }
            catch (Exception e)
            {
                // Exceptions are logged as errors rather than shown, and the caller gets -1.
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in SaveBasketOrdertoOMS() inOMSBASKETORDER:" + e.Message);
            }
            return -1;
        }

        public int DeleteBasketOrdertoOMS(OrderInfo n_DeleteBasketOrderInfo)
        {
            try
            {
                // A missing service object, like any other failure here, ends in the catch below,
                // which shows a 'server not responding' message and returns -1.
                OMSGeneralReportRequestDTO oms_lodrReq = OMSDTOFactory.getInstance().oMSGeneralReportRequestDTO();

                oms_lodrReq.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
                oms_lodrReq.setMethodName(45);
                oms_lodrReq.getDTOHeader().setMessageType(83);
                oms_lodrReq.setInitRequest(true);

                // Action flag 'D' marks a delete. Only the transaction ID and the two user codes
                // carry data; every other parameter is 0 or a single space, keeping the same
                // parameter list as the save request.
                string GeneralReportDetails = "defaultDB" + C_DICTSPLCHAR + "FLIP_WEB_OBRENIX_SPIORBATCH_ORD" + C_DICTROWSPLCHAR +
                                                           "p_AorE" + C_DICTVALSPLCHAR + "D" + C_DICTSPLCHAR
                                                           + "p_TRANSID" + C_DICTVALSPLCHAR + n_DeleteBasketOrderInfo.SetGetTransID + C_DICTSPLCHAR
                                                           + "p_ORDERID" + C_DICTVALSPLCHAR + " " + C_DICTSPLCHAR
                                                           + "p_ORDERTYPE" + C_DICTVALSPLCHAR + 0 + C_DICTSPLCHAR
                                                           + "p_ORDERSUBTYPE" + C_DICTVALSPLCHAR + 0 + C_DICTSPLCHAR
                                                           + "p_PRICECONDITION" + C_DICTVALSPLCHAR + 0 + C_DICTSPLCHAR
                                                           + "p_BUYORSELL" + C_DICTVALSPLCHAR + 0 + C_DICTSPLCHAR
                                                           + "p_QUANTITY" + C_DICTVALSPLCHAR + 0 + C_DICTSPLCHAR
                                                           + "p_PRICE" + C_DICTVALSPLCHAR + 0 + C_DICTSPLCHAR
                                                           + "p_STATUS" + C_DICTVALSPLCHAR + 0 + C_DICTSPLCHAR
                                                           + "p_EXPIRATIONDATE" + C_DICTVALSPLCHAR + " " + C_DICTSPLCHAR
                                                           + "p_DISCLOSEDQUANTITY" + C_DICTVALSPLCHAR + 0 + C_DICTSPLCHAR
                                                           + "p_ORDERINGUSERCODE" + C_DICTVALSPLCHAR + n_DeleteBasketOrderInfo.SetGetOrdering_client_id + C_DICTSPLCHAR
                                                           + "p_ENTERINGUSERCODE" + C_DICTVALSPLCHAR + n_DeleteBasketOrderInfo.SetGetOrdering_User_id + C_DICTSPLCHAR
                                                           + "p_VENUECODE" + C_DICTVALSPLCHAR + " " + C_DICTSPLCHAR
                                                           + "p_VENUESCRIPCODE" + C_DICTVALSPLCHAR + " " + C_DICTSPLCHAR
                                                           + "p_SECURITYCODE" + C_DICTVALSPLCHAR + " " + C_DICTSPLCHAR
                                                           + "p_INSTRUMENTTYPE" + C_DICTVALSPLCHAR + " " + C_DICTSPLCHAR
                                                           + "p_STRIKEPRICE" + C_DICTVALSPLCHAR + 0 + C_DICTSPLCHAR
                                                           + "p_TIFCD" + C_DICTVALSPLCHAR + " " + C_DICTSPLCHAR
                                                           + "p_TIFDATE" + C_DICTVALSPLCHAR + " " + C_DICTSPLCHAR
                                                            + "p_TRIGGERPRICE" + C_DICTVALSPLCHAR + 0 + C_DICTSPLCHAR;
                                                 


                    oms_lodrReq.setGeneralReportStr(GeneralReportDetails);

                    ReportResponse lorResp = ((ReportResponse)(MdiTrading.ltOMSService.oMSGeneralReportRequestDTO(oms_lodrReq)));
                    return lorResp.getDTOHeader().getErrorCode();
              }
            catch
            {
                MessageBox.Show(MdiTrading.resources.GetString("msgServerNotResponding"), MdiTrading.resources.GetString("msgError"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            return -1;
        }

        public DataTable RefreshBasketReport(OrderInfo n_BasketOrderInfo)
        {
            DataTable dtCurrReport = null;
            try
            {
                OMSGeneralReportRequestDTO oms_lodrReq = OMSDTOFactory.getInstance().oMSGeneralReportRequestDTO();

                oms_lodrReq.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
                oms_lodrReq.setMethodName(45);
                oms_lodrReq.getDTOHeader().setMessageType(83);
                oms_lodrReq.setInitRequest(true);

                // The list request uses a different procedure and takes only the ordering client
                // code.
                string GeneralReportDetails = "defaultDB" + C_DICTSPLCHAR + "FLIP_WEB_OBRENIX_SPORDBATCHDETAILS" + C_DICTROWSPLCHAR +
                                                           "p_orderingusercode" + C_DICTVALSPLCHAR + n_BasketOrderInfo.SetGetOrdering_client_id + C_DICTSPLCHAR;


                oms_lodrReq.setGeneralReportStr(GeneralReportDetails);

                ReportResponse lorResp = ((ReportResponse)(MdiTrading.ltOMSService.oMSGeneralReportRequestDTO(oms_lodrReq)));
                // On success, the method returns the second table of the dataset (index 1) when
                // there is more than one table, and null otherwise.
                if (((OMSDTO)lorResp).getDTOHeader().getErrorCode() == 0)
                {
                    if (lorResp.getDataset().Tables.Count > 1)
                    {
                        dtCurrReport = lorResp.getDataset().Tables[1];
                    }
                }
                else
                {
                    // A non-zero code shows the text mapped to it in the shared error-code table,
                    // or a generic 'data not available' message when the code is unknown; the
                    // method then returns null.
                    if (MdiTrading.ErrCodes.m_Errorcode.ContainsKey(((OMSDTO)lorResp).getDTOHeader().getErrorCode()))
                        MessageBox.Show(MdiTrading.ErrCodes.m_Errorcode[((OMSDTO)lorResp).getDTOHeader().getErrorCode()], MdiTrading.resources.GetString("msgError"), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    else
                        MessageBox.Show(MdiTrading.resources.GetString("msgRequesteddataNotAvilable"), MdiTrading.resources.GetString("msgError"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions); 
                }
            }
            catch
            {
                // Exceptions, including a missing service object, show a 'server not responding'
                // box and return null.
                MessageBox.Show(MdiTrading.resources.GetString("msgServerNotResponding"), MdiTrading.resources.GetString("msgError"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return null;
            }
            return dtCurrReport;
        }
    }

}
