// Stand-in for the StockChartX control's drawing objects, styles, data access, printing and chart files.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using STOCKCHARTXLib;

namespace AxSTOCKCHARTXLib
{
    public partial class AxStockChartX
    {
        /// <summary>A line study or bitmap symbol, anchored by record and value so it follows zoom and scroll.</summary>
        private class ChartObject
        {
            public ObjectType Type;
            public string Key, File;
            public int Panel, Record1, Record2;
            public double Value1, Value2;
        }

        private static readonly double[] FibLevels = { 0, 0.236, 0.382, 0.5, 0.618, 1 };
        private readonly List<ChartObject> objects = new List<ChartObject>();
        private ChartObject drawing;
        private Point mouse;

        public bool CrossHairs { get; set; }
        public bool ThreeDStyle { get; set; }
        public bool WideCandles { get; set; }
        public bool DarvasBoxes { get; set; }
        /// <summary>0 draws OHLC bars, 1 candles.</summary>
        public int BarStyle { get; set; } = 1;
        public int WickWidth { get; set; } = 1;
        public int PriceStyle { get; set; }
        /// <summary>0 linear, 1 semi-logarithmic.</summary>
        public int ScaleType { get; set; }
        public int ScalePrecision { get; set; } = 2;
        public Color GridColor { get; set; } = Color.Empty;

        /// <summary>The next left-button drag on the chart draws the study under this key.</summary>
        public void DrawLineStudy(ObjectType type, string key) { drawing = new ChartObject { Type = type, Key = key }; }

        /// <summary>The next left click places the bitmap file under this key.</summary>
        public void AddSymbolObject(string bitmapFile, string key) { drawing = new ChartObject { Type = ObjectType.otSymbolObject, Key = key, File = bitmapFile }; }

        public void RemoveObject(string key) { objects.RemoveAll(o => o.Key == key); Invalidate(); }

        public void ResetYScale(int panel) { yScales.Remove(panel); Invalidate(); }

        private List<KeyValuePair<double, double>> Values(string name)
        {
            Series s = Find(name);
            if (s != null)
                return s.Type == SeriesType.scCandleSeries ? s.Part("close") : s.Part("");
            int dot = name.LastIndexOf('.');
            s = dot > 0 ? Find(name.Substring(0, dot)) : null;
            return s == null ? new List<KeyValuePair<double, double>>() : s.Part(name.Substring(dot + 1));
        }

        public double GetMaxValue(string name) { return Values(name).Select(v => v.Value).DefaultIfEmpty(0).Max(); }

        public double GetMinValue(string name) { return Values(name).Select(v => v.Value).DefaultIfEmpty(0).Min(); }

        /// <summary>The value at the 1-based record, or 0 past the end.</summary>
        public double GetValue(string name, int record)
        {
            List<KeyValuePair<double, double>> values = Values(name);
            return record >= 1 && record <= values.Count ? values[record - 1].Value : 0;
        }

        public void SetValue(string name, int record, double value)
        {
            List<KeyValuePair<double, double>> values = Values(name);
            if (record >= 1 && record <= values.Count)
                values[record - 1] = new KeyValuePair<double, double>(values[record - 1].Key, value);
            Invalidate();
        }

        public string[] SeriesNames { get { return series.Select(s => s.Name).ToArray(); } }

        /// <summary>Adds a simple moving average of the source series over the periods as a line series on the panel.</summary>
        public void AddIndicator(string name, string source, int periods, int panel)
        {
            List<KeyValuePair<double, double>> values = Values(source);
            AddSeries(name, SeriesType.csLine, panel);
            for (int i = periods - 1; i < values.Count; i++)
                AppendValue(name, values[i].Key, values.Skip(i - periods + 1).Take(periods).Average(v => v.Value));
            Invalidate();
        }

        public void PrintChart()
        {
            using (PrintDocument document = new PrintDocument())
            using (Bitmap image = new Bitmap(Math.Max(1, Width), Math.Max(1, Height)))
            {
                DrawToBitmap(image, new Rectangle(0, 0, image.Width, image.Height));
                document.PrintPage += (sender, e) => e.Graphics.DrawImage(image, e.MarginBounds.Location);
                document.Print();
            }
        }

        /// <summary>Writes every series (name, type, panel and values) to a text file that LoadFile reads back.</summary>
        public void SaveFile(string path)
        {
            using (StreamWriter w = new StreamWriter(path))
                foreach (Series s in series)
                    foreach (KeyValuePair<string, List<KeyValuePair<double, double>>> part in s.Parts)
                        w.WriteLine(string.Join("|", new[] { s.Name, ((int)s.Type).ToString(), s.Panel.ToString(), part.Key }
                            .Concat(part.Value.Select(v => v.Key.ToString("R") + ";" + v.Value.ToString("R")))));
        }

        public void LoadFile(string path)
        {
            RemoveAllSeries();
            foreach (string[] f in File.ReadAllLines(path).Select(l => l.Split('|')))
            {
                int panel = int.Parse(f[2]);
                while (panels <= panel)
                    AddChartPanel();
                if (Find(f[0]) == null)
                    AddSeries(f[0], (SeriesType)int.Parse(f[1]), panel);
                Find(f[0]).Part(f[3]).AddRange(f.Skip(4).Select(v => v.Split(';')).Select(v => new KeyValuePair<double, double>(double.Parse(v[0]), double.Parse(v[1]))));
            }
            Invalidate();
        }

        private int PanelAt(int y) { return Enumerable.Range(0, Math.Max(1, panels)).FirstOrDefault(p => PanelBounds(p).Contains(PlotArea.Left, y)); }

        private double ValueAt(int panel, int y)
        {
            Rectangle b = PanelBounds(panel);
            double[] scale = PanelScale(panel);
            return scale[0] + (b.Bottom - 2 - y) * (scale[1] - scale[0]) / Math.Max(1, b.Height - ScaleSpace);
        }

        /// <summary>Starts the pending drawing, or raises ItemRightClick for an object under a right click.</summary>
        private bool ObjectMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && drawing != null)
            {
                drawing.Panel = PanelAt(e.Y);
                drawing.Record1 = drawing.Record2 = RecordAt(e.X);
                drawing.Value1 = drawing.Value2 = ValueAt(drawing.Panel, e.Y);
                return true;
            }
            ChartObject hit = objects.LastOrDefault(o => Segments(o).Any(l => Distance(e.Location, l[0], l[1]) <= 5));
            if (hit == null || e.Button != MouseButtons.Right)
                return false;
            if (ItemRightClick != null)
                ItemRightClick(this, new _DStockChartXEvents_ItemRightClickEvent(hit.Type, hit.Key, e.X, e.Y));
            return true;
        }

        private void ObjectMouseUp(MouseEventArgs e)
        {
            if (drawing == null || e.Button != MouseButtons.Left)
                return;
            drawing.Record2 = RecordAt(e.X);
            drawing.Value2 = ValueAt(drawing.Panel, e.Y);
            objects.RemoveAll(o => o.Key == drawing.Key);
            objects.Add(drawing);
            drawing = null;
            Invalidate();
        }

        private static double Distance(PointF p, PointF a, PointF b)
        {
            double dx = b.X - a.X, dy = b.Y - a.Y, len = dx * dx + dy * dy;
            double t = len == 0 ? 0 : Math.Max(0, Math.Min(1, ((p.X - a.X) * dx + (p.Y - a.Y) * dy) / len));
            return Math.Sqrt(Math.Pow(p.X - a.X - t * dx, 2) + Math.Pow(p.Y - a.Y - t * dy, 2));
        }

        /// <summary>
        /// The straight lines of a study: a trend line, the sides of a rectangle or ellipse box,
        /// Fibonacci levels (retracements at 23.6/38.2/50/61.8%, fan lines through them, time zones
        /// at Fibonacci record offsets), Gann fan angles (1x8 to 8x1), speed lines (1/3, 2/3),
        /// quadrant and Tirone levels of the range's high and low, and regression lines with
        /// channels at the largest deviation (Raff) or one standard error.
        /// </summary>
        private List<PointF[]> Segments(ChartObject o)
        {
            List<PointF[]> lines = new List<PointF[]>();
            float x1 = RecordX(o.Record1), x2 = RecordX(o.Record2), y1 = ValueY(o.Panel, o.Value1), y2 = ValueY(o.Panel, o.Value2), right = PlotArea.Right;
            Func<double, PointF[]> level = v => new[] { new PointF(x1, ValueY(o.Panel, v)), new PointF(x2, ValueY(o.Panel, v)) };
            Func<float, float, PointF[]> ray = (dx, dy) => new[] { new PointF(x1, y1), new PointF(right, y1 + (right - x1) * dy / (dx == 0 ? 1 : dx)) };
            int from = Math.Max(0, Math.Min(o.Record1, o.Record2)), to = Math.Max(o.Record1, o.Record2);
            List<double> closes = series.Where(s => s.Panel == o.Panel && s.Visible).Select(s => s.Type == SeriesType.scCandleSeries ? s.Part("close") : s.Part(""))
                .OrderByDescending(p => p.Count).Select(p => p.Skip(from).Take(to - from + 1).Select(v => v.Value).ToList()).FirstOrDefault() ?? new List<double>();
            double high = closes.DefaultIfEmpty(o.Value1).Max(), low = closes.DefaultIfEmpty(o.Value2).Min();
            switch (o.Type)
            {
                case ObjectType.lsTrendLine:
                case ObjectType.otSymbolObject:
                    lines.Add(new[] { new PointF(x1, y1), new PointF(x2, y2) });
                    break;
                case ObjectType.lsRectangle:
                case ObjectType.lsEllipse:
                    lines.Add(new[] { new PointF(x1, y1), new PointF(x2, y1) }); lines.Add(new[] { new PointF(x2, y1), new PointF(x2, y2) });
                    lines.Add(new[] { new PointF(x2, y2), new PointF(x1, y2) }); lines.Add(new[] { new PointF(x1, y2), new PointF(x1, y1) });
                    break;
                case ObjectType.lsFibonacciRetracements:
                case ObjectType.lsFibonacciArcs:
                    lines.AddRange(FibLevels.Select(f => level(o.Value2 + (o.Value1 - o.Value2) * f)));
                    break;
                case ObjectType.lsFibonacciFan:
                    lines.AddRange(FibLevels.Skip(1).Take(4).Concat(new[] { 0.0 }).Select(f => ray(x2 - x1, (float)(ValueY(o.Panel, o.Value2 + (o.Value1 - o.Value2) * f) - y1))));
                    break;
                case ObjectType.lsFibonacciTimeZones:
                    int a = 1, b = 1, step = Math.Max(1, Math.Abs(o.Record2 - o.Record1));
                    for (int n = 0; n < 12; n++, b = a + b, a = b - a)
                        lines.Add(new[] { new PointF(RecordX(o.Record1 + a * step), PlotArea.Top), new PointF(RecordX(o.Record1 + a * step), PlotArea.Bottom) });
                    break;
                case ObjectType.lsGannFan:
                    lines.AddRange(new[] { 1 / 8f, 1 / 4f, 1 / 3f, 1 / 2f, 1f, 2f, 3f, 4f, 8f }.Select(r => ray(x2 - x1, (y2 - y1) * r)));
                    break;
                case ObjectType.lsSpeedLines:
                    lines.AddRange(new[] { 1 / 3f, 2 / 3f, 1f }.Select(r => ray(x2 - x1, (y2 - y1) * r)));
                    break;
                case ObjectType.lsQuadrantLines:
                    lines.AddRange(new[] { 0, 0.25, 0.5, 0.75, 1 }.Select(f => level(low + (high - low) * f)));
                    break;
                case ObjectType.lsTironeLevels:
                    lines.AddRange(new[] { high - (high - low) / 3, low + (high - low) / 2, low + (high - low) / 3 }.Select(level));
                    break;
                case ObjectType.lsRaffRegression:
                case ObjectType.lsErrorChannel:
                    int count = closes.Count;
                    if (count < 2)
                        break;
                    double mx = (count - 1) / 2.0, my = closes.Average();
                    double slope = Enumerable.Range(0, count).Sum(i => (i - mx) * (closes[i] - my)) / Enumerable.Range(0, count).Sum(i => (i - mx) * (i - mx));
                    List<double> residuals = Enumerable.Range(0, count).Select(i => closes[i] - (my + slope * (i - mx))).ToList();
                    double width = o.Type == ObjectType.lsRaffRegression ? residuals.Max(r => Math.Abs(r)) : Math.Sqrt(residuals.Sum(r => r * r) / Math.Max(1, count - 2));
                    foreach (double shift in new[] { -width, 0, width })
                        lines.Add(new[] { new PointF(RecordX(from), ValueY(o.Panel, my - slope * mx + shift)), new PointF(RecordX(to), ValueY(o.Panel, my + slope * (count - 1 - mx) + shift)) });
                    break;
            }
            return lines;
        }

        /// <summary>Draws the objects, the Darvas boxes (new 3-record high held, box down to the low since) and the cross hairs.</summary>
        private void DrawObjects(Graphics g)
        {
            using (Pen pen = new Pen(ChartForeColor))
            {
                foreach (ChartObject o in objects)
                {
                    if (o.Type == ObjectType.otSymbolObject && File.Exists(o.File))
                        using (Image image = Image.FromFile(o.File))
                            g.DrawImage(image, RecordX(o.Record1) - image.Width / 2f, ValueY(o.Panel, o.Value1) - image.Height / 2f);
                    else if (o.Type == ObjectType.lsEllipse || o.Type == ObjectType.lsFibonacciArcs)
                    {
                        float x1 = RecordX(o.Record1), x2 = RecordX(o.Record2), y1 = ValueY(o.Panel, o.Value1), y2 = ValueY(o.Panel, o.Value2);
                        foreach (double f in o.Type == ObjectType.lsEllipse ? new[] { 1.0 } : FibLevels.Skip(2).Take(3))
                        {
                            float rx = (float)(Math.Abs(x2 - x1) * f), ry = (float)(Math.Abs(y2 - y1) * f);
                            if (o.Type == ObjectType.lsEllipse)
                                g.DrawEllipse(pen, Math.Min(x1, x2), Math.Min(y1, y2), Math.Max(1, Math.Abs(x2 - x1)), Math.Max(1, Math.Abs(y2 - y1)));
                            else
                                g.DrawArc(pen, x2 - rx, y2 - ry, Math.Max(1, 2 * rx), Math.Max(1, 2 * ry), y1 < y2 ? 180 : 0, 180);
                        }
                    }
                    else
                        foreach (PointF[] line in Segments(o))
                            g.DrawLine(pen, line[0], line[1]);
                }
                if (DarvasBoxes)
                    foreach (Series s in series.Where(x => x.Visible && x.Type == SeriesType.scCandleSeries))
                    {
                        List<KeyValuePair<double, double>> highs = s.Part("high"), lows = s.Part("low");
                        for (int i = 0; i + 3 < Math.Min(highs.Count, lows.Count); i++)
                            if (highs.Skip(i + 1).Take(3).All(h => h.Value <= highs[i].Value) && (i == 0 || highs[i].Value > highs[i - 1].Value))
                            {
                                double low = lows.Skip(i).Take(4).Min(v => v.Value);
                                g.DrawRectangle(Pens.SteelBlue, RecordX(i), ValueY(s.Panel, highs[i].Value), Math.Max(1, RecordX(i + 3) - RecordX(i)), Math.Max(1, ValueY(s.Panel, low) - ValueY(s.Panel, highs[i].Value)));
                            }
                    }
                if (CrossHairs && PlotArea.Contains(mouse))
                {
                    g.DrawLine(pen, PlotArea.Left, mouse.Y, PlotArea.Right, mouse.Y);
                    g.DrawLine(pen, mouse.X, PlotArea.Top, mouse.X, PlotArea.Bottom);
                }
            }
        }
    }
}
