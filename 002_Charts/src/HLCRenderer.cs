/*
 * Draws each visible bar as a high–low stroke with a close tick to its right, using the up or down
 * pen. It adds data tips when the mouse y falls on a bar's range.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Charts {
	public class HLCRenderer : PricePlotRenderer {
		public override void Draw(Plotter d) {
			float[] close = price.PlotClose;
			if (close.Length<1) return;
			float[] open = price.PlotOpen;
			float[] high = price.PlotHigh;
			float[] low = price.PlotLow;
			int[] p = price.Points;
			int[]  xp = d.XPixels;
			int t;
			int start = d.Start;
			int end = d.End;
			int bw = d.BarWidth;
			float thick = bw>4?1.5f:1.1f;
			Pen pu = colors.PenUp;
			Pen pd = colors.PenDown;
			pu.Width = thick;
			pd.Width = thick;
			float prev = 0;
			// Seeds prev from the nearest plotted bar left of the view, so a flat first visible
			// bar is compared against it; prev stays 0 if there is no such bar.
			for (int k=start-1; k>=0; k--) {
				t = p[k];
				if (t<0) continue;
				prev = close[t];
				break;
			}
			for (int k=start; k<end; k++) {
				t = p[k];
				if (t<0) continue;
				int x = xp[k-start];
				int yh = d.getY(high[t]);
				int yl = d.getY(low[t]);
				int y = d.getY(close[t]);
				if (close[t]>open[t]) {
					d.DrawLine(pu, x, yh, x, yl);
					d.DrawLine(pu, x, y, x+bw, y);
				} else if (close[t]<open[t]) {
					d.DrawLine(pd, x, yh, x, yl);
					d.DrawLine(pd, x, y, x+bw, y);
				} else {
					// On a flat bar, colour by the move from the prior close; e.g. prev 10 and
					// close 11 use the up pen.
					Pen pen = close[t]>prev?pu:pd;
					d.DrawLine(pen, x, yh, x , yl);
					d.DrawLine(pen, x, y, x+bw, y);
				}
				prev = close[t];
			}
			pu.Dispose();
			pd.Dispose();
		}

		public override void ShowTips(Plotter d,int p,int y) {
			int[] pt = price.Points;
			if (pt.Length<=p) return;
			int t = pt[p];
			if (t<0) return;
			int yh = d.getY(price.PlotHigh[t]);
			int yl = d.getY(price.PlotLow[t]);
			if (y>=yh-1 && y<=yl+1) AddDataTipValues(t);
		}
	}
}
