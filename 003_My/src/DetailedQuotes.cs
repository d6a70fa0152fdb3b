/*
 * Builds the detailed quotes report. ParseReport leaves this page's quote blocks visible. The code
 * then keeps the text from the first DivWidth div after the script onward, prefixes an opening
 * div, and removes the fR block through its dropdown.
 */
using System;
using Microsoft.VisualBasic;
public class DetailedQuotes : CompanyInfo
{

	public DetailedQuotes() : base()
	{
		this.ReportType = "Get-Quotes";
	}

	public override CompanyInfoResult GenerateReport()
	{
		CompanyInfoResult CI = new CompanyInfoResult();
		try
		{

			string Report;
			int EndLength;
			Report = GetHTML();
			EndLength = 0;
			string EndString;
			EndString = "</script>";
			int ScriptEndIndex;
			ScriptEndIndex = Report.IndexOf(EndString);
			Report = Report.Substring(ScriptEndIndex + EndString.Length);


			EndString = "<div class=\"DivWidth\"";
			ScriptEndIndex = Report.IndexOf(EndString);
			Report = Report.Substring(ScriptEndIndex);
			Report = "<div>" + Report;
			EndString = "<div class=\"fR\">";
			ScriptEndIndex = Report.IndexOf(EndString);
			EndString = "</select></div>";
			EndLength = Report.IndexOf(EndString) + EndString.Length;
			// The removed span runs from the first fR div to just past the first
			// "</select></div>", and every copy of it is deleted. A missing marker or a negative
			// span throws and leaves the report empty.
			string Remove = Report.Substring(ScriptEndIndex, EndLength - ScriptEndIndex);
			Report = Report.Replace(Remove, "");
			CI.Report = Report;
			CI.Title = "Detailed Quotes";
			CI.CompanyName = this.CompanyName;


		}
		catch (Exception ex)
		{
			CI.Report = "";

		}
		return CI;

	}
}
