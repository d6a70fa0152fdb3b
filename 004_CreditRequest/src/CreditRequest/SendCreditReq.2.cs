using System;
using System.Drawing;
using System.Windows.Forms;

using OMSMessagingAPI.Messages;
using OMSMessagingAPI.Messages.Report.Request;
using OMSMessagingAPI.Messages.Report.Response;
using OMSMessagingAPI.Messages.Risk.Request;
using OMSMessagingAPI.Messages.Risk.Response;
using OMSMessagingAPI.Services;

namespace CreditRequest
{
	/// <summary>
	/// The virtual half: each request goes to the order server through the OMS service, user and
	/// session the CreditRequest form was given. The program overrides them (CreditReq).
	/// </summary>
	public partial class SendCreditReq
	{
		public OMSServices ltOMSService;
		public string loginID = "";
		public string OmsSesssionKey = "";

		public virtual CRResponseDTO getCreditRequest(string Region, string Location, string TrdCode, string strReqAmount, string Narration)
		{
			CRRequestDTO lobjCRRequestDTO = OMSDTOFactory.getInstance().getCRRequstDTO();
			lobjCRRequestDTO.getDTOHeader().setSessionKey(OmsSesssionKey);
			lobjCRRequestDTO.setEnteringUserCode(loginID);
			lobjCRRequestDTO.setOrderingUserCode(TrdCode);
			lobjCRRequestDTO.setRegion(Region);
			lobjCRRequestDTO.setLocation(Location);
			lobjCRRequestDTO.setCRRequest(strReqAmount);
			lobjCRRequestDTO.setRemarks(Narration);
			return (CRResponseDTO)ltOMSService.CreditRequest(lobjCRRequestDTO);
		}

		public virtual ReportResponse GetCreditReqReport(string Region, string Location, string strStatus, string TradeCode)
		{
			CRStatusRequest lobjCRStatusRequest = OMSDTOFactory.getInstance().getCRStatusRequest();
			lobjCRStatusRequest.getDTOHeader().setSessionKey(OmsSesssionKey);
			lobjCRStatusRequest.setEnteringUserCode(loginID);
			lobjCRStatusRequest.setOrderingUserCode(TradeCode);
			lobjCRStatusRequest.setRegion(Region);
			lobjCRStatusRequest.setLocation(Location);
			lobjCRStatusRequest.setCRStatus(strStatus);
			lobjCRStatusRequest.setInitRequest(true);
			return (ReportResponse)ltOMSService.CreditStatusRequest(lobjCRStatusRequest);
		}

		public virtual CLTypeChangeResponseDTO GetCLTypeRequest(string Region, string Location, string TrdCode, string strReqHNI, string Narration)
		{
			CLTypeChangeRequestDTO lobjCLTypeRequestDTO = OMSDTOFactory.getInstance().getCLTypChangeRequstDTO();
			lobjCLTypeRequestDTO.getDTOHeader().setSessionKey(OmsSesssionKey);
			lobjCLTypeRequestDTO.setEnteringUserCode(loginID);
			lobjCLTypeRequestDTO.setOrderingUserCode(TrdCode);
			lobjCLTypeRequestDTO.setRegion(Region);
			lobjCLTypeRequestDTO.setLocation(Location);
			lobjCLTypeRequestDTO.setClientType(strReqHNI);
			lobjCLTypeRequestDTO.setRemarks(Narration);
			return (CLTypeChangeResponseDTO)ltOMSService.ChangeClientType(lobjCLTypeRequestDTO);
		}

		public virtual ReportResponse GetCLTypeReport(string Region, string Location, string statusType, string TradeCode)
		{
			CLTypeStatusRequest lobjCLTypeStatusRequest = OMSDTOFactory.getInstance().getCLTypeStatusRequest();
			lobjCLTypeStatusRequest.getDTOHeader().setSessionKey(OmsSesssionKey);
			lobjCLTypeStatusRequest.setEnteringUserCode(loginID);
			lobjCLTypeStatusRequest.setOrderingUserCode(TradeCode);
			lobjCLTypeStatusRequest.setRegion(Region);
			lobjCLTypeStatusRequest.setLocation(Location);
			lobjCLTypeStatusRequest.setCRStatus(statusType);
			lobjCLTypeStatusRequest.setInitRequest(true);
			return (ReportResponse)ltOMSService.ClientTypeStatusRequest(lobjCLTypeStatusRequest);
		}

		/// <summary>
		/// Tells the user of an approval the order server pushed.
		/// </summary>
		public virtual void SetCreditReqMsg(string strCRreqStatus, string strTitle, Color MsgColor)
		{
			MessageBox.Show(strCRreqStatus, strTitle);
		}
	}
}
