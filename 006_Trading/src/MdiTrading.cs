/*
 * Main window of the trading client. The constructor reads the version, icon, language and popup
 * settings and hooks the menu handlers. doLogin loads the exchange and URL configuration, chooses
 * service addresses by connection type, runs the login dialog and any password-change or update
 * prompts, then registers the DDE server. LoadGTCGTDOrders sends a report request over
 * ltOMSService using loginID and OmsSesssionKey, so those must already be set. It passes the
 * result table to UpdateLocalDB, which turns each row into an OrderStatusDTO for the local cache.
 * A network reconnection schedules a one-shot message resync.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Collections;
using System.Globalization;
using System.Management;
using System.Diagnostics;
using System.Resources;
using System.Xml;
using System.Data;
using System.Linq;
using System.Net.NetworkInformation;

using C1.Win.C1FlexGrid;
using NDde;
using NDde.Server;
using C1.Win.C1Chart;
using C1.Win.C1Command;

using Charts;
using Flip_Alert;

using flipBoost;
using flipBoost.Cache;
using Apache.NMS;
using OMSMessagingAPI;
using OMSMessagingAPI.Services;
using OMSMessagingAPI.Messages;
using OMSMessagingAPI.Messages.Order.Response;
using OMSMessagingAPI.Messages.Report.Request;
using OMSMessagingAPI.Messages.Report.Response;
using System.IO.Compression;
using System.Security.Cryptography;

namespace Trading
{
	public partial class MdiTrading : Form
	{
        /// <summary>
        /// Built in the constructor for this form's type. It supplies localized strings such as the
        /// password-expired text and the message box captions.
        /// </summary>
        public static System.Resources.ResourceManager resources;
        /// <summary>
        /// Read from the settings in the constructor. It selects the ar-SA or en-US UI culture, and
        /// doLogin uses it to flip the change-password dialog layout.
        /// </summary>
        public static bool Arabic;
		public static bool isFirst;
		public static bool isFirstTime;
		/// <summary>
		/// The base directory with any trailing slash or backslash removed, so callers can append
		/// their own separator.
		/// </summary>
		public static string AppPath;
		/// <summary>
		/// Set to the product version unless AppVer.txt supplies a non-empty value.
		/// </summary>
		public static string AppVer;
			
		/// <summary>
		/// OMS service that LoadGTCGTDOrders sends its general report request through.
		/// </summary>
		public static OMSServices ltOMSService;
        /// <summary>
        /// Written into the header of every report request built in LoadGTCGTDOrders.
        /// </summary>
        public static string OmsSesssionKey;
        /// <summary>
        /// Sent as the entering user code in the GTC/GTD report and used to count batch orders in
        /// BatchOrdLimitCheck.
        /// </summary>
        public static string loginID;
        /// <summary>
        /// Maps positive OMS error codes to text; a code not in the map is not logged.
        /// </summary>
        public static ErrorCodeHelper ErrCodes;
		/// <summary>
		/// Created once in the constructor and then asked for popups, language, exchanges,
		/// connection type and fallback URLs.
		/// </summary>
		public static Connection m_ConnSettingsReader;
		public static bool changed;
        public ChangePassword chpassword;
        /// <summary>
        /// Created and registered under the name "FLIP" near the end of a successful doLogin.
        /// </summary>
        public static A_DdeServer FlipDDE;
		private LoginForm TradingLogin;
        public static string Quantity;
        public static string Price;
        private System.Threading.Timer tm_MsgSyncTimer; //Timer to resync messages after the network reconnects

		// Set value as TRUE to check for updated & update
		private bool b_ChkForUpdate = false;
        public StatusStrip statusTrading;
        C1.Win.C1Command.C1Command Settings;
        public ToolStripMenuItem mnuWatch;
		public ToolStripMenuItem mnuIndexChart;
		public ToolStripMenuItem mnuSymbolChart;
        public ToolStripMenuItem mnuPanicsquareOff;
        public ToolStripMenuItem mnuEnglish;
        private ToolStripMenuItem mnuChat;
        public ToolStrip tstripSymbolSearch;
        /// <summary>
        /// Last count returned by the booster in BatchOrdLimitCheck; it is refreshed on each call.
        /// </summary>
        long TotalBatchord = 0;
        /// <summary>
        /// Both reset events are replaced in the constructor with new unsignalled instances.
        /// </summary>
        private ManualResetEvent manualEvent = new ManualResetEvent(false);
        private ManualResetEvent manualClientListProcessEvent = new ManualResetEvent(false);
        public string strMsg = "";
        public bool IsSymbolLstDownload = true;
        public string MismatchLog = "";
        public bool IsSymbolmatch = true;
        private string CurrentSector = "";
        public List<string> CurrentExglist = new List<string>();
        public ToolStripMenuItem MnuAsset = new ToolStripMenuItem();
        public static Icon Appl_Ion;
        /// <summary>
        /// The single spread window. It is null while no window is open and is reset to null when
        /// the window closes, so spread() knows whether to create one.
        /// </summary>
        public Spread ObjSpread;
        #region Global Variables
        private Trading.Properties.Settings settings = new Trading.Properties.Settings();
        public Dictionary<string, Workspace> m_Workspaces = new Dictionary<string, Workspace>();
        public static bool AllowChangeTransPwd;
       
        public String m_strPath = ""; 
        private string strThisHead = ""; 
        private ContextMenuStrip contextExgIndex = new ContextMenuStrip(); 
        private int n_LineDifMsg = 14; 
        
        #region Exchange Variables
        private Chart objChartOrder;
		public Flip_Alert.SaveandRestoreAlerts frmSaveRestorealert;
        public bool Savedgraph;
        public Dictionary<string, List<string>> a_strExgVer = new Dictionary<string, List<string>>();		
		private string m_strOrderBookFilter = "ALL";
        
        public List<string> WithDrawnExgs =new List<string>();
        
        #endregion
        
        #endregion

        private List<SelectedSymbol> m_arMdiIdxRecord =
			new List<SelectedSymbol>();
		private List<SelectedSymbol> m_arMdiAssetRecord =
			new List<SelectedSymbol>();
		public Dictionary<int, CiRecord> a_AssetRec =
			new Dictionary<int, CiRecord>();
		private Dictionary<int, CiRecord> m_arDisReportRec = 
			new Dictionary<int, CiRecord>();

        #region dropdown value access
        /// <summary>
        /// Read and written through SetGetBatchLimit. An empty string means BatchOrdLimitCheck
        /// reports no limit reached.
        /// </summary>
        private string batchorderlimit = "";
        public Dictionary<string, string> m_Product = new Dictionary<string, string>();
		public string AnnouncementExg = "";
        private ContextMenuStrip Titlemenu = new ContextMenuStrip();
        public ArrayList m_MbaForms = new ArrayList();
        public Dictionary<string, Keys> shortcutkeys = new Dictionary<string, Keys>();
        public Hashtable HT_Ordertype = new Hashtable();
        public Hashtable HT_Buyorsell = new Hashtable();
        public Hashtable HT_IOC = new Hashtable();
        public Hashtable HT_Segment = new Hashtable();
        public Hashtable HT_ProductType = new Hashtable();
        public Hashtable HT_Pricecondition = new Hashtable();
        public Hashtable HT_Status = new Hashtable();
        public Hashtable HT_OrderSource = new Hashtable();
        #endregion
        
        private Dictionary<int, DateTime> ActIds = new Dictionary<int, DateTime>();
        private Dictionary<string, string> ExchangeCircular = new Dictionary<string, string>();

        public Dictionary<string, List<string>> M_Dict =
			new Dictionary<string, List<string>>();
		public string CompanyName = "";
		public string Cmp_Exchanges = "";
        public Dictionary<string, string> URL_Dict = new Dictionary<string, string>();
        public string graphtemplate = "";
        public string graphsaved = "";
        /// <summary>
        /// Checked in doLogin: 1 runs the update check directly, 2 asks the user first, and any
        /// other value (including the initial -1) skips it unless b_ChkForUpdate is set.
        /// </summary>
        public int m_CheckUpdate = -1;
        public ArrayList m_MbpForms = new ArrayList();
        public ArrayList m_spreadMbpForms = new ArrayList();
        List<SelectedSymbol> m_IndexPos = new List<SelectedSymbol>();
        public ArrayList m_SmartplsMbp = new ArrayList();





        #region method
        
		/// <summary>
		/// The order matters: the settings reader must exist before the popup and language reads,
		/// and resources depends on the culture chosen just before it is built.
		/// </summary>
		public MdiTrading()
		{
			InitializeComponent();
			TicksChartFrame.frame.setMdiParent(this);
			AppName = "Flip";
			Text = AppName;
			// The program's own folder, also when a host (a test runner) loads it.
			AppPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/');
			AppVer = Application.ProductVersion;
            // AppVer.txt is parsed as XML. Every non-empty child of the Version root overwrites
            // AppVer, so the last one wins: children "2.1", "" and "2.3" give "2.3".
            if (File.Exists(Application.StartupPath + "//AppVer.txt"))
			{
				bool IsVersionFound = false;
				System.Xml.XmlDocument xDoc = new System.Xml.XmlDocument();
				// FileShare.ReadWrite lets the file be opened even while another process holds it
				// for writing.
				System.IO.FileStream FS = new System.IO.FileStream(Application.StartupPath + "//AppVer.txt", FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
				xDoc.Load(FS);
				FS.Close();
				System.Xml.XmlNode root = xDoc.SelectSingleNode("Version");
				if (root != null)
				{
					foreach (System.Xml.XmlNode node in root.ChildNodes)
					{
						if (node.InnerText != null && node.InnerText != "")
						{
							AppVer = node.InnerText;
							IsVersionFound = true;
						}
					}
				}
				// An empty Version element, or a missing root, falls back to the product version.
				if (!IsVersionFound)
				{
					AppVer = Application.ProductVersion;
				}
			}
            else
				AppVer = Application.ProductVersion;

            // An icon file that fails to load is only logged, and the form keeps its designer
            // icon.
            if (System.IO.File.Exists(Application.StartupPath + "/AppIcon.ico"))
            {
                try
                {
                    Icon icons = new Icon(Application.StartupPath + "/AppIcon.ico");
                    Icon = icons ;
                }
                catch (Exception e)
                {
                    pLogger.WriteLine(Logging.LogType.Error, "Error in loding Application icon: +" + e.Message);
                }
            }
            // Stores whichever icon ended up on the form so other code can reuse it through the
            // static field.
            Appl_Ion = Icon;
            Arabic = false;
			m_ConnSettingsReader = new Connection();
			// The notification choices of Settings.xml (the settings dialog keeps the same list).
			m_ConnSettingsReader.ReadPopUps(ref PopupStyle);
            this.RightToLeftLayout = false;

			#region Language Support Arabic Menu
			// The two branches build the same ResourceManager; the only difference is the culture
			// passed to ChangeCurrentThreadUICulture before it.
			Arabic = m_ConnSettingsReader.GetLanguage();
			if (Arabic == true)
			{
				ChangeCurrentThreadUICulture(new System.Globalization.CultureInfo("ar-SA"));
				resources = new System.Resources.ResourceManager(this.GetType());
			}
			else
			{
				ChangeCurrentThreadUICulture(new System.Globalization.CultureInfo("en-US"));
				resources = new System.Resources.ResourceManager(this.GetType());
			}
			#endregion

			ErrCodes =new ErrorCodeHelper();

            this.statusTrading.ShowItemToolTips = true;
            manualEvent = new ManualResetEvent(false);
            manualClientListProcessEvent = new ManualResetEvent(false);

			mnuPanicsquareOff.Click += new EventHandler(mnuPanicsquareOff_Click);

			mnuChat.Click += new EventHandler(mnuChat_Click);

            mnuWatch.Click += new EventHandler(mnuWatch_Click);
            mnuIndexChart.Click += new EventHandler(mnuIndexChart_Click);
            mnuSymbolChart.Click += new EventHandler(mnuSymbolChart_Click);
            // These run last, after every menu handler is attached.
            SetRmsWindowOrder();
            SetDebug();
		}
       
        #region SetRmsWindowOrder()
        /// <summary>
        /// Stores the first line of config\RmsWindowOrder.txt that is not null or empty, trimmed,
        /// into RMSColumnOrder. For example, lines "", " a,b ", "c" give "a,b". A line of only
        /// spaces counts as non-empty and yields "". A missing file leaves RMSColumnOrder
        /// unchanged, and read errors are logged at Info with the stack trace.
        /// </summary>
        private void SetRmsWindowOrder()
        {
            try
            {
                AppDomain appDomain = AppDomain.CurrentDomain;
                string path = appDomain.BaseDirectory + @"config\RmsWindowOrder.txt";

                if (File.Exists(path))
                {
                    bool st = true;
                    using (StreamReader sr = new StreamReader(path))
                    {
                        string blankspace = "";
                        // Setting st to false ends the loop after the first non-empty line, so
                        // later lines are never read.
                        while ((blankspace = sr.ReadLine()) != null && st != false)
                        {
                            if (!string.IsNullOrEmpty(blankspace))
                            {
                                RMSColumnOrder = blankspace.Trim();
                                st = false;

                            }
                        }
                        sr.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                pLogger.WriteLine(Logging.LogType.Info, "Error in SetRmsWindowOrder() in Mditrading :" + ex.StackTrace.ToString());
            }
        }
        #endregion;

        public Chart ActiveChart
        {
            get
            {
                return objChartOrder;
            }
            set
            {
                objChartOrder = value;
            }
        }

        #region
        /// <summary>
        /// Each call builds a new SaveandRestoreAlerts, writes the whole DicAlert collection and
        /// closes the file; any exception is logged and swallowed.
        /// </summary>
        private void SaveMultipleAlertsinXML()
        {
            try
            {
                frmSaveRestorealert = new SaveandRestoreAlerts(this);
                frmSaveRestorealert.SaveAlert(DicAlert);
                frmSaveRestorealert.CloseFile();
            }
            catch (Exception ex)
            {
                pLogger.WriteLine(Logging.LogType.Info, "Error in SaveMultipleAlertsinXML() in Mditrading :" + ex.Message );
            }
        }
        #endregion
        /// <summary>
        /// Returns null for a null record. For an exchange not in CurrentExchanges it returns an
        /// empty FlipChartSymbol. A pop-out Chart is built only when the pop-out setting is on, and
        /// symbols are added only when issavedgraph is true; the flag AddSelectedSymbols receives
        /// is the Savedgraph field. In every other case the new, empty FlipChartSymbol is returned.
        /// </summary>
        public FlipChartSymbol GetGraphDetails(CiRecord a_Rec, bool issavedgraph)
        {
            if (a_Rec != null)
            {
                FlipChartSymbol a_tokenParam = new FlipChartSymbol(this);
                SelectedSymbol a_Fs = new SelectedSymbol();
                string strTemp = a_Rec.p_Exchange;
                if (!CurrentExchanges.ContainsKey(strTemp))
                {
                    return a_tokenParam;
                }
                a_Fs.strExchange = strTemp;
                a_Fs.strSymbol = a_Rec.p_strName;
                a_Fs.strVenuScripCode = a_Rec.p_strScripcode;
                a_Fs.strSeries = a_Rec.p_strSeries;
                a_Fs.strOptType = a_Rec.p_optType;
                a_Fs.strExpDate = a_Rec.p_expDate;
                a_Fs.strStrike = a_Rec.p_strikePrice;
                a_Fs.strInstType = a_Rec.p_instType;
                
                if (m_ConnSettingsReader.b_ShowGraphInPopOutwindow)
                {
                    frmGrph = new Chart(this,true);
                    frmGrph.KeyPreview = true;
                    if (issavedgraph)
                    {
                        a_tokenParam = frmGrph.AddSelectedSymbols(a_Fs, Savedgraph);  
                    }
                }
                return a_tokenParam;
            }
            return null;
        }
        /// <summary>
        /// The first call creates the window, hooks its close handler and lays it out. Later calls
        /// only change the title to "Spread - exchange  -  name". Both paths recalculate for the
        /// record and bring the window forward.
        /// </summary>
        public void spread(CiRecord a_rec)
        {
            if (ObjSpread == null)
            {
                ObjSpread = new Spread(a_rec);
                ObjSpread.FormClosed += new FormClosedEventHandler(ObjSpread_FormClosed);
                RecalcLayout(ObjSpread);
            }
            else
            {
                ObjSpread.Text = "Spread - " + a_rec.p_Exchange + "  -  " + a_rec.p_strName;
            }
            ObjSpread.SpreadCalc(a_rec);
            ObjSpread.BringToFront();
        }
        /// <summary>
        /// Disposing and clearing ObjSpread makes the next spread() call build a new window. Focus
        /// then returns to the market grid of the active workspace when one exists.
        /// </summary>
        void ObjSpread_FormClosed(object sender, FormClosedEventArgs e)
        {
            ObjSpread.Dispose();
            ObjSpread = null;
            if (m_ActiveWorkSpc != null && m_ActiveWorkSpc.m_frmWatch != null)
            {
                m_ActiveWorkSpc.m_frmWatch.fgcMarketAll.Focus();
            }
        }
		#region Events
        /// <summary>
        /// Acts only when the network comes back after loading has finished and the booster exists.
        /// </summary>
        private void NetworkChange_NetworkAvailabilityChanged(
                    object sender, NetworkAvailabilityEventArgs e)
        {
            if (e.IsAvailable && m_bAfterload && m_FlipBooster!=null)
            {
                pLogger.WriteLine(Logging.LogType.Info, "Network reconnection invoke");
                // A due time of 5000 ms with a period of Timeout.Infinite fires the callback once,
                // five seconds later. Each reconnection replaces the stored timer reference.
                tm_MsgSyncTimer = new System.Threading.Timer(
                    new TimerCallback(SyncOmsMsgAfterReconnectNetwork),
                    null, 5000, Timeout.Infinite);
            }
        }
        #endregion Events

        public string SetGetBatchLimit
        {
            get { return batchorderlimit; }
            set { batchorderlimit = value; }
        }

        /// <summary>
        /// Returns the limit when the booster's batch order total has reached it, and 0 when no
        /// limit is set or the total is still below it. It returns -1 when an exception is thrown,
        /// for example from a null booster. With limit "50", a total of 50 returns 50 and a total
        /// of 49 returns 0. The total is fetched before the empty-limit test, so the booster is
        /// queried in every case.
        /// </summary>
        public long BatchOrdLimitCheck()
        {
            long batchlimit = 0;
            try
            {
                TotalBatchord = m_FlipBooster.TotalBatchOrders(loginID);
                if (batchorderlimit.Equals(""))
                {
                    return 0;
                }
                else
                {
                    // An unparsable limit leaves batchlimit at 0. The method then returns 0
                    // whether or not the comparison succeeds.
                    long.TryParse(batchorderlimit,out batchlimit);
                    if (batchlimit <= TotalBatchord)
                    {
                        return batchlimit;
                    }
                    else
                    {
                        return 0;
                    }
                }
            }
            catch (Exception ex)
            {
                pLogger.WriteLine(Logging.LogType.Error, "Error in BatchOrderLimitCheck : " + ex.ToString());
                return -1;
            }
        }
        /// <summary>
        /// The state argument is not used; the timer passes null. The resync runs only for role IDs
        /// at or above the Admin value.
        /// </summary>
        public void SyncOmsMsgAfterReconnectNetwork(object RoleId)
        {
            pLogger.WriteLine(Logging.LogType.Info, "Message sync start after network reconnection");
            if (UserDetails.GetRoleID() >= (int)UserRole.Admin)
            {
                m_FlipBooster.orderStatus.messageSync();
            }
        }

        /// <summary>
        /// Requests the GTC/GTD orders for loginID and the current role from the OMS. On error code
        /// 0 it hands the Result table to UpdateLocalDB. Positive codes known to ErrCodes are
        /// logged, while other nonzero codes are dropped without a log. Exceptions, including one
        /// from a missing Result table, are caught and logged.
        /// </summary>
        public void LoadGTCGTDOrders()
        {
            try
            {

                OMSGeneralReportRequestDTO generalReportDTO = OMSDTOFactory.getInstance().oMSGeneralReportRequestDTO();

                ((OMSDTO)generalReportDTO).getDTOHeader().setSessionKey(OmsSesssionKey);
                generalReportDTO.setMethodName(45);
                ((OMSDTO)generalReportDTO).getDTOHeader().setMessageType(83);

                generalReportDTO.setInitRequest(true);

                // Layout: database name, U+001E, procedure name, U+001D, then one name/value pair
                // per parameter. U+001F separates a name from its value, and U+001E ends each
                // pair. The venue is sent as a single space.
                string genRepReqStr = "defaultDB" + '\u001E' + "FLIP_FE_REPORT_FLIP_SPGETGTCGTDORDERS" + '\u001D' +
                                       "p_EnteringUsercode" + '\u001F' + loginID + '\u001E' + "P_DEALERROLEID" + '\u001F' + UserDetails.GetRoleID() + '\u001E' +
                                        "P_VENUE" + '\u001F' + " " + '\u001E';

                generalReportDTO.setGeneralReportStr(genRepReqStr);

                ReportResponse ltResponse = (ReportResponse)ltOMSService.oMSGeneralReportRequestDTO(generalReportDTO);

                System.Data.DataTable dataTable;

                if (((OMSDTO)ltResponse).getDTOHeader().getErrorCode() == 0)
                {
                    // If the response has no Result table, this is null, and the exception from
                    // UpdateLocalDB lands in the outer catch.
                    dataTable = ltResponse.getDataset().Tables["Result"];

                    this.UpdateLocalDB(dataTable);
                }
                else
                {
                    if (((OMSDTO)ltResponse).getDTOHeader().getErrorCode() > 0  && ErrCodes.m_Errorcode.ContainsKey(((OMSDTO)ltResponse).getDTOHeader().getErrorCode()))
                    {
                        pLogger.WriteLine(Logging.LogType.Error, "Error in loading GTC GTD orders:" + ErrCodes.m_Errorcode[((OMSDTO)ltResponse).getDTOHeader().getErrorCode()]);
                    }
                }
            }
            catch (Exception ex)
            {
                pLogger.WriteLine(Logging.LogType.Error, "Error in loading GTC GTD orders:" + ex.Message);
            }
        }
        /// <summary>
        /// Returns the cell value, or an empty string when the column is absent or the cell is
        /// DBNull. Callers that convert to a number or date without checking for empty first will
        /// throw, which skips the whole row in UpdateLocalDB.
        /// </summary>
        private object GetVal(System.Data.DataRow rw, string fieldName,System.Data.DataTable OrdDataTable)
        {           
            object s = null;
            string blanck = String.Empty;
            
            if(OrdDataTable.Columns.Contains(fieldName))
            {
                if(rw[fieldName]!=DBNull.Value)
                    s = rw[fieldName];
                else
                s = blanck;                    
            }
            else
                s = blanck;
            return s;            
        }
        /// <summary>
        /// Each row is converted in its own try block, so a bad row is logged and skipped and the
        /// remaining rows are still processed. Each converted row goes to the local cache's order
        /// status queue when the cache is on. An empty table does nothing.
        /// </summary>
        public void UpdateLocalDB(System.Data.DataTable OrdData)
        {

            OrderStatusDTO orderstatus;
            foreach (System.Data.DataRow rw in OrdData.Rows)
            {
                try
                {

                    orderstatus = new OrderStatusDTO();

                    // Fields such as TransID, LegNo, OrderType and Status have no empty check. A
                    // missing or null value makes the Convert call throw, and the row is dropped.
                    orderstatus.setTransID(Convert.ToInt64(GetVal(rw, "TransID", OrdData)));
                    orderstatus.setLegNO(Convert.ToInt32(GetVal(rw, "LegNo", OrdData)));
                    orderstatus.setOrderID(GetVal(rw, "OrderID", OrdData).ToString());
                    orderstatus.setOrderType(Convert.ToInt32(GetVal(rw, "OrderType", OrdData)));
                    orderstatus.setBuySell(Convert.ToInt32(GetVal(rw, "BuyorSell", OrdData)));
                    orderstatus.setQty(Convert.ToDouble(GetVal(rw, "Quantity", OrdData)));
                    orderstatus.setProductType(Convert.ToInt32(GetVal(rw, "ProductType", OrdData)));
                    orderstatus.setSegment(Convert.ToInt32(GetVal(rw, "Segment", OrdData)));
                    orderstatus.setVenueCode(GetVal(rw, "VenueCode", OrdData).ToString());
                    orderstatus.setPriceCondition(Convert.ToInt32(GetVal(rw, "PriceCondition", OrdData)));
                    orderstatus.setSecurityCode(GetVal(rw, "SecurityCode", OrdData).ToString());
                    orderstatus.setInstrumentType(GetVal(rw, "InstrumentType", OrdData).ToString());
                    orderstatus.setSeries(GetVal(rw, "Series", OrdData).ToString());
                    // The conditional mixes int 0 with an object, so it yields an object. A blank
                    // strike therefore becomes 0.0 instead of failing; for example, DBNull becomes
                    // "" and then 0.
                    orderstatus.setStrikePrice(Convert.ToDouble(GetVal(rw, "StrikePrice", OrdData).ToString() == string.Empty ? 0 : GetVal(rw, "StrikePrice", OrdData)));
                    // A blank expiry, including whitespace only, becomes DateTime.MinValue instead
                    // of throwing in Convert.ToDateTime.
                    orderstatus.setExpirationDate(Convert.ToDateTime(GetVal(rw, "ExpirationDate", OrdData).ToString().Trim() == string.Empty ? DateTime.MinValue : GetVal(rw, "ExpirationDate", OrdData)));
                    orderstatus.setCallPut(GetVal(rw, "CallPut", OrdData).ToString());
                    orderstatus.setStyle(GetVal(rw, "Style", OrdData).ToString());
                    orderstatus.setIoc(Convert.ToInt32(GetVal(rw, "IOC", OrdData)));
                    orderstatus.setDiscloseQty(Convert.ToDouble(GetVal(rw, "DisclosedQuantity", OrdData)));
                    orderstatus.setTriggerPrice(Convert.ToDouble(GetVal(rw, "TriggerPrice", OrdData)));
                    orderstatus.setMktPhaseCD(Convert.ToInt32(GetVal(rw, "MARKETPHASE", OrdData).ToString() == string.Empty ? 0 : GetVal(rw, "MARKETPHASE", OrdData)));
                    orderstatus.setOrderReplyTime(Convert.ToDateTime(GetVal(rw, "OrderReplyTime", OrdData).ToString().Trim() == string.Empty ? DateTime.MinValue : GetVal(rw, "OrderReplyTime", OrdData)));
                    orderstatus.setCurrencyCode(GetVal(rw, "CurrencyCode", OrdData).ToString());
                    orderstatus.setChannel(Convert.ToInt32(GetVal(rw, "Channel", OrdData)));
                    orderstatus.setTifCD((GetVal(rw, "TIFCD", OrdData)).ToString());
                    orderstatus.setEnteringUserCode(GetVal(rw, "EnteringUserCode", OrdData).ToString());
                    orderstatus.setEnteringAccountID(GetVal(rw, "ENTERINGACCOUNTID", OrdData).ToString());
                    orderstatus.setVenueScripCode(GetVal(rw, "VenueScripCode", OrdData).ToString());
                    orderstatus.setExternalTransID(GetVal(rw, "EXTERNALTRANSID", OrdData).ToString());
                    orderstatus.setMisc3(GetVal(rw, "MISC3", OrdData).ToString());
                    orderstatus.setMisc4(GetVal(rw, "MISC4", OrdData).ToString());
                    orderstatus.setOrderSource(Convert.ToInt32(GetVal(rw, "ORDERSOURCE", OrdData)));
                    orderstatus.setUnits(Convert.ToDouble(GetVal(rw, "UNITS", OrdData).ToString().Trim() == string.Empty ? 0 : GetVal(rw, "UNITS", OrdData)));
                    orderstatus.setClosingRate(Convert.ToDouble(GetVal(rw, "CLOSINGRATE", OrdData).ToString().Trim() == string.Empty ? 0 : GetVal(rw, "CLOSINGRATE", OrdData)));
                    orderstatus.setLotSize(Convert.ToDouble(GetVal(rw, "marketlot", OrdData).ToString().Trim() == string.Empty ? 0 : GetVal(rw, "marketlot", OrdData)));
                    orderstatus.setPriceNumerator(Convert.ToDouble(GetVal(rw, "PRICENUMERATOR", OrdData).ToString().Trim() == string.Empty ? 0 : GetVal(rw, "PRICENUMERATOR", OrdData)));
                    orderstatus.setPriceDenominator(Convert.ToDouble(GetVal(rw, "PRICEDENOMINATOR", OrdData).ToString().Trim() == string.Empty ? 0 : GetVal(rw, "PRICEDENOMINATOR", OrdData)));
                    orderstatus.setGeneralNumerator(Convert.ToDouble(GetVal(rw, "GENERALNUMERATOR", OrdData).ToString().Trim() == string.Empty ? 0 : GetVal(rw, "GENERALNUMERATOR", OrdData)));
                    orderstatus.setGeneralDenominator(Convert.ToDouble(GetVal(rw, "GENERALDENOMINATOR", OrdData).ToString().Trim() == string.Empty ? 0 : GetVal(rw, "GENERALDENOMINATOR", OrdData)));
                    orderstatus.setProClient(GetVal(rw, "PROCLIENT", OrdData).ToString());
                    orderstatus.setRemarks(GetVal(rw, "REMARKS", OrdData).ToString());
                    orderstatus.setSequenceID(Convert.ToInt64(GetVal(rw, "SEQUENCEID", OrdData).ToString().Trim() == string.Empty ? 0 : GetVal(rw, "SEQUENCEID", OrdData)));
                    orderstatus.setDnc(Convert.ToInt32(GetVal(rw, "DNC", OrdData).ToString().Trim() == string.Empty ? 0 : GetVal(rw, "DNC", OrdData)));
                    orderstatus.setPrice(Convert.ToDouble(GetVal(rw, "Price", OrdData).ToString().Trim() == string.Empty ? 0 : GetVal(rw, "Price", OrdData)));
                    orderstatus.setOrderStatus(Convert.ToInt32(GetVal(rw, "Status", OrdData)));
                    orderstatus.setExecQty(Convert.ToDouble(GetVal(rw, "ExecQty", OrdData).ToString().Trim() == string.Empty ? 0 : GetVal(rw, "ExecQty", OrdData)));
                    orderstatus.setExecAvgRate(Convert.ToDouble(GetVal(rw, "ExecAvgRate", OrdData).ToString().Trim() == string.Empty ? 0 : GetVal(rw, "ExecAvgRate", OrdData)));
                    orderstatus.setOrderingUserCode(string.Empty + GetVal(rw, "OrderingUserCode", OrdData).ToString());
                    orderstatus.setOrderingAccountID(GetVal(rw, "ORDERINGACCOUNTID", OrdData).ToString());
                    orderstatus.setOrderSubType(Convert.ToInt32(GetVal(rw, "ORDERSUBTYPE", OrdData).ToString().Trim() == string.Empty ? 0 : GetVal(rw, "ORDERSUBTYPE", OrdData)));
                    // When the cache is off, the row is still converted but nothing is stored.
                    if (m_bEnableBooster)
                        m_FlipBooster.orderStatus.Update(orderstatus);

                }
                catch (Exception ex)
                {
                    pLogger.WriteLine(Logging.LogType.Error, "Error in loading GTC and Gtd order:" + ex.Message);
                }
            }
        }

       

		#region m_strFGStyle setup
		/// <summary>
		/// Returns true only after a completed login. It returns false for a date format starting
		/// with "yy", a cancelled login (status -1), or the password-expired path. It fills the
		/// exchange map, URLs and the chart interval before showing the login dialog, because
		/// LoginForm is built with this form.
		/// </summary>
		public bool doLogin()
		{
            m_ConnSettingsReader.ReadAllExchanges(ref AllExglist);
            ExchangeHelper Exch_read;
            // Each configured exchange name gets a fresh ExchangeHelper, which
            // ReadExchangesDetails then fills in.
            foreach (string exg in AllExglist)
            {
                Exch_read = new ExchangeHelper();
                AllExchanges.Add(exg, Exch_read);
            }
			m_ConnSettingsReader.ReadExchangesDetails(ref AllExchanges);
            CompanyInfoReader Cinfo = new CompanyInfoReader();
            URL_Dict = Cinfo.GetUrl();
            setMaxUniqueID();
            // Works for local / VSAT / leased network (download centre)

            string strConntype = m_ConnSettingsReader.ActiveConnType.Trim();

            // The connection type picks which URL keys to use: plain, VSAT or Leased. Any other
            // type leaves the addresses as they were, and the fallbacks further down supply them.
            if (strConntype == "Localnetwork")
            {
                if (URL_Dict.ContainsKey("DownloadCenter"))
                {
                    m_downloadCenter = URL_Dict["DownloadCenter"];
                }
                if (URL_Dict.ContainsKey("WebService"))
                {
                    m_WebService = URL_Dict["WebService"];
                }
            }
            else if (strConntype == "VSAT")
            {
                if (URL_Dict.ContainsKey("VSATDownloadCenter"))
                {
                    m_downloadCenter = URL_Dict["VSATDownloadCenter"];
                }
                if (URL_Dict.ContainsKey("VSATWebService"))
                {
                    m_WebService = URL_Dict["VSATWebService"];
                }
            }
            else if (strConntype == "Leased")
            {
                if (URL_Dict.ContainsKey("LeasedDownloadCenter"))
                {
                    m_downloadCenter = URL_Dict["LeasedDownloadCenter"];
                }
                if (URL_Dict.ContainsKey("LeasedWebService"))
                {
                    m_WebService = URL_Dict["LeasedWebService"];
                }
            }

            #region MIWebService loading address
            // Repeats the download-centre choice for the same connection type and adds the
            // matching MI web service key.
            if (strConntype == "Localnetwork")
            {
                if (URL_Dict.ContainsKey("DownloadCenter"))
                {
                    m_downloadCenter = URL_Dict["DownloadCenter"];
                }
                if (URL_Dict.ContainsKey("MIWebService"))
                {
                    m_MIWebService = URL_Dict["MIWebService"];
                }
            }
            else if (strConntype == "VSAT")
            {
                if (URL_Dict.ContainsKey("VSATDownloadCenter"))
                {
                    m_downloadCenter = URL_Dict["VSATDownloadCenter"];
                }
                if (URL_Dict.ContainsKey("VSATMIWebService"))
                {
                    m_MIWebService = URL_Dict["VSATMIWebService"];
                }
            }
            else if (strConntype == "Leased")
            {
                if (URL_Dict.ContainsKey("LeasedDownloadCenter"))
                {
                    m_downloadCenter = URL_Dict["LeasedDownloadCenter"];
                }
                if (URL_Dict.ContainsKey("LeasedMIWebService"))
                {
                    m_MIWebService = URL_Dict["LeasedMIWebService"];
                }
            }
            #endregion
           
            // bool.TryParse accepts only "true" or "false" in any letter case, so "True" enables
            // editing, while "yes" or "1" leave it false.
            if (URL_Dict.ContainsKey("EDITDOWNLOADCENTER"))
            {
                if (URL_Dict["EDITDOWNLOADCENTER"].Trim() != "")
                {
                    bool result = false;
                    bool.TryParse(URL_Dict["EDITDOWNLOADCENTER"], out result);
                    m_ConnSettingsReader.m_DownloadEdit = result;
                }
                else
                {
                    m_ConnSettingsReader.m_DownloadEdit = false;
                }
            }
            else
            {
                m_ConnSettingsReader.m_DownloadEdit = false;
            }

            if (string.IsNullOrEmpty(m_downloadCenter))
            {
                m_downloadCenter = m_ConnSettingsReader.GetDownLoadCenterURL();
            }
            if (string.IsNullOrEmpty(m_WebService))
            {
                m_WebService = m_ConnSettingsReader.GetWebServiceURL();
            }

            // With no MI address configured, the MI service falls back to the same URL reader as
            // the main web service.
            if (string.IsNullOrEmpty(m_MIWebService))
            {
                m_MIWebService = m_ConnSettingsReader.GetWebServiceURL();
            }

            pLogger.WriteLine(Logging.LogType.Info, "Before Login Download Center is............." + m_downloadCenter);
            pLogger.WriteLine(Logging.LogType.Info, "Before Login WebService Path is............." + m_WebService);
            pLogger.WriteLine(Logging.LogType.Info, "Before Login MIWebService Path is............." + m_MIWebService);

            CultureInfo currentCulture = CultureInfo.CurrentCulture;
            String dateTimeFormat = currentCulture.DateTimeFormat.ShortDatePattern;

            // The short date pattern is upper-cased before the test, so "yyyy-MM-dd" and
            // "yy/MM/dd" are both rejected, while "dd/MM/yyyy" passes.
            if (dateTimeFormat.ToUpper().StartsWith("YY"))
            {
                MessageBox.Show("The current system date format is invalid for FLIP.So please set a valid system date format (other than the date format starts with 'yy')", resources.GetString(AppName), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                return false;
            }

			TradingLogin = new LoginForm(this);            
            
            if (URL_Dict.ContainsKey("CHECKFORUPDATES"))
            {
                TradingLogin.SetInitalCheckForUpdateStatus(URL_Dict["CHECKFORUPDATES"]);
            }

            // A value below 1 is raised to 1. "0" gives 1, and "abc" fails to parse, leaves 0 and
            // also becomes 1.
            if (URL_Dict.ContainsKey("MINIMUMCHARTPLOTINGINTERVALINSEC") && URL_Dict["MINIMUMCHARTPLOTINGINTERVALINSEC"] != null && URL_Dict["MINIMUMCHARTPLOTINGINTERVALINSEC"] != "")
            {
                Int32.TryParse(URL_Dict["MINIMUMCHARTPLOTINGINTERVALINSEC"],out MINIMUMCHARTPLOTINGINTERVAL);
                if (MINIMUMCHARTPLOTINGINTERVAL < 1)
                {
                    MINIMUMCHARTPLOTINGINTERVAL = 1;
                }
            }

            TradingLogin.BringToFront();
			TradingLogin.ShowDialog();
			
			if (TradingLogin.LoginStatus == -1)
			{
				return false;
			}
            // Status 0 is the expired-password path. After the change dialog closes, the user is
            // logged out and false is returned whenever chpassword is still set.
            if (TradingLogin.LoginStatus == 0)
            {
                chpassword = new ChangePassword(AllowChangeTransPwd && UserDetails.m_bClient,this);
                MessageBox.Show(resources.GetString("Passwordexpired"), resources.GetString(AppName), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, msgOptions);
                if(Arabic==true)
                changeFormLayout(chpassword, true);
                chpassword.ShowDialog();
                if (chpassword != null)
                {
                    LogOutUser();
                    return false;
                }
            }

			// b_ChkForUpdate or m_CheckUpdate of 1 checks without asking. The else branch is
			// reached only when neither holds, and a value of 2 asks first.
			if (b_ChkForUpdate || (m_CheckUpdate == 1))
			{
				Checkforupdate();
			}

            else if (m_CheckUpdate == 2)
            {
                DialogResult dr = MessageBox.Show(AppName.ToUpper()+ " new version is avaialable for download.Do you want to download ? ", AppName, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, msgOptions);
                if (dr == DialogResult.Yes)
                {
                    Checkforupdate();
                }
            }

			// The DDE server is created and registered only after login and any update check have
			// finished.
			FlipDDE = new A_DdeServer("FLIP");
            FlipDDE.Register();

                tstripSymbolSearch.Visible = false;

            mnuEnglish.Enabled = false;

			// Post-login flags for the rest of the application: nothing has changed yet, isFirst
			// is set and isFirstTime is cleared.
			changed = false;
			isFirst = true;
			isFirstTime = false;

			return true;
		}
		#endregion
        #endregion
	}
}
