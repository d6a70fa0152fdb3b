/*
 * Swing index indicator. Compute asks the chart's F for a swing series using the decimal limit
 * move (default 3) and shows it with one line renderer. The limit is the only editable parameter
 * and is saved under the limit tag.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Charts {
	public class SwingIndex : Indicator {
		EditableDecimal lmove;
		LineStyleRenderer r;
		ChartLegend[] legends = {new ChartLegend()};
		ChartLegendSpan[] legendSpan = new ChartLegendSpan[] {new ChartLegendSpan()};
		/// <summary>
		/// Holds one series; Compute refills slot 0 of the array handed to the renderer in the
		/// constructor.
		/// </summary>
		float[][] values = new float[1][];
		string name = "";
		string lname = "";
		
		public SwingIndex() {
			lmove = new EditableDecimal("Limit Move",(decimal)3);
			r = new LineStyleRenderer(Color.Red);
			title = "Swing Index";
			r.SetValues(values);
		}

		public override void SetChart(Chart chart) {
			this.chart = chart;
			r.SetChart(chart);
		}

		public override void Compute() {
			// Converted to float both for F.swing and for the %f names.
			float l = (float)lmove.DecimalValue;
			values[0] = chart.F.swing(l);
			name = Format.printf("%s(%f)",title,l);
			lname = Format.printf("SWING(%f)",l);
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
			return new EditItem[] {lmove.EditItem};
		}

		protected override XMLItem[] GetXMLItems() {
			return new XMLItem[] {lmove.XMLItem("limit")};
		}
	}
}
