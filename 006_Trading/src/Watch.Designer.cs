namespace Trading
{
    partial class Watch
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Watch));
            this.splitClassic = new System.Windows.Forms.SplitContainer();
            this.tstripClassic = new System.Windows.Forms.ToolStrip();
            this.btnExpandAll = new System.Windows.Forms.ToolStripButton();
            this.btnCollapseAll = new System.Windows.Forms.ToolStripButton();
            this.btnColorSettings = new System.Windows.Forms.ToolStripButton();
            this.btnSetAlert = new System.Windows.Forms.ToolStripButton();
            this.btnShowPopup = new System.Windows.Forms.ToolStripButton();
            this.btnFieldchooser = new System.Windows.Forms.ToolStripButton();
            this.btnDeleteSymbol = new System.Windows.Forms.ToolStripButton();
            this.btnAddSymbol = new System.Windows.Forms.ToolStripButton();
            this.btnAddInstruments = new System.Windows.Forms.ToolStripButton();
            this.tslMarketALL = new System.Windows.Forms.ToolStripLabel();
            this.ResetToPrev = new System.Windows.Forms.ToolStripButton();
            this.BtnHeatMap = new System.Windows.Forms.ToolStripButton();
            this.fgcFOMarketAll = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.tsSector = new System.Windows.Forms.ToolStrip();
            this.tslblSector = new System.Windows.Forms.ToolStripLabel();
            this.btnCollapseSector = new System.Windows.Forms.ToolStripButton();
            this.btnExpandSector = new System.Windows.Forms.ToolStripButton();
            this.tsbtnSettingsSector = new System.Windows.Forms.ToolStripButton();
            this.btnFieldChooserSector = new System.Windows.Forms.ToolStripButton();
            this.btnAddSector = new System.Windows.Forms.ToolStripDropDownButton();
            this.btnAddSectorSymbol = new System.Windows.Forms.ToolStripButton();
            this.btnDeleteSectorSymbol = new System.Windows.Forms.ToolStripButton();
            this.btnAllSymbolAdd = new System.Windows.Forms.ToolStripButton();
            this.btnResetToPrev = new System.Windows.Forms.ToolStripButton();
            this.btn_ActionWatch = new System.Windows.Forms.ToolStripDropDownButton();
            this.fgcMarketAll = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.contextMenuWatch = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextmnuAddSymbols = new System.Windows.Forms.ToolStripMenuItem();
            this.contextmnuDeleteSymbols = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuAddRow = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBlankColumn = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.contxtSaveAllWsp = new System.Windows.Forms.ToolStripMenuItem();
            this.saveformpropertytoolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuOrderStatus = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTradeSummary = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPortfolio = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuBuy = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSell = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.contextmnuGraph = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTickChart = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSpread = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAdvancedGraph = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuSetSymbol = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMnuCompanyInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMarketIntelligence = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCorpAction = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCorpAnnouncements = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBoardMeetings = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBlockDeal = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBulkDeal = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMnuShowTickListing = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemPivot = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.contextmnusetAlert = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuUserComments = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.contextmnuFieldChooser = new System.Windows.Forms.ToolStripMenuItem();
            this.contextmnuClassicView = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMnuFreezeColumn = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMnuUnfreezeColumn = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.exportToExcelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCopyToExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuResubscribe = new System.Windows.Forms.ToolStripMenuItem();
            this.flp = new System.Windows.Forms.FlowLayoutPanel();
            this.contextMenuFOSymbols = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuFieldchooserFOsymbol = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSaveColumnSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.tooltipShowAlert = new System.Windows.Forms.ToolTip(this.components);
            this.splitClassic.Panel1.SuspendLayout();
            this.splitClassic.Panel2.SuspendLayout();
            this.splitClassic.SuspendLayout();
            this.tstripClassic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcFOMarketAll)).BeginInit();
            this.tsSector.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcMarketAll)).BeginInit();
            this.contextMenuWatch.SuspendLayout();
            this.contextMenuFOSymbols.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitClassic
            // 
            resources.ApplyResources(this.splitClassic, "splitClassic");
            this.splitClassic.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitClassic.Name = "splitClassic";
            // 
            // splitClassic.Panel1
            // 
            this.splitClassic.Panel1.Controls.Add(this.tstripClassic);
            this.splitClassic.Panel1.Controls.Add(this.fgcFOMarketAll);
            this.splitClassic.Panel1.Controls.Add(this.tsSector);
            // 
            // splitClassic.Panel2
            // 
            this.splitClassic.Panel2.Controls.Add(this.fgcMarketAll);
            this.splitClassic.Panel2.Controls.Add(this.flp);
            // 
            // tstripClassic
            // 
            resources.ApplyResources(this.tstripClassic, "tstripClassic");
            this.tstripClassic.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tstripClassic.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnExpandAll,
            this.btnCollapseAll,
            this.btnColorSettings,
            this.btnSetAlert,
            this.btnShowPopup,
            this.btnFieldchooser,
            this.btnDeleteSymbol,
            this.btnAddSymbol,
            this.btnAddInstruments,
            this.tslMarketALL,
            this.ResetToPrev,
            this.BtnHeatMap});
            this.tstripClassic.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tstripClassic.Name = "tstripClassic";
            this.tstripClassic.TabStop = true;
            // 
            // btnExpandAll
            // 
            this.btnExpandAll.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnExpandAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btnExpandAll, "btnExpandAll");
            this.btnExpandAll.Name = "btnExpandAll";
            this.btnExpandAll.Click += new System.EventHandler(this.btnExpandAll_Click);
            // 
            // btnCollapseAll
            // 
            this.btnCollapseAll.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnCollapseAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btnCollapseAll, "btnCollapseAll");
            this.btnCollapseAll.Name = "btnCollapseAll";
            this.btnCollapseAll.Click += new System.EventHandler(this.btnCollapseAll_Click);
            // 
            // btnColorSettings
            // 
            this.btnColorSettings.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnColorSettings.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btnColorSettings, "btnColorSettings");
            this.btnColorSettings.Name = "btnColorSettings";
            this.btnColorSettings.Click += new System.EventHandler(this.btn_ColorAndFontSettings);
            // 
            // btnSetAlert
            // 
            this.btnSetAlert.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnSetAlert.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btnSetAlert, "btnSetAlert");
            this.btnSetAlert.Name = "btnSetAlert";
            this.btnSetAlert.Click += new System.EventHandler(this.btnSetAlert_Click);
            // 
            // btnShowPopup
            // 
            this.btnShowPopup.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnShowPopup.CheckOnClick = true;
            this.btnShowPopup.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btnShowPopup, "btnShowPopup");
            this.btnShowPopup.Name = "btnShowPopup";
            this.btnShowPopup.Click += new System.EventHandler(this.btnShowPopup_Click);
            // 
            // btnFieldchooser
            // 
            this.btnFieldchooser.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnFieldchooser.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btnFieldchooser, "btnFieldchooser");
            this.btnFieldchooser.Name = "btnFieldchooser";
            this.btnFieldchooser.Click += new System.EventHandler(this.btnFieldchooser_Click);
            // 
            // btnDeleteSymbol
            // 
            this.btnDeleteSymbol.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnDeleteSymbol.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btnDeleteSymbol, "btnDeleteSymbol");
            this.btnDeleteSymbol.Name = "btnDeleteSymbol";
            this.btnDeleteSymbol.Click += new System.EventHandler(this.btnDeleteSymbol_Click);
            // 
            // btnAddSymbol
            // 
            this.btnAddSymbol.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnAddSymbol.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btnAddSymbol, "btnAddSymbol");
            this.btnAddSymbol.Name = "btnAddSymbol";
            this.btnAddSymbol.Click += new System.EventHandler(this.btnAddSymbol_Click);
            // 
            // btnAddInstruments
            // 
            this.btnAddInstruments.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnAddInstruments.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnAddInstruments.Image = global::Trading.Properties.Resources.add_instruments;
            resources.ApplyResources(this.btnAddInstruments, "btnAddInstruments");
            this.btnAddInstruments.Name = "btnAddInstruments";
            this.btnAddInstruments.Click += new System.EventHandler(this.btnAddInstruments_Click);
            // 
            // tslMarketALL
            // 
            resources.ApplyResources(this.tslMarketALL, "tslMarketALL");
            this.tslMarketALL.Image = global::Trading.Properties.Resources.marketwatch;
            this.tslMarketALL.Name = "tslMarketALL";
            // 
            // ResetToPrev
            // 
            this.ResetToPrev.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.ResetToPrev.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.ResetToPrev, "ResetToPrev");
            this.ResetToPrev.Name = "ResetToPrev";
            this.ResetToPrev.Click += new System.EventHandler(this.ResetToPrev_Click);
            // 
            // BtnHeatMap
            // 
            this.BtnHeatMap.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.BtnHeatMap.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.BtnHeatMap, "BtnHeatMap");
            this.BtnHeatMap.Name = "BtnHeatMap";
            this.BtnHeatMap.Click += new System.EventHandler(this.BtnMarketMap_Click);
            // 
            // fgcFOMarketAll
            // 
            this.fgcFOMarketAll.AllowBigSelection = false;
            this.fgcFOMarketAll.AllowSelection = false;
            this.fgcFOMarketAll.AutoResize = false;
            this.fgcFOMarketAll.AutoSearch = C1.Win.C1FlexGrid.AutoSearchEnum.FromCursor;
            this.fgcFOMarketAll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.fgcFOMarketAll.BackColorAlternate = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.fgcFOMarketAll.BackColorBkg = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.fgcFOMarketAll.BackColorFixed = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.fgcFOMarketAll.BackColorSel = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.fgcFOMarketAll.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.None;
            this.fgcFOMarketAll.Cols = 32;
            resources.ApplyResources(this.fgcFOMarketAll, "fgcFOMarketAll");
            this.fgcFOMarketAll.DragMode = C1.Win.C1FlexGrid.DragModeEnum.AutomaticMove;
            this.fgcFOMarketAll.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.fgcFOMarketAll.DropMode = C1.Win.C1FlexGrid.DropModeEnum.Automatic;
            this.fgcFOMarketAll.Ellipsis = C1.Win.C1FlexGrid.Classic.EllipsisSettings.EllipsisEnd;
            this.fgcFOMarketAll.ExtendLastCol = true;
            this.fgcFOMarketAll.FixedCols = 0;
            this.fgcFOMarketAll.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgcFOMarketAll.ForeColor = System.Drawing.Color.Black;
            this.fgcFOMarketAll.ForeColorFixed = System.Drawing.Color.Black;
            this.fgcFOMarketAll.ForeColorSel = System.Drawing.Color.Black;
            this.fgcFOMarketAll.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.fgcFOMarketAll.GridColorFixed = System.Drawing.Color.Black;
            this.fgcFOMarketAll.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.fgcFOMarketAll.Name = "fgcFOMarketAll";
            this.fgcFOMarketAll.NodeClosedPicture = null;
            this.fgcFOMarketAll.NodeOpenPicture = null;
            this.fgcFOMarketAll.OutlineBar = C1.Win.C1FlexGrid.Classic.OutlineBarSettings.None;
            this.fgcFOMarketAll.OutlineCol = -1;
            this.fgcFOMarketAll.Rows = 1;
            this.fgcFOMarketAll.SheetBorder = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.fgcFOMarketAll.StyleInfo = resources.GetString("fgcFOMarketAll.StyleInfo");
            this.fgcFOMarketAll.Tree.LineColor = System.Drawing.Color.DarkGreen;
            this.fgcFOMarketAll.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.None;
            this.fgcFOMarketAll.TreeColor = System.Drawing.Color.DarkGreen;
            // 
            // tsSector
            // 
            resources.ApplyResources(this.tsSector, "tsSector");
            this.tsSector.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsSector.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslblSector,
            this.btnCollapseSector,
            this.btnExpandSector,
            this.tsbtnSettingsSector,
            this.btnFieldChooserSector,
            this.btnAddSector,
            this.btnAddSectorSymbol,
            this.btnDeleteSectorSymbol,
            this.btnAllSymbolAdd,
            this.btnResetToPrev,
            this.btn_ActionWatch});
            this.tsSector.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tsSector.Name = "tsSector";
            // 
            // tslblSector
            // 
            resources.ApplyResources(this.tslblSector, "tslblSector");
            this.tslblSector.Name = "tslblSector";
            // 
            // btnCollapseSector
            // 
            this.btnCollapseSector.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnCollapseSector.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btnCollapseSector, "btnCollapseSector");
            this.btnCollapseSector.Name = "btnCollapseSector";
            this.btnCollapseSector.Click += new System.EventHandler(this.btnCollapseSector_Click);
            // 
            // btnExpandSector
            // 
            this.btnExpandSector.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnExpandSector.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btnExpandSector, "btnExpandSector");
            this.btnExpandSector.Name = "btnExpandSector";
            this.btnExpandSector.Click += new System.EventHandler(this.btnExpandSector_Click);
            // 
            // tsbtnSettingsSector
            // 
            this.tsbtnSettingsSector.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtnSettingsSector.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnSettingsSector.Image = global::Trading.Properties.Resources.font_settings;
            resources.ApplyResources(this.tsbtnSettingsSector, "tsbtnSettingsSector");
            this.tsbtnSettingsSector.Name = "tsbtnSettingsSector";
            this.tsbtnSettingsSector.Click += new System.EventHandler(this.btn_ColorAndFontSettings);
            // 
            // btnFieldChooserSector
            // 
            this.btnFieldChooserSector.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnFieldChooserSector.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btnFieldChooserSector, "btnFieldChooserSector");
            this.btnFieldChooserSector.Name = "btnFieldChooserSector";
            this.btnFieldChooserSector.Click += new System.EventHandler(this.btnFieldchooserSector_Click);
            // 
            // btnAddSector
            // 
            this.btnAddSector.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnAddSector.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btnAddSector, "btnAddSector");
            this.btnAddSector.Name = "btnAddSector";
            this.btnAddSector.ShowDropDownArrow = false;
            this.btnAddSector.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.btnAddSector_DropDownItemClicked);
            // 
            // btnAddSectorSymbol
            // 
            this.btnAddSectorSymbol.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnAddSectorSymbol.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btnAddSectorSymbol, "btnAddSectorSymbol");
            this.btnAddSectorSymbol.Name = "btnAddSectorSymbol";
            this.btnAddSectorSymbol.Click += new System.EventHandler(this.btnAddSectorSymbol_Click);
            // 
            // btnDeleteSectorSymbol
            // 
            this.btnDeleteSectorSymbol.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnDeleteSectorSymbol.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btnDeleteSectorSymbol, "btnDeleteSectorSymbol");
            this.btnDeleteSectorSymbol.Name = "btnDeleteSectorSymbol";
            this.btnDeleteSectorSymbol.Click += new System.EventHandler(this.btnDeleteSectorSymbol_Click);
            // 
            // btnAllSymbolAdd
            // 
            this.btnAllSymbolAdd.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnAllSymbolAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnAllSymbolAdd.Image = global::Trading.Properties.Resources.add_instruments;
            resources.ApplyResources(this.btnAllSymbolAdd, "btnAllSymbolAdd");
            this.btnAllSymbolAdd.Name = "btnAllSymbolAdd";
            this.btnAllSymbolAdd.Click += new System.EventHandler(this.btnAllSymbolAdd_Click);
            // 
            // btnResetToPrev
            // 
            this.btnResetToPrev.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnResetToPrev.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btnResetToPrev, "btnResetToPrev");
            this.btnResetToPrev.Name = "btnResetToPrev";
            this.btnResetToPrev.Click += new System.EventHandler(this.btnResetToPrev_Click);
            // 
            // btn_ActionWatch
            // 
            this.btn_ActionWatch.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btn_ActionWatch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_ActionWatch.Image = global::Trading.Properties.Resources.images;
            resources.ApplyResources(this.btn_ActionWatch, "btn_ActionWatch");
            this.btn_ActionWatch.Name = "btn_ActionWatch";
            this.btn_ActionWatch.ShowDropDownArrow = false;
            this.btn_ActionWatch.Click += new System.EventHandler(this.btn_ActionWatch_Click);
            // 
            // fgcMarketAll
            // 
            this.fgcMarketAll.AllowBigSelection = false;
            this.fgcMarketAll.AllowSelection = false;
            this.fgcMarketAll.AutoResize = false;
            this.fgcMarketAll.AutoSearch = C1.Win.C1FlexGrid.AutoSearchEnum.FromTop;
            this.fgcMarketAll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(241)))), ((int)(((byte)(254)))));
            this.fgcMarketAll.BackColorBkg = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(241)))), ((int)(((byte)(254)))));
            this.fgcMarketAll.BackColorFixed = System.Drawing.Color.DarkGray;
            this.fgcMarketAll.BackColorSel = System.Drawing.Color.PaleGreen;
            this.fgcMarketAll.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.None;
            this.fgcMarketAll.Cols = 62;
            resources.ApplyResources(this.fgcMarketAll, "fgcMarketAll");
            this.fgcMarketAll.ContextMenuStrip = this.contextMenuWatch;
            this.fgcMarketAll.DragMode = C1.Win.C1FlexGrid.DragModeEnum.AutomaticMove;
            this.fgcMarketAll.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.fgcMarketAll.DropMode = C1.Win.C1FlexGrid.DropModeEnum.Automatic;
            this.fgcMarketAll.Ellipsis = C1.Win.C1FlexGrid.Classic.EllipsisSettings.EllipsisEnd;
            this.fgcMarketAll.ExtendLastCol = true;
            this.fgcMarketAll.FixedCols = 0;
            this.fgcMarketAll.ForeColorSel = System.Drawing.SystemColors.ControlText;
            this.fgcMarketAll.GridColorFixed = System.Drawing.Color.Black;
            this.fgcMarketAll.Name = "fgcMarketAll";
            this.fgcMarketAll.NodeClosedPicture = null;
            this.fgcMarketAll.NodeOpenPicture = null;
            this.fgcMarketAll.OutlineCol = -1;
            this.fgcMarketAll.Rows = 1;
            this.fgcMarketAll.SheetBorder = System.Drawing.SystemColors.ControlDark;
            this.fgcMarketAll.StyleInfo = resources.GetString("fgcMarketAll.StyleInfo");
            this.fgcMarketAll.TreeColor = System.Drawing.Color.DarkGray;
            this.fgcMarketAll.MouseHoverCell += new System.EventHandler(this.fgcMarketAll_MouseHoverCell);
            this.fgcMarketAll.DragLeave += new System.EventHandler(this.fgcMarketAll_DragLeave);
            this.fgcMarketAll.BeforeMouseDown += new C1.Win.C1FlexGrid.BeforeMouseDownEventHandler(this.fgcMarketAll_BeforeMouseDown);
            this.fgcMarketAll.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fgcMarketAll_KeyDown);
            this.fgcMarketAll.MouseLeave += new System.EventHandler(this.fgcMarketAll_MouseLeave);
            this.fgcMarketAll.MouseDown += new System.Windows.Forms.MouseEventHandler(this.fgcMarketAll_MouseDown);
            this.fgcMarketAll.MouseHover += new System.EventHandler(this.fgcMarketAll_MouseHover);
            this.fgcMarketAll.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.fgcMarketAll_MouseDoubleClick);
            this.fgcMarketAll.AfterDragRow += new C1.Win.C1FlexGrid.DragRowColEventHandler(this.fgcMarketAll_AfterDragRow);
            this.fgcMarketAll.DragOver += new System.Windows.Forms.DragEventHandler(this.fgcMarketAll_DragOver);
            this.fgcMarketAll.AfterSort += new C1.Win.C1FlexGrid.SortColEventHandler(this.RowIdxSet_AfterSort);
            this.fgcMarketAll.DragDrop += new System.Windows.Forms.DragEventHandler(this.fgcMarketAll_DragDrop);
            this.fgcMarketAll.BackColorChanged += new System.EventHandler(this.fgcMarketAll_BackColorChanged);
            this.fgcMarketAll.MouseMove += new System.Windows.Forms.MouseEventHandler(this.fgcMarketAll_MouseMove);
            this.fgcMarketAll.GridChanged += new C1.Win.C1FlexGrid.GridChangedEventHandler(this.fgcMarketAll_GridChanged);
            this.fgcMarketAll.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.fgcMarketAll_KeyPress);
            this.fgcMarketAll.CellChanged += new C1.Win.C1FlexGrid.RowColEventHandler(this.fgcMarketAll_CellChanged);
            this.fgcMarketAll.AfterDragColumn += new C1.Win.C1FlexGrid.DragRowColEventHandler(this.fgcMarketAll_AfterDragColumn);
            // 
            // contextMenuWatch
            // 
            this.contextMenuWatch.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextmnuAddSymbols,
            this.contextmnuDeleteSymbols,
            this.toolStripSeparator3,
            this.mnuAddRow,
            this.mnuBlankColumn,
            this.toolStripSeparator10,
            this.contxtSaveAllWsp,
            this.saveformpropertytoolStripMenuItem1,
            this.toolStripSeparator9,
            this.mnuOrderStatus,
            this.mnuTradeSummary,
            this.mnuPortfolio,
            this.toolStripSeparator8,
            this.mnuBuy,
            this.mnuSell,
            this.toolStripSeparator1,
            this.contextmnuGraph,
            this.mnuTickChart,
            this.mnuSpread,
            this.mnuAdvancedGraph,
            this.toolStripSeparator6,
            this.mnuSetSymbol,
            this.contextMnuCompanyInfo,
            this.mnuMarketIntelligence,
            this.contextMnuShowTickListing,
            this.toolStripMenuItemPivot,
            this.toolStripSeparator5,
            this.contextmnusetAlert,
            this.toolStripSeparator2,
            this.mnuUserComments,
            this.toolStripSeparator7,
            this.contextmnuFieldChooser,
            this.contextmnuClassicView,
            this.contextMnuFreezeColumn,
            this.contextMnuUnfreezeColumn,
            this.toolStripSeparator4,
            this.exportToExcelToolStripMenuItem,
            this.mnuCopyToExcel,
            this.mnuResubscribe});
            this.contextMenuWatch.Name = "contextMenuWatch";
            resources.ApplyResources(this.contextMenuWatch, "contextMenuWatch");
            this.contextMenuWatch.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuWatch_Opening);
            // 
            // contextmnuAddSymbols
            // 
            resources.ApplyResources(this.contextmnuAddSymbols, "contextmnuAddSymbols");
            this.contextmnuAddSymbols.Name = "contextmnuAddSymbols";
            this.contextmnuAddSymbols.Click += new System.EventHandler(this.btnAddSymbol_Click);
            // 
            // contextmnuDeleteSymbols
            // 
            resources.ApplyResources(this.contextmnuDeleteSymbols, "contextmnuDeleteSymbols");
            this.contextmnuDeleteSymbols.Name = "contextmnuDeleteSymbols";
            this.contextmnuDeleteSymbols.Click += new System.EventHandler(this.btnDeleteSymbol_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // mnuAddRow
            // 
            this.mnuAddRow.Name = "mnuAddRow";
            resources.ApplyResources(this.mnuAddRow, "mnuAddRow");
            this.mnuAddRow.Click += new System.EventHandler(this.mnuAddRow_Click);
            // 
            // mnuBlankColumn
            // 
            this.mnuBlankColumn.Name = "mnuBlankColumn";
            resources.ApplyResources(this.mnuBlankColumn, "mnuBlankColumn");
            this.mnuBlankColumn.Click += new System.EventHandler(this.mnuBlankColumn_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            resources.ApplyResources(this.toolStripSeparator10, "toolStripSeparator10");
            // 
            // contxtSaveAllWsp
            // 
            this.contxtSaveAllWsp.Image = global::Trading.Properties.Resources.save;
            this.contxtSaveAllWsp.Name = "contxtSaveAllWsp";
            resources.ApplyResources(this.contxtSaveAllWsp, "contxtSaveAllWsp");
            this.contxtSaveAllWsp.Tag = "Save All Workspace";
            this.contxtSaveAllWsp.Click += new System.EventHandler(this.On_SaveAllWsp_Click);
            // 
            // saveformpropertytoolStripMenuItem1
            // 
            this.saveformpropertytoolStripMenuItem1.Name = "saveformpropertytoolStripMenuItem1";
            resources.ApplyResources(this.saveformpropertytoolStripMenuItem1, "saveformpropertytoolStripMenuItem1");
            this.saveformpropertytoolStripMenuItem1.Click += new System.EventHandler(this.saveformpropertytoolStripMenuItem1_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            resources.ApplyResources(this.toolStripSeparator9, "toolStripSeparator9");
            // 
            // mnuOrderStatus
            // 
            this.mnuOrderStatus.Name = "mnuOrderStatus";
            resources.ApplyResources(this.mnuOrderStatus, "mnuOrderStatus");
            this.mnuOrderStatus.Tag = "Order Status";
            this.mnuOrderStatus.Click += new System.EventHandler(this.mnuOrderStatus_Click);
            // 
            // mnuTradeSummary
            // 
            this.mnuTradeSummary.Name = "mnuTradeSummary";
            resources.ApplyResources(this.mnuTradeSummary, "mnuTradeSummary");
            this.mnuTradeSummary.Tag = "Trade Summary";
            this.mnuTradeSummary.Click += new System.EventHandler(this.mnuTradeSummary_Click);
            // 
            // mnuPortfolio
            // 
            this.mnuPortfolio.Name = "mnuPortfolio";
            resources.ApplyResources(this.mnuPortfolio, "mnuPortfolio");
            this.mnuPortfolio.Tag = "Portfolio";
            this.mnuPortfolio.Click += new System.EventHandler(this.mnuPortfolio_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
            // 
            // mnuBuy
            // 
            this.mnuBuy.Name = "mnuBuy";
            resources.ApplyResources(this.mnuBuy, "mnuBuy");
            this.mnuBuy.Tag = "Buy";
            this.mnuBuy.Click += new System.EventHandler(this.mnuBuy_Click);
            // 
            // mnuSell
            // 
            this.mnuSell.Name = "mnuSell";
            resources.ApplyResources(this.mnuSell, "mnuSell");
            this.mnuSell.Tag = "Sell";
            this.mnuSell.Click += new System.EventHandler(this.mnuSell_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // contextmnuGraph
            // 
            this.contextmnuGraph.Name = "contextmnuGraph";
            resources.ApplyResources(this.contextmnuGraph, "contextmnuGraph");
            this.contextmnuGraph.Tag = "Chart";
            this.contextmnuGraph.Click += new System.EventHandler(this.contextmnuGraph_Click);
            // 
            // mnuTickChart
            // 
            this.mnuTickChart.Name = "mnuTickChart";
            resources.ApplyResources(this.mnuTickChart, "mnuTickChart");
            this.mnuTickChart.Tag = "Tick Chart";
            this.mnuTickChart.Click += new System.EventHandler(this.contextmenuTickGraph_Click);
            // 
            // mnuSpread
            // 
            resources.ApplyResources(this.mnuSpread, "mnuSpread");
            this.mnuSpread.Name = "mnuSpread";
            this.mnuSpread.Click += new System.EventHandler(this.mnuSpread_Click);
            // 
            // mnuAdvancedGraph
            // 
            this.mnuAdvancedGraph.Name = "mnuAdvancedGraph";
            resources.ApplyResources(this.mnuAdvancedGraph, "mnuAdvancedGraph");
            this.mnuAdvancedGraph.Tag = "Advanced Graph";
            this.mnuAdvancedGraph.Click += new System.EventHandler(this.mnuAdvancedGraph_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // mnuSetSymbol
            // 
            this.mnuSetSymbol.Name = "mnuSetSymbol";
            resources.ApplyResources(this.mnuSetSymbol, "mnuSetSymbol");
            this.mnuSetSymbol.Tag = "Symbol View";
            this.mnuSetSymbol.Click += new System.EventHandler(this.mnuSetSymbol_Click);
            // 
            // contextMnuCompanyInfo
            // 
            this.contextMnuCompanyInfo.Name = "contextMnuCompanyInfo";
            resources.ApplyResources(this.contextMnuCompanyInfo, "contextMnuCompanyInfo");
            this.contextMnuCompanyInfo.Tag = "Company Info";
            // 
            // mnuMarketIntelligence
            // 
            this.mnuMarketIntelligence.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuCorpAction,
            this.mnuCorpAnnouncements,
            this.mnuBoardMeetings,
            this.mnuBlockDeal,
            this.mnuBulkDeal});
            this.mnuMarketIntelligence.Name = "mnuMarketIntelligence";
            resources.ApplyResources(this.mnuMarketIntelligence, "mnuMarketIntelligence");
            this.mnuMarketIntelligence.Tag = "Market Intelligence";
            // 
            // mnuCorpAction
            // 
            this.mnuCorpAction.Name = "mnuCorpAction";
            resources.ApplyResources(this.mnuCorpAction, "mnuCorpAction");
            this.mnuCorpAction.Tag = "Action";
            this.mnuCorpAction.Click += new System.EventHandler(this.mnuCorpAction_Click);
            // 
            // mnuCorpAnnouncements
            // 
            this.mnuCorpAnnouncements.Name = "mnuCorpAnnouncements";
            resources.ApplyResources(this.mnuCorpAnnouncements, "mnuCorpAnnouncements");
            this.mnuCorpAnnouncements.Tag = "Announcements";
            this.mnuCorpAnnouncements.Click += new System.EventHandler(this.mnuCorpAnnouncements_Click);
            // 
            // mnuBoardMeetings
            // 
            this.mnuBoardMeetings.Name = "mnuBoardMeetings";
            resources.ApplyResources(this.mnuBoardMeetings, "mnuBoardMeetings");
            this.mnuBoardMeetings.Tag = "Board Meetings";
            this.mnuBoardMeetings.Click += new System.EventHandler(this.mnuBoardMeetings_Click);
            // 
            // mnuBlockDeal
            // 
            this.mnuBlockDeal.Name = "mnuBlockDeal";
            resources.ApplyResources(this.mnuBlockDeal, "mnuBlockDeal");
            this.mnuBlockDeal.Tag = "Block Deal";
            this.mnuBlockDeal.Click += new System.EventHandler(this.mnuBlockDeal_Click);
            // 
            // mnuBulkDeal
            // 
            this.mnuBulkDeal.Name = "mnuBulkDeal";
            resources.ApplyResources(this.mnuBulkDeal, "mnuBulkDeal");
            this.mnuBulkDeal.Tag = "Bulk Deal";
            this.mnuBulkDeal.Click += new System.EventHandler(this.mnuBulkDeal_Click);
            // 
            // contextMnuShowTickListing
            // 
            this.contextMnuShowTickListing.Name = "contextMnuShowTickListing";
            resources.ApplyResources(this.contextMnuShowTickListing, "contextMnuShowTickListing");
            this.contextMnuShowTickListing.Tag = "Market Movement";
            this.contextMnuShowTickListing.Click += new System.EventHandler(this.contextMnuShowTickListing_Click);
            // 
            // toolStripMenuItemPivot
            // 
            this.toolStripMenuItemPivot.Name = "toolStripMenuItemPivot";
            resources.ApplyResources(this.toolStripMenuItemPivot, "toolStripMenuItemPivot");
            this.toolStripMenuItemPivot.Click += new System.EventHandler(this.toolStripMenuItemPivot_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // contextmnusetAlert
            // 
            this.contextmnusetAlert.Name = "contextmnusetAlert";
            resources.ApplyResources(this.contextmnusetAlert, "contextmnusetAlert");
            this.contextmnusetAlert.Click += new System.EventHandler(this.btnSetAlert_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // mnuUserComments
            // 
            this.mnuUserComments.Name = "mnuUserComments";
            resources.ApplyResources(this.mnuUserComments, "mnuUserComments");
            this.mnuUserComments.Click += new System.EventHandler(this.mnuUserComments_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            // 
            // contextmnuFieldChooser
            // 
            resources.ApplyResources(this.contextmnuFieldChooser, "contextmnuFieldChooser");
            this.contextmnuFieldChooser.Name = "contextmnuFieldChooser";
            this.contextmnuFieldChooser.Click += new System.EventHandler(this.btnFieldchooser_Click);
            // 
            // contextmnuClassicView
            // 
            this.contextmnuClassicView.Name = "contextmnuClassicView";
            resources.ApplyResources(this.contextmnuClassicView, "contextmnuClassicView");
            this.contextmnuClassicView.Click += new System.EventHandler(this.contextmnuClassicView_Click);
            // 
            // contextMnuFreezeColumn
            // 
            this.contextMnuFreezeColumn.Name = "contextMnuFreezeColumn";
            resources.ApplyResources(this.contextMnuFreezeColumn, "contextMnuFreezeColumn");
            this.contextMnuFreezeColumn.Click += new System.EventHandler(this.contextMnuFreezeColumn_Click);
            // 
            // contextMnuUnfreezeColumn
            // 
            this.contextMnuUnfreezeColumn.Name = "contextMnuUnfreezeColumn";
            resources.ApplyResources(this.contextMnuUnfreezeColumn, "contextMnuUnfreezeColumn");
            this.contextMnuUnfreezeColumn.Click += new System.EventHandler(this.contextMnuUnfreezeColumn_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // exportToExcelToolStripMenuItem
            // 
            this.exportToExcelToolStripMenuItem.Name = "exportToExcelToolStripMenuItem";
            resources.ApplyResources(this.exportToExcelToolStripMenuItem, "exportToExcelToolStripMenuItem");
            this.exportToExcelToolStripMenuItem.Click += new System.EventHandler(this.exportToExcelToolStripMenuItem_Click);
            // 
            // mnuCopyToExcel
            // 
            this.mnuCopyToExcel.Name = "mnuCopyToExcel";
            resources.ApplyResources(this.mnuCopyToExcel, "mnuCopyToExcel");
            this.mnuCopyToExcel.Click += new System.EventHandler(this.mnuCopyToExcel_Click);
            // 
            // mnuResubscribe
            // 
            this.mnuResubscribe.Name = "mnuResubscribe";
            resources.ApplyResources(this.mnuResubscribe, "mnuResubscribe");
            this.mnuResubscribe.Click += new System.EventHandler(this.ResuscribeSymbol);
            // 
            // flp
            // 
            this.flp.AllowDrop = true;
            resources.ApplyResources(this.flp, "flp");
            this.flp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.flp.Name = "flp";
            this.flp.MouseEnter += new System.EventHandler(this.flp_MouseEnter);
            // 
            // contextMenuFOSymbols
            // 
            this.contextMenuFOSymbols.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFieldchooserFOsymbol,
            this.mnuSaveColumnSettings});
            this.contextMenuFOSymbols.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuFOSymbols, "contextMenuFOSymbols");
            // 
            // mnuFieldchooserFOsymbol
            // 
            this.mnuFieldchooserFOsymbol.Name = "mnuFieldchooserFOsymbol";
            resources.ApplyResources(this.mnuFieldchooserFOsymbol, "mnuFieldchooserFOsymbol");
            this.mnuFieldchooserFOsymbol.Click += new System.EventHandler(this.mnuFieldchooserFOsymbol_Click);
            // 
            // mnuSaveColumnSettings
            // 
            this.mnuSaveColumnSettings.Name = "mnuSaveColumnSettings";
            resources.ApplyResources(this.mnuSaveColumnSettings, "mnuSaveColumnSettings");
            this.mnuSaveColumnSettings.Click += new System.EventHandler(this.mnuSaveColumnSettings_Click);
            // 
            // Watch
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ContextMenuStrip = this.contextMenuWatch;
            this.Controls.Add(this.splitClassic);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "Watch";
            this.Load += new System.EventHandler(this.Watch_Load);
            this.Activated += new System.EventHandler(this.Watch_Activated);
            this.Enter += new System.EventHandler(this.Watch_Enter);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Watch_FormClosed);
            this.SystemColorsChanged += new System.EventHandler(this.Watch_SystemColorsChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Watch_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Watch_KeyDown);
            this.splitClassic.Panel1.ResumeLayout(false);
            this.splitClassic.Panel1.PerformLayout();
            this.splitClassic.Panel2.ResumeLayout(false);
            this.splitClassic.Panel2.PerformLayout();
            this.splitClassic.ResumeLayout(false);
            this.tstripClassic.ResumeLayout(false);
            this.tstripClassic.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcFOMarketAll)).EndInit();
            this.tsSector.ResumeLayout(false);
            this.tsSector.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcMarketAll)).EndInit();
            this.contextMenuWatch.ResumeLayout(false);
            this.contextMenuFOSymbols.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
