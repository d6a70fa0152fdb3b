// Stand-in for ComponentOne C1Chart 2D: chart area, groups, series with copied-in data, drawn as bar, point-line or XY plot.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace C1.Win.C1Chart
{
    public enum Chart2DTypeEnum { XYPlot, Bar, PointLine }

    public class Axis
    {
        public Color ForeColor { get; set; } = Color.Black;

        public string Text { get; set; } = "";

        public int AnnotationRotation { get; set; }
    }

    public class Area
    {
        public Axis AxisX { get; } = new Axis();

        public Axis AxisY { get; } = new Axis();

        /// <summary>
        /// Inverted is kept but never read, so axes are never swapped here, unlike C1Chart, where
        /// it swaps the X and Y axes.
        /// </summary>
        public bool Inverted { get; set; }
    }

    public class LineStyle
    {
        public Color Color { get; set; } = Color.Navy;
    }

    public class ChartDataArray
    {
        private readonly Action changed;
        internal object[] Values = new object[0];

        internal ChartDataArray(Action changed) { this.changed = changed; }

        public void CopyDataIn(object data)
        {
            Values = ((Array)data).Cast<object>().ToArray();
            changed();
        }
    }

    public class ChartDataSeries
    {
        internal ChartDataSeries(Action changed)
        {
            X = new ChartDataArray(changed);
            Y = new ChartDataArray(changed);
        }

        public LineStyle LineStyle { get; } = new LineStyle();

        public ChartDataArray X { get; private set; }

        public ChartDataArray Y { get; private set; }
    }

    public class ChartDataSeriesCollection : List<ChartDataSeries>
    {
        private readonly Action changed;

        internal ChartDataSeriesCollection(Action changed) { this.changed = changed; }

        public new void Clear()
        {
            base.Clear();
            changed();
        }

        public ChartDataSeries AddNewSeries()
        {
            ChartDataSeries series = new ChartDataSeries(changed);
            Add(series);
            return series;
        }
    }

    public class ChartData
    {
        internal ChartData(Action changed) { SeriesList = new ChartDataSeriesCollection(changed); }

        public ChartDataSeriesCollection SeriesList { get; private set; }
    }

    public class ChartGroup
    {
        private readonly Action changed;
        private Chart2DTypeEnum chartType;

        internal ChartGroup(Action changed)
        {
            this.changed = changed;
            ChartData = new ChartData(changed);
        }

        public Chart2DTypeEnum ChartType
        {
            get { return chartType; }
            set { chartType = value; changed(); }
        }

        public ChartData ChartData { get; private set; }
    }

    public class C1Chart : Control, ISupportInitialize
    {
        public C1Chart()
        {
            DoubleBuffered = true;
            BackColor = Color.White;
            ChartGroups = new List<ChartGroup> { new ChartGroup(Invalidate), new ChartGroup(Invalidate) };
        }

        /// <summary>
        /// PropBag is only stored; C1Chart loads saved chart settings from it, while this stub
        /// ignores its contents.
        /// </summary>
        public string PropBag { get; set; }

        public Area ChartArea { get; } = new Area();

        public List<ChartGroup> ChartGroups { get; private set; }

        public void BeginInit() { }

        public void EndInit() { }

        private static double Number(object value, double fallback)
        {
            double d;
            return value != null && double.TryParse(Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out d) ? d : fallback;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Only the first chart group is drawn here, while C1Chart also draws the second
            // group's series.
            ChartGroup group = ChartGroups[0];
            List<ChartDataSeries> series = group.ChartData.SeriesList.Where(s => s.Y.Values.Length > 0).ToList();
            Rectangle plot = new Rectangle(50, 10, Width - 60, Height - 70);
            if (series.Count == 0 || plot.Width <= 0 || plot.Height <= 0)
                return;
            // X is the point's index unless an XY plot has numeric X values.
            bool numericX = group.ChartType == Chart2DTypeEnum.XYPlot && series.All(s => s.X.Values.All(v => !double.IsNaN(Number(v, double.NaN))));
            Func<ChartDataSeries, int, double> xOf = (s, i) => numericX && i < s.X.Values.Length ? Number(s.X.Values[i], i) : i;
            List<double> xs = series.SelectMany(s => s.Y.Values.Select((v, i) => xOf(s, i))).ToList();
            List<double> ys = series.SelectMany(s => s.Y.Values.Select(v => Number(v, 0))).ToList();
            bool bar = group.ChartType == Chart2DTypeEnum.Bar;
            double xMin = xs.Min() - (bar ? 0.5 : 0), xMax = xs.Max() + (bar ? 0.5 : 0);
            double yMin = Math.Min(ys.Min(), bar ? 0 : ys.Min()), yMax = Math.Max(ys.Max(), bar ? 0 : ys.Max());
            if (xMax == xMin) { xMin -= 1; xMax += 1; }
            if (yMax == yMin) { yMin -= 1; yMax += 1; }
            Func<double, float> px = x => plot.Left + (float)((x - xMin) / (xMax - xMin) * plot.Width);
            Func<double, float> py = y => plot.Bottom - (float)((y - yMin) / (yMax - yMin) * plot.Height);
            Graphics g = e.Graphics;
            using (Pen axisPen = new Pen(ChartArea.AxisX.ForeColor))
            using (Brush xText = new SolidBrush(ChartArea.AxisX.ForeColor))
            using (Brush yText = new SolidBrush(ChartArea.AxisY.ForeColor))
            {
                g.DrawLine(axisPen, plot.Left, plot.Bottom, plot.Right, plot.Bottom);
                g.DrawLine(axisPen, plot.Left, plot.Top, plot.Left, plot.Bottom);
                for (int k = 0; k <= 4; k++)
                {
                    double y = yMin + (yMax - yMin) * k / 4;
                    g.DrawString(y.ToString("0.##"), Font, yText, 0, py(y) - Font.Height / 2);
                }
                ChartDataSeries first = series[0];
                for (int i = 0; i < first.X.Values.Length && i < first.Y.Values.Length; i++)
                {
                    System.Drawing.Drawing2D.GraphicsState state = g.Save();
                    g.TranslateTransform(px(xOf(first, i)), plot.Bottom + 2);
                    g.RotateTransform(ChartArea.AxisX.AnnotationRotation);
                    g.DrawString(Convert.ToString(first.X.Values[i]), Font, xText, 0, 0);
                    g.Restore(state);
                }
                g.DrawString(ChartArea.AxisX.Text, Font, xText, plot.Left + plot.Width / 2, Height - Font.Height);
                g.DrawString(ChartArea.AxisY.Text, Font, yText, 0, 0);
            }
            foreach (ChartDataSeries s in series)
            {
                PointF[] points = s.Y.Values.Select((v, i) => new PointF(px(xOf(s, i)), py(Number(v, 0)))).ToArray();
                using (Pen pen = new Pen(s.LineStyle.Color, 2))
                using (Brush brush = new SolidBrush(s.LineStyle.Color))
                {
                    if (bar)
                    {
                        float width = Math.Max(1, plot.Width / (float)(xMax - xMin) * 0.6f), zero = py(0);
                        foreach (PointF p in points)
                            g.FillRectangle(brush, p.X - width / 2, Math.Min(p.Y, zero), width, Math.Abs(zero - p.Y));
                        continue;
                    }
                    if (points.Length > 1)
                        g.DrawLines(pen, points);
                    foreach (PointF p in points)
                        g.FillEllipse(brush, p.X - 3, p.Y - 3, 6, 6);
                }
            }
        }
    }
}
