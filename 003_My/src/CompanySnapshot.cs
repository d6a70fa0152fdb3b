/*
 * Builds the company snapshot report by fetching the parsed page and keeping everything after the
 * first closing script tag; no other cuts or hiding are applied.
 */
using System;
using Microsoft.VisualBasic;

public class CompanySnapshot : CompanyInfo
{

	public CompanySnapshot() : base()
	{
		this.ReportType = "company-snapshot";
	}

	public override CompanyInfoResult GenerateReport()
	{
		CompanyInfoResult CI = new CompanyInfoResult();
		try
		{
			string Report;
			string Remove;
			Report = GetHTML();
			Remove = "";
			string EndString;
			EndString = "</script>";
			int ScriptEndIndex;
			ScriptEndIndex = Report.IndexOf(EndString);
			// Any exception is caught and the result keeps its empty defaults. On success the
			// title is stored with a leading space.
			Report = Report.Substring(ScriptEndIndex + EndString.Length);
			CI.Report = Report;
			CI.Title = " Company Snapshot";
			CI.CompanyName = this.CompanyName;
		}
		catch (Exception ex)
		{
		}
		return CI;
	}
}
