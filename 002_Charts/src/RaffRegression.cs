/*
 * Two-point annotation that fits a linear regression over the plot's data between its two anchor
 * bars. It draws that line plus two parallel lines offset by the Raff width above and below,
 * optionally extended as rays to the right edge. Drawing rewrites the anchor values onto the
 * fitted line and caches the band pixels that LineTest later uses for hit tests.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml;
using System.Windows.Forms;

namespace Charts {
	public class RaffRegression : Note2 {
		EditableBoolean extend = new EditableBoolean("Extend",false);
		EditableColor color = new EditableColor("Color",Color.Black);
		string name = "Raff Regression";
		LR r = new LR();

		/// <summary>
		/// Index of the leftmost anchor (0 or 1), set during Draw; j^1 is the other anchor.
		/// </summary>
		int j;
		int [] yt = new int[2];
		int [] yb = new int[2];
		public RaffRegression(Chart chart,ChartPlots plots):base(chart,plots) {
			color.ColorValue = chart.LineColor;
		}
		public override void Draw(Plotter d) {
			ComputeXY();
			j = 0;
			if (pos[0] > pos[1])
				j=1;
			int p = pos[j];
			int q = pos[j^1];
			int x = px[j];
			int x2 = px[j^1];
			r.Regress(plots,p,q);
			// Fitted values at the two ends; e.g. displacement 10, slope 0.5 and 20 periods give
			// 10.5 and 20.
			float v = r.Displacement+r.Slope;
			float v2 = r.Displacement+r.Slope*r.Periods;
			if (float.IsNaN(v) || float.IsNaN(v2)) return;
			int y = getY(v);
			int y2 = getY(v2);
			// Overwrites the anchor values and pixels so the endpoints sit on the fitted line.
			values[j] = v;
			values[j^1] = v2;
			py[j] = y;
			py[j^1] = y2;
			float rf = r.Raff(plots,p,q);
			float vt  = v + rf;
			float vb  = v - rf;
			float v2t = v2 + rf;
			float v2b = v2 - rf;
			int yt = getY(vt);
			int y2t = getY(v2t);
			this.yt[j] = yt;
			this.yt[j^1] = y2t;
			int yb = getY(vb);
			int y2b = getY(v2b);
			this.yb[j] = yb;
			this.yb[j^1] = y2b;
			if (selected) d.HighLight(px[0],py[0],px[1],py[1],color.ColorValue);
			if (extend.BooleanValue) {
				DrawRay(d,x,yt,x2,y2t,color.ColorValue);
				DrawRay(d,x,y,x2,y2,color.ColorValue);
				DrawRay(d,x,yb,x2,y2b,color.ColorValue);
			} else {
				d.DrawLine(x,yt,x2,y2t,color.ColorValue);
				d.DrawLine(x,y,x2,y2,color.ColorValue);
				d.DrawLine(x,yb,x2,y2b,color.ColorValue);
			}
			// An hp equal to px.Length means the whole line was grabbed, so no single point is
			// highlighted.
			if (selected && hp!=px.Length)
				d.HighLightPoint(px[hp],py[hp],chart.BackgroundColor,chart.LineColor);
		}
		public override void ShowTips(Plotter d,int p,int y) {
			int x = getX(p);
			if (!HitTest(x,y)) return;
			// Uses the fit from the last Draw, evaluated at the mouse bar counted from the
			// leftmost anchor.
			float v = r.Displacement+r.Slope*(p-pos[j]+1);
			AddDataTipValues(name,p,v);
			DataTip.Add("Slope: "+Format.Value(r.Slope));
			DataTip.Add("Periods: "+r.Periods);
		}

		protected override bool LineTest(int x,int y) {
			if (extend.BooleanValue) {
				return hitRay(px[0],py[0],px[1],py[1],x,y) ||
				       hitRay(px[0],yt[0],px[1],yt[1],x,y) ||
				       hitRay(px[0],yb[0],px[1],yb[1],x,y);
			} else {
				return hitLine(px[0],py[0],px[1],py[1],x,y) ||
					   hitLine(px[0],yt[0],px[1],yt[1],x,y) ||
				       hitLine(px[0],yb[0],px[1],yb[1],x,y);
			}
		}
		
		public override void Edit(Editor editor) {
			EditItem[] items = {extend.EditItem,color.EditItem};
			if (editor.Edit(name,items)) {
				if (EditItem.ApplyChanges(items)) Refresh();
			}
		}
		protected override void SaveXML(XmlDocument doc, XmlNode node) {
			node.AppendChild(XMLNode(doc,"extend",extend.BooleanValue?"true":"false"));
			node.AppendChild(XMLNode(doc,"color",Color2Text(color.ColorValue)));
		}
		protected override void LoadXML(XmlNode node) {
			if (XMLTagFound(node,"extend")) extend.BooleanValue = xmlvalue.Equals("true");
			if (XMLTagFound(node,"color")) color.ColorValue = Text2Color(xmlvalue);
		}
	}
}
