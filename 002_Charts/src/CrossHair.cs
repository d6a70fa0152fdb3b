/*
 * Keeps a crosshair visibility flag that raises Changed only when its value really changes, and
 * passes each mouse position on: x with the flag to the chart, y to the plots.
 */
using System;
using System.Windows.Forms;

namespace Charts {
	public class CrossHair {
		Chart chart;
		bool show = false;
		public event EventHandler Changed;
		public CrossHair(Chart chart) {
			this.chart = chart;
		}
		public bool Show {
			get {
				return show;
			}
			set {
				if (show!=value) {
					show = value;
					if (Changed!=null) Changed(this,EventArgs.Empty);
				}
			}
		}
		public void MouseMove(ChartPlots plots, int x, int y) {
			chart.DrawYLine(x,show);
			plots.DrawXLine(y);
		}
	}
}
