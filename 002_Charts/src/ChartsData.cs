using System;
using System.Collections.Generic;
using System.Configuration;
using System.Net;
using System.Windows.Forms;

namespace ChartsData {
	/// <summary>A symbol the chart windows can show: where its bars and ticks are read, and how it is named.</summary>
	public interface ChartSymbol {
		string GetEODURL(int pos);
		string GetIntradayURL(int pos);
		string TicksURL(int seq);
		string GetNameForSavedFile();
		string DisplayName();
		int GetPriceScale();
		/// <summary>Lets the user pick another symbol; null when none was picked.</summary>
		ChartSymbol GetSymbol(Form form);
		void ChangeSymbol(IChangeSymbol control);
	}

	/// <summary>A window whose symbol can be changed; Frame owns the symbol dialog, SetSymbol takes the symbol picked.</summary>
	public interface IChangeSymbol {
		Form Frame { get; }
		void SetSymbol(ChartSymbol sym);
	}

	/// <summary>Venue and category numbers of the chart server's symbol signatures.</summary>
	public enum eFileType {
		VENUE_NSE = 1,
		VENUE_NSX = 2,
		VENUE_BSE = 3,
		CATEGORY_EQUITY = 1,
		CATEGORY_INDEX = 3,
	}
}

namespace CA {
	/// <summary>Addresses of the corporate-action and mapping services, set once at login.</summary>
	public class CAActions {
		public static string AppPath = "", EODCAURL = "", EODCAMapURL = "", IntradayEQBEURL = "", MarketTimeURL = "";
		public static void Init(string appPath, string eodCaUrl, string eodCaMapUrl, string intradayEqbeUrl, string marketTimeUrl) {
			AppPath = appPath;
			EODCAURL = eodCaUrl;
			EODCAMapURL = eodCaMapUrl;
			IntradayEQBEURL = intradayEqbeUrl;
			MarketTimeURL = marketTimeUrl;
		}
	}

	/// <summary>
	/// Token map read once from the EQBE address: lines (or '|' records) "token,mapped". A token
	/// without a mapping, or no map at all, gives 0.
	/// </summary>
	public class EQBE {
		static Dictionary<int, int> map;
		public static int MappedToken(int token) {
			if (map == null) {
				map = new Dictionary<int, int>();
				if (CAActions.IntradayEQBEURL != "")
					try {
						string text;
						using (WebClient w = new WebClient()) text = w.DownloadString(CAActions.IntradayEQBEURL);
						foreach (string r in text.Split(new char[] { '\n', '\r', '|' }, StringSplitOptions.RemoveEmptyEntries)) {
							string[] f = r.Split(',', ';');
							int a, b;
							if (f.Length >= 2 && int.TryParse(f[0].Trim(), out a) && int.TryParse(f[1].Trim(), out b)) map[a] = b;
						}
					} catch (WebException) { }
			}
			int m;
			return map.TryGetValue(token, out m) ? m : 0;
		}
	}
}

namespace Charts.Properties {
	public sealed partial class Settings : ApplicationSettingsBase {
		static Settings defaultInstance = (Settings)Synchronized(new Settings());
		public static Settings Default { get { return defaultInstance; } }
	}
}
