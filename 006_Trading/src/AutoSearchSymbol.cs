/*
 * Holds the text fields that describe one traded symbol and turns them into a display name and a
 * numeric expiry code. The nested Assign subclasses each pair a column number with a setter for
 * one private field, so a caller can fill a symbol from columns of row data by calling set on each
 * assigner. Option type and strike price start as empty strings. The expiry parse is shared by the
 * static and instance methods.
 */
using System;
namespace Trading
{
	public class AutoSearchSymbol
	{
		private string venue;
		private string securitycode;
		private string series;
		string expirydate = "";
		string optiontype = "";
		string strikeprice = "";
		private string instrumenttype;
		private string venuescripcode;
 
		public string Securitycode {
			get { return securitycode; }
			set { this.securitycode = value; }
		}
 
		public string Optiontype {
			get { return optiontype; }
			set { this.optiontype = value; }
		}
 
		public string Strikeprice {
			get { return strikeprice; }
			set { this.strikeprice = value; }
		}
 
		public string Venuescripcode {
			get { return venuescripcode; }
			set { this.venuescripcode = value; }
		}
 
		public string Series {
			get { return series; }
			set { this.series = value; }
		}
 
		public string Expirydate {
			get { return this.expirydate; }
			set { this.expirydate = value; }
		}
 
		public string Instrumenttype {
			get { return this.instrumenttype; }
			set { this.instrumenttype = value; }
		}
 
		public string Venue {
			get { return venue; }
			set { this.venue = value; }
		}
 
		/// <summary>
		/// The instrument type picks the suffix. Futures add " FUT". Options add the option type,
		/// with an "E" appended unless it already ends in one, so "ABC" with "c" gives "ABC CE".
		/// Any other type appends the series.
		/// </summary>
		public string GetName()
		{
			string name = securitycode;
			string i = "";
			if (!string.IsNullOrEmpty(instrumenttype)) {
				i = instrumenttype.ToUpper();
			}
			if (i.StartsWith("FUT")) {
				name += " FUT";
				return name.Trim();
			} else if (i.StartsWith("OPT")) {
				string ot = optiontype.ToUpper().Trim();
				name += " " + ot + (string.IsNullOrEmpty(ot) || ot.EndsWith("E") ? "" : "E");
				return name.Trim();
			}
			string s = series.ToUpper().Trim();
			if (!string.IsNullOrEmpty(s)) {
				name += " " + s;
			}
			return name.Trim();
		}
 
		/// <summary>
		/// Index 0 is left empty so a month's index is its number. The parse loops start at 1.
		/// </summary>
		static string[] months = { "", "JAN", "FEB", "MAR", "APR", "MAY", "JUN", "JUL", "AUG", "SEP", "OCT", "NOV", "DEC" };
		/// <summary>
		/// Leading digits are the day, the next three letters the month, and the rest the year,
		/// packed as year*10000+month*100+day. For example, "5mar24" gives 24*10000+3*100+5 =
		/// 240305. An unknown month counts as 0.
		/// </summary>
		public static string ConvertExpiryDate(string ed)
		{
			string s = ed.ToUpper().Trim();
			int len = s.Length;
			int i = 0;
			while ((i < len) && Char.IsDigit(s[i])) ++i;
			int day = Int32.Parse(s.Substring(0, i));
			int imon = 0;
			string smon = s.Substring(i, 3);
			for (int j = 1; j < months.Length; ++j) {
				if (smon.Equals(months[j])) {
					imon = j;
					break;
				}
			}
			int yr = Int32.Parse(s.Substring(i+3));
			int v = yr * 10000 + imon * 100 + day;
			return v.ToString();
		}
 
		/// <summary>
		/// Runs the same parse as ConvertExpiryDate on this symbol's stored expiry text.
		/// </summary>
		public string GetExpiry()
		{
			string s = expirydate.ToUpper().Trim();
			int len = s.Length;
			int i = 0;
			while ((i < len) && Char.IsDigit(s[i])) ++i;
			int day = Int32.Parse(s.Substring(0, i));
			int imon = 0;
			string smon = s.Substring(i, 3);
			for (int j = 1; j < months.Length; ++j) {
				if (smon.Equals(months[j])) {
					imon = j;
					break;
				}
			}
			int yr = Int32.Parse(s.Substring(i+3));
			int v = yr * 10000 + imon * 100 + day;
			return v.ToString();
		}
 
		/// <summary>
		/// Each nested subclass can write the outer class's private fields directly. Colnum tells
		/// the caller which source column feeds this setter.
		/// </summary>
		public abstract class Assign
		{
			protected int colnum;
			public int Colnum { get { return colnum; } }
 
			public abstract void set(AutoSearchSymbol sym, string v);
		}
 
		public class AssignSecuritycode : Assign
		{
			public AssignSecuritycode(int n) { colnum = n; }
			public override void set(AutoSearchSymbol sym, string v) 
			{
				sym.securitycode = v;
			}
		}
 
		public class AssignSeries : Assign
		{
			public AssignSeries(int n) { colnum = n; }
			public override void set(AutoSearchSymbol sym, string v) 
			{
				sym.series = v;
			}
		}
 
		public class AssignInstrumenttype : Assign
		{
			public AssignInstrumenttype(int n) { colnum = n; }
			public override void set(AutoSearchSymbol sym, string v) 
			{
				sym.instrumenttype = v;
			}
		}
 
		public class AssignExpirydate : Assign
		{
			public AssignExpirydate(int n) { colnum = n; }
			public override void set(AutoSearchSymbol sym, string v) 
			{
				// The value is stored uppercased, which matches the uppercase month names the
				// expiry parse compares against.
				sym.expirydate = v.ToUpper();
			}
		}
 
		public class AssignVenuescripcode : Assign
		{
			public AssignVenuescripcode(int n) { colnum = n; }
			public override void set(AutoSearchSymbol sym, string v) 
			{
				sym.venuescripcode = v;
			}
		}
 
		public class AssignOptionType : Assign
		{
			public AssignOptionType(int n) 
			{
				colnum = n;
			}
			public override void set(AutoSearchSymbol sym, string v) 
			{
				// Null becomes empty, so GetName can uppercase the option type.
				sym.optiontype = (string.IsNullOrEmpty(v) ? string.Empty : v);
			}
		}
 
		public class AssignStrikePrice : Assign
		{
			public AssignStrikePrice(int n) 
			{ 
				colnum = n;
			}
			public override void set(AutoSearchSymbol sym, string v) 
			{
				// Empty input becomes 0. Otherwise the value is parsed as a decimal and rounded to
				// two places, so "101.456" is stored as "101.46".
				decimal roundedVal = Math.Round(string.IsNullOrEmpty(v) ? 0m : Convert.ToDecimal(v), 2);
				sym.strikeprice = roundedVal.ToString();
			}
		}
	}
}
