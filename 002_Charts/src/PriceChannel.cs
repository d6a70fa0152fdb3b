/*
 * Price channel indicator. Compute asks the chart's F for high and low series over one integer
 * period (default 8) and hands both to a single band renderer. The renderer reads them through the
 * values array given to it in the constructor.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Charts {
	public class PriceChannel : Indicator {
		EditableInteger period;
		BandStyleRenderer r;
		ChartLegend[] legends = {new ChartLegend()};
		ChartLegendSpan[] legendSpan = new ChartLegendSpan[] {new ChartLegendSpan()};
		/// <summary>
		/// Slot 0 is the high series and slot 1 the low; Compute refills these slots in the array
		/// already passed to SetValues.
		/// </summary>
		float[][] values = new float[2][];
		string name = "";
		string lname = "";
		
		public PriceChannel() {
			period = new EditableInteger("Period",8);
			r = new BandStyleRenderer(Color.Red);
			title = "Price Channel";
			r.SetValues(values);
		}

		public override void SetChart(Chart chart) {
			this.chart = chart;
			r.SetChart(chart);
		}

		public override void Compute() {
			int p = period.IntegerValue;
			F f = chart.F;
			values[0] = f.pricechannelhigh(p);
			values[1] = f.pricechannellow(p);
			// E.g. period 8 gives "Price Channel(8)" and the legend "PCHN(8)".
			name = Format.printf("%s(%d)",title,p);
			lname = Format.printf("PCHN(%d)",p);
			r.SetNames(new string[] {name,name});
		}

		protected override IndicatorRenderer[] GetRenderers() {
			return new IndicatorRenderer[] {r};
		}

		public override int LegendsCount() {
			return legends.Length;
		}

		public override ChartLegend[] Legends() {
			legendSpan[0].Caption = lname;
			legendSpan[0].Color = r.Color;
			legends[0].SetLegendsSpan(legendSpan);
			legends[0].Tooltip = title;
			return legends;
		}

		protected override EditItem[] GetParameters(int pnumber) {
			return new EditItem[] {period.EditItem};
		}

		protected override XMLItem[] GetXMLItems() {
			return new XMLItem[] {period.XMLItem("period")};
		}
	}
}
