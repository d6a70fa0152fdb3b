using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace Charts {
	/// <summary>
	/// Price series of one symbol. Subclasses hold the raw bars and call the protected Aggregate
	/// to build the bars of the chart's period (seconds; a day or more aggregates by day, week or
	/// month). Times are seconds since 1970-01-01 (ChartTime).
	/// </summary>
	public class ChartData {
		float[] open = new float[0], high = new float[0], low = new float[0], close = new float[0], volume = new float[0];
		int[] datetime = new int[0];
		int[] points = new int[0];
		public float[] Open { get { return open; } }
		public float[] High { get { return high; } }
		public float[] Low { get { return low; } }
		public float[] Close { get { return close; } }
		public float[] Volume { get { return volume; } }
		public int[] Datetime { get { return datetime; } }
		/// <summary>Bar index for each slot of the time scale, -1 where a slot has no bar.</summary>
		public int[] Points { get { return points; } }
		public int Count { get { return close.Length; } }

		public virtual void Aggregate(int period) {
			Aggregate(period, 0, null, null, null, null, null, null);
		}

		/// <summary>Start of the bar that time t falls in.</summary>
		public static int BarStart(int t, int period) {
			if (period < 86400) return t - t % Math.Max(period, 1);
			DateTime d = ChartTime.ToDateTime(t).Date;
			if (period >= 28 * 86400) d = new DateTime(d.Year, d.Month, 1);
			else if (period >= 7 * 86400) d = d.AddDays(-(((int)d.DayOfWeek + 6) % 7));
			return ChartTime.Time(d.Year, d.Month, d.Day);
		}

		/// <summary>
		/// Raw bars must be in time order. Each output bar takes the first open, highest high,
		/// lowest low, last close and summed volume of the raw bars in it. New arrays are made on
		/// every call, so earlier results stay valid.
		/// </summary>
		protected void Aggregate(int period, int count, int[] dt, float[] o, float[] h, float[] l, float[] c, int[] v) {
			List<int> t = new List<int>();
			List<float> ao = new List<float>(), ah = new List<float>(), al = new List<float>(), ac = new List<float>(), av = new List<float>();
			for (int i = 0; i < count; i++) {
				int b = BarStart(dt[i], period);
				int n = t.Count - 1;
				if (n >= 0 && t[n] == b) {
					ah[n] = Math.Max(ah[n], h[i]);
					al[n] = Math.Min(al[n], l[i]);
					ac[n] = c[i];
					av[n] += v[i];
				} else {
					t.Add(b); ao.Add(o[i]); ah.Add(h[i]); al.Add(l[i]); ac.Add(c[i]); av.Add(v[i]);
				}
			}
			datetime = t.ToArray();
			open = ao.ToArray(); high = ah.ToArray(); low = al.ToArray(); close = ac.ToArray(); volume = av.ToArray();
			points = new int[close.Length];
			for (int i = 0; i < points.Length; i++) points[i] = i;
		}
	}

	public class ChartTime {
		static readonly DateTime epoch = new DateTime(1970, 1, 1);
		public static int Time(int year, int month, int day) {
			return (int)(new DateTime(year, month, day) - epoch).TotalSeconds;
		}
		public static DateTime ToDateTime(int t) {
			return epoch.AddSeconds(t);
		}
	}

	public class Format {
		public static string Date(int t) {
			return ChartTime.ToDateTime(t).ToString("dd-MM-yyyy");
		}
		public static string Time(int t) {
			return ChartTime.ToDateTime(t).ToString("HH:mm");
		}
		public static string Value(float v) {
			return v.ToString("0.00");
		}
		/// <summary>C-style %s, %d and %f (two decimals) in order of the arguments.</summary>
		public static string printf(string fmt, params object[] args) {
			int k = 0;
			return Regex.Replace(fmt, "%[sdf]", m => {
				object a = args[k++];
				return m.Value == "%f" ? Value(Convert.ToSingle(a)) : Convert.ToString(a);
			});
		}
	}

	/// <summary>Lines of the tip shown for the bar under the mouse; the chart clears it before asking the plots.</summary>
	public class DataTip {
		static List<string> lines = new List<string>();
		public static int Count { get { return lines.Count; } }
		public static void Add(string line) { lines.Add(line); }
		public static void Clear() { lines.Clear(); }
		public static string Text { get { return string.Join("\n", lines.ToArray()); } }
	}

	/// <summary>Images embedded in this assembly as Charts.&lt;name&gt;.</summary>
	public class Images {
		public static Image Get(string name) {
			Stream s = typeof(Images).Assembly.GetManifestResourceStream("Charts." + name);
			return s == null ? null : Image.FromStream(s);
		}
	}

	/// <summary>Folders for saved charts and templates under the given root.</summary>
	public class ChartDirectories {
		static string root = AppDomain.CurrentDomain.BaseDirectory;
		public static void Init(string appPath) {
			root = appPath;
		}
		static string dir(string name) {
			string d = Path.Combine(Path.Combine(root, "Charts"), name);
			Directory.CreateDirectory(d);
			return d;
		}
		public static string Templates { get { return dir("Templates"); } }
		public static string Saved { get { return dir("Saved"); } }
	}
}
