/*
 * Plot is the base for anything drawn in a chart panel; it holds a cached value range and
 * horizontal guides that are drawn beneath it. Indicator implements most Plot members by
 * delegating to the renderers its subclass returns from GetRenderers. It also adds parameter
 * editing and XML save and load through EditItem and XMLItem lists.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace Charts {
	public abstract class Plot {
		protected Chart chart;
		ChartPanel panel;
		/// <summary>
		/// NaN until ComputeMinMax has found a range.
		/// </summary>
		protected float min = float.NaN;
		protected float max = float.NaN;
		protected bool closable = true;
		protected bool compare = false;
		protected HorizontalGuide[] hguides = new HorizontalGuide[]{};
		public abstract void SetChart(Chart chart);
		public abstract void Compute();
		public Chart Chart {
			get {
				return chart;
			}
		}
		public ChartPanel Panel {
			get {
				return panel;
			}
			set {
				panel = value;
			}
		}
		public bool Closable {
			get {
				return closable;
			}
		}
		public float Minimum {
			get {
				return min;
			}
		}
		public float Maximum {
			get {
				return max;
			}
		}
		public bool Compare {
			get {
				return compare;
			}
		}
		public abstract void ComputeMinMax(int start,int end,bool comparing);
		public abstract void Draw(Plotter d);
		public virtual void Dispose() {
		}
		/// <summary>
		/// Guides are drawn first so the plot paints over them.
		/// </summary>
		public void DrawPlotsAndGuides(Plotter d, bool comparing, float basep) {
			int n = hguides.Length;
			for(int k=0; k<n; k++)
				hguides[k].Draw(d,comparing,basep);
			Draw(d);
		}
		public abstract int LegendsCount();
		public abstract ChartLegend[] Legends();
		public abstract int Edit(Editor editor,int pnumber);
		public abstract void ShowTips(Plotter d, int p, int y);
		public abstract void DrawDot(Plotter d,Graphics g, int p);
		public abstract float getClose(int p);
		public abstract float getHigh(int p);
		public abstract float getLow(int p);
		public abstract void SaveAll(XmlDocument doc, XmlNode node);
		public abstract void LoadAll(XmlNode node);

	}

	public abstract class Indicator : Plot {
		/// <summary>
		/// Asked of the subclass on each use: its renderers are made in its constructor, after this
		/// base constructor has run.
		/// </summary>
		IndicatorRenderer[] r { get { return GetRenderers(); } }
		protected string title = "Indicator";

		protected abstract IndicatorRenderer[] GetRenderers();
		protected abstract EditItem[] GetParameters(int pnumber);
		protected abstract XMLItem[] GetXMLItems();

		public override void ComputeMinMax(int start,int end,bool comparing) {
			min = max = float.NaN;
			IndicatorRenderer[] rs = GetRenderers();
			for (int k=0; k<rs.Length; k++) {
				rs[k].ComputeMinMax(start,end,comparing);
				float lmin = rs[k].Minimum;
				float lmax = rs[k].Maximum;
				// A NaN from a renderer never replaces a known bound, but a NaN bound takes the
				// next renderer's value; e.g. minimums NaN, 3, 1 give 1.
				if (float.IsNaN(min))
					min = lmin;
				else if (!float.IsNaN(lmin) && lmin<min)
					min = lmin;
				if (float.IsNaN(max))
					max = lmax;
				else if (!float.IsNaN(lmax) && lmax>max)
					max = lmax;
			}
		}

		public override void Draw(Plotter d) {
			IndicatorRenderer[] rs = GetRenderers();
			for (int k=0; k<rs.Length; k++)
				rs[k].Draw(d,getPoints());
		}

		/// <summary>
		/// Subclasses can override this to draw against a point map other than the chart data's.
		/// </summary>
		protected virtual int [] getPoints() {
			return chart.Data.Points;
		}

		public override void ShowTips(Plotter d,int p,int y) {
			int [] ps = getPoints();
			for (int k=0; k<r.Length; k++) r[k].ShowTips(ps,d,p,y);
		}
		public override void DrawDot(Plotter d,Graphics g, int p) {
			int [] ps = getPoints();
			for (int k=0; k<r.Length; k++) r[k].DrawDot(ps,d,g,p);
		}
		public override int Edit(Editor editor,int pnumber) {
			EditItem[] parameters = GetParameters(pnumber);
			// bset is 1 when a Parameters group takes slot 0, which shifts the renderer groups by
			// one.
			int bset = parameters.Length==0?0:1;
			int sz = r.Length;
			EditItem[] items = new EditItem[sz+bset];
			if (bset>0) items[0] = new EditGroupItems("Parameters",parameters);
			for (int k=0; k<sz; k++) 
				items[bset+k] = r[k].EditItems();
			// Returns -1 if the editor is cancelled, 1 if parameters changed (Compute has then
			// rerun), 0 if only renderer settings changed, and 2 if nothing changed. ApplyChanges
			// runs on every group even after an earlier one reported a change.
			if (editor.Edit(title,items)) {
				int rc = -1;
				if (bset>0 && items[0].ApplyChanges()) {
					Compute();
					if (rc<0) rc = 1;
				}
				for (int k=0; k<sz; k++) {
					if (items[bset+k].ApplyChanges()) {
						if (rc<0) rc = 0;
					}
				}
				return rc<0?2:rc;
			}
			else
				return -1;
		}

		/// <summary>
		/// Values for a position come from the first renderer only.
		/// </summary>
		public override float getClose(int p) {
			return r[0].getClose(p);
		}
		public override float getHigh(int p) {
			return r[0].getHigh(p);
		}
		public override float getLow(int p) {
			return r[0].getLow(p);
		}
		/// <summary>
		/// Writes one parameters element, if there are any parameters, and then one render element
		/// per renderer in renderer order; LoadAll matches render elements by that order.
		/// </summary>
		public override void SaveAll(XmlDocument doc, XmlNode node) {
			XMLItem[] items = GetXMLItems();
			if (items.Length > 0) {
				XmlNode group = doc.CreateElement("parameters");
				for (int k=0; k < items.Length; k++) 
					items[k].Add(doc,group);
				node.AppendChild(group);
			}
			int sz = r.Length;
			for (int q=0; q<sz; q++) {
				XMLItem[] ritems = r[q].XMLItems();
				XmlNode rnode = doc.CreateElement("render");
				for (int k=0; k < ritems.Length; k++) 
					ritems[k].Add(doc,rnode);
				node.AppendChild(rnode);
			}
		}
		public override void LoadAll(XmlNode node) {
			XMLItem[] items = GetXMLItems();
			if (items.Length > 0) {
				// Missing elements leave the current values in place, so partial XML still loads.
				XmlNode pnode = node.SelectSingleNode("parameters");
				if (pnode!=null) {
					for (int k=0; k < items.Length; k++) {
						XmlNode n = pnode.SelectSingleNode(items[k].Tag);
						if (n!=null) items[k].SetText(n.InnerText);
					}
				}
			}
			int sz = r.Length;
			XmlNodeList rl = node.SelectNodes("render");
			// Render elements or renderers beyond the shorter of the two lists are ignored.
			for (int q=0; q<sz && q<rl.Count; q++) {
				XMLItem[] ritems = r[q].XMLItems();
				XmlNode rnode = rl[q];
				if (rnode!=null) {
					for (int k=0; k<ritems.Length; k++) {
						XmlNode n = rnode.SelectSingleNode(ritems[k].Tag);
						if (n!=null) ritems[k].SetText(n.InnerText);
					}
				}
			}
		}
	}
}
