/*
 * Holds the application-wide state of the main trading form as static fields: configuration
 * strings and flags, lookup tables keyed by exchange or venue name, references to open windows,
 * screen-position counters, wait handles, and the delegate types the form uses. Every field is
 * static, so one copy is shared by all MdiTrading instances and by every thread that touches it,
 * and other parts of the partial class read and write it directly. Most fields get their starting
 * values when the type is first initialised, while the null ones must be assigned before use.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using System.Collections;
using System.Data;
using PluginInterface;
using System.Threading;
using FlipGraph;
using Microsoft.VisualBasic.Devices;


namespace Trading
{
    /// <summary>
    /// Main form of the Application
    /// </summary>
    public partial class MdiTrading : System.Windows.Forms.Form
    {
        public static bool msgFilterReply = false;
        /// <summary>
        /// A zero cast to MessageBoxOptions sets none of the enum's flags, so message boxes shown
        /// with this value get default behaviour until it is changed.
        /// </summary>
        public static MessageBoxOptions msgOptions = 0;

        public static List<string> PopupStyle = new List<string>();
        public static bool isLogout = false;
        public static bool IsFileFound = true;

        /// <summary>
        /// Starts null, so any reader that runs before it is assigned must handle a null user name.
        /// </summary>
        public static string user = null;

        public static string AppName = "Flip";

        /// <summary>
        /// To Maintain each user Instruments
        /// </summary>
        public static UserInfo UserDetails = null;

        public static int ThreadDelay = 75;

        /// <summary>
        /// Keys use the default string comparer, which is ordinal and case-sensitive: "NSE" and
        /// "nse" would be two entries. Add throws on a duplicate key, while the indexer replaces
        /// the value.
        /// </summary>
        public static Dictionary<string, int> VenueDictionary = new Dictionary<string, int>();

        /// <summary>
        /// Separate from AllExchanges below; both map names to ExchangeHelper objects, and an entry
        /// added to one does not appear in the other.
        /// </summary>
        public static Dictionary<string, ExchangeHelper> CurrentExchanges = new Dictionary<string, ExchangeHelper>();

        public static Dictionary<string, IndexHelper> IndexHelpDictionary = new Dictionary<string, IndexHelper>();

        /// <summary>
        /// Copies the reference that Logging.Logger.instance holds at type initialisation; the
        /// field is not re-read later, so it keeps that object even if the instance property later
        /// returns another.
        /// </summary>
        public static Logging.Logger pLogger = Logging.Logger.instance;

        public static Dictionary<string, int> ExchangeDictinary = new Dictionary<string, int>();

        public static string strvenue = "";

        public static bool m_bAfterload = false;

        public static bool m_bCMExchange = false;

        public static Workspace m_ActiveWorkSpc = null;

        public static List<string> DefWrkSpacesList = new List<string>();

        public static AutoUpdaterLib.LibUpdate m_AutoUpdater = null;

        public static string INTRADAYCHARTURL = "";

        public static int CHARTREFRESHINTERVAL = 30000;

        public static string INTRADAYTICKCHARTURL = "";

        public static string EODCHARTURL = "";

        public static bool FlipDDEEnable = false;

        /// <summary>
        /// Non-generic ArrayList stores elements as object, so readers must cast each item and
        /// nothing stops mixed types being added.
        /// </summary>
        public static ArrayList a_RICList = new ArrayList();

        public static bool isOrderfrmShrt = false;

        /// <summary>
        /// Starts at zero, like the other window counters and Y positions; together with
        /// b_MBPPosition and m_MBPYPos it carries placement state between one MBP window and the
        /// next.
        /// </summary>
        public static int mbpCount = 0;

        public static int spreadmbpCount = 0;

        public static MBPForm faoOrderMBP = null;

        public static SPREADMBPForm faoSPREADOrderMBP = null;

        public static MBAForm faoOrderMBA = null;

        public static bool b_MBPPosition = false;

        public static int m_MBPYPos = 0;

        public static flipBoost.Cache.flipBoostCache m_FlipBooster = null;

        public static IntradayPosition intradayFrm = null;

        public static ClientDetails m_ClientDetails = new ClientDetails();

        public static bool m_bEnableBooster = true;

        public static CiRecord m_OldCirec = null;

        public static Dictionary<string, string> OrdPermissionsExgs = new Dictionary<string, string>();

        /// <summary>
        /// "N2" is the standard .NET numeric format with group separators and two decimals:
        /// 1234.5.ToString("N2") gives "1,234.50" under an en-US culture.
        /// </summary>
        public static string strDecPre = "N2";

        /// <summary>
        /// The custom format "0.00" also gives two decimals but no group separator: 1234.5 becomes
        /// "1234.50", and 0.005 rounds to "0.01".
        /// </summary>
        public static string strDigits = "0.00";

        public static List<string> m_LocationList = new List<string>();

        public static string ProClientId = "";

        public static bool b_MultiMBPPosition = false;

        public static int multimbpCount = 0;

        public static int m_MultiMBPYPos = 0;

        public static string m_OMSNO = "OMS";

        public static string csvname = "_1.csv";

        public static bool b_FlipGuardEnable = false;

        /// <summary>
        /// Written with fully qualified names, but these are the same generic Dictionary and List
        /// types used unqualified elsewhere in the class.
        /// </summary>
        public static System.Collections.Generic.Dictionary<string, OmsTimeStruct> m_TimeStructDics = new System.Collections.Generic.Dictionary<string, OmsTimeStruct>();

        public static System.Collections.Generic.Dictionary<string, decimal> m_DictionaryVenueTxnPwdOrdervalue = new System.Collections.Generic.Dictionary<string, decimal>();

        public static string MTMCalculatingUser = "";

        public static System.Collections.Generic.List<string> m_ListVenueLicence = new System.Collections.Generic.List<string>();
        public static System.Collections.Generic.Dictionary<string, string> URL_DictfromDB = new System.Collections.Generic.Dictionary<string, string>();

        public static Chart frmGrph = null;

        public static FlipGraph.Graph frmGrph1 = null;

        public static int companyID = 1;

        public static Dictionary<string, Themesclass> DicTeamsettings = new Dictionary<string, Themesclass>();

        public static bool b_NSEPreopen = false;
        public static bool b_BSEPreopen = false;
        public static string TestExchange = "";
        public static string TestSegment = "";
        public static string TransactionIP = "";
        public static string m_downloadCenter = "";
        public static string m_WebService = "";
        public static string m_MIWebService = "";

        public static bool m_ProductT = false;
        public static bool b_OMSStatus = true;

        #region Variables

        public static System.Collections.Generic.List<string> AllExglist = new System.Collections.Generic.List<string>();

        public static System.Collections.Generic.Dictionary<string, ExchangeHelper> AllExchanges = new Dictionary<string, ExchangeHelper>();

        public static bool m_bAfterloadFlip = false;

        #endregion

        /// <summary>
        /// Created once during type initialisation and shared by all users of the form.
        /// </summary>
        public static Cerificate objCerificate = new Cerificate();

        public static bool chkpd = false;

        public static int mbaCount = 0;

        public static bool b_MBAPosition = false;

        public static int m_MBAYPos = 0;
        public static Dictionary<string, object> m_settingForm = new Dictionary<string, object>();
        /// <summary>
        /// Holds one DataTable per string key; the tables are reference objects, so changes made
        /// through any reference are seen by every reader.
        /// </summary>
        public static Dictionary<string, DataTable> ExchangeSymbols = new Dictionary<string, DataTable>();
        public static Dictionary<string, List<string>> ExchangeHelperProperty = new Dictionary<string, List<string>>();

        /// <summary>
        /// Credit
        /// </summary>
        public static string CreditRequiredUser = "";

        /// <summary>
        /// SymbolSearch
        /// </summary>
        public static Dictionary<string, List<string>> ExchangeSymbolsList = new Dictionary<string, List<string>>();
        /// <summary>
        /// Keys are the menu item objects themselves, so a lookup succeeds only with the same
        /// ToolStripMenuItem instance, not with another item that has the same text.
        /// </summary>
        public static Dictionary<System.Windows.Forms.ToolStripMenuItem, System.Collections.Generic.List<string>> DicTagName = new Dictionary<System.Windows.Forms.ToolStripMenuItem, List<string>>();
        public static bool Connectiontype = false;
        public static int intNoofExchange = 0;
        public static string Model = "";

        public static string ApplicationName = "";
        public static Dictionary<string, string> m_strvenue = new Dictionary<string, string>();
        public static OrderStatus frmOrderStatus = null;

        public static CiRecord ChartCiRecord = null;

        public static bool IsFilled = false;

        public static int ChannelID = 4;

        public static Dictionary<int, string> gsVenue = new Dictionary<int, string>();
        public static Dictionary<string, string> MICompanyInfo = new Dictionary<string, string>();
        public static bool FlipsecurecodeRequired = false;
        public static List<String> FlipsecurecodeRequiredVenue = new List<string>();
        public static bool AllowMarginvoilation = false;
        public static bool LocatlNetSataus = true;

        /// <summary>
        /// Dictionary for Product1
        /// </summary>
        public static Dictionary<string, string> m_Product1 = new Dictionary<string, string>();

        /// <summary>
        /// Product in Reports
        /// </summary>
        public static bool SepareComLedger = false;
        public static bool SepareFOLedger = false;
        public static bool Marginvoilationloaded = false;
        public static bool ClientDetailsUpdated = true;
        public static bool InitialLoading = false;
        public static string separator = ",";
        public static string lineseparator = "|";
        public static string COMPANY = "IXVANEX";
        public static bool SENDSMSTOCLIENT = false;
        public static PluginInterface.Settings.Configuration objConfiguration = null;
        public static bool SENDEMAILTOCLIENT = false;
        public static Dictionary<string, string> dicExchangestatus = new Dictionary<string, string>();
        public static string TTV = "Lacs";

        /// <summary>
        /// Exchange disable feature
        /// </summary>
        public static List<string> BlockExchange = new System.Collections.Generic.List<string>();
        public static System.Windows.Forms.Form orderwindow = null;
        public static bool GenerateSecurecode = true;
        public static List<string> Twofactorchannels = new List<string>();
        public static int MINIMUMCHARTPLOTINGINTERVAL = 10;
        public static bool EXCLUDENEWGRPH = false;

        #region "Start Page"
        public static string Flip_WebRefSummary_WsSummary = "";
        public static string Flip_WebRefMKTMovements_WsSummary = "";
        public static Boolean ShowStartPage = true;
        /// <summary>
        /// DateTime.Now is evaluated during static initialisation, so this starts as the local time
        /// at which MdiTrading's static fields were first set up, not the time any start page was
        /// shown.
        /// </summary>
        public static DateTime StPgLastViewed = System.DateTime.Now;

        /// <summary>
        /// Maps string keys to alert objects; reading a missing key with the indexer throws
        /// KeyNotFoundException, so TryGetValue or ContainsKey suits lookups of names that may be
        /// absent.
        /// </summary>
        public static Dictionary<string, Flip_Alert.CreateAlerts> DicAlert = new Dictionary<string, Flip_Alert.CreateAlerts>();
        #endregion
        public static int WITHDRAWADMINDEPOSIT = 0;
        public static string WITHDRAWADMINDEPOSITFIELD = "";
        public static int ENABLEALERTFACILITY = 0;
        public static bool startautosquareoff = false;
        public static string INTRADAYHISTORYCHARTURL = "";
        // The 010 graph's intraday feed server (company setting GRAPHFEEDURL; empty keeps the graph's own address).
        public static string GRAPHFEEDURL = "";

        public static string EODCACHARTURL = "";

        public static string INTRADAYEQBECHARTURL = "";
        public static string EODCAMAPCHARTURL = "";
        public static string INTRADAYTIMEURL = "";
        public static string CHARTMARKETTIMEURL = "";

        /// <summary>
        /// All six ManualResetEvent handles start null and must be constructed before WaitOne, Set
        /// or Reset is called on them, otherwise a NullReferenceException follows. Once Set, a
        /// ManualResetEvent stays signalled and releases every waiter until Reset is called.
        /// </summary>
        public static System.Threading.ManualResetEvent subsectorEvents = null;

        public static System.Threading.ManualResetEvent indexfileEvents = null;

        public static System.Threading.ManualResetEvent securityEvents = null;

        public static System.Threading.ManualResetEvent MDSEvents = null;

        public static System.Threading.ManualResetEvent setindexevents = null;

        public static System.Threading.ManualResetEvent savenrestore2events = null;

        /// <summary>
        /// Starts null, so code that reads it must allow for no symbol being selected.
        /// </summary>
        public static SelectedSymbol curmbpsymbol = null;
        public static string RMSColumnOrder = "";
        public static bool IsOldPositionForm = false;
        public static bool showNameInOrdWindow = false;
        /// <summary>
        /// Private, so this flag and debugKey below are reachable only from code inside
        /// MdiTrading's partial parts.
        /// </summary>
        private static bool enableDebugLog = false;
        private static string debugKey = "";
        public static bool EnableIntegratedSearch = false;

        #region Delegate Definations
        /// <summary>
        /// The bReconnect argument lets one delegate type wrap a method for both the first
        /// connection and a reconnection.
        /// </summary>
        public delegate void ConnectDelegate(bool bReconnect);
        /// <summary>
        /// Each delegate type gives a named signature that can wrap a matching method for
        /// Control.Invoke or BeginInvoke. The private ones are visible only within this class.
        /// </summary>
        private delegate void DoOrderErrorMessageDelegate(string message);
        private delegate void DoUpdateDelegate(bool status);
        public delegate void LogoutOMSmsg(string strOmsMsg);
        private delegate void PopupDelegate(MsgStruct msgNotifyPopup);
        private delegate void SetStatusMsg(MsgStruct newMsg);
        private delegate void ShowHelp();
        /// <summary>
        /// Public, so code outside MdiTrading can also create instances that take an exchange name,
        /// a type string and a decimal value.
        /// </summary>
        public delegate void UpdateOblication(string Exchange, string Type, decimal Val);
        #endregion
    }
}
