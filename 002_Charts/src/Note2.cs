/*
 * Adds to Note a set of anchor points stored as times and values, with cached pixels and bar
 * positions, plus generic hit testing and dragging. A hit on a point lets Drag move that point
 * alone. A hit on the line, found by the subclass's LineTest, moves all points together from the
 * pixels saved at hit time. Points are saved as point elements before the subclass's own XML.
 */
using System.Xml;
using System.Windows.Forms;

namespace Charts {
	public abstract class Note2 : Note {
		protected int [] times;
		protected float[] values;
		protected int[] px;
		protected int[] py;
		protected int[] pos;
		/// <summary>
		/// Pixel positions saved at hit time; whole-note drags offset these rather than the live
		/// arrays.
		/// </summary>
		int[] mpx;
		int[] mpy;
		int ptx;
		int pty;
		protected int hp;
		protected abstract bool LineTest(int x,int y);
		protected abstract void SaveXML(XmlDocument doc, XmlNode node);
		protected abstract void LoadXML(XmlNode node);
		public Note2(Chart chart, ChartPlots plots):base(chart,plots) {
		}
		public void SetValues(int [] times, float[] values) {
			this.times = times;
			this.values = values;
			px = new int[times.Length];
			py = new int[values.Length];
			pos = new int[times.Length];
			mpx = new int[times.Length];
			mpy = new int[values.Length];
		}
		/// <summary>
		/// Refreshes px, py and pos from times and values; it runs before drawing uses them.
		/// </summary>
		protected void ComputeXY() {
			for (int k=0;k<px.Length; k++) {
				py[k] = getY(values[k]);
				pos[k] = XPosition(times[k]);
				px[k] = getX(pos[k]);
			}
		}
		public override bool Hit(int xt,int yt) {
			hp = -1;
			for (int k=0; k < px.Length; k++) {
				if (hitPoint(px[k],py[k],xt,yt)) {
					hp = k;
					break;
				}
			}
			if (hp<0) {
				if (!LineTest(xt,yt)) return false;
				// An hp equal to the point count means the line itself was hit, not a single
				// point.
				hp = px.Length;
			}
			ptx = xt;
			pty = yt;
			for (int k=0; k<px.Length; k++) {
				mpx[k] = px[k];
				mpy[k] = py[k];
			}
			return true;
		}
		protected  bool	HitTest(int xt,int yt) {
			for (int k=0; k < px.Length; k++) {
				if (hitPoint(px[k],py[k],xt,yt))
					return true;
			}
			return LineTest(xt,yt);
		}
		public override void Drag(int xt,int yt) {
			int dx = xt - ptx;
			int dy = yt - pty;
			if (hp >= 0 && hp < px.Length) {
				int p = XPositionHit(xt);
				// Ignores drops outside the bars or on a position with no time.
				if (p >= 0 && chart.TimeScale[p] != 0) {
					pos[hp] = p;
					times[hp] = XValue(p);
					values[hp] = YValue(yt);
				}
			} else {
				// All points must land on valid bars before any of them moves, so the note either
				// keeps its shape or stays put.
				bool ok = true;
				for (int k=0; k < px.Length; k++) {
					int tx = mpx[k]+dx;
					int p = XPositionHit(tx);
					if (tx<0 || p<0 || chart.TimeScale[p]==0) {
						ok = false;
						break;
					}
				}
				if (ok) {
					for (int k=0; k < px.Length; k++) {
						int p = XPositionHit(mpx[k]+dx);
						times[k] = XValue(p);
						values[k] = YValue(mpy[k]+dy);
					}
				}
			}
		}
		public override bool IsAdjust() {
			return hp >= 0 && hp < px.Length;
		}
		public override void SaveAll(XmlDocument doc, XmlNode node) {
			for (int k=0; k<times.Length; k++) {
				XmlNode cn = doc.CreateElement("point");
				cn.AppendChild(XMLNode(doc,"time",""+times[k]));
				cn.AppendChild(XMLNode(doc,"value",""+values[k]));
				node.AppendChild(cn);
			}
			SaveXML(doc,node);
		}
		public override void LoadAll(XmlNode node) {
			XmlNodeList nl = node.SelectNodes("point");
			int count = nl.Count;
			int[] t = new int[count];
			float[] v = new float[count];
			for (int k=0; k<count; k++) {
				if (XMLTagFound(nl[k],"time")) t[k] = int.Parse(xmlvalue);
				if (XMLTagFound(nl[k],"value")) v[k] = float.Parse(xmlvalue);
			}
			SetValues(t,v);
			LoadXML(node);
		}
	}
}
