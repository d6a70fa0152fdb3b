/*
 * Reads a symbol's bars from its server, shows them in a chart, and wraps that chart's commands as
 * toolbar and menu items. SymbolData downloads either the daily text form or the intraday binary
 * form, keys every bar by time in a sorted list, and copies the result into parallel price arrays.
 * ChartView starts each load on a BackgroundWorker with the wait state shown, and ignores a result
 * whose symbol has been replaced. CompareLine takes a second symbol's loaded data, matches its
 * bars to the chart's time slots and rescales them to the chart's base price. ChartMenu builds a
 * context menu for any IChartControl from ChartView's static period and plot tables.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using ChartsData;
using Charts;
using Plots;

namespace Charts.ManagedSymbols {
	/// <summary>
	/// Bars of a ChartSymbol read from its server: daily text "yyyy-MM-dd;open;high;low;close;volume"
	/// records separated by '|', or intraday binary 'G' records (2-byte minute of today, then open,
	/// high, low, close and volume as 4-byte big-endian integers, prices times 10000).
	/// </summary>
	class SymbolData : ChartData {
		/// <summary>
		/// Passed as the argument of both URL getters in Load.
		/// </summary>
		const int Bars = 1000;
		ChartSymbol sym;
		/// <summary>
		/// One slot per bar, in ascending time, in every array. They start empty so Aggregate works
		/// on zero bars before any Load.
		/// </summary>
		int[] dt = new int[0], vol = new int[0];
		float[] o = new float[0], h = new float[0], l = new float[0], c = new float[0];
		public SymbolData(ChartSymbol sym) { this.sym = sym; }
		public override string ToString() { return sym.ToString().Trim(); }
		public override void Aggregate(int period) { Aggregate(period, dt.Length, dt, o, h, l, c, vol); }

		/// <summary>
		/// Runs on the worker thread started by ChartView.load. A download or parse failure throws
		/// out of here, so the worker reports it in e.Error and the chart keeps its old bars. An
		/// empty URL returns with the arrays unchanged.
		/// </summary>
		public void Load(bool intraday) {
			string url = intraday ? sym.GetIntradayURL(Bars) : sym.GetEODURL(Bars);
			if (string.IsNullOrEmpty(url)) return;
			byte[] b;
			using (WebClient w = new WebClient()) b = w.DownloadData(url);
			// Keying by time sorts the bars ascending. A record repeating a time overwrites the
			// earlier one.
			SortedList<int, float[]> bars = new SortedList<int, float[]>();
			if (intraday) {
				// Intraday records carry only a minute count, so each key is this day's key plus
				// 60 per minute. For example, bytes 0x02 0x1C give minute 540 and key today +
				// 32400.
				int today = ChartTime.Time(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
				// A record is 23 bytes: the 'G' tag, 2 minute bytes and five 4-byte integers.
				// Reading stops at the first byte that is not 'G' or when fewer than 23 bytes
				// remain, so a trailing partial record is dropped. Prices are divided by 10000
				// (1234500 becomes 123.45); volume is not.
				for (int p = 0; p + 23 <= b.Length && b[p] == 'G'; p += 23)
					bars[today + 60 * ((b[p + 1] << 8) | b[p + 2])] = new float[] {
						int4(b, p + 3) / 10000f, int4(b, p + 7) / 10000f, int4(b, p + 11) / 10000f, int4(b, p + 15) / 10000f, int4(b, p + 19) };
			} else
				foreach (string r in Encoding.ASCII.GetString(b).Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries)) {
					// Trimming removes line breaks around the '|' separators before the date is
					// parsed. Records with fewer than six fields are skipped.
					string[] f = r.Trim().Split(';');
					if (f.Length < 6) continue;
					// "M" and "d" accept one or two digits. A malformed date throws
					// FormatException and aborts the whole load.
					DateTime d = DateTime.ParseExact(f[0], "yyyy-M-d", CultureInfo.InvariantCulture);
					float[] v = new float[5];
					for (int i = 0; i < 5; i++) v[i] = float.Parse(f[i + 1], CultureInfo.InvariantCulture);
					bars[ChartTime.Time(d.Year, d.Month, d.Day)] = v;
				}
			int n = bars.Count;
			dt = new int[n]; o = new float[n]; h = new float[n]; l = new float[n]; c = new float[n]; vol = new int[n];
			for (int i = 0; i < n; i++) {
				float[] v = bars.Values[i];
				// Volume is parsed as a float with the prices and truncated back to an integer
				// here.
				dt[i] = bars.Keys[i]; o[i] = v[0]; h[i] = v[1]; l[i] = v[2]; c[i] = v[3]; vol[i] = (int)v[4];
			}
		}
		/// <summary>
		/// Big-endian: 00 12 D6 87 gives 1234567. A first byte of 0x80 or more gives a negative
		/// value, because it lands in the sign bit.
		/// </summary>
		static int int4(byte[] b, int p) { return (b[p] << 24) | (b[p + 1] << 16) | (b[p + 2] << 8) | b[p + 3]; }
	}
}

namespace Charts {
	using Charts.ManagedSymbols;

	/// <summary>
	/// A chart with its commands as ready-made toolbar buttons and menu items (each property
	/// returns the same item every time): period, log scale, overlays, compare, indicators, line
	/// tools, cross-hair, zoom, settings and save.
	/// </summary>
	public class ChartView : Control {
		/// <summary>
		/// Name and length in seconds. Periods under 86400 count as intraday in ChangePeriod, and
		/// Monthly is taken as 30 days.
		/// </summary>
		internal static readonly object[][] Periods = {
			new object[] {"1 Min", 60}, new object[] {"5 Min", 300}, new object[] {"15 Min", 900}, new object[] {"30 Min", 1800},
			new object[] {"60 Min", 3600}, new object[] {"Daily", 86400}, new object[] {"Weekly", 7 * 86400}, new object[] {"Monthly", 30 * 86400} };
		/// <summary>
		/// Name and factory. Each click calls the factory, so every add gets a new Plot instance.
		/// </summary>
		internal static readonly object[][] Indicators = {
			new object[] {"Swing Index", (Func<Plot>)(() => new SwingIndex())},
			new object[] {"Ultimate Oscillator", (Func<Plot>)(() => new UltimateOscillator())} };
		internal static readonly object[][] Overlays = { new object[] {"Price Channel", (Func<Plot>)(() => new PriceChannel())} };

		/// <summary>
		/// Builds new items on each call, because a ToolStripItem belongs to only one owner's
		/// collection. n is copied inside the loop so each handler keeps its own period.
		/// </summary>
		internal static ToolStripItem[] PeriodItems(Action<int> change) {
			List<ToolStripItem> l = new List<ToolStripItem>();
			foreach (object[] p in Periods) {
				int n = (int)p[1];
				l.Add(new ToolStripMenuItem((string)p[0], null, (s, e) => change(n)));
			}
			return l.ToArray();
		}
		internal static ToolStripItem[] PlotItems(object[][] plots, Action<Plot> add) {
			List<ToolStripItem> l = new List<ToolStripItem>();
			foreach (object[] p in plots) {
				Func<Plot> make = (Func<Plot>)p[1];
				l.Add(new ToolStripMenuItem((string)p[0], null, (s, e) => add(make())));
			}
			return l.ToArray();
		}

		/// <summary>
		/// The chart is filled into this control. data is the last loaded ChartData, kept so
		/// DrawChart can hand it over again.
		/// </summary>
		Chart chart = new Chart();
		ChartSymbol symbol;
		ChartData data;
		LogScaleControl logScale;
		public ToolStripMenuItem ChangePeriodsMenuItem, LogScaleMenuItem, OverlayMenuItem, CompareMenuItem, IndicatorsMenuItem,
			ToolsMenuItem, CrossHairMenuItem, ZoomInMenuItem, ZoomOutMenuItem, ZoomResetMenuItem, SettingsMenuItem, SaveMenuItem;
		public ToolStripDropDownButton ChangePeriodsButton, LogScaleButton, IndicatorsButton, ToolsButton, SaveButton;
		public ToolStripButton CrossHairButton, ZoomResetButton, ZoomOutButton, ZoomInButton, SettingsButton;

		/// <summary>
		/// Menu and button versions are built separately because the same items cannot sit in two
		/// drop-downs.
		/// </summary>
		public ChartView() {
			chart.Dock = DockStyle.Fill;
			Controls.Add(chart);
			logScale = new LogScaleControl(chart);
			LogScaleMenuItem = logScale.mkMenuItem();
			LogScaleButton = logScale.mkButton();
			ChangePeriodsMenuItem = menu("Period", PeriodItems(ChangePeriod));
			ChangePeriodsButton = button("Period", PeriodItems(ChangePeriod));
			OverlayMenuItem = menu("Overlays", withRemove(PlotItems(Overlays, addOverlay), () => chart.RemovePlots(true, false)));
			CompareMenuItem = menu("Compare", withRemove(new ToolStripItem[] { new ToolStripMenuItem("Add Symbol...", null, (s, e) => compare()) },
				() => chart.RemovePlots(true, true)));
			IndicatorsMenuItem = menu("Indicators", withRemove(PlotItems(Indicators, addIndicator), () => chart.RemovePlots(false, false)));
			IndicatorsButton = button("Indicators", withRemove(PlotItems(Indicators, addIndicator), () => chart.RemovePlots(false, false)));
			ToolsMenuItem = menu("Tools", chart.ToolItems());
			ToolsButton = button("Tools", chart.ToolItems());
			CrossHairMenuItem = new ToolStripMenuItem("Cross Hair", null, (s, e) => chart.CrossHair.Show = !chart.CrossHair.Show);
			CrossHairButton = new ToolStripButton("Cross Hair", null, (s, e) => chart.CrossHair.Show = !chart.CrossHair.Show);
			// Both toggles flip CrossHair.Show, and this handler keeps both check marks in step
			// whichever one was used.
			chart.CrossHair.Changed += (s, e) => CrossHairMenuItem.Checked = CrossHairButton.Checked = chart.CrossHair.Show;
			ZoomInMenuItem = new ToolStripMenuItem("Zoom In", null, (s, e) => chart.Zoom(1));
			ZoomOutMenuItem = new ToolStripMenuItem("Zoom Out", null, (s, e) => chart.Zoom(-1));
			ZoomResetMenuItem = new ToolStripMenuItem("Zoom Reset", null, (s, e) => chart.Zoom(0));
			ZoomInButton = new ToolStripButton("Zoom In", null, (s, e) => chart.Zoom(1));
			ZoomOutButton = new ToolStripButton("Zoom Out", null, (s, e) => chart.Zoom(-1));
			ZoomResetButton = new ToolStripButton("Zoom Reset", null, (s, e) => chart.Zoom(0));
			SettingsMenuItem = new ToolStripMenuItem("Settings...", null, (s, e) => settings());
			SettingsButton = new ToolStripButton("Settings", null, (s, e) => settings());
			SaveMenuItem = new ToolStripMenuItem("Save");
			SaveButton = new ToolStripDropDownButton("Save");
		}
		static ToolStripMenuItem menu(string text, ToolStripItem[] items) {
			ToolStripMenuItem m = new ToolStripMenuItem(text);
			m.DropDownItems.AddRange(items);
			return m;
		}
		static ToolStripDropDownButton button(string text, ToolStripItem[] items) {
			ToolStripDropDownButton b = new ToolStripDropDownButton(text);
			b.DropDownItems.AddRange(items);
			return b;
		}
		/// <summary>
		/// Appends a separator and a "Remove All" item after the given items.
		/// </summary>
		static ToolStripItem[] withRemove(ToolStripItem[] items, Action remove) {
			List<ToolStripItem> l = new List<ToolStripItem>(items);
			l.Add(new ToolStripSeparator());
			l.Add(new ToolStripMenuItem("Remove All", null, (s, e) => remove()));
			return l.ToArray();
		}

		public Chart Chart { get { return chart; } }
		public bool Intraday { get { return chart.State.IntraDay; } }
		public void SetContextMenu(ContextMenuStrip menu) { chart.ContextMenuStrip = menu; }
		/// <summary>
		/// Stores the data before passing it on, so a later DrawChart can redraw it at a new
		/// period.
		/// </summary>
		public void SetData(ChartData data) { this.data = data; chart.SetData(data); }
		public void DrawChart() { chart.SetData(data); }
		public void ShowWait(bool wait) { chart.Wait = wait; chart.Redraw(); }
		public void addOverlay(Plot p) { chart.AddOverlay(p); }
		public void addIndicator(Plot p) { chart.AddIndicator(p); }
		public void addIndicator2(Indicator2 p) { chart.AddIndicator(p); }
		public void addCompare(CompareLine p) { chart.AddOverlay(p); }

		/// <summary>Shows the symbol's bars once they are read; a symbol replaced meanwhile is dropped.</summary>
		public void SetSymbol(ChartSymbol symbol) {
			// Setting the field first makes any load still running for the previous symbol fail
			// the reference check in the callback.
			this.symbol = symbol;
			chart.Title = symbol.ToString().Trim();
			load(symbol, d => { if (this.symbol == symbol) SetData(d); });
		}
		/// <summary>
		/// Intraday is read on the calling thread, so the worker uses the mode in force when the
		/// load began. The completed handler clears the wait state even on error, but only a
		/// successful load reaches done.
		/// </summary>
		void load(ChartSymbol s, Action<ChartData> done) {
			SymbolData d = new SymbolData(s);
			bool intraday = Intraday;
			BackgroundWorker w = new BackgroundWorker();
			w.DoWork += (a, e) => d.Load(intraday);
			w.RunWorkerCompleted += (a, e) => { ShowWait(false); if (e.Error == null) done(d); };
			ShowWait(true);
			w.RunWorkerAsync();
		}

		/// <summary>A change between intraday and daily bars reads the symbol again; otherwise the bars are re-aggregated.</summary>
		void ChangePeriod(int n) {
			// Example: going from Daily to 5 Min compares false with 300 < 86400 (true) and
			// reloads, while 5 Min to 15 Min only redraws. SetSymbol's load reads Intraday after
			// the new Period is set.
			bool reload = symbol != null && chart.State.IntraDay != (n < 86400);
			chart.State.Period = n;
			if (reload) SetSymbol(symbol);
			else DrawChart();
		}

		/// <summary>
		/// Does nothing without a current symbol or when the picker returns null. Each pick adds a
		/// separate CompareLine.
		/// </summary>
		void compare() {
			if (symbol == null) return;
			ChartSymbol s = symbol.GetSymbol(FindForm());
			if (s == null) return;
			// The line is added to the chart before its data is set, and setChartData maps that
			// data onto the chart's current time slots.
			load(s, d => {
				CompareLine c = new CompareLine(chart);
				addCompare(c);
				c.setChartData(d);
				chart.Redraw();
			});
		}

		/// <summary>
		/// The colours are copied into editable holders. Because || short-circuits, a cancelled
		/// dialog applies nothing, and an OK with no change leaves the chart untouched.
		/// </summary>
		void settings() {
			EditableColor back = new EditableColor("Background", chart.BackgroundColor), line = new EditableColor("Line", chart.LineColor),
				up = new EditableColor("Up", chart.Colors.Up), down = new EditableColor("Down", chart.Colors.Down);
			EditItem[] items = { back.EditItem, line.EditItem, up.EditItem, down.EditItem };
			if (!new Editor(FindForm()).Edit("Chart Settings", items) || !EditItem.ApplyChanges(items)) return;
			chart.BackgroundColor = back.ColorValue;
			chart.LineColor = line.ColorValue;
			chart.Colors.Up = up.ColorValue;
			chart.Colors.Down = down.ColorValue;
			chart.Redraw();
		}

		/// <summary>
		/// Adds ".xml" unless the name already ends with it in any case: "ABC" becomes dir/ABC.xml,
		/// while "abc.XML" is kept as is.
		/// </summary>
		static string file(string dir, string name) {
			return Path.Combine(dir, name.EndsWith(".xml", StringComparison.OrdinalIgnoreCase) ? name : name + ".xml");
		}
		/// <summary>Saves plots and drawings under the symbol's saved-file name in the saved charts folder.</summary>
		public void SaveChart() {
			if (symbol == null) return;
			chart.Save(true).Save(file(ChartDirectories.Saved, symbol.GetNameForSavedFile()));
		}
		/// <summary>Saves the plots (no drawings) under a name the user picks in the templates folder.</summary>
		public void SaveTemplate() {
			using (SaveFileDialog d = new SaveFileDialog()) {
				d.InitialDirectory = ChartDirectories.Templates;
				d.Filter = "Chart templates (*.xml)|*.xml";
				if (d.ShowDialog(FindForm()) == DialogResult.OK) chart.Save(false).Save(d.FileName);
			}
		}
		public void LoadTemplate(string name) { load(file(ChartDirectories.Templates, name)); }
		public void LoadChart(string name) { load(file(ChartDirectories.Saved, name)); }
		/// <summary>
		/// A missing file is ignored silently. Malformed XML makes XmlDocument.Load throw, and that
		/// is not caught here.
		/// </summary>
		void load(string path) {
			if (!File.Exists(path)) return;
			XmlDocument doc = new XmlDocument();
			doc.Load(path);
			chart.Load(doc);
		}
	}
}

namespace Plots {
	using Charts;

	/// <summary>
	/// Another symbol's closes on the price panel, matched to the chart's bars by time and scaled
	/// so that it starts at the chart's base price.
	/// </summary>
	public class CompareLine : Plot {
		protected Color[] colors = { Color.Blue };
		ChartData data;
		int[] points = new int[0];
		float[] close = new float[0];
		float scale = 1;
		ChartLegend[] legends = { new ChartLegend() };
		ChartLegendSpan[] span = { new ChartLegendSpan() };
		/// <summary>
		/// The chart is set at construction, because setChartData computes against it straight
		/// away.
		/// </summary>
		public CompareLine(Chart chart) { this.chart = chart; compare = true; }
		public void setChartData(ChartData data) { this.data = data; Compute(); }
		public override void SetChart(Chart chart) { this.chart = chart; }
		/// <summary>
		/// Aggregates the other symbol to the chart's period, maps each time to its bar index (a
		/// repeated time keeps the last index), then gives each chart slot that index or -1. With
		/// chart times t1, t2, t3 and compare bars at t1 and t3, points becomes [0, -1, 1].
		/// </summary>
		public override void Compute() {
			if (data == null) return;
			data.Aggregate(chart.State.Period);
			close = data.Close;
			Dictionary<int, int> bar = new Dictionary<int, int>();
			for (int i = 0; i < data.Datetime.Length; i++) bar[data.Datetime[i]] = i;
			int[] ts = chart.TimeScale;
			points = new int[ts.Length];
			for (int k = 0; k < ts.Length; k++) { int t; points[k] = bar.TryGetValue(ts[k], out t) ? t : -1; }
		}
		/// <summary>
		/// A slot outside the mapping, or one with no matching bar, gives NaN.
		/// </summary>
		float raw(int p) { int t = p >= 0 && p < points.Length ? points[p] : -1; return t < 0 ? float.NaN : close[t]; }
		/// <summary>
		/// The scale is set from the first matched bar in the visible range, so the line starts at
		/// BasePrice. With BasePrice 100 and a first close of 50, the scale is 2 and a close of 55
		/// plots at 110. If nothing matches, the scale stays NaN and getClose returns NaN
		/// everywhere. !(v &gt;= min) is true while min is NaN, so the first value sets both
		/// bounds.
		/// </summary>
		public override void ComputeMinMax(int start, int end, bool comparing) {
			min = max = float.NaN;
			scale = float.NaN;
			for (int k = start; k < end; k++) {
				float v = raw(k);
				if (float.IsNaN(v)) continue;
				if (float.IsNaN(scale)) scale = chart.BasePrice / v;
				v *= scale;
				if (!(v >= min)) min = v;
				if (!(v <= max)) max = v;
			}
		}
		/// <summary>
		/// Missing slots are skipped rather than breaking the line, so gaps are bridged. At least
		/// two points are needed to draw.
		/// </summary>
		public override void Draw(Plotter d) {
			List<Point> pts = new List<Point>();
			for (int k = d.Start; k < d.End; k++) {
				float v = getClose(k);
				if (!float.IsNaN(v)) pts.Add(new Point(d.XPixels[k - d.Start] + d.BarWidth / 2, d.getY(v)));
			}
			using (Pen p = new Pen(colors[0], 1.5f)) if (pts.Count > 1) d.Graphics.DrawLines(p, pts.ToArray());
		}
		public override int LegendsCount() { return 1; }
		public override ChartLegend[] Legends() {
			span[0].Caption = data == null ? "" : data.ToString();
			span[0].Color = colors[0];
			legends[0].SetLegendsSpan(span);
			return legends;
		}
		/// <summary>
		/// Returns -1 on cancel, 2 when OK changed nothing, and 0 after taking the new colour.
		/// </summary>
		public override int Edit(Editor editor, int pnumber) {
			EditableColor c = new EditableColor("Color", colors[0]);
			EditItem[] items = { c.EditItem };
			if (!editor.Edit("Compare", items)) return -1;
			if (!EditItem.ApplyChanges(items)) return 2;
			colors[0] = c.ColorValue;
			return 0;
		}
		/// <summary>
		/// Adds the tip only when the line is within 3 pixels of the pointer and no other plot has
		/// already filled it. The tip shows the unscaled close.
		/// </summary>
		public override void ShowTips(Plotter d, int p, int y) {
			float v = getClose(p);
			if (float.IsNaN(v) || Math.Abs(d.getY(v) - y) > 3 || DataTip.Count > 0) return;
			DataTip.Add(data.ToString());
			DataTip.Add("Date: " + Format.Date(chart.TimeScale[p]));
			DataTip.Add("Close: " + Format.Value(raw(p)));
		}
		public override void DrawDot(Plotter d, Graphics g, int p) {
			float v = getClose(p);
			if (!float.IsNaN(v)) using (Brush b = new SolidBrush(colors[0])) g.FillEllipse(b, chart.XTicks.getX(p) + d.BarWidth / 2 - 2, d.getY(v) - 2, 5, 5);
		}
		public override float getClose(int p) { return raw(p) * scale; }
		public override float getHigh(int p) { return getClose(p); }
		public override float getLow(int p) { return getClose(p); }
		/// <summary>
		/// Compare lines write nothing to a saved chart and read nothing back.
		/// </summary>
		public override void SaveAll(XmlDocument doc, XmlNode node) { }
		public override void LoadAll(XmlNode node) { }
	}

	/// <summary>An indicator shown in a panel of its own.</summary>
	public abstract class Indicator2 : Indicator { }
}

namespace ChartControls {
	using Charts;

	/// <summary>
	/// The members ChartMenu binds its items to.
	/// </summary>
	public interface IChartControl {
		Chart Chart { get; }
		void ChangePeriod(int n);
		void addIndicator(Plot p);
		void addOverlay(Plot p);
	}

	/// <summary>Right-click menu of a chart control: period, indicators and overlays.</summary>
	public class ChartMenu : ContextMenuStrip {
		/// <summary>
		/// Builds from ChartView's static tables, so this menu offers the same periods, indicators
		/// and overlays as the chart view.
		/// </summary>
		public ChartMenu(IChartControl control) {
			ToolStripMenuItem period = new ToolStripMenuItem("Period"), ind = new ToolStripMenuItem("Indicators"), ov = new ToolStripMenuItem("Overlays");
			period.DropDownItems.AddRange(ChartView.PeriodItems(control.ChangePeriod));
			ind.DropDownItems.AddRange(ChartView.PlotItems(ChartView.Indicators, control.addIndicator));
			ov.DropDownItems.AddRange(ChartView.PlotItems(ChartView.Overlays, control.addOverlay));
			Items.AddRange(new ToolStripItem[] { period, ind, ov });
		}
	}
}
