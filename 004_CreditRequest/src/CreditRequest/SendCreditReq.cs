using System;
using System.Drawing;

using Logging;

using OMSMessagingAPI.Messages.Report.Request;
using OMSMessagingAPI.Messages.Report.Response;
using OMSMessagingAPI.Messages.Risk.Request;
using OMSMessagingAPI.Messages.Risk.Response;

namespace CreditRequest
{
	public partial class SendCreditReq
	{
		/// <summary>
		/// Thin public entry point; the request is built and sent by getCreditRequest in another
		/// part of this partial class, and its response is returned unchanged.
		/// </summary>
		public CRResponseDTO CreditRequest(string Region, string Location, string TrdCode, string strReqAmount, string Narration, string strWithdraw, string Type)
		{
			// The order server's credit request has no withdraw flag or type: a withdrawal is a
			// negative amount in strReqAmount.
			return (getCreditRequest(Region, Location, TrdCode, strReqAmount, Narration));
		}

		/// <summary>
		/// Report lookup by status and trade code; all work is done by GetCreditReqReport.
		/// </summary>
		public ReportResponse CreditRequestReport(string Region, string Location, string strStatus, string TradeCode)
		{
			return (GetCreditReqReport(Region, Location, strStatus, TradeCode));
		}

		// the below methods added for BSE Broker Category changes
		public CLTypeChangeResponseDTO ClientTypeRequest(string Region, string Location, string TrdCode, string strReqHNI, string Narration)
		{
			return (GetCLTypeRequest(Region, Location, TrdCode, strReqHNI, Narration));
		}

		/// <summary>
		/// Client type report takes no trade code, so only region, location and status narrow it.
		/// </summary>
		public ReportResponse CLTypeReport(string Region, string Location, string statusType)
		{
			return (GetCLTypeReport(Region, Location, statusType, ""));
		}
	}

}
