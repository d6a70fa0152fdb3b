namespace FlipGraph
{
    public partial class Graph : Trading.MagicForm
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Graph));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveCharfToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadChartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printChartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.restoreToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.scaleTypeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.semiLogScaleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.linerScaleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.scaleAlignmentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rightAlignmentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.leftAlignmentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gridToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showXGridToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showYGridToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.scaleDecimalsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.realTimeModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showRecordsForXLabelsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panelSeparatorsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TitleBordersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.displayTitlesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.disToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setYScaleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resetYScaleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showCrossHairsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tradedVolumeInEODToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.drawingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addLineStudyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.trendLineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ellipseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rectangleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.speedLinesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gannFanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fibonacciArcsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fibonacciFanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fibonacciRetracementsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fibonacciToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tironeLevelsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.quadrantLinesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.raffRegressionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.errorChannelsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addFileBMPSymbolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.colorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.foreColorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.backColorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gridColorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.upTickColorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.downTickColorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.seriesColorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gradientTopColorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gradientValueViewColorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stylesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.candleWickWidthToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.threeDStyleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.barStyleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.standardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.candleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showWideCandlesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.displayDarvasBoxesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.priceStyleToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.dataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.getMaxValueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.getMinValueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.getSeriesValueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setSeriesValueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.technicalAnalysisToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ContentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cmbIndexExg = new System.Windows.Forms.ComboBox();
            this.lblBench = new System.Windows.Forms.Label();
            this.chbBenchMark = new System.Windows.Forms.CheckBox();
            this.cmbIndex = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_intraDay = new System.Windows.Forms.RadioButton();
            this.m_endofDay = new System.Windows.Forms.RadioButton();
            this.lblTo = new System.Windows.Forms.Label();
            this.lblFrom = new System.Windows.Forms.Label();
            this.fromdateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.todateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.lblCode = new System.Windows.Forms.Label();
            this.cmbScripcode = new System.Windows.Forms.ComboBox();
            this.cmbSeries = new System.Windows.Forms.ComboBox();
            this.lblSeries = new System.Windows.Forms.Label();
            this.cmbExchange = new System.Windows.Forms.ComboBox();
            this.lblExchange = new System.Windows.Forms.Label();
            this.cmbStrike = new System.Windows.Forms.ComboBox();
            this.cmbDate = new System.Windows.Forms.ComboBox();
            this.cmbSymbol = new System.Windows.Forms.ComboBox();
            this.cmbInstType = new System.Windows.Forms.ComboBox();
            this.cmbOptType = new System.Windows.Forms.ComboBox();
            this.lblOptType = new System.Windows.Forms.Label();
            this.StrikePrice = new System.Windows.Forms.Label();
            this.lblExpDate = new System.Windows.Forms.Label();
            this.lblSymbol = new System.Windows.Forms.Label();
            this.lblInsType = new System.Windows.Forms.Label();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.priceStyleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.technicalAnalysisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lineStudyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.trendLineToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ellipseToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.rectangleToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.speedLinesToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.gannFanToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.fibonacciArcsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.fibonacciFanToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.fibonacciRToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fibocacciTimeZonesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tironeLevelsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.quadrantLinesToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.raffRegressionToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.errorChannelsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.displayTiltlesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.displayLeftClickInfoBoxToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.realTimeModeToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.threeDStyleToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.maximumValueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.minimumValueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addedIndicatorsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonYGrid = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonFibRetra = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonTrendLine = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSpeedLines = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonLAlign = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonRAlign = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonOpen = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonXGrid = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonEllipse = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonRectangle = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonGannFan = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonFibArcs = new System.Windows.Forms.ToolStripButton();
            this.btnZoomIn = new System.Windows.Forms.ToolStripButton();
            this.btnZoomOut = new System.Windows.Forms.ToolStripButton();
            this.btnMoveLeft = new System.Windows.Forms.ToolStripButton();
            this.btnMoveRight = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonZoom = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.CD1 = new AxMSComDlg.AxCommonDialog();
            this.contextMenuStrip3 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.deleteObjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel3 = new System.Windows.Forms.Panel();
            this.m_stockchart = new AxSTOCKCHARTXLib.AxStockChartX();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.menuStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CD1)).BeginInit();
            this.contextMenuStrip3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_stockchart)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.drawingToolStripMenuItem,
            this.colorToolStripMenuItem,
            this.stylesToolStripMenuItem,
            this.dataToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(835, 24);
            this.menuStrip1.TabIndex = 27;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveCharfToolStripMenuItem,
            this.loadChartToolStripMenuItem,
            this.printChartToolStripMenuItem,
            this.restoreToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(35, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // saveCharfToolStripMenuItem
            // 
            this.saveCharfToolStripMenuItem.Name = "saveCharfToolStripMenuItem";
            this.saveCharfToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.saveCharfToolStripMenuItem.Text = "Save Graph";
            this.saveCharfToolStripMenuItem.Click += new System.EventHandler(this.saveCharfToolStripMenuItem_Click);
            // 
            // loadChartToolStripMenuItem
            // 
            this.loadChartToolStripMenuItem.Name = "loadChartToolStripMenuItem";
            this.loadChartToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.loadChartToolStripMenuItem.Text = "Open Graph";
            this.loadChartToolStripMenuItem.Click += new System.EventHandler(this.loadChartToolStripMenuItem_Click);
            // 
            // printChartToolStripMenuItem
            // 
            this.printChartToolStripMenuItem.Name = "printChartToolStripMenuItem";
            this.printChartToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.printChartToolStripMenuItem.Text = "Print Graph";
            this.printChartToolStripMenuItem.Click += new System.EventHandler(this.printChartToolStripMenuItem_Click);
            // 
            // restoreToolStripMenuItem
            // 
            this.restoreToolStripMenuItem.Name = "restoreToolStripMenuItem";
            this.restoreToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.restoreToolStripMenuItem.Text = "Reload Graph";
            this.restoreToolStripMenuItem.Click += new System.EventHandler(this.restoreToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Visible = false;
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.scaleTypeToolStripMenuItem,
            this.scaleAlignmentToolStripMenuItem,
            this.gridToolStripMenuItem,
            this.scaleDecimalsToolStripMenuItem,
            this.realTimeModeToolStripMenuItem,
            this.showRecordsForXLabelsToolStripMenuItem,
            this.panelSeparatorsToolStripMenuItem,
            this.TitleBordersToolStripMenuItem,
            this.displayTitlesToolStripMenuItem,
            this.disToolStripMenuItem,
            this.setYScaleToolStripMenuItem,
            this.resetYScaleToolStripMenuItem,
            this.showCrossHairsToolStripMenuItem,
            this.tradedVolumeInEODToolStripMenuItem});
            this.viewToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(41, 20);
            this.viewToolStripMenuItem.Text = "View";
            // 
            // scaleTypeToolStripMenuItem
            // 
            this.scaleTypeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.semiLogScaleToolStripMenuItem,
            this.linerScaleToolStripMenuItem});
            this.scaleTypeToolStripMenuItem.Name = "scaleTypeToolStripMenuItem";
            this.scaleTypeToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.scaleTypeToolStripMenuItem.Text = "Scale Type";
            // 
            // semiLogScaleToolStripMenuItem
            // 
            this.semiLogScaleToolStripMenuItem.Checked = true;
            this.semiLogScaleToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.semiLogScaleToolStripMenuItem.Name = "semiLogScaleToolStripMenuItem";
            this.semiLogScaleToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.semiLogScaleToolStripMenuItem.Text = "SemiLog Scale";
            this.semiLogScaleToolStripMenuItem.Click += new System.EventHandler(this.semiLogScaleToolStripMenuItem_Click);
            // 
            // linerScaleToolStripMenuItem
            // 
            this.linerScaleToolStripMenuItem.Name = "linerScaleToolStripMenuItem";
            this.linerScaleToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.linerScaleToolStripMenuItem.Text = "Liner Scale";
            this.linerScaleToolStripMenuItem.Click += new System.EventHandler(this.linerScaleToolStripMenuItem_Click);
            // 
            // scaleAlignmentToolStripMenuItem
            // 
            this.scaleAlignmentToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rightAlignmentToolStripMenuItem,
            this.leftAlignmentToolStripMenuItem});
            this.scaleAlignmentToolStripMenuItem.Name = "scaleAlignmentToolStripMenuItem";
            this.scaleAlignmentToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.scaleAlignmentToolStripMenuItem.Text = "Scale Alignment";
            // 
            // rightAlignmentToolStripMenuItem
            // 
            this.rightAlignmentToolStripMenuItem.Name = "rightAlignmentToolStripMenuItem";
            this.rightAlignmentToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.rightAlignmentToolStripMenuItem.Text = "Right Alignment";
            this.rightAlignmentToolStripMenuItem.Click += new System.EventHandler(this.rightAlignmentToolStripMenuItem_Click);
            // 
            // leftAlignmentToolStripMenuItem
            // 
            this.leftAlignmentToolStripMenuItem.Checked = true;
            this.leftAlignmentToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.leftAlignmentToolStripMenuItem.Name = "leftAlignmentToolStripMenuItem";
            this.leftAlignmentToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.leftAlignmentToolStripMenuItem.Text = "Left Alignment";
            this.leftAlignmentToolStripMenuItem.Click += new System.EventHandler(this.leftAlignmentToolStripMenuItem_Click);
            // 
            // gridToolStripMenuItem
            // 
            this.gridToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showXGridToolStripMenuItem,
            this.showYGridToolStripMenuItem});
            this.gridToolStripMenuItem.Name = "gridToolStripMenuItem";
            this.gridToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.gridToolStripMenuItem.Text = "Grid";
            // 
            // showXGridToolStripMenuItem
            // 
            this.showXGridToolStripMenuItem.Name = "showXGridToolStripMenuItem";
            this.showXGridToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.showXGridToolStripMenuItem.Text = "Show XGrid";
            this.showXGridToolStripMenuItem.Click += new System.EventHandler(this.showXGridToolStripMenuItem_Click);
            // 
            // showYGridToolStripMenuItem
            // 
            this.showYGridToolStripMenuItem.Checked = true;
            this.showYGridToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showYGridToolStripMenuItem.Name = "showYGridToolStripMenuItem";
            this.showYGridToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.showYGridToolStripMenuItem.Text = "Show YGrid";
            this.showYGridToolStripMenuItem.Click += new System.EventHandler(this.showYGridToolStripMenuItem_Click);
            // 
            // scaleDecimalsToolStripMenuItem
            // 
            this.scaleDecimalsToolStripMenuItem.Name = "scaleDecimalsToolStripMenuItem";
            this.scaleDecimalsToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.scaleDecimalsToolStripMenuItem.Text = "Scale Decimals";
            this.scaleDecimalsToolStripMenuItem.Click += new System.EventHandler(this.scaleDecimalsToolStripMenuItem_Click);
            // 
            // realTimeModeToolStripMenuItem
            // 
            this.realTimeModeToolStripMenuItem.Name = "realTimeModeToolStripMenuItem";
            this.realTimeModeToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.realTimeModeToolStripMenuItem.Text = "Real Time Mode";
            this.realTimeModeToolStripMenuItem.Click += new System.EventHandler(this.realTimeModeToolStripMenuItem_Click);
            // 
            // showRecordsForXLabelsToolStripMenuItem
            // 
            this.showRecordsForXLabelsToolStripMenuItem.Name = "showRecordsForXLabelsToolStripMenuItem";
            this.showRecordsForXLabelsToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.showRecordsForXLabelsToolStripMenuItem.Text = "Show Records For X Labels";
            this.showRecordsForXLabelsToolStripMenuItem.Click += new System.EventHandler(this.showRecordsForXLabelsToolStripMenuItem_Click);
            // 
            // panelSeparatorsToolStripMenuItem
            // 
            this.panelSeparatorsToolStripMenuItem.Name = "panelSeparatorsToolStripMenuItem";
            this.panelSeparatorsToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.panelSeparatorsToolStripMenuItem.Text = "Panel Separators";
            this.panelSeparatorsToolStripMenuItem.Click += new System.EventHandler(this.panelSeparatorsToolStripMenuItem_Click);
            // 
            // TitleBordersToolStripMenuItem
            // 
            this.TitleBordersToolStripMenuItem.Name = "TitleBordersToolStripMenuItem";
            this.TitleBordersToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.TitleBordersToolStripMenuItem.Text = "Tiltle Border";
            this.TitleBordersToolStripMenuItem.Click += new System.EventHandler(this.TitleBordersToolStripMenuItem_Click);
            // 
            // displayTitlesToolStripMenuItem
            // 
            this.displayTitlesToolStripMenuItem.Checked = true;
            this.displayTitlesToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.displayTitlesToolStripMenuItem.Name = "displayTitlesToolStripMenuItem";
            this.displayTitlesToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.displayTitlesToolStripMenuItem.Text = "Display Titles";
            this.displayTitlesToolStripMenuItem.Click += new System.EventHandler(this.displayTitlesToolStripMenuItem_Click);
            // 
            // disToolStripMenuItem
            // 
            this.disToolStripMenuItem.Checked = true;
            this.disToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.disToolStripMenuItem.Name = "disToolStripMenuItem";
            this.disToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.disToolStripMenuItem.Text = "Display LeftClickInfo Box";
            this.disToolStripMenuItem.Click += new System.EventHandler(this.disToolStripMenuItem_Click);
            // 
            // setYScaleToolStripMenuItem
            // 
            this.setYScaleToolStripMenuItem.Name = "setYScaleToolStripMenuItem";
            this.setYScaleToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.setYScaleToolStripMenuItem.Text = "Set Y Scale";
            this.setYScaleToolStripMenuItem.Click += new System.EventHandler(this.setYScaleToolStripMenuItem_Click);
            // 
            // resetYScaleToolStripMenuItem
            // 
            this.resetYScaleToolStripMenuItem.Name = "resetYScaleToolStripMenuItem";
            this.resetYScaleToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.resetYScaleToolStripMenuItem.Text = "Reset Y Scale";
            this.resetYScaleToolStripMenuItem.Click += new System.EventHandler(this.resetYScaleToolStripMenuItem_Click);
            // 
            // showCrossHairsToolStripMenuItem
            // 
            this.showCrossHairsToolStripMenuItem.Name = "showCrossHairsToolStripMenuItem";
            this.showCrossHairsToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.showCrossHairsToolStripMenuItem.Text = "Show Cross Hairs";
            this.showCrossHairsToolStripMenuItem.Click += new System.EventHandler(this.showCrossHairsToolStripMenuItem_Click);
            // 
            // tradedVolumeInEODToolStripMenuItem
            // 
            this.tradedVolumeInEODToolStripMenuItem.Checked = true;
            this.tradedVolumeInEODToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tradedVolumeInEODToolStripMenuItem.Name = "tradedVolumeInEODToolStripMenuItem";
            this.tradedVolumeInEODToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.tradedVolumeInEODToolStripMenuItem.Text = "Traded Volume in EOD";
            this.tradedVolumeInEODToolStripMenuItem.Click += new System.EventHandler(this.tradedVolumeInEODToolStripMenuItem_Click);
            // 
            // drawingToolStripMenuItem
            // 
            this.drawingToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addLineStudyToolStripMenuItem,
            this.addFileBMPSymbolToolStripMenuItem});
            this.drawingToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.drawingToolStripMenuItem.Name = "drawingToolStripMenuItem";
            this.drawingToolStripMenuItem.Size = new System.Drawing.Size(58, 20);
            this.drawingToolStripMenuItem.Text = "Drawing";
            // 
            // addLineStudyToolStripMenuItem
            // 
            this.addLineStudyToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.trendLineToolStripMenuItem,
            this.ellipseToolStripMenuItem,
            this.rectangleToolStripMenuItem,
            this.speedLinesToolStripMenuItem,
            this.gannFanToolStripMenuItem,
            this.fibonacciArcsToolStripMenuItem,
            this.fibonacciFanToolStripMenuItem,
            this.fibonacciRetracementsToolStripMenuItem,
            this.fibonacciToolStripMenuItem,
            this.tironeLevelsToolStripMenuItem,
            this.quadrantLinesToolStripMenuItem,
            this.raffRegressionToolStripMenuItem,
            this.errorChannelsToolStripMenuItem});
            this.addLineStudyToolStripMenuItem.Name = "addLineStudyToolStripMenuItem";
            this.addLineStudyToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.addLineStudyToolStripMenuItem.Text = "Add Line Study";
            // 
            // trendLineToolStripMenuItem
            // 
            this.trendLineToolStripMenuItem.Name = "trendLineToolStripMenuItem";
            this.trendLineToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.trendLineToolStripMenuItem.Text = "Trend Line ";
            this.trendLineToolStripMenuItem.Click += new System.EventHandler(this.trendLineToolStripMenuItem_Click);
            // 
            // ellipseToolStripMenuItem
            // 
            this.ellipseToolStripMenuItem.Name = "ellipseToolStripMenuItem";
            this.ellipseToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.ellipseToolStripMenuItem.Text = "Ellipse";
            this.ellipseToolStripMenuItem.Click += new System.EventHandler(this.ellipseToolStripMenuItem_Click);
            // 
            // rectangleToolStripMenuItem
            // 
            this.rectangleToolStripMenuItem.Name = "rectangleToolStripMenuItem";
            this.rectangleToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.rectangleToolStripMenuItem.Text = "Rectangle";
            this.rectangleToolStripMenuItem.Click += new System.EventHandler(this.rectangleToolStripMenuItem_Click);
            // 
            // speedLinesToolStripMenuItem
            // 
            this.speedLinesToolStripMenuItem.Name = "speedLinesToolStripMenuItem";
            this.speedLinesToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.speedLinesToolStripMenuItem.Text = "Speed Lines";
            this.speedLinesToolStripMenuItem.Click += new System.EventHandler(this.speedLinesToolStripMenuItem_Click);
            // 
            // gannFanToolStripMenuItem
            // 
            this.gannFanToolStripMenuItem.Name = "gannFanToolStripMenuItem";
            this.gannFanToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.gannFanToolStripMenuItem.Text = "Gann Fan";
            this.gannFanToolStripMenuItem.Click += new System.EventHandler(this.gannFanToolStripMenuItem_Click);
            // 
            // fibonacciArcsToolStripMenuItem
            // 
            this.fibonacciArcsToolStripMenuItem.Name = "fibonacciArcsToolStripMenuItem";
            this.fibonacciArcsToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.fibonacciArcsToolStripMenuItem.Text = "Fibonacci Arcs";
            this.fibonacciArcsToolStripMenuItem.Click += new System.EventHandler(this.fibonacciArcsToolStripMenuItem_Click);
            // 
            // fibonacciFanToolStripMenuItem
            // 
            this.fibonacciFanToolStripMenuItem.Name = "fibonacciFanToolStripMenuItem";
            this.fibonacciFanToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.fibonacciFanToolStripMenuItem.Text = "Fibonacci Fan";
            this.fibonacciFanToolStripMenuItem.Click += new System.EventHandler(this.fibonacciFanToolStripMenuItem_Click);
            // 
            // fibonacciRetracementsToolStripMenuItem
            // 
            this.fibonacciRetracementsToolStripMenuItem.Name = "fibonacciRetracementsToolStripMenuItem";
            this.fibonacciRetracementsToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.fibonacciRetracementsToolStripMenuItem.Text = "Fibonacci Retracements";
            this.fibonacciRetracementsToolStripMenuItem.Click += new System.EventHandler(this.fibonacciRetracementsToolStripMenuItem_Click);
            // 
            // fibonacciToolStripMenuItem
            // 
            this.fibonacciToolStripMenuItem.Name = "fibonacciToolStripMenuItem";
            this.fibonacciToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.fibonacciToolStripMenuItem.Text = "Fibonacci Time Zones";
            this.fibonacciToolStripMenuItem.Click += new System.EventHandler(this.fibonacciToolStripMenuItem_Click);
            // 
            // tironeLevelsToolStripMenuItem
            // 
            this.tironeLevelsToolStripMenuItem.Name = "tironeLevelsToolStripMenuItem";
            this.tironeLevelsToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.tironeLevelsToolStripMenuItem.Text = "Tirone Levels";
            this.tironeLevelsToolStripMenuItem.Click += new System.EventHandler(this.tironeLevelsToolStripMenuItem_Click);
            // 
            // quadrantLinesToolStripMenuItem
            // 
            this.quadrantLinesToolStripMenuItem.Name = "quadrantLinesToolStripMenuItem";
            this.quadrantLinesToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.quadrantLinesToolStripMenuItem.Text = "Quadrant Lines";
            this.quadrantLinesToolStripMenuItem.Click += new System.EventHandler(this.quadrantLinesToolStripMenuItem_Click);
            // 
            // raffRegressionToolStripMenuItem
            // 
            this.raffRegressionToolStripMenuItem.Name = "raffRegressionToolStripMenuItem";
            this.raffRegressionToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.raffRegressionToolStripMenuItem.Text = "Raff Regression";
            this.raffRegressionToolStripMenuItem.Click += new System.EventHandler(this.raffRegressionToolStripMenuItem_Click);
            // 
            // errorChannelsToolStripMenuItem
            // 
            this.errorChannelsToolStripMenuItem.Name = "errorChannelsToolStripMenuItem";
            this.errorChannelsToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.errorChannelsToolStripMenuItem.Text = "Error Channels";
            this.errorChannelsToolStripMenuItem.Click += new System.EventHandler(this.errorChannelsToolStripMenuItem_Click);
            // 
            // addFileBMPSymbolToolStripMenuItem
            // 
            this.addFileBMPSymbolToolStripMenuItem.Name = "addFileBMPSymbolToolStripMenuItem";
            this.addFileBMPSymbolToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.addFileBMPSymbolToolStripMenuItem.Text = "Add File BMP Symbol";
            this.addFileBMPSymbolToolStripMenuItem.Click += new System.EventHandler(this.addFileBMPSymbolToolStripMenuItem_Click);
            // 
            // colorToolStripMenuItem
            // 
            this.colorToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.foreColorToolStripMenuItem,
            this.backColorToolStripMenuItem,
            this.gridColorToolStripMenuItem,
            this.upTickColorToolStripMenuItem,
            this.downTickColorToolStripMenuItem,
            this.seriesColorToolStripMenuItem,
            this.gradientTopColorToolStripMenuItem,
            this.gradientValueViewColorToolStripMenuItem});
            this.colorToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.colorToolStripMenuItem.Name = "colorToolStripMenuItem";
            this.colorToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.colorToolStripMenuItem.Text = "Color";
            // 
            // foreColorToolStripMenuItem
            // 
            this.foreColorToolStripMenuItem.Name = "foreColorToolStripMenuItem";
            this.foreColorToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.foreColorToolStripMenuItem.Text = "Fore Color";
            this.foreColorToolStripMenuItem.Click += new System.EventHandler(this.foreColorToolStripMenuItem_Click);
            // 
            // backColorToolStripMenuItem
            // 
            this.backColorToolStripMenuItem.Name = "backColorToolStripMenuItem";
            this.backColorToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.backColorToolStripMenuItem.Text = "Back Color";
            this.backColorToolStripMenuItem.Click += new System.EventHandler(this.backColorToolStripMenuItem_Click);
            // 
            // gridColorToolStripMenuItem
            // 
            this.gridColorToolStripMenuItem.Name = "gridColorToolStripMenuItem";
            this.gridColorToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.gridColorToolStripMenuItem.Text = "Grid Color";
            this.gridColorToolStripMenuItem.Click += new System.EventHandler(this.gridColorToolStripMenuItem_Click);
            // 
            // upTickColorToolStripMenuItem
            // 
            this.upTickColorToolStripMenuItem.Name = "upTickColorToolStripMenuItem";
            this.upTickColorToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.upTickColorToolStripMenuItem.Text = "Up TickColor";
            this.upTickColorToolStripMenuItem.Click += new System.EventHandler(this.upTickColorToolStripMenuItem_Click);
            // 
            // downTickColorToolStripMenuItem
            // 
            this.downTickColorToolStripMenuItem.Name = "downTickColorToolStripMenuItem";
            this.downTickColorToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.downTickColorToolStripMenuItem.Text = "Down TickColor";
            this.downTickColorToolStripMenuItem.Click += new System.EventHandler(this.downTickColorToolStripMenuItem_Click);
            // 
            // seriesColorToolStripMenuItem
            // 
            this.seriesColorToolStripMenuItem.Name = "seriesColorToolStripMenuItem";
            this.seriesColorToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.seriesColorToolStripMenuItem.Text = "Series Color";
            this.seriesColorToolStripMenuItem.Click += new System.EventHandler(this.seriesColorToolStripMenuItem_Click);
            // 
            // gradientTopColorToolStripMenuItem
            // 
            this.gradientTopColorToolStripMenuItem.Name = "gradientTopColorToolStripMenuItem";
            this.gradientTopColorToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.gradientTopColorToolStripMenuItem.Text = "Gradient BackGround Color";
            this.gradientTopColorToolStripMenuItem.Click += new System.EventHandler(this.gradientTopColorToolStripMenuItem_Click);
            // 
            // gradientValueViewColorToolStripMenuItem
            // 
            this.gradientValueViewColorToolStripMenuItem.Name = "gradientValueViewColorToolStripMenuItem";
            this.gradientValueViewColorToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.gradientValueViewColorToolStripMenuItem.Text = "Left Click InfoBox Color";
            this.gradientValueViewColorToolStripMenuItem.Click += new System.EventHandler(this.gradientValueViewColorToolStripMenuItem_Click);
            // 
            // stylesToolStripMenuItem
            // 
            this.stylesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.candleWickWidthToolStripMenuItem,
            this.threeDStyleToolStripMenuItem,
            this.barStyleToolStripMenuItem,
            this.showWideCandlesToolStripMenuItem,
            this.displayDarvasBoxesToolStripMenuItem,
            this.priceStyleToolStripMenuItem1});
            this.stylesToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.stylesToolStripMenuItem.Name = "stylesToolStripMenuItem";
            this.stylesToolStripMenuItem.Size = new System.Drawing.Size(48, 20);
            this.stylesToolStripMenuItem.Text = "Styles";
            // 
            // candleWickWidthToolStripMenuItem
            // 
            this.candleWickWidthToolStripMenuItem.Name = "candleWickWidthToolStripMenuItem";
            this.candleWickWidthToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.candleWickWidthToolStripMenuItem.Text = "Candle WickWidth";
            this.candleWickWidthToolStripMenuItem.Click += new System.EventHandler(this.candleWickWidthToolStripMenuItem_Click);
            // 
            // threeDStyleToolStripMenuItem
            // 
            this.threeDStyleToolStripMenuItem.Name = "threeDStyleToolStripMenuItem";
            this.threeDStyleToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.threeDStyleToolStripMenuItem.Text = "ThreeDStyle";
            this.threeDStyleToolStripMenuItem.Click += new System.EventHandler(this.threeDStyleToolStripMenuItem_Click);
            // 
            // barStyleToolStripMenuItem
            // 
            this.barStyleToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.standardToolStripMenuItem,
            this.candleToolStripMenuItem});
            this.barStyleToolStripMenuItem.Name = "barStyleToolStripMenuItem";
            this.barStyleToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.barStyleToolStripMenuItem.Text = "Bar Style";
            // 
            // standardToolStripMenuItem
            // 
            this.standardToolStripMenuItem.Name = "standardToolStripMenuItem";
            this.standardToolStripMenuItem.Size = new System.Drawing.Size(129, 22);
            this.standardToolStripMenuItem.Text = "Standard";
            this.standardToolStripMenuItem.Click += new System.EventHandler(this.standardToolStripMenuItem_Click);
            // 
            // candleToolStripMenuItem
            // 
            this.candleToolStripMenuItem.Checked = true;
            this.candleToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.candleToolStripMenuItem.Name = "candleToolStripMenuItem";
            this.candleToolStripMenuItem.Size = new System.Drawing.Size(129, 22);
            this.candleToolStripMenuItem.Text = "Candle";
            this.candleToolStripMenuItem.Click += new System.EventHandler(this.candleToolStripMenuItem_Click);
            // 
            // showWideCandlesToolStripMenuItem
            // 
            this.showWideCandlesToolStripMenuItem.Name = "showWideCandlesToolStripMenuItem";
            this.showWideCandlesToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.showWideCandlesToolStripMenuItem.Text = "Show Wide Candles";
            this.showWideCandlesToolStripMenuItem.Click += new System.EventHandler(this.showWideCandlesToolStripMenuItem_Click);
            // 
            // displayDarvasBoxesToolStripMenuItem
            // 
            this.displayDarvasBoxesToolStripMenuItem.Name = "displayDarvasBoxesToolStripMenuItem";
            this.displayDarvasBoxesToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.displayDarvasBoxesToolStripMenuItem.Text = "Display Darvas Boxes";
            this.displayDarvasBoxesToolStripMenuItem.Click += new System.EventHandler(this.displayDarvasBoxesToolStripMenuItem_Click);
            // 
            // priceStyleToolStripMenuItem1
            // 
            this.priceStyleToolStripMenuItem1.Name = "priceStyleToolStripMenuItem1";
            this.priceStyleToolStripMenuItem1.Size = new System.Drawing.Size(188, 22);
            this.priceStyleToolStripMenuItem1.Text = "Price Style";
            this.priceStyleToolStripMenuItem1.Click += new System.EventHandler(this.priceStyleToolStripMenuItem1_Click);
            // 
            // dataToolStripMenuItem
            // 
            this.dataToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.getMaxValueToolStripMenuItem,
            this.getMinValueToolStripMenuItem,
            this.getSeriesValueToolStripMenuItem,
            this.setSeriesValueToolStripMenuItem,
            this.technicalAnalysisToolStripMenuItem1});
            this.dataToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.dataToolStripMenuItem.Name = "dataToolStripMenuItem";
            this.dataToolStripMenuItem.Size = new System.Drawing.Size(42, 20);
            this.dataToolStripMenuItem.Text = "Data";
            // 
            // getMaxValueToolStripMenuItem
            // 
            this.getMaxValueToolStripMenuItem.Name = "getMaxValueToolStripMenuItem";
            this.getMaxValueToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.getMaxValueToolStripMenuItem.Text = "Get Max Value";
            this.getMaxValueToolStripMenuItem.Click += new System.EventHandler(this.getMaxValueToolStripMenuItem_Click);
            // 
            // getMinValueToolStripMenuItem
            // 
            this.getMinValueToolStripMenuItem.Name = "getMinValueToolStripMenuItem";
            this.getMinValueToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.getMinValueToolStripMenuItem.Text = "Get Min Value";
            this.getMinValueToolStripMenuItem.Click += new System.EventHandler(this.getMinValueToolStripMenuItem_Click);
            // 
            // getSeriesValueToolStripMenuItem
            // 
            this.getSeriesValueToolStripMenuItem.Name = "getSeriesValueToolStripMenuItem";
            this.getSeriesValueToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.getSeriesValueToolStripMenuItem.Text = "Get Series Value";
            this.getSeriesValueToolStripMenuItem.Click += new System.EventHandler(this.getSeriesValueToolStripMenuItem_Click);
            // 
            // setSeriesValueToolStripMenuItem
            // 
            this.setSeriesValueToolStripMenuItem.Name = "setSeriesValueToolStripMenuItem";
            this.setSeriesValueToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.setSeriesValueToolStripMenuItem.Text = "Set Series Value";
            this.setSeriesValueToolStripMenuItem.Click += new System.EventHandler(this.setSeriesValueToolStripMenuItem_Click);
            // 
            // technicalAnalysisToolStripMenuItem1
            // 
            this.technicalAnalysisToolStripMenuItem1.Name = "technicalAnalysisToolStripMenuItem1";
            this.technicalAnalysisToolStripMenuItem1.Size = new System.Drawing.Size(171, 22);
            this.technicalAnalysisToolStripMenuItem1.Text = "Technical Analysis";
            this.technicalAnalysisToolStripMenuItem1.Click += new System.EventHandler(this.technicalAnalysisToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ContentsToolStripMenuItem});
            this.helpToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // ContentsToolStripMenuItem
            // 
            this.ContentsToolStripMenuItem.Name = "ContentsToolStripMenuItem";
            this.ContentsToolStripMenuItem.Size = new System.Drawing.Size(129, 22);
            this.ContentsToolStripMenuItem.Text = "Contents";
            this.ContentsToolStripMenuItem.Click += new System.EventHandler(this.ContentsToolStripMenuItem_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnRefresh);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.lblTo);
            this.panel1.Controls.Add(this.lblFrom);
            this.panel1.Controls.Add(this.fromdateTimePicker);
            this.panel1.Controls.Add(this.todateTimePicker);
            this.panel1.Controls.Add(this.lblCode);
            this.panel1.Controls.Add(this.cmbScripcode);
            this.panel1.Controls.Add(this.cmbSeries);
            this.panel1.Controls.Add(this.lblSeries);
            this.panel1.Controls.Add(this.cmbExchange);
            this.panel1.Controls.Add(this.lblExchange);
            this.panel1.Controls.Add(this.cmbStrike);
            this.panel1.Controls.Add(this.cmbDate);
            this.panel1.Controls.Add(this.cmbSymbol);
            this.panel1.Controls.Add(this.cmbInstType);
            this.panel1.Controls.Add(this.cmbOptType);
            this.panel1.Controls.Add(this.lblOptType);
            this.panel1.Controls.Add(this.StrikePrice);
            this.panel1.Controls.Add(this.lblExpDate);
            this.panel1.Controls.Add(this.lblSymbol);
            this.panel1.Controls.Add(this.lblInsType);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(835, 42);
            this.panel1.TabIndex = 77;
            // 
            // btnRefresh
            // 
            this.btnRefresh.BackColor = System.Drawing.SystemColors.Control;
            this.btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnRefresh.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRefresh.Location = new System.Drawing.Point(836, 16);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(56, 23);
            this.btnRefresh.TabIndex = 81;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = false;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.cmbIndexExg);
            this.panel2.Controls.Add(this.lblBench);
            this.panel2.Controls.Add(this.chbBenchMark);
            this.panel2.Controls.Add(this.cmbIndex);
            this.panel2.Location = new System.Drawing.Point(688, 2);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(148, 42);
            this.panel2.TabIndex = 85;
            // 
            // cmbIndexExg
            // 
            this.cmbIndexExg.DropDownHeight = 144;
            this.cmbIndexExg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIndexExg.Enabled = false;
            this.cmbIndexExg.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmbIndexExg.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbIndexExg.FormattingEnabled = true;
            this.cmbIndexExg.IntegralHeight = false;
            this.cmbIndexExg.Location = new System.Drawing.Point(3, 18);
            this.cmbIndexExg.MaxDropDownItems = 5;
            this.cmbIndexExg.Name = "cmbIndexExg";
            this.cmbIndexExg.Size = new System.Drawing.Size(48, 21);
            this.cmbIndexExg.TabIndex = 79;
            this.cmbIndexExg.SelectedIndexChanged += new System.EventHandler(this.cmbIndexExg_SelectedIndexChanged);
            this.cmbIndexExg.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbIndexExg_KeyDown);
            // 
            // lblBench
            // 
            this.lblBench.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBench.Location = new System.Drawing.Point(26, 2);
            this.lblBench.Name = "lblBench";
            this.lblBench.Size = new System.Drawing.Size(118, 13);
            this.lblBench.TabIndex = 86;
            this.lblBench.Text = "Include Bench Mark";
            // 
            // chbBenchMark
            // 
            this.chbBenchMark.AutoSize = true;
            this.chbBenchMark.Location = new System.Drawing.Point(5, 2);
            this.chbBenchMark.Name = "chbBenchMark";
            this.chbBenchMark.Size = new System.Drawing.Size(15, 14);
            this.chbBenchMark.TabIndex = 78;
            this.chbBenchMark.UseVisualStyleBackColor = true;
            this.chbBenchMark.CheckedChanged += new System.EventHandler(this.chbBenchMark_CheckedChanged);
            // 
            // cmbIndex
            // 
            this.cmbIndex.DropDownHeight = 144;
            this.cmbIndex.Enabled = false;
            this.cmbIndex.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmbIndex.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbIndex.FormattingEnabled = true;
            this.cmbIndex.IntegralHeight = false;
            this.cmbIndex.Location = new System.Drawing.Point(52, 18);
            this.cmbIndex.Name = "cmbIndex";
            this.cmbIndex.Size = new System.Drawing.Size(94, 21);
            this.cmbIndex.TabIndex = 80;
            this.cmbIndex.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbIndex_KeyDown);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.m_intraDay);
            this.groupBox1.Controls.Add(this.m_endofDay);
            this.groupBox1.Location = new System.Drawing.Point(-1, -3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(75, 45);
            this.groupBox1.TabIndex = 83;
            this.groupBox1.TabStop = false;
            // 
            // m_intraDay
            // 
            this.m_intraDay.BackColor = System.Drawing.SystemColors.Control;
            this.m_intraDay.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_intraDay.Location = new System.Drawing.Point(1, 9);
            this.m_intraDay.MinimumSize = new System.Drawing.Size(68, 17);
            this.m_intraDay.Name = "m_intraDay";
            this.m_intraDay.Size = new System.Drawing.Size(71, 17);
            this.m_intraDay.TabIndex = 15;
            this.m_intraDay.TabStop = true;
            this.m_intraDay.Text = "Intra Day";
            this.m_intraDay.UseVisualStyleBackColor = false;
            this.m_intraDay.CheckedChanged += new System.EventHandler(this.m_intraDay_CheckedChanged);
            // 
            // m_endofDay
            // 
            this.m_endofDay.BackColor = System.Drawing.SystemColors.Control;
            this.m_endofDay.Checked = true;
            this.m_endofDay.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_endofDay.Location = new System.Drawing.Point(1, 26);
            this.m_endofDay.MinimumSize = new System.Drawing.Size(68, 17);
            this.m_endofDay.Name = "m_endofDay";
            this.m_endofDay.Size = new System.Drawing.Size(68, 17);
            this.m_endofDay.TabIndex = 14;
            this.m_endofDay.TabStop = true;
            this.m_endofDay.Text = "EOD       ";
            this.m_endofDay.UseVisualStyleBackColor = false;
            this.m_endofDay.CheckedChanged += new System.EventHandler(this.m_endofDay_CheckedChanged);
            // 
            // lblTo
            // 
            this.lblTo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTo.Location = new System.Drawing.Point(621, 5);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(63, 13);
            this.lblTo.TabIndex = 78;
            this.lblTo.Text = "To";
            // 
            // lblFrom
            // 
            this.lblFrom.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFrom.Location = new System.Drawing.Point(555, 5);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(51, 14);
            this.lblFrom.TabIndex = 77;
            this.lblFrom.Text = "From";
            // 
            // fromdateTimePicker
            // 
            this.fromdateTimePicker.CustomFormat = "dd/MM/yyyy";
            this.fromdateTimePicker.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fromdateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.fromdateTimePicker.Location = new System.Drawing.Point(553, 19);
            this.fromdateTimePicker.Name = "fromdateTimePicker";
            this.fromdateTimePicker.Size = new System.Drawing.Size(68, 21);
            this.fromdateTimePicker.TabIndex = 75;
            // 
            // todateTimePicker
            // 
            this.todateTimePicker.CustomFormat = "dd/MM/yyyy";
            this.todateTimePicker.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.todateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.todateTimePicker.Location = new System.Drawing.Point(621, 19);
            this.todateTimePicker.Name = "todateTimePicker";
            this.todateTimePicker.Size = new System.Drawing.Size(66, 21);
            this.todateTimePicker.TabIndex = 76;
            this.todateTimePicker.KeyDown += new System.Windows.Forms.KeyEventHandler(this.todateTimePicker_KeyDown);
            // 
            // lblCode
            // 
            this.lblCode.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCode.Location = new System.Drawing.Point(131, 5);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(60, 13);
            this.lblCode.TabIndex = 74;
            this.lblCode.Text = "Scrip.Code";
            // 
            // cmbScripcode
            // 
            this.cmbScripcode.DropDownHeight = 144;
            this.cmbScripcode.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmbScripcode.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbScripcode.FormattingEnabled = true;
            this.cmbScripcode.IntegralHeight = false;
            this.cmbScripcode.Location = new System.Drawing.Point(131, 19);
            this.cmbScripcode.MaxDropDownItems = 5;
            this.cmbScripcode.Name = "cmbScripcode";
            this.cmbScripcode.Size = new System.Drawing.Size(61, 21);
            this.cmbScripcode.TabIndex = 60;
            this.cmbScripcode.Leave += new System.EventHandler(this.Combo_Leave);
            this.cmbScripcode.SelectedIndexChanged += new System.EventHandler(this.cmbScripcode_SelectedIndexChanged);
            this.cmbScripcode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbScripcode_KeyPress);
            this.cmbScripcode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbScripcode_KeyDown);
            // 
            // cmbSeries
            // 
            this.cmbSeries.DropDownHeight = 144;
            this.cmbSeries.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSeries.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmbSeries.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSeries.FormattingEnabled = true;
            this.cmbSeries.IntegralHeight = false;
            this.cmbSeries.Location = new System.Drawing.Point(336, 19);
            this.cmbSeries.MaxDropDownItems = 5;
            this.cmbSeries.Name = "cmbSeries";
            this.cmbSeries.Size = new System.Drawing.Size(40, 21);
            this.cmbSeries.TabIndex = 65;
            this.cmbSeries.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbSeries_KeyDown);
            // 
            // lblSeries
            // 
            this.lblSeries.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSeries.Location = new System.Drawing.Point(336, 5);
            this.lblSeries.Name = "lblSeries";
            this.lblSeries.Size = new System.Drawing.Size(43, 13);
            this.lblSeries.TabIndex = 73;
            this.lblSeries.Text = "Series";
            // 
            // cmbExchange
            // 
            this.cmbExchange.DropDownHeight = 144;
            this.cmbExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExchange.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmbExchange.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbExchange.FormattingEnabled = true;
            this.cmbExchange.IntegralHeight = false;
            this.cmbExchange.Location = new System.Drawing.Point(75, 19);
            this.cmbExchange.MaxDropDownItems = 5;
            this.cmbExchange.Name = "cmbExchange";
            this.cmbExchange.Size = new System.Drawing.Size(55, 21);
            this.cmbExchange.TabIndex = 59;
            this.cmbExchange.Leave += new System.EventHandler(this.cmbExchange_Leave);
            this.cmbExchange.SelectionChangeCommitted += new System.EventHandler(this.cmbExchange_SelectionChangeCommitted);
            this.cmbExchange.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbExchange_KeyDown);
            // 
            // lblExchange
            // 
            this.lblExchange.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExchange.Location = new System.Drawing.Point(75, 5);
            this.lblExchange.Name = "lblExchange";
            this.lblExchange.Size = new System.Drawing.Size(54, 13);
            this.lblExchange.TabIndex = 72;
            this.lblExchange.Text = "Exchange";
            // 
            // cmbStrike
            // 
            this.cmbStrike.DropDownHeight = 144;
            this.cmbStrike.Enabled = false;
            this.cmbStrike.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmbStrike.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbStrike.FormattingEnabled = true;
            this.cmbStrike.IntegralHeight = false;
            this.cmbStrike.Location = new System.Drawing.Point(445, 19);
            this.cmbStrike.MaxDropDownItems = 5;
            this.cmbStrike.Name = "cmbStrike";
            this.cmbStrike.Size = new System.Drawing.Size(63, 21);
            this.cmbStrike.TabIndex = 68;
            this.cmbStrike.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbStrike_KeyPress);
            this.cmbStrike.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbStrike_KeyDown);
            // 
            // cmbDate
            // 
            this.cmbDate.DropDownHeight = 144;
            this.cmbDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDate.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmbDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbDate.FormattingEnabled = true;
            this.cmbDate.IntegralHeight = false;
            this.cmbDate.Location = new System.Drawing.Point(378, 19);
            this.cmbDate.MaxDropDownItems = 5;
            this.cmbDate.Name = "cmbDate";
            this.cmbDate.Size = new System.Drawing.Size(65, 21);
            this.cmbDate.TabIndex = 66;
            this.cmbDate.Leave += new System.EventHandler(this.cmbDate_Leave);
            this.cmbDate.SelectionChangeCommitted += new System.EventHandler(this.cmbDate_SelectionChangeCommitted);
            this.cmbDate.SelectedIndexChanged += new System.EventHandler(this.cmbDate_SelectedIndexChanged);
            this.cmbDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbDate_KeyDown);
            // 
            // cmbSymbol
            // 
            this.cmbSymbol.DropDownHeight = 144;
            this.cmbSymbol.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmbSymbol.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSymbol.FormattingEnabled = true;
            this.cmbSymbol.IntegralHeight = false;
            this.cmbSymbol.Location = new System.Drawing.Point(253, 19);
            this.cmbSymbol.MaxDropDownItems = 5;
            this.cmbSymbol.Name = "cmbSymbol";
            this.cmbSymbol.Size = new System.Drawing.Size(81, 21);
            this.cmbSymbol.TabIndex = 63;
            this.cmbSymbol.SelectionChangeCommitted += new System.EventHandler(this.cmbSymbol_SelectionChangeCommitted);
            this.cmbSymbol.SelectedIndexChanged += new System.EventHandler(this.cmbSymbol_SelectedIndexChanged);
            this.cmbSymbol.TextChanged += new System.EventHandler(this.cmbSymbol_TextChanged);
            this.cmbSymbol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbSymbol_KeyDown);
            // 
            // cmbInstType
            // 
            this.cmbInstType.DropDownHeight = 144;
            this.cmbInstType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInstType.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmbInstType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbInstType.FormattingEnabled = true;
            this.cmbInstType.IntegralHeight = false;
            this.cmbInstType.Location = new System.Drawing.Point(193, 19);
            this.cmbInstType.MaxDropDownItems = 5;
            this.cmbInstType.Name = "cmbInstType";
            this.cmbInstType.Size = new System.Drawing.Size(58, 21);
            this.cmbInstType.TabIndex = 61;
            this.cmbInstType.Leave += new System.EventHandler(this.cmbInstType_Leave);
            this.cmbInstType.SelectionChangeCommitted += new System.EventHandler(this.cmbInstType_SelectionChangeCommitted);
            this.cmbInstType.SelectedIndexChanged += new System.EventHandler(this.cmbInstType_SelectedIndexChanged);
            this.cmbInstType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbInstType_KeyDown);
            // 
            // cmbOptType
            // 
            this.cmbOptType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOptType.Enabled = false;
            this.cmbOptType.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmbOptType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbOptType.FormattingEnabled = true;
            this.cmbOptType.Location = new System.Drawing.Point(510, 19);
            this.cmbOptType.Name = "cmbOptType";
            this.cmbOptType.Size = new System.Drawing.Size(40, 21);
            this.cmbOptType.TabIndex = 69;
            this.cmbOptType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbOptType_KeyDown);
            // 
            // lblOptType
            // 
            this.lblOptType.AutoSize = true;
            this.lblOptType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOptType.Location = new System.Drawing.Point(510, 5);
            this.lblOptType.Name = "lblOptType";
            this.lblOptType.Size = new System.Drawing.Size(49, 13);
            this.lblOptType.TabIndex = 71;
            this.lblOptType.Text = "OptType";
            // 
            // StrikePrice
            // 
            this.StrikePrice.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StrikePrice.Location = new System.Drawing.Point(445, 5);
            this.StrikePrice.Name = "StrikePrice";
            this.StrikePrice.Size = new System.Drawing.Size(55, 13);
            this.StrikePrice.TabIndex = 70;
            this.StrikePrice.Text = "Strike Price";
            // 
            // lblExpDate
            // 
            this.lblExpDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExpDate.Location = new System.Drawing.Point(378, 5);
            this.lblExpDate.Name = "lblExpDate";
            this.lblExpDate.Size = new System.Drawing.Size(62, 13);
            this.lblExpDate.TabIndex = 67;
            this.lblExpDate.Text = "Exp.Date";
            // 
            // lblSymbol
            // 
            this.lblSymbol.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSymbol.Location = new System.Drawing.Point(253, 5);
            this.lblSymbol.Name = "lblSymbol";
            this.lblSymbol.Size = new System.Drawing.Size(71, 13);
            this.lblSymbol.TabIndex = 64;
            this.lblSymbol.Text = "Symbol";
            // 
            // lblInsType
            // 
            this.lblInsType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInsType.Location = new System.Drawing.Point(193, 5);
            this.lblInsType.Name = "lblInsType";
            this.lblInsType.Size = new System.Drawing.Size(53, 13);
            this.lblInsType.TabIndex = 62;
            this.lblInsType.Text = "Inst.Type";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.priceStyleToolStripMenuItem,
            this.technicalAnalysisToolStripMenuItem,
            this.lineStudyToolStripMenuItem,
            this.displayTiltlesToolStripMenuItem,
            this.displayLeftClickInfoBoxToolStripMenuItem,
            this.realTimeModeToolStripMenuItem1,
            this.threeDStyleToolStripMenuItem1,
            this.maximumValueToolStripMenuItem,
            this.minimumValueToolStripMenuItem,
            this.addedIndicatorsToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(207, 224);
            // 
            // priceStyleToolStripMenuItem
            // 
            this.priceStyleToolStripMenuItem.Name = "priceStyleToolStripMenuItem";
            this.priceStyleToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.priceStyleToolStripMenuItem.Text = "Price Style";
            this.priceStyleToolStripMenuItem.Click += new System.EventHandler(this.priceStyleToolStripMenuItem_Click);
            // 
            // technicalAnalysisToolStripMenuItem
            // 
            this.technicalAnalysisToolStripMenuItem.Name = "technicalAnalysisToolStripMenuItem";
            this.technicalAnalysisToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.technicalAnalysisToolStripMenuItem.Text = "Technical Analysis";
            this.technicalAnalysisToolStripMenuItem.Click += new System.EventHandler(this.technicalAnalysisToolStripMenuItem_Click);
            // 
            // lineStudyToolStripMenuItem
            // 
            this.lineStudyToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.trendLineToolStripMenuItem1,
            this.ellipseToolStripMenuItem1,
            this.rectangleToolStripMenuItem1,
            this.speedLinesToolStripMenuItem1,
            this.gannFanToolStripMenuItem1,
            this.fibonacciArcsToolStripMenuItem1,
            this.fibonacciFanToolStripMenuItem1,
            this.fibonacciRToolStripMenuItem,
            this.fibocacciTimeZonesToolStripMenuItem,
            this.tironeLevelsToolStripMenuItem1,
            this.quadrantLinesToolStripMenuItem1,
            this.raffRegressionToolStripMenuItem1,
            this.errorChannelsToolStripMenuItem1});
            this.lineStudyToolStripMenuItem.Name = "lineStudyToolStripMenuItem";
            this.lineStudyToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.lineStudyToolStripMenuItem.Text = "Line Study";
            this.lineStudyToolStripMenuItem.Click += new System.EventHandler(this.lineStudyToolStripMenuItem_Click);
            // 
            // trendLineToolStripMenuItem1
            // 
            this.trendLineToolStripMenuItem1.Name = "trendLineToolStripMenuItem1";
            this.trendLineToolStripMenuItem1.Size = new System.Drawing.Size(199, 22);
            this.trendLineToolStripMenuItem1.Text = "Trend Line";
            this.trendLineToolStripMenuItem1.Click += new System.EventHandler(this.trendLineToolStripMenuItem_Click);
            // 
            // ellipseToolStripMenuItem1
            // 
            this.ellipseToolStripMenuItem1.Name = "ellipseToolStripMenuItem1";
            this.ellipseToolStripMenuItem1.Size = new System.Drawing.Size(199, 22);
            this.ellipseToolStripMenuItem1.Text = "Ellipse";
            this.ellipseToolStripMenuItem1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ellipseToolStripMenuItem1.Click += new System.EventHandler(this.ellipseToolStripMenuItem_Click);
            // 
            // rectangleToolStripMenuItem1
            // 
            this.rectangleToolStripMenuItem1.Name = "rectangleToolStripMenuItem1";
            this.rectangleToolStripMenuItem1.Size = new System.Drawing.Size(199, 22);
            this.rectangleToolStripMenuItem1.Text = "Rectangle";
            this.rectangleToolStripMenuItem1.Click += new System.EventHandler(this.rectangleToolStripMenuItem_Click);
            // 
            // speedLinesToolStripMenuItem1
            // 
            this.speedLinesToolStripMenuItem1.Name = "speedLinesToolStripMenuItem1";
            this.speedLinesToolStripMenuItem1.Size = new System.Drawing.Size(199, 22);
            this.speedLinesToolStripMenuItem1.Text = "Speed Lines";
            this.speedLinesToolStripMenuItem1.Click += new System.EventHandler(this.speedLinesToolStripMenuItem_Click);
            // 
            // gannFanToolStripMenuItem1
            // 
            this.gannFanToolStripMenuItem1.Name = "gannFanToolStripMenuItem1";
            this.gannFanToolStripMenuItem1.Size = new System.Drawing.Size(199, 22);
            this.gannFanToolStripMenuItem1.Text = "Gann Fan";
            this.gannFanToolStripMenuItem1.Click += new System.EventHandler(this.gannFanToolStripMenuItem_Click);
            // 
            // fibonacciArcsToolStripMenuItem1
            // 
            this.fibonacciArcsToolStripMenuItem1.Name = "fibonacciArcsToolStripMenuItem1";
            this.fibonacciArcsToolStripMenuItem1.Size = new System.Drawing.Size(199, 22);
            this.fibonacciArcsToolStripMenuItem1.Text = "Fibonacci Arcs";
            this.fibonacciArcsToolStripMenuItem1.Click += new System.EventHandler(this.fibonacciArcsToolStripMenuItem_Click);
            // 
            // fibonacciFanToolStripMenuItem1
            // 
            this.fibonacciFanToolStripMenuItem1.Name = "fibonacciFanToolStripMenuItem1";
            this.fibonacciFanToolStripMenuItem1.Size = new System.Drawing.Size(199, 22);
            this.fibonacciFanToolStripMenuItem1.Text = "Fibonacci Fan";
            this.fibonacciFanToolStripMenuItem1.Click += new System.EventHandler(this.fibonacciFanToolStripMenuItem_Click);
            // 
            // fibonacciRToolStripMenuItem
            // 
            this.fibonacciRToolStripMenuItem.Name = "fibonacciRToolStripMenuItem";
            this.fibonacciRToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.fibonacciRToolStripMenuItem.Text = "Fibonacci Retracements";
            this.fibonacciRToolStripMenuItem.Click += new System.EventHandler(this.fibonacciRetracementsToolStripMenuItem_Click);
            // 
            // fibocacciTimeZonesToolStripMenuItem
            // 
            this.fibocacciTimeZonesToolStripMenuItem.Name = "fibocacciTimeZonesToolStripMenuItem";
            this.fibocacciTimeZonesToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.fibocacciTimeZonesToolStripMenuItem.Text = "Fibocacci Time Zones";
            this.fibocacciTimeZonesToolStripMenuItem.Click += new System.EventHandler(this.fibonacciToolStripMenuItem_Click);
            // 
            // tironeLevelsToolStripMenuItem1
            // 
            this.tironeLevelsToolStripMenuItem1.Name = "tironeLevelsToolStripMenuItem1";
            this.tironeLevelsToolStripMenuItem1.Size = new System.Drawing.Size(199, 22);
            this.tironeLevelsToolStripMenuItem1.Text = "Tirone Levels";
            this.tironeLevelsToolStripMenuItem1.Click += new System.EventHandler(this.tironeLevelsToolStripMenuItem_Click);
            // 
            // quadrantLinesToolStripMenuItem1
            // 
            this.quadrantLinesToolStripMenuItem1.Name = "quadrantLinesToolStripMenuItem1";
            this.quadrantLinesToolStripMenuItem1.Size = new System.Drawing.Size(199, 22);
            this.quadrantLinesToolStripMenuItem1.Text = "Quadrant Lines";
            this.quadrantLinesToolStripMenuItem1.Click += new System.EventHandler(this.quadrantLinesToolStripMenuItem_Click);
            // 
            // raffRegressionToolStripMenuItem1
            // 
            this.raffRegressionToolStripMenuItem1.Name = "raffRegressionToolStripMenuItem1";
            this.raffRegressionToolStripMenuItem1.Size = new System.Drawing.Size(199, 22);
            this.raffRegressionToolStripMenuItem1.Text = "Raff Regression";
            this.raffRegressionToolStripMenuItem1.Click += new System.EventHandler(this.raffRegressionToolStripMenuItem_Click);
            // 
            // errorChannelsToolStripMenuItem1
            // 
            this.errorChannelsToolStripMenuItem1.Name = "errorChannelsToolStripMenuItem1";
            this.errorChannelsToolStripMenuItem1.Size = new System.Drawing.Size(199, 22);
            this.errorChannelsToolStripMenuItem1.Text = "Error Channels";
            this.errorChannelsToolStripMenuItem1.Click += new System.EventHandler(this.errorChannelsToolStripMenuItem_Click);
            // 
            // displayTiltlesToolStripMenuItem
            // 
            this.displayTiltlesToolStripMenuItem.Checked = true;
            this.displayTiltlesToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.displayTiltlesToolStripMenuItem.Name = "displayTiltlesToolStripMenuItem";
            this.displayTiltlesToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.displayTiltlesToolStripMenuItem.Text = "Display Tiltles";
            this.displayTiltlesToolStripMenuItem.Click += new System.EventHandler(this.displayTitlesToolStripMenuItem_Click);
            // 
            // displayLeftClickInfoBoxToolStripMenuItem
            // 
            this.displayLeftClickInfoBoxToolStripMenuItem.Checked = true;
            this.displayLeftClickInfoBoxToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.displayLeftClickInfoBoxToolStripMenuItem.Name = "displayLeftClickInfoBoxToolStripMenuItem";
            this.displayLeftClickInfoBoxToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.displayLeftClickInfoBoxToolStripMenuItem.Text = "Display LeftClick Info Box";
            this.displayLeftClickInfoBoxToolStripMenuItem.Click += new System.EventHandler(this.disToolStripMenuItem_Click);
            // 
            // realTimeModeToolStripMenuItem1
            // 
            this.realTimeModeToolStripMenuItem1.Name = "realTimeModeToolStripMenuItem1";
            this.realTimeModeToolStripMenuItem1.Size = new System.Drawing.Size(206, 22);
            this.realTimeModeToolStripMenuItem1.Text = "Real Time Mode";
            this.realTimeModeToolStripMenuItem1.Click += new System.EventHandler(this.realTimeModeToolStripMenuItem_Click);
            // 
            // threeDStyleToolStripMenuItem1
            // 
            this.threeDStyleToolStripMenuItem1.Name = "threeDStyleToolStripMenuItem1";
            this.threeDStyleToolStripMenuItem1.Size = new System.Drawing.Size(206, 22);
            this.threeDStyleToolStripMenuItem1.Text = "Three D Style";
            this.threeDStyleToolStripMenuItem1.Click += new System.EventHandler(this.threeDStyleToolStripMenuItem_Click);
            // 
            // maximumValueToolStripMenuItem
            // 
            this.maximumValueToolStripMenuItem.Name = "maximumValueToolStripMenuItem";
            this.maximumValueToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.maximumValueToolStripMenuItem.Text = "Maximum Value";
            this.maximumValueToolStripMenuItem.Click += new System.EventHandler(this.getMaxValueToolStripMenuItem_Click);
            // 
            // minimumValueToolStripMenuItem
            // 
            this.minimumValueToolStripMenuItem.Name = "minimumValueToolStripMenuItem";
            this.minimumValueToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.minimumValueToolStripMenuItem.Text = "Minimum Value";
            this.minimumValueToolStripMenuItem.Click += new System.EventHandler(this.getMinValueToolStripMenuItem_Click);
            // 
            // addedIndicatorsToolStripMenuItem
            // 
            this.addedIndicatorsToolStripMenuItem.Name = "addedIndicatorsToolStripMenuItem";
            this.addedIndicatorsToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.addedIndicatorsToolStripMenuItem.Text = "Added Indicators";
            // 
            // toolStrip2
            // 
            this.toolStrip2.Location = new System.Drawing.Point(0, 24);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(835, 25);
            this.toolStrip2.TabIndex = 43;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // toolStripButtonYGrid
            // 
            this.toolStripButtonYGrid.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonYGrid.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonYGrid.Image")));
            this.toolStripButtonYGrid.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonYGrid.Name = "toolStripButtonYGrid";
            this.toolStripButtonYGrid.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonYGrid.Text = "Y Grid";
            this.toolStripButtonYGrid.Click += new System.EventHandler(this.showYGridToolStripMenuItem_Click);
            // 
            // toolStripButtonFibRetra
            // 
            this.toolStripButtonFibRetra.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonFibRetra.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonFibRetra.Image")));
            this.toolStripButtonFibRetra.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonFibRetra.Name = "toolStripButtonFibRetra";
            this.toolStripButtonFibRetra.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonFibRetra.Text = "Fibonacci Retracements";
            this.toolStripButtonFibRetra.Click += new System.EventHandler(this.fibonacciRetracementsToolStripMenuItem_Click);
            // 
            // toolStripButtonTrendLine
            // 
            this.toolStripButtonTrendLine.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonTrendLine.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonTrendLine.Image")));
            this.toolStripButtonTrendLine.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonTrendLine.Name = "toolStripButtonTrendLine";
            this.toolStripButtonTrendLine.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonTrendLine.Text = "Trend Line";
            this.toolStripButtonTrendLine.Click += new System.EventHandler(this.trendLineToolStripMenuItem_Click);
            // 
            // toolStripButtonSpeedLines
            // 
            this.toolStripButtonSpeedLines.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSpeedLines.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSpeedLines.Image")));
            this.toolStripButtonSpeedLines.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSpeedLines.Name = "toolStripButtonSpeedLines";
            this.toolStripButtonSpeedLines.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonSpeedLines.Text = "Speed Lines";
            this.toolStripButtonSpeedLines.Click += new System.EventHandler(this.speedLinesToolStripMenuItem_Click);
            // 
            // toolStripButtonLAlign
            // 
            this.toolStripButtonLAlign.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonLAlign.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonLAlign.Image")));
            this.toolStripButtonLAlign.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonLAlign.Name = "toolStripButtonLAlign";
            this.toolStripButtonLAlign.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonLAlign.Text = "Left Alignment";
            this.toolStripButtonLAlign.Click += new System.EventHandler(this.leftAlignmentToolStripMenuItem_Click);
            // 
            // toolStripButtonRAlign
            // 
            this.toolStripButtonRAlign.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonRAlign.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonRAlign.Image")));
            this.toolStripButtonRAlign.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonRAlign.Name = "toolStripButtonRAlign";
            this.toolStripButtonRAlign.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonRAlign.Text = "Right Alignment";
            this.toolStripButtonRAlign.Click += new System.EventHandler(this.rightAlignmentToolStripMenuItem_Click);
            // 
            // toolStripButtonSave
            // 
            this.toolStripButtonSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSave.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSave.Image")));
            this.toolStripButtonSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSave.Name = "toolStripButtonSave";
            this.toolStripButtonSave.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonSave.Text = "Save Graph";
            this.toolStripButtonSave.Click += new System.EventHandler(this.saveCharfToolStripMenuItem_Click);
            // 
            // toolStripButtonOpen
            // 
            this.toolStripButtonOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonOpen.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonOpen.Image")));
            this.toolStripButtonOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonOpen.Name = "toolStripButtonOpen";
            this.toolStripButtonOpen.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonOpen.Text = "Open Graph";
            this.toolStripButtonOpen.Click += new System.EventHandler(this.loadChartToolStripMenuItem_Click);
            // 
            // toolStripButtonPrint
            // 
            this.toolStripButtonPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonPrint.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonPrint.Image")));
            this.toolStripButtonPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonPrint.Name = "toolStripButtonPrint";
            this.toolStripButtonPrint.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonPrint.Text = "Print Graph";
            this.toolStripButtonPrint.Click += new System.EventHandler(this.printChartToolStripMenuItem_Click);
            // 
            // toolStripButtonXGrid
            // 
            this.toolStripButtonXGrid.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonXGrid.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonXGrid.Image")));
            this.toolStripButtonXGrid.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonXGrid.Name = "toolStripButtonXGrid";
            this.toolStripButtonXGrid.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonXGrid.Text = "X Grid";
            this.toolStripButtonXGrid.Click += new System.EventHandler(this.showXGridToolStripMenuItem_Click);
            // 
            // toolStripButtonEllipse
            // 
            this.toolStripButtonEllipse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonEllipse.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonEllipse.Image")));
            this.toolStripButtonEllipse.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonEllipse.Name = "toolStripButtonEllipse";
            this.toolStripButtonEllipse.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonEllipse.Text = "Ellipse";
            this.toolStripButtonEllipse.Visible = false;
            this.toolStripButtonEllipse.Click += new System.EventHandler(this.ellipseToolStripMenuItem_Click);
            // 
            // toolStripButtonRectangle
            // 
            this.toolStripButtonRectangle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonRectangle.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonRectangle.Image")));
            this.toolStripButtonRectangle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonRectangle.Name = "toolStripButtonRectangle";
            this.toolStripButtonRectangle.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonRectangle.Text = "Rectangle";
            this.toolStripButtonRectangle.Click += new System.EventHandler(this.rectangleToolStripMenuItem_Click);
            // 
            // toolStripButtonGannFan
            // 
            this.toolStripButtonGannFan.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonGannFan.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonGannFan.Image")));
            this.toolStripButtonGannFan.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonGannFan.Name = "toolStripButtonGannFan";
            this.toolStripButtonGannFan.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonGannFan.Text = "Gann Fan";
            this.toolStripButtonGannFan.Click += new System.EventHandler(this.gannFanToolStripMenuItem_Click);
            // 
            // toolStripButtonFibArcs
            // 
            this.toolStripButtonFibArcs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonFibArcs.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonFibArcs.Image")));
            this.toolStripButtonFibArcs.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonFibArcs.Name = "toolStripButtonFibArcs";
            this.toolStripButtonFibArcs.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonFibArcs.Text = "Fibonacci Arcs";
            this.toolStripButtonFibArcs.Click += new System.EventHandler(this.fibonacciArcsToolStripMenuItem_Click);
            // 
            // btnZoomIn
            // 
            this.btnZoomIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnZoomIn.Image = ((System.Drawing.Image)(resources.GetObject("btnZoomIn.Image")));
            this.btnZoomIn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnZoomIn.Name = "btnZoomIn";
            this.btnZoomIn.Size = new System.Drawing.Size(23, 22);
            this.btnZoomIn.Text = "Zoom In";
            this.btnZoomIn.Click += new System.EventHandler(this.btnZoomIn_Click);
            // 
            // btnZoomOut
            // 
            this.btnZoomOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnZoomOut.Image = ((System.Drawing.Image)(resources.GetObject("btnZoomOut.Image")));
            this.btnZoomOut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnZoomOut.Name = "btnZoomOut";
            this.btnZoomOut.Size = new System.Drawing.Size(23, 22);
            this.btnZoomOut.Text = "Reset Zoom";
            this.btnZoomOut.Click += new System.EventHandler(this.btnZoomOut_Click);
            // 
            // btnMoveLeft
            // 
            this.btnMoveLeft.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnMoveLeft.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveLeft.Image")));
            this.btnMoveLeft.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnMoveLeft.Name = "btnMoveLeft";
            this.btnMoveLeft.Size = new System.Drawing.Size(23, 22);
            this.btnMoveLeft.Text = "Move Left";
            this.btnMoveLeft.Click += new System.EventHandler(this.btnMoveLeft_Click);
            // 
            // btnMoveRight
            // 
            this.btnMoveRight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnMoveRight.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveRight.Image")));
            this.btnMoveRight.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnMoveRight.Name = "btnMoveRight";
            this.btnMoveRight.Size = new System.Drawing.Size(23, 22);
            this.btnMoveRight.Text = "Move Right";
            this.btnMoveRight.Click += new System.EventHandler(this.btnMoveRight_Click);
            // 
            // toolStripButtonZoom
            // 
            this.toolStripButtonZoom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonZoom.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonZoom.Image")));
            this.toolStripButtonZoom.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonZoom.Name = "toolStripButtonZoom";
            this.toolStripButtonZoom.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonZoom.Text = "Zoom";
            this.toolStripButtonZoom.Click += new System.EventHandler(this.toolStripButtonZoom_Click);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton3.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton3.Image")));
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton3.Text = "Zoom Out";
            this.toolStripButton3.Click += new System.EventHandler(this.toolStripButton3_Click);
            // 
            // CD1
            // 
            this.CD1.Enabled = true;
            this.CD1.Location = new System.Drawing.Point(919, 0);
            this.CD1.Name = "CD1";
            this.CD1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("CD1.OcxState")));
            this.CD1.Size = new System.Drawing.Size(32, 32);
            this.CD1.TabIndex = 52;
            // 
            // contextMenuStrip3
            // 
            this.contextMenuStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteObjectToolStripMenuItem});
            this.contextMenuStrip3.Name = "contextMenuStrip3";
            this.contextMenuStrip3.ShowImageMargin = false;
            this.contextMenuStrip3.Size = new System.Drawing.Size(127, 26);
            // 
            // deleteObjectToolStripMenuItem
            // 
            this.deleteObjectToolStripMenuItem.Name = "deleteObjectToolStripMenuItem";
            this.deleteObjectToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
            this.deleteObjectToolStripMenuItem.Text = "&Delete Object";
            this.deleteObjectToolStripMenuItem.Click += new System.EventHandler(this.deleteObjectToolStripMenuItem_Click);
            // 
            // panel3
            // 
            this.panel3.Location = new System.Drawing.Point(314, 62);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(59, 36);
            this.panel3.TabIndex = 78;
            // 
            // m_stockchart
            // 
            this.m_stockchart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_stockchart.Enabled = true;
            this.m_stockchart.Location = new System.Drawing.Point(0, 0);
            this.m_stockchart.Name = "m_stockchart";
            this.m_stockchart.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("m_stockchart.OcxState")));
            this.m_stockchart.Size = new System.Drawing.Size(835, 342);
            this.m_stockchart.TabIndex = 79;
            this.m_stockchart.ItemRightClick += new AxSTOCKCHARTXLib._DStockChartXEvents_ItemRightClickEventHandler(this.m_stockchart_ItemRightClick);
            this.m_stockchart.MouseMoveEvent += new AxSTOCKCHARTXLib._DStockChartXEvents_MouseMoveEventHandler(this.m_stockchart_MouseMoveEvent);
            this.m_stockchart.ItemLeftClick += new AxSTOCKCHARTXLib._DStockChartXEvents_ItemLeftClickEventHandler(this.m_stockchart_ItemLeftClick);
            this.m_stockchart.EnumPriceStyle += new AxSTOCKCHARTXLib._DStockChartXEvents_EnumPriceStyleEventHandler(this.m_stockchart_EnumPriceStyle);
            this.m_stockchart.OnKeyUp += new AxSTOCKCHARTXLib._DStockChartXEvents_OnKeyUpEventHandler(this.m_stockchart_OnKeyUp);
            this.m_stockchart.SelectSeries += new AxSTOCKCHARTXLib._DStockChartXEvents_SelectSeriesEventHandler(this.m_stockchart_SelectSeries);
            this.m_stockchart.OnLButtonDown += new System.EventHandler(this.m_stockchart_OnLButtonDown);
            this.m_stockchart.EnumIndicator += new AxSTOCKCHARTXLib._DStockChartXEvents_EnumIndicatorEventHandler(this.m_stockchart_EnumIndicator);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 49);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.panel1);
            this.splitContainer1.Panel1MinSize = 20;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.m_stockchart);
            this.splitContainer1.Size = new System.Drawing.Size(835, 388);
            this.splitContainer1.SplitterDistance = 42;
            this.splitContainer1.TabIndex = 80;
            // 
            // Graph
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(835, 437);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.CD1);
            this.Controls.Add(this.toolStrip2);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.panel3);
            this.Name = "Graph";
            this.Text = "Graph";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Graph_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Graph_KeyDown);
            this.Load += new System.EventHandler(this.Graph_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CD1)).EndInit();
            this.contextMenuStrip3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_stockchart)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
