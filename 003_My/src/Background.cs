/*
 * Builds the company background report: it takes the page from GetHTML, drops everything up to and
 * including the first closing script tag, cuts out the block from the alfabetButton2 div, and
 * hides the fR elements.
 */
using System;
using Microsoft.VisualBasic;
public class Background : CompanyInfo
{

	public Background() : base()
	{
		this.ReportType = "Background";
	}

	public override CompanyInfoResult GenerateReport()
	{
		CompanyInfoResult CI = new CompanyInfoResult();
		try
		{

			string Report;
			string Remove;
			int StartIndex;
			Report = GetHTML();
			Remove = "";
			string EndString;
			EndString = "</script>";
			int ScriptEndIndex;
			ScriptEndIndex = Report.IndexOf(EndString);
			Report = Report.Substring(ScriptEndIndex + EndString.Length);


			EndString = "<div class=\"alfabetButton2\">";
			Remove = "<div class=\"DivWidth\"";
			ScriptEndIndex = Report.IndexOf(EndString);
			StartIndex = Report.IndexOf(Remove);
			// The cut runs from the alfabetButton2 div to just before the DivWidth div. If either
			// marker is missing, or they are in reverse order, Substring throws and the result
			// keeps its empty defaults.
			Remove = Report.Substring(ScriptEndIndex, StartIndex - ScriptEndIndex);
			Report = Report.Replace(Remove, "");
			Report = Report.Replace("class=\"fR\"", "class=\"fR\" style=\"display:none\"");
			CI.Report = Report;
			CI.Title = " Company Background";
			CI.CompanyName = this.CompanyName;

		}
		catch (Exception ex)
		{
		}
		return CI;
	}
}
