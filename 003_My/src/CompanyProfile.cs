/*
 * Lists the report names and turns a name or enum value into a report address that carries the
 * company code and a numeric id. It also fills a Windows Forms menu with one item per report. The
 * Reports array and the ReportType enum share one order, offset by one, and both
 * GetReportUrl(string) and CreateMenu rely on that. Clicking an item copies its tag to the parent
 * item and clicks the parent, so the parent's handler receives the choice.
 */
using System.Windows.Forms;
using System;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic;    

public class CompanyProfile
{

	public enum ReportType
	{
		/// <summary>
		/// Numbering starts at 1, so each member equals its name's index in Reports plus one.
		/// Reordering either list breaks that pairing.
		/// </summary>
		DetailedQuotes = 1,
		CompanyBackGround,
		BoardOfDirectors,
		BalanceSheets,
		ProfitandLoss,
		KeyFin,
		ShareHolding,
		Directorsreports,
		Scoreboard,
		MFHolding,
		SharePrices,
		BonusHistory,
		CapitalHistory
	}

	private static string[] Reports = {
		"Detailed Quotes",
		"Company Background",
		"Board Of Directors",
		"Balance Sheet",
		"Profit & Loss",
		"Key Financial Ratios",
		"Share Holding Pattern",
		"Director's Report",
		"Score Board",
		"MF Holdings",
		"Share Prices",
		"Bonus History",
		"Capital History"
	};
	public static string GetReportUrl(string Report, string Code)
	{
		// A name not in Reports gives IndexOf -1, so Index 0, which matches no case and produces
		// id 0. "Balance Sheet" sits at index 3, giving 4, which is BalanceSheets.
		int Index = Array.IndexOf(Reports, Report) + 1;
		CompanyProfile.ReportType Type;
		Type = (CompanyProfile.ReportType)Index;


		return GetReportUrl(Type, Code);
	}
	public static string[] GetReportTypes()
	{
		return Reports;
	}
	public static string GetReportUrl(CompanyProfile.ReportType Report, string Code)
	{
		// Stays 0 when Report matches none of the cases below.
		int Id = 0;
		string BaseUrl = "http://ta.solvavio.example/ci/default.aspx?code=" + Code;
		switch (Report) {

			case CompanyProfile.ReportType.DetailedQuotes:
				Id = 131;
				break;
			case CompanyProfile.ReportType.CompanyBackGround:
				Id = 133;
				break;
			case CompanyProfile.ReportType.BoardOfDirectors:
				Id = 134;
				break;
			case CompanyProfile.ReportType.BalanceSheets:
				Id = 135;
				break;
			case CompanyProfile.ReportType.ProfitandLoss:
				Id = 136;
				break;
			case CompanyProfile.ReportType.KeyFin:
				Id = 138;
				break;
			case CompanyProfile.ReportType.ShareHolding:
				Id = 139;
				break;
			case CompanyProfile.ReportType.Directorsreports:
				Id = 1310;
				break;
			case CompanyProfile.ReportType.Scoreboard:
				Id = 1311;
				break;
			case CompanyProfile.ReportType.MFHolding:
				Id = 1312;
				break;
			case CompanyProfile.ReportType.SharePrices:
				Id = 1316;
				break;
			case CompanyProfile.ReportType.BonusHistory:
				Id = 1317;
				break;
			case CompanyProfile.ReportType.CapitalHistory:
				Id = 1318;
				break;
		}
		// For BalanceSheets and code "X" the address ends in "code=X&id=135".
		BaseUrl = BaseUrl + "&id=" + Conversions.ToString(Id);
		return BaseUrl;
	}

	public static void CreateMenu(ToolStripMenuItem CompanyInfoMenu)
	{
		// Existing items are cleared first, so repeated calls do not duplicate entries.
		CompanyInfoMenu.DropDownItems.Clear();

		// i starts at 1 and advances with the array, pairing each name with the enum value at the
		// same position.
		int i = 1;
		foreach (string  ReportType in Reports) {
			CompanyInfoMenu.DropDownItems.Add(CreateSubMenuItem(ReportType, (CompanyProfile.ReportType)i));
			i += 1;
		}
	}
	public struct MenuItem
	{
		public string MenuName;
		public CompanyProfile.ReportType Report;
	}
	private static System.Windows.Forms.ToolStripMenuItem CreateSubMenuItem(string Menu, CompanyProfile.ReportType Report)
	{
		System.Windows.Forms.ToolStripMenuItem SubMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		CompanyProfile.MenuItem CMenuItem;
		CMenuItem.MenuName = Menu;
		CMenuItem.Report = Report;
		// Spaces are dropped from the name, so "Balance Sheet" becomes "mnuBalanceSheet".
		SubMenuItem.Name = "mnu" + Menu.Replace(" ", "");
		SubMenuItem.Text = Menu;
		// The tag holds a boxed copy of the struct, which the click handler later forwards to the
		// parent item.
		SubMenuItem.Tag = CMenuItem;

		SubMenuItem.Click += new System.EventHandler(CompanyInfoSubMenu_Click);

		return SubMenuItem;
	}
	private static void CompanyInfoSubMenu_Click(object Sender, EventArgs e)
	{
		// Each sub-item was added to CompanyInfoMenu's drop-down, so its OwnerItem is that parent
		// menu entry.
		System.Windows.Forms.ToolStripMenuItem MenuItem = (System.Windows.Forms.ToolStripMenuItem)((System.Windows.Forms.ToolStripMenuItem)Sender).OwnerItem;
		// The clicked item's Tag is read through late binding and stored on the parent, replacing
		// whatever the parent held before.
		MenuItem.Tag = System.Runtime.CompilerServices.RuntimeHelpers.GetObjectValue(NewLateBinding.LateGet(Sender, null, "Tag", new object[] {
			
		}, null, null, null));
		// Clicking the parent in code raises its Click event, whose handler can read the chosen
		// report from the Tag.
		MenuItem.PerformClick();
	}
}
