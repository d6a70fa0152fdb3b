/*
 * Abstract base for chart annotations. Subclasses supply drawing, hit testing, dragging, editing
 * and XML persistence. This class converts between values, bar positions and pixels through the
 * chart and its plots, fills the shared data tip, and offers point, line and ray hit tests plus
 * colour and XML helpers. XMLTagFound leaves the found text in xmlvalue, so callers read that
 * field right after a true result.
 */
using System.Drawing;
using System.Xml;
using System.Windows.Forms;

namespace Charts {
	public abstract class Note {
		protected Chart chart;
		protected ChartPlots plots;
		protected bool selected;
		protected string xmlvalue;
		public abstract void Draw(Plotter d);
		public abstract void ShowTips(Plotter d, int p, int y);
		public abstract bool Hit(int x, int y);
		public abstract void Edit(Editor editor);
		public abstract void Drag(int x, int y);
		public abstract bool IsAdjust();
		public abstract void SaveAll(XmlDocument doc, XmlNode node);
		public abstract void LoadAll(XmlNode node);

		public Note(Chart chart, ChartPlots	plots) {
			this.chart = chart;
			this.plots = plots;
		}
		public ChartPlots Plots {
			get {
				return plots;
			}
		}
		protected int getY(float v) {
			return plots.getY(v);
		}
		protected int getX(int p) {
			return chart.XTicks.getX(p);
		}
		protected float YValue(int y) {
			return plots.YValue(y);
		}
		protected int XValue(int p) {
			return chart.TimeScale[p];
		}
		protected int XPosition(int dt) {
			return chart.XPosition(dt);
		}
		protected int XPositionHit(int x) {
			return chart.GetXPosition(x);
		}
		protected void AddDataTipValues(string name, int p) {
			int dtcount = DataTip.Count;
			// Adds nothing once the tip already has lines, so the first note to respond supplies
			// the tip.
			if (dtcount>0) return;
			DataTip.Add(name);
			int[] timescale = chart.TimeScale;
			// A zero timescale entry has no date, so only the name is shown.
			if (timescale[p]!=0) {
				DataTip.Add("Date: "+Format.Date(timescale[p]));
				if (chart.Intraday) DataTip.Add("Time: "+Format.Time(timescale[p]));
			}
		}
		protected void AddDataTipValues(string name,int p,float v) {
			int dtcount = DataTip.Count;
			if (dtcount>0) return;
			DataTip.Add(name);
			int[] timescale = chart.TimeScale;
			if (timescale[p]!=0) {
				DataTip.Add("Date: "+Format.Date(timescale[p]));
				if (chart.Intraday) DataTip.Add("Time: "+Format.Time(timescale[p]));
			}
			DataTip.Add("Value: "+Format.Value(v));
		}
		public void ShowSelection(bool v) {
			selected = v;
			Refresh();
		}
		public void Refresh() {
			// A note with no plots repaints the whole chart instead.
			if (plots!=null) {
				plots.Redraw();
				plots.Refresh();
			} else chart.Redraw();
		}
		protected void DrawRay(Plotter d, int x1,int y1, int x2, int y2, Color color) {
			// Orders the endpoints left to right so the ray always runs toward the right edge.
			if (x1 > x2) {
				int temp = x1;
				x1 = x2;
				x2 = temp;
				temp = y1;
				y1 = y2;
				y2 = temp;
			}
			// For a vertical segment, extend it to the top (0) or the bottom (d.Height), depending
			// on which way it points.
			if (x2==x1) {
				if (y2 < y1)
					d.DrawLine(x1,y1,x2,0,color);
				else
					d.DrawLine(x1,y1,x2,d.Height,color);
			} else {
				float slope  = y2-y1;
				slope /= x2-x1;
				// Projects the line from x1 to the plotter's right edge; e.g. a slope of 0.5 with
				// 100 px left gives y1+50.
				int w = d.Width-x1;
				int y  = y1 + (int)(slope*w);
				d.DrawLine(x1,y1,x1+w,y,color);
			}
		}
		protected bool hitLine(int x1, int y1, int x2, int y2, int x, int y) {
			if (x1 < x2 && (x < x1 || x > x2)) return false;
			else if (x2 < x1 && (x < x2 || x > x1)) return false;
			else {
				// The absolute cross product equals the distance to the line times the segment
				// length. Comparing it with the larger of |dx| and |dy| accepts points under one
				// pixel away, and somewhat less on diagonals. E.g. the segment (0,0)-(10,0) hits
				// (5,0) but not (5,1).
				int xp = (y2 - y1) * (x - x1) - (x2 - x1) * (y - y1);
				if (xp < 0) xp = -xp;
				int q = x2 - x1;
				if (q < 0) q = -q;
				int w = y2 - y1;
				if (w < 0) w = -w;
				if (xp >= (w > q ? w : q)) return false;
				return true;
			}
		}
		protected bool hitPoint(int x1, int y1, int xt, int yt) {
			// Accepts a square of ±2 pixels around the point.
			return xt >= x1-2 && xt <= x1+2 && yt >= y1-2 && yt <= y1+2;
		}
		protected bool hitRay(int x1,int y1,int x2,int y2,int xt,int yt) {
			if (x1 > x2) {
				int temp = x1;
				x1 = x2;
				x2 = temp;
				temp = y1;
				y1 = y2;
				y2 = temp;
			}
			// Extends the ray 3000 pixels to the right, or 6000 up or down when it is vertical,
			// and reuses hitLine.
			if (xt<x1-2) return false;
			else if (x2==x1) {
				if (y2 > y1)
					return hitLine(x1,y1,x2,6000,xt,yt);
				else
					return hitLine(x1,y1,x2,-6000,xt,yt);
			} else {
				float slope  = y2-y1;
				slope /= x2-x1;
				int w = 3000;
				int y  = y1 + (int)(slope*w);
				return hitLine(x1,y1,x1+w,y,xt,yt);
			}
		}
		protected XmlNode XMLNode(XmlDocument doc, string tag, string value) {
			XmlNode n = doc.CreateElement(tag);
			n.InnerText = value;
			return n;
		}
		protected string Color2Text(Color color) {
			// Keeps only the RGB bits, dropping alpha, as a decimal string; Text2Color turns it
			// back into an opaque colour.
			return ""+(color.ToArgb()&0xffffff);
		}
		protected Color Text2Color(string v) {
			int cv = int.Parse(v);
			int r = (cv>>16)&0xff;
			int g = (cv>>8)&0xff;
			int b = cv&0xff;
			return Color.FromArgb(r,g,b);
		}
		protected bool XMLTagFound(XmlNode n, string tag) {
			XmlNode f = n.SelectSingleNode(tag);
			if (f!=null) {
				xmlvalue = f.InnerText;
				return true;
			}
			return false;
		}
	}
}
