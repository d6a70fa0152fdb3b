/*
 * Builds the share prices report: it takes the page text after the first closing script tag,
 * removes the gryBand3 relative block that precedes the DivWidth div, and hides the fR elements.
 */
using System;
using Microsoft.VisualBasic;
public class SharePrices : CompanyInfo
{

	public SharePrices() : base()
	{
		this.ReportType = "share-prices";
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


			EndString = "<div class=\"gryBand3 relative\">";
			Remove = "<div class=\"DivWidth\"";
			ScriptEndIndex = Report.IndexOf(EndString);
			StartIndex = Report.IndexOf(Remove);
			// If either marker is missing, or the DivWidth div comes first, Substring throws and
			// the result returns with empty fields.
			Remove = Report.Substring(ScriptEndIndex, StartIndex - ScriptEndIndex);
			Report = Report.Replace(Remove, "");
			Report = Report.Replace("class=\"fR\"", "class=\"fR\" style=\"display:none\"");
			CI.Report = Report;
			CI.Title = "Share Prices";
			CI.CompanyName = this.CompanyName;

		}
		catch (Exception ex)
		{
		}
		return CI;
	}
}
