/*
 * Holds one generated report's title, company name and HTML, plus the static proxy and base
 * address that every download reads.
 */
using System.Net;

public class CompanyInfoResult
{
	private string _companyName;
	public string CompanyName {
		get { return _companyName; }
		set { _companyName = value; }
	}
	private string _report;
	public string Report {
		get { return _report; }
		set { _report = value; }
	}
	private string _title;
	public string Title {
		get { return _title; }
		set { _title = value; }
	}
	public CompanyInfoResult() : base()
	{
		// All fields start as empty strings, so a result returned after a caught failure carries
		// empty text rather than null.
		_companyName = "";
		_report = "";
		_title = "";
	}
}
public class Config
{
	public static System.Net.WebProxy Proxy = null;
	public static string BaseUrl = "";
}
