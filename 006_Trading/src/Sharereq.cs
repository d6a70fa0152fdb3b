/*
 * Submits share requests and fetches a share-request report through the trading form's shared OMS
 * service. getsharerequest converts the quantity and amount text to numbers, fills a
 * ShareRequestDTO with the session key, user codes and venue details, sends it, and reports server
 * errors in message boxes. GetShareReqReport builds one delimited string that names a stored
 * procedure and its parameters, sends it as a general report request, and keeps the result table
 * when the call succeeds. Both methods read session state from static members of MdiTrading, so a
 * session must exist before either is called.
 */
using System;
using System.Text;
using System.Data;
using System.Windows.Forms;
using OMSMessagingAPI;
using OMSMessagingAPI.Messages;
using OMSMessagingAPI.Messages.Enums;
using ShareRequest;
using Trading;
using OMSMessagingAPI.Messages.Report.Response;
using OMSMessagingAPI.Messages.Report.Request;
using OMSMessagingAPI.Messages.Risk.Response;
using OMSMessagingAPI.Messages.Risk.Request;

namespace Trading
{
    class Sharereq :  ShareRequest.sendsharereq
    {
        /// <summary>
        /// Set again from the factory singleton on every share request.
        /// </summary>
        public OMSDTOFactory lobjDTOFactory;

        public Sharereq(MdiTrading frmMdi)
        {
            m_frmMdi = frmMdi;
        }
        private DataTable dt = new DataTable();
      private MdiTrading m_frmMdi;
      
        public override OMSMessagingAPI.Messages.Risk.Response.ShareResponseDTO getsharerequest(string Region, string Location, string TrdCode, string strreqqty, string Narration, string strquantity, string strvenuescripcode, string strAmount,string strseries,string strvenue)
        {
            try
            {
                lobjDTOFactory = OMSDTOFactory.getInstance();
                // A value that is not numeric throws here, which goes to the catch block, so the
                // caller gets null instead of a response.
                double Quantity = Convert.ToDouble(strquantity);
                double Amount = Convert.ToDouble(strAmount);

               ShareRequestDTO lobjShareDTO = lobjDTOFactory.getSRRequstDTO();
                lobjShareDTO.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
                lobjShareDTO.setEnteringUserCode(MdiTrading.loginID);
                lobjShareDTO.setOrderingUserCode(TrdCode);
                // The region is sent with the role ID in front, joined by a pipe. For example,
                // role "7" and region "West" give "7|West".
                lobjShareDTO.setRegion(MdiTrading.UserDetails.SetGetRoleID+"|" +Region);
                lobjShareDTO.setLocation(Location);
                lobjShareDTO.setRemarks(Narration);
                lobjShareDTO.setVenueScripCode(strvenuescripcode);
                
               lobjShareDTO.setVenueCode(strvenue);
                lobjShareDTO.setShareQty(Quantity);
                lobjShareDTO.setShareValue(Amount);
                // A new request always starts with status "0", passed as a string.
                lobjShareDTO.setSRStatus(0.ToString());
                lobjShareDTO.setSeries(strseries);

                lobjShareDTO.setProductType((int)ProductType.EQUITY);

                ShareResponseDTO lobjshareresp = (ShareResponseDTO)MdiTrading.ltOMSService.ShareRequest(lobjShareDTO);
                // An error code above zero only shows a message. The response is still returned,
                // so callers must check the header's error code themselves.
                if (lobjshareresp.getDTOHeader().getErrorCode() > 0)
                {
                    // Known codes show their mapped text. Any other positive code falls back to a
                    // generic failure message.
                    if (MdiTrading.ErrCodes.m_Errorcode.ContainsKey(lobjshareresp.getDTOHeader().getErrorCode()))
                    {
                        MessageBox.Show(MdiTrading.ErrCodes.m_Errorcode[lobjshareresp.getDTOHeader().getErrorCode()], MdiTrading.resources.GetString("message119"),
                   MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    }
                    else
                    {
                        MessageBox.Show("Share request failed", MdiTrading.resources.GetString("message119"),
                 MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);


                    }

                }

                return lobjshareresp;

            }
            catch (Exception ex)
            {
                MessageBox.Show("Share request failed", MdiTrading.resources.GetString("message119"),
                MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error,"Error in Share Req "+ex.StackTrace);
                // Any exception ends in null, so callers must handle a null response.
                return null;
            }
        }

        public override ReportResponse GetShareReqReport(string Region, string Location,string strStatus,string TradeCode)
        {
            OMSGeneralReportRequestDTO lobjGenReportRequestDTO = OMSDTOFactory.getInstance().oMSGeneralReportRequestDTO();

            lobjGenReportRequestDTO.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
            lobjGenReportRequestDTO.setMethodName(53);
            lobjGenReportRequestDTO.getDTOHeader().setMessageType(83);


            lobjGenReportRequestDTO.setInitRequest(true);
            lobjGenReportRequestDTO.setRptResponseMsgType(ReportMessageType.NORMAL);

            String lstrGeneralReport = "";
            // Control character 31 separates each parameter name from its value. Character 30 ends
            // each name-value pair, and 29 follows the procedure name.
            lstrGeneralReport = "defaultDB" + ((char)30) + "SPGETSHAREREQDETAILS" + ((char)29) + "p_region" + ((char)31) + " " + ((char)30)
                                + "p_tradecode" + ((char)31) + TradeCode + ((char)30) + "P_STATUS" + ((char)31) + strStatus + ((char)30)
                                + "P_MISC2" + ((char)31) + " " + ((char)30);

            lobjGenReportRequestDTO.setGeneralReportStr(lstrGeneralReport);
            ReportResponse lobjChgPwdResponse = (ReportResponse)MdiTrading.ltOMSService.oMSGeneralReportRequestDTO(lobjGenReportRequestDTO);
            // The Resultset1 table is stored only when the error code is zero. The response is
            // returned either way, so the caller decides how to treat a failure.
            if (lobjChgPwdResponse.getErrorCode() == 0)
            {
                dt = lobjChgPwdResponse.getDataset().Tables["Resultset1"];
            }

            return lobjChgPwdResponse;

        }
    }
}
