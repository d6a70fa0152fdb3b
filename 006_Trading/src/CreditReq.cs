/*
 * Builds credit and client-type requests for the order management service, sends them and returns
 * the responses. Every call gets its factory from OMSDTOFactory.getInstance(). It stamps each
 * request with the session key and login ID read from static MdiTrading members, then calls
 * MdiTrading.ltOMSService. The two submit methods show a dialog when the response header has a
 * positive error code, and they catch exceptions and return null. The two report methods have no
 * try/catch, so exceptions reach the caller. SetCreditReqMsg sends a message to the MdiTrading
 * form given to the constructor.
 */
#region Using Directives
using System;
using System.Drawing;
using System.Windows.Forms;

using OMSMessagingAPI.Messages.Risk.Response;
using OMSMessagingAPI.Messages.Report.Request;
using OMSMessagingAPI.Messages.Report.Response;
using OMSMessagingAPI.Messages.Order.Request;
using OMSMessagingAPI.Messages.Order.Response;
using Trading;
#endregion
namespace Trading
{
    public class CreditReq : CreditRequest.SendCreditReq
    {
        /// <summary>
        /// Each method reassigns this field on every call, so it only holds the factory from the
        /// last call. It is public, so other code can read it.
        /// </summary>
        public OMSMessagingAPI.Messages.OMSDTOFactory lobjDTOFactory;

        //Change: Added new code to update the messages in the MdiTrading Form.
        MdiTrading m_frmMdi;

        /// <summary>
        /// Only SetCreditReqMsg uses the stored form, so a null form fails only when that method is
        /// called.
        /// </summary>
        public CreditReq(MdiTrading frmMdi)
        {
            //Change:Added code to update the messages in the MdiTrading Form
            m_frmMdi=frmMdi;
        }

        #region SendCreditReq Overrides
        /// <summary>
        /// The caller must check the returned header's error code. The response comes back even
        /// after an error dialog, and null comes back on an exception.
        /// </summary>
        public override OMSMessagingAPI.Messages.Risk.Response.CRResponseDTO getCreditRequest(string Region, string Location, string TrdCode, string strReqAmount, string Narration)
        {
            try
            {
                lobjDTOFactory = OMSMessagingAPI.Messages.OMSDTOFactory.getInstance();
                OMSMessagingAPI.Messages.Risk.Request.CRRequestDTO lobjOrderDTO = lobjDTOFactory.getCRRequstDTO();
                // The session key and login ID are read at call time, so they must be set on
                // MdiTrading before this runs.
                lobjOrderDTO.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
                lobjOrderDTO.setEnteringUserCode(MdiTrading.loginID);
                lobjOrderDTO.setOrderingUserCode(TrdCode);
                // The region is sent with the role ID in front, joined by '|'. For example, role 3
                // and region "North" give "3|North". GetCreditReqReport sends the role through
                // setRoleID instead.
                lobjOrderDTO.setRegion(MdiTrading.UserDetails.SetGetRoleID + "|" + Region);
                lobjOrderDTO.setLocation(Location);
                lobjOrderDTO.setCRRequest(strReqAmount);
                lobjOrderDTO.setRemarks(Narration);

                // The cast throws if the service returns some other type. That exception goes to
                // the catch below, which shows the generic failure dialog.
                CRResponseDTO lobjOMSCreditResponseDTO = (CRResponseDTO)MdiTrading.ltOMSService.CreditRequest(lobjOrderDTO);
					 
					 // Only a code above zero counts as a failure. Zero or a negative code returns
					 // with no dialog.
					 if (lobjOMSCreditResponseDTO.getDTOHeader().getErrorCode() > 0)
					 {
						 // A known code shows its mapped text with the Hand icon. An unmapped code
						 // falls back to the fixed text with the Asterisk icon.
						 if (MdiTrading.ErrCodes.m_Errorcode.ContainsKey(lobjOMSCreditResponseDTO.getDTOHeader().getErrorCode()))
						 { 
							 MessageBox.Show(MdiTrading.ErrCodes.m_Errorcode[lobjOMSCreditResponseDTO.getDTOHeader().getErrorCode()], MdiTrading.resources.GetString("message119"), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
						 }
						 else
						 {
							 MessageBox.Show("Credit request failed", MdiTrading.resources.GetString("message119"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
						 }
					 }
					 
                    return lobjOMSCreditResponseDTO;
            }
            catch (Exception ex)
            {
                // This catches failures from building, sending or casting. It logs only the stack
                // trace and returns null, so callers must handle a null response.
                MessageBox.Show("Credit request failed", MdiTrading.resources.GetString("message119"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error,"Error in Credit Req " + ex.StackTrace);
                return null;
            }
        }

        /// <summary>
        /// With no try/catch here, a service or cast failure goes straight to the caller with no
        /// dialog.
        /// </summary>
        public override OMSMessagingAPI.Messages.Report.Response.ReportResponse GetCreditReqReport(string Region, string Location, string strStatus,string TradeCode)
        {
            lobjDTOFactory = OMSMessagingAPI.Messages.OMSDTOFactory.getInstance();
            OMSMessagingAPI.Messages.Report.Request.CRStatusRequest lobjCRStatusRequest = lobjDTOFactory.getCRStatusRequest();
            lobjCRStatusRequest.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
            lobjCRStatusRequest.setEnteringUserCode(MdiTrading.loginID);
            lobjCRStatusRequest.setOrderingUserCode(TradeCode);
            lobjCRStatusRequest.setRegion(Region);
            lobjCRStatusRequest.setCRStatus(strStatus);
            lobjCRStatusRequest.setLocation(Location);
            // GetCLTypeReport sets the same init flag and direction.
            lobjCRStatusRequest.setInitRequest(true);
            lobjCRStatusRequest.setDirection(0);
            // The role ID is sent as its own string field, not folded into the region as
            // getCreditRequest does.
            lobjCRStatusRequest.setRoleID(MdiTrading.UserDetails.GetRoleID().ToString());
            return (OMSMessagingAPI.Messages.Report.Response.ReportResponse)MdiTrading.ltOMSService.CreditStatusRequest(lobjCRStatusRequest);

        }

        /// <summary>
        /// Retreive the HNI Change request.
        /// </summary>
        /// <param name="Region">the Region to which user belongs</param>
        /// <param name="Location"> the location of user</param>
        /// <param name="TrdCode">the trading code for taking the HNI status request of a user.</param>
        public override  CLTypeChangeResponseDTO GetCLTypeRequest(string Region, string Location, string TrdCode, string strReqHNI,string Narration)
        {
            // This follows the same pattern as getCreditRequest: send, show a dialog on a positive
            // error code, and return null on any exception.
            try 
            {
                lobjDTOFactory = OMSMessagingAPI.Messages.OMSDTOFactory.getInstance();
                OMSMessagingAPI.Messages.Risk.Request.CLTypeChangeRequestDTO lobjCLOrderDTO = lobjDTOFactory.getCLTypChangeRequstDTO();
                lobjCLOrderDTO.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
                lobjCLOrderDTO.setEnteringUserCode(MdiTrading.loginID);
                lobjCLOrderDTO.setOrderingUserCode(TrdCode);
                // The region is passed unchanged, with no role prefix, unlike the credit request.
                lobjCLOrderDTO.setRegion(Region);
                lobjCLOrderDTO.setLocation(Location);
                lobjCLOrderDTO.setRemarks(Narration);
                lobjCLOrderDTO.setClientType(strReqHNI);

                // The cast throws for any other response type, and that is handled by the catch
                // below.
                CLTypeChangeResponseDTO lobjOMSCLTypeChangeResponseDTO = (CLTypeChangeResponseDTO)MdiTrading.ltOMSService.ChangeClientType(lobjCLOrderDTO);

                // Error text comes from the same MdiTrading.ErrCodes map, and the fallback text
                // names the HNI request.
                if (lobjOMSCLTypeChangeResponseDTO.getDTOHeader().getErrorCode() > 0)
				{
					if (MdiTrading.ErrCodes.m_Errorcode.ContainsKey(lobjOMSCLTypeChangeResponseDTO.getDTOHeader().getErrorCode()))
					{ 
						MessageBox.Show(MdiTrading.ErrCodes.m_Errorcode[lobjOMSCLTypeChangeResponseDTO.getDTOHeader().getErrorCode()], MdiTrading.resources.GetString("message119"), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
					}
					else
					{
						MessageBox.Show("HNI client request failed", MdiTrading.resources.GetString("message119"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
					}
				}

                return lobjOMSCLTypeChangeResponseDTO;
            }
            catch (Exception ex)
            {
                MessageBox.Show("HNI client request failed", MdiTrading.resources.GetString("message119"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in Credit Req " + ex.StackTrace);
                return null;
            }
            
        }

        /// <summary>
        /// No role ID is sent, unlike the credit report.
        /// </summary>
        public override OMSMessagingAPI.Messages.Report.Response.ReportResponse GetCLTypeReport(string Region, string Location, string statusType,string TradeCode)
        {
            lobjDTOFactory = OMSMessagingAPI.Messages.OMSDTOFactory.getInstance();
            OMSMessagingAPI.Messages.Report.Request.CLTypeStatusRequest lobjCRStatusRequest = lobjDTOFactory.getCLTypeStatusRequest();
            lobjCRStatusRequest.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
            lobjCRStatusRequest.setEnteringUserCode(MdiTrading.loginID);
            lobjCRStatusRequest.setOrderingUserCode(TradeCode);
            lobjCRStatusRequest.setRegion(Region);
            lobjCRStatusRequest.setLocation(Location);
            lobjCRStatusRequest.setCRStatus(statusType);
            lobjCRStatusRequest.setInitRequest(true);
            lobjCRStatusRequest.setDirection(0);
            
            // As in GetCreditReqReport, exceptions from the service call or the cast reach the
            // caller.
            return (OMSMessagingAPI.Messages.Report.Response.ReportResponse)MdiTrading.ltOMSService.ClientTypeStatusRequest(lobjCRStatusRequest);
        }



        /// <summary>
        /// Set the MsgStruct with Specific Credit request messages
        /// </summary>
        public override void SetCreditReqMsg(string strMsgBody,string strTitle,Color MsgColor)
        {
            MsgStruct ltMsg;
            // The message starts from its default value and then has its fields set. Time is left
            // as an empty string.
            ltMsg = default(MsgStruct);
            ltMsg.Msg = strMsgBody;
            ltMsg.MsgTitle = strTitle;
            ltMsg.MsgColor=MsgColor;
            ltMsg.Time = "";
            // The same message goes to the pop-up notification first and then to the MDI status
            // message.
            m_frmMdi.ShowPopUpNotify(ltMsg);
            m_frmMdi.SetMdiStatusMsg(ltMsg);
        }
        #endregion
    }
}
