using System;
using System.Drawing;

using OMSMessagingAPI.Messages.Report.Response;
using OMSMessagingAPI.Messages.Risk.Response;

namespace CreditRequest
{
	/// <summary>
	/// The virtual half: the program's subclass (CreditReq) sends each request to the order server and
	/// shows its messages. Each throws unless overridden.
	/// </summary>
	public partial class SendCreditReq
	{
		public virtual CRResponseDTO getCreditRequest(string Region, string Location, string TrdCode, string strReqAmount, string Narration)
		{
			throw new Exception("The method is not implemented.");
		}

		public virtual ReportResponse GetCreditReqReport(string Region, string Location, string strStatus, string TradeCode)
		{
			throw new Exception("The method is not implemented.");
		}

		public virtual CLTypeChangeResponseDTO GetCLTypeRequest(string Region, string Location, string TrdCode, string strReqHNI, string Narration)
		{
			throw new Exception("The method is not implemented.");
		}

		public virtual ReportResponse GetCLTypeReport(string Region, string Location, string statusType, string TradeCode)
		{
			throw new Exception("The method is not implemented.");
		}

		public virtual void SetCreditReqMsg(string strCRreqStatus, string strTitle, Color MsgColor)
		{
			throw new Exception("The method is not implemented.");
		}
	}
}
