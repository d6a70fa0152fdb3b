/*
 * Builds Chart objects from TestData's synthetic daily bars and checks indicator values, weekly
 * aggregation, panel layout and drawing, saving and loading, and two toolbar actions. TestData
 * derives every bar from a list of closes and passes its arrays to ChartData.Aggregate for the
 * requested period. Expected values are traced by hand from those closes, and Near compares floats
 * to within 0.001. The class shares the WinForms collection, so its tests do not run in parallel
 * with the other chart tests.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Charts;
using Xunit;

namespace Trading.Tests.Charts
{
    using Chart = global::Charts.Chart;
    /// <summary>Daily bars given by the test, one per day from 2024-01-01 (a Monday).</summary>
    class TestData : ChartData
    {
        int[] dt; float[] o, h, l, c; int[] v;
        public TestData(float[] close)
        {
            int n = close.Length;
            dt = new int[n]; o = new float[n]; h = new float[n]; l = new float[n]; c = close; v = new int[n];
            for (int i = 0; i < n; i++)
            {
                dt[i] = ChartTime.Time(2024, 1, 1) + i * 86400;
                // Each bar opens at the previous close (the first at its own close) and reaches
                // one point beyond its body each way. Closes 10 and 11 give bar 1 an open of 10, a
                // high of 12 and a low of 9.
                o[i] = i == 0 ? close[0] : close[i - 1];
                h[i] = Math.Max(o[i], close[i]) + 1;
                l[i] = Math.Min(o[i], close[i]) - 1;
                // Volumes are 100, 200, 300 and so on, so the first seven sum to 2800.
                v[i] = 100 * (i + 1);
            }
        }
        public override void Aggregate(int period) { Aggregate(period, dt.Length, dt, o, h, l, c, v); }
    }

    // WinForms under Mono crashes when test classes build controls on parallel threads.
    [Collection("WinForms")]
    public class ChartTests
    {
        static readonly float[] Close = { 10, 11, 12, 11, 13, 14 };

        [Fact]
        public void MovingAverageAndRsiOverTheChartsBars()
        {
            Chart chart = new Chart();
            chart.SetData(new TestData(Close));
            // This is a 3-bar simple average: bar 2 is (10+11+12)/3 = 11, and bar 1 has too few
            // bars, hence NaN.
            float[] sma = chart.F.mov(chart.F.Close, 3, 0);
            float[] rsi = chart.F.rsi(chart.F.Close, 3);
            Assert.True(float.IsNaN(sma[1]));
            Assert.Equal(new float[] { 11, 34 / 3f, 12, 38 / 3f }, new[] { sma[2], sma[3], sma[4], sma[5] }, new Near());
            // RSI is 100 - 100/(1 + rs), so rs 2 gives 200/3 and rs 3 gives 75. Bar 2 has only two
            // moves behind it, hence NaN.
            Assert.True(float.IsNaN(rsi[2]));
            // Up/down moves 1,1,-1,2,1: windows of 3 give rs 2, 3, 3.
            Assert.Equal(new float[] { 200 / 3f, 75, 75 }, new[] { rsi[3], rsi[4], rsi[5] }, new Near());
        }

        [Fact]
        public void UltimateOscillatorWindowsSpanTheirFullPeriods()
        {
            Chart chart = new Chart();
            chart.SetData(new TestData(Close));
            // The expected value takes buying pressure as the close less the lower of low and
            // previous close, which here is always the low, and true range as the high less that
            // value: bar 1 gives 11 - 9 = 2 over 12 - 9 = 3. The averages 5/7, 6/10 and 10/16 are
            // weighted 4, 2 and 1 from the shortest window to the longest, divided by 7 and
            // compared to three decimals.
            float[] ult = chart.F.ult(2, 3, 5);
            // Buying pressures 2,2,1,3,2 over true ranges 3,3,3,4,3 (bars 1..5): windows of 2, 3 and 5 bars.
            Assert.Equal(100f * (4f * 5 / 7 + 2f * 6 / 10 + 10f / 16) / 7, ult[5], 3);
        }

        [Fact]
        public void AdxOfAChartShorterThanTwoPeriodsIsBlank()
        {
            Chart chart = new Chart();
            chart.SetData(new TestData(Close));
            // Six bars are fewer than the 28 that two 14-bar periods need.
            Assert.All(chart.F.adx(14), v => Assert.True(float.IsNaN(v)));
        }

        [Fact]
        public void WeeklyPeriodAggregatesTheDays()
        {
            Chart chart = new Chart();
            // The period is set before SetData. The eight closes then fall into one week of seven
            // days and one week of one day.
            chart.State.Period = 7 * 86400;
            chart.SetData(new TestData(new float[] { 10, 11, 12, 11, 13, 14, 15, 16 }));
            ChartData d = chart.Data;
            // Mon 1 Jan..Sun 7 Jan form one week, Mon 8 Jan starts the next.
            Assert.Equal(new[] { ChartTime.Time(2024, 1, 1), ChartTime.Time(2024, 1, 8) }, d.Datetime);
            // Week one opens at bar 0's 10 and closes at bar 6's 15. Its high is bar 6's 15 + 1,
            // its low is bar 0's 10 - 1, and its volume is 100 + ... + 700 = 2800. Week two is bar
            // 7 alone: open 15, close 16, high 17, low 14, volume 800.
            Assert.Equal(new float[] { 10, 15 }, d.Open);
            Assert.Equal(new float[] { 15, 16 }, d.Close);
            Assert.Equal(new float[] { 16, 17 }, d.High);
            Assert.Equal(new float[] { 9, 14 }, d.Low);
            Assert.Equal(new float[] { 2800, 800 }, d.Volume);
        }

        [Fact]
        public void ChartWithIndicatorLaysOutPanelsAndDraws()
        {
            Chart chart = new Chart();
            chart.Size = new Size(400, 300);
            chart.SetData(new TestData(Close));
            chart.AddIndicator(new SwingIndex());
            using (Bitmap bmp = new Bitmap(400, 300))
            {
                chart.DrawToBitmap(bmp, new Rectangle(0, 0, 400, 300));
                Assert.Equal(2, chart.Panels.Count);
                // Width less the value axis (60), height less the time axis (18), split 3:1.
                Assert.Equal(new Rectangle(0, 0, 340, 211), chart.Panels[0].Bounds);
                // The 282 pixels of height split 3:1 give 211 to the price panel at the top and
                // the remaining 71 to the indicator.
                Assert.Equal(new Rectangle(0, 211, 340, 71), chart.Panels[1].Bounds);
                // Closes rise on bars 1, 2, 4 and 5, so four up bars can show. Bar 0 opens at its
                // close.
                Assert.True(count(bmp, chart.Panels[0].Bounds, Color.Green) > 10, "up bars drawn in the price panel");
                // Below the legend line (16 pixels), which has the indicator's colour too.
                Rectangle ind = chart.Panels[1].Bounds;
                Assert.True(count(bmp, new Rectangle(ind.X, ind.Y + 16, ind.Width, ind.Height - 16), Color.Red) > 10, "swing index line drawn");
            }
        }

        /// <summary>
        /// Counts the pixels of r whose red, green and blue each lie within 40 of c, so shades near
        /// the colour count too.
        /// </summary>
        static int count(Bitmap b, Rectangle r, Color c)
        {
            int n = 0;
            for (int x = r.Left; x < r.Right; x++)
                for (int y = r.Top; y < r.Bottom; y++)
                {
                    Color p = b.GetPixel(x, y);
                    if (Math.Abs(p.R - c.R) < 40 && Math.Abs(p.G - c.G) < 40 && Math.Abs(p.B - c.B) < 40) n++;
                }
            return n;
        }

        [Fact]
        public void SavedChartLoadsItsIndicatorsAndParameters()
        {
            Chart chart = new Chart();
            chart.SetData(new TestData(Close));
            chart.AddOverlay(new PriceChannel());
            chart.AddIndicator(new UltimateOscillator());
            XmlDocument doc = chart.Save(true);
            // The price channel's saved period is changed in the XML before loading, so PCHN(5)
            // shows that Load applies saved parameters, while the oscillator keeps 7, 14 and 28.
            doc.SelectSingleNode("//plot[@type='Charts.PriceChannel']/parameters/period").InnerText = "5";
            Chart loaded = new Chart();
            loaded.SetData(new TestData(Close));
            loaded.Load(doc);
            Assert.Equal(2, loaded.Panels.Count);
            Assert.Equal("PCHN(5)", loaded.Panels[0].Plots[1].Legends()[0].Spans[0].Caption);
            Assert.Equal("ULTO(7,14,28)", loaded.Panels[1].Plots[0].Legends()[0].Spans[0].Caption);
        }

        [Fact]
        public void RaffRegressionSnapsItsAnchorsToTheFittedLine()
        {
            Chart chart = new Chart();
            chart.Size = new Size(400, 300);
            chart.SetData(new TestData(new float[] { 10, 11, 12, 13, 14, 15 }));
            int t0 = ChartTime.Time(2024, 1, 1), t5 = t0 + 5 * 86400;
            XmlDocument doc = new XmlDocument();
            // The later anchor is given first, and both values (60 and 50) lie well off the
            // closes.
            doc.LoadXml("<chart period='86400' log='false'><panel><note type='Charts.RaffRegression'>" +
                "<point><time>" + t5 + "</time><value>60</value></point><point><time>" + t0 + "</time><value>50</value></point>" +
                "<extend>true</extend></note></panel></chart>");
            chart.Load(doc);
            using (Bitmap bmp = new Bitmap(400, 300)) chart.DrawToBitmap(bmp, new Rectangle(0, 0, 400, 300));
            // Closes 10..15 fit value = 9 + x for x = 1..6: the later anchor gets 15, the earlier 10.
            XmlNode note = chart.Save(true).SelectSingleNode("//note");
            // The saved points keep the order in which they were given: t5 first, then t0.
            Assert.Equal("15", note.SelectNodes("point/value")[0].InnerText);
            Assert.Equal("10", note.SelectNodes("point/value")[1].InnerText);
            Assert.Equal("true", note.SelectSingleNode("extend").InnerText);
        }

        [Fact]
        public void LogMenuItemSwitchesTheScaleAndTheButtonFollows()
        {
            ChartView cv = new ChartView();
            // Item 1 of this menu is Log and item 0 is Linear, as the asserts below check.
            ToolStripMenuItem log = (ToolStripMenuItem)cv.LogScaleMenuItem.DropDownItems[1];
            Assert.Equal("Linear", cv.LogScaleButton.Text);
            log.PerformClick();
            Assert.True(cv.Chart.LogScale);
            Assert.Equal("Log", cv.LogScaleButton.Text);
            Assert.NotNull(cv.LogScaleButton.Image);
            Assert.True(log.Checked);
            Assert.False(((ToolStripMenuItem)cv.LogScaleMenuItem.DropDownItems[0]).Checked);
        }

        [Fact]
        public void ToolbarOverlaysItemAddsAnOverlay()
        {
            Trading.ChartViewEx view = new Trading.ChartViewEx();
            // ChartViewEx's first control is the chart view and its second is the toolbar.
            ChartView cv = (ChartView)view.Controls[0];
            ToolStrip ts = (ToolStrip)view.Controls[1];
            ToolStripDropDownItem overlays = null;
            foreach (ToolStripItem item in ts.Items)
                if (item.Text == "Overlays") overlays = (ToolStripDropDownItem)item;
            // An item has one owner strip: the toolbar's is not the context menu's.
            Assert.Same(ts, overlays.Owner);
            // The first entry of the toolbar's Overlays menu is expected to add a PriceChannel to
            // the price panel.
            overlays.DropDownItems[0].PerformClick();
            Assert.Contains(cv.Chart.Panels[0].Plots, p => p is PriceChannel);
        }

        class Near : System.Collections.Generic.IEqualityComparer<float>
        {
            /// <summary>
            /// The tolerance is 0.001. GetHashCode returns 0, so any two floats that compare equal
            /// also hash equal.
            /// </summary>
            public bool Equals(float a, float b) { return Math.Abs(a - b) < 1e-3; }
            public int GetHashCode(float f) { return 0; }
        }
    }
}
