using System;
using System.Data;
using System.Text;
using OMSMessagingAPI.Messages;
using OMSMessagingAPI.Messages.Report.Request;
using OMSMessagingAPI.Messages.Report.Response;

namespace Trading
{
    /// <summary>
    /// The order server's general report (a stored procedure run by name): the request string is
    /// database (char 30) procedure (char 29) then name (char 31) value (char 30) pairs, an empty
    /// value sent as one space, as the report screens build it.
    /// </summary>
    internal static class OmsReport
    {
        /// <summary>The "Result" table, or null when the server refuses the request (its code logged).</summary>
        public static DataTable GeneralReport(string strDB, string strProcedure, params string[] nameValues)
        {
            OMSGeneralReportRequestDTO request = OMSDTOFactory.getInstance().oMSGeneralReportRequestDTO();
            request.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
            // Method 45 and message type 83 (general report), as ClientGroupMapping sends them.
            request.setMethodName(45);
            request.getDTOHeader().setMessageType(83);
            request.setInitRequest(true);
            StringBuilder str = new StringBuilder(strDB + (char)30 + strProcedure + (char)29);
            for (int i = 0; i + 1 < nameValues.Length; i += 2)
            {
                str.Append(nameValues[i]).Append((char)31).Append(string.IsNullOrEmpty(nameValues[i + 1]) ? " " : nameValues[i + 1]).Append((char)30);
            }
            request.setGeneralReportStr(str.ToString());
            ReportResponse response = (ReportResponse)MdiTrading.ltOMSService.oMSGeneralReportRequestDTO(request);
            int code = response.getDTOHeader().getErrorCode();
            if (code != 0)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, strProcedure + " : error code " + code);
                return null;
            }
            DataSet ds = response.getDataset();
            return ds != null && ds.Tables.Contains("Result") ? ds.Tables["Result"] : null;
        }
    }
}
