/*
 * Holds the outcome of a report request as a message DTO. The constructor stamps a fresh header
 * with the local current time and the report-response message type. The report type, result
 * DataSet, error code, record count and nested DTO array are then filled through plain getter and
 * setter pairs, which store and return the given reference or value unchanged.
 */
using System;
using System.Data;
using OMSMessagingAPI.Util;

namespace OMSMessagingAPI.Messages.Report.Response
{
	public class ReportResponse : OMSDTO
	{
		public string reportType;
		private DataSet rptResult;
		private int errorCode;
		private int recordCount;
		private OMSDTO[] dtoArray;
			
		public ReportResponse ()
		{
			OMSDTOHeader header = new OMSDTOHeader ();
			DateTime tempDate = System.DateTime.Now;
			header.setCreationTime (tempDate);
			header.setMessageType (MessageTypes.getMessageType (MessageType.REPORT_RESPONSE));
			setDTOHeader (header);
		}

		public string getReportType ()
		{
			return this.reportType;
		}

		public void setReportType (string reportType)
		{
			this.reportType = reportType;
		}

		public DataSet getDataset ()
		{
			return this.rptResult;
		}

		public void setDataset (DataSet rptResult)
		{
			this.rptResult = rptResult;
		}

		public int getErrorCode ()
		{
			return this.errorCode;
		}

		public void setErrorCode (int errorCode)
		{
			this.errorCode = errorCode;
		}

		public int getRecordCount ()
		{
			return this.recordCount;
		}

		public void setRecordCount (int recordCount)
		{
			this.recordCount = recordCount;
		}

		public OMSDTO[] getDtoArray ()
		{
			return this.dtoArray;
		}

		public void setDtoArray (OMSDTO[] dtoArray)
		{
			this.dtoArray = dtoArray;
		}

	}
}
