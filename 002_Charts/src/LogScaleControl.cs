/*
 * Builds a toolbar button or a menu item whose drop-down offers Linear and Log choices for the
 * chart's scale. Each choice sets Chart.LogScale on click and re-checks itself whenever the chart
 * raises ScaleChanged. Configure shows the current scale's caption and image on a given item.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Charts {
	public class LogScaleControl {
		static string[] captions = new string[] {"Linear","Log"};
		static Image[] images = new Image[]{Images.Get("linear.png"),Images.Get("log.png")};
		Chart chart;
		public LogScaleControl(Chart cv) {
			chart = cv;
		}
		ToolStripDropDownMenu mkMenu() {
			ToolStripDropDownMenu ddm = new ToolStripDropDownMenu();
			ddm.Items.Add(new LogMenuItem(chart,captions[0],images[0],true));
			ddm.Items.Add(new LogMenuItem(chart,captions[1],images[1],false));
			return ddm;
		}
		public ToolStripDropDownButton mkButton() {
			LogScaleButton b = new LogScaleButton(chart,this);
			b.DropDown = mkMenu();
			b.ToolTipText = "Change Log/Linear Scale";
			return b;
		}

		public ToolStripMenuItem mkMenuItem() {
			LogScaleMenuItem mi = new LogScaleMenuItem(chart,this);
			mi.DropDown = mkMenu();
			mi.ToolTipText = "Change Log/Linear Scale";
			return mi;
		}

		public void Configure(ToolStripItem item) {
			// Index 0 is Linear and 1 is Log, matching the order of the captions and images
			// arrays.
			int k = chart.LogScale?1:0;
			item.Text = captions[k];
			item.Image = images[k];
		}

			class LogMenuItem : ToolStripMenuItem {
			Chart chart;
			/// <summary>
			/// neg marks the Linear entry: it is checked while LogScale is false, and clicking it
			/// sets LogScale to false.
			/// </summary>
			bool neg;
			public LogMenuItem(Chart chart, string name, Image img, bool neg) {
				this.chart = chart;
				Text = name;
				Image = img;
				this.neg = neg;
				bool b = chart.LogScale;
				Checked = neg? !b: b;
				Click += new EventHandler(LogMenuItem_Click);
				chart.ScaleChanged+= new EventHandler(chart_ScaleChanged);

			}
			void LogMenuItem_Click(object sender,EventArgs e) {
				bool b = chart.LogScale;
				bool v = neg?false:true;
				// Assigns only when the value differs, so clicking the choice that is already
				// active does nothing.
				if (b!=v) chart.LogScale = v;
			}
			void chart_ScaleChanged(object sender,EventArgs e) {
				bool b = chart.LogScale;
				Checked = neg? !b: b;
			}
		}
	}
}
