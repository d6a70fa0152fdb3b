/*
 * Handles the graph window's menu commands, tool buttons, pickers and chart control events, all
 * acting on the one chart control m_stockchart. addSymol copies the picker values into the m_
 * fields, and DoUpdate plots the tick lists as flat bars through PlotTicks. Chart events keep
 * shared state: the last right-clicked or selected name and type in symbolName and m_objectType,
 * and the record under the pointer in mouseRecord. SelectedSeries, the delete command and the
 * value commands read that state, so until a series is selected they act on the price close. Most
 * view and style commands flip one chart property, copy the new value to the menu ticks and call
 * Update to redraw.
 */
namespace FlipGraph
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Globalization;
    using System.Linq;
    using System.Windows.Forms;
    using STOCKCHARTXLib;
    using Trading;
    using Logging;

    /// <summary>
    /// The handlers InitializeComponent wires for the menus, tool buttons, pickers and chart
    /// events, and the two members Graph.cs calls (DoUpdate, addSymol), which no other part of
    /// Graph declares.
    /// </summary>
    public partial class Graph
    {
        /// <summary>
        /// Record index under the pointer, kept by m_stockchart_MouseMoveEvent; the value commands
        /// and the left-click tip add one to it, so a mouse record of 4 proposes record 5.
        /// </summary>
        private int mouseRecord;
        /// <summary>
        /// Indicator names reported by m_stockchart_EnumIndicator, each kept once; the technical
        /// analysis command only ever uses the first one.
        /// </summary>
        private readonly List<string> indicatorNames = new List<string>();

        #region chart data
        /// <summary>Takes the chosen contract and benchmark from the pickers.</summary>
        private void addSymol()
        {
            // Copies each picker's current text rather than a selected item, so whatever each box
            // shows becomes the contract, and an empty box gives an empty string.
            m_Exchange = cmbExchange.Text;
            m_InstType = cmbInstType.Text;
            m_Symbol = cmbSymbol.Text;
            m_Series = cmbSeries.Text;
            m_ExpDate = cmbDate.Text;
            m_Strike = cmbStrike.Text;
            m_OptType = cmbOptType.Text;
            m_Index = cmbIndex.Text;
            m_IndexExg = cmbIndexExg.Text;
        }

        /// <summary>
        /// Draws the intraday ticks GetIntradayGraph read (price, benchmark, underlying; one
        /// "time;value" pair each) on their series; runs on the UI thread through d.
        /// </summary>
        private void DoUpdate()
        {
            // The three lists are plotted one after another and a single Update then redraws them
            // all; DoUpadateOver is set last, only after that redraw.
            PlotTicks("Last Traded Price---" + m_stockchart.Symbol, pricetime, price);
            PlotTicks(m_Index + "-Bench mark", indextime, index);
            PlotTicks("Underlying Last Traded Price---" + m_stockchart.Symbol, underTime, under);
            m_stockchart.Update();
            DoUpadateOver = true;
        }

        private void PlotTicks(string series, ArrayList times, ArrayList values)
        {
            // A list that is still null is skipped instead of throwing, so the other lists are
            // still drawn.
            if (times == null || values == null)
                return;
            // Pairs times and values by index up to the shorter list, so with 5 times and 4 values
            // only 4 points are drawn.
            for (int i = 0; i < Math.Min(times.Count, values.Count); i++)
            {
                DateTime t;
                double v;
                // Unparsable entries are skipped one at a time. Times parse in the current culture
                // but values in the invariant one, so "101.5" reads as 101.5 whatever the
                // machine's culture.
                if (!DateTime.TryParse(times[i].ToString(), out t) || !double.TryParse(values[i].ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out v))
                    continue;
                // The chart takes x positions as Julian dates built from whole seconds, so the
                // milliseconds of a tick time are dropped.
                double julian = m_stockchart.ToJulianDate(t.Year, t.Month, t.Day, t.Hour, t.Minute, t.Second);
                // A tick has only one price, so it is written as open, high, low and close alike,
                // which gives a flat bar at that value.
                foreach (string part in new[] { ".open", ".high", ".low", ".close" })
                    m_stockchart.AppendValue(series + part, julian, v);
            }
        }

        /// <summary>The series a data or colour command works on: the one last selected, else the price close.</summary>
        private string SelectedSeries()
        {
            // The last selection counts only when it was a series and the chart still holds a
            // series by that name, so a removed series or a right-clicked study falls back to the
            // price.
            if (!string.IsNullOrEmpty(symbolName) && m_objectType == ObjectType.otSeries && m_stockchart.SeriesNames.Contains(symbolName))
                return symbolName;
            // Falls back to the symbol's close series when there is one, and otherwise to the
            // intraday price series that DoUpdate plots.
            return m_stockchart.SeriesNames.Contains(m_stockchart.Symbol + ".close") ? m_stockchart.Symbol + ".close" : "Last Traded Price---" + m_stockchart.Symbol;
        }

        /// <summary>Asks for one line of text in the graph's input box; null when cancelled.</summary>
        private string Ask(string prompt, string value)
        {
            // The prompt is written to f's Text, and the first TextBox among f's controls carries
            // the answer; First throws when f has no TextBox.
            f.Text = prompt;
            TextBox box = f.Controls.OfType<TextBox>().First();
            box.Text = value;
            // Only OK returns the trimmed text. Any other result gives null, which the callers'
            // TryParse calls and null checks treat as no input.
            return f.ShowDialog(this) == DialogResult.OK ? box.Text.Trim() : null;
        }

        /// <summary>
        /// Returns false and leaves color as it was when the dialog is cancelled, so callers write
        /// the colour and redraw only on a real choice.
        /// </summary>
        private static bool PickColor(ref Color color)
        {
            using (ColorDialog dlg = new ColorDialog { Color = color })
            {
                if (dlg.ShowDialog() != DialogResult.OK)
                    return false;
                color = dlg.Color;
                return true;
            }
        }
        #endregion

        #region File and help
        private void saveCharfToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog proposes the chart symbol as the file name; SaveFile gets whatever path
            // the user finally picks.
            using (SaveFileDialog dlg = new SaveFileDialog { Filter = "Graph files (*.grp)|*.grp", FileName = m_stockchart.Symbol })
                if (dlg.ShowDialog() == DialogResult.OK)
                    m_stockchart.SaveFile(dlg.FileName);
        }

        private void loadChartToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog { Filter = "Graph files (*.grp)|*.grp" })
                if (dlg.ShowDialog() == DialogResult.OK)
                    m_stockchart.LoadFile(dlg.FileName);
        }

        private void printChartToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A failed print is only written to the log; the chart stays as it was.
            try
            {
                m_stockchart.PrintChart();
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(LogType.Error, "Error printing graph: " + ex.Message);
            }
        }

        private void restoreToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Restore draws the chart again through showChart.
            showChart();
        }

        private void ContentsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The help file is Help\Graph.chm under the application path; if it cannot be
                // opened, the error is only logged.
                HTMLHelpCtl.HtmlHelp(this.Handle.ToInt32(), MdiTrading.AppPath + "\\Help\\Graph.chm", 0, 0);
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(LogType.Error, "Error opening graph help: " + ex.Message);
            }
        }
        #endregion

        #region View
        private void semiLogScaleToolStripMenuItem_Click(object sender, EventArgs e) { SetScaleType(1); }

        private void linerScaleToolStripMenuItem_Click(object sender, EventArgs e) { SetScaleType(0); }

        /// <summary>
        /// ScaleType 1 is semi-log and 0 linear, and both menu ticks are taken from the same value,
        /// so exactly one of them is ticked.
        /// </summary>
        private void SetScaleType(int type)
        {
            m_stockchart.ScaleType = type;
            semiLogScaleToolStripMenuItem.Checked = type == 1;
            linerScaleToolStripMenuItem.Checked = type == 0;
            m_stockchart.Update();
        }

        private void leftAlignmentToolStripMenuItem_Click(object sender, EventArgs e) { SetAlignment(OrientationType.csLeft); }

        private void rightAlignmentToolStripMenuItem_Click(object sender, EventArgs e) { SetAlignment(0); }

        /// <summary>
        /// The left item is ticked for csLeft and the right item for any other value, so exactly
        /// one of the two is ticked.
        /// </summary>
        private void SetAlignment(int alignment)
        {
            m_stockchart.ScaleAlignment = alignment;
            leftAlignmentToolStripMenuItem.Checked = alignment == OrientationType.csLeft;
            rightAlignmentToolStripMenuItem.Checked = alignment != OrientationType.csLeft;
            m_stockchart.Update();
        }

        private void showCrossHairsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // One chained assignment flips the chart property and puts the new value on the menu
            // tick, so the tick and the chart cannot disagree.
            showCrossHairsToolStripMenuItem.Checked = m_stockchart.CrossHairs = !m_stockchart.CrossHairs;
            m_stockchart.Update();
        }

        private void showXGridToolStripMenuItem_Click(object sender, EventArgs e)
        {
            showXGridToolStripMenuItem.Checked = m_stockchart.XGrid = !m_stockchart.XGrid;
            m_stockchart.Update();
        }

        private void showYGridToolStripMenuItem_Click(object sender, EventArgs e)
        {
            showYGridToolStripMenuItem.Checked = m_stockchart.YGrid = !m_stockchart.YGrid;
            m_stockchart.Update();
        }

        private void realTimeModeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Two menu items show the real-time labels, and both get the same tick.
            realTimeModeToolStripMenuItem.Checked = realTimeModeToolStripMenuItem1.Checked = m_stockchart.RealTimeXLabels = !m_stockchart.RealTimeXLabels;
            m_stockchart.Update();
        }

        private void showRecordsForXLabelsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            showRecordsForXLabelsToolStripMenuItem.Checked = m_stockchart.ShowRecordsForXLabels = !m_stockchart.ShowRecordsForXLabels;
            m_stockchart.Update();
        }

        private void panelSeparatorsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            panelSeparatorsToolStripMenuItem.Checked = m_stockchart.HorizontalSeparators = !m_stockchart.HorizontalSeparators;
            m_stockchart.Update();
        }

        private void TitleBordersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TitleBordersToolStripMenuItem.Checked = m_stockchart.DisplayTitleBorder = !m_stockchart.DisplayTitleBorder;
            m_stockchart.Update();
        }

        private void displayTitlesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            displayTitlesToolStripMenuItem.Checked = displayTiltlesToolStripMenuItem.Checked = m_stockchart.DisplayTitles = !m_stockchart.DisplayTitles;
            m_stockchart.Update();
        }

        private void disToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Both info box items are ticked together. No redraw follows, because
            // m_stockchart_ItemLeftClick reads the flag on each click.
            disToolStripMenuItem.Checked = displayLeftClickInfoBoxToolStripMenuItem.Checked = m_stockchart.DisplayInfoText = !m_stockchart.DisplayInfoText;
        }

        /// <summary>"max,min" of the price panel's scale.</summary>
        private void setYScaleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Expects two numbers such as "120,95". A cancel, a wrong count of parts, an
            // unparsable part or a maximum not above the minimum changes nothing. The parts parse
            // in the current culture.
            string text = Ask("Y scale of the price panel: maximum,minimum", "");
            double max, min;
            string[] parts = text == null ? new string[0] : text.Split(',');
            if (parts.Length == 2 && double.TryParse(parts[0], out max) && double.TryParse(parts[1], out min) && max > min)
            {
                m_stockchart.SetYScale(pl, max, min);
                m_stockchart.Update();
            }
        }

        private void resetYScaleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // No Update follows the reset here.
            m_stockchart.ResetYScale(pl);
        }

        private void scaleDecimalsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int decimals;
            // A cancel, a non-number or a value outside 0 to 6 is ignored; the current precision
            // is offered as the default answer.
            if (int.TryParse(Ask("Decimals on the scale (0 to 6)", m_stockchart.ScalePrecision.ToString()), out decimals) && decimals >= 0 && decimals <= 6)
            {
                m_stockchart.ScalePrecision = decimals;
                m_stockchart.Update();
            }
        }
        #endregion

        #region Drawing
        /// <summary>The next drag on the chart draws the study; each gets its own key, so several can stand.</summary>
        private void DrawStudy(ObjectType type)
        {
            // lineitems is shared with bitmap symbols and only goes up here, so with lineitems at
            // 3 a trend line gets the key lsTrendLine4 and these commands never reuse a key.
            m_stockchart.DrawLineStudy(type, type.ToString() + (++lineitems));
        }

        private void trendLineToolStripMenuItem_Click(object sender, EventArgs e) { DrawStudy(ObjectType.lsTrendLine); }
        private void ellipseToolStripMenuItem_Click(object sender, EventArgs e) { DrawStudy(ObjectType.lsEllipse); }
        private void rectangleToolStripMenuItem_Click(object sender, EventArgs e) { DrawStudy(ObjectType.lsRectangle); }
        private void speedLinesToolStripMenuItem_Click(object sender, EventArgs e) { DrawStudy(ObjectType.lsSpeedLines); }
        private void gannFanToolStripMenuItem_Click(object sender, EventArgs e) { DrawStudy(ObjectType.lsGannFan); }
        private void fibonacciArcsToolStripMenuItem_Click(object sender, EventArgs e) { DrawStudy(ObjectType.lsFibonacciArcs); }
        private void fibonacciFanToolStripMenuItem_Click(object sender, EventArgs e) { DrawStudy(ObjectType.lsFibonacciFan); }
        private void fibonacciRetracementsToolStripMenuItem_Click(object sender, EventArgs e) { DrawStudy(ObjectType.lsFibonacciRetracements); }
        private void fibonacciToolStripMenuItem_Click(object sender, EventArgs e) { DrawStudy(ObjectType.lsFibonacciTimeZones); }
        private void tironeLevelsToolStripMenuItem_Click(object sender, EventArgs e) { DrawStudy(ObjectType.lsTironeLevels); }
        private void quadrantLinesToolStripMenuItem_Click(object sender, EventArgs e) { DrawStudy(ObjectType.lsQuadrantLines); }
        private void raffRegressionToolStripMenuItem_Click(object sender, EventArgs e) { DrawStudy(ObjectType.lsRaffRegression); }
        private void errorChannelsToolStripMenuItem_Click(object sender, EventArgs e) { DrawStudy(ObjectType.lsErrorChannel); }

        /// <summary>A click on the Line Study item itself starts a trend line, the first study it lists.</summary>
        private void lineStudyToolStripMenuItem_Click(object sender, EventArgs e) { DrawStudy(ObjectType.lsTrendLine); }

        private void addFileBMPSymbolToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Symbols take their numbers from the same counter as the studies, so their keys
            // differ from each other and from the study keys.
            using (OpenFileDialog dlg = new OpenFileDialog { Filter = "Bitmap files (*.bmp)|*.bmp" })
                if (dlg.ShowDialog() == DialogResult.OK)
                    m_stockchart.AddSymbolObject(dlg.FileName, "Symbol" + (++lineitems));
        }

        /// <summary>Removes the study or symbol last right-clicked.</summary>
        private void deleteObjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A series is never removed here. Only a study or symbol is removed, and nothing
            // happens while symbolName is empty.
            if (m_objectType != ObjectType.otSeries && !string.IsNullOrEmpty(symbolName))
                m_stockchart.RemoveObject(symbolName);
        }
        #endregion

        #region Colours and styles
        private void foreColorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Color c = m_stockchart.ChartForeColor;
            if (PickColor(ref c)) { m_stockchart.ChartForeColor = c; m_stockchart.Update(); }
        }

        private void backColorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Color c = m_stockchart.ChartBackColor;
            if (PickColor(ref c)) { m_stockchart.ChartBackColor = c; m_stockchart.BackGradientTop = m_stockchart.BackGradientBottom = Color.Empty; m_stockchart.Update(); }
        }

        private void gridColorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Color c = m_stockchart.GridColor;
            if (PickColor(ref c)) { m_stockchart.GridColor = c; m_stockchart.Update(); }
        }

        private void upTickColorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Color c = m_stockchart.UpColor;
            if (PickColor(ref c)) { m_stockchart.UpColor = c; m_stockchart.Update(); }
        }

        private void downTickColorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Color c = m_stockchart.DownColor;
            if (PickColor(ref c)) { m_stockchart.DownColor = c; m_stockchart.Update(); }
        }

        private void seriesColorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog opens on blue, not on the series' current colour. The choice goes to the
            // selected series as an OLE colour value.
            Color c = Color.Blue;
            if (PickColor(ref c)) { m_stockchart.set_SeriesColor(SelectedSeries(), ColorTranslator.ToOle(c)); m_stockchart.Update(); }
        }

        private void gradientTopColorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Color c = m_stockchart.BackGradientTop;
            if (PickColor(ref c)) { m_stockchart.BackGradientTop = c; m_stockchart.Update(); }
        }

        private void gradientValueViewColorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Color c = m_stockchart.ValueViewGradientTop;
            // One colour is written to both value-view gradient ends, which gives a flat fill, and
            // no Update follows. The left-click tip takes its back colour from the top end.
            if (PickColor(ref c)) m_stockchart.ValueViewGradientTop = m_stockchart.ValueViewGradientBottom = c;
        }

        private void candleWickWidthToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int width;
            // A width outside 1 to 10 pixels, a cancel or a non-number leaves the wick as it is.
            if (int.TryParse(Ask("Candle wick width (1 to 10 pixels)", m_stockchart.WickWidth.ToString()), out width) && width >= 1 && width <= 10)
            {
                m_stockchart.WickWidth = width;
                m_stockchart.Update();
            }
        }

        private void threeDStyleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            threeDStyleToolStripMenuItem.Checked = threeDStyleToolStripMenuItem1.Checked = m_stockchart.ThreeDStyle = !m_stockchart.ThreeDStyle;
            m_stockchart.Update();
        }

        private void standardToolStripMenuItem_Click(object sender, EventArgs e) { SetBarStyle(0); }

        private void candleToolStripMenuItem_Click(object sender, EventArgs e) { SetBarStyle(1); }

        /// <summary>
        /// 0 is standard bars and 1 is candles; the two ticks follow the same value.
        /// </summary>
        private void SetBarStyle(int style)
        {
            m_stockchart.BarStyle = style;
            standardToolStripMenuItem.Checked = style == 0;
            candleToolStripMenuItem.Checked = style == 1;
            m_stockchart.Update();
        }

        private void showWideCandlesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            showWideCandlesToolStripMenuItem.Checked = m_stockchart.WideCandles = !m_stockchart.WideCandles;
            m_stockchart.Update();
        }

        private void displayDarvasBoxesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            displayDarvasBoxesToolStripMenuItem.Checked = m_stockchart.DarvasBoxes = !m_stockchart.DarvasBoxes;
            m_stockchart.Update();
        }

        /// <summary>The price styles are listed afresh (m_stockchart_EnumPriceStyle fills both menus).</summary>
        private void priceStyleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Both price style menus are emptied first because m_stockchart_EnumPriceStyle appends
            // to them on each listing; otherwise every click would add the styles again.
            priceStyleToolStripMenuItem.DropDownItems.Clear();
            priceStyleToolStripMenuItem1.DropDownItems.Clear();
            m_stockchart.EnumPriceStyles();
        }

        private void priceStyleToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Either menu item rebuilds both lists.
            priceStyleToolStripMenuItem_Click(sender, e);
        }

        private void m_stockchart_EnumPriceStyle(object sender, AxSTOCKCHARTXLib._DStockChartXEvents_EnumPriceStyleEvent e)
        {
            // Each reported style gets an item in both menus, and the item that matches the
            // chart's current PriceStyle is ticked.
            foreach (ToolStripMenuItem menu in new[] { priceStyleToolStripMenuItem, priceStyleToolStripMenuItem1 })
            {
                // The click handler captures this local copy rather than e, so it keeps this
                // event's style. A click sets both the chart's PriceStyle and the priceStyle
                // field.
                int style = e.styleType;
                ToolStripMenuItem item = new ToolStripMenuItem(e.name) { Checked = m_stockchart.PriceStyle == style };
                item.Click += delegate { m_stockchart.PriceStyle = priceStyle = style; m_stockchart.Update(); };
                menu.DropDownItems.Add(item);
            }
        }
        #endregion

        #region Data and indicators
        private void getMaxValueToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The value is shown rounded to two decimals, so 101.456 appears as 101.46.
            MessageBox.Show(SelectedSeries() + ": " + m_stockchart.GetMaxValue(SelectedSeries()).ToString("0.00"), "Maximum Value");
        }

        private void getMinValueToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show(SelectedSeries() + ": " + m_stockchart.GetMinValue(SelectedSeries()).ToString("0.00"), "Minimum Value");
        }

        private void getSeriesValueToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int record;
            // Proposes the record after the one under the pointer; a cancel or a non-number shows
            // nothing.
            if (int.TryParse(Ask("Record number of " + SelectedSeries(), (mouseRecord + 1).ToString()), out record))
                MessageBox.Show(SelectedSeries() + " [" + record + "]: " + m_stockchart.GetValue(SelectedSeries(), record).ToString("0.00"), "Series Value");
        }

        /// <summary>"record,value" replaces one value of the selected series.</summary>
        private void setSeriesValueToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Expects "record,value" such as "12,101.5", with the proposed text starting at the
            // record after the pointer. No Update follows the change.
            string text = Ask("Record number,new value of " + SelectedSeries(), (mouseRecord + 1) + ",");
            string[] parts = text == null ? new string[0] : text.Split(',');
            int record;
            double value;
            if (parts.Length == 2 && int.TryParse(parts[0], out record) && double.TryParse(parts[1], out value))
                m_stockchart.SetValue(SelectedSeries(), record, value);
        }

        private void m_stockchart_EnumIndicator(object sender, AxSTOCKCHARTXLib._DStockChartXEvents_EnumIndicatorEvent e)
        {
            // A name reported more than once is kept only once.
            if (!indicatorNames.Contains(e.indicatorName))
                indicatorNames.Add(e.indicatorName);
        }

        /// <summary>Adds the chart's indicator (a moving average over the periods asked) on the price panel and lists it.</summary>
        private void technicalAnalysisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The names are requested only while the list is empty; if it is still empty at the
            // next check, the command does nothing.
            if (indicatorNames.Count == 0)
                m_stockchart.EnumIndicators();
            int periods;
            if (indicatorNames.Count == 0 || !int.TryParse(Ask(indicatorNames[0] + ": periods", "10"), out periods) || periods < 1)
                return;
            // indicatorno gives each added indicator its own name: with first name X, 14 periods
            // and indicatorno at 2, the name is "X (14) 3".
            string name = indicatorNames[0] + " (" + periods + ") " + (++indicatorno);
            // The indicator is computed from the series SelectedSeries gives at the moment it is
            // added.
            m_stockchart.AddIndicator(name, SelectedSeries(), periods, pl);
            // The added-indicators menu only lists the names; these items get no click handler
            // here.
            addedIndicatorsToolStripMenuItem.DropDownItems.Add(name);
            m_stockchart.Update();
        }

        private void tradedVolumeInEODToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The tick flips first, and the visibility of the volume series then follows it.
            tradedVolumeInEODToolStripMenuItem.Checked = !tradedVolumeInEODToolStripMenuItem.Checked;
            m_stockchart.set_SeriesVisible(m_stockchart.Symbol + ".volume", tradedVolumeInEODToolStripMenuItem.Checked);
            m_stockchart.Update();
        }
        #endregion

        #region Pickers
        /// <summary>
        /// Shows or hides the benchmark by drawing the chart again (both displays read the box); the tick enables the
        /// index pickers, with the first exchange (and so its first index) chosen when none is.
        /// </summary>
        private void chbBenchMark_CheckedChanged(object sender, EventArgs e)
        {
            // Both index pickers are enabled or disabled with the benchmark tick.
            cmbIndexExg.Enabled = cmbIndex.Enabled = chbBenchMark.Checked;
            // Choosing the first exchange raises cmbIndexExg_SelectedIndexChanged, which fills the
            // index list and picks its first entry.
            if (chbBenchMark.Checked && cmbIndexExg.SelectedIndex < 0 && cmbIndexExg.Items.Count > 0)
                cmbIndexExg.SelectedIndex = 0;
            // No chart is drawn until addSymol has taken a contract.
            if (!string.IsNullOrEmpty(m_Symbol))
                showChart();
        }

        /// <summary>Lists the chosen exchange's indices for the benchmark.</summary>
        private void cmbIndexExg_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The old list is cleared first so that no index of another exchange remains; an
            // exchange missing from IndexHelpDictionary leaves the box empty.
            cmbIndex.Items.Clear();
            if (cmbIndexExg.SelectedItem != null && ExchangeHelper.IndexHelpDictionary.ContainsKey(cmbIndexExg.SelectedItem.ToString()))
                foreach (string name in ExchangeHelper.IndexHelpDictionary[cmbIndexExg.SelectedItem.ToString()].IndexAndSubject.Keys)
                    cmbIndex.Items.Add(name);
            // Selecting the first index keeps a benchmark chosen whenever the exchange has any
            // index.
            if (cmbIndex.Items.Count > 0)
                cmbIndex.SelectedIndex = 0;
        }

        /// <summary>The date range and the EOD volume apply to end-of-day charts only.</summary>
        private void m_endofDay_CheckedChanged(object sender, EventArgs e)
        {
            // Intraday charts disable the date pickers and the EOD volume command.
            fromdateTimePicker.Enabled = todateTimePicker.Enabled = tradedVolumeInEODToolStripMenuItem.Enabled = m_endofDay.Checked;
        }

        private void m_intraDay_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio buttons share this logic, so a switch either way updates the pickers; it
            // reads m_endofDay.Checked, not the sender.
            m_endofDay_CheckedChanged(sender, e);
        }
        #endregion

        #region Chart events
        /// <summary>A series opens the chart menu; a study or symbol the Delete Object menu.</summary>
        private void m_stockchart_ItemRightClick(object sender, AxSTOCKCHARTXLib._DStockChartXEvents_ItemRightClickEvent e)
        {
            // The clicked name and type are kept for the delete command and SelectedSeries.
            symbolName = e.name;
            m_objectType = e.objectType;
            (e.objectType == ObjectType.otSeries ? contextMenuStrip1 : contextMenuStrip3).Show(m_stockchart, e.x, e.y);
        }

        /// <summary>With the left-click info box on, shows the clicked series' value at that record.</summary>
        private void m_stockchart_ItemLeftClick(object sender, AxSTOCKCHARTXLib._DStockChartXEvents_ItemLeftClickEvent e)
        {
            // The record shown is mouseRecord + 1, the same offset the value commands use. The tip
            // appears 10 pixels right of and below the click and closes after 3000 ms.
            if (m_stockchart.DisplayInfoText)
                new ToolTip { BackColor = m_stockchart.ValueViewGradientTop }.Show(e.name + ": " + m_stockchart.GetValue(e.name, mouseRecord + 1).ToString("0.00"), m_stockchart, e.x + 10, e.y + 10, 3000);
        }

        private void m_stockchart_MouseMoveEvent(object sender, AxSTOCKCHARTXLib._DStockChartXEvents_MouseMoveEvent e)
        {
            // Updated on every move so that commands opened later know the record under the
            // pointer.
            mouseRecord = e.record;
        }

        private void m_stockchart_SelectSeries(object sender, AxSTOCKCHARTXLib._DStockChartXEvents_SelectSeriesEvent e)
        {
            // Selecting a series makes it the target of the value and colour commands.
            symbolName = e.name;
            m_objectType = ObjectType.otSeries;
        }

        /// <summary>Delete removes the selected object; the left and right arrows scroll one record.</summary>
        private void m_stockchart_OnKeyUp(object sender, AxSTOCKCHARTXLib._DStockChartXEvents_OnKeyUpEvent e)
        {
            // Delete goes through the delete menu handler, so the same checks on symbolName and
            // m_objectType apply.
            if (e.nChar == (int)Keys.Delete)
                deleteObjectToolStripMenuItem_Click(sender, EventArgs.Empty);
            else if (e.nChar == (int)Keys.Left)
                m_stockchart.ScrollLeft(1);
            else if (e.nChar == (int)Keys.Right)
                m_stockchart.ScrollRight(1);
        }

        /// <summary>A click on the chart gives it the keyboard, so its key commands work.</summary>
        private void m_stockchart_OnLButtonDown(object sender, EventArgs e)
        {
            clicked = true;
            // Focus moves to the chart, so OnKeyUp receives the arrow and Delete keys.
            ActiveControl = m_stockchart;
        }
        #endregion
    }
}
