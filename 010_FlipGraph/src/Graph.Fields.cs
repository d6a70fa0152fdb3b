using Trading;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using AxSTOCKCHARTXLib;
using STOCKCHARTXLib;
using AxMSComDlg;
using System;

namespace FlipGraph
{
    public partial class Graph : MagicForm
    {
        #region controls
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveCharfToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadChartToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printChartToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem restoreToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem scaleTypeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem semiLogScaleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem linerScaleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem scaleAlignmentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rightAlignmentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem leftAlignmentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gridToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showXGridToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showYGridToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem scaleDecimalsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem realTimeModeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showRecordsForXLabelsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem panelSeparatorsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem TitleBordersToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem displayTitlesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem disToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setYScaleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem resetYScaleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showCrossHairsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tradedVolumeInEODToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem drawingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addLineStudyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem trendLineToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ellipseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rectangleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem speedLinesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gannFanToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fibonacciArcsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fibonacciFanToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fibonacciRetracementsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fibonacciToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tironeLevelsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem quadrantLinesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem raffRegressionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem errorChannelsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addFileBMPSymbolToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem colorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem foreColorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem backColorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gridColorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem upTickColorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem downTickColorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem seriesColorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gradientTopColorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gradientValueViewColorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stylesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem candleWickWidthToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem threeDStyleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem barStyleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem standardToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem candleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showWideCandlesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem displayDarvasBoxesToolStripMenuItem;
        /// <summary>
        /// Filled together with priceStyleToolStripMenuItem, one item per style, by the
        /// EnumPriceStyle handler.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem priceStyleToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem dataToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem getMaxValueToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem getMinValueToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem getSeriesValueToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setSeriesValueToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem technicalAnalysisToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ContentsToolStripMenuItem;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// The date pickers and tradedVolumeInEODToolStripMenuItem are enabled only while
        /// m_endofDay is checked.
        /// </summary>
        private System.Windows.Forms.DateTimePicker fromdateTimePicker;
        private System.Windows.Forms.DateTimePicker todateTimePicker;
        private System.Windows.Forms.Label lblCode;
        public System.Windows.Forms.ComboBox cmbScripcode;
        public System.Windows.Forms.ComboBox cmbSeries;
        private System.Windows.Forms.Label lblSeries;
        public System.Windows.Forms.ComboBox cmbExchange;
        private System.Windows.Forms.Label lblExchange;
        public System.Windows.Forms.ComboBox cmbStrike;
        public System.Windows.Forms.ComboBox cmbDate;
        public System.Windows.Forms.ComboBox cmbSymbol;
        public System.Windows.Forms.ComboBox cmbInstType;
        public System.Windows.Forms.ComboBox cmbOptType;
        private System.Windows.Forms.Label lblOptType;
        private System.Windows.Forms.Label StrikePrice;
        private System.Windows.Forms.Label lblExpDate;
        private System.Windows.Forms.Label lblSymbol;
        private System.Windows.Forms.Label lblInsType;
        private System.Windows.Forms.RadioButton m_intraDay;
        private System.Windows.Forms.RadioButton m_endofDay;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// cmbIndexExg and cmbIndex are enabled only while chbBenchMark is ticked.
        /// </summary>
        public System.Windows.Forms.ComboBox cmbIndexExg;
        private Label lblBench;
        private CheckBox chbBenchMark;
        private ComboBox cmbIndex;
        private AxCommonDialog CD1;
        /// <summary>
        /// Shown when a series is right-clicked. contextMenuStrip3 is shown for a study or symbol.
        /// </summary>
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem priceStyleToolStripMenuItem;
        private ToolStripMenuItem technicalAnalysisToolStripMenuItem;
        private ToolStripMenuItem lineStudyToolStripMenuItem;
        private ToolStripMenuItem trendLineToolStripMenuItem1;
        private ToolStripMenuItem ellipseToolStripMenuItem1;
        private ToolStripMenuItem rectangleToolStripMenuItem1;
        private ToolStripMenuItem speedLinesToolStripMenuItem1;
        private ToolStripMenuItem gannFanToolStripMenuItem1;
        private ToolStripMenuItem fibonacciArcsToolStripMenuItem1;
        private ToolStripMenuItem fibonacciFanToolStripMenuItem1;
        private ToolStripMenuItem fibonacciRToolStripMenuItem;
        private ToolStripMenuItem fibocacciTimeZonesToolStripMenuItem;
        private ToolStripMenuItem tironeLevelsToolStripMenuItem1;
        private ToolStripMenuItem quadrantLinesToolStripMenuItem1;
        private ToolStripMenuItem raffRegressionToolStripMenuItem1;
        private ToolStripMenuItem errorChannelsToolStripMenuItem1;
        /// <summary>
        /// Its Checked mirrors displayTitlesToolStripMenuItem. displayLeftClickInfoBox mirrors
        /// disToolStripMenuItem, and the realTimeMode1 and threeDStyle1 twins mirror their main
        /// items.
        /// </summary>
        private ToolStripMenuItem displayTiltlesToolStripMenuItem;
        private ToolStripMenuItem displayLeftClickInfoBoxToolStripMenuItem;
        private ToolStripMenuItem realTimeModeToolStripMenuItem1;
        private ToolStripMenuItem threeDStyleToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem maximumValueToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem minimumValueToolStripMenuItem;
        /// <summary>
        /// Lists the name of each indicator added to the chart.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem addedIndicatorsToolStripMenuItem;
        private ContextMenuStrip contextMenuStrip3;
        private System.Windows.Forms.ToolStripMenuItem deleteObjectToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton toolStripButtonLAlign;
        private System.Windows.Forms.ToolStripButton toolStripButtonRAlign;
        private System.Windows.Forms.ToolStripButton toolStripButtonSave;
        private System.Windows.Forms.ToolStripButton toolStripButtonOpen;
        private System.Windows.Forms.ToolStripButton toolStripButtonPrint;
        private System.Windows.Forms.ToolStripButton toolStripButtonXGrid;
        private System.Windows.Forms.ToolStripButton toolStripButtonYGrid;
        private System.Windows.Forms.ToolStripButton toolStripButtonTrendLine;
        private System.Windows.Forms.ToolStripButton toolStripButtonEllipse;
        private System.Windows.Forms.ToolStripButton toolStripButtonRectangle;
        private System.Windows.Forms.ToolStripButton toolStripButtonSpeedLines;
        private System.Windows.Forms.ToolStripButton toolStripButtonGannFan;
        private System.Windows.Forms.ToolStripButton toolStripButtonFibArcs;
        private System.Windows.Forms.ToolStripButton toolStripButtonFibRetra;
        private System.Windows.Forms.ToolStripButton btnZoomOut;
        private System.Windows.Forms.ToolStripButton btnZoomIn;
        private System.Windows.Forms.ToolStripButton btnMoveLeft;
        private System.Windows.Forms.ToolStripButton btnMoveRight;
        private System.Windows.Forms.ToolStripButton toolStripButtonZoom;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private Panel panel3;
        public AxStockChartX m_stockchart;
        private SplitContainer splitContainer1;
        #endregion

        // Member variables
        public List<string> a_SymList;
        public List<string> a_DateList;
        public List<string> a_strikeList;
        IndexHelper indexhelp;
        CiRecord m_record;
        CiRecord m_indexRecord;
        CiRecord m_underlying;
        CiRecord m_InitialRecord;
        CiRecord m_InitialIndexRecord;
        RecordUpdater m_recUpdater;
        RecordUpdater m_recIndexUpdater;
        RecordUpdater m_underUpdater;
        RecordUpdater m_InitialRecUpdater;
        RecordUpdater m_InitialIndexRecUpdater;
        Trading.WebRefSummary.WsSummary websum;
        Trading.WebRefSummary.scripEOD[] scrip;
        Trading.WebRefSummary.scripEOD[] indexMove;
        Workspace pWrkSpc;
        DoUpdateDelegate d;
        double d_LTPrice;
        double d_Index;
        double d_Under;
        TimeSpan timeSpan;
        /// <summary>
        /// Passed as the panel to SetYScale, ResetYScale and AddIndicator.
        /// </summary>
        int pl;
        int pv;
        int pu;
        string m_Exchange;
        string m_Symbol;
        string m_Series;
        string m_InstType;
        string m_ExpDate;
        string m_Strike;
        string m_OptType;
        string m_Index;
        string m_IndexExg;
        string m_name;
        string from;
        string to;
        int updateCount;
        /// <summary>
        /// Raised once per added indicator and appended to its name, so two indicators with the
        /// same periods still get distinct names.
        /// </summary>
        int indicatorno;
        int studyPanel;
        /// <summary>
        /// pricetime and price are read as a pair by PlotTicks. Item i of one goes with item i of
        /// the other, the pair ends at the shorter list, and entries that fail to parse are
        /// skipped.
        /// </summary>
        ArrayList pricetime;
        ArrayList indextime;
        ArrayList price;
        ArrayList index;
        /// <summary>
        /// under and underTime form a second pair, and index with indextime a third, read the same
        /// way.
        /// </summary>
        ArrayList under;
        ArrayList underTime;
        bool linestudy;
        bool clicked;
        bool serverError;
        bool isZoom;
        bool wrongPanel;
        /// <summary>
        /// Set true at the end of DoUpdate, after all three series are plotted and the chart
        /// updated.
        /// </summary>
        bool DoUpadateOver;
        /// <summary>
        /// symbolName and m_objectType hold the name and kind of the item last right-clicked or
        /// selected. Delete Object and the series commands act on them.
        /// </summary>
        string symbolName;
        SortedList<string, string> symbolMessage;
        InputBox f;
        ObjectType m_objectType;
        /// <summary>
        /// A Windows Forms timer, so its ticks run on the UI thread.
        /// </summary>
        System.Windows.Forms.Timer myTimer;
        StreamWriter swLog;

        /// <summary>
        /// Static: one value shared by every Graph window in the process, not one per window.
        /// </summary>
        static double s_index;
        static double s_price;
        // Begin Date and Time...
        DateTime S_time1;
        DateTime S_time2;
        // End Date and Time...

        double Ptime;
        double Itime;
        public string VenueID;
        string[] Strric;
        string[] StrricIndx;
        string StrRic;
        string StrIndxRic;
        string symbID;
        string SymbIDIndx;
        /// <summary>
        /// Static, so all Graph windows share this one reference.
        /// </summary>
        static Graph m_Graph;

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // disposing is false when called from the finalizer; other managed objects are left
            // alone then. components is null when the designer created none.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // Runs on both paths, so the base form always releases its handle.
            base.Dispose(disposing);
        }
        #endregion
    }  
}
