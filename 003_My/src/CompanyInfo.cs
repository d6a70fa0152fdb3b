/*
 * Shared base for the report classes. A subclass sets ReportType in its constructor, a caller sets
 * ExtScripCode, and the subclass's GenerateReport calls GetHTML. GetHTML builds the address from
 * Config.BaseUrl, downloads the page through GetWebResponse, and hands it to ParseReport, which
 * keeps only the text between the aboutContent and toolNsocial divs. A failed download gives an
 * empty string; a failed slice gives back the unsliced page.
 */
using System.Net;
using System.IO;
using Microsoft.VisualBasic;

using System.Text.RegularExpressions;
using System;

public abstract class CompanyInfo
{

	private string _extScripCode;
	public string ExtScripCode {
		get { return _extScripCode; }
		set { _extScripCode = value; }
	}
	private string _reportType;
	public string ReportType {
		get { return _reportType; }
		set { _reportType = value; }
	}
	public abstract CompanyInfoResult GenerateReport();

	private object GetUrl()
	{
		// With BaseUrl "B", ReportType "balance-sheet" and code "C" this yields
		// "B/balance-sheet/-/C". A value that is still null adds nothing, because null
		// concatenates as empty.
		return Config.BaseUrl + "/" + _reportType + "/-/" + _extScripCode;
	}
	public string GetHTML()
	{
		string URLString;
		string Html;

		URLString = Microsoft.VisualBasic.CompilerServices.Conversions.ToString(GetUrl());
		Html = GetWebResponse(URLString);
		return ParseReport(Html);

	}
	private string ParseReport(string html)
	{
		string result;
		string Report = "";

		try {
			string start;
			string stop;
			int EndIndex;
			int StartIndex;
			start = "<div id=\"aboutContent\"";
			stop = "<div class=\"toolNsocial\">";
			StartIndex = html.IndexOf(start);
			// The slice begins after the marker text itself, so the report opens with the rest of
			// the aboutContent div's tag.
			StartIndex = StartIndex + start.Length;
			EndIndex = html.IndexOf(stop);

			// If the stop marker is missing or comes before the start, the length is negative and
			// Substring throws into the catch below. An empty page also ends up there.
			Report = html.Substring(StartIndex, EndIndex - StartIndex);
			// The detailed quotes page keeps its three quote blocks; every other report hides them
			// with an inline display:none style.
			if (!(ReportType == "Get-Quotes")) {
			Report = Report.Replace("id=\"ctl00_ContentPlaceHolder1_UcCompanyDetails1_Quote1\"", "id=\"ctl00_ContentPlaceHolder1_UcCompanyDetails1_Quote1\" style=\"display:none\"");
			Report = Report.Replace("id=\"ctl00_ContentPlaceHolder1_UcCompanyDetails1_Quote2\"", "id=\"ctl00_ContentPlaceHolder1_UcCompanyDetails1_Quote2\" style=\"display:none\"");
			Report = Report.Replace("id=\"ctl00_ContentPlaceHolder1_UcCompanyDetails1_Quote3\"", "id=\"ctl00_ContentPlaceHolder1_UcCompanyDetails1_Quote3\" style=\"display:none\"");
			}
		} catch (Exception Ex) {
			// On any slicing failure, the whole downloaded page, possibly empty, is returned
			// unchanged.
			result = html;
			return result;
		}
		return Report;
	}

	public string CompanyName {
		get { return _companyName; }
	}
	private string GetWebResponse(string url)
	{
		string Result;
		System.Net.WebRequest WR = null;
		try {
			System.Uri Url = new System.Uri(url);
			System.Net.HttpWebRequest WebRequest = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(Url);
			// Each request sends a fixed browser User-Agent and a new empty cookie container, so
			// no cookies carry over between calls.
			WebRequest.UserAgent = "Mozilla/5.0 (Windows; U; Windows NT 6.1; en-US; rv:1.9.2.11) Gecko/20101012 AskTbFF/3.9.1.14019 Firefox/3.6.11";
			WebRequest.CookieContainer = new System.Net.CookieContainer();
			// The shared proxy is applied only when one has been set; otherwise the request keeps
			// its default proxy.
			if (Config.Proxy != null) {
				WebRequest.Proxy = Config.Proxy;
			}
			System.Net.HttpWebResponse WebResponse = (System.Net.HttpWebResponse)WebRequest.GetResponse();
			System.IO.Stream WebResponseStream = WebResponse.GetResponseStream();
			System.IO.StreamReader WebResponseStreamReader = new System.IO.StreamReader(WebResponseStream);
			Result = WebResponseStreamReader.ReadToEnd();
			WebResponseStreamReader.Close();
			WebResponseStream.Close();
			WebResponse.Close();
			// Whitespace runs matched by this pattern are removed, then every carriage return, so
			// later IndexOf searches work on compact markup.
			System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex("(?<=[^])\\t{2,}|(?<=[>])\\s{2,}(?=[<])|(?<=[>])\\s{2,11}(?=[<])|(?=[\\n])\\s{2,}");
			Result = r.Replace(Result, string.Empty);
			Result = Result.Replace("\r", string.Empty);

		} catch (Exception ex) {
			// A failure in the URI, the request, reading the response or the regex yields an empty
			// string, which ParseReport then returns as is.
			Result = "";
		} finally {
			WR = null;
		}
		return Result;

	}



	private string _companyName = "";
}
