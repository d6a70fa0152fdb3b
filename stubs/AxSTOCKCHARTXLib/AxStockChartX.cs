// Stand-in for the StockChartX ActiveX control wrapper: keeps panels, series and their values, draws them as lines, points or candles.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using STOCKCHARTXLib;

namespace AxSTOCKCHARTXLib
{
    public partial class AxStockChartX : Control, ISupportInitialize
    {
        private class Series
        {
            public string Name;
            public SeriesType Type;
            public int Panel;
            public Color Color = Color.Black;
            public int Weight = 1;
            public bool Visible = true;
            // Line and point series keep their values under "", candles under "open", "high", "low" and "close".
            public Dictionary<string, List<KeyValuePair<double, double>>> Parts = new Dictionary<string, List<KeyValuePair<double, double>>>();

            public List<KeyValuePair<double, double>> Part(string part)
            {
                List<KeyValuePair<double, double>> values;
                if (!Parts.TryGetValue(part, out values))
                    Parts[part] = values = new List<KeyValuePair<double, double>>();
                return values;
            }
        }

        private static readonly string[] CandleParts = { "open", "high", "low", "close" };
        // The chart's marker for a record with no value: left out of the scale and not drawn.
        private const double NoValue = -987654321;
        // Height a panel's scale labels take; a shorter panel draws nothing.
        private const int ScaleSpace = 16;
        private readonly List<Series> series = new List<Series>();
        private readonly Dictionary<int, int> panelY1 = new Dictionary<int, int>();
        private readonly Dictionary<int, double[]> yScales = new Dictionary<int, double[]>();
        private int panels, firstRecord, visibleRecords = int.MaxValue, zoomStartX = -1;
        private bool userZoom;

        public AxStockChartX()
        {
            DoubleBuffered = true;
            KeyUp += (sender, e) => { if (OnKeyUp != null) OnKeyUp(this, new _DStockChartXEvents_OnKeyUpEvent(e.KeyValue, 1, 0)); };
        }

        /// <summary>
        /// The stub stores this saved state but never reads it, unlike an AxHost wrapper, which
        /// hands it to the ActiveX control it hosts.
        /// </summary>
        public AxHost.State OcxState { get; set; }
        public string Symbol { get; set; } = "";
        public Color BackGradientTop { get; set; } = Color.Empty;
        public Color BackGradientBottom { get; set; } = Color.Empty;
        public Color ChartBackColor { get; set; } = Color.White;
        public Color ChartForeColor { get; set; } = Color.Black;
        public Color UpColor { get; set; } = Color.Green;
        public Color DownColor { get; set; } = Color.Red;
        public Color HorizontalSeparatorColor { get; set; } = Color.Gray;
        public Color ValueViewGradientTop { get; set; }
        public Color ValueViewGradientBottom { get; set; }
        public bool DisplayInfoText { get; set; }
        public bool DisplayTitleBorder { get; set; }
        public bool DisplayTitles { get; set; } = true;
        public bool HorizontalSeparators { get; set; }
        public bool IgnoreSeriesLengthErrors { get; set; }
        public bool RealTimeXLabels { get; set; }
        public bool ShowRecordsForXLabels { get; set; }
        public bool XGrid { get; set; }
        public bool YGrid { get; set; }
        public int RightDrawingSpacePixels { get; set; }
        public int ScaleAlignment { get; set; }
        public int BarInterval { get; set; }
        public double YScaleMinTick { get; set; }
        public string VolumePostfixLetter { get; set; }

        public event _DStockChartXEvents_ItemRightClickEventHandler ItemRightClick;
        public event _DStockChartXEvents_ItemLeftClickEventHandler ItemLeftClick;
        public event _DStockChartXEvents_MouseMoveEventHandler MouseMoveEvent;
        public event _DStockChartXEvents_EnumPriceStyleEventHandler EnumPriceStyle;
        public event _DStockChartXEvents_EnumIndicatorEventHandler EnumIndicator;
        public new event _DStockChartXEvents_OnKeyUpEventHandler OnKeyUp;
        public event _DStockChartXEvents_SelectSeriesEventHandler SelectSeries;
        public event EventHandler OnLButtonDown;

        public void BeginInit() { }

        public void EndInit() { }

        public int AddChartPanel() { return panels++; }

        public void AddSeries(string name, SeriesType type, int panel)
        {
            series.Add(new Series { Name = name, Type = type, Panel = panel });
        }

        /// <summary>A candle series named N takes its values through N.open, N.high, N.low and N.close; other names are ignored.</summary>
        public void AppendValue(string name, double julianDate, double value)
        {
            Series s = series.FirstOrDefault(x => x.Name == name);
            string part = "";
            if (s == null)
            {
                int dot = name.LastIndexOf('.');
                part = dot < 0 ? "" : name.Substring(dot + 1);
                s = series.FirstOrDefault(x => dot > 0 && x.Type == SeriesType.scCandleSeries && x.Name == name.Substring(0, dot));
                if (s == null || !CandleParts.Contains(part))
                    return;
            }
            s.Part(part).Add(new KeyValuePair<double, double>(julianDate, value));
        }

        private Series Find(string name) { return series.FirstOrDefault(x => x.Name == name); }

        public void set_SeriesColor(string name, int oleColor) { Series s = Find(name); if (s != null) s.Color = ColorTranslator.FromOle(oleColor); }

        public void set_SeriesWeight(string name, int weight) { Series s = Find(name); if (s != null) s.Weight = weight; }

        public void set_SeriesVisible(string name, bool visible) { Series s = Find(name); if (s != null) s.Visible = visible; }

        public void set_PanelY1(int panel, int y) { panelY1[panel] = y; }

        public void SetYScale(int panel, double max, double min) { yScales[panel] = new[] { min, max }; }

        public double ToJulianDate(int year, int month, int day, int hour, int minute, int second)
        {
            return new DateTime(year, month, day, hour, minute, second).ToOADate() + 2415018.5;
        }

        public void RemoveAllSeries()
        {
            series.Clear();
            panels = 0;
            panelY1.Clear();
            yScales.Clear();
            ResetZoom();
        }

        public void ClearAllSeries() { series.ForEach(s => s.Parts.Clear()); }

        public void ClearValues(string name) { Series s = Find(name); if (s != null) s.Parts.Clear(); }

        public void ScrollLeft(int records) { firstRecord = Math.Max(0, firstRecord - records); Invalidate(); }

        public void ScrollRight(int records) { firstRecord = Math.Max(0, Math.Min(RecordCount - 2, firstRecord + records)); Invalidate(); }

        public void ZoomIn(int records)
        {
            int shown = Math.Min(visibleRecords, RecordCount - firstRecord);
            if (shown - 2 * records < 2)
                return;
            firstRecord += records;
            visibleRecords = shown - 2 * records;
            Invalidate();
        }

        public void ZoomOut(int records)
        {
            firstRecord = Math.Max(0, firstRecord - records);
            visibleRecords = Math.Min(visibleRecords, RecordCount) + 2 * records;
            Invalidate();
        }

        /// <summary>The next drag with the left button picks the records to show.</summary>
        public void ZoomUserDefined() { userZoom = true; }

        public void ResetZoom() { firstRecord = 0; visibleRecords = int.MaxValue; Invalidate(); }

        // The stand-in draws one indicator (a moving average) and the standard price style.
        public void EnumIndicators() { if (EnumIndicator != null) EnumIndicator(this, new _DStockChartXEvents_EnumIndicatorEvent("Simple Moving Average", 0)); }

        public void EnumPriceStyles() { if (EnumPriceStyle != null) EnumPriceStyle(this, new _DStockChartXEvents_EnumPriceStyleEvent(0, "Standard")); }

        public new void Update() { Invalidate(); base.Update(); }

        public int RecordCount { get { return series.SelectMany(s => s.Parts.Values).Select(p => p.Count).DefaultIfEmpty(0).Max(); } }

        private int Shown { get { return Math.Max(1, Math.Min(visibleRecords, RecordCount - firstRecord)); } }

        private Rectangle PlotArea { get { return new Rectangle(ScaleAlignment == OrientationType.csLeft ? 60 : 5, 0, Math.Max(1, Width - 65 - RightDrawingSpacePixels), Math.Max(1, Height - 20)); } }

        private float RecordX(int record) { Rectangle r = PlotArea; return r.Left + (record - firstRecord + 0.5f) * r.Width / Shown; }

        private int RecordAt(int x) { Rectangle r = PlotArea; return firstRecord + (int)Math.Floor((x - r.Left) * (double)Shown / r.Width); }

        private Rectangle PanelBounds(int panel)
        {
            Rectangle r = PlotArea;
            Func<int, int> top = p => panelY1.ContainsKey(p) ? panelY1[p] : r.Top + r.Height * p / Math.Max(1, panels);
            int y1 = top(panel), y2 = panel + 1 < panels ? top(panel + 1) : r.Bottom;
            return new Rectangle(r.Left, y1, r.Width, Math.Max(0, y2 - y1));
        }

        private double[] PanelScale(int panel)
        {
            if (yScales.ContainsKey(panel))
                return yScales[panel];
            List<double> values = series.Where(s => s.Panel == panel && s.Visible).SelectMany(s => s.Parts.Values)
                .SelectMany(p => p.Skip(firstRecord).Take(Shown)).Select(v => v.Value).Where(v => v != NoValue).ToList();
            double min = values.DefaultIfEmpty(0).Min(), max = values.DefaultIfEmpty(1).Max();
            return max > min ? new[] { min, max } : new[] { min - 1, max + 1 };
        }

        private float ValueY(int panel, double value)
        {
            Rectangle b = PanelBounds(panel);
            double[] scale = PanelScale(panel);
            if (ScaleType == 1 && scale[0] > 0 && value > 0)
                return b.Bottom - 2 - (float)(Math.Log(value / scale[0]) / Math.Log(scale[1] / scale[0]) * (b.Height - ScaleSpace));
            return b.Bottom - 2 - (float)((value - scale[0]) / (scale[1] - scale[0]) * (b.Height - ScaleSpace));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            if (BackGradientTop.IsEmpty || BackGradientBottom.IsEmpty || Height <= 0)
                g.Clear(ChartBackColor);
            else
                using (Brush back = new LinearGradientBrush(ClientRectangle, BackGradientTop, BackGradientBottom, 90f))
                    g.FillRectangle(back, ClientRectangle);
            Rectangle plot = PlotArea;
            using (Pen fore = new Pen(ChartForeColor))
            using (Pen grid = new Pen(GridColor.IsEmpty ? Color.FromArgb(60, ChartForeColor) : GridColor))
            using (Pen separator = new Pen(HorizontalSeparatorColor))
            using (Brush text = new SolidBrush(ChartForeColor))
            {
                for (int p = 0; p < panels; p++)
                {
                    Rectangle b = PanelBounds(p);
                    if (b.Height < ScaleSpace)
                        continue;
                    double[] scale = PanelScale(p);
                    float labelX = ScaleAlignment == OrientationType.csLeft ? 0 : plot.Right + 2;
                    for (int k = 0; k <= 2; k++)
                    {
                        double v = scale[0] + (scale[1] - scale[0]) * k / 2;
                        float y = ValueY(p, v);
                        g.DrawString(v.ToString("F" + ScalePrecision), Font, text, labelX, y - Font.Height / 2);
                        if (YGrid)
                            g.DrawLine(grid, plot.Left, y, plot.Right, y);
                    }
                    if (HorizontalSeparators && p > 0)
                        g.DrawLine(separator, plot.Left, b.Top, plot.Right, b.Top);
                    if (DisplayTitles)
                        g.DrawString(string.Join("  ", series.Where(s => s.Panel == p && s.Visible).Select(s => s.Name)), Font, text, b.Left + 2, b.Top);
                }
                g.DrawRectangle(fore, plot);
                List<KeyValuePair<double, double>> times = series.SelectMany(s => s.Parts.Values).OrderByDescending(v => v.Count).FirstOrDefault();
                int step = Math.Max(1, Shown / 6);
                for (int i = firstRecord; times != null && i < Math.Min(times.Count, firstRecord + Shown); i += step)
                {
                    float x = RecordX(i);
                    if (XGrid)
                        g.DrawLine(grid, x, plot.Top, x, plot.Bottom);
                    DateTime time = DateTime.FromOADate(times[i].Key - 2415018.5);
                    string label = ShowRecordsForXLabels ? (i + 1).ToString() : time.ToString(RealTimeXLabels ? "HH:mm" : "dd-MMM");
                    g.DrawString(label, Font, text, x, plot.Bottom + 2);
                }
            }
            g.SetClip(plot);
            foreach (Series s in series.Where(x => x.Visible && x.Panel < panels && PanelBounds(x.Panel).Height >= ScaleSpace))
                DrawSeries(g, s);
            DrawObjects(g);
        }

        private void DrawSeries(Graphics g, Series s)
        {
            int end = firstRecord + Shown;
            if (s.Type == SeriesType.scCandleSeries)
            {
                List<KeyValuePair<double, double>>[] ohlc = CandleParts.Select(s.Part).ToArray();
                float half = Math.Max(1, PlotArea.Width / (float)Shown / (WideCandles ? 2.2f : 3));
                for (int i = firstRecord; i < end && i < ohlc.Min(p => p.Count); i++)
                {
                    double open = ohlc[0][i].Value, high = ohlc[1][i].Value, low = ohlc[2][i].Value, close = ohlc[3][i].Value;
                    if (new[] { open, high, low, close }.Contains(NoValue))
                        continue;
                    float x = RecordX(i), top = ValueY(s.Panel, Math.Max(open, close)), bottom = ValueY(s.Panel, Math.Min(open, close));
                    using (Pen wick = new Pen(BarStyle == 0 ? (close >= open ? UpColor : DownColor) : s.Color, Math.Max(s.Weight, WickWidth)))
                    using (Brush body = new SolidBrush(close >= open ? UpColor : DownColor))
                    {
                        g.DrawLine(wick, x, ValueY(s.Panel, high), x, ValueY(s.Panel, low));
                        if (BarStyle == 0)
                        {
                            g.DrawLine(wick, x - half, ValueY(s.Panel, open), x, ValueY(s.Panel, open));
                            g.DrawLine(wick, x, ValueY(s.Panel, close), x + half, ValueY(s.Panel, close));
                            continue;
                        }
                        if (ThreeDStyle)
                            g.FillRectangle(Brushes.DimGray, x - half + 2, top + 2, 2 * half, Math.Max(1, bottom - top));
                        g.FillRectangle(body, x - half, top, 2 * half, Math.Max(1, bottom - top));
                    }
                }
                return;
            }
            List<KeyValuePair<double, double>> values = s.Part("");
            PointF?[] points = Enumerable.Range(firstRecord, Math.Max(0, Math.Min(end, values.Count) - firstRecord))
                .Select(i => values[i].Value == NoValue ? (PointF?)null : new PointF(RecordX(i), ValueY(s.Panel, values[i].Value))).ToArray();
            using (Pen pen = new Pen(s.Color, s.Weight))
            {
                if (s.Type == SeriesType.csPoint)
                    foreach (PointF p in points.Where(p => p.HasValue).Select(p => p.Value))
                        g.DrawLine(pen, p.X, PanelBounds(s.Panel).Bottom, p.X, p.Y);
                else
                    // A record with no value breaks the line.
                    for (int i = 0; i < points.Length; )
                    {
                        PointF[] run = points.Skip(i).TakeWhile(p => p.HasValue).Select(p => p.Value).ToArray();
                        if (run.Length > 1)
                            g.DrawLines(pen, run);
                        i += run.Length + 1;
                    }
            }
        }

        /// <summary>The visible series with a value drawn within 5 pixels of the point, if any.</summary>
        private Series SeriesAt(Point point)
        {
            int record = RecordAt(point.X);
            return series.LastOrDefault(s => s.Visible && s.Panel < panels && s.Parts.Values.Any(p => record >= 0 && record < p.Count
                && Math.Abs(ValueY(s.Panel, p[record].Value) - point.Y) <= 5));
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            if (e.Button == MouseButtons.Left && OnLButtonDown != null)
                OnLButtonDown(this, EventArgs.Empty);
            if (userZoom && e.Button == MouseButtons.Left)
                zoomStartX = e.X;
            if (ObjectMouseDown(e))
                return;
            Series hit = SeriesAt(e.Location);
            if (hit == null)
                return;
            if (e.Button == MouseButtons.Right && ItemRightClick != null)
                ItemRightClick(this, new _DStockChartXEvents_ItemRightClickEvent(ObjectType.otSeries, hit.Name, e.X, e.Y));
            if (e.Button == MouseButtons.Left)
            {
                if (ItemLeftClick != null)
                    ItemLeftClick(this, new _DStockChartXEvents_ItemLeftClickEvent(ObjectType.otSeries, hit.Name, e.X, e.Y));
                if (SelectSeries != null)
                    SelectSeries(this, new _DStockChartXEvents_SelectSeriesEvent(hit.Name));
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            ObjectMouseUp(e);
            if (zoomStartX < 0)
                return;
            int from = Math.Max(0, RecordAt(Math.Min(zoomStartX, e.X))), to = RecordAt(Math.Max(zoomStartX, e.X));
            zoomStartX = -1;
            userZoom = false;
            if (to - from >= 1)
            {
                firstRecord = from;
                visibleRecords = to - from + 1;
                Invalidate();
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            mouse = e.Location;
            if (CrossHairs)
                Invalidate();
            if (MouseMoveEvent != null)
                MouseMoveEvent(this, new _DStockChartXEvents_MouseMoveEvent(e.X, e.Y, RecordAt(e.X)));
        }
    }
}
