using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Charts {
	/// <summary>
	/// Draws an indicator's series (values[s][bar]) in one colour. The indicator fills the slots of
	/// the values array it handed over, so the renderer always sees the last computed series.
	/// </summary>
	public abstract class IndicatorRenderer {
		protected Chart chart;
		protected float[][] values = new float[0][];
		protected string[] names = new string[0];
		protected EditableColor color;
		float min = float.NaN, max = float.NaN;
		public IndicatorRenderer(Color c) { color = new EditableColor("Color", c); }
		public Color Color { get { return color.ColorValue; } }
		public float Minimum { get { return min; } }
		public float Maximum { get { return max; } }
		public void SetChart(Chart chart) { this.chart = chart; }
		public void SetValues(float[][] values) { this.values = values; }
		public void SetNames(string[] names) { this.names = names; }
		public abstract void Draw(Plotter d, int[] points);

		/// <summary>Series s at slot k, NaN where there is no bar or no value.</summary>
		protected float value(int[] ps, int s, int k) {
			float[] v = values[s];
			int t = k >= 0 && k < ps.Length ? ps[k] : -1;
			return v == null || t < 0 || t >= v.Length ? float.NaN : v[t];
		}
		public void ComputeMinMax(int start, int end, bool comparing) {
			min = max = float.NaN;
			int[] ps = chart.Data.Points;
			for (int s = 0; s < values.Length; s++)
				for (int k = start; k < end; k++) {
					float v = value(ps, s, k);
					if (float.IsNaN(v)) continue;
					if (!(v >= min)) min = v;
					if (!(v <= max)) max = v;
				}
		}
		/// <summary>Draws series s as a line through its values, broken where a value is missing.</summary>
		protected void DrawLine(Plotter d, int[] ps, int s, Pen pen) {
			List<Point> pts = new List<Point>();
			int half = d.BarWidth / 2;
			for (int k = d.Start; k <= d.End; k++) {
				float v = k < d.End ? value(ps, s, k) : float.NaN;
				if (!float.IsNaN(v)) { pts.Add(new Point(d.XPixels[k - d.Start] + half, d.getY(v))); continue; }
				if (pts.Count > 1) d.Graphics.DrawLines(pen, pts.ToArray());
				pts.Clear();
			}
		}
		/// <summary>A series passing within 3 pixels of the pointer fills the tip with its name, date and value.</summary>
		public void ShowTips(int[] ps, Plotter d, int p, int y) {
			for (int s = 0; s < values.Length; s++) {
				float v = value(ps, s, p);
				if (float.IsNaN(v) || Math.Abs(d.getY(v) - y) > 3 || DataTip.Count > 0) continue;
				DataTip.Add(s < names.Length ? names[s] : "");
				DataTip.Add("Date: " + Format.Date(chart.TimeScale[p]));
				if (chart.Intraday) DataTip.Add("Time: " + Format.Time(chart.TimeScale[p]));
				DataTip.Add("Value: " + Format.Value(v));
			}
		}
		public void DrawDot(int[] ps, Plotter d, Graphics g, int p) {
			using (Brush b = new SolidBrush(Color))
				for (int s = 0; s < values.Length; s++) {
					float v = value(ps, s, p);
					if (!float.IsNaN(v)) g.FillEllipse(b, chart.XTicks.getX(p) + d.BarWidth / 2 - 2, d.getY(v) - 2, 5, 5);
				}
		}
		public EditItem EditItems() {
			return new EditGroupItems(names.Length > 0 ? names[0] : "Style", new EditItem[] { color.EditItem });
		}
		public XMLItem[] XMLItems() {
			return new XMLItem[] { color.XMLItem("color") };
		}
		public float getClose(int p) { return value(chart.Data.Points, 0, p); }
		public float getHigh(int p) {
			float m = float.NaN;
			for (int s = 0; s < values.Length; s++) { float v = value(chart.Data.Points, s, p); if (!(v <= m)) m = v; }
			return m;
		}
		public float getLow(int p) {
			float m = float.NaN;
			for (int s = 0; s < values.Length; s++) { float v = value(chart.Data.Points, s, p); if (!(v >= m)) m = v; }
			return m;
		}
	}

	public class LineStyleRenderer : IndicatorRenderer {
		public LineStyleRenderer(Color c) : base(c) { }
		public override void Draw(Plotter d, int[] points) {
			using (Pen pen = new Pen(Color, 1.5f))
				for (int s = 0; s < values.Length; s++) DrawLine(d, points, s, pen);
		}
	}

	/// <summary>Two series (upper, lower) drawn as lines with the band between them shaded.</summary>
	public class BandStyleRenderer : IndicatorRenderer {
		public BandStyleRenderer(Color c) : base(c) { }
		public override void Draw(Plotter d, int[] points) {
			using (Brush b = new SolidBrush(Color.FromArgb(40, Color)))
				for (int k = d.Start; k < d.End; k++) {
					float hi = value(points, 0, k), lo = value(points, 1, k);
					if (float.IsNaN(hi) || float.IsNaN(lo)) continue;
					int yh = d.getY(hi);
					d.Graphics.FillRectangle(b, d.XPixels[k - d.Start], yh, d.BarWidth + 2, d.getY(lo) - yh);
				}
			using (Pen pen = new Pen(Color))
				for (int s = 0; s < values.Length; s++) DrawLine(d, points, s, pen);
		}
	}

	/// <summary>A dashed level line; when comparing, the level is a percent of the base price.</summary>
	public class HorizontalGuide {
		float value;
		Color color;
		public HorizontalGuide(float value, Color color) { this.value = value; this.color = color; }
		public void Draw(Plotter d, bool comparing, float basep) {
			int y = d.getY(comparing ? basep * (1 + value / 100) : value);
			using (Pen p = new Pen(color)) {
				p.DashStyle = DashStyle.Dash;
				d.DrawLine(p, 0, y, d.Width, y);
			}
		}
	}

	/// <summary>
	/// Least-squares line through the closes of a panel's first plot over slots p..q, with x
	/// counted from 1 at p: value = Displacement + Slope*x.
	/// </summary>
	public class LR {
		public float Slope = float.NaN, Displacement = float.NaN;
		public int Periods;
		public void Regress(ChartPlots plots, int p, int q) {
			Plot pl = plots.Plots[0];
			double n = 0, sx = 0, sy = 0, sxy = 0, sxx = 0;
			Periods = q - p + 1;
			for (int k = p; k <= q; k++) {
				float y = pl.getClose(k);
				if (float.IsNaN(y)) continue;
				int x = k - p + 1;
				n++; sx += x; sy += y; sxy += x * y; sxx += x * x;
			}
			Slope = (float)((n * sxy - sx * sy) / (n * sxx - sx * sx));
			Displacement = (float)((sy - Slope * sx) / n);
		}
		/// <summary>The largest distance of a high or low from the line over p..q.</summary>
		public float Raff(ChartPlots plots, int p, int q) {
			Plot pl = plots.Plots[0];
			float r = 0;
			for (int k = p; k <= q; k++) {
				float line = Displacement + Slope * (k - p + 1);
				float h = pl.getHigh(k) - line, l = line - pl.getLow(k);
				if (h > r) r = h;
				if (l > r) r = l;
			}
			return r;
		}
	}
}
