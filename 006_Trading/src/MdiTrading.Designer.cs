using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Text.RegularExpressions;
using System.Media;




using PluginInterface;
using Match = System.Text.RegularExpressions.Match;
using System.Drawing.Printing;



namespace Trading
{
    public partial class MdiTrading : Form
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Trading.MdiTrading));
            this.mnuThemes = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuThemesFlipDefault = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuThemesFlipClassic = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMnuBSEIdx = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.TickerPanel = new System.Windows.Forms.Panel();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextmnuTickerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lblContextIndex = new System.Windows.Forms.Label();
            this.contextMnuIndexNSE = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.statusTrading = new System.Windows.Forms.StatusStrip();
            this.mdiStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.tslblStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.tslblSymbolDownload = new System.Windows.Forms.ToolStripStatusLabel();
            this.contexmnutabWorkspace = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextmnuDeleteWsp = new System.Windows.Forms.ToolStripMenuItem();
            this.contextmnuCloseWsp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator20 = new System.Windows.Forms.ToolStripSeparator();
            this.editClientMappingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveWorkspacesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorDocable = new System.Windows.Forms.ToolStripSeparator();
            this.mnuDocableWindows = new System.Windows.Forms.ToolStripMenuItem();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.c1CommandHolder1 = new C1.Win.C1Command.C1CommandHolder();
            this.SaveAll = new C1.Win.C1Command.C1Command();
            this.Delete = new C1.Win.C1Command.C1Command();
            this.c1CommandMenu1 = new C1.Win.C1Command.C1CommandMenu();
            this.c1CommandLink3 = new C1.Win.C1Command.C1CommandLink();
            this.c1CommandControl1 = new C1.Win.C1Command.C1CommandControl();
            this.Settings = new C1.Win.C1Command.C1Command();
            this.ViewTicker = new C1.Win.C1Command.C1Command();
            this.Buy = new C1.Win.C1Command.C1Command();
            this.Sell = new C1.Win.C1Command.C1Command();
            this.AddSymbol = new C1.Win.C1Command.C1Command();
            this.c1Command8 = new C1.Win.C1Command.C1Command();
            this.New = new C1.Win.C1Command.C1Command();
            this.AddTickerSymbols = new C1.Win.C1Command.C1Command();
            this.c1CommandControl2 = new C1.Win.C1Command.C1CommandControl();
            this.c1CommandControl3 = new C1.Win.C1Command.C1CommandControl();
            this.c1CommandLink4 = new C1.Win.C1Command.C1CommandLink();
            this.toolStripPanel1 = new System.Windows.Forms.ToolStripPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.label8 = new System.Windows.Forms.Label();
            this.txtPercent = new System.Windows.Forms.TextBox();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.contextmnuExchange = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.statusMsg = new System.Windows.Forms.StatusStrip();
            this.ContextMnuStatus = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.setFontToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lblMdiStatusMsg = new System.Windows.Forms.ToolStripStatusLabel();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.SpotTicker = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.PannelNetOblication = new System.Windows.Forms.Panel();
            this.tspDRABEVOPanel = new System.Windows.Forms.ToolStripPanel();
            this.mnuMainPannelHiding = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuHideShotcut = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHideIndex = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHideQuickAddSymbol = new System.Windows.Forms.ToolStripMenuItem();
            this.tstripMain = new System.Windows.Forms.ToolStrip();
            this.tsbtnNewCustomWsp = new System.Windows.Forms.ToolStripButton();
            this.tsbtnSaveAll = new System.Windows.Forms.ToolStripButton();
            this.tsbtnDeleteWsp = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator41 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnTicker = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator42 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnCash = new System.Windows.Forms.ToolStripButton();
            this.tsbtnSell = new System.Windows.Forms.ToolStripButton();
            this.tsbAddTickerSym = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton11 = new System.Windows.Forms.ToolStripButton();
            this.btnThemes = new System.Windows.Forms.ToolStripButton();
            this.btnAddSymbolToMulti = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton13 = new System.Windows.Forms.ToolStripButton();
            this.tstripSymbolSearch = new System.Windows.Forms.ToolStrip();
            this.tsbtnBSEIdx = new System.Windows.Forms.ToolStripDropDownButton();
            this.tscmbExchange = new System.Windows.Forms.ToolStripComboBox();
            this.tscmbSearchType = new System.Windows.Forms.ToolStripComboBox();
            this.tscmbInstType = new System.Windows.Forms.ToolStripComboBox();
            this.tStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tscmbScripCode = new System.Windows.Forms.ToolStripComboBox();
            this.tscmbSymbol = new System.Windows.Forms.ToolStripComboBox();
            this.tStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tscmbCompany = new System.Windows.Forms.ToolStripComboBox();
            this.tscmbSeries = new System.Windows.Forms.ToolStripComboBox();
            this.tscmbExpDate = new System.Windows.Forms.ToolStripComboBox();
            this.tscmbStrike = new System.Windows.Forms.ToolStripComboBox();
            this.tscmbOptType = new System.Windows.Forms.ToolStripComboBox();
            this.tstripIndex = new System.Windows.Forms.ToolStrip();
            this.lblBSEIdxChange = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.lblBSEIdxValue = new System.Windows.Forms.ToolStripLabel();
            this.lblBSEIndxName = new System.Windows.Forms.ToolStripLabel();
            this.toolStripShotcutMenus = new System.Windows.Forms.ToolStrip();
            this.Researchmsgtoolstripmenu = new System.Windows.Forms.ToolStripButton();
            this.ResearchMessageReport = new System.Windows.Forms.ToolStripButton();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuNew = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCustomworkspaceCreate = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuConditionalWorkspaceCreate = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuLockTerminal = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSaveWorkspace = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuImport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuChangePassword = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuTradeDownload = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuLogoutLogin = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuView = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTicker = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSpotTicker = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTradeTicker = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator25 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuIndex = new System.Windows.Forms.ToolStripMenuItem();
            this.Mnuitemfochain = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAnnouncements = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAllAlerts = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuQuickAddSymbol = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuStartPage = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCharts = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuClientProfile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuCustomerCare = new System.Windows.Forms.ToolStripMenuItem();
            this.mnumarketDataFileSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator22 = new System.Windows.Forms.ToolStripSeparator();
            this.securitiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSecuritiesInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSecurities = new System.Windows.Forms.ToolStripMenuItem();
            this.mnumarketMovement = new System.Windows.Forms.ToolStripMenuItem();
            this.mnubhavCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator26 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuNRIBanned = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuinformation = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMktStatus = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuholidayCalendar = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
            this.mnubwmonitor = new System.Windows.Forms.ToolStripMenuItem();
            this.mnudwnload = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMultipleMBP = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_spreadmbp = new System.Windows.Forms.ToolStripMenuItem();
            this.mBAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator28 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuOptionCalculator = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMarginList = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSnapQuote = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLoginHistory = new System.Windows.Forms.ToolStripMenuItem();
            this.docabletoolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.mnuWatch = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuIndexChart = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSymbolChart = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTimeandsalesAll = new System.Windows.Forms.ToolStripMenuItem();
            this.DocalbleEndtoolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator19 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuMessenger = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSendMessage = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAdminMessageReport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMessageReport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuClock = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOIVoilation = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOIAlert = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuWorkSpace = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuClassic = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuProfessional = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMyPortfolio = new System.Windows.Forms.ToolStripMenuItem();
            this.sepCustomWksp = new System.Windows.Forms.ToolStripSeparator();
            this.mnuActionWatch = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCustomWorkspace = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuIndexWorkspace = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuConditionalWorkspace = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuResearchWorkspace = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuChartWeb = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAdvancedGraphMain = new System.Windows.Forms.ToolStripMenuItem();
            this.sepConditionalWsp = new System.Windows.Forms.ToolStripSeparator();
            this.mnuMiniWatch = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSectorWiseWorkspace = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuMultiView = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMarketMap = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTopRankings = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuNSERank = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBSERank = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuNSEFAORank = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuNSEFAORankFUTSTK = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuNSEFAORankOPTSTK = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuNSEFAORankOPTIDX = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBSEFAORank = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMSMRank = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMCXRank = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMCXSXRank = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMCXSXCMRank = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMCXSXFORank = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMCXSXFORankFUTSTK = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMCXSXFORankOPTSK = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMCXSXFORankOPTIDX = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSymbolDetails = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator27 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuGoogly = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOrder = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBuy = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBuyCash = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBuyMargin = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator36 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuBuyBTST = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBuyMTF = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator37 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuMFBuy = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSell = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSellCash = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSellMargin = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator35 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuSellBTST = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMTFSell = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator34 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuMFSell = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuNewSmartPlus = new System.Windows.Forms.ToolStripMenuItem();
            this.mnubuySmartPlusNew = new System.Windows.Forms.ToolStripMenuItem();
            this.mnusellSmartPlusNew = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSmartplusOco = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSmartplusOcoBuy = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSmartplusOcoSell = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSmartplusCover = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSmartplusCoverBuy = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSmartplusCoverSell = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSmartplusTsl = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSmartplusTslBuy = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSmartplusTslSell = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuSpreadOrder = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuSpreadOrderBuy = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuSpreadOrderSell = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuNseBse = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuOrderStatus = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTradeSummary = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuNetPosition = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPortfolio = new System.Windows.Forms.ToolStripMenuItem();
            this.tspSymbolwiseHoldingReport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator23 = new System.Windows.Forms.ToolStripSeparator();
            this.MnuIntheMoneyContract = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuRMS = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMarginviolation = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuRMSLog = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator24 = new System.Windows.Forms.ToolStripSeparator();
            this.newintToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator32 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuRejectedOrder = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOfflineOrderReport = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuIntegratedNetPosition = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator29 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuCodeCorrectionReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDealerVolume = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuBatchOrder = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOneTouchOrd = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExercise = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBasketOrder = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator21 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuordMsgToolStripMnuItm = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPanicsquareOff = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator39 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuCancelGTCGTDOrder = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuConditionalOrdCancel = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSpreadOrder = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuGroupOrder = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuGroupCreation = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuClientGroupMapping = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator43 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuGroupOrderBuy = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuGroupOrderSell = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPositionMaintanance = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuConsoldatedTradeFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExternalOrder = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuManageFunds = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCreditRequest = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOnlineFundTransfer = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFundTransferHistory = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOnlineFundwithdrawal = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFundWithdrawalReport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator33 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuOnlineIPO = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMFRequest = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMarketIntelligence = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTechnicalAnalysis = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMarketRoundUp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTopNScrip = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCorporate = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCorporateAction = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCorporateAnnouncements = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBoardMeetings = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuConsolidated = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuBulkDeal = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBlockDeal = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuCategoryWiseTurnOver = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuIndexMovement = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMKTCapitalization = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuWorldIndex = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuResistance = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSurveillance = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTools = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSynchronizeMessages = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator31 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuChangeLanguage = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEnglish = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuArabic = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHindi = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuChat = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelpTopics = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuFeedbackAndSupport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuWhatisNew = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuVenueDetails = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator30 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuAboutTerminal = new System.Windows.Forms.ToolStripMenuItem();
            this.mnusystemInformation = new System.Windows.Forms.ToolStripMenuItem();
            this.mnucheckForUpdates = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator38 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuEntertainment = new System.Windows.Forms.ToolStripMenuItem();
            this.didYouKnowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator40 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.lblNSEIdxChange = new System.Windows.Forms.ToolStripLabel();
            this.lblNSEIdxValue = new System.Windows.Forms.ToolStripLabel();
            this.lblNSEidxName = new System.Windows.Forms.ToolStripLabel();
            this.tsbtnNSEIdx = new System.Windows.Forms.ToolStripDropDownButton();
            this.mnuStripMain = new System.Windows.Forms.MenuStrip();
            this.toolStripDropDown1 = new System.Windows.Forms.ToolStripDropDown();
            this.toolStripDropDownMenu1 = new System.Windows.Forms.ToolStripDropDownMenu();
            this.toolStripDropDown2 = new System.Windows.Forms.ToolStripDropDown();
            this.toolStripDropDown3 = new System.Windows.Forms.ToolStripDropDown();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.tradeTickerPanel = new System.Windows.Forms.Panel();
            this.tabWorkspace = new C1.Win.C1Command.C1DockingTab();
            this.mnuThemes.SuspendLayout();
            this.TickerPanel.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.statusTrading.SuspendLayout();
            this.contexmnutabWorkspace.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1CommandHolder1)).BeginInit();
            this.statusMsg.SuspendLayout();
            this.ContextMnuStatus.SuspendLayout();
            this.SpotTicker.SuspendLayout();
            this.tspDRABEVOPanel.SuspendLayout();
            this.mnuMainPannelHiding.SuspendLayout();
            this.tstripMain.SuspendLayout();
            this.tstripSymbolSearch.SuspendLayout();
            this.tstripIndex.SuspendLayout();
            this.toolStripShotcutMenus.SuspendLayout();
            this.mnuStripMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabWorkspace)).BeginInit();
            this.SuspendLayout();
            // 
            // mnuThemes
            // 
            this.mnuThemes.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuThemesFlipDefault,
            this.mnuThemesFlipClassic});
            this.mnuThemes.Name = "mnuThemes";
            this.mnuThemes.Size = new System.Drawing.Size(135, 48);
            // 
            // mnuThemesFlipDefault
            // 
            this.mnuThemesFlipDefault.Name = "mnuThemesFlipDefault";
            this.mnuThemesFlipDefault.Size = new System.Drawing.Size(134, 22);
            this.mnuThemesFlipDefault.Text = "Flip Default";
            // 
            // mnuThemesFlipClassic
            // 
            this.mnuThemesFlipClassic.Name = "mnuThemesFlipClassic";
            this.mnuThemesFlipClassic.Size = new System.Drawing.Size(134, 22);
            this.mnuThemesFlipClassic.Text = "Flip Classic";
            // 
            // contextMnuBSEIdx
            // 
            this.contextMnuBSEIdx.Name = "contextMnuBSEIdx";
            this.contextMnuBSEIdx.Size = new System.Drawing.Size(61, 4);
            // 
            // TickerPanel
            // 
            this.TickerPanel.BackColor = System.Drawing.SystemColors.Control;
            this.TickerPanel.ContextMenuStrip = this.contextMenuStrip1;
            this.TickerPanel.Controls.Add(this.lblContextIndex);
            this.TickerPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.TickerPanel.Location = new System.Drawing.Point(0, 79);
            this.TickerPanel.Name = "TickerPanel";
            this.TickerPanel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TickerPanel.Size = new System.Drawing.Size(967, 35);
            this.TickerPanel.TabIndex = 8;
            this.TickerPanel.Tag = global::Trading.Properties.Resources.s_1;
            this.TickerPanel.Visible = false;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextmnuTickerToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(131, 26);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // contextmnuTickerToolStripMenuItem
            // 
            this.contextmnuTickerToolStripMenuItem.Name = "contextmnuTickerToolStripMenuItem";
            this.contextmnuTickerToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.contextmnuTickerToolStripMenuItem.Text = "Add Scrips";
            this.contextmnuTickerToolStripMenuItem.Click += new System.EventHandler(this.OnAddTickerSymbol_Click);
            // 
            // lblContextIndex
            // 
            this.lblContextIndex.AutoSize = true;
            this.lblContextIndex.BackColor = System.Drawing.Color.Transparent;
            this.lblContextIndex.Location = new System.Drawing.Point(775, 3);
            this.lblContextIndex.Name = "lblContextIndex";
            this.lblContextIndex.Size = new System.Drawing.Size(41, 13);
            this.lblContextIndex.TabIndex = 45;
            this.lblContextIndex.Text = "label9";
            this.lblContextIndex.Visible = false;
            // 
            // contextMnuIndexNSE
            // 
            this.contextMnuIndexNSE.Name = "contextMnuIndexNSE";
            this.contextMnuIndexNSE.Size = new System.Drawing.Size(61, 4);
            // 
            // statusTrading
            // 
            this.statusTrading.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.statusTrading.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mdiStatusLabel,
            this.tslblStatus,
            this.tslblSymbolDownload});
            this.statusTrading.Location = new System.Drawing.Point(0, 341);
            this.statusTrading.Name = "statusTrading";
            this.statusTrading.Padding = new System.Windows.Forms.Padding(1, 0, 16, 0);
            this.statusTrading.Size = new System.Drawing.Size(967, 22);
            this.statusTrading.SizingGrip = false;
            this.statusTrading.TabIndex = 0;
            // 
            // mdiStatusLabel
            // 
            this.mdiStatusLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.mdiStatusLabel.Name = "mdiStatusLabel";
            this.mdiStatusLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.mdiStatusLabel.Size = new System.Drawing.Size(4, 17);
            this.mdiStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tslblStatus
            // 
            this.tslblStatus.Name = "tslblStatus";
            this.tslblStatus.Size = new System.Drawing.Size(920, 17);
            this.tslblStatus.Spring = true;
            // 
            // tslblSymbolDownload
            // 
            this.tslblSymbolDownload.Image = global::Trading.Properties.Resources.dmrmrules;
            this.tslblSymbolDownload.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tslblSymbolDownload.Name = "tslblSymbolDownload";
            this.tslblSymbolDownload.Size = new System.Drawing.Size(26, 17);
            this.tslblSymbolDownload.Text = " ";
            this.tslblSymbolDownload.ToolTipText = "Symbol Download error";
            // 
            // contexmnutabWorkspace
            // 
            this.contexmnutabWorkspace.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextmnuDeleteWsp,
            this.contextmnuCloseWsp,
            this.toolStripSeparator20,
            this.editClientMappingToolStripMenuItem,
            this.saveWorkspacesToolStripMenuItem,
            this.toolStripSeparatorDocable,
            this.mnuDocableWindows});
            this.contexmnutabWorkspace.Name = "contexmnutabWorkspace";
            this.contexmnutabWorkspace.Size = new System.Drawing.Size(182, 126);
            this.contexmnutabWorkspace.Opened += new System.EventHandler(this.contexmnutabWorkspace_Opened);
            // 
            // contextmnuDeleteWsp
            // 
            this.contextmnuDeleteWsp.Image = global::Trading.Properties.Resources.del_1;
            this.contextmnuDeleteWsp.Name = "contextmnuDeleteWsp";
            this.contextmnuDeleteWsp.Size = new System.Drawing.Size(181, 22);
            this.contextmnuDeleteWsp.Text = "Delete Workspace";
            this.contextmnuDeleteWsp.Click += new System.EventHandler(this.mnuDelete_Click);
            // 
            // contextmnuCloseWsp
            // 
            this.contextmnuCloseWsp.Name = "contextmnuCloseWsp";
            this.contextmnuCloseWsp.Size = new System.Drawing.Size(181, 22);
            this.contextmnuCloseWsp.Text = "Close";
            this.contextmnuCloseWsp.Click += new System.EventHandler(this.OnCloseWsp_Click);
            // 
            // toolStripSeparator20
            // 
            this.toolStripSeparator20.Name = "toolStripSeparator20";
            this.toolStripSeparator20.Size = new System.Drawing.Size(178, 6);
            // 
            // editClientMappingToolStripMenuItem
            // 
            this.editClientMappingToolStripMenuItem.Name = "editClientMappingToolStripMenuItem";
            this.editClientMappingToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.editClientMappingToolStripMenuItem.Text = "Edit Client Mapping";
            this.editClientMappingToolStripMenuItem.Click += new System.EventHandler(this.mnu_EditClientMapping_Click);
            // 
            // saveWorkspacesToolStripMenuItem
            // 
            this.saveWorkspacesToolStripMenuItem.Image = global::Trading.Properties.Resources.save_as;
            this.saveWorkspacesToolStripMenuItem.Name = "saveWorkspacesToolStripMenuItem";
            this.saveWorkspacesToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.saveWorkspacesToolStripMenuItem.Text = "Save All Workspaces";
            this.saveWorkspacesToolStripMenuItem.Click += new System.EventHandler(this.mnuSaveWorkspace_Click);
            // 
            // toolStripSeparatorDocable
            // 
            this.toolStripSeparatorDocable.Name = "toolStripSeparatorDocable";
            this.toolStripSeparatorDocable.Size = new System.Drawing.Size(178, 6);
            this.toolStripSeparatorDocable.Visible = false;
            // 
            // mnuDocableWindows
            // 
            this.mnuDocableWindows.Name = "mnuDocableWindows";
            this.mnuDocableWindows.Size = new System.Drawing.Size(181, 22);
            this.mnuDocableWindows.Text = "Docable Windows";
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            // 
            // c1CommandHolder1
            // 
            this.c1CommandHolder1.Commands.Add(this.SaveAll);
            this.c1CommandHolder1.Commands.Add(this.SaveAll);
            this.c1CommandHolder1.Commands.Add(this.SaveAll);
            this.c1CommandHolder1.Commands.Add(this.SaveAll);
            this.c1CommandHolder1.Commands.Add(this.SaveAll);
            this.c1CommandHolder1.Commands.Add(this.Delete);
            this.c1CommandHolder1.Commands.Add(this.Delete);
            this.c1CommandHolder1.Commands.Add(this.Delete);
            this.c1CommandHolder1.Commands.Add(this.Delete);
            this.c1CommandHolder1.Commands.Add(this.c1CommandMenu1);
            this.c1CommandHolder1.Commands.Add(this.c1CommandControl1);
            this.c1CommandHolder1.Commands.Add(this.Settings);
            this.c1CommandHolder1.Commands.Add(this.Settings);
            this.c1CommandHolder1.Commands.Add(this.Settings);
            this.c1CommandHolder1.Commands.Add(this.Settings);
            this.c1CommandHolder1.Commands.Add(this.ViewTicker);
            this.c1CommandHolder1.Commands.Add(this.ViewTicker);
            this.c1CommandHolder1.Commands.Add(this.ViewTicker);
            this.c1CommandHolder1.Commands.Add(this.ViewTicker);
            this.c1CommandHolder1.Commands.Add(this.Buy);
            this.c1CommandHolder1.Commands.Add(this.Buy);
            this.c1CommandHolder1.Commands.Add(this.Buy);
            this.c1CommandHolder1.Commands.Add(this.Buy);
            this.c1CommandHolder1.Commands.Add(this.Sell);
            this.c1CommandHolder1.Commands.Add(this.Sell);
            this.c1CommandHolder1.Commands.Add(this.Sell);
            this.c1CommandHolder1.Commands.Add(this.Sell);
            this.c1CommandHolder1.Commands.Add(this.AddSymbol);
            this.c1CommandHolder1.Commands.Add(this.AddSymbol);
            this.c1CommandHolder1.Commands.Add(this.AddSymbol);
            this.c1CommandHolder1.Commands.Add(this.AddSymbol);
            this.c1CommandHolder1.Commands.Add(this.c1Command8);
            this.c1CommandHolder1.Commands.Add(this.New);
            this.c1CommandHolder1.Commands.Add(this.New);
            this.c1CommandHolder1.Commands.Add(this.New);
            this.c1CommandHolder1.Commands.Add(this.New);
            this.c1CommandHolder1.Commands.Add(this.AddTickerSymbols);
            this.c1CommandHolder1.Commands.Add(this.AddTickerSymbols);
            this.c1CommandHolder1.Commands.Add(this.AddTickerSymbols);
            this.c1CommandHolder1.Commands.Add(this.AddTickerSymbols);
            this.c1CommandHolder1.Commands.Add(this.c1CommandControl2);
            this.c1CommandHolder1.Commands.Add(this.c1CommandControl3);
            this.c1CommandHolder1.Owner = this;
            // 
            // SaveAll
            // 
            this.SaveAll.Image = global::Trading.Properties.Resources.save_as;
            this.SaveAll.Name = "SaveAll";
            this.SaveAll.Text = "Save All";
            this.SaveAll.ToolTipText = "Save All";
            this.SaveAll.Click += new C1.Win.C1Command.ClickEventHandler(this.SaveAll_Click);
            // 
            // Delete
            // 
            this.Delete.Image = global::Trading.Properties.Resources.del_1;
            this.Delete.Name = "Delete";
            this.Delete.Text = "New Command";
            this.Delete.Click += new C1.Win.C1Command.ClickEventHandler(this.Delete_Click);
            // 
            // c1CommandMenu1
            // 
            this.c1CommandMenu1.CommandLinks.AddRange(new C1.Win.C1Command.C1CommandLink[] {
            this.c1CommandLink3});
            this.c1CommandMenu1.Name = "c1CommandMenu1";
            this.c1CommandMenu1.Text = "New Command";
            // 
            // c1CommandLink3
            // 
            this.c1CommandLink3.Text = "New Command";
            // 
            // c1CommandControl1
            // 
            this.c1CommandControl1.Name = "c1CommandControl1";
            this.c1CommandControl1.Text = "New Command";
            // 
            // Settings
            // 
            this.Settings.Image = global::Trading.Properties.Resources.settings;
            this.Settings.Name = "Settings";
            this.Settings.Text = "New Command";
            this.Settings.Click += new C1.Win.C1Command.ClickEventHandler(this.Settings_Click);
            // 
            // ViewTicker
            // 
            this.ViewTicker.Image = global::Trading.Properties.Resources.view;
            this.ViewTicker.Name = "ViewTicker";
            this.ViewTicker.Text = "New Command";
            this.ViewTicker.Click += new C1.Win.C1Command.ClickEventHandler(this.ViewTicker_Click);
            // 
            // Buy
            // 
            this.Buy.Name = "Buy";
            // 
            // Sell
            // 
            this.Sell.Name = "Sell";
            // 
            // AddSymbol
            // 
            this.AddSymbol.Name = "AddSymbol";
            // 
            // c1Command8
            // 
            this.c1Command8.Name = "c1Command8";
            this.c1Command8.Text = "New Command";
            // 
            // New
            // 
            this.New.Image = global::Trading.Properties.Resources._new;
            this.New.Name = "New";
            this.New.Text = "New Workspace";
            this.New.Click += new C1.Win.C1Command.ClickEventHandler(this.New_Click);
            // 
            // AddTickerSymbols
            // 
            this.AddTickerSymbols.Enabled = false;
            this.AddTickerSymbols.Image = global::Trading.Properties.Resources.Add_ticker;
            this.AddTickerSymbols.Name = "AddTickerSymbols";
            this.AddTickerSymbols.Text = "AddTickerSymbols";
            this.AddTickerSymbols.ToolTipText = "AddTickerSymbols";
            // 
            // c1CommandControl2
            // 
            this.c1CommandControl2.Name = "c1CommandControl2";
            // 
            // c1CommandControl3
            // 
            this.c1CommandControl3.Icon = ((System.Drawing.Icon)(resources.GetObject("c1CommandControl3.Icon")));
            this.c1CommandControl3.Name = "c1CommandControl3";
            this.c1CommandControl3.Text = "New Command";
            // 
            // toolStripPanel1
            // 
            this.toolStripPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.toolStripPanel1.Location = new System.Drawing.Point(0, 79);
            this.toolStripPanel1.Name = "toolStripPanel1";
            this.toolStripPanel1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.toolStripPanel1.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.toolStripPanel1.Size = new System.Drawing.Size(967, 0);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.SystemColors.Control;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(149, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(86, 24);
            this.label1.TabIndex = 31;
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.ContextMenuStrip = this.contextMnuIndexNSE;
            this.label2.Image = global::Trading.Properties.Resources.Add_ticker;
            this.label2.Location = new System.Drawing.Point(126, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(18, 18);
            this.label2.TabIndex = 41;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.SystemColors.Control;
            this.label3.ContextMenuStrip = this.contextMnuIndexNSE;
            this.label3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Location = new System.Drawing.Point(4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(118, 24);
            this.label3.TabIndex = 30;
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label3.UseMnemonic = false;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.SystemColors.Control;
            this.label4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label4.Location = new System.Drawing.Point(240, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 24);
            this.label4.TabIndex = 32;
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.SystemColors.Control;
            this.label5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label5.Location = new System.Drawing.Point(149, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(86, 24);
            this.label5.TabIndex = 31;
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.SystemColors.Control;
            this.label6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label6.Location = new System.Drawing.Point(240, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(59, 24);
            this.label6.TabIndex = 32;
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.ContextMenuStrip = this.contextMnuIndexNSE;
            this.label7.Image = global::Trading.Properties.Resources.Add_ticker;
            this.label7.Location = new System.Drawing.Point(126, 6);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(18, 18);
            this.label7.TabIndex = 41;
            // 
            // toolStrip2
            // 
            this.toolStrip2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.toolStrip2.AutoSize = false;
            this.toolStrip2.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip2.Location = new System.Drawing.Point(0, 24);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(312, 25);
            this.toolStrip2.TabIndex = 2;
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.SystemColors.Control;
            this.label8.ContextMenuStrip = this.contextMnuIndexNSE;
            this.label8.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label8.Location = new System.Drawing.Point(4, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(118, 24);
            this.label8.TabIndex = 30;
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label8.UseMnemonic = false;
            // 
            // txtPercent
            // 
            this.txtPercent.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPercent.ContextMenuStrip = this.contextMenuStrip1;
            this.txtPercent.Location = new System.Drawing.Point(839, 123);
            this.txtPercent.Name = "txtPercent";
            this.txtPercent.Size = new System.Drawing.Size(57, 14);
            this.txtPercent.TabIndex = 38;
            this.txtPercent.Visible = false;
            // 
            // txtValue
            // 
            this.txtValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtValue.Location = new System.Drawing.Point(906, 123);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(57, 14);
            this.txtValue.TabIndex = 39;
            this.txtValue.Visible = false;
            // 
            // tabPage1
            // 
            this.tabPage1.Location = new System.Drawing.Point(4, 23);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(714, 0);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // contextmnuExchange
            // 
            this.contextmnuExchange.Name = "contextmnuExchange";
            this.contextmnuExchange.Size = new System.Drawing.Size(61, 4);
            // 
            // statusMsg
            // 
            this.statusMsg.AutoSize = false;
            this.statusMsg.ContextMenuStrip = this.ContextMnuStatus;
            this.statusMsg.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblMdiStatusMsg});
            this.statusMsg.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.statusMsg.Location = new System.Drawing.Point(0, 364);
            this.statusMsg.MaximumSize = new System.Drawing.Size(0, 100);
            this.statusMsg.MinimumSize = new System.Drawing.Size(0, 40);
            this.statusMsg.Name = "statusMsg";
            this.statusMsg.Size = new System.Drawing.Size(967, 40);
            this.statusMsg.TabIndex = 48;
            this.statusMsg.Text = "statusStrip2";
            this.statusMsg.DoubleClick += new System.EventHandler(this.statusMsg_DoubleClick);
            this.statusMsg.Resize += new System.EventHandler(this.OnMdiMsgArea_Resize);
            // 
            // ContextMnuStatus
            // 
            this.ContextMnuStatus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.setFontToolStripMenuItem});
            this.ContextMnuStatus.Name = "ContextMnuStatus";
            this.ContextMnuStatus.Size = new System.Drawing.Size(118, 26);
            // 
            // setFontToolStripMenuItem
            // 
            this.setFontToolStripMenuItem.Name = "setFontToolStripMenuItem";
            this.setFontToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.setFontToolStripMenuItem.Text = "Set Font";
            this.setFontToolStripMenuItem.Click += new System.EventHandler(this.setFontToolStripMenuItem_Click);
            // 
            // lblMdiStatusMsg
            // 
            this.lblMdiStatusMsg.AutoSize = false;
            this.lblMdiStatusMsg.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMdiStatusMsg.Name = "lblMdiStatusMsg";
            this.lblMdiStatusMsg.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.lblMdiStatusMsg.Size = new System.Drawing.Size(50, 50);
            this.lblMdiStatusMsg.Spring = true;
            this.lblMdiStatusMsg.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lblMdiStatusMsg.Paint += new System.Windows.Forms.PaintEventHandler(this.OnlblMdiMsgNew_Paint);
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter1.Location = new System.Drawing.Point(0, 363);
            this.splitter1.Margin = new System.Windows.Forms.Padding(0);
            this.splitter1.MinExtra = 0;
            this.splitter1.MinSize = 0;
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(967, 1);
            this.splitter1.TabIndex = 49;
            this.splitter1.TabStop = false;
            // 
            // SpotTicker
            // 
            this.SpotTicker.BackColor = System.Drawing.SystemColors.Control;
            this.SpotTicker.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SpotTicker.ContextMenuStrip = this.contextMenuStrip1;
            this.SpotTicker.Controls.Add(this.label10);
            this.SpotTicker.Controls.Add(this.label9);
            this.SpotTicker.Dock = System.Windows.Forms.DockStyle.Top;
            this.SpotTicker.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.SpotTicker.Location = new System.Drawing.Point(0, 114);
            this.SpotTicker.Name = "SpotTicker";
            this.SpotTicker.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.SpotTicker.Size = new System.Drawing.Size(967, 35);
            this.SpotTicker.TabIndex = 52;
            this.SpotTicker.Tag = global::Trading.Properties.Resources.s_1;
            this.SpotTicker.Visible = false;
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("Verdana", 5.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(1, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(10, 32);
            this.label10.TabIndex = 46;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Location = new System.Drawing.Point(775, 3);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(41, 13);
            this.label9.TabIndex = 45;
            this.label9.Text = "label9";
            this.label9.Visible = false;
            // 
            // PannelNetOblication
            // 
            this.PannelNetOblication.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PannelNetOblication.Location = new System.Drawing.Point(0, 404);
            this.PannelNetOblication.Name = "PannelNetOblication";
            this.PannelNetOblication.Size = new System.Drawing.Size(967, 22);
            this.PannelNetOblication.TabIndex = 56;
            // 
            // tspDRABEVOPanel
            // 
            this.tspDRABEVOPanel.ContextMenuStrip = this.mnuMainPannelHiding;
            this.tspDRABEVOPanel.Controls.Add(this.tstripMain);
            this.tspDRABEVOPanel.Controls.Add(this.tstripSymbolSearch);
            this.tspDRABEVOPanel.Controls.Add(this.tstripIndex);
            this.tspDRABEVOPanel.Controls.Add(this.toolStripShotcutMenus);
            this.tspDRABEVOPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.tspDRABEVOPanel.Location = new System.Drawing.Point(0, 29);
            this.tspDRABEVOPanel.Name = "tspDRABEVOPanel";
            this.tspDRABEVOPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.tspDRABEVOPanel.RowMargin = new System.Windows.Forms.Padding(0);
            this.tspDRABEVOPanel.Size = new System.Drawing.Size(967, 50);
            this.tspDRABEVOPanel.SizeChanged += new System.EventHandler(this.tspDRABEVOPanel_SizeChanged);
            // 
            // mnuMainPannelHiding
            // 
            this.mnuMainPannelHiding.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuHideShotcut,
            this.mnuHideIndex,
            this.mnuHideQuickAddSymbol});
            this.mnuMainPannelHiding.Name = "mnuMainPannelHiding";
            this.mnuMainPannelHiding.Size = new System.Drawing.Size(202, 70);
            // 
            // mnuHideShotcut
            // 
            this.mnuHideShotcut.Name = "mnuHideShotcut";
            this.mnuHideShotcut.Size = new System.Drawing.Size(201, 22);
            this.mnuHideShotcut.Text = "Hide Shortcut Toolbar";
            this.mnuHideShotcut.Click += new System.EventHandler(this.mnuHideShotcut_Click);
            // 
            // mnuHideIndex
            // 
            this.mnuHideIndex.Name = "mnuHideIndex";
            this.mnuHideIndex.Size = new System.Drawing.Size(201, 22);
            this.mnuHideIndex.Text = "Hide Index Toolbar";
            this.mnuHideIndex.Click += new System.EventHandler(this.mnuHideIndex_Click);
            // 
            // mnuHideQuickAddSymbol
            // 
            this.mnuHideQuickAddSymbol.Name = "mnuHideQuickAddSymbol";
            this.mnuHideQuickAddSymbol.Size = new System.Drawing.Size(201, 22);
            this.mnuHideQuickAddSymbol.Text = "Hide Quick Add Symbol";
            this.mnuHideQuickAddSymbol.Click += new System.EventHandler(this.mnuHideQuickAddSymbol_Click);
            // 
            // tstripMain
            // 
            this.tstripMain.Dock = System.Windows.Forms.DockStyle.None;
            this.tstripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnNewCustomWsp,
            this.tsbtnSaveAll,
            this.tsbtnDeleteWsp,
            this.toolStripSeparator41,
            this.tsbtnTicker,
            this.toolStripSeparator42,
            this.tsbtnCash,
            this.tsbtnSell,
            this.tsbAddTickerSym,
            this.toolStripButton1,
            this.toolStripButton11,
            this.btnThemes,
            this.btnAddSymbolToMulti,
            this.toolStripButton13});
            this.tstripMain.Location = new System.Drawing.Point(0, 0);
            this.tstripMain.MaximumSize = new System.Drawing.Size(270, 25);
            this.tstripMain.MinimumSize = new System.Drawing.Size(270, 25);
            this.tstripMain.Name = "tstripMain";
            this.tstripMain.Padding = new System.Windows.Forms.Padding(0);
            this.tstripMain.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.tstripMain.Size = new System.Drawing.Size(270, 25);
            this.tstripMain.TabIndex = 67;
            this.tstripMain.Text = "toolStrip1";
            // 
            // tsbtnNewCustomWsp
            // 
            this.tsbtnNewCustomWsp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnNewCustomWsp.Image = global::Trading.Properties.Resources._new;
            this.tsbtnNewCustomWsp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnNewCustomWsp.Name = "tsbtnNewCustomWsp";
            this.tsbtnNewCustomWsp.Size = new System.Drawing.Size(23, 22);
            this.tsbtnNewCustomWsp.Text = "New Custom Workspace";
            this.tsbtnNewCustomWsp.Click += new System.EventHandler(this.mnuCustomWorkspaceCreate_Click);
            // 
            // tsbtnSaveAll
            // 
            this.tsbtnSaveAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnSaveAll.Image = global::Trading.Properties.Resources.save_as;
            this.tsbtnSaveAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnSaveAll.Name = "tsbtnSaveAll";
            this.tsbtnSaveAll.Size = new System.Drawing.Size(23, 22);
            this.tsbtnSaveAll.Text = "Save All";
            this.tsbtnSaveAll.Click += new System.EventHandler(this.mnuSaveWorkspace_Click);
            // 
            // tsbtnDeleteWsp
            // 
            this.tsbtnDeleteWsp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnDeleteWsp.Image = global::Trading.Properties.Resources.del_1;
            this.tsbtnDeleteWsp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnDeleteWsp.Name = "tsbtnDeleteWsp";
            this.tsbtnDeleteWsp.Size = new System.Drawing.Size(23, 22);
            this.tsbtnDeleteWsp.Text = "Delete Workspace";
            this.tsbtnDeleteWsp.Click += new System.EventHandler(this.mnuDelete_Click);
            // 
            // toolStripSeparator41
            // 
            this.toolStripSeparator41.Name = "toolStripSeparator41";
            this.toolStripSeparator41.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnTicker
            // 
            this.tsbtnTicker.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnTicker.Image = global::Trading.Properties.Resources.view;
            this.tsbtnTicker.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnTicker.Name = "tsbtnTicker";
            this.tsbtnTicker.Size = new System.Drawing.Size(23, 22);
            this.tsbtnTicker.Text = "Ticker ";
            this.tsbtnTicker.Click += new System.EventHandler(this.mnuTicker_Click);
            // 
            // toolStripSeparator42
            // 
            this.toolStripSeparator42.Name = "toolStripSeparator42";
            this.toolStripSeparator42.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnCash
            // 
            this.tsbtnCash.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.tsbtnCash.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnCash.Image = global::Trading.Properties.Resources.sell_cash;
            this.tsbtnCash.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnCash.Name = "tsbtnCash";
            this.tsbtnCash.Size = new System.Drawing.Size(23, 22);
            this.tsbtnCash.Text = "Buy";
            this.tsbtnCash.Click += new System.EventHandler(this.OnMnu_Buy);
            // 
            // tsbtnSell
            // 
            this.tsbtnSell.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnSell.Image = global::Trading.Properties.Resources.delete1;
            this.tsbtnSell.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnSell.Name = "tsbtnSell";
            this.tsbtnSell.Size = new System.Drawing.Size(23, 22);
            this.tsbtnSell.Text = "Sell";
            this.tsbtnSell.Click += new System.EventHandler(this.OnMnu_Sell);
            // 
            // tsbAddTickerSym
            // 
            this.tsbAddTickerSym.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbAddTickerSym.Image = global::Trading.Properties.Resources.Add_ticker;
            this.tsbAddTickerSym.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAddTickerSym.Name = "tsbAddTickerSym";
            this.tsbAddTickerSym.Size = new System.Drawing.Size(23, 22);
            this.tsbAddTickerSym.Text = "Add Ticker Symbols";
            this.tsbAddTickerSym.Click += new System.EventHandler(this.OnAddTickerSymbol_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = global::Trading.Properties.Resources.theme1;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton1.Text = "Change Themes";
            this.toolStripButton1.Visible = false;
            this.toolStripButton1.Click += new System.EventHandler(this.btnThemes_Click);
            // 
            // toolStripButton11
            // 
            this.toolStripButton11.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton11.Image = global::Trading.Properties.Resources.add_instruments;
            this.toolStripButton11.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton11.Name = "toolStripButton11";
            this.toolStripButton11.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton11.Text = "Add Instruments";
            this.toolStripButton11.Visible = false;
            // 
            // btnThemes
            // 
            this.btnThemes.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnThemes.Image = global::Trading.Properties.Resources.theme1;
            this.btnThemes.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnThemes.Name = "btnThemes";
            this.btnThemes.Size = new System.Drawing.Size(23, 22);
            this.btnThemes.Text = "Change Themes";
            this.btnThemes.Click += new System.EventHandler(this.btnThemes_Click);
            // 
            // btnAddSymbolToMulti
            // 
            this.btnAddSymbolToMulti.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnAddSymbolToMulti.Image = global::Trading.Properties.Resources.add_symbol;
            this.btnAddSymbolToMulti.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAddSymbolToMulti.Name = "btnAddSymbolToMulti";
            this.btnAddSymbolToMulti.Size = new System.Drawing.Size(23, 22);
            this.btnAddSymbolToMulti.Text = "Add Symbol ";
            this.btnAddSymbolToMulti.ToolTipText = "Add/Remove Symbol ";
            this.btnAddSymbolToMulti.Click += new System.EventHandler(this.AddSymbolToMultiView_Click);
            // 
            // toolStripButton13
            // 
            this.toolStripButton13.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton13.Image = global::Trading.Properties.Resources.add_instruments;
            this.toolStripButton13.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton13.Name = "toolStripButton13";
            this.toolStripButton13.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton13.Text = "Add Instruments";
            this.toolStripButton13.Visible = false;
            // 
            // tstripSymbolSearch
            // 
            this.tstripSymbolSearch.Dock = System.Windows.Forms.DockStyle.None;
            this.tstripSymbolSearch.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnBSEIdx,
            this.tscmbExchange,
            this.tscmbSearchType,
            this.tscmbInstType,
            this.tStripSeparator2,
            this.tscmbScripCode,
            this.tscmbSymbol,
            this.tStripSeparator3,
            this.tscmbCompany,
            this.tscmbSeries,
            this.tscmbExpDate,
            this.tscmbStrike,
            this.tscmbOptType});
            this.tstripSymbolSearch.Location = new System.Drawing.Point(270, 0);
            this.tstripSymbolSearch.MaximumSize = new System.Drawing.Size(565, 25);
            this.tstripSymbolSearch.MinimumSize = new System.Drawing.Size(565, 25);
            this.tstripSymbolSearch.Name = "tstripSymbolSearch";
            this.tstripSymbolSearch.Padding = new System.Windows.Forms.Padding(0);
            this.tstripSymbolSearch.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.tstripSymbolSearch.Size = new System.Drawing.Size(565, 25);
            this.tstripSymbolSearch.TabIndex = 1;
            this.tstripSymbolSearch.Text = "toolStrip1";
            this.tstripSymbolSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tstripSymbolSearch_KeyDown);
            // 
            // tsbtnBSEIdx
            // 
            this.tsbtnBSEIdx.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtnBSEIdx.AutoSize = false;
            this.tsbtnBSEIdx.BackColor = System.Drawing.SystemColors.Control;
            this.tsbtnBSEIdx.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnBSEIdx.Name = "tsbtnBSEIdx";
            this.tsbtnBSEIdx.ShowDropDownArrow = false;
            this.tsbtnBSEIdx.Size = new System.Drawing.Size(0, 0);
            this.tsbtnBSEIdx.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tsbtnBSEIdx.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.tsbtnBSEIdx.ToolTipText = "Select Index Names";
            this.tsbtnBSEIdx.Click += new System.EventHandler(this.On_BseIndex_Click);
            // 
            // tscmbExchange
            // 
            this.tscmbExchange.AutoSize = false;
            this.tscmbExchange.BackColor = System.Drawing.SystemColors.Window;
            this.tscmbExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tscmbExchange.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tscmbExchange.Name = "tscmbExchange";
            this.tscmbExchange.Size = new System.Drawing.Size(80, 23);
            this.tscmbExchange.SelectedIndexChanged += new System.EventHandler(this.tscmbExchange_SelectedIndexChanged);
            this.tscmbExchange.Leave += new System.EventHandler(this.tscmbExchange_Leave);
            this.tscmbExchange.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tscmbExchange_KeyDown);
            // 
            // tscmbSearchType
            // 
            this.tscmbSearchType.AutoSize = false;
            this.tscmbSearchType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tscmbSearchType.DropDownWidth = 50;
            this.tscmbSearchType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tscmbSearchType.Items.AddRange(new object[] {
            "NORMAL",
            "SPREAD"});
            this.tscmbSearchType.Name = "tscmbSearchType";
            this.tscmbSearchType.Size = new System.Drawing.Size(80, 23);
            this.tscmbSearchType.SelectedIndexChanged += new System.EventHandler(this.tscmbSearchType_SelectedIndexChanged);
            this.tscmbSearchType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tscmbSearchType_KeyDown);
            // 
            // tscmbInstType
            // 
            this.tscmbInstType.AutoSize = false;
            this.tscmbInstType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tscmbInstType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tscmbInstType.Name = "tscmbInstType";
            this.tscmbInstType.Size = new System.Drawing.Size(75, 23);
            this.tscmbInstType.SelectedIndexChanged += new System.EventHandler(this.tscmbInstType_SelectedIndexChanged);
            this.tscmbInstType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tscmbInstType_KeyDown);
            // 
            // tStripSeparator2
            // 
            this.tStripSeparator2.Name = "tStripSeparator2";
            this.tStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tscmbScripCode
            // 
            this.tscmbScripCode.AutoSize = false;
            this.tscmbScripCode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tscmbScripCode.Name = "tscmbScripCode";
            this.tscmbScripCode.Size = new System.Drawing.Size(70, 23);
            this.tscmbScripCode.Visible = false;
            this.tscmbScripCode.SelectedIndexChanged += new System.EventHandler(this.tscmbScripCode_SelectedIndexChanged);
            this.tscmbScripCode.Leave += new System.EventHandler(this.Combo_Leave);
            this.tscmbScripCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tscmbScripCode_KeyDown);
            this.tscmbScripCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tscmbScripCode_KeyPress);
            // 
            // tscmbSymbol
            // 
            this.tscmbSymbol.AutoSize = false;
            this.tscmbSymbol.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tscmbSymbol.Name = "tscmbSymbol";
            this.tscmbSymbol.Size = new System.Drawing.Size(90, 23);
            this.tscmbSymbol.SelectedIndexChanged += new System.EventHandler(this.tscmbSymbol_SelectedIndexChanged);
            this.tscmbSymbol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tscmbSymbol_KeyDown);
            this.tscmbSymbol.TextChanged += new System.EventHandler(this.tscmbSymbol_TextChanged);
            // 
            // tStripSeparator3
            // 
            this.tStripSeparator3.Name = "tStripSeparator3";
            this.tStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // tscmbCompany
            // 
            this.tscmbCompany.AutoSize = false;
            this.tscmbCompany.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tscmbCompany.Name = "tscmbCompany";
            this.tscmbCompany.Size = new System.Drawing.Size(160, 23);
            this.tscmbCompany.SelectedIndexChanged += new System.EventHandler(this.tscmbCompany_SelectedIndexChanged);
            this.tscmbCompany.Leave += new System.EventHandler(this.Combo_Leave);
            this.tscmbCompany.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tscmbCompany_KeyDown);
            this.tscmbCompany.TextChanged += new System.EventHandler(this.tscmbSymbol_TextChanged);
            // 
            // tscmbSeries
            // 
            this.tscmbSeries.AutoSize = false;
            this.tscmbSeries.BackColor = System.Drawing.SystemColors.Window;
            this.tscmbSeries.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tscmbSeries.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tscmbSeries.Name = "tscmbSeries";
            this.tscmbSeries.Size = new System.Drawing.Size(50, 23);
            this.tscmbSeries.SelectedIndexChanged += new System.EventHandler(this.tscmbSeries_SelectedIndexChanged);
            this.tscmbSeries.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tscmbSeries_KeyDown);
            // 
            // tscmbExpDate
            // 
            this.tscmbExpDate.AutoSize = false;
            this.tscmbExpDate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tscmbExpDate.Name = "tscmbExpDate";
            this.tscmbExpDate.Size = new System.Drawing.Size(80, 23);
            this.tscmbExpDate.SelectedIndexChanged += new System.EventHandler(this.tscmbExpDate_SelectedIndexChanged);
            this.tscmbExpDate.Leave += new System.EventHandler(this.tscmbExpDate_Leave);
            this.tscmbExpDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tscmbExpDate_KeyDown);
            // 
            // tscmbStrike
            // 
            this.tscmbStrike.AutoSize = false;
            this.tscmbStrike.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tscmbStrike.Name = "tscmbStrike";
            this.tscmbStrike.Size = new System.Drawing.Size(75, 23);
            this.tscmbStrike.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tscmbStrike_KeyDown);
            this.tscmbStrike.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tscmbStrike_KeyPress);
            // 
            // tscmbOptType
            // 
            this.tscmbOptType.AutoSize = false;
            this.tscmbOptType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tscmbOptType.DropDownWidth = 40;
            this.tscmbOptType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tscmbOptType.Name = "tscmbOptType";
            this.tscmbOptType.Size = new System.Drawing.Size(40, 23);
            this.tscmbOptType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tscmbOptType_KeyDown);
            // 
            // tstripIndex
            // 
            this.tstripIndex.Dock = System.Windows.Forms.DockStyle.None;
            this.tstripIndex.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblBSEIdxChange,
            this.toolStripLabel1,
            this.lblBSEIdxValue,
            this.lblBSEIndxName});
            this.tstripIndex.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tstripIndex.Location = new System.Drawing.Point(835, 0);
            this.tstripIndex.Name = "tstripIndex";
            this.tstripIndex.Padding = new System.Windows.Forms.Padding(0);
            this.tstripIndex.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.tstripIndex.Size = new System.Drawing.Size(132, 25);
            this.tstripIndex.TabIndex = 63;
            // 
            // lblBSEIdxChange
            // 
            this.lblBSEIdxChange.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.lblBSEIdxChange.AutoSize = false;
            this.lblBSEIdxChange.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblBSEIdxChange.Name = "lblBSEIdxChange";
            this.lblBSEIdxChange.Size = new System.Drawing.Size(90, 22);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabel1.AutoSize = false;
            this.toolStripLabel1.BackColor = System.Drawing.Color.Transparent;
            this.toolStripLabel1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(0, 22);
            this.toolStripLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolStripLabel1.Visible = false;
            // 
            // lblBSEIdxValue
            // 
            this.lblBSEIdxValue.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.lblBSEIdxValue.AutoSize = false;
            this.lblBSEIdxValue.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBSEIdxValue.Name = "lblBSEIdxValue";
            this.lblBSEIdxValue.Size = new System.Drawing.Size(70, 22);
            this.lblBSEIdxValue.Tag = global::Trading.Properties.Resources.s_1;
            this.lblBSEIdxValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblBSEIdxValue.Click += new System.EventHandler(this.On_MdiIndex_Double_Click);
            this.lblBSEIdxValue.MouseEnter += new System.EventHandler(this.On_IndexMouse_Enter);
            this.lblBSEIdxValue.MouseLeave += new System.EventHandler(this.On_IndexMouse_Leave);
            // 
            // lblBSEIndxName
            // 
            this.lblBSEIndxName.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.lblBSEIndxName.AutoSize = false;
            this.lblBSEIndxName.AutoToolTip = true;
            this.lblBSEIndxName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBSEIndxName.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblBSEIndxName.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.lblBSEIndxName.Name = "lblBSEIndxName";
            this.lblBSEIndxName.Size = new System.Drawing.Size(110, 22);
            this.lblBSEIndxName.Tag = global::Trading.Properties.Resources.s_1;
            this.lblBSEIndxName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblBSEIndxName.ToolTipText = "Click here for select an index name";
            this.lblBSEIndxName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblBSEIndxName_MouseDown);
            this.lblBSEIndxName.MouseEnter += new System.EventHandler(this.lblIndxNames_MouseEnter);
            this.lblBSEIndxName.MouseLeave += new System.EventHandler(this.lblIndxNames_MouseLeave);
            // 
            // toolStripShotcutMenus
            // 
            this.toolStripShotcutMenus.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStripShotcutMenus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Researchmsgtoolstripmenu,
            this.ResearchMessageReport});
            this.toolStripShotcutMenus.Location = new System.Drawing.Point(2, 25);
            this.toolStripShotcutMenus.Name = "toolStripShotcutMenus";
            this.toolStripShotcutMenus.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.toolStripShotcutMenus.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.toolStripShotcutMenus.Size = new System.Drawing.Size(60, 25);
            this.toolStripShotcutMenus.TabIndex = 3;
            // 
            // Researchmsgtoolstripmenu
            // 
            this.Researchmsgtoolstripmenu.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Researchmsgtoolstripmenu.Image = ((System.Drawing.Image)(resources.GetObject("Researchmsgtoolstripmenu.Image")));
            this.Researchmsgtoolstripmenu.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Researchmsgtoolstripmenu.Name = "Researchmsgtoolstripmenu";
            this.Researchmsgtoolstripmenu.Size = new System.Drawing.Size(23, 22);
            this.Researchmsgtoolstripmenu.Text = "Send Research Message";
            this.Researchmsgtoolstripmenu.Click += new System.EventHandler(this.Researchmsgtoolstripmenu_Click);
            // 
            // ResearchMessageReport
            // 
            this.ResearchMessageReport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ResearchMessageReport.Image = ((System.Drawing.Image)(resources.GetObject("ResearchMessageReport.Image")));
            this.ResearchMessageReport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ResearchMessageReport.Name = "ResearchMessageReport";
            this.ResearchMessageReport.Size = new System.Drawing.Size(23, 22);
            this.ResearchMessageReport.Text = "Research/Admin Messages";
            this.ResearchMessageReport.Click += new System.EventHandler(this.ResearchMessageReport_Click);
            // 
            // mnuFile
            // 
            this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuNew,
            this.mnuDelete,
            this.toolStripSeparator2,
            this.mnuLockTerminal,
            this.mnuSaveWorkspace,
            this.toolStripSeparator11,
            this.mnuImport,
            this.mnuExport,
            this.toolStripSeparator9,
            this.mnuChangePassword,
            this.toolStripSeparator8,
            this.mnuTradeDownload,
            this.toolStripMenuItem1,
            this.mnuLogoutLogin,
            this.mnuExit});
            this.mnuFile.Name = "mnuFile";
            this.mnuFile.Size = new System.Drawing.Size(35, 25);
            this.mnuFile.Tag = "File";
            this.mnuFile.Text = "&File";
            // 
            // mnuNew
            // 
            this.mnuNew.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuCustomworkspaceCreate,
            this.mnuConditionalWorkspaceCreate});
            this.mnuNew.Name = "mnuNew";
            this.mnuNew.Size = new System.Drawing.Size(168, 22);
            this.mnuNew.Tag = "New Workspace";
            this.mnuNew.Text = "&New Workspace";
            // 
            // mnuCustomworkspaceCreate
            // 
            this.mnuCustomworkspaceCreate.Image = global::Trading.Properties.Resources._new;
            this.mnuCustomworkspaceCreate.Name = "mnuCustomworkspaceCreate";
            this.mnuCustomworkspaceCreate.ShortcutKeys = System.Windows.Forms.Keys.F4;
            this.mnuCustomworkspaceCreate.Size = new System.Drawing.Size(185, 22);
            this.mnuCustomworkspaceCreate.Tag = "Custom Workspace";
            this.mnuCustomworkspaceCreate.Text = "Custom Workspace";
            this.mnuCustomworkspaceCreate.Click += new System.EventHandler(this.mnuCustomWorkspaceCreate_Click);
            // 
            // mnuConditionalWorkspaceCreate
            // 
            this.mnuConditionalWorkspaceCreate.Name = "mnuConditionalWorkspaceCreate";
            this.mnuConditionalWorkspaceCreate.Size = new System.Drawing.Size(185, 22);
            this.mnuConditionalWorkspaceCreate.Tag = "Conditional Workspace";
            this.mnuConditionalWorkspaceCreate.Text = "Conditional Workspace";
            this.mnuConditionalWorkspaceCreate.Click += new System.EventHandler(this.mnuConditionalWorkspaceCreate_Click);
            // 
            // mnuDelete
            // 
            this.mnuDelete.Image = global::Trading.Properties.Resources.del_1;
            this.mnuDelete.Name = "mnuDelete";
            this.mnuDelete.Size = new System.Drawing.Size(168, 22);
            this.mnuDelete.Tag = "Delete  Workspace";
            this.mnuDelete.Text = "&Delete  Workspace";
            this.mnuDelete.Click += new System.EventHandler(this.mnuDelete_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(165, 6);
            // 
            // mnuLockTerminal
            // 
            this.mnuLockTerminal.Name = "mnuLockTerminal";
            this.mnuLockTerminal.Size = new System.Drawing.Size(168, 22);
            this.mnuLockTerminal.Tag = "Lock Terminal";
            this.mnuLockTerminal.Text = "Lock Terminal";
            this.mnuLockTerminal.Click += new System.EventHandler(this.mnuLockTerminal_Click);
            // 
            // mnuSaveWorkspace
            // 
            this.mnuSaveWorkspace.Image = global::Trading.Properties.Resources.save;
            this.mnuSaveWorkspace.Name = "mnuSaveWorkspace";
            this.mnuSaveWorkspace.Size = new System.Drawing.Size(168, 22);
            this.mnuSaveWorkspace.Tag = "Save All Workspace";
            this.mnuSaveWorkspace.Text = "&Save All Workspace";
            this.mnuSaveWorkspace.Click += new System.EventHandler(this.mnuSaveWorkspace_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(165, 6);
            // 
            // mnuImport
            // 
            this.mnuImport.Name = "mnuImport";
            this.mnuImport.Size = new System.Drawing.Size(168, 22);
            this.mnuImport.Tag = "Import Workspaces";
            this.mnuImport.Text = "&Import Workspaces";
            this.mnuImport.Click += new System.EventHandler(this.mnuImport_Click);
            // 
            // mnuExport
            // 
            this.mnuExport.Name = "mnuExport";
            this.mnuExport.Size = new System.Drawing.Size(168, 22);
            this.mnuExport.Tag = "Export Workspaces";
            this.mnuExport.Text = "&Export Workspaces";
            this.mnuExport.Click += new System.EventHandler(this.mnuExport_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(165, 6);
            // 
            // mnuChangePassword
            // 
            this.mnuChangePassword.Name = "mnuChangePassword";
            this.mnuChangePassword.Size = new System.Drawing.Size(168, 22);
            this.mnuChangePassword.Tag = "Change Password";
            this.mnuChangePassword.Text = "&Change Password";
            this.mnuChangePassword.Click += new System.EventHandler(this.mnuChangePassword_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(165, 6);
            // 
            // mnuTradeDownload
            // 
            this.mnuTradeDownload.Name = "mnuTradeDownload";
            this.mnuTradeDownload.Size = new System.Drawing.Size(168, 22);
            this.mnuTradeDownload.Tag = "Trade Download";
            this.mnuTradeDownload.Text = "Trade Download";
            this.mnuTradeDownload.Click += new System.EventHandler(this.mnuTradeDownload_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(165, 6);
            // 
            // mnuLogoutLogin
            // 
            this.mnuLogoutLogin.Name = "mnuLogoutLogin";
            this.mnuLogoutLogin.Size = new System.Drawing.Size(168, 22);
            this.mnuLogoutLogin.Tag = "Logout";
            this.mnuLogoutLogin.Text = "&Logout";
            this.mnuLogoutLogin.Click += new System.EventHandler(this.mnuLogoutLogin_Click);
            // 
            // mnuExit
            // 
            this.mnuExit.Name = "mnuExit";
            this.mnuExit.Size = new System.Drawing.Size(168, 22);
            this.mnuExit.Tag = "Exit";
            this.mnuExit.Text = "E&xit";
            this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
            // 
            // mnuEdit
            // 
            this.mnuEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuCopy,
            this.mnuPaste});
            this.mnuEdit.Name = "mnuEdit";
            this.mnuEdit.Size = new System.Drawing.Size(37, 25);
            this.mnuEdit.Tag = "Edit";
            this.mnuEdit.Text = "&Edit";
            // 
            // mnuCopy
            // 
            this.mnuCopy.Name = "mnuCopy";
            this.mnuCopy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Control)));
            this.mnuCopy.Size = new System.Drawing.Size(139, 22);
            this.mnuCopy.Tag = "Copy";
            this.mnuCopy.Text = "&Copy";
            this.mnuCopy.Click += new System.EventHandler(this.mnuCopy_Click);
            // 
            // mnuPaste
            // 
            this.mnuPaste.Name = "mnuPaste";
            this.mnuPaste.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.V | System.Windows.Forms.Keys.Control)));
            this.mnuPaste.Size = new System.Drawing.Size(139, 22);
            this.mnuPaste.Tag = "Paste";
            this.mnuPaste.Text = "&Paste";
            // 
            // mnuView
            // 
            this.mnuView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuTicker,
            this.mnuSpotTicker,
            this.mnuTradeTicker,
            this.toolStripSeparator3,
            this.toolStripSeparator25,
            this.mnuIndex,
            this.Mnuitemfochain,
            this.mnuAnnouncements,
            this.mnuAllAlerts,
            this.mnuQuickAddSymbol,
            this.toolStripSeparator4,
            this.mnuStartPage,
            this.mnuCharts,
            this.mnuClientProfile,
            this.toolStripSeparator17,
            this.mnuCustomerCare,
            this.mnumarketDataFileSettings,
            this.toolStripSeparator22,
            this.securitiesToolStripMenuItem,
            this.mnuinformation,
            this.mnuMultipleMBP,
            this.mnu_spreadmbp,
            this.mBAToolStripMenuItem,
            this.toolStripSeparator28,
            this.mnuOptionCalculator,
            this.mnuMarginList,
            this.mnuSnapQuote,
            this.mnuLoginHistory,
            this.docabletoolStripSeparator,
            this.mnuWatch,
            this.mnuIndexChart,
            this.mnuSymbolChart,
            this.mnuTimeandsalesAll,
            this.DocalbleEndtoolStripSeparator,
            this.toolStripSeparator19,
            this.mnuMessenger,
            this.mnuClock,
            this.mnuOIVoilation,
            this.mnuOIAlert});
            this.mnuView.Name = "mnuView";
            this.mnuView.Size = new System.Drawing.Size(41, 25);
            this.mnuView.Tag = "View";
            this.mnuView.Text = "&View";
            // 
            // mnuTicker
            // 
            this.mnuTicker.Image = global::Trading.Properties.Resources.view;
            this.mnuTicker.Name = "mnuTicker";
            this.mnuTicker.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Shift)));
            this.mnuTicker.Size = new System.Drawing.Size(214, 22);
            this.mnuTicker.Tag = "Ticker";
            this.mnuTicker.Text = "&Ticker";
            this.mnuTicker.Click += new System.EventHandler(this.mnuTicker_Click);
            // 
            // mnuSpotTicker
            // 
            this.mnuSpotTicker.Name = "mnuSpotTicker";
            this.mnuSpotTicker.Size = new System.Drawing.Size(214, 22);
            this.mnuSpotTicker.Tag = "Spot Ticker";
            this.mnuSpotTicker.Text = "Spot Ticker";
            this.mnuSpotTicker.Click += new System.EventHandler(this.mnuSpotTicker_Click);
            // 
            // mnuTradeTicker
            // 
            this.mnuTradeTicker.Name = "mnuTradeTicker";
            this.mnuTradeTicker.Size = new System.Drawing.Size(214, 22);
            this.mnuTradeTicker.Text = "Trade Ticker";
            this.mnuTradeTicker.Click += new System.EventHandler(this.mnuTradeTicker_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(211, 6);
            // 
            // toolStripSeparator25
            // 
            this.toolStripSeparator25.Name = "toolStripSeparator25";
            this.toolStripSeparator25.Size = new System.Drawing.Size(211, 6);
            this.toolStripSeparator25.Visible = false;
            // 
            // mnuIndex
            // 
            this.mnuIndex.Name = "mnuIndex";
            this.mnuIndex.ShortcutKeys = System.Windows.Forms.Keys.F11;
            this.mnuIndex.Size = new System.Drawing.Size(214, 22);
            this.mnuIndex.Tag = "Index";
            this.mnuIndex.Text = "In&dex";
            this.mnuIndex.Click += new System.EventHandler(this.mnuIndex_Click);
            // 
            // Mnuitemfochain
            // 
            this.Mnuitemfochain.Name = "Mnuitemfochain";
            this.Mnuitemfochain.Size = new System.Drawing.Size(214, 22);
            this.Mnuitemfochain.Text = "FO Chain";
            this.Mnuitemfochain.Click += new System.EventHandler(this.Mnuitemfochain_Click);
            // 
            // mnuAnnouncements
            // 
            this.mnuAnnouncements.Name = "mnuAnnouncements";
            this.mnuAnnouncements.ShortcutKeys = System.Windows.Forms.Keys.F10;
            this.mnuAnnouncements.Size = new System.Drawing.Size(214, 22);
            this.mnuAnnouncements.Tag = "Announcements";
            this.mnuAnnouncements.Text = "&Announcements";
            this.mnuAnnouncements.Click += new System.EventHandler(this.OnMenu_Announcements);
            // 
            // mnuAllAlerts
            // 
            this.mnuAllAlerts.Name = "mnuAllAlerts";
            this.mnuAllAlerts.Size = new System.Drawing.Size(214, 22);
            this.mnuAllAlerts.Tag = "All Alerts";
            this.mnuAllAlerts.Text = "A&ll Alerts";
            this.mnuAllAlerts.ToolTipText = "All Alerts";
            this.mnuAllAlerts.Click += new System.EventHandler(this.On_ShowAllAlerts);
            // 
            // mnuQuickAddSymbol
            // 
            this.mnuQuickAddSymbol.Name = "mnuQuickAddSymbol";
            this.mnuQuickAddSymbol.Size = new System.Drawing.Size(214, 22);
            this.mnuQuickAddSymbol.Tag = "Quick Addsymbol";
            this.mnuQuickAddSymbol.Text = "&Quick Addsymbol";
            this.mnuQuickAddSymbol.Click += new System.EventHandler(this.mnuQuickAddSymbol_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(211, 6);
            // 
            // mnuStartPage
            // 
            this.mnuStartPage.Name = "mnuStartPage";
            this.mnuStartPage.Size = new System.Drawing.Size(214, 22);
            this.mnuStartPage.Tag = "Start Page";
            this.mnuStartPage.Text = "&Start Page";
            this.mnuStartPage.ToolTipText = "Start Page";
            this.mnuStartPage.Click += new System.EventHandler(this.OnStartPage_Click);
            // 
            // mnuCharts
            // 
            this.mnuCharts.Name = "mnuCharts";
            this.mnuCharts.Size = new System.Drawing.Size(214, 22);
            this.mnuCharts.Tag = "Chart";
            this.mnuCharts.Text = "&Chart";
            this.mnuCharts.Visible = false;
            this.mnuCharts.Click += new System.EventHandler(this.mnuCharts_Click_1);
            // 
            // mnuClientProfile
            // 
            this.mnuClientProfile.Name = "mnuClientProfile";
            this.mnuClientProfile.Size = new System.Drawing.Size(214, 22);
            this.mnuClientProfile.Tag = "User Profile";
            this.mnuClientProfile.Text = "User &Profile";
            this.mnuClientProfile.Click += new System.EventHandler(this.mnuClientProfile_Click);
            // 
            // toolStripSeparator17
            // 
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            this.toolStripSeparator17.Size = new System.Drawing.Size(211, 6);
            // 
            // mnuCustomerCare
            // 
            this.mnuCustomerCare.Name = "mnuCustomerCare";
            this.mnuCustomerCare.Size = new System.Drawing.Size(214, 22);
            this.mnuCustomerCare.Tag = "Customer Care";
            this.mnuCustomerCare.Text = "&Customer Care";
            this.mnuCustomerCare.ToolTipText = "Go to customer care web";
            this.mnuCustomerCare.Click += new System.EventHandler(this.mnuCustomerCare_Click);
            // 
            // mnumarketDataFileSettings
            // 
            this.mnumarketDataFileSettings.Name = "mnumarketDataFileSettings";
            this.mnumarketDataFileSettings.Size = new System.Drawing.Size(214, 22);
            this.mnumarketDataFileSettings.Text = "Market Data File";
            this.mnumarketDataFileSettings.Click += new System.EventHandler(this.mnumarketDataFileSettings_Click);
            // 
            // toolStripSeparator22
            // 
            this.toolStripSeparator22.Name = "toolStripSeparator22";
            this.toolStripSeparator22.Size = new System.Drawing.Size(211, 6);
            // 
            // securitiesToolStripMenuItem
            // 
            this.securitiesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSecuritiesInfo,
            this.mnuSecurities,
            this.mnumarketMovement,
            this.mnubhavCopy,
            this.toolStripSeparator26,
            this.mnuNRIBanned});
            this.securitiesToolStripMenuItem.Name = "securitiesToolStripMenuItem";
            this.securitiesToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.securitiesToolStripMenuItem.Tag = "Securities";
            this.securitiesToolStripMenuItem.Text = "S&ecurities";
            // 
            // mnuSecuritiesInfo
            // 
            this.mnuSecuritiesInfo.Name = "mnuSecuritiesInfo";
            this.mnuSecuritiesInfo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F7 | System.Windows.Forms.Keys.Shift)));
            this.mnuSecuritiesInfo.Size = new System.Drawing.Size(221, 22);
            this.mnuSecuritiesInfo.Tag = "Security Information";
            this.mnuSecuritiesInfo.Text = "Security Information";
            this.mnuSecuritiesInfo.Click += new System.EventHandler(this.mnuSecuritiesInfo_Click);
            // 
            // mnuSecurities
            // 
            this.mnuSecurities.Name = "mnuSecurities";
            this.mnuSecurities.Size = new System.Drawing.Size(221, 22);
            this.mnuSecurities.Tag = "Securities Listing";
            this.mnuSecurities.Text = "Securities Listing";
            this.mnuSecurities.Visible = false;
            this.mnuSecurities.Click += new System.EventHandler(this.mnuSecurities_Click);
            // 
            // mnumarketMovement
            // 
            this.mnumarketMovement.Name = "mnumarketMovement";
            this.mnumarketMovement.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F12 | System.Windows.Forms.Keys.Shift)));
            this.mnumarketMovement.Size = new System.Drawing.Size(221, 22);
            this.mnumarketMovement.Tag = "Market Movement";
            this.mnumarketMovement.Text = "Market Movement";
            this.mnumarketMovement.Click += new System.EventHandler(this.marketMovementToolStripMenuItem1_Click);
            // 
            // mnubhavCopy
            // 
            this.mnubhavCopy.Name = "mnubhavCopy";
            this.mnubhavCopy.Size = new System.Drawing.Size(221, 22);
            this.mnubhavCopy.Tag = "Bhav Copy";
            this.mnubhavCopy.Text = "Bhav Copy";
            this.mnubhavCopy.Click += new System.EventHandler(this.mnubhavCopy_Click);
            // 
            // toolStripSeparator26
            // 
            this.toolStripSeparator26.Name = "toolStripSeparator26";
            this.toolStripSeparator26.Size = new System.Drawing.Size(218, 6);
            // 
            // mnuNRIBanned
            // 
            this.mnuNRIBanned.Name = "mnuNRIBanned";
            this.mnuNRIBanned.Size = new System.Drawing.Size(221, 22);
            this.mnuNRIBanned.Tag = "NRI Banned Scrips";
            this.mnuNRIBanned.Text = "NRI Banned Scrips";
            this.mnuNRIBanned.Click += new System.EventHandler(this.mnuNRIBanned_Click);
            // 
            // mnuinformation
            // 
            this.mnuinformation.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuMktStatus,
            this.mnuholidayCalendar,
            this.toolStripSeparator18,
            this.mnubwmonitor,
            this.mnudwnload});
            this.mnuinformation.Name = "mnuinformation";
            this.mnuinformation.Size = new System.Drawing.Size(214, 22);
            this.mnuinformation.Tag = "Information";
            this.mnuinformation.Text = "&Information";
            // 
            // mnuMktStatus
            // 
            this.mnuMktStatus.Name = "mnuMktStatus";
            this.mnuMktStatus.Size = new System.Drawing.Size(174, 22);
            this.mnuMktStatus.Tag = "Market Status";
            this.mnuMktStatus.Text = "Market Status";
            this.mnuMktStatus.Click += new System.EventHandler(this.OnMktStatus_Click);
            // 
            // mnuholidayCalendar
            // 
            this.mnuholidayCalendar.Name = "mnuholidayCalendar";
            this.mnuholidayCalendar.Size = new System.Drawing.Size(174, 22);
            this.mnuholidayCalendar.Tag = "Holiday Calendar";
            this.mnuholidayCalendar.Text = "Holiday Calendar";
            this.mnuholidayCalendar.Click += new System.EventHandler(this.holidayCalendarToolStripMenuItem_Click);
            // 
            // toolStripSeparator18
            // 
            this.toolStripSeparator18.Name = "toolStripSeparator18";
            this.toolStripSeparator18.Size = new System.Drawing.Size(171, 6);
            // 
            // mnubwmonitor
            // 
            this.mnubwmonitor.Name = "mnubwmonitor";
            this.mnubwmonitor.Size = new System.Drawing.Size(174, 22);
            this.mnubwmonitor.Tag = "Bandwidth Monitor";
            this.mnubwmonitor.Text = "Bandwidth Monitor";
            this.mnubwmonitor.Visible = false;
            this.mnubwmonitor.Click += new System.EventHandler(this.bandwidthMonToolStripMenuItem_Click);
            // 
            // mnudwnload
            // 
            this.mnudwnload.Name = "mnudwnload";
            this.mnudwnload.Size = new System.Drawing.Size(174, 22);
            this.mnudwnload.Tag = "Download Bandwidth";
            this.mnudwnload.Text = "Download Bandwidth";
            this.mnudwnload.Click += new System.EventHandler(this.downloadBandwidthToolStripMenuItem_Click);
            // 
            // mnuMultipleMBP
            // 
            this.mnuMultipleMBP.Name = "mnuMultipleMBP";
            this.mnuMultipleMBP.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F7 | System.Windows.Forms.Keys.Alt)));
            this.mnuMultipleMBP.Size = new System.Drawing.Size(214, 22);
            this.mnuMultipleMBP.Tag = "Cross Exchange MBP";
            this.mnuMultipleMBP.Text = "Cross Exchange MBP";
            this.mnuMultipleMBP.Click += new System.EventHandler(this.mnuMultipleMBP_Click);
            // 
            // mnu_spreadmbp
            // 
            this.mnu_spreadmbp.Name = "mnu_spreadmbp";
            this.mnu_spreadmbp.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F5 | System.Windows.Forms.Keys.Control)));
            this.mnu_spreadmbp.Size = new System.Drawing.Size(214, 22);
            this.mnu_spreadmbp.Tag = "Spread MBP";
            this.mnu_spreadmbp.Text = "Spread MBP";
            this.mnu_spreadmbp.Click += new System.EventHandler(this.mnu_spreadmbp_Click);
            // 
            // mBAToolStripMenuItem
            // 
            this.mBAToolStripMenuItem.Name = "mBAToolStripMenuItem";
            this.mBAToolStripMenuItem.ShortcutKeyDisplayString = "Shift+F6";
            this.mBAToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.mBAToolStripMenuItem.Tag = "MBA ";
            this.mBAToolStripMenuItem.Text = "MBA     ";
            this.mBAToolStripMenuItem.Click += new System.EventHandler(this.mBAToolStripMenuItem_Click);
            // 
            // toolStripSeparator28
            // 
            this.toolStripSeparator28.Name = "toolStripSeparator28";
            this.toolStripSeparator28.Size = new System.Drawing.Size(211, 6);
            // 
            // mnuOptionCalculator
            // 
            this.mnuOptionCalculator.Name = "mnuOptionCalculator";
            this.mnuOptionCalculator.Size = new System.Drawing.Size(214, 22);
            this.mnuOptionCalculator.Tag = "Option Calculator";
            this.mnuOptionCalculator.Text = "Span/Option Calculator";
            this.mnuOptionCalculator.Click += new System.EventHandler(this.mnuOptionCalculator_Click);
            // 
            // mnuMarginList
            // 
            this.mnuMarginList.Name = "mnuMarginList";
            this.mnuMarginList.Size = new System.Drawing.Size(214, 22);
            this.mnuMarginList.Text = "Margin List";
            this.mnuMarginList.Click += new System.EventHandler(this.mnuMarginList_Click);
            // 
            // mnuSnapQuote
            // 
            this.mnuSnapQuote.Name = "mnuSnapQuote";
            this.mnuSnapQuote.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F9 | System.Windows.Forms.Keys.Shift)));
            this.mnuSnapQuote.Size = new System.Drawing.Size(214, 22);
            this.mnuSnapQuote.Tag = "Snap Quote";
            this.mnuSnapQuote.Text = "Snap &Quote";
            this.mnuSnapQuote.Click += new System.EventHandler(this.OnSnapQuote_Click);
            // 
            // mnuLoginHistory
            // 
            this.mnuLoginHistory.Name = "mnuLoginHistory";
            this.mnuLoginHistory.Size = new System.Drawing.Size(214, 22);
            this.mnuLoginHistory.Tag = "Login History";
            this.mnuLoginHistory.Text = "Login History";
            this.mnuLoginHistory.Click += new System.EventHandler(this.mnuLoginHistory_Click);
            // 
            // docabletoolStripSeparator
            // 
            this.docabletoolStripSeparator.Name = "docabletoolStripSeparator";
            this.docabletoolStripSeparator.Size = new System.Drawing.Size(211, 6);
            // 
            // mnuWatch
            // 
            this.mnuWatch.Name = "mnuWatch";
            this.mnuWatch.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.W | System.Windows.Forms.Keys.Alt)));
            this.mnuWatch.Size = new System.Drawing.Size(214, 22);
            this.mnuWatch.Tag = "Watch";
            this.mnuWatch.Text = "Watch";
            // 
            // mnuIndexChart
            // 
            this.mnuIndexChart.Name = "mnuIndexChart";
            this.mnuIndexChart.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.I | System.Windows.Forms.Keys.Alt)));
            this.mnuIndexChart.Size = new System.Drawing.Size(214, 22);
            this.mnuIndexChart.Tag = "Index Chart";
            this.mnuIndexChart.Text = "Index Chart";
            // 
            // mnuSymbolChart
            // 
            this.mnuSymbolChart.Name = "mnuSymbolChart";
            this.mnuSymbolChart.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Alt)));
            this.mnuSymbolChart.Size = new System.Drawing.Size(214, 22);
            this.mnuSymbolChart.Tag = "Symbol Chart";
            this.mnuSymbolChart.Text = "Symbol Chart";
            // 
            // mnuTimeandsalesAll
            // 
            this.mnuTimeandsalesAll.Name = "mnuTimeandsalesAll";
            this.mnuTimeandsalesAll.Size = new System.Drawing.Size(214, 22);
            this.mnuTimeandsalesAll.Text = "Time and sales";
            this.mnuTimeandsalesAll.Visible = false;
            this.mnuTimeandsalesAll.Click += new System.EventHandler(this.mnuTimeandsalesAll_Click_1);
            // 
            // DocalbleEndtoolStripSeparator
            // 
            this.DocalbleEndtoolStripSeparator.Name = "DocalbleEndtoolStripSeparator";
            this.DocalbleEndtoolStripSeparator.Size = new System.Drawing.Size(211, 6);
            // 
            // toolStripSeparator19
            // 
            this.toolStripSeparator19.Name = "toolStripSeparator19";
            this.toolStripSeparator19.Size = new System.Drawing.Size(211, 6);
            // 
            // mnuMessenger
            // 
            this.mnuMessenger.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSendMessage,
            this.mnuAdminMessageReport,
            this.mnuMessageReport});
            this.mnuMessenger.Enabled = false;
            this.mnuMessenger.Name = "mnuMessenger";
            this.mnuMessenger.Size = new System.Drawing.Size(214, 22);
            this.mnuMessenger.Tag = "Messenger";
            this.mnuMessenger.Text = "Messenger";
            this.mnuMessenger.Visible = false;
            this.mnuMessenger.Click += new System.EventHandler(this.mnuMessenger_Click);
            // 
            // mnuSendMessage
            // 
            this.mnuSendMessage.Enabled = false;
            this.mnuSendMessage.Name = "mnuSendMessage";
            this.mnuSendMessage.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.M | System.Windows.Forms.Keys.Control)));
            this.mnuSendMessage.Size = new System.Drawing.Size(214, 22);
            this.mnuSendMessage.Tag = "Send Message";
            this.mnuSendMessage.Text = "Research Messenger";
            this.mnuSendMessage.Click += new System.EventHandler(this.mnuSendMessage_Click);
            // 
            // mnuAdminMessageReport
            // 
            this.mnuAdminMessageReport.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.mnuAdminMessageReport.Name = "mnuAdminMessageReport";
            this.mnuAdminMessageReport.Size = new System.Drawing.Size(214, 22);
            this.mnuAdminMessageReport.Tag = "Admin/Research Message Report";
            this.mnuAdminMessageReport.Text = "Research/Admin Messages";
            this.mnuAdminMessageReport.Click += new System.EventHandler(this.mnuAdminMessageReport_Click_1);
            // 
            // mnuMessageReport
            // 
            this.mnuMessageReport.Enabled = false;
            this.mnuMessageReport.Name = "mnuMessageReport";
            this.mnuMessageReport.Size = new System.Drawing.Size(214, 22);
            this.mnuMessageReport.Tag = "Message Report";
            this.mnuMessageReport.Text = "Message Report";
            this.mnuMessageReport.Visible = false;
            this.mnuMessageReport.Click += new System.EventHandler(this.mnuMessageReport_Click);
            // 
            // mnuClock
            // 
            this.mnuClock.Name = "mnuClock";
            this.mnuClock.Size = new System.Drawing.Size(214, 22);
            this.mnuClock.Tag = "Clock";
            this.mnuClock.Text = "Clock";
            this.mnuClock.Click += new System.EventHandler(this.clockToolStripMenuItem_Click);
            // 
            // mnuOIVoilation
            // 
            this.mnuOIVoilation.Enabled = false;
            this.mnuOIVoilation.Name = "mnuOIVoilation";
            this.mnuOIVoilation.Size = new System.Drawing.Size(214, 22);
            this.mnuOIVoilation.Text = "Category wise OI Violation";
            this.mnuOIVoilation.Visible = false;
            this.mnuOIVoilation.Click += new System.EventHandler(this.mnuOIVoilation_Click);
            // 
            // mnuOIAlert
            // 
            this.mnuOIAlert.Enabled = false;
            this.mnuOIAlert.Name = "mnuOIAlert";
            this.mnuOIAlert.Size = new System.Drawing.Size(214, 22);
            this.mnuOIAlert.Text = "Category wise OI Alert";
            this.mnuOIAlert.Visible = false;
            this.mnuOIAlert.Click += new System.EventHandler(this.mnuOIAlert_Click);
            // 
            // mnuWorkSpace
            // 
            this.mnuWorkSpace.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuClassic,
            this.mnuProfessional,
            this.mnuMyPortfolio,
            this.sepCustomWksp,
            this.mnuActionWatch,
            this.mnuCustomWorkspace,
            this.mnuIndexWorkspace,
            this.mnuConditionalWorkspace,
            this.mnuResearchWorkspace,
            this.mnuChartWeb,
            this.mnuAdvancedGraphMain,
            this.sepConditionalWsp,
            this.mnuMiniWatch,
            this.mnuSectorWiseWorkspace,
            this.toolStripSeparator16,
            this.mnuMultiView,
            this.mnuMarketMap,
            this.mnuTopRankings,
            this.mnuSymbolDetails,
            this.toolStripSeparator27,
            this.mnuGoogly});
            this.mnuWorkSpace.Name = "mnuWorkSpace";
            this.mnuWorkSpace.Size = new System.Drawing.Size(76, 25);
            this.mnuWorkSpace.Tag = "Work Space";
            this.mnuWorkSpace.Text = "&Work Space";
            // 
            // mnuClassic
            // 
            this.mnuClassic.Name = "mnuClassic";
            this.mnuClassic.Size = new System.Drawing.Size(187, 22);
            this.mnuClassic.Tag = "Classic";
            this.mnuClassic.Text = "&Classic";
            this.mnuClassic.Click += new System.EventHandler(this.mnuClassic_Click);
            // 
            // mnuProfessional
            // 
            this.mnuProfessional.Name = "mnuProfessional";
            this.mnuProfessional.Size = new System.Drawing.Size(187, 22);
            this.mnuProfessional.Tag = "Professional";
            this.mnuProfessional.Text = "&Professional";
            this.mnuProfessional.Click += new System.EventHandler(this.mnuProfessional_Click);
            // 
            // mnuMyPortfolio
            // 
            this.mnuMyPortfolio.Enabled = false;
            this.mnuMyPortfolio.Name = "mnuMyPortfolio";
            this.mnuMyPortfolio.Size = new System.Drawing.Size(187, 22);
            this.mnuMyPortfolio.Tag = "MyPortfolio";
            this.mnuMyPortfolio.Text = "MyPortfolio";
            this.mnuMyPortfolio.Visible = false;
            this.mnuMyPortfolio.Click += new System.EventHandler(this.mnuMyPortfolio_Click);
            // 
            // sepCustomWksp
            // 
            this.sepCustomWksp.Name = "sepCustomWksp";
            this.sepCustomWksp.Size = new System.Drawing.Size(184, 6);
            // 
            // mnuActionWatch
            // 
            this.mnuActionWatch.Name = "mnuActionWatch";
            this.mnuActionWatch.Size = new System.Drawing.Size(187, 22);
            this.mnuActionWatch.Text = "Action Watch";
            this.mnuActionWatch.Click += new System.EventHandler(this.mnuActionWatch_Click);
            // 
            // mnuCustomWorkspace
            // 
            this.mnuCustomWorkspace.Name = "mnuCustomWorkspace";
            this.mnuCustomWorkspace.Size = new System.Drawing.Size(187, 22);
            this.mnuCustomWorkspace.Tag = "Custom Workspace";
            this.mnuCustomWorkspace.Text = "C&ustom Workspace";
            this.mnuCustomWorkspace.Visible = false;
            // 
            // mnuIndexWorkspace
            // 
            this.mnuIndexWorkspace.Name = "mnuIndexWorkspace";
            this.mnuIndexWorkspace.Size = new System.Drawing.Size(187, 22);
            this.mnuIndexWorkspace.Tag = "Index Workspace";
            this.mnuIndexWorkspace.Text = "Index Workspace";
            this.mnuIndexWorkspace.Visible = false;
            // 
            // mnuConditionalWorkspace
            // 
            this.mnuConditionalWorkspace.Name = "mnuConditionalWorkspace";
            this.mnuConditionalWorkspace.Size = new System.Drawing.Size(187, 22);
            this.mnuConditionalWorkspace.Tag = "Conditional Workspace";
            this.mnuConditionalWorkspace.Text = "C&onditional Workspace";
            this.mnuConditionalWorkspace.Visible = false;
            // 
            // mnuResearchWorkspace
            // 
            this.mnuResearchWorkspace.Name = "mnuResearchWorkspace";
            this.mnuResearchWorkspace.Size = new System.Drawing.Size(187, 22);
            this.mnuResearchWorkspace.Tag = "Research Workspace";
            this.mnuResearchWorkspace.Text = "Research Workspace";
            this.mnuResearchWorkspace.Visible = false;
            // 
            // mnuChartWeb
            // 
            this.mnuChartWeb.Name = "mnuChartWeb";
            this.mnuChartWeb.Size = new System.Drawing.Size(187, 22);
            this.mnuChartWeb.Text = "Chart Web";
            this.mnuChartWeb.Click += new System.EventHandler(this.mnuChartWeb_Click);
            // 
            // mnuAdvancedGraphMain
            // 
            this.mnuAdvancedGraphMain.Name = "mnuAdvancedGraphMain";
            this.mnuAdvancedGraphMain.Size = new System.Drawing.Size(187, 22);
            this.mnuAdvancedGraphMain.Tag = "Chart WorkSpace";
            this.mnuAdvancedGraphMain.Text = "Chart WorkSpace";
            this.mnuAdvancedGraphMain.Click += new System.EventHandler(this.mnuAdvancedGraphMain_Click);
            // 
            // sepConditionalWsp
            // 
            this.sepConditionalWsp.Name = "sepConditionalWsp";
            this.sepConditionalWsp.Size = new System.Drawing.Size(184, 6);
            this.sepConditionalWsp.Visible = false;
            // 
            // mnuMiniWatch
            // 
            this.mnuMiniWatch.Name = "mnuMiniWatch";
            this.mnuMiniWatch.Size = new System.Drawing.Size(187, 22);
            this.mnuMiniWatch.Tag = "Mini Watch";
            this.mnuMiniWatch.Text = "M&ini Watch";
            this.mnuMiniWatch.Click += new System.EventHandler(this.mnuMiniWatch_Click);
            // 
            // mnuSectorWiseWorkspace
            // 
            this.mnuSectorWiseWorkspace.Name = "mnuSectorWiseWorkspace";
            this.mnuSectorWiseWorkspace.Size = new System.Drawing.Size(187, 22);
            this.mnuSectorWiseWorkspace.Tag = "Sector Wise Workspace";
            this.mnuSectorWiseWorkspace.Text = "S&ector Wise Workspace";
            this.mnuSectorWiseWorkspace.Click += new System.EventHandler(this.mnuSectorWiseWorkspace_Click);
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            this.toolStripSeparator16.Size = new System.Drawing.Size(184, 6);
            // 
            // mnuMultiView
            // 
            this.mnuMultiView.Name = "mnuMultiView";
            this.mnuMultiView.Size = new System.Drawing.Size(187, 22);
            this.mnuMultiView.Tag = "Multi View";
            this.mnuMultiView.Text = "Multi &View";
            this.mnuMultiView.Click += new System.EventHandler(this.mnuMultiView_Click);
            // 
            // mnuMarketMap
            // 
            this.mnuMarketMap.Name = "mnuMarketMap";
            this.mnuMarketMap.Size = new System.Drawing.Size(187, 22);
            this.mnuMarketMap.Tag = "Market Map";
            this.mnuMarketMap.Text = "Market Map";
            this.mnuMarketMap.Click += new System.EventHandler(this.mnuMarketMap_Click);
            // 
            // mnuTopRankings
            // 
            this.mnuTopRankings.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuNSERank,
            this.mnuBSERank,
            this.mnuNSEFAORank,
            this.mnuBSEFAORank,
            this.mnuMSMRank,
            this.mnuMCXRank,
            this.mnuMCXSXRank,
            this.mnuMCXSXCMRank,
            this.mnuMCXSXFORank});
            this.mnuTopRankings.Name = "mnuTopRankings";
            this.mnuTopRankings.Size = new System.Drawing.Size(187, 22);
            this.mnuTopRankings.Tag = "Top Rankings";
            this.mnuTopRankings.Text = "&Top Rankings";
            // 
            // mnuNSERank
            // 
            this.mnuNSERank.Name = "mnuNSERank";
            this.mnuNSERank.Size = new System.Drawing.Size(122, 22);
            this.mnuNSERank.Tag = "NSE";
            this.mnuNSERank.Text = "NSE";
            this.mnuNSERank.Click += new System.EventHandler(this.mnuNSERank_Click);
            // 
            // mnuBSERank
            // 
            this.mnuBSERank.Name = "mnuBSERank";
            this.mnuBSERank.Size = new System.Drawing.Size(122, 22);
            this.mnuBSERank.Tag = "BSE";
            this.mnuBSERank.Text = "BSE";
            this.mnuBSERank.Click += new System.EventHandler(this.mnuBSERank_Click);
            // 
            // mnuNSEFAORank
            // 
            this.mnuNSEFAORank.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuNSEFAORankFUTSTK,
            this.mnuNSEFAORankOPTSTK,
            this.mnuNSEFAORankOPTIDX});
            this.mnuNSEFAORank.Name = "mnuNSEFAORank";
            this.mnuNSEFAORank.Size = new System.Drawing.Size(122, 22);
            this.mnuNSEFAORank.Tag = "NSE FO";
            this.mnuNSEFAORank.Text = "NSE FO";
            // 
            // mnuNSEFAORankFUTSTK
            // 
            this.mnuNSEFAORankFUTSTK.Name = "mnuNSEFAORankFUTSTK";
            this.mnuNSEFAORankFUTSTK.Size = new System.Drawing.Size(112, 22);
            this.mnuNSEFAORankFUTSTK.Tag = "FUTSTK";
            this.mnuNSEFAORankFUTSTK.Text = "FUTSTK";
            this.mnuNSEFAORankFUTSTK.Click += new System.EventHandler(this.mnuNSEFAORankFUTSTK_Click);
            // 
            // mnuNSEFAORankOPTSTK
            // 
            this.mnuNSEFAORankOPTSTK.Name = "mnuNSEFAORankOPTSTK";
            this.mnuNSEFAORankOPTSTK.Size = new System.Drawing.Size(112, 22);
            this.mnuNSEFAORankOPTSTK.Tag = "OPTSTK";
            this.mnuNSEFAORankOPTSTK.Text = "OPTSTK";
            this.mnuNSEFAORankOPTSTK.Click += new System.EventHandler(this.mnuNSEFAORankOPTSTK_Click);
            // 
            // mnuNSEFAORankOPTIDX
            // 
            this.mnuNSEFAORankOPTIDX.Name = "mnuNSEFAORankOPTIDX";
            this.mnuNSEFAORankOPTIDX.Size = new System.Drawing.Size(112, 22);
            this.mnuNSEFAORankOPTIDX.Tag = "OPTIDX";
            this.mnuNSEFAORankOPTIDX.Text = "OPTIDX";
            this.mnuNSEFAORankOPTIDX.Click += new System.EventHandler(this.mnuNSEFAORankOPTIDX_Click);
            // 
            // mnuBSEFAORank
            // 
            this.mnuBSEFAORank.Name = "mnuBSEFAORank";
            this.mnuBSEFAORank.Size = new System.Drawing.Size(122, 22);
            this.mnuBSEFAORank.Tag = "BSE FO";
            this.mnuBSEFAORank.Text = "BSE FO";
            this.mnuBSEFAORank.Click += new System.EventHandler(this.mnuBSEFAORank_Click);
            // 
            // mnuMSMRank
            // 
            this.mnuMSMRank.Name = "mnuMSMRank";
            this.mnuMSMRank.Size = new System.Drawing.Size(122, 22);
            this.mnuMSMRank.Tag = "MSM";
            this.mnuMSMRank.Text = "MSM";
            this.mnuMSMRank.Click += new System.EventHandler(this.mnuMSMRank_Click);
            // 
            // mnuMCXRank
            // 
            this.mnuMCXRank.Name = "mnuMCXRank";
            this.mnuMCXRank.Size = new System.Drawing.Size(122, 22);
            this.mnuMCXRank.Tag = "MCX";
            this.mnuMCXRank.Text = "MCX";
            this.mnuMCXRank.Click += new System.EventHandler(this.mnuMCXRank_Click);
            // 
            // mnuMCXSXRank
            // 
            this.mnuMCXSXRank.Name = "mnuMCXSXRank";
            this.mnuMCXSXRank.Size = new System.Drawing.Size(122, 22);
            this.mnuMCXSXRank.Tag = "MCXSX";
            this.mnuMCXSXRank.Text = "MCXSX";
            this.mnuMCXSXRank.Click += new System.EventHandler(this.mnuMCXSXRank_Click);
            // 
            // mnuMCXSXCMRank
            // 
            this.mnuMCXSXCMRank.Name = "mnuMCXSXCMRank";
            this.mnuMCXSXCMRank.Size = new System.Drawing.Size(122, 22);
            this.mnuMCXSXCMRank.Tag = "MCXSXCM";
            this.mnuMCXSXCMRank.Text = "MCXSXCM";
            this.mnuMCXSXCMRank.Click += new System.EventHandler(this.mnuMCXSXCMRank_Click);
            // 
            // mnuMCXSXFORank
            // 
            this.mnuMCXSXFORank.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuMCXSXFORankFUTSTK,
            this.mnuMCXSXFORankOPTSK,
            this.mnuMCXSXFORankOPTIDX});
            this.mnuMCXSXFORank.Name = "mnuMCXSXFORank";
            this.mnuMCXSXFORank.Size = new System.Drawing.Size(122, 22);
            this.mnuMCXSXFORank.Tag = "MCXSXFO";
            this.mnuMCXSXFORank.Text = "MCXSXFO";
            // 
            // mnuMCXSXFORankFUTSTK
            // 
            this.mnuMCXSXFORankFUTSTK.Name = "mnuMCXSXFORankFUTSTK";
            this.mnuMCXSXFORankFUTSTK.Size = new System.Drawing.Size(112, 22);
            this.mnuMCXSXFORankFUTSTK.Tag = "FUTSTK";
            this.mnuMCXSXFORankFUTSTK.Text = "FUTSTK";
            this.mnuMCXSXFORankFUTSTK.Click += new System.EventHandler(this.mnuMCXSXFORankFUTSTK_Click);
            // 
            // mnuMCXSXFORankOPTSK
            // 
            this.mnuMCXSXFORankOPTSK.Name = "mnuMCXSXFORankOPTSK";
            this.mnuMCXSXFORankOPTSK.Size = new System.Drawing.Size(112, 22);
            this.mnuMCXSXFORankOPTSK.Tag = "OPTSTK";
            this.mnuMCXSXFORankOPTSK.Text = "OPTSTK";
            this.mnuMCXSXFORankOPTSK.Click += new System.EventHandler(this.mnuMCXSXFORankOPTSK_Click);
            // 
            // mnuMCXSXFORankOPTIDX
            // 
            this.mnuMCXSXFORankOPTIDX.Name = "mnuMCXSXFORankOPTIDX";
            this.mnuMCXSXFORankOPTIDX.Size = new System.Drawing.Size(112, 22);
            this.mnuMCXSXFORankOPTIDX.Tag = "OPTIDX";
            this.mnuMCXSXFORankOPTIDX.Text = "OPTIDX";
            this.mnuMCXSXFORankOPTIDX.Click += new System.EventHandler(this.mnuMCXSXFORankOPTIDX_Click);
            // 
            // mnuSymbolDetails
            // 
            this.mnuSymbolDetails.Name = "mnuSymbolDetails";
            this.mnuSymbolDetails.Size = new System.Drawing.Size(187, 22);
            this.mnuSymbolDetails.Tag = "Symbol View";
            this.mnuSymbolDetails.Text = "&Symbol View";
            this.mnuSymbolDetails.Click += new System.EventHandler(this.mnuSymbolDetails_Click);
            // 
            // toolStripSeparator27
            // 
            this.toolStripSeparator27.Name = "toolStripSeparator27";
            this.toolStripSeparator27.Size = new System.Drawing.Size(184, 6);
            // 
            // mnuGoogly
            // 
            this.mnuGoogly.Name = "mnuGoogly";
            this.mnuGoogly.Size = new System.Drawing.Size(187, 22);
            this.mnuGoogly.Tag = "Googly";
            this.mnuGoogly.Text = "&Googly";
            this.mnuGoogly.Click += new System.EventHandler(this.mnuGoogly_Click);
            // 
            // mnuOrder
            // 
            this.mnuOrder.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuBuy,
            this.mnuSell,
            this.mnuNewSmartPlus,
            this.MenuSpreadOrder,
            this.mnuNseBse,
            this.toolStripSeparator5,
            this.mnuOrderStatus,
            this.mnuTradeSummary,
            this.mnuNetPosition,
            this.mnuPortfolio,
            this.tspSymbolwiseHoldingReport,
            this.toolStripSeparator23,
            this.MnuIntheMoneyContract,
            this.MnuRMS,
            this.toolStripSeparator32,
            this.mnuRejectedOrder,
            this.mnuOfflineOrderReport,
            this.MnuIntegratedNetPosition,
            this.toolStripSeparator29,
            this.mnuCodeCorrectionReportToolStripMenuItem,
            this.mnuDealerVolume,
            this.toolStripSeparator7,
            this.mnuBatchOrder,
            this.mnuOneTouchOrd,
            this.mnuExercise,
            this.mnuBasketOrder,
            this.toolStripSeparator21,
            this.mnuordMsgToolStripMnuItm,
            this.mnuPanicsquareOff,
            this.toolStripSeparator39,
            this.mnuCancelGTCGTDOrder,
            this.mnuConditionalOrdCancel,
            this.mnuSpreadOrder,
            this.mnuGroupOrder,
            this.mnuPositionMaintanance,
            this.mnuConsoldatedTradeFile,
            this.mnuExternalOrder});
            this.mnuOrder.Name = "mnuOrder";
            this.mnuOrder.ShortcutKeys = System.Windows.Forms.Keys.F7;
            this.mnuOrder.Size = new System.Drawing.Size(47, 25);
            this.mnuOrder.Tag = "Order";
            this.mnuOrder.Text = "&Order";
            // 
            // mnuBuy
            // 
            this.mnuBuy.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuBuyCash,
            this.mnuBuyMargin,
            this.toolStripSeparator36,
            this.mnuBuyBTST,
            this.mnuBuyMTF,
            this.toolStripSeparator37,
            this.mnuMFBuy});
            this.mnuBuy.Name = "mnuBuy";
            this.mnuBuy.Size = new System.Drawing.Size(219, 22);
            this.mnuBuy.Tag = "Buy";
            this.mnuBuy.Text = "&Buy";
            // 
            // mnuBuyCash
            // 
            this.mnuBuyCash.Name = "mnuBuyCash";
            this.mnuBuyCash.Size = new System.Drawing.Size(136, 22);
            this.mnuBuyCash.Tag = "Cash";
            this.mnuBuyCash.Text = "Cash";
            this.mnuBuyCash.Click += new System.EventHandler(this.mnuBuyCash_Click);
            // 
            // mnuBuyMargin
            // 
            this.mnuBuyMargin.Name = "mnuBuyMargin";
            this.mnuBuyMargin.Size = new System.Drawing.Size(136, 22);
            this.mnuBuyMargin.Tag = "Intraday";
            this.mnuBuyMargin.Text = "Intraday";
            this.mnuBuyMargin.Click += new System.EventHandler(this.mnuBuyMargin_Click);
            // 
            // toolStripSeparator36
            // 
            this.toolStripSeparator36.Name = "toolStripSeparator36";
            this.toolStripSeparator36.Size = new System.Drawing.Size(133, 6);
            // 
            // mnuBuyBTST
            // 
            this.mnuBuyBTST.Name = "mnuBuyBTST";
            this.mnuBuyBTST.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.ShiftKey)
                        | System.Windows.Forms.Keys.Space)
                        | System.Windows.Forms.Keys.Control)));
            this.mnuBuyBTST.Size = new System.Drawing.Size(136, 22);
            this.mnuBuyBTST.Tag = "BTST";
            this.mnuBuyBTST.Text = "BTST";
            this.mnuBuyBTST.Click += new System.EventHandler(this.mnuBuyBTST_Click);
            // 
            // mnuBuyMTF
            // 
            this.mnuBuyMTF.Name = "mnuBuyMTF";
            this.mnuBuyMTF.ShortcutKeys = ((System.Windows.Forms.Keys)(((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.RButton)
                        | System.Windows.Forms.Keys.ShiftKey)
                        | System.Windows.Forms.Keys.Space)
                        | System.Windows.Forms.Keys.Control)));
            this.mnuBuyMTF.Size = new System.Drawing.Size(136, 22);
            this.mnuBuyMTF.Tag = "MTF";
            this.mnuBuyMTF.Text = "MTF";
            this.mnuBuyMTF.Click += new System.EventHandler(this.mnuBuyMTF_Click);
            // 
            // toolStripSeparator37
            // 
            this.toolStripSeparator37.Name = "toolStripSeparator37";
            this.toolStripSeparator37.Size = new System.Drawing.Size(133, 6);
            // 
            // mnuMFBuy
            // 
            this.mnuMFBuy.Name = "mnuMFBuy";
            this.mnuMFBuy.ShortcutKeys = ((System.Windows.Forms.Keys)(((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton)
                        | System.Windows.Forms.Keys.ShiftKey)
                        | System.Windows.Forms.Keys.Space)
                        | System.Windows.Forms.Keys.Control)));
            this.mnuMFBuy.Size = new System.Drawing.Size(136, 22);
            this.mnuMFBuy.Tag = "MF";
            this.mnuMFBuy.Text = "MF";
            this.mnuMFBuy.Click += new System.EventHandler(this.mFToolStripMenuItem_Click);
            // 
            // mnuSell
            // 
            this.mnuSell.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSellCash,
            this.mnuSellMargin,
            this.toolStripSeparator35,
            this.mnuSellBTST,
            this.mnuMTFSell,
            this.toolStripSeparator34,
            this.mnuMFSell});
            this.mnuSell.Name = "mnuSell";
            this.mnuSell.Size = new System.Drawing.Size(219, 22);
            this.mnuSell.Tag = "Sell";
            this.mnuSell.Text = "&Sell";
            // 
            // mnuSellCash
            // 
            this.mnuSellCash.Name = "mnuSellCash";
            this.mnuSellCash.Size = new System.Drawing.Size(136, 22);
            this.mnuSellCash.Tag = "Cash";
            this.mnuSellCash.Text = "Cash";
            this.mnuSellCash.Click += new System.EventHandler(this.mnuSellCash_Click);
            // 
            // mnuSellMargin
            // 
            this.mnuSellMargin.Name = "mnuSellMargin";
            this.mnuSellMargin.Size = new System.Drawing.Size(136, 22);
            this.mnuSellMargin.Tag = "Intraday";
            this.mnuSellMargin.Text = "Intraday";
            this.mnuSellMargin.Click += new System.EventHandler(this.mnuSellMargin_Click);
            // 
            // toolStripSeparator35
            // 
            this.toolStripSeparator35.Name = "toolStripSeparator35";
            this.toolStripSeparator35.Size = new System.Drawing.Size(133, 6);
            // 
            // mnuSellBTST
            // 
            this.mnuSellBTST.Name = "mnuSellBTST";
            this.mnuSellBTST.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.ShiftKey)
                        | System.Windows.Forms.Keys.Space)
                        | System.Windows.Forms.Keys.Control)));
            this.mnuSellBTST.Size = new System.Drawing.Size(136, 22);
            this.mnuSellBTST.Tag = "BTST";
            this.mnuSellBTST.Text = "BTST";
            this.mnuSellBTST.Click += new System.EventHandler(this.mnuSellBTST_Click);
            // 
            // mnuMTFSell
            // 
            this.mnuMTFSell.Name = "mnuMTFSell";
            this.mnuMTFSell.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.ShiftKey)
                        | System.Windows.Forms.Keys.Space)
                        | System.Windows.Forms.Keys.Control)));
            this.mnuMTFSell.Size = new System.Drawing.Size(136, 22);
            this.mnuMTFSell.Tag = "MTF";
            this.mnuMTFSell.Text = "MTF";
            this.mnuMTFSell.Click += new System.EventHandler(this.mnuMTFSell_Click);
            // 
            // toolStripSeparator34
            // 
            this.toolStripSeparator34.Name = "toolStripSeparator34";
            this.toolStripSeparator34.Size = new System.Drawing.Size(133, 6);
            // 
            // mnuMFSell
            // 
            this.mnuMFSell.Name = "mnuMFSell";
            this.mnuMFSell.ShortcutKeys = ((System.Windows.Forms.Keys)(((((System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.MButton)
                        | System.Windows.Forms.Keys.ShiftKey)
                        | System.Windows.Forms.Keys.Space)
                        | System.Windows.Forms.Keys.Control)));
            this.mnuMFSell.Size = new System.Drawing.Size(136, 22);
            this.mnuMFSell.Tag = "MF";
            this.mnuMFSell.Text = "MF";
            this.mnuMFSell.Click += new System.EventHandler(this.mFToolStripMenuItem1_Click);
            // 
            // mnuNewSmartPlus
            // 
            this.mnuNewSmartPlus.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnubuySmartPlusNew,
            this.mnusellSmartPlusNew,
            this.mnuSmartplusOco,
            this.mnuSmartplusCover,
            this.mnuSmartplusTsl});
            this.mnuNewSmartPlus.Name = "mnuNewSmartPlus";
            this.mnuNewSmartPlus.Size = new System.Drawing.Size(219, 22);
            this.mnuNewSmartPlus.Text = "SmartPlus";
            // 
            // mnubuySmartPlusNew
            // 
            this.mnubuySmartPlusNew.Name = "mnubuySmartPlusNew";
            this.mnubuySmartPlusNew.Size = new System.Drawing.Size(108, 22);
            this.mnubuySmartPlusNew.Text = "Buy";
            this.mnubuySmartPlusNew.Visible = false;
            this.mnubuySmartPlusNew.Click += new System.EventHandler(this.mnubuySmartPlusNew_Click);
            // 
            // mnusellSmartPlusNew
            // 
            this.mnusellSmartPlusNew.Name = "mnusellSmartPlusNew";
            this.mnusellSmartPlusNew.Size = new System.Drawing.Size(108, 22);
            this.mnusellSmartPlusNew.Text = "Sell";
            this.mnusellSmartPlusNew.Visible = false;
            this.mnusellSmartPlusNew.Click += new System.EventHandler(this.mnusellSmartPlusNew_Click);
            // 
            // mnuSmartplusOco
            // 
            this.mnuSmartplusOco.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSmartplusOcoBuy,
            this.mnuSmartplusOcoSell});
            this.mnuSmartplusOco.Name = "mnuSmartplusOco";
            this.mnuSmartplusOco.Size = new System.Drawing.Size(108, 22);
            this.mnuSmartplusOco.Text = "OCO";
            this.mnuSmartplusOco.Click += new System.EventHandler(this.mnuSmartplusOco_Click);
            // 
            // mnuSmartplusOcoBuy
            // 
            this.mnuSmartplusOcoBuy.Name = "mnuSmartplusOcoBuy";
            this.mnuSmartplusOcoBuy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F1 | System.Windows.Forms.Keys.Alt)));
            this.mnuSmartplusOcoBuy.Size = new System.Drawing.Size(136, 22);
            this.mnuSmartplusOcoBuy.Text = "Buy";
            this.mnuSmartplusOcoBuy.Click += new System.EventHandler(this.mnuSmartplusOcoBuy_Click);
            // 
            // mnuSmartplusOcoSell
            // 
            this.mnuSmartplusOcoSell.Name = "mnuSmartplusOcoSell";
            this.mnuSmartplusOcoSell.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F12 | System.Windows.Forms.Keys.Alt)));
            this.mnuSmartplusOcoSell.Size = new System.Drawing.Size(136, 22);
            this.mnuSmartplusOcoSell.Text = "Sell";
            this.mnuSmartplusOcoSell.Click += new System.EventHandler(this.mnuSmartplusOcoSell_Click);
            // 
            // mnuSmartplusCover
            // 
            this.mnuSmartplusCover.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSmartplusCoverBuy,
            this.mnuSmartplusCoverSell});
            this.mnuSmartplusCover.Name = "mnuSmartplusCover";
            this.mnuSmartplusCover.Size = new System.Drawing.Size(108, 22);
            this.mnuSmartplusCover.Text = "COVER";
            this.mnuSmartplusCover.Click += new System.EventHandler(this.mnuSmartplusCover_Click);
            // 
            // mnuSmartplusCoverBuy
            // 
            this.mnuSmartplusCoverBuy.Name = "mnuSmartplusCoverBuy";
            this.mnuSmartplusCoverBuy.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.F1 | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.Control)));
            this.mnuSmartplusCoverBuy.Size = new System.Drawing.Size(166, 22);
            this.mnuSmartplusCoverBuy.Text = "Buy";
            this.mnuSmartplusCoverBuy.Click += new System.EventHandler(this.mnuSmartplusCoverBuy_Click);
            // 
            // mnuSmartplusCoverSell
            // 
            this.mnuSmartplusCoverSell.Name = "mnuSmartplusCoverSell";
            this.mnuSmartplusCoverSell.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.F2 | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.Control)));
            this.mnuSmartplusCoverSell.Size = new System.Drawing.Size(166, 22);
            this.mnuSmartplusCoverSell.Text = "Sell";
            this.mnuSmartplusCoverSell.Click += new System.EventHandler(this.mnuSmartplusCoverSell_Click);
            // 
            // mnuSmartplusTsl
            // 
            this.mnuSmartplusTsl.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSmartplusTslBuy,
            this.mnuSmartplusTslSell});
            this.mnuSmartplusTsl.Name = "mnuSmartplusTsl";
            this.mnuSmartplusTsl.Size = new System.Drawing.Size(108, 22);
            this.mnuSmartplusTsl.Text = "TSL";
            this.mnuSmartplusTsl.Click += new System.EventHandler(this.mnuSmartplusTsl_Click);
            // 
            // mnuSmartplusTslBuy
            // 
            this.mnuSmartplusTslBuy.Name = "mnuSmartplusTslBuy";
            this.mnuSmartplusTslBuy.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.F1 | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.Alt)));
            this.mnuSmartplusTslBuy.Size = new System.Drawing.Size(162, 22);
            this.mnuSmartplusTslBuy.Text = "Buy";
            this.mnuSmartplusTslBuy.Click += new System.EventHandler(this.mnuSmartplusTslBuy_Click);
            // 
            // mnuSmartplusTslSell
            // 
            this.mnuSmartplusTslSell.Name = "mnuSmartplusTslSell";
            this.mnuSmartplusTslSell.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.F2 | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.Alt)));
            this.mnuSmartplusTslSell.Size = new System.Drawing.Size(162, 22);
            this.mnuSmartplusTslSell.Text = "Sell";
            this.mnuSmartplusTslSell.Click += new System.EventHandler(this.mnuSmartplusTslSell_Click);
            // 
            // MenuSpreadOrder
            // 
            this.MenuSpreadOrder.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuSpreadOrderBuy,
            this.MenuSpreadOrderSell});
            this.MenuSpreadOrder.Name = "MenuSpreadOrder";
            this.MenuSpreadOrder.Size = new System.Drawing.Size(219, 22);
            this.MenuSpreadOrder.Tag = "Spread Order";
            this.MenuSpreadOrder.Text = "Spread Order";
            this.MenuSpreadOrder.Click += new System.EventHandler(this.MenuSpreadOrder_Click);
            // 
            // MenuSpreadOrderBuy
            // 
            this.MenuSpreadOrderBuy.Name = "MenuSpreadOrderBuy";
            this.MenuSpreadOrderBuy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F2 | System.Windows.Forms.Keys.Alt)));
            this.MenuSpreadOrderBuy.Size = new System.Drawing.Size(132, 22);
            this.MenuSpreadOrderBuy.Text = "Buy";
            this.MenuSpreadOrderBuy.Click += new System.EventHandler(this.MenuSpreadOrderBuy_Click);
            // 
            // MenuSpreadOrderSell
            // 
            this.MenuSpreadOrderSell.Name = "MenuSpreadOrderSell";
            this.MenuSpreadOrderSell.Size = new System.Drawing.Size(132, 22);
            this.MenuSpreadOrderSell.Text = "Sell";
            this.MenuSpreadOrderSell.Click += new System.EventHandler(this.MenuSpreadOrderSell_Click);
            // 
            // mnuNseBse
            // 
            this.mnuNseBse.Name = "mnuNseBse";
            this.mnuNseBse.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F1 | System.Windows.Forms.Keys.Shift)));
            this.mnuNseBse.Size = new System.Drawing.Size(219, 22);
            this.mnuNseBse.Tag = "Googly Order";
            this.mnuNseBse.Text = "Googly Order";
            this.mnuNseBse.Click += new System.EventHandler(this.mnuNseBse_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(216, 6);
            // 
            // mnuOrderStatus
            // 
            this.mnuOrderStatus.Name = "mnuOrderStatus";
            this.mnuOrderStatus.ShortcutKeys = System.Windows.Forms.Keys.F3;
            this.mnuOrderStatus.Size = new System.Drawing.Size(219, 22);
            this.mnuOrderStatus.Tag = "Order Status";
            this.mnuOrderStatus.Text = "O&rder Status";
            this.mnuOrderStatus.Click += new System.EventHandler(this.mnuOrderStatus_Click);
            // 
            // mnuTradeSummary
            // 
            this.mnuTradeSummary.Name = "mnuTradeSummary";
            this.mnuTradeSummary.ShortcutKeys = System.Windows.Forms.Keys.F8;
            this.mnuTradeSummary.Size = new System.Drawing.Size(219, 22);
            this.mnuTradeSummary.Tag = "Trade Summary";
            this.mnuTradeSummary.Text = "&Trade Summary";
            this.mnuTradeSummary.Click += new System.EventHandler(this.mnuTradeSummary_Click);
            // 
            // mnuNetPosition
            // 
            this.mnuNetPosition.Name = "mnuNetPosition";
            this.mnuNetPosition.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F6 | System.Windows.Forms.Keys.Alt)));
            this.mnuNetPosition.Size = new System.Drawing.Size(219, 22);
            this.mnuNetPosition.Tag = "Intraday Position";
            this.mnuNetPosition.Text = "Intraday Pos&ition";
            this.mnuNetPosition.Click += new System.EventHandler(this.mnuNetPosition_Click);
            // 
            // mnuPortfolio
            // 
            this.mnuPortfolio.Name = "mnuPortfolio";
            this.mnuPortfolio.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F5 | System.Windows.Forms.Keys.Alt)));
            this.mnuPortfolio.Size = new System.Drawing.Size(219, 22);
            this.mnuPortfolio.Tag = "Portfolio";
            this.mnuPortfolio.Text = "&Portfolio";
            this.mnuPortfolio.Click += new System.EventHandler(this.mnuPosition_Click);
            // 
            // tspSymbolwiseHoldingReport
            // 
            this.tspSymbolwiseHoldingReport.Name = "tspSymbolwiseHoldingReport";
            this.tspSymbolwiseHoldingReport.Size = new System.Drawing.Size(219, 22);
            this.tspSymbolwiseHoldingReport.Text = "Symbolwise Holding Report";
            this.tspSymbolwiseHoldingReport.Click += new System.EventHandler(this.tspSymbolwiseHoldingReport_Click);
            // 
            // toolStripSeparator23
            // 
            this.toolStripSeparator23.Name = "toolStripSeparator23";
            this.toolStripSeparator23.Size = new System.Drawing.Size(216, 6);
            // 
            // MnuIntheMoneyContract
            // 
            this.MnuIntheMoneyContract.Name = "MnuIntheMoneyContract";
            this.MnuIntheMoneyContract.Size = new System.Drawing.Size(219, 22);
            this.MnuIntheMoneyContract.Text = "In The Money Contract";
            this.MnuIntheMoneyContract.Click += new System.EventHandler(this.MnuIntheMoneyContract_Click);
            // 
            // MnuRMS
            // 
            this.MnuRMS.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuMarginviolation,
            this.MnuRMSLog,
            this.toolStripSeparator24,
            this.newintToolStripMenuItem});
            this.MnuRMS.Name = "MnuRMS";
            this.MnuRMS.Size = new System.Drawing.Size(219, 22);
            this.MnuRMS.Text = "RMS";
            // 
            // mnuMarginviolation
            // 
            this.mnuMarginviolation.Name = "mnuMarginviolation";
            this.mnuMarginviolation.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.I | System.Windows.Forms.Keys.Control)));
            this.mnuMarginviolation.Size = new System.Drawing.Size(186, 22);
            this.mnuMarginviolation.Text = "Margin Violation";
            this.mnuMarginviolation.Click += new System.EventHandler(this.mnuMarginviolation_Click);
            // 
            // MnuRMSLog
            // 
            this.MnuRMSLog.Name = "MnuRMSLog";
            this.MnuRMSLog.Size = new System.Drawing.Size(186, 22);
            this.MnuRMSLog.Text = "RMS Log";
            this.MnuRMSLog.Click += new System.EventHandler(this.MnuRMSLog_Click);
            // 
            // toolStripSeparator24
            // 
            this.toolStripSeparator24.Name = "toolStripSeparator24";
            this.toolStripSeparator24.Size = new System.Drawing.Size(183, 6);
            this.toolStripSeparator24.Visible = false;
            // 
            // newintToolStripMenuItem
            // 
            this.newintToolStripMenuItem.Name = "newintToolStripMenuItem";
            this.newintToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.newintToolStripMenuItem.Text = "Integrated Net Position";
            this.newintToolStripMenuItem.Visible = false;
            this.newintToolStripMenuItem.Click += new System.EventHandler(this.newintToolStripMenuItem_Click);
            // 
            // toolStripSeparator32
            // 
            this.toolStripSeparator32.Name = "toolStripSeparator32";
            this.toolStripSeparator32.Size = new System.Drawing.Size(216, 6);
            // 
            // mnuRejectedOrder
            // 
            this.mnuRejectedOrder.Name = "mnuRejectedOrder";
            this.mnuRejectedOrder.Size = new System.Drawing.Size(219, 22);
            this.mnuRejectedOrder.Tag = "OMS Rejected Order Report";
            this.mnuRejectedOrder.Text = "OMS Rejected Order Report";
            this.mnuRejectedOrder.Click += new System.EventHandler(this.mnuRejectedOrder_Click);
            // 
            // mnuOfflineOrderReport
            // 
            this.mnuOfflineOrderReport.Name = "mnuOfflineOrderReport";
            this.mnuOfflineOrderReport.Size = new System.Drawing.Size(219, 22);
            this.mnuOfflineOrderReport.Tag = "Offline Order Report";
            this.mnuOfflineOrderReport.Text = "Offline Order Report";
            this.mnuOfflineOrderReport.Click += new System.EventHandler(this.mnuOfflineOrderReport_Click);
            // 
            // MnuIntegratedNetPosition
            // 
            this.MnuIntegratedNetPosition.Enabled = false;
            this.MnuIntegratedNetPosition.Name = "MnuIntegratedNetPosition";
            this.MnuIntegratedNetPosition.Size = new System.Drawing.Size(219, 22);
            this.MnuIntegratedNetPosition.Tag = "Integrated Net Position";
            this.MnuIntegratedNetPosition.Text = "Integrated Net Position";
            this.MnuIntegratedNetPosition.Visible = false;
            this.MnuIntegratedNetPosition.Click += new System.EventHandler(this.MnuIntegratedNetPosition_Click);
            // 
            // toolStripSeparator29
            // 
            this.toolStripSeparator29.Name = "toolStripSeparator29";
            this.toolStripSeparator29.Size = new System.Drawing.Size(216, 6);
            // 
            // mnuCodeCorrectionReportToolStripMenuItem
            // 
            this.mnuCodeCorrectionReportToolStripMenuItem.Name = "mnuCodeCorrectionReportToolStripMenuItem";
            this.mnuCodeCorrectionReportToolStripMenuItem.ShowShortcutKeys = false;
            this.mnuCodeCorrectionReportToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.mnuCodeCorrectionReportToolStripMenuItem.Tag = "Trade Modification Report";
            this.mnuCodeCorrectionReportToolStripMenuItem.Text = "Trade Modification Report";
            this.mnuCodeCorrectionReportToolStripMenuItem.Click += new System.EventHandler(this.codeCorrectionReport_Click);
            // 
            // mnuDealerVolume
            // 
            this.mnuDealerVolume.Name = "mnuDealerVolume";
            this.mnuDealerVolume.Size = new System.Drawing.Size(219, 22);
            this.mnuDealerVolume.Tag = "P & L S&ummary";
            this.mnuDealerVolume.Text = "P && L S&ummary";
            this.mnuDealerVolume.Click += new System.EventHandler(this.On_DealerVolumeClick);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(216, 6);
            // 
            // mnuBatchOrder
            // 
            this.mnuBatchOrder.Name = "mnuBatchOrder";
            this.mnuBatchOrder.Size = new System.Drawing.Size(219, 22);
            this.mnuBatchOrder.Tag = "Batch Order";
            this.mnuBatchOrder.Text = "Batc&h Order";
            this.mnuBatchOrder.Click += new System.EventHandler(this.OnBatchOrder_Click);
            // 
            // mnuOneTouchOrd
            // 
            this.mnuOneTouchOrd.Name = "mnuOneTouchOrd";
            this.mnuOneTouchOrd.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.T | System.Windows.Forms.Keys.Alt)));
            this.mnuOneTouchOrd.Size = new System.Drawing.Size(219, 22);
            this.mnuOneTouchOrd.Tag = "IOB";
            this.mnuOneTouchOrd.Text = "IOB";
            this.mnuOneTouchOrd.Click += new System.EventHandler(this.OnOneTouchOrd_Click);
            // 
            // mnuExercise
            // 
            this.mnuExercise.Name = "mnuExercise";
            this.mnuExercise.Size = new System.Drawing.Size(219, 22);
            this.mnuExercise.Tag = "Exercise";
            this.mnuExercise.Text = "Exercise";
            this.mnuExercise.Visible = false;
            this.mnuExercise.Click += new System.EventHandler(this.mnuExercise_Click);
            // 
            // mnuBasketOrder
            // 
            this.mnuBasketOrder.Enabled = false;
            this.mnuBasketOrder.Name = "mnuBasketOrder";
            this.mnuBasketOrder.Size = new System.Drawing.Size(219, 22);
            this.mnuBasketOrder.Tag = "Basket Order";
            this.mnuBasketOrder.Text = "B&asket Order";
            // 
            // toolStripSeparator21
            // 
            this.toolStripSeparator21.Name = "toolStripSeparator21";
            this.toolStripSeparator21.Size = new System.Drawing.Size(216, 6);
            // 
            // mnuordMsgToolStripMnuItm
            // 
            this.mnuordMsgToolStripMnuItm.Name = "mnuordMsgToolStripMnuItm";
            this.mnuordMsgToolStripMnuItm.ShortcutKeys = System.Windows.Forms.Keys.F7;
            this.mnuordMsgToolStripMnuItm.Size = new System.Drawing.Size(219, 22);
            this.mnuordMsgToolStripMnuItm.Tag = "Order Messages";
            this.mnuordMsgToolStripMnuItm.Text = "Order Messages";
            this.mnuordMsgToolStripMnuItm.Click += new System.EventHandler(this.mnuordMsgToolStripMnuItm_Click);
            // 
            // mnuPanicsquareOff
            // 
            this.mnuPanicsquareOff.Name = "mnuPanicsquareOff";
            this.mnuPanicsquareOff.Size = new System.Drawing.Size(219, 22);
            this.mnuPanicsquareOff.Tag = "Panic SquareOff";
            this.mnuPanicsquareOff.Text = "Panic SquareOff";
            // 
            // toolStripSeparator39
            // 
            this.toolStripSeparator39.Name = "toolStripSeparator39";
            this.toolStripSeparator39.Size = new System.Drawing.Size(216, 6);
            // 
            // mnuCancelGTCGTDOrder
            // 
            this.mnuCancelGTCGTDOrder.Enabled = false;
            this.mnuCancelGTCGTDOrder.Name = "mnuCancelGTCGTDOrder";
            this.mnuCancelGTCGTDOrder.Size = new System.Drawing.Size(219, 22);
            this.mnuCancelGTCGTDOrder.Text = "GTC GTD Cancel Order";
            this.mnuCancelGTCGTDOrder.Visible = false;
            this.mnuCancelGTCGTDOrder.Click += new System.EventHandler(this.mnuCancelGTCGTDOrder_Click);
            // 
            // mnuConditionalOrdCancel
            // 
            this.mnuConditionalOrdCancel.Name = "mnuConditionalOrdCancel";
            this.mnuConditionalOrdCancel.Size = new System.Drawing.Size(219, 22);
            this.mnuConditionalOrdCancel.Tag = "Conditional Order Cancellation";
            this.mnuConditionalOrdCancel.Text = "Conditional Order Cancellation";
            this.mnuConditionalOrdCancel.Click += new System.EventHandler(this.mnuConditionalOrdCancel_Click);
            // 
            // mnuSpreadOrder
            // 
            this.mnuSpreadOrder.Name = "mnuSpreadOrder";
            this.mnuSpreadOrder.Size = new System.Drawing.Size(219, 22);
            this.mnuSpreadOrder.Tag = "Multileg Order";
            this.mnuSpreadOrder.Text = "&Multileg Order";
            this.mnuSpreadOrder.Click += new System.EventHandler(this.mnuSpreadOrder_Click);
            // 
            // mnuGroupOrder
            // 
            this.mnuGroupOrder.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuGroupCreation,
            this.mnuClientGroupMapping,
            this.toolStripSeparator43,
            this.mnuGroupOrderBuy,
            this.mnuGroupOrderSell});
            this.mnuGroupOrder.Enabled = false;
            this.mnuGroupOrder.Name = "mnuGroupOrder";
            this.mnuGroupOrder.Size = new System.Drawing.Size(219, 22);
            this.mnuGroupOrder.Text = "Group Order";
            this.mnuGroupOrder.Visible = false;
            // 
            // mnuGroupCreation
            // 
            this.mnuGroupCreation.Enabled = false;
            this.mnuGroupCreation.Name = "mnuGroupCreation";
            this.mnuGroupCreation.Size = new System.Drawing.Size(176, 22);
            this.mnuGroupCreation.Text = "Group Creation";
            this.mnuGroupCreation.Visible = false;
            this.mnuGroupCreation.Click += new System.EventHandler(this.mnuGroupCreation_Click);
            // 
            // mnuClientGroupMapping
            // 
            this.mnuClientGroupMapping.Enabled = false;
            this.mnuClientGroupMapping.Name = "mnuClientGroupMapping";
            this.mnuClientGroupMapping.Size = new System.Drawing.Size(176, 22);
            this.mnuClientGroupMapping.Text = "Client Group Mapping";
            this.mnuClientGroupMapping.Visible = false;
            this.mnuClientGroupMapping.Click += new System.EventHandler(this.mnuClientGroupMapping_Click);
            // 
            // toolStripSeparator43
            // 
            this.toolStripSeparator43.Name = "toolStripSeparator43";
            this.toolStripSeparator43.Size = new System.Drawing.Size(173, 6);
            // 
            // mnuGroupOrderBuy
            // 
            this.mnuGroupOrderBuy.Enabled = false;
            this.mnuGroupOrderBuy.Name = "mnuGroupOrderBuy";
            this.mnuGroupOrderBuy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.G | System.Windows.Forms.Keys.Control)));
            this.mnuGroupOrderBuy.Size = new System.Drawing.Size(176, 22);
            this.mnuGroupOrderBuy.Text = "Buy";
            this.mnuGroupOrderBuy.Click += new System.EventHandler(this.mnuGroupOrderBuy_Click);
            // 
            // mnuGroupOrderSell
            // 
            this.mnuGroupOrderSell.Enabled = false;
            this.mnuGroupOrderSell.Name = "mnuGroupOrderSell";
            this.mnuGroupOrderSell.Size = new System.Drawing.Size(176, 22);
            this.mnuGroupOrderSell.Text = "Sell";
            this.mnuGroupOrderSell.Click += new System.EventHandler(this.mnuGroupOrderSell_Click);
            // 
            // mnuPositionMaintanance
            // 
            this.mnuPositionMaintanance.Enabled = false;
            this.mnuPositionMaintanance.Name = "mnuPositionMaintanance";
            this.mnuPositionMaintanance.Size = new System.Drawing.Size(219, 22);
            this.mnuPositionMaintanance.Tag = "Position Maintanance";
            this.mnuPositionMaintanance.Text = "Position Maintanance";
            this.mnuPositionMaintanance.Visible = false;
            this.mnuPositionMaintanance.Click += new System.EventHandler(this.mnuPositionMaintanance_Click);
            // 
            // mnuConsoldatedTradeFile
            // 
            this.mnuConsoldatedTradeFile.Name = "mnuConsoldatedTradeFile";
            this.mnuConsoldatedTradeFile.Size = new System.Drawing.Size(219, 22);
            this.mnuConsoldatedTradeFile.Tag = "Consolidated Trade Report";
            this.mnuConsoldatedTradeFile.Text = "Consolidated Trade Report";
            this.mnuConsoldatedTradeFile.Click += new System.EventHandler(this.mnuConsoldatedTradeFile_Click);
            // 
            // mnuExternalOrder
            // 
            this.mnuExternalOrder.Name = "mnuExternalOrder";
            this.mnuExternalOrder.Size = new System.Drawing.Size(219, 22);
            this.mnuExternalOrder.Tag = "External Order";
            this.mnuExternalOrder.Text = "External Order";
            this.mnuExternalOrder.Click += new System.EventHandler(this.mnuExternalOrder_Click);
            // 
            // mnuManageFunds
            // 
            this.mnuManageFunds.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuCreditRequest,
            this.mnuOnlineFundTransfer,
            this.mnuFundTransferHistory,
            this.mnuOnlineFundwithdrawal,
            this.mnuFundWithdrawalReport,
            this.toolStripSeparator33,
            this.mnuOnlineIPO,
            this.mnuMFRequest});
            this.mnuManageFunds.Name = "mnuManageFunds";
            this.mnuManageFunds.Size = new System.Drawing.Size(89, 25);
            this.mnuManageFunds.Tag = "Manage Funds";
            this.mnuManageFunds.Text = "Manage F&unds";
            this.mnuManageFunds.Click += new System.EventHandler(this.mnuManageFunds_Click);
            // 
            // mnuCreditRequest
            // 
            this.mnuCreditRequest.Name = "mnuCreditRequest";
            this.mnuCreditRequest.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Alt)));
            this.mnuCreditRequest.Size = new System.Drawing.Size(212, 22);
            this.mnuCreditRequest.Tag = "Credit & HNI Request";
            this.mnuCreditRequest.Text = "Credit && HNI Request";
            this.mnuCreditRequest.Click += new System.EventHandler(this.mnuMarginReq_Click);
            // 
            // mnuOnlineFundTransfer
            // 
            this.mnuOnlineFundTransfer.Name = "mnuOnlineFundTransfer";
            this.mnuOnlineFundTransfer.Size = new System.Drawing.Size(212, 22);
            this.mnuOnlineFundTransfer.Tag = "Online Fund Transfer";
            this.mnuOnlineFundTransfer.Text = "Online Fund Transfer";
            this.mnuOnlineFundTransfer.Click += new System.EventHandler(this.mnuOnlineFundTransfer_Click);
            // 
            // mnuFundTransferHistory
            // 
            this.mnuFundTransferHistory.Name = "mnuFundTransferHistory";
            this.mnuFundTransferHistory.Size = new System.Drawing.Size(212, 22);
            this.mnuFundTransferHistory.Tag = "Fund Transfer History";
            this.mnuFundTransferHistory.Text = "Fund Transfer History";
            this.mnuFundTransferHistory.Click += new System.EventHandler(this.mnuFundTransferHistory_Click);
            // 
            // mnuOnlineFundwithdrawal
            // 
            this.mnuOnlineFundwithdrawal.Enabled = false;
            this.mnuOnlineFundwithdrawal.Name = "mnuOnlineFundwithdrawal";
            this.mnuOnlineFundwithdrawal.Size = new System.Drawing.Size(212, 22);
            this.mnuOnlineFundwithdrawal.Tag = "Online Fund Withdrawal";
            this.mnuOnlineFundwithdrawal.Text = "Online Fund Withdrawal";
            this.mnuOnlineFundwithdrawal.Visible = false;
            this.mnuOnlineFundwithdrawal.Click += new System.EventHandler(this.mnuOnlineFundwithdrawal_Click);
            // 
            // mnuFundWithdrawalReport
            // 
            this.mnuFundWithdrawalReport.Enabled = false;
            this.mnuFundWithdrawalReport.Name = "mnuFundWithdrawalReport";
            this.mnuFundWithdrawalReport.Size = new System.Drawing.Size(212, 22);
            this.mnuFundWithdrawalReport.Tag = "Fund Withdrawal History";
            this.mnuFundWithdrawalReport.Text = "Fund Withdrawal History";
            this.mnuFundWithdrawalReport.Visible = false;
            this.mnuFundWithdrawalReport.Click += new System.EventHandler(this.mnuFundWithdrawalReport_Click);
            // 
            // toolStripSeparator33
            // 
            this.toolStripSeparator33.Name = "toolStripSeparator33";
            this.toolStripSeparator33.Size = new System.Drawing.Size(209, 6);
            // 
            // mnuOnlineIPO
            // 
            this.mnuOnlineIPO.Name = "mnuOnlineIPO";
            this.mnuOnlineIPO.Size = new System.Drawing.Size(212, 22);
            this.mnuOnlineIPO.Tag = "IPO Request";
            this.mnuOnlineIPO.Text = "IPO Request";
            this.mnuOnlineIPO.Click += new System.EventHandler(this.mnuOnlineIPO_Click);
            // 
            // mnuMFRequest
            // 
            this.mnuMFRequest.Enabled = false;
            this.mnuMFRequest.Name = "mnuMFRequest";
            this.mnuMFRequest.Size = new System.Drawing.Size(212, 22);
            this.mnuMFRequest.Tag = "MF Request";
            this.mnuMFRequest.Text = "MF Request";
            this.mnuMFRequest.Visible = false;
            this.mnuMFRequest.Click += new System.EventHandler(this.mnuMFRequest_Click);
            // 
            // mnuMarketIntelligence
            // 
            this.mnuMarketIntelligence.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuTechnicalAnalysis,
            this.mnuMarketRoundUp,
            this.mnuTopNScrip,
            this.mnuCorporate,
            this.toolStripSeparator12,
            this.mnuBulkDeal,
            this.mnuBlockDeal,
            this.toolStripSeparator13,
            this.mnuCategoryWiseTurnOver,
            this.toolStripSeparator15,
            this.mnuIndexMovement,
            this.mnuMKTCapitalization,
            this.mnuWorldIndex,
            this.toolStripSeparator14,
            this.mnuResistance});
            this.mnuMarketIntelligence.Name = "mnuMarketIntelligence";
            this.mnuMarketIntelligence.Size = new System.Drawing.Size(110, 25);
            this.mnuMarketIntelligence.Tag = "Market Intelligence";
            this.mnuMarketIntelligence.Text = "&Market Intelligence";
            // 
            // mnuTechnicalAnalysis
            // 
            this.mnuTechnicalAnalysis.Name = "mnuTechnicalAnalysis";
            this.mnuTechnicalAnalysis.Size = new System.Drawing.Size(222, 22);
            this.mnuTechnicalAnalysis.Tag = "Technical Analysis";
            this.mnuTechnicalAnalysis.Text = "Technical &Analysis";
            this.mnuTechnicalAnalysis.Click += new System.EventHandler(this.mnuTechnicalAnalysis_Click);
            // 
            // mnuMarketRoundUp
            // 
            this.mnuMarketRoundUp.Name = "mnuMarketRoundUp";
            this.mnuMarketRoundUp.Size = new System.Drawing.Size(222, 22);
            this.mnuMarketRoundUp.Tag = "Market Round Up";
            this.mnuMarketRoundUp.Text = "M&arket Round Up";
            this.mnuMarketRoundUp.Click += new System.EventHandler(this.mnuMarketRoundUp_Click);
            // 
            // mnuTopNScrip
            // 
            this.mnuTopNScrip.Name = "mnuTopNScrip";
            this.mnuTopNScrip.Size = new System.Drawing.Size(222, 22);
            this.mnuTopNScrip.Tag = "Top - N - Scrip";
            this.mnuTopNScrip.Text = "&Top - N - Scrip";
            this.mnuTopNScrip.Click += new System.EventHandler(this.mnuTopNScrip_Click);
            // 
            // mnuCorporate
            // 
            this.mnuCorporate.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuCorporateAction,
            this.mnuCorporateAnnouncements,
            this.mnuBoardMeetings,
            this.mnuConsolidated});
            this.mnuCorporate.Name = "mnuCorporate";
            this.mnuCorporate.Size = new System.Drawing.Size(222, 22);
            this.mnuCorporate.Tag = "Corporate";
            this.mnuCorporate.Text = "&Corporate";
            // 
            // mnuCorporateAction
            // 
            this.mnuCorporateAction.Name = "mnuCorporateAction";
            this.mnuCorporateAction.Size = new System.Drawing.Size(151, 22);
            this.mnuCorporateAction.Tag = "Action";
            this.mnuCorporateAction.Text = "Action";
            this.mnuCorporateAction.Click += new System.EventHandler(this.mnuCorporateAction_Click);
            // 
            // mnuCorporateAnnouncements
            // 
            this.mnuCorporateAnnouncements.Name = "mnuCorporateAnnouncements";
            this.mnuCorporateAnnouncements.Size = new System.Drawing.Size(151, 22);
            this.mnuCorporateAnnouncements.Tag = "Announcements";
            this.mnuCorporateAnnouncements.Text = "Announcements";
            this.mnuCorporateAnnouncements.Click += new System.EventHandler(this.mnuCorporateAnnouncements_Click);
            // 
            // mnuBoardMeetings
            // 
            this.mnuBoardMeetings.Name = "mnuBoardMeetings";
            this.mnuBoardMeetings.Size = new System.Drawing.Size(151, 22);
            this.mnuBoardMeetings.Tag = "Board Meetings";
            this.mnuBoardMeetings.Text = "Board Meetings";
            this.mnuBoardMeetings.Click += new System.EventHandler(this.mnuBoardMeetings_Click);
            // 
            // mnuConsolidated
            // 
            this.mnuConsolidated.Name = "mnuConsolidated";
            this.mnuConsolidated.Size = new System.Drawing.Size(151, 22);
            this.mnuConsolidated.Tag = "Consolidated";
            this.mnuConsolidated.Text = "Consolidated";
            this.mnuConsolidated.Visible = false;
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(219, 6);
            // 
            // mnuBulkDeal
            // 
            this.mnuBulkDeal.Name = "mnuBulkDeal";
            this.mnuBulkDeal.Size = new System.Drawing.Size(222, 22);
            this.mnuBulkDeal.Tag = "Bulk Deal";
            this.mnuBulkDeal.Text = "&Bulk Deal";
            this.mnuBulkDeal.Click += new System.EventHandler(this.mnuBulkDeal_Click);
            // 
            // mnuBlockDeal
            // 
            this.mnuBlockDeal.Name = "mnuBlockDeal";
            this.mnuBlockDeal.Size = new System.Drawing.Size(222, 22);
            this.mnuBlockDeal.Tag = "Block Deal";
            this.mnuBlockDeal.Text = "Block &Deal";
            this.mnuBlockDeal.Click += new System.EventHandler(this.mnuBlockDeal_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(219, 6);
            // 
            // mnuCategoryWiseTurnOver
            // 
            this.mnuCategoryWiseTurnOver.Name = "mnuCategoryWiseTurnOver";
            this.mnuCategoryWiseTurnOver.Size = new System.Drawing.Size(222, 22);
            this.mnuCategoryWiseTurnOver.Tag = "Category Wise Turnover";
            this.mnuCategoryWiseTurnOver.Text = "Cat&egory Wise Turnover";
            this.mnuCategoryWiseTurnOver.Click += new System.EventHandler(this.mnuCategoryWiseTurnOver_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(219, 6);
            // 
            // mnuIndexMovement
            // 
            this.mnuIndexMovement.Name = "mnuIndexMovement";
            this.mnuIndexMovement.Size = new System.Drawing.Size(222, 22);
            this.mnuIndexMovement.Tag = "Index Movement";
            this.mnuIndexMovement.Text = "&Index Movement ";
            this.mnuIndexMovement.Click += new System.EventHandler(this.mnuIndexGainersNLosers_Click);
            // 
            // mnuMKTCapitalization
            // 
            this.mnuMKTCapitalization.Name = "mnuMKTCapitalization";
            this.mnuMKTCapitalization.Size = new System.Drawing.Size(222, 22);
            this.mnuMKTCapitalization.Tag = "M&KT Capitalization";
            this.mnuMKTCapitalization.Text = "M&KT Capitalization";
            this.mnuMKTCapitalization.Click += new System.EventHandler(this.mnuMKTCapitalization_Click);
            // 
            // mnuWorldIndex
            // 
            this.mnuWorldIndex.Name = "mnuWorldIndex";
            this.mnuWorldIndex.Size = new System.Drawing.Size(222, 22);
            this.mnuWorldIndex.Tag = "World Indices";
            this.mnuWorldIndex.Text = "&World Indices";
            this.mnuWorldIndex.Click += new System.EventHandler(this.mnuWorldIndex_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(219, 6);
            // 
            // mnuResistance
            // 
            this.mnuResistance.Name = "mnuResistance";
            this.mnuResistance.Size = new System.Drawing.Size(222, 22);
            this.mnuResistance.Tag = "Resistance And Support Levels";
            this.mnuResistance.Text = "&Resistance And Support Levels";
            this.mnuResistance.Click += new System.EventHandler(this.mnuResistance_Click);
            // 
            // mnuSurveillance
            // 
            this.mnuSurveillance.Name = "mnuSurveillance";
            this.mnuSurveillance.Size = new System.Drawing.Size(76, 25);
            this.mnuSurveillance.Tag = "Surveillance";
            this.mnuSurveillance.Text = "Surveillance";
            this.mnuSurveillance.Visible = false;
            this.mnuSurveillance.Click += new System.EventHandler(this.mnuSurveillance_Click);
            // 
            // mnuTools
            // 
            this.mnuTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSettings,
            this.toolStripMenuItem3,
            this.mnuSynchronizeMessages,
            this.toolStripSeparator31,
            this.mnuChangeLanguage,
            this.mnuChat});
            this.mnuTools.Name = "mnuTools";
            this.mnuTools.Size = new System.Drawing.Size(44, 25);
            this.mnuTools.Tag = "Tools";
            this.mnuTools.Text = "&Tools";
            // 
            // mnuSettings
            // 
            this.mnuSettings.Image = global::Trading.Properties.Resources.settings;
            this.mnuSettings.Name = "mnuSettings";
            this.mnuSettings.Size = new System.Drawing.Size(175, 22);
            this.mnuSettings.Tag = "Settings";
            this.mnuSettings.Text = "&Settings";
            this.mnuSettings.Click += new System.EventHandler(this.OnSettings_MenuClick);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(175, 22);
            this.toolStripMenuItem3.Tag = "Shortcut Key Setup";
            this.toolStripMenuItem3.Text = "Shortcut Key Setup";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click_1);
            // 
            // mnuSynchronizeMessages
            // 
            this.mnuSynchronizeMessages.Name = "mnuSynchronizeMessages";
            this.mnuSynchronizeMessages.Size = new System.Drawing.Size(175, 22);
            this.mnuSynchronizeMessages.Tag = "Synchronize Terminal";
            this.mnuSynchronizeMessages.Text = "Synchronize Terminal";
            this.mnuSynchronizeMessages.Click += new System.EventHandler(this.mnuSynchronizeMessages_Click);
            // 
            // toolStripSeparator31
            // 
            this.toolStripSeparator31.Name = "toolStripSeparator31";
            this.toolStripSeparator31.Size = new System.Drawing.Size(172, 6);
            // 
            // mnuChangeLanguage
            // 
            this.mnuChangeLanguage.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuEnglish,
            this.mnuArabic,
            this.mnuHindi});
            this.mnuChangeLanguage.Enabled = false;
            this.mnuChangeLanguage.Name = "mnuChangeLanguage";
            this.mnuChangeLanguage.Size = new System.Drawing.Size(175, 22);
            this.mnuChangeLanguage.Tag = "Change Language";
            this.mnuChangeLanguage.Text = "&Change Language";
            // 
            // mnuEnglish
            // 
            this.mnuEnglish.Enabled = false;
            this.mnuEnglish.Name = "mnuEnglish";
            this.mnuEnglish.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.E | System.Windows.Forms.Keys.Control)));
            this.mnuEnglish.Size = new System.Drawing.Size(145, 22);
            this.mnuEnglish.Tag = "English";
            this.mnuEnglish.Text = "English";
            this.mnuEnglish.Click += new System.EventHandler(this.mnuEnglish_Click);
            // 
            // mnuArabic
            // 
            this.mnuArabic.Enabled = false;
            this.mnuArabic.Name = "mnuArabic";
            this.mnuArabic.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.R | System.Windows.Forms.Keys.Control)));
            this.mnuArabic.Size = new System.Drawing.Size(145, 22);
            this.mnuArabic.Tag = "Arabic";
            this.mnuArabic.Text = "Arabic";
            this.mnuArabic.Click += new System.EventHandler(this.mnuArabic_Click);
            // 
            // mnuHindi
            // 
            this.mnuHindi.Enabled = false;
            this.mnuHindi.Name = "mnuHindi";
            this.mnuHindi.Size = new System.Drawing.Size(145, 22);
            this.mnuHindi.Tag = "Hindi";
            this.mnuHindi.Text = "Hindi";
            // 
            // mnuChat
            // 
            this.mnuChat.Name = "mnuChat";
            this.mnuChat.Size = new System.Drawing.Size(175, 22);
            this.mnuChat.Tag = "Chat";
            this.mnuChat.Text = "Chat";
            // 
            // mnuHelp
            // 
            this.mnuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuHelpTopics,
            this.toolStripSeparator10,
            this.mnuFeedbackAndSupport,
            this.mnuWhatisNew,
            this.toolStripSeparator1,
            this.mnuVenueDetails,
            this.toolStripSeparator30,
            this.mnuAboutTerminal,
            this.mnusystemInformation,
            this.mnucheckForUpdates,
            this.toolStripSeparator38,
            this.mnuEntertainment,
            this.didYouKnowToolStripMenuItem});
            this.mnuHelp.Name = "mnuHelp";
            this.mnuHelp.Size = new System.Drawing.Size(40, 25);
            this.mnuHelp.Tag = "Help";
            this.mnuHelp.Text = "&Help";
            // 
            // mnuHelpTopics
            // 
            this.mnuHelpTopics.Name = "mnuHelpTopics";
            this.mnuHelpTopics.Size = new System.Drawing.Size(182, 22);
            this.mnuHelpTopics.Tag = "Help Topics";
            this.mnuHelpTopics.Text = "Help &Topics";
            this.mnuHelpTopics.Click += new System.EventHandler(this.OnHelpTopic_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(179, 6);
            // 
            // mnuFeedbackAndSupport
            // 
            this.mnuFeedbackAndSupport.Name = "mnuFeedbackAndSupport";
            this.mnuFeedbackAndSupport.Size = new System.Drawing.Size(182, 22);
            this.mnuFeedbackAndSupport.Tag = "Feedback and Support";
            this.mnuFeedbackAndSupport.Text = "&Feedback and Support";
            // 
            // mnuWhatisNew
            // 
            this.mnuWhatisNew.Name = "mnuWhatisNew";
            this.mnuWhatisNew.Size = new System.Drawing.Size(182, 22);
            this.mnuWhatisNew.Tag = "What Is  New";
            this.mnuWhatisNew.Text = "What Is  New";
            this.mnuWhatisNew.ToolTipText = "What Is  New";
            this.mnuWhatisNew.Click += new System.EventHandler(this.mnuWhatisNew_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(179, 6);
            // 
            // mnuVenueDetails
            // 
            this.mnuVenueDetails.Name = "mnuVenueDetails";
            this.mnuVenueDetails.Size = new System.Drawing.Size(182, 22);
            this.mnuVenueDetails.Tag = "Exchange Details";
            this.mnuVenueDetails.Text = "Exchange Details";
            this.mnuVenueDetails.Click += new System.EventHandler(this.mnuVenueDetails_Click);
            // 
            // toolStripSeparator30
            // 
            this.toolStripSeparator30.Name = "toolStripSeparator30";
            this.toolStripSeparator30.Size = new System.Drawing.Size(179, 6);
            // 
            // mnuAboutTerminal
            // 
            this.mnuAboutTerminal.Name = "mnuAboutTerminal";
            this.mnuAboutTerminal.Size = new System.Drawing.Size(182, 22);
            this.mnuAboutTerminal.Tag = "About Flip";
            this.mnuAboutTerminal.Text = "&About Flip";
            this.mnuAboutTerminal.Click += new System.EventHandler(this.mnuAbout_Click);
            // 
            // mnusystemInformation
            // 
            this.mnusystemInformation.Name = "mnusystemInformation";
            this.mnusystemInformation.Size = new System.Drawing.Size(182, 22);
            this.mnusystemInformation.Tag = "System Information";
            this.mnusystemInformation.Text = "&System Information";
            this.mnusystemInformation.Click += new System.EventHandler(this.systemInformationToolStripMenuItem_Click_1);
            // 
            // mnucheckForUpdates
            // 
            this.mnucheckForUpdates.Name = "mnucheckForUpdates";
            this.mnucheckForUpdates.Size = new System.Drawing.Size(182, 22);
            this.mnucheckForUpdates.Tag = "Check for Updates";
            this.mnucheckForUpdates.Text = "Check for Updates";
            this.mnucheckForUpdates.Click += new System.EventHandler(this.On_CheckforUpdate_Click);
            // 
            // toolStripSeparator38
            // 
            this.toolStripSeparator38.Name = "toolStripSeparator38";
            this.toolStripSeparator38.Size = new System.Drawing.Size(179, 6);
            // 
            // mnuEntertainment
            // 
            this.mnuEntertainment.Name = "mnuEntertainment";
            this.mnuEntertainment.Size = new System.Drawing.Size(182, 22);
            this.mnuEntertainment.Tag = "Flip Special";
            this.mnuEntertainment.Text = "Flip Special";
            this.mnuEntertainment.Click += new System.EventHandler(this.mnuEntertainment_Click);
            // 
            // didYouKnowToolStripMenuItem
            // 
            this.didYouKnowToolStripMenuItem.Name = "didYouKnowToolStripMenuItem";
            this.didYouKnowToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.didYouKnowToolStripMenuItem.Text = "Did you know";
            this.didYouKnowToolStripMenuItem.Visible = false;
            this.didYouKnowToolStripMenuItem.Click += new System.EventHandler(this.didYouKnowToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem4,
            this.toolStripMenuItem5,
            this.toolStripMenuItem6,
            this.toolStripSeparator40,
            this.toolStripMenuItem7,
            this.toolStripMenuItem8});
            this.toolStripMenuItem2.Enabled = false;
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(57, 25);
            this.toolStripMenuItem2.Tag = "Window";
            this.toolStripMenuItem2.Text = "&Window";
            this.toolStripMenuItem2.Visible = false;
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(149, 22);
            this.toolStripMenuItem4.Tag = "Cascade";
            this.toolStripMenuItem4.Text = "Cascade";
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(149, 22);
            this.toolStripMenuItem5.Tag = "Tile Horizontally";
            this.toolStripMenuItem5.Text = "Tile Horizontally";
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(149, 22);
            this.toolStripMenuItem6.Tag = "Tile Vertically";
            this.toolStripMenuItem6.Text = "Tile Vertically";
            // 
            // toolStripSeparator40
            // 
            this.toolStripSeparator40.Name = "toolStripSeparator40";
            this.toolStripSeparator40.Size = new System.Drawing.Size(146, 6);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(149, 22);
            this.toolStripMenuItem7.Tag = "Close All";
            this.toolStripMenuItem7.Text = "Close All";
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Enabled = false;
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(149, 22);
            this.toolStripMenuItem8.Tag = "Splitter";
            this.toolStripMenuItem8.Text = "Splitter";
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabel2.AutoSize = false;
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(30, 22);
            // 
            // lblNSEIdxChange
            // 
            this.lblNSEIdxChange.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.lblNSEIdxChange.AutoSize = false;
            this.lblNSEIdxChange.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNSEIdxChange.Name = "lblNSEIdxChange";
            this.lblNSEIdxChange.Size = new System.Drawing.Size(60, 22);
            this.lblNSEIdxChange.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblNSEIdxValue
            // 
            this.lblNSEIdxValue.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.lblNSEIdxValue.AutoSize = false;
            this.lblNSEIdxValue.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNSEIdxValue.Name = "lblNSEIdxValue";
            this.lblNSEIdxValue.Size = new System.Drawing.Size(75, 22);
            this.lblNSEIdxValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblNSEIdxValue.Click += new System.EventHandler(this.On_MdiIndex_Double_Click);
            this.lblNSEIdxValue.MouseEnter += new System.EventHandler(this.On_IndexMouse_Enter);
            this.lblNSEIdxValue.MouseLeave += new System.EventHandler(this.On_IndexMouse_Leave);
            // 
            // lblNSEidxName
            // 
            this.lblNSEidxName.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.lblNSEidxName.AutoSize = false;
            this.lblNSEidxName.AutoToolTip = true;
            this.lblNSEidxName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNSEidxName.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblNSEidxName.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.lblNSEidxName.Name = "lblNSEidxName";
            this.lblNSEidxName.Size = new System.Drawing.Size(150, 22);
            this.lblNSEidxName.Tag = global::Trading.Properties.Resources.s_1;
            this.lblNSEidxName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblNSEidxName.ToolTipText = "Click here for select an index name";
            this.lblNSEidxName.Click += new System.EventHandler(this.lblNSEidxName_Click);
            this.lblNSEidxName.MouseEnter += new System.EventHandler(this.lblIndxNames_MouseEnter);
            this.lblNSEidxName.MouseLeave += new System.EventHandler(this.lblIndxNames_MouseLeave);
            // 
            // tsbtnNSEIdx
            // 
            this.tsbtnNSEIdx.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtnNSEIdx.AutoSize = false;
            this.tsbtnNSEIdx.BackColor = System.Drawing.SystemColors.Control;
            this.tsbtnNSEIdx.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnNSEIdx.Name = "tsbtnNSEIdx";
            this.tsbtnNSEIdx.ShowDropDownArrow = false;
            this.tsbtnNSEIdx.Size = new System.Drawing.Size(0, 0);
            this.tsbtnNSEIdx.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tsbtnNSEIdx.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.tsbtnNSEIdx.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.tsbtnNSEIdx.ToolTipText = "Select Index Names";
            this.tsbtnNSEIdx.Click += new System.EventHandler(this.On_NseIndex_Click);
            // 
            // mnuStripMain
            // 
            this.mnuStripMain.BackColor = System.Drawing.SystemColors.Control;
            this.mnuStripMain.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mnuStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile,
            this.mnuEdit,
            this.mnuWorkSpace,
            this.mnuView,
            this.mnuOrder,
            this.mnuManageFunds,
            this.mnuMarketIntelligence,
            this.mnuTools,
            this.mnuSurveillance,
            this.mnuHelp,
            this.toolStripMenuItem2,
            this.toolStripLabel2,
            this.lblNSEIdxChange,
            this.lblNSEIdxValue,
            this.lblNSEidxName,
            this.tsbtnNSEIdx});
            this.mnuStripMain.Location = new System.Drawing.Point(0, 0);
            this.mnuStripMain.Name = "mnuStripMain";
            this.mnuStripMain.Padding = new System.Windows.Forms.Padding(7, 2, 0, 2);
            this.mnuStripMain.Size = new System.Drawing.Size(967, 29);
            this.mnuStripMain.TabIndex = 10;
            this.mnuStripMain.Text = "menuStrip1";
            // 
            // toolStripDropDown1
            // 
            this.toolStripDropDown1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.toolStripDropDown1.Name = "toolStripDropDown1";
            this.toolStripDropDown1.Size = new System.Drawing.Size(2, 4);
            // 
            // toolStripDropDownMenu1
            // 
            this.toolStripDropDownMenu1.Name = "toolStripDropDownMenu1";
            this.toolStripDropDownMenu1.Size = new System.Drawing.Size(61, 4);
            // 
            // toolStripDropDown2
            // 
            this.toolStripDropDown2.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.toolStripDropDown2.Name = "toolStripDropDown2";
            this.toolStripDropDown2.Size = new System.Drawing.Size(2, 4);
            // 
            // toolStripDropDown3
            // 
            this.toolStripDropDown3.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.toolStripDropDown3.Name = "toolStripDropDown3";
            this.toolStripDropDown3.Size = new System.Drawing.Size(2, 4);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(23, 23);
            // 
            // tradeTickerPanel
            // 
            this.tradeTickerPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.tradeTickerPanel.Location = new System.Drawing.Point(0, 149);
            this.tradeTickerPanel.Name = "tradeTickerPanel";
            this.tradeTickerPanel.Size = new System.Drawing.Size(967, 15);
            this.tradeTickerPanel.TabIndex = 58;
            this.tradeTickerPanel.Tag = "System.Drawing.Bitmap";
            this.tradeTickerPanel.Visible = false;
            // 
            // tabWorkspace
            // 
            this.tabWorkspace.Animate = false;
            this.tabWorkspace.CanMoveTabs = true;
            this.tabWorkspace.ContextMenuStrip = this.contexmnutabWorkspace;
            this.tabWorkspace.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabWorkspace.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabWorkspace.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tabWorkspace.Location = new System.Drawing.Point(0, 164);
            this.tabWorkspace.Name = "tabWorkspace";
            this.tabWorkspace.SelectedIndex = 0;
            this.tabWorkspace.Size = new System.Drawing.Size(967, 34);
            this.tabWorkspace.TabIndex = 62;
            this.tabWorkspace.SelectedIndexChanged += new System.EventHandler(this.tabWorkspace_SelectedIndexChanged);
            // 
            // MdiTrading
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(967, 426);
            this.Controls.Add(this.tabWorkspace);
            this.Controls.Add(this.tradeTickerPanel);
            this.Controls.Add(this.SpotTicker);
            this.Controls.Add(this.TickerPanel);
            this.Controls.Add(this.statusTrading);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.statusMsg);
            this.Controls.Add(this.txtValue);
            this.Controls.Add(this.txtPercent);
            this.Controls.Add(this.toolStripPanel1);
            this.Controls.Add(this.tspDRABEVOPanel);
            this.Controls.Add(this.mnuStripMain);
            this.Controls.Add(this.PannelNetOblication);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.KeyPreview = true;
            this.Name = "MdiTrading";
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Text = "Flip";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Activated += new System.EventHandler(this.OnActivate);
            this.Deactivate += new System.EventHandler(this.OnDeactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnMdiFrmClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MdiTrading_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MdiTrading_KeyPress);
            this.Resize += new System.EventHandler(this.MdiTrading_Resize);
            this.mnuThemes.ResumeLayout(false);
            this.TickerPanel.ResumeLayout(false);
            this.TickerPanel.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.statusTrading.ResumeLayout(false);
            this.statusTrading.PerformLayout();
            this.contexmnutabWorkspace.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.c1CommandHolder1)).EndInit();
            this.statusMsg.ResumeLayout(false);
            this.statusMsg.PerformLayout();
            this.ContextMnuStatus.ResumeLayout(false);
            this.SpotTicker.ResumeLayout(false);
            this.SpotTicker.PerformLayout();
            this.tspDRABEVOPanel.ResumeLayout(false);
            this.tspDRABEVOPanel.PerformLayout();
            this.mnuMainPannelHiding.ResumeLayout(false);
            this.tstripMain.ResumeLayout(false);
            this.tstripMain.PerformLayout();
            this.tstripSymbolSearch.ResumeLayout(false);
            this.tstripSymbolSearch.PerformLayout();
            this.tstripIndex.ResumeLayout(false);
            this.tstripIndex.PerformLayout();
            this.toolStripShotcutMenus.ResumeLayout(false);
            this.toolStripShotcutMenus.PerformLayout();
            this.mnuStripMain.ResumeLayout(false);
            this.mnuStripMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabWorkspace)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ContextMenuStrip mnuThemes;
        private System.Windows.Forms.ToolStripMenuItem mnuThemesFlipDefault;
        private System.Windows.Forms.ToolStripMenuItem mnuThemesFlipClassic;
        private System.Windows.Forms.ContextMenuStrip contextMnuBSEIdx;
        public System.Windows.Forms.Panel TickerPanel;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem contextmnuTickerToolStripMenuItem;
        private System.Windows.Forms.Label lblContextIndex;
        private System.Windows.Forms.ContextMenuStrip contextMnuIndexNSE;
        private System.Windows.Forms.ToolStripStatusLabel mdiStatusLabel;
        private System.Windows.Forms.ToolStripStatusLabel tslblStatus;
        private System.Windows.Forms.ToolStripStatusLabel tslblSymbolDownload;
        private System.Windows.Forms.ContextMenuStrip contexmnutabWorkspace;
        private System.Windows.Forms.ToolStripMenuItem contextmnuDeleteWsp;
        private System.Windows.Forms.ToolStripMenuItem contextmnuCloseWsp;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator20;
        private System.Windows.Forms.ToolStripMenuItem editClientMappingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveWorkspacesToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorDocable;
        private System.Windows.Forms.ToolStripMenuItem mnuDocableWindows;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private C1.Win.C1Command.C1CommandHolder c1CommandHolder1;
        private C1.Win.C1Command.C1Command SaveAll;
        private C1.Win.C1Command.C1Command Delete;
        private C1.Win.C1Command.C1CommandMenu c1CommandMenu1;
        private C1.Win.C1Command.C1CommandLink c1CommandLink3;
        private C1.Win.C1Command.C1CommandControl c1CommandControl1;
        private C1.Win.C1Command.C1Command ViewTicker;
        private C1.Win.C1Command.C1Command Buy;
        private C1.Win.C1Command.C1Command Sell;
        private C1.Win.C1Command.C1Command AddSymbol;
        private C1.Win.C1Command.C1Command c1Command8;
        private C1.Win.C1Command.C1Command New;
        private C1.Win.C1Command.C1Command AddTickerSymbols;
        private C1.Win.C1Command.C1CommandControl c1CommandControl2;
        private C1.Win.C1Command.C1CommandControl c1CommandControl3;
        private C1.Win.C1Command.C1CommandLink c1CommandLink4;
        private System.Windows.Forms.ToolStripPanel toolStripPanel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtPercent;
        private System.Windows.Forms.TextBox txtValue;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.ContextMenuStrip contextmnuExchange;
        public System.Windows.Forms.StatusStrip statusMsg;
        private System.Windows.Forms.ContextMenuStrip ContextMnuStatus;
        private System.Windows.Forms.ToolStripMenuItem setFontToolStripMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel lblMdiStatusMsg;
        private System.Windows.Forms.Splitter splitter1;
        public System.Windows.Forms.Panel SpotTicker;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Panel PannelNetOblication;
        public System.Windows.Forms.ToolStripPanel tspDRABEVOPanel;
        private System.Windows.Forms.ContextMenuStrip mnuMainPannelHiding;
        private System.Windows.Forms.ToolStripMenuItem mnuHideShotcut;
        private System.Windows.Forms.ToolStripMenuItem mnuHideIndex;
        private System.Windows.Forms.ToolStripMenuItem mnuHideQuickAddSymbol;
        public System.Windows.Forms.ToolStrip tstripMain;
        private System.Windows.Forms.ToolStripButton tsbtnNewCustomWsp;
        private System.Windows.Forms.ToolStripButton tsbtnSaveAll;
        private System.Windows.Forms.ToolStripButton tsbtnDeleteWsp;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator41;
        private System.Windows.Forms.ToolStripButton tsbtnTicker;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator42;
        private System.Windows.Forms.ToolStripButton tsbtnCash;
        private System.Windows.Forms.ToolStripButton tsbtnSell;
        private System.Windows.Forms.ToolStripButton tsbAddTickerSym;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton11;
        private System.Windows.Forms.ToolStripButton btnThemes;
        private System.Windows.Forms.ToolStripButton btnAddSymbolToMulti;
        private System.Windows.Forms.ToolStripButton toolStripButton13;
        private System.Windows.Forms.ToolStripDropDownButton tsbtnBSEIdx;
        private System.Windows.Forms.ToolStripComboBox tscmbExchange;
        private System.Windows.Forms.ToolStripComboBox tscmbSearchType;
        private System.Windows.Forms.ToolStripComboBox tscmbInstType;
        private System.Windows.Forms.ToolStripSeparator tStripSeparator2;
        private System.Windows.Forms.ToolStripComboBox tscmbScripCode;
        private System.Windows.Forms.ToolStripComboBox tscmbSymbol;
        private System.Windows.Forms.ToolStripSeparator tStripSeparator3;
        private System.Windows.Forms.ToolStripComboBox tscmbCompany;
        private System.Windows.Forms.ToolStripComboBox tscmbSeries;
        private System.Windows.Forms.ToolStripComboBox tscmbExpDate;
        private System.Windows.Forms.ToolStripComboBox tscmbStrike;
        private System.Windows.Forms.ToolStripComboBox tscmbOptType;
        private System.Windows.Forms.ToolStrip tstripIndex;
        private System.Windows.Forms.ToolStripLabel lblBSEIdxChange;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripLabel lblBSEIdxValue;
        private System.Windows.Forms.ToolStripLabel lblBSEIndxName;
        public System.Windows.Forms.ToolStrip toolStripShotcutMenus;
        private System.Windows.Forms.ToolStripButton Researchmsgtoolstripmenu;
        private System.Windows.Forms.ToolStripButton ResearchMessageReport;
        private System.Windows.Forms.ToolStripMenuItem mnuFile;
        private System.Windows.Forms.ToolStripMenuItem mnuNew;
        private System.Windows.Forms.ToolStripMenuItem mnuCustomworkspaceCreate;
        private System.Windows.Forms.ToolStripMenuItem mnuConditionalWorkspaceCreate;
        private System.Windows.Forms.ToolStripMenuItem mnuDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem mnuLockTerminal;
        private System.Windows.Forms.ToolStripMenuItem mnuSaveWorkspace;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripMenuItem mnuImport;
        private System.Windows.Forms.ToolStripMenuItem mnuExport;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem mnuChangePassword;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem mnuTradeDownload;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem mnuLogoutLogin;
        private System.Windows.Forms.ToolStripMenuItem mnuExit;
        private System.Windows.Forms.ToolStripMenuItem mnuEdit;
        private System.Windows.Forms.ToolStripMenuItem mnuCopy;
        private System.Windows.Forms.ToolStripMenuItem mnuPaste;
        private System.Windows.Forms.ToolStripMenuItem mnuView;
        private System.Windows.Forms.ToolStripMenuItem mnuTicker;
        private System.Windows.Forms.ToolStripMenuItem mnuSpotTicker;
        private System.Windows.Forms.ToolStripMenuItem mnuTradeTicker;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator25;
        private System.Windows.Forms.ToolStripMenuItem mnuIndex;
        private System.Windows.Forms.ToolStripMenuItem Mnuitemfochain;
        private System.Windows.Forms.ToolStripMenuItem mnuAnnouncements;
        private System.Windows.Forms.ToolStripMenuItem mnuAllAlerts;
        private System.Windows.Forms.ToolStripMenuItem mnuQuickAddSymbol;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem mnuStartPage;
        private System.Windows.Forms.ToolStripMenuItem mnuCharts;
        private System.Windows.Forms.ToolStripMenuItem mnuClientProfile;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator17;
        private System.Windows.Forms.ToolStripMenuItem mnuCustomerCare;
        private System.Windows.Forms.ToolStripMenuItem mnumarketDataFileSettings;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator22;
        private System.Windows.Forms.ToolStripMenuItem securitiesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuSecuritiesInfo;
        private System.Windows.Forms.ToolStripMenuItem mnuSecurities;
        public System.Windows.Forms.ToolStripMenuItem mnumarketMovement;
        private System.Windows.Forms.ToolStripMenuItem mnubhavCopy;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator26;
        private System.Windows.Forms.ToolStripMenuItem mnuNRIBanned;
        private System.Windows.Forms.ToolStripMenuItem mnuinformation;
        private System.Windows.Forms.ToolStripMenuItem mnuMktStatus;
        private System.Windows.Forms.ToolStripMenuItem mnuholidayCalendar;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator18;
        private System.Windows.Forms.ToolStripMenuItem mnubwmonitor;
        private System.Windows.Forms.ToolStripMenuItem mnudwnload;
        private System.Windows.Forms.ToolStripMenuItem mnuMultipleMBP;
        private System.Windows.Forms.ToolStripMenuItem mnu_spreadmbp;
        private System.Windows.Forms.ToolStripMenuItem mBAToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator28;
        private System.Windows.Forms.ToolStripMenuItem mnuOptionCalculator;
        private System.Windows.Forms.ToolStripMenuItem mnuMarginList;
        private System.Windows.Forms.ToolStripMenuItem mnuSnapQuote;
        private System.Windows.Forms.ToolStripMenuItem mnuLoginHistory;
        private System.Windows.Forms.ToolStripSeparator docabletoolStripSeparator;
        private System.Windows.Forms.ToolStripMenuItem mnuTimeandsalesAll;
        private System.Windows.Forms.ToolStripSeparator DocalbleEndtoolStripSeparator;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator19;
        private System.Windows.Forms.ToolStripMenuItem mnuMessenger;
        private System.Windows.Forms.ToolStripMenuItem mnuSendMessage;
        private System.Windows.Forms.ToolStripMenuItem mnuAdminMessageReport;
        private System.Windows.Forms.ToolStripMenuItem mnuMessageReport;
        private System.Windows.Forms.ToolStripMenuItem mnuClock;
        private System.Windows.Forms.ToolStripMenuItem mnuOIVoilation;
        private System.Windows.Forms.ToolStripMenuItem mnuOIAlert;
        private System.Windows.Forms.ToolStripMenuItem mnuWorkSpace;
        private System.Windows.Forms.ToolStripMenuItem mnuClassic;
        private System.Windows.Forms.ToolStripMenuItem mnuProfessional;
        private System.Windows.Forms.ToolStripMenuItem mnuMyPortfolio;
        private System.Windows.Forms.ToolStripSeparator sepCustomWksp;
        private System.Windows.Forms.ToolStripMenuItem mnuActionWatch;
        private System.Windows.Forms.ToolStripMenuItem mnuCustomWorkspace;
        private System.Windows.Forms.ToolStripMenuItem mnuIndexWorkspace;
        private System.Windows.Forms.ToolStripMenuItem mnuConditionalWorkspace;
        private System.Windows.Forms.ToolStripMenuItem mnuResearchWorkspace;
        private System.Windows.Forms.ToolStripMenuItem mnuChartWeb;
        private System.Windows.Forms.ToolStripMenuItem mnuAdvancedGraphMain;
        private System.Windows.Forms.ToolStripSeparator sepConditionalWsp;
        private System.Windows.Forms.ToolStripMenuItem mnuMiniWatch;
        private System.Windows.Forms.ToolStripMenuItem mnuSectorWiseWorkspace;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator16;
        private System.Windows.Forms.ToolStripMenuItem mnuMultiView;
        private System.Windows.Forms.ToolStripMenuItem mnuMarketMap;
        private System.Windows.Forms.ToolStripMenuItem mnuTopRankings;
        private System.Windows.Forms.ToolStripMenuItem mnuNSERank;
        private System.Windows.Forms.ToolStripMenuItem mnuBSERank;
        private System.Windows.Forms.ToolStripMenuItem mnuNSEFAORank;
        private System.Windows.Forms.ToolStripMenuItem mnuNSEFAORankFUTSTK;
        private System.Windows.Forms.ToolStripMenuItem mnuNSEFAORankOPTSTK;
        private System.Windows.Forms.ToolStripMenuItem mnuNSEFAORankOPTIDX;
        private System.Windows.Forms.ToolStripMenuItem mnuBSEFAORank;
        private System.Windows.Forms.ToolStripMenuItem mnuMSMRank;
        private System.Windows.Forms.ToolStripMenuItem mnuMCXRank;
        private System.Windows.Forms.ToolStripMenuItem mnuMCXSXRank;
        private System.Windows.Forms.ToolStripMenuItem mnuMCXSXCMRank;
        private System.Windows.Forms.ToolStripMenuItem mnuMCXSXFORank;
        private System.Windows.Forms.ToolStripMenuItem mnuMCXSXFORankFUTSTK;
        private System.Windows.Forms.ToolStripMenuItem mnuMCXSXFORankOPTSK;
        private System.Windows.Forms.ToolStripMenuItem mnuMCXSXFORankOPTIDX;
        private System.Windows.Forms.ToolStripMenuItem mnuSymbolDetails;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator27;
        private System.Windows.Forms.ToolStripMenuItem mnuGoogly;
        private System.Windows.Forms.ToolStripMenuItem mnuOrder;
        private System.Windows.Forms.ToolStripMenuItem mnuBuy;
        private System.Windows.Forms.ToolStripMenuItem mnuBuyCash;
        private System.Windows.Forms.ToolStripMenuItem mnuBuyMargin;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator36;
        private System.Windows.Forms.ToolStripMenuItem mnuBuyBTST;
        private System.Windows.Forms.ToolStripMenuItem mnuBuyMTF;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator37;
        private System.Windows.Forms.ToolStripMenuItem mnuMFBuy;
        private System.Windows.Forms.ToolStripMenuItem mnuSell;
        private System.Windows.Forms.ToolStripMenuItem mnuSellCash;
        private System.Windows.Forms.ToolStripMenuItem mnuSellMargin;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator35;
        private System.Windows.Forms.ToolStripMenuItem mnuSellBTST;
        private System.Windows.Forms.ToolStripMenuItem mnuMTFSell;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator34;
        private System.Windows.Forms.ToolStripMenuItem mnuMFSell;
        private System.Windows.Forms.ToolStripMenuItem mnuNewSmartPlus;
        private System.Windows.Forms.ToolStripMenuItem mnubuySmartPlusNew;
        private System.Windows.Forms.ToolStripMenuItem mnusellSmartPlusNew;
        private System.Windows.Forms.ToolStripMenuItem mnuSmartplusOco;
        private System.Windows.Forms.ToolStripMenuItem mnuSmartplusOcoBuy;
        private System.Windows.Forms.ToolStripMenuItem mnuSmartplusOcoSell;
        private System.Windows.Forms.ToolStripMenuItem mnuSmartplusCover;
        private System.Windows.Forms.ToolStripMenuItem mnuSmartplusCoverBuy;
        private System.Windows.Forms.ToolStripMenuItem mnuSmartplusCoverSell;
        private System.Windows.Forms.ToolStripMenuItem mnuSmartplusTsl;
        private System.Windows.Forms.ToolStripMenuItem mnuSmartplusTslBuy;
        private System.Windows.Forms.ToolStripMenuItem mnuSmartplusTslSell;
        private System.Windows.Forms.ToolStripMenuItem MenuSpreadOrder;
        private System.Windows.Forms.ToolStripMenuItem MenuSpreadOrderBuy;
        private System.Windows.Forms.ToolStripMenuItem MenuSpreadOrderSell;
        private System.Windows.Forms.ToolStripMenuItem mnuNseBse;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem mnuOrderStatus;
        private System.Windows.Forms.ToolStripMenuItem mnuTradeSummary;
        private System.Windows.Forms.ToolStripMenuItem mnuNetPosition;
        public System.Windows.Forms.ToolStripMenuItem mnuPortfolio;
        private System.Windows.Forms.ToolStripMenuItem tspSymbolwiseHoldingReport;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator23;
        private System.Windows.Forms.ToolStripMenuItem MnuIntheMoneyContract;
        private System.Windows.Forms.ToolStripMenuItem MnuRMS;
        private System.Windows.Forms.ToolStripMenuItem mnuMarginviolation;
        private System.Windows.Forms.ToolStripMenuItem MnuRMSLog;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator24;
        private System.Windows.Forms.ToolStripMenuItem newintToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator32;
        private System.Windows.Forms.ToolStripMenuItem mnuRejectedOrder;
        private System.Windows.Forms.ToolStripMenuItem mnuOfflineOrderReport;
        private System.Windows.Forms.ToolStripMenuItem MnuIntegratedNetPosition;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator29;
        private System.Windows.Forms.ToolStripMenuItem mnuCodeCorrectionReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuDealerVolume;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem mnuBatchOrder;
        private System.Windows.Forms.ToolStripMenuItem mnuOneTouchOrd;
        private System.Windows.Forms.ToolStripMenuItem mnuExercise;
        private System.Windows.Forms.ToolStripMenuItem mnuBasketOrder;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator21;
        private System.Windows.Forms.ToolStripMenuItem mnuordMsgToolStripMnuItm;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator39;
        private System.Windows.Forms.ToolStripMenuItem mnuCancelGTCGTDOrder;
        private System.Windows.Forms.ToolStripMenuItem mnuConditionalOrdCancel;
        private System.Windows.Forms.ToolStripMenuItem mnuSpreadOrder;
        private System.Windows.Forms.ToolStripMenuItem mnuGroupOrder;
        private System.Windows.Forms.ToolStripMenuItem mnuGroupCreation;
        private System.Windows.Forms.ToolStripMenuItem mnuClientGroupMapping;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator43;
        private System.Windows.Forms.ToolStripMenuItem mnuGroupOrderBuy;
        private System.Windows.Forms.ToolStripMenuItem mnuGroupOrderSell;
        private System.Windows.Forms.ToolStripMenuItem mnuPositionMaintanance;
        private System.Windows.Forms.ToolStripMenuItem mnuConsoldatedTradeFile;
        private System.Windows.Forms.ToolStripMenuItem mnuExternalOrder;
        private System.Windows.Forms.ToolStripMenuItem mnuManageFunds;
        private System.Windows.Forms.ToolStripMenuItem mnuCreditRequest;
        private System.Windows.Forms.ToolStripMenuItem mnuOnlineFundTransfer;
        private System.Windows.Forms.ToolStripMenuItem mnuFundTransferHistory;
        private System.Windows.Forms.ToolStripMenuItem mnuOnlineFundwithdrawal;
        private System.Windows.Forms.ToolStripMenuItem mnuFundWithdrawalReport;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator33;
        private System.Windows.Forms.ToolStripMenuItem mnuOnlineIPO;
        private System.Windows.Forms.ToolStripMenuItem mnuMFRequest;
        private System.Windows.Forms.ToolStripMenuItem mnuMarketIntelligence;
        private System.Windows.Forms.ToolStripMenuItem mnuTechnicalAnalysis;
        private System.Windows.Forms.ToolStripMenuItem mnuMarketRoundUp;
        private System.Windows.Forms.ToolStripMenuItem mnuTopNScrip;
        private System.Windows.Forms.ToolStripMenuItem mnuCorporate;
        public System.Windows.Forms.ToolStripMenuItem mnuCorporateAction;
        public System.Windows.Forms.ToolStripMenuItem mnuCorporateAnnouncements;
        public System.Windows.Forms.ToolStripMenuItem mnuBoardMeetings;
        private System.Windows.Forms.ToolStripMenuItem mnuConsolidated;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        public System.Windows.Forms.ToolStripMenuItem mnuBulkDeal;
        public System.Windows.Forms.ToolStripMenuItem mnuBlockDeal;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripMenuItem mnuCategoryWiseTurnOver;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
        private System.Windows.Forms.ToolStripMenuItem mnuIndexMovement;
        private System.Windows.Forms.ToolStripMenuItem mnuMKTCapitalization;
        private System.Windows.Forms.ToolStripMenuItem mnuWorldIndex;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ToolStripMenuItem mnuResistance;
        public System.Windows.Forms.ToolStripMenuItem mnuSurveillance;
        private System.Windows.Forms.ToolStripMenuItem mnuTools;
        private System.Windows.Forms.ToolStripMenuItem mnuSettings;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem mnuSynchronizeMessages;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator31;
        private System.Windows.Forms.ToolStripMenuItem mnuChangeLanguage;
        private System.Windows.Forms.ToolStripMenuItem mnuArabic;
        private System.Windows.Forms.ToolStripMenuItem mnuHindi;
        private System.Windows.Forms.ToolStripMenuItem mnuHelp;
        private System.Windows.Forms.ToolStripMenuItem mnuHelpTopics;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripMenuItem mnuFeedbackAndSupport;
        private System.Windows.Forms.ToolStripMenuItem mnuWhatisNew;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mnuVenueDetails;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator30;
        private System.Windows.Forms.ToolStripMenuItem mnuAboutTerminal;
        private System.Windows.Forms.ToolStripMenuItem mnusystemInformation;
        private System.Windows.Forms.ToolStripMenuItem mnucheckForUpdates;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator38;
        private System.Windows.Forms.ToolStripMenuItem mnuEntertainment;
        private System.Windows.Forms.ToolStripMenuItem didYouKnowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator40;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem8;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripLabel lblNSEIdxChange;
        private System.Windows.Forms.ToolStripLabel lblNSEIdxValue;
        private System.Windows.Forms.ToolStripLabel lblNSEidxName;
        private System.Windows.Forms.ToolStripDropDownButton tsbtnNSEIdx;
        private System.Windows.Forms.MenuStrip mnuStripMain;
        private System.Windows.Forms.ToolStripDropDown toolStripDropDown1;
        private System.Windows.Forms.ToolStripDropDownMenu toolStripDropDownMenu1;
        private System.Windows.Forms.ToolStripDropDown toolStripDropDown2;
        private System.Windows.Forms.ToolStripDropDown toolStripDropDown3;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        public System.Windows.Forms.Panel tradeTickerPanel;
        private C1.Win.C1Command.C1DockingTab tabWorkspace;
    }
}
