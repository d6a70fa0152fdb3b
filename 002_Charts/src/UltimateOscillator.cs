/*
 * Ultimate oscillator indicator. Compute asks the chart's F for a series built from three cycle
 * lengths (default 7, 14 and 28) and draws it with one line renderer above a blue horizontal guide
 * at 50. The three cycles are edited together and saved under period1 to period3.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Charts {
	public class UltimateOscillator : Indicator {
		EditableInteger period1;
		EditableInteger period2;
		EditableInteger period3;
		LineStyleRenderer r;
		/// <summary>
		/// Assigned to the base hguides in the constructor, so DrawPlotsAndGuides draws the 50
		/// level before the line.
		/// </summary>
		HorizontalGuide[] hg = {new HorizontalGuide(50,Color.Blue)};
		ChartLegend[] legends = {new ChartLegend()};
		ChartLegendSpan[] legendSpan = new ChartLegendSpan[] {new ChartLegendSpan()};
		/// <summary>
		/// Compute refills slot 0 of this array, which was passed to the renderer's SetValues.
		/// </summary>
		float[][] values = new float[1][];
		string name = "";
		string lname = "";
		
		public UltimateOscillator() {
			period1 = new EditableInteger("First Cycle",7);
			period2 = new EditableInteger("Second Cycle",14);
			period3 = new EditableInteger("Third Cycle",28);
			r = new LineStyleRenderer(Color.Red);
			title = "Ultimate Oscillator";
			r.SetValues(values);
			hguides = hg;
		}

		public override void SetChart(Chart chart) {
			this.chart = chart;
			r.SetChart(chart);
		}

		public override void Compute() {
			int p = period1.IntegerValue;
			int q = period2.IntegerValue;
			int z = period3.IntegerValue;
			values[0] = chart.F.ult(p,q,z);
			// E.g. the defaults give "Ultimate Oscillator(7,14,28)" and the legend
			// "ULTO(7,14,28)".
			name = Format.printf("%s(%d,%d,%d)",title,p,q,z);
			lname = Format.printf("ULTO(%d,%d,%d)",p,q,z);
			r.SetNames(new string[] {name});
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
			return new EditItem[] {period1.EditItem,
			                       period2.EditItem,
			                       period3.EditItem};
		}

		protected override XMLItem[] GetXMLItems() {
			return new XMLItem[] {period1.XMLItem("period1"),
			                      period2.XMLItem("period2"),
			                      period3.XMLItem("period3")};
		}
	}
}
