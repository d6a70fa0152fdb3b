/*
 * Holds MdiTrading's shared state: the codes for order actions, exchanges and report requests, the
 * separators of report request strings, the server clock, and the settings, timers and window
 * references that the other partial files read and assign. The server clock is an offset: setting
 * m_ServerTime stores only the gap to the local clock, and each read adds that gap to DateTime.Now
 * again. Static members are shared by every MdiTrading instance. Instance fields that have no
 * initializer stay null, false or zero until another partial file assigns them.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace Trading
{
    /// <summary>
    /// MdiTrading's fields and small types that its partial files and the other windows use and no
    /// part declares: the open windows, the settings read at login, the server time.
    /// </summary>
    public partial class MdiTrading
    {
        /// <summary>Order actions; the numbers are OrderTypeValue's (4: a square-off request).</summary>
        public enum OrdType
        {
            /// <summary>
            /// The values skip numbers, and casting any int to OrdType compiles and succeeds, so
            /// code that switches on an OrdType needs a default branch for unlisted values.
            /// </summary>
            New = 1,
            Modify = 2,
            Cancel = 3,
            SquareOff = 4,
            OffModify = 27,
            OffCancel = 28,
            Smartorder = 34
        }

        /// <summary>The exchange codes orders carry (OrderInfo.SetGetExchange).</summary>
        public static class ExchangeType
        {
            /// <summary>
            /// These are const strings, so the compiler copies their text into each caller, and
            /// they compare with == by value against the exchange strings that orders carry.
            /// </summary>
            public const string NSE = "NSE", BSE = "BSE", NSEFO = "NSEFO", BSEFO = "BSEFO", NSECD = "NSECD",
                MCX = "MCX", MCXSX = "MCXSX", NCDEX = "NCDEX", NMCE = "NMCE";
        }

        /// <summary>Message types of report requests.</summary>
        public enum ReportName
        {
            GeneralReport = 83
        }

        /// <summary>The separators of a general report request string: 30 ends a name or pair, 29 ends the procedure, 31 splits a pair.</summary>
        public static class UserDelimiter
        {
            /// <summary>
            /// Characters 30, 29 and 31 are non-printing ASCII separators, so ordinary text in
            /// names and values does not clash with them. They are static readonly because a
            /// char-to-string conversion cannot be const.
            /// </summary>
            public static readonly string RowDelimiter = ((char)30).ToString();
            public static readonly string ColumnDelimiter = ((char)29).ToString();
            public static readonly string KeyDelimiter = ((char)31).ToString();
        }

        /// <summary>Server time minus local time.</summary>
        static TimeSpan dtNow = new TimeSpan(0);

        /// <summary>The server's time: the login sets it, then it runs on the local clock (dtNow).</summary>
        public static DateTime m_ServerTime
        {
            // The offset is added on every read, so the server time keeps running. For example, if
            // the login sets 10:00:05 when the local clock says 10:00:00, dtNow is +5 s, and at
            // local 10:30:00 this returns 10:30:05. If the user changes the local clock, the
            // server time moves with it.
            get { return DateTime.Now.Add(dtNow); }
            // The given value itself is not kept. DateTime.Now is read again by the getter, so an
            // immediate read returns the value plus the milliseconds that have passed since.
            set { dtNow = value.Subtract(DateTime.Now); }
        }

        /// <summary>
        /// This is a read-only view of m_ServerTime: callers that use it cannot reset the offset.
        /// </summary>
        public static DateTime M_ServerTime
        {
            get { return m_ServerTime; }
        }

        // Settings read at login and start.
        // The colour scheme ApplyThemes offers first, whose tool strip image the windows' designers set.
        public static string strThemes = "Default";
        public static string strImage = "";
        public static string strBackColorAlternate = "";
        public static string DefaultExchange = "";
        public static string strCountryCode = "";
        public static string userLocation = "";
        public static string Permissions = "";
        /// <summary>
        /// This has no initializer, so it is null until something assigns it.
        /// </summary>
        public static string[] rvconnection;
        public static string ClientCode = "";
        public static string Symbol = "";
        public static bool b_ShowAssetColHead;
        public static bool b_ShowAssetBorder;
        public static int m_MBPXPos;
        public static int m_MBAXPos;
        /// <summary>
        /// CreateLoadFid loads each of the four tables separately from config\FIELDS.DEF and then
        /// sets loadfidEvents. All four are null before then, so a reader must wait on that event
        /// first.
        /// </summary>
        public static FIDHelper WatchFid, MBPFid, IndexFid, TSFid;
        /// <summary>
        /// This is created when the type is initialised, so it exists before any window and is
        /// shared by all of them.
        /// </summary>
        public static UpdateMessageArea m_UpdateMessageArea = new UpdateMessageArea();
        /// <summary>
        /// CreateOmsListener makes a new one each time it runs and hands it to m_OmsListener when
        /// that exists. The field is static, so the last one created replaces it for every
        /// instance.
        /// </summary>
        public static OrderStatus OrdStatus;
        public PositionForm m_Positonfrm;
        public string CorrectVer = "";
        public string m_strExgVer = "";
        public string GRAPHSTALE = "";
        public string FundWithdrawalReportHyperLinkUrl = "";
        public string setGetMailSentOption = "";
        public string setGetInstType = "";
        public string strExg = "";
        public string strBuyProduct, strSellProduct;
        public string[] RegName, R_Name;
        public object LastLoginTime;
        public int m_ResearchMsgCount;
        public int n_Visible;
        public int m_MultiMBPXPos;
        public int DockWidth, DockHeight, xPos, yPos;
        public long setGetRequestLimit;
        /// <summary>
        /// The lock timer's idle handler sets m_locked to true before it calls setLock.
        /// </summary>
        public bool m_bAppReady, m_bOnlineactive, m_locked, lostFocus, AppClose, SizeChangeStatus, AvoidSymbolLoad;
        /// <summary>
        /// SetEODversion sets b_IsEodChange only when config\EODVersion.txt held a date other than
        /// today's server date. On a first run with no file it stays false.
        /// </summary>
        public bool b_IsEodChange, b_NewUser, b_ShowIdxHead, b_ShowIdxTitle, b_TickerSaved, b_SmartPlusEnable;
        public bool b_SpotTickerSubscribe, b_SpotTickerSaved, bSaveLTPMarketData, EnableGroupOrder, m_EnableCodeCorrection;
        public bool b_SurveillanceUser, b_GroupCreation, b_ForcefulSymbolDownload, b_CreditRequest;
        /// <summary>
        /// backgroundWorker1_DoWork sets both processing flags in its finally block together with
        /// their events. A failed symbol load therefore still reports as finished.
        /// </summary>
        public bool isSymbolProcessingFinished, isClientListProcessingFinished, mbpintialise, Templategraph, Newgraph;
        public bool setGetBuyDNC, setGetSellDNC, setGetAWT, setGetLocalDBClear, SetOnlineactive;
        public TimeSpan lstKeyTime;
        public CultureInfo m_cultureInfo;
        public MsgStruct newMsg1, newMsg2, newMsg3, newMsg4, newMsg5;
        /// <summary>
        /// These lists start empty rather than null, unlike the dictionaries below, which are null
        /// until assigned.
        /// </summary>
        public List<string> TagVisible = new List<string>(), a_SymList = new List<string>(), a_DateList = new List<string>(), a_strikeList = new List<string>();
        public Dictionary<ToolStripMenuItem, List<string>> DicTagNameTemp;
        public Dictionary<int, CiRecord> a_IndxRec;
        public interfaceclass msgFliter;
        public ConnectHelper m_ConnHelper;
        public SaveAndRestore2 m_saveRestore;
        public SaveAndRestore3 saveAndRestore;
        public VirtlAlertMdi frmVirtlAlertMdi;
        /// <summary>
        /// CreateLoadFid calls Set on this, so it must be assigned before CreateLoadFid runs.
        /// </summary>
        public ManualResetEvent loadfidEvents;
        public Thread thrdsetindexevents, thrdsavenrestore2, thrdloadfidEvents, thrddownalodindexEvents, thrddownalodSubSectorEvents, thrddownalodSecurityEvents, Help_Thrd;
        /// <summary>
        /// The name is written in full because System.Threading, which is also imported, has its
        /// own Timer. IdleTimer rebuilds m_lockTimer and m_logoutTimer: it stops and disposes the
        /// old timer and returns null when the minutes are 0 or less. The new timer checks for
        /// idleness every 5000 ms, so a 10-minute lock fires between 10 minutes and 10 minutes 5
        /// seconds after the last input. A setting that is not a number parses to 0, which means no
        /// timer.
        /// </summary>
        public System.Windows.Forms.Timer timer, t_ServerTime, m_logoutTimer, m_lockTimer;

        // Status bar, tool strip and menu items made in code.
        public ToolStripStatusLabel StatusLabel, lblNwStatus, lblTime, tslblServerTime;
        /// <summary>
        /// This is the only tool strip made here. The other status, strip and menu items below stay
        /// null until code creates them.
        /// </summary>
        public ToolStrip tspGTLPanel = new ToolStrip();
        public ToolStripComboBox tscbxExchangeWatch, tscbxConditionWatch;
        public ComboBox comboBSESymbol, comboCNDTNBSESymbol;
        public ToolStripMenuItem ObjToolStripMenuIntegratedNetPosition, ObjToolStripMessageLog, ObjToolStripSymboleChart, ObjToolStripSecurityInformation,
            ObjToolStripPotfolio, ObjToolStripMenuTradeSummary, ObjToolStripMenuOrderStatus, ObjToolStripMenuLogout, ObjToolStripMenuIntradayPosition, ObjToolStripMarketWatch;

        // The windows the main window opens and keeps.
        public PositionFormOld m_PositonfrmOld, m_DockPositionFormOld;
        public PositionForm m_DockPositionForm;
        public IntradayPosition m_IntradayPosition, m_DockIntradayPosition;
        public Trade_Summary m_trdSummary, mnew_trdSummary, m_DocktrdSummary;
        public OrderStatus m_DockOrderStatus;
        public OfflineReport m_OfflineReport, m_DockOfflineReport;
        public Announcements m_OrderAnnouncements, m_AnnouncementFrm, m_DockAnnouncementFrm;
        public OrderSmartPlus m_Smartmain;
        public SmartPlusMainForm m_newSmartmain;
        public MarginViolation m_Marginviolation;
        public OrderNSE OrderfrmNSE;
        public OrderBSE OrderfrmBSE;
        public OrderNSEFO OrderfrmNSEFO;
        public OrderNSECD OrderfrmNSECD;
        public OrderBSEFO OrderfrmBSEFO;
        public OrderMCX OrderfrmMCX;
        public OrderMCXSX OrderfrmMCXSX;
        public OrderMCXSXFO OrderfrmMCXSXFO;
        public OrderMCXSXCM OrderfrmMCXSXCM;
        public OrderNMCE OrderfrmNMCE;
        public OrderNCDEX OrderfrmNCDEX;
        public OrderDGCX OrderfrmDGCX;
        public OrderNSEMF OrderfrmNSEMF;
        public OrderOman OrderfrmMSM;
        public OrderTadawul OrderfrmTadawul;
        public SpreadOrderNCDEX OrderfrmNCDEXSpread;
        public FOSpreadOrder OrderfrmFOSpread;
        public SpreadOrderNSECD OrderfrmnsecdSpread;
        public OnlineClientReports.OnlineOrderNSE m_OnlineOrderNSE;
        public OnlineClientReports.OnlineOrderNSEFO m_OnlineOrderNSEFO;
        public OnlineClientReports.OnlineOrderNSECD m_OnlineOrderNSECD;
        public OnlineClientReports.OnlineOrderBSE m_OnlineOrderBSE;
        public NseNseFO OrderfrmNseNseFo;
        public NseBse OrderfrmNseBse;
        /// <summary>
        /// ActivateOnetouchDealerScreen opens this screen through OnOneTouchOrd_Click only for an
        /// OTR dealer. It also does so only when this field is already set and the menu item is not
        /// checked.
        /// </summary>
        public OneTouch.OneTouchOrder OrderfrmOneTouch;
        public BatchOrder m_frmBatchOrder;
        public SPREADMBPForm faoSpreadMbpfrm;
        public MBAForm faoMbafrm;
        public MBPForm faoMbpfrm;
        public frmMultiMBP multiMBP;
        public MBO m_MBOfrm;
        public Watch m_Watch, FaoWatch;
        public Index m_IndexFrm, idxpopup, idxpopupnew;
        public IndexMdi m_MdiIndex, m_MdiIndexFrmNSE, m_MdiIndexFrmBSE;
        public Asset AssetWin;
        public TickerForm m_TickerFrm;
        public SpotTicker m_SpotTicker;
        public TradeForm m_TradeFrm;
        public SnapQuote m_SnapQuoteFrm;
        public TickListings m_TickListing;
        public TimeSalesAll objTimeSales;
        public FOChain m_FOChain;
        public BhavCopy bcopy;
        public ExgStatusAll AllExgTypeStatus, m_ExgStatus;
        public frmSecurityInformation m_Sec, m_DockSecurityInformation;
        public SecuritiesForm m_SecurityFrm;
        public HolidayCalendar holidaycalendar;
        public NRIBannedForm m_NRIBannedFrm;
        public WorldIndexForm m_WrldIdxFrm;
        public BulkDealForm m_BulkFrm;
        public BlockDealForm m_BlockFrm;
        public BoardMeetingForm m_BoardMeetFrm;
        public CorporateActionForm m_CorpActionFrm;
        public CorporateAnnouncementForm m_CorpAnnsFrm;
        public TopNSecurityForm m_TopNSecsFrm;
        public MarketCapitalizationForm m_MktCapitalFrm;
        public IndexMovementForm m_IdxMovFrm;
        public CategoryTurnOverForm m_CatTurnOverFrm;
        public Resistance m_RestanceFrm;
        public TopRankWatch m_TopRankFrm;
        public GroupOrder m_groupOrder;
        public GroupCreation frmgroupcreation;
        public ClientGroupMapping frmclientgroupmapping;
        public ClientProfile cprofile;
        /// <summary>
        /// apyTheme and frmApplyThemes share the ApplyThemes type, so two theme windows can be
        /// referenced at once.
        /// </summary>
        public ApplyThemes apyTheme, frmApplyThemes;
        public ThemesSettings frmThemesSettings;
        public UnlockTerminal uLock;
        public ShortcutKeySetUp shortcutkeysetup;
        public StartupScreen m_StartupFrm, m_EntertainmentFrm;
        public frmUserwiseAdminMessageReport ObjAdminReport;
        public frmadminMessage m_adminMessage;
        public frmMessageReports m_MessageReports;
        public symbolwiseholdingreport objSymbolwiseHoldingReport;
        /// <summary>
        /// BlockCreditReq_Onetouch hides and disables the credit request menu for every dealer type
        /// other than NORMAL_USER.
        /// </summary>
        public CreditRequest.CreditRequest m_CreditReq;
        public frmCreditRqstaprvl m_CreditRqstAprvl;
        public CategoryWiseOIViolation objCategoryWiseOIViolation;
        public CategoryWiseOIAlert objCategoryWiseOIAlert;
        public LicenseUsage m_LicenseUsage;
        public Download_Bandwidth m_DloadBandWidthFrm;
        public FundWithdrawalHistory FundWithdraw;
        public frmCancelGTCGTDOrder objfrmCancelGTCGTDOrder;
        public OrderLog m_frmOrdLog;
        public frmComments m_frmComments;
        public ExternalOrders m_externalOrders;
        public NotifyWindow m_Notifier;
        public LoginHistory m_LoginHistory;
        public frmClock m_Clock;
        /// <summary>
        /// bankgateway sits beside mnuOnlineFundTransfer, which ActivateManagedFundMenus shows only
        /// when UserDetails.m_bClient is true.
        /// </summary>
        public BankGateWay bankgateway;
        public ShowAllAlerts AllAlertsInWsp;
        public PositionMainanaceStatus objPositionMainanaceStatus;
        public DealerVolume m_Dealervolume;
        public CodeCorrectionReport m_CodeCorrectionReport;
        public GTLChat.GTLChat frmchat;
        public RejectedOrderReport rejected;
        public TradeDownloadReport objTradeDownloadReport;
        public frmAutoSquareofflog m_frmAutoSquareofflog;
        public PanicSquareoff m_PanicSquareoff;
        public OptionCalculator m_OptionCalculator;
        public FutureListReport m_FutureListReport;
        public FrmInTheMoneyContract objfrminthemoney;
        public ConditionalOrderCancellation m_ConditionalOrderCancellation;
        public Exercise frmExercise;
        public frmsynchronize objfrmsynchronize;
        public MdiMsgArea m_MdiMsgArea;
        public Trading.SystemInformation systemInfo;
        public frmVenueDetails venuedetails;
        public NetObligation objNetObligation;
        public ClientWisePosition objClientWisePosition;
    }
}
