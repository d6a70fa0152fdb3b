/*
 * Draws a WinForms price chart. Panels are stacked by weight, each with its own plots, drawn notes
 * and value scale, over one shared time scale whose last bar sits at the right edge. Every paint
 * runs LayoutPanels to size the panels, pick the visible slots and rescale each panel from its
 * plots' min and max. Each panel is then drawn through a Plotter whose graphics are clipped and
 * translated to it. SetData aggregates bars to ChartState.Period, the mouse handlers place, select
 * and drag notes and fill DataTip, and Save and Load turn the layout into XML and back, recreating
 * plots and notes by type name.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Xml;

namespace Charts {
	/// <summary>Bar period in seconds; under a day the chart is intraday.</summary>
	public class ChartState {
		/// <summary>
		/// 86400 seconds is one day, so the default is daily bars.
		/// </summary>
		public int Period = 86400;
		public bool IntraDay { get { return Period < 86400; } }
	}

	public class ChartColors {
		public Color Up = Color.Green;
		public Color Down = Color.Red;
		/// <summary>New pens on every call: the renderers dispose them.</summary>
		public Pen PenUp { get { return new Pen(Up); } }
		public Pen PenDown { get { return new Pen(Down); } }
	}

	public class ChartLegendSpan {
		public string Caption = "";
		public Color Color = Color.Black;
	}

	public class ChartLegend {
		/// <summary>
		/// Starts as an empty array so Spans can be enumerated before SetLegendsSpan is called.
		/// </summary>
		ChartLegendSpan[] spans = new ChartLegendSpan[0];
		public string Tooltip = "";
		public void SetLegendsSpan(ChartLegendSpan[] spans) { this.spans = spans; }
		public ChartLegendSpan[] Spans { get { return spans; } }
	}

	/// <summary>
	/// The visible slots Start..End-1 of the time scale, right-aligned in the plot width, Spacing
	/// pixels per slot.
	/// </summary>
	public class XTicks {
		/// <summary>
		/// End is exclusive; Width is the plot width in pixels.
		/// </summary>
		internal int Start, End, Spacing = 6, Width;
		/// <summary>
		/// Slot p sits (End - p) spacings left of Width. With Width 600, Spacing 6 and End 100,
		/// slot 99 is at x 594 and slot 0 at x 0.
		/// </summary>
		public int getX(int p) { return Width - (End - p) * Spacing; }
		/// <summary>Slot under pixel x, or -1.</summary>
		internal int Slot(int x, int slots) {
			if (x > Width) return -1;
			// Rounds up so each slot owns the pixels from its own x to just before the next slot's
			// x. With the numbers above, x 597 gives (3+5)/6 = 1, so slot 99, and x 593 gives 2,
			// so slot 98.
			int p = End - (Width - x + Spacing - 1) / Spacing;
			return p >= 0 && p < slots ? p : -1;
		}
	}

	/// <summary>
	/// The plot area of a panel: its plots and drawings and the value scale. Coordinates handed to
	/// plots and notes are local to Bounds. Values map to [Height-2, top] with room for the legend
	/// at the top; the price panel is logarithmic when the chart's LogScale is on.
	/// </summary>
	public class ChartPlots {
		/// <summary>
		/// Pixels kept at the top of each panel for the legend row.
		/// </summary>
		internal const int LegendHeight = 16;
		protected Chart chart;
		internal List<Plot> plots = new List<Plot>();
		internal List<Note> notes = new List<Note>();
		/// <summary>
		/// Value range of the panel, rewritten by LayoutPanels on every paint.
		/// </summary>
		internal float min = 0, max = 1;
		internal bool log;
		/// <summary>
		/// Y of this panel's horizontal crosshair line in panel coordinates; -1 hides it.
		/// </summary>
		internal int crossY = -1;
		public Rectangle Bounds;
		public ChartPlots(Chart chart) { this.chart = chart; }
		public IList<Plot> Plots { get { return plots; } }
		/// <summary>
		/// LayoutPanels sets log only for the price panel and only when its minimum is above 0.
		/// </summary>
		float f(float v) { return log ? (float)Math.Log(v) : v; }
		public int getY(float v) {
			int h = Bounds.Height - 2 - LegendHeight;
			float a = f(min), b = f(max);
			// Places min at Height-2 and max at LegendHeight. With Height 118, min 0 and max 100,
			// h is 100, so the value 50 maps to 116 - 50 = 66.
			return Bounds.Height - 2 - (int)Math.Round((f(v) - a) / (b - a) * h);
		}
		public float YValue(int y) {
			int h = Bounds.Height - 2 - LegendHeight;
			float a = f(min), b = f(max);
			// Inverse of getY, taking exp on a log panel, so the two round-trip up to pixel
			// rounding.
			float v = a + (Bounds.Height - 2 - y) * (b - a) / h;
			return log ? (float)Math.Exp(v) : v;
		}
		public void DrawXLine(int y) {
			// Sets only this panel's line; DrawYLine clears the line in every panel.
			crossY = y;
			chart.Invalidate();
		}
		public void Redraw() { chart.Redraw(); }
		public void Refresh() { chart.Invalidate(); }
	}

	/// <summary>One band of the chart; the first panel holds the price plot and the overlays.</summary>
	public class ChartPanel : ChartPlots {
		/// <summary>
		/// Share of the height: the price panel is created with 3 and each indicator panel with 1.
		/// </summary>
		internal int weight;
		public ChartPanel(Chart chart, int weight) : base(chart) { this.weight = weight; }
	}

	/// <summary>Drawing context of one panel: the graphics (origin and clip at the panel) and the visible slots.</summary>
	public class Plotter {
		Graphics g;
		ChartPlots plots;
		XTicks xt;
		int[] xpixels;
		public Plotter(Graphics g, ChartPlots plots, XTicks xt) {
			this.g = g; this.plots = plots; this.xt = xt;
			// XPixels[k] is the x of slot Start+k. Math.Max gives an empty array when End is not
			// after Start.
			xpixels = new int[Math.Max(0, xt.End - xt.Start)];
			for (int k = 0; k < xpixels.Length; k++) xpixels[k] = xt.getX(xt.Start + k);
		}
		public Graphics Graphics { get { return g; } }
		public int Start { get { return xt.Start; } }
		public int End { get { return xt.End; } }
		public int[] XPixels { get { return xpixels; } }
		/// <summary>
		/// Two pixels narrower than a slot to leave a gap between bars, and never under one pixel.
		/// </summary>
		public int BarWidth { get { return Math.Max(1, xt.Spacing - 2); } }
		public int Width { get { return plots.Bounds.Width; } }
		public int Height { get { return plots.Bounds.Height; } }
		public int getY(float v) { return plots.getY(v); }
		public void DrawLine(Pen pen, int x1, int y1, int x2, int y2) { g.DrawLine(pen, x1, y1, x2, y2); }
		public void DrawLine(int x1, int y1, int x2, int y2, Color color) {
			using (Pen p = new Pen(color)) g.DrawLine(p, x1, y1, x2, y2);
		}
		public void HighLight(int x1, int y1, int x2, int y2, Color color) {
			// Alpha 80 draws a translucent band 5 pixels wide along the line.
			using (Pen p = new Pen(Color.FromArgb(80, color), 5)) g.DrawLine(p, x1, y1, x2, y2);
		}
		public void HighLightPoint(int x, int y, Color back, Color line) {
			// DrawRectangle covers one pixel past its size, so the 4x4 outline and the 5x5 fill
			// cover the same square centred on (x, y).
			using (Brush b = new SolidBrush(back)) g.FillRectangle(b, x - 2, y - 2, 5, 5);
			using (Pen p = new Pen(line)) g.DrawRectangle(p, x - 2, y - 2, 4, 4);
		}
	}

	/// <summary>The symbol's bars, drawn by a PricePlotRenderer.</summary>
	public class PricePlot : Plot {
		PricePlotRenderer r;
		/// <summary>
		/// One legend and one span are reused on every Legends call and refreshed with the current
		/// title and colour.
		/// </summary>
		ChartLegend[] legends = { new ChartLegend() };
		ChartLegendSpan[] span = { new ChartLegendSpan() };
		public PricePlot(PricePlotRenderer r) { this.r = r; closable = false; }
		public float[] PlotOpen { get { return chart.Data.Open; } }
		public float[] PlotHigh { get { return chart.Data.High; } }
		public float[] PlotLow { get { return chart.Data.Low; } }
		public float[] PlotClose { get { return chart.Data.Close; } }
		public int[] Points { get { return chart.Data.Points; } }
		/// <summary>
		/// Hands the renderer the chart's own ChartColors object, so colour edits made in Edit
		/// reach it without another Set.
		/// </summary>
		public override void SetChart(Chart chart) { this.chart = chart; r.Set(this, chart.Colors, chart); }
		public override void Compute() { }
		public override void ComputeMinMax(int start, int end, bool comparing) {
			// Starts at NaN and skips slots with no bar (-1), so a range without bars leaves both
			// values NaN, which LayoutPanels ignores.
			min = max = float.NaN;
			for (int k = start; k < end; k++) {
				int t = Points[k];
				if (t < 0) continue;
				if (float.IsNaN(min) || PlotLow[t] < min) min = PlotLow[t];
				if (float.IsNaN(max) || PlotHigh[t] > max) max = PlotHigh[t];
			}
		}
		public override void Draw(Plotter d) { r.Draw(d); }
		public override int LegendsCount() { return 1; }
		public override ChartLegend[] Legends() {
			span[0].Caption = chart.Title;
			span[0].Color = chart.LineColor;
			legends[0].SetLegendsSpan(span);
			return legends;
		}
		/// <summary>
		/// Returns -1 when the editor is cancelled, 2 when ApplyChanges fails, and 0 once both
		/// colours are stored. OnMouseDoubleClick redraws on 0 or more.
		/// </summary>
		public override int Edit(Editor editor, int pnumber) {
			EditableColor up = new EditableColor("Up", chart.Colors.Up), down = new EditableColor("Down", chart.Colors.Down);
			EditItem[] items = { up.EditItem, down.EditItem };
			if (!editor.Edit("Price", items)) return -1;
			if (!EditItem.ApplyChanges(items)) return 2;
			chart.Colors.Up = up.ColorValue;
			chart.Colors.Down = down.ColorValue;
			return 0;
		}
		public override void ShowTips(Plotter d, int p, int y) { r.ShowTips(d, p, y); }
		public override void DrawDot(Plotter d, Graphics g, int p) {
			float v = getClose(p);
			if (float.IsNaN(v)) return;
			// A 5-pixel dot centred on the slot's x and the close price's y.
			using (Brush b = new SolidBrush(chart.LineColor)) g.FillEllipse(b, chart.XTicks.getX(p) - 2, d.getY(v) - 2, 5, 5);
		}
		/// <summary>
		/// Slots outside Points and slots with no bar both give NaN instead of throwing.
		/// </summary>
		float at(float[] a, int p) { int t = p >= 0 && p < Points.Length ? Points[p] : -1; return t < 0 ? float.NaN : a[t]; }
		public override float getClose(int p) { return at(PlotClose, p); }
		public override float getHigh(int p) { return at(PlotHigh, p); }
		public override float getLow(int p) { return at(PlotLow, p); }
		public override void SaveAll(XmlDocument doc, XmlNode node) { }
		public override void LoadAll(XmlNode node) { }
	}

	/// <summary>Base of the price styles: gets the price plot and the up/down colours.</summary>
	public abstract class PricePlotRenderer {
		protected PricePlot price;
		protected ChartColors colors;
		protected Chart chart;
		/// <summary>
		/// Called from PricePlot.SetChart; the fields stay null until then.
		/// </summary>
		internal void Set(PricePlot price, ChartColors colors, Chart chart) { this.price = price; this.colors = colors; this.chart = chart; }
		public abstract void Draw(Plotter d);
		public abstract void ShowTips(Plotter d, int p, int y);
		/// <summary>Adds the bar's date and prices, unless another plot already filled the tip.</summary>
		protected void AddDataTipValues(int t) {
			// OnMouseMove clears DataTip before asking the plots, so the first plot that adds
			// lines owns the tip for that move.
			if (DataTip.Count > 0) return;
			int dt = chart.Data.Datetime[t];
			DataTip.Add(chart.Title);
			DataTip.Add("Date: " + Format.Date(dt));
			// Time is added only for periods under a day.
			if (chart.Intraday) DataTip.Add("Time: " + Format.Time(dt));
			DataTip.Add("Open: " + Format.Value(price.PlotOpen[t]));
			DataTip.Add("High: " + Format.Value(price.PlotHigh[t]));
			DataTip.Add("Low: " + Format.Value(price.PlotLow[t]));
			DataTip.Add("Close: " + Format.Value(price.PlotClose[t]));
			DataTip.Add("Volume: " + price.Chart.Data.Volume[t]);
		}
	}

	/// <summary>
	/// The chart surface: a price panel on top, one panel per indicator below it, a value axis at
	/// the right and a time axis at the bottom. Data is aggregated to State.Period by SetData.
	/// </summary>
	public class Chart : Control {
		/// <summary>
		/// Pixels kept to the right of the panels for value labels and below them for time labels.
		/// </summary>
		const int AxisWidth = 60, TimeHeight = 18;
		ChartData data = new ChartData();
		F f;
		bool logScale;
		ChartState state = new ChartState();
		XTicks xticks = new XTicks();
		CrossHair crossHair;
		List<ChartPanel> panels = new List<ChartPanel>();
		ChartColors colors = new ChartColors();
		/// <summary>
		/// X of the vertical crosshair in control coordinates; -1 hides it.
		/// </summary>
		int crossX = -1;
		ToolTip tip = new ToolTip();
		string tipText = "";
		/// <summary>
		/// Note factory chosen from the toolbar and used up by the next click inside a panel.
		/// </summary>
		Func<Chart, ChartPlots, Note2> tool;
		Note selected;
		/// <summary>
		/// Panel of the selected note, whose offset and note list drag and Delete use.
		/// </summary>
		ChartPlots dragPlots;
		public event EventHandler ScaleChanged;
		public Color LineColor = Color.Black;
		public Color BackgroundColor = Color.White;
		public string Title = "Price";
		public bool Wait;

		public Chart() {
			DoubleBuffered = true;
			f = new F(this);
			crossHair = new CrossHair(this);
			// Hiding the crosshair also clears the lines it drew.
			crossHair.Changed += (s, e) => { if (!crossHair.Show) DrawYLine(-1, false); };
			// The price panel is index 0, and BasePrice reads its first plot as the price.
			ChartPanel price = new ChartPanel(this, 3);
			panels.Add(price);
			PricePlot pp = new PricePlot(new HLCRenderer());
			pp.SetChart(this);
			pp.Panel = price;
			price.plots.Add(pp);
		}

		public ChartData Data { get { return data; } }
		public F F { get { return f; } }
		public ChartState State { get { return state; } }
		public XTicks XTicks { get { return xticks; } }
		public CrossHair CrossHair { get { return crossHair; } }
		public ChartColors Colors { get { return colors; } }
		public IList<ChartPanel> Panels { get { return panels; } }
		public int[] TimeScale { get { return data.Datetime; } }
		public bool Intraday { get { return state.IntraDay; } }
		public bool LogScale {
			get { return logScale; }
			set {
				// Returns early so ScaleChanged fires only on a real change.
				if (logScale == value) return;
				logScale = value;
				if (ScaleChanged != null) ScaleChanged(this, EventArgs.Empty);
				Redraw();
			}
		}

		/// <summary>Aggregates the data to the current period and recomputes every plot.</summary>
		public void SetData(ChartData d) {
			// Null becomes an empty series; plots recompute only after aggregation so they read
			// the new arrays.
			data = d ?? new ChartData();
			data.Aggregate(state.Period);
			foreach (ChartPanel p in panels)
				foreach (Plot pl in p.plots) pl.Compute();
			Redraw();
		}

		public void Redraw() { Invalidate(); }

		public void AddOverlay(Plot p) { add(p, panels[0]); }
		public void AddIndicator(Plot p) {
			// Each indicator gets a new panel of weight 1 below the existing ones.
			ChartPanel panel = new ChartPanel(this, 1);
			panels.Add(panel);
			add(p, panel);
		}
		void add(Plot p, ChartPanel panel) {
			// The chart and panel are attached before Compute runs.
			p.SetChart(this);
			p.Panel = panel;
			panel.plots.Add(p);
			p.Compute();
			Redraw();
		}
		/// <summary>Removes the closable plots (compare lines when compare is set, else the others) and empty panels.</summary>
		public void RemovePlots(bool overlays, bool compare) {
			// Walks backwards so RemoveAt does not shift panels still to be visited.
			for (int i = panels.Count - 1; i >= 0; i--) {
				// overlays true visits only panel 0, false only the indicator panels.
				if (overlays != (i == 0)) continue;
				ChartPanel panel = panels[i];
				// Iterates a copy so plots can be removed from the list.
				foreach (Plot p in panel.plots.ToArray())
					if (p.Closable && p.Compare == compare) { p.Dispose(); panel.plots.Remove(p); }
				// The price panel stays even when empty; indicator panels go once empty.
				if (i > 0 && panel.plots.Count == 0) panels.RemoveAt(i);
			}
			Redraw();
		}

		public void Zoom(int step) {
			// Step 0 resets to 6; otherwise each step adds 2 within 2..30. From 6, step 3 gives 12
			// and step -3 gives 2.
			xticks.Spacing = step == 0 ? 6 : Math.Max(2, Math.Min(30, xticks.Spacing + 2 * step));
			Redraw();
		}

		public void DrawYLine(int x, bool show) {
			crossX = show ? x : -1;
			foreach (ChartPanel p in panels) p.crossY = -1;
			Invalidate();
		}

		public int GetXPosition(int x) { return xticks.Slot(x, TimeScale.Length); }

		/// <summary>Slot of the last bar at or before time dt, or -1.</summary>
		public int XPosition(int dt) {
			int i = Array.BinarySearch(TimeScale, dt);
			// On a miss BinarySearch returns the complement of the insertion point, so ~i - 1 is
			// the last earlier bar. For times {100,200,300}, dt 250 gives slot 1 and dt 50 gives
			// -1. TimeScale must be sorted.
			return i >= 0 ? i : ~i - 1;
		}

		/// <summary>Closing price at the first visible bar; compare lines and percent labels are based on it.</summary>
		public float BasePrice {
			get {
				// Skips leading slots with no close, so a gap at the left edge does not make the
				// base NaN.
				for (int k = xticks.Start; k < xticks.End; k++) {
					float v = panels[0].plots[0].getClose(k);
					if (!float.IsNaN(v)) return v;
				}
				return float.NaN;
			}
		}
		/// <summary>
		/// Any compare line in the price panel turns the price axis into percent labels and is
		/// passed to ComputeMinMax.
		/// </summary>
		bool comparing { get { return panels[0].plots.Exists(p => p.Compare); } }

		/// <summary>Places the panels by weight and scales each to the min/max of its visible plots.</summary>
		public void LayoutPanels() {
			// At least one pixel wide, and at least one pixel of height per panel.
			int w = Math.Max(1, ClientSize.Width - AxisWidth);
			int h = Math.Max(panels.Count, ClientSize.Height - TimeHeight);
			int slots = TimeScale.Length;
			xticks.Width = w;
			xticks.End = slots;
			// Shows as many slots as fit, ending at the last bar. Width 600, spacing 6 and 250
			// bars give Start 150.
			xticks.Start = Math.Max(0, slots - w / xticks.Spacing);
			int total = 0;
			foreach (ChartPanel p in panels) total += p.weight;
			int y = 0;
			bool cmp = comparing;
			for (int i = 0; i < panels.Count; i++) {
				ChartPanel p = panels[i];
				// Each panel takes h*weight/total rounded down, and the last takes what is left,
				// so the heights sum to h. With h 500 and weights 3 and 1 that is 375 and 125.
				int ph = i == panels.Count - 1 ? h - y : h * p.weight / total;
				p.Bounds = new Rectangle(0, y, w, ph);
				y += ph;
				float min = float.NaN, max = float.NaN;
				foreach (Plot pl in p.plots) {
					pl.ComputeMinMax(xticks.Start, xticks.End, cmp);
					// !(x >= min) holds while min is still NaN, so the first real minimum is taken
					// and later ones only if lower; NaN plot values are skipped.
					if (!float.IsNaN(pl.Minimum) && !(pl.Minimum >= min)) min = pl.Minimum;
					if (!float.IsNaN(pl.Maximum) && !(pl.Maximum <= max)) max = pl.Maximum;
				}
				// Falls back to 0..1 when no plot has values, and widens a flat range so getY does
				// not divide by zero.
				if (float.IsNaN(min)) { min = 0; max = 1; }
				if (min == max) { min -= 1; max += 1; }
				// Log scale only when the minimum is positive, since the log of zero or less is
				// undefined.
				p.log = i == 0 && logScale && min > 0;
				// Linear panels get a 5% margin on each side, so 90..110 becomes 89..111; log
				// panels keep their range as is.
				float pad = p.log ? 1 : (max - min) * 0.05f;
				p.min = p.log ? min : min - pad;
				p.max = p.log ? max : max + pad;
			}
		}

		protected override void OnPaint(PaintEventArgs e) {
			// Layout runs on every paint, so resizing, zooming and new data show after any
			// Invalidate.
			LayoutPanels();
			Graphics g = e.Graphics;
			g.Clear(BackgroundColor);
			bool cmp = comparing;
			float basep = BasePrice;
			using (Pen border = new Pen(Color.Gray))
			using (Brush text = new SolidBrush(LineColor)) {
				for (int i = 0; i < panels.Count; i++) {
					ChartPanel p = panels[i];
					Rectangle b = p.Bounds;
					g.DrawRectangle(border, b.X, b.Y, b.Width - 1, b.Height - 1);
					for (int k = 0; k <= 4; k++) {
						// Five labels, from the bottom (k=0) to the top of the area below the
						// legend, a quarter step apart.
						int yl = b.Height - 2 - LegendFree(b) * k / 4;
						float v = p.YValue(yl);
						// With compare lines the price axis shows the change from BasePrice, so
						// 110 against a base of 100 shows 10.00%.
						string s = i == 0 && cmp ? Format.Value((v / basep - 1) * 100) + "%" : Format.Value(v);
						g.DrawString(s, Font, text, b.Right + 2, b.Y + yl - Font.Height / 2);
					}
					// Restored after each panel so the clip and translation do not carry into the
					// next panel or the time axis.
					GraphicsState st = g.Save();
					g.SetClip(b);
					g.TranslateTransform(b.X, b.Y);
					Plotter d = new Plotter(g, p, xticks);
					foreach (Plot pl in p.plots) pl.DrawPlotsAndGuides(d, i == 0 && cmp, basep);
					foreach (Note n in p.notes) n.Draw(d);
					drawLegends(g, p);
					// Panels start at x 0, so the control-space crossX needs no shift inside the
					// translated panel.
					if (crossX >= 0) {
						g.DrawLine(Pens.Gray, crossX, 0, crossX, b.Height);
						int slot = GetXPosition(crossX);
						if (slot >= 0) foreach (Plot pl in p.plots) pl.DrawDot(d, g, slot);
					}
					if (p.crossY >= 0) {
						g.DrawLine(Pens.Gray, 0, p.crossY, b.Width, p.crossY);
						g.DrawString(Format.Value(p.YValue(p.crossY)), Font, text, 2, p.crossY);
					}
					g.Restore(st);
				}
				// Starts far to the left so the first label is drawn; each later label needs 80
				// pixels from the last one drawn.
				int last = -1000;
				for (int k = xticks.Start; k < xticks.End; k++) {
					int x = xticks.getX(k);
					if (x - last < 80) continue;
					last = x;
					int t = TimeScale[k];
					g.DrawString(Intraday ? Format.Time(t) : Format.Date(t), Font, text, x, ClientSize.Height - TimeHeight + 2);
				}
				if (Wait) g.DrawString("Loading...", Font, text, 10, ChartPlots.LegendHeight + 4);
			}
		}
		/// <summary>
		/// Height of the value area between the legend row and the bottom margin.
		/// </summary>
		static int LegendFree(Rectangle b) { return b.Height - 2 - ChartPlots.LegendHeight; }

		void drawLegends(Graphics g, ChartPlots p) {
			float x = 2;
			foreach (Plot pl in p.plots)
				foreach (ChartLegend l in pl.Legends())
					foreach (ChartLegendSpan s in l.Spans)
						using (Brush b = new SolidBrush(s.Color)) {
							g.DrawString(s.Caption, Font, b, x, 1);
							// Spans run left to right along the legend row, 6 pixels apart.
							x += g.MeasureString(s.Caption, Font).Width + 6;
						}
		}

		ChartPanel panelAt(int y) {
			// Returns null for the time axis strip below the panels.
			foreach (ChartPanel p in panels) if (y >= p.Bounds.Top && y < p.Bounds.Bottom) return p;
			return null;
		}

		/// <summary>The line study tools; the chosen one is placed by dragging in a panel.</summary>
		internal ToolStripItem[] ToolItems() {
			ToolStripMenuItem raff = new ToolStripMenuItem("Raff Regression");
			// The click only stores a factory; the note is made on the next mouse down inside a
			// panel.
			raff.Click += (s, e) => tool = (c, p) => new RaffRegression(c, p);
			ToolStripMenuItem del = new ToolStripMenuItem("Delete All");
			// Also drops the selection so Delete cannot act on a removed note.
			del.Click += (s, e) => { foreach (ChartPanel p in panels) p.notes.Clear(); selected = null; Redraw(); };
			return new ToolStripItem[] { raff, del };
		}

		public ToolStrip GetToolBar() {
			ToolStrip s = new ToolStrip();
			s.Items.AddRange(ToolItems());
			return s;
		}

		protected override void OnMouseDown(MouseEventArgs e) {
			base.OnMouseDown(e);
			// Takes focus so OnKeyDown receives the Delete key.
			Focus();
			ChartPanel p = panelAt(e.Y);
			if (p == null) return;
			int x = e.X, y = e.Y - p.Bounds.Y;
			if (tool != null) {
				int slot = GetXPosition(x);
				if (slot < 0) return;
				Note2 n = tool(this, p);
				// One-shot: the tool is cleared after placing a single note.
				tool = null;
				int t = TimeScale[slot];
				float v = p.YValue(y);
				// Both points start at the clicked slot's time and value.
				n.SetValues(new int[] { t, t }, new float[] { v, v });
				p.notes.Add(n);
				n.Hit(x, y);
				select(n, p);
				return;
			}
			foreach (Note n in p.notes)
				if (n.Hit(x, y)) { select(n, p); return; }
			// A click that hits no note clears the selection.
			select(null, null);
		}
		void select(Note n, ChartPlots p) {
			if (selected != null) selected.ShowSelection(false);
			selected = n;
			dragPlots = p;
			if (n != null) n.ShowSelection(true);
		}

		protected override void OnMouseMove(MouseEventArgs e) {
			base.OnMouseMove(e);
			// A left-button drag moves only the selected note, measured against its own panel even
			// when the pointer is over another.
			if (e.Button == MouseButtons.Left && selected != null) {
				selected.Drag(e.X, e.Y - dragPlots.Bounds.Y);
				Redraw();
				return;
			}
			ChartPanel p = panelAt(e.Y);
			if (p == null) return;
			int y = e.Y - p.Bounds.Y;
			if (crossHair.Show) crossHair.MouseMove(p, e.X, y);
			int slot = GetXPosition(e.X);
			// Cleared before asking the plots and notes, so each move builds the tip anew.
			DataTip.Clear();
			if (slot >= 0) {
				// The Plotter gets no graphics here and gives the tip code this panel's scale and
				// slot positions.
				Plotter d = new Plotter(null, p, xticks);
				foreach (Plot pl in p.plots) pl.ShowTips(d, slot, y);
				foreach (Note n in p.notes) n.ShowTips(d, slot, y);
			}
			// The tooltip is set only when its text changes.
			if (DataTip.Text != tipText) {
				tipText = DataTip.Text;
				tip.SetToolTip(this, tipText);
			}
		}

		/// <summary>Double-click edits the selected drawing, or else the last plot of the panel.</summary>
		protected override void OnMouseDoubleClick(MouseEventArgs e) {
			base.OnMouseDoubleClick(e);
			Editor editor = new Editor(FindForm());
			if (selected != null) { selected.Edit(editor); return; }
			ChartPanel p = panelAt(e.Y);
			if (p == null) return;
			// Picks the panel's most recently added plot.
			Plot pl = p.plots[p.plots.Count - 1];
			if (pl.Edit(editor, 0) >= 0) Redraw();
		}

		protected override void OnKeyDown(KeyEventArgs e) {
			base.OnKeyDown(e);
			if (e.KeyCode == Keys.Delete && selected != null) {
				// The note is removed from the panel it was selected in.
				dragPlots.notes.Remove(selected);
				selected = null;
				Redraw();
			}
		}

		protected override void OnResize(EventArgs e) {
			base.OnResize(e);
			Redraw();
		}

		/// <summary>
		/// &lt;chart period log&gt; with one &lt;panel&gt; per panel holding its &lt;plot type&gt;
		/// elements (all but the price plot) and, when notes is set, its &lt;note type&gt; drawings.
		/// </summary>
		public XmlDocument Save(bool notes) {
			XmlDocument doc = new XmlDocument();
			XmlElement root = doc.CreateElement("chart");
			root.SetAttribute("period", "" + state.Period);
			root.SetAttribute("log", logScale ? "true" : "false");
			doc.AppendChild(root);
			foreach (ChartPanel p in panels) {
				XmlElement pn = doc.CreateElement("panel");
				foreach (Plot pl in p.plots) {
					// Skips plots that are not closable and compare lines.
					if (!pl.Closable || pl.Compare) continue;
					XmlElement n = doc.CreateElement("plot");
					// Load recreates the plot from this full type name by reflection.
					n.SetAttribute("type", pl.GetType().FullName);
					pl.SaveAll(doc, n);
					pn.AppendChild(n);
				}
				if (notes)
					foreach (Note nt in p.notes) {
						XmlElement n = doc.CreateElement("note");
						n.SetAttribute("type", nt.GetType().FullName);
						nt.SaveAll(doc, n);
						pn.AppendChild(n);
					}
				root.AppendChild(pn);
			}
			return doc;
		}

		/// <summary>Replaces the plots and drawings (compare lines stay) with those of a saved chart.</summary>
		public void Load(XmlDocument doc) {
			XmlElement root = doc.DocumentElement;
			// Clears closable non-compare plots from the price panel, then from the indicator
			// panels, which drops those that end up empty.
			RemovePlots(true, false);
			RemovePlots(false, false);
			foreach (ChartPanel p in panels) p.notes.Clear();
			selected = null;
			// int.Parse throws when the period attribute is missing or not a number.
			state.Period = int.Parse(root.GetAttribute("period"));
			XmlNodeList pl = root.SelectNodes("panel");
			for (int i = 0; i < pl.Count; i++) {
				// The first saved panel fills the price panel. In a later one, the first plot
				// creates an indicator panel and the rest join it, while a later panel with no
				// plots puts its notes on the price panel.
				ChartPanel panel = panels[0];
				foreach (XmlElement n in pl[i].SelectNodes("plot")) {
					// Plot types need a public parameterless constructor; note types need one
					// taking the chart and the panel.
					Plot p = (Plot)Activator.CreateInstance(type(n.GetAttribute("type")));
					if (i == 0 || panel != panels[0]) add(p, panel);
					else { AddIndicator(p); panel = panels[panels.Count - 1]; }
					p.LoadAll(n);
					p.Compute();
				}
				foreach (XmlElement n in pl[i].SelectNodes("note")) {
					Note nt = (Note)Activator.CreateInstance(type(n.GetAttribute("type")), this, panel);
					nt.LoadAll(n);
					panel.notes.Add(nt);
				}
			}
			// Re-aggregates for the loaded period, then recomputes every plot against the new
			// arrays.
			data.Aggregate(state.Period);
			foreach (ChartPanel p in panels) foreach (Plot x in p.plots) x.Compute();
			// Set through the property so ScaleChanged fires when the value changes.
			LogScale = root.GetAttribute("log") == "true";
			Redraw();
		}
		static Type type(string name) {
			// Searches every loaded assembly, so types outside this library resolve too; the first
			// match wins.
			foreach (System.Reflection.Assembly a in AppDomain.CurrentDomain.GetAssemblies()) {
				Type t = a.GetType(name);
				if (t != null) return t;
			}
			throw new TypeLoadException(name);
		}
	}
}
