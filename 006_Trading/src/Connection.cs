/*
 * Loads the client's connection and display settings from a SettingsReader into public fields at
 * construction, hands them out through getters and properties, and writes them all back in
 * SaveSettings. Server details are kept in m_ServerSettings, keyed by connection type. The lookup
 * methods read the entry for ActiveConnType, so that field must be set before they are called.
 * Loading and saving also use static fields on MdiTrading: loading pushes the test exchange and
 * segment there, and saving takes the user ID and the exchange fore-colour list from there.
 * Nothing is persisted until SaveSettings reaches its final Save call.
 */
using System;
using System.Management;
using System.Resources;

using System.Collections.Generic;
using System.Web;

namespace Trading
{
  public class Connection
    {
        /// <summary>
        /// Holds server details per connection type name. InitializeSettings fills it through the
        /// reader's GetConnectionDetails, and every server getter below indexes it with
        /// ActiveConnType.
        /// </summary>
        public Dictionary<string, ServerType> m_ServerSettings = new Dictionary<string, ServerType>();

        public MdiTrading frmMain;
        public string ActiveConnType;
        public string m_strUserID = "";
        /// <summary>
        /// These are only starting values. InitializeSettings assigns OMSTimeOut and
        /// OMSReportTimeOut outright, while LogoutTime and OTRAcceptTimeOut are handed to the
        /// reader by ref.
        /// </summary>
        public string LogoutTime = "20";
        public string OMSTimeOut = "20";
        public string OMSReportTimeOut = "50";
        private bool b_Arabic;
        public bool b_SelectVenue;
        public string OTRAcceptTimeOut = "300";

        public bool changed;
        public bool b_Logout;
        public string LockTime = "";
        public string LoginTopic;
        public string DealerLocation;
        public Dictionary<string, long> m_MsgColorDictionary = new Dictionary<string, long>();
        public Dictionary<string, long> m_MktUpDownColor = new Dictionary<string, long>();
        public Dictionary<string, long> m_OrderWindowColor = new Dictionary<string, long>();
        public Dictionary<string, long> m_OrderStatusColor = new Dictionary<string, long>();

        public string strCountry = "INDIA";
        public string strCustodian = "CUSTODIAN";
        public string NewOrdTopic;
        public string ModifyOrdTopic;
        public string CancelOrdTopic;
        public string ReportTopic;
        public List<string> OrderTopics = new List<string>();
        /// <summary>
        /// Private row count for HO queries, loaded from GetHOQueryRowCount. It is exposed through
        /// SetGetHOQueryRowCount and written back by SaveSettings.
        /// </summary>
        int RowCount;
        public bool b_isOTRAutoAccept;
        public string BlinkTimer = "TRUE";
        public string OfflineDisable = "FALSE";
        public string AvoidRowByRowCanConfirm = "FALSE";
        public string CallBackNo;
        public string MailHostName;
        public bool b_ShowGraphInPopOutwindow;
        public bool ShowOrderStatusSettings = true;
        public bool b_OnLineActive;
        public bool ordThread;
        public bool b_BandWidth;
        public bool b_DefaultOrdStatusFocus;
        public string m_MessagingService = "ActiveMq";
        public bool m_AllowEditing;
        public bool m_DownloadEdit;
        public bool b_ShowINST;
        /// <summary>
        /// Has no initializer, so it starts at 0. InitializeSettings never loads it, so
        /// SaveSettings writes whatever SetGetTimeInterval last stored, or 0.
        /// </summary>
        private int TimeInterval;
        public string m_TestExchange = "";

        public bool m_SetOrderElaspedTime;
        public bool b_ForeColor;
        public bool ShowURL;
        public bool ShowSurMsg;
        public bool m_AllowMultipleExe;
        public bool m_SaveLTPMarketData;
        public bool m_ManualSquareOff;
        public bool m_PortfolioExpiry;
        public bool showstartpage;
        public DateTime startpagedate;

        public int ordThreadCount = 10;

        public List<string> exchanges = new List<string>();

        public List<string> popups = new List<string>();

        public List<string> SymbollistDownloadblock = new List<string>();

        public SettingsReader m_settings = new SettingsReader();
        public string strFOGainLoss = "C";
        public string strIntradayDerQuery = "D";
      
        /// <summary>
        /// The default of 5 is replaced at the end of InitializeSettings by int.Parse of the
        /// reader's auto-refresh text. SaveSettings writes it back as text with ToString, so the
        /// round trip stays numeric.
        /// </summary>
        private int autorereshinterval = 5;
        public bool showResearchWatch = true ;
        public bool OrderFilter = true;
        public bool RemoveStatus = true;
        private int ExecPopStyle = 1;
        /// <summary>
        /// IntradayProd, PostionProd and TickInterval are never loaded by InitializeSettings. Each
        /// session therefore starts them at 1, and SaveSettings persists 1 unless a property setter
        /// changed the value.
        /// </summary>
        private int IntradayProd = 1;
        private int PostionProd = 1;
        private int TickInterval = 1;
        public bool IsTickOrTime = true;
        /// <summary>
        /// Both are loaded in InitializeSettings through SetGetDefaultDPAmount and
        /// SetGetTotalRecords, so 100 and 500 remain only until construction finishes.
        /// </summary>
        private decimal defaultDPamount = 100;
        private decimal TotalRecord = 500;
        private int showOrderStyle = 1;
        public string OverrideExchangeColor = "FALSE";
        public List<string> Allexchanges = new List<string>();
        public string VerifyURL ="";
        public string URL ="";
        public string OrginalURL = "";
        public string ChartPlotingInterval = "60";
        public string Updationpct="0";

        /// <summary>
        /// All loading happens inside this constructor. If the reader throws anywhere in
        /// InitializeSettings, no Connection is returned.
        /// </summary>
        public Connection()
        {
            InitializeSettings();
        }

        public void InitializeSettings()
        {
            m_settings.RemoveOrderTopicNode();
            ActiveConnType = m_settings.getConnection();
            m_AllowEditing = m_settings.AllowEditing;
            m_DownloadEdit = m_settings.DownloadEdit;
            m_SetOrderElaspedTime = m_settings.SetOrderElaspedTime;
            m_MessagingService = m_settings.MessagingService;

            // The test exchange setting holds an exchange, optionally followed by a segment after
            // a semicolon. For example, "A;B" sets MdiTrading.TestExchange to "A" and TestSegment
            // to "B". Plain "A" sets only the exchange and leaves TestSegment as it was. An empty
            // setting still yields one element, so index 0 always exists.
            string[] strArrTestExchange = m_settings.TestExchange.Trim().Split(new char[] { ';' });
            MdiTrading.TestExchange = strArrTestExchange[0];
            if (strArrTestExchange.Length > 1)
            {
                MdiTrading.TestSegment = strArrTestExchange[1];
            }
            m_AllowEditing = m_settings.AllowEditing;            
            // get the details for each connection type
            m_settings.GetConnectionDetails(m_ServerSettings);

            // get the logout time and the topic
            m_settings.getHttpLockTimeLoginTopic(ref LogoutTime ,ref b_Logout, ref LockTime, ref LoginTopic);
            // get the popups
            m_settings.ReadPopUps(ref popups);
            // get the list of exchanges
            m_settings.ReadExchanges(ref exchanges);
            //get whole list of exchanges
            m_settings.ReadAllExchanges(ref Allexchanges);
            // get the symbol download list
            m_settings.ReadSymbollistDownloadBlock(ref SymbollistDownloadblock);
            // Block the exchanges if not in the list
            m_settings.BlockExchange();

            m_strUserID = m_settings.GetUserID();

            // TryParse sets b_Arabic to false when the language text is anything other than true
            // or false in any letter case. No exception is raised.
            bool.TryParse(m_settings.GetLanguage(), out b_Arabic);

            DealerLocation= m_settings.GetDealerLocation();

            OMSTimeOut = m_settings.GetOmsReqTimeOut();
            OMSReportTimeOut = m_settings.GetOmsReportTimeOut();
            RowCount = m_settings.GetHOQueryRowCount();

            m_settings.GetOTRAcceptTimeOut(ref OTRAcceptTimeOut, ref b_isOTRAutoAccept);
            m_settings.GetOnLineActive(ref b_OnLineActive);
            m_settings.GetOrderStatusSetting(ref ShowOrderStatusSettings);
            m_settings.GetDefaultOrdStatusFocus(ref b_DefaultOrdStatusFocus);
            m_settings.GetOrdThreading(ref ordThread, ref ordThreadCount);
            m_settings.getBandWidthApp(ref b_BandWidth);
            m_settings.GetCountry(ref strCountry);
            m_settings.GetBlinkTimer(ref BlinkTimer);
            m_settings.GetOfflineDisable(ref OfflineDisable);
            m_settings.GetAvoidRowByRowCanConfirm(ref AvoidRowByRowCanConfirm);
            m_settings.GetCustodian(ref strCustodian, ref b_ShowINST);
            CallBackNo = m_settings.GetCallBackNo();
            MailHostName = m_settings.GetMailHostName();
            m_settings.GetResearchWatchSetting(ref showResearchWatch );
            m_settings.GetOrderFilter(ref OrderFilter);
            m_settings.GetIsTickOrTime(ref IsTickOrTime);
            m_settings.GetRemoveStatus(ref RemoveStatus);
            ExecPopStyle = m_settings.GetExecPopStyle();
            m_settings.ReadMsgAreaColor(ref m_MsgColorDictionary);
            showOrderStyle = m_settings.GetshowOrderStyle();
            m_settings.GetDerivativeGainLoss(ref strFOGainLoss);
            m_settings.GetMarketUpDownColor(ref m_MktUpDownColor);
            m_settings.GetOrderWindowColor(ref m_OrderWindowColor);
            m_settings.GetOrderStatusColor(ref m_OrderStatusColor);
            m_settings.GetForeColor(ref b_ForeColor); 
            m_settings.GetOverrideExchangeColor(ref OverrideExchangeColor);
            m_settings.Getstartpagedate(ref startpagedate);
            m_settings.Getshowstartpage(ref showstartpage );
            VerifyURL = m_settings.GetVerifyURL();
            URL = m_settings.GetURL();
            // These assignments go through the properties, which store into defaultDPamount and
            // TotalRecord.
            SetGetDefaultDPAmount = m_settings.GetDefaultDpAmount();
            SetGetTotalRecords = m_settings.GetTotalRecords();
            OrginalURL = m_settings.GetOrginalURL();
            ShowURL = m_settings.GetShowURL();
            ShowSurMsg = m_settings.GetShowSurMsg();
            m_AllowMultipleExe = m_settings.GetAllowMultipleEXE();
            m_SaveLTPMarketData = m_settings.GetSaveLTPMarketData();
            m_ManualSquareOff = m_settings.GetManualSquareOff();
            m_PortfolioExpiry = m_settings.GetPortfolioExpiry();
            ChartPlotingInterval = m_settings.GetChartPlotingInterval();
            Updationpct = m_settings.GetUpdationpct() ;
            // A non-numeric auto-refresh value makes int.Parse throw FormatException here, which
            // aborts construction after every earlier setting has been loaded.
            autorereshinterval = int.Parse (m_settings.GetAutoRefresh ());
            
        }

        /// <summary>
        /// Pushes every field into the reader, then persists with Save as the last step. An
        /// exception partway through skips Save, so nothing set so far is written out.
        /// </summary>
        public void SaveSettings()
        {
            // These two are refreshed from the reader before ResetDoc. The values passed to
            // SetConfigConnectionDetails are therefore whatever the reader held just before the
            // reset.
            m_AllowEditing = m_settings.GetAllowEditing();
            m_TestExchange = m_settings.GetTestExchange();
            m_settings.ResetDoc();
            m_settings.SetConnectionDetails(ActiveConnType, m_ServerSettings);
            m_settings.SetConfigConnectionDetails(ActiveConnType, m_MessagingService, m_ServerSettings, m_AllowEditing, m_TestExchange, m_DownloadEdit, m_SetOrderElaspedTime,
                m_AllowMultipleExe, m_SaveLTPMarketData, m_ManualSquareOff, m_PortfolioExpiry);




            // write the logout time and the topic

            m_settings.SetHttpLockTimeLoginTopic(ref LogoutTime, ref b_Logout, ref LockTime, ref LoginTopic);

            // set the popups

            m_settings.SetPopUps(popups);

            // set the list of exchanges
            m_settings.SetExchanges(exchanges);
            // Fore colours are written from MdiTrading.AllExglist, not from the Allexchanges field
            // that InitializeSettings loads.
            m_settings.SetExchangesForeColor(MdiTrading.AllExglist);

            // set the exchanges for which the symbol list will not be downloaded

            m_settings.SetSymbollistDownloadBlock(ref SymbollistDownloadblock);

            // The saved user ID is MdiTrading.loginID, not m_strUserID. This call runs after any
            // earlier SetUserID, so the login ID is the value that reaches Save.
            m_settings.SetUserID(MdiTrading.loginID);
            m_settings.SetLanguage();

            m_settings.SetDealerLocation(DealerLocation);

            m_settings.SetOMSReqTimeOut(OMSTimeOut);
            m_settings.SetHOQueryRowCount(RowCount);
            m_settings.SetOMSReportTimeOut(OMSReportTimeOut);
            m_settings.SetOTRAcceptTimeOut(OTRAcceptTimeOut, b_isOTRAutoAccept);
            m_settings.SetOnLineActive(b_OnLineActive);
            m_settings.SetOrderStatusSetting(ShowOrderStatusSettings);
            m_settings.SetDefaultOrdStatusFocus(b_DefaultOrdStatusFocus);
            m_settings.setOrdThreading(ordThread, ordThreadCount);
            m_settings.setBandWidthApp(b_BandWidth);
            m_settings.SetCountry(strCountry);
            m_settings.SetBlinkTimer(BlinkTimer);
            m_settings.SetOfflineDisable(OfflineDisable);
            m_settings.SetAvoidRowByRowCanConfirm(AvoidRowByRowCanConfirm);
            m_settings.SetCallBackNo(CallBackNo );
            m_settings.SetMailHostName(MailHostName);
            m_settings.SetCustodian(strCustodian, b_ShowINST);
            m_settings.SetResearchWatchSetting(showResearchWatch );
            m_settings.SetOrderFilter(OrderFilter);
            m_settings.SetRemoveStatus(RemoveStatus);
            m_settings.SetExecPopStyle(ExecPopStyle);
            m_settings.SetMsgAreaColor(m_MsgColorDictionary);
            // IntradayProd, TickInterval, TimeInterval and PostionProd are written here even
            // though InitializeSettings never reads them back.
            m_settings.SetIntradayProd(IntradayProd);
            m_settings.SetTickInterval(TickInterval);
            m_settings.SetTimeInterval(TimeInterval);
            m_settings.SetIsTickOrTime(IsTickOrTime);
            m_settings.SetPostionProd(PostionProd);
            m_settings.SetDefaultDpAmount(defaultDPamount);
            m_settings.SetTotalRecords(TotalRecord);
            m_settings.SetshowOrderStyle(showOrderStyle);
            m_settings.SetDerivativeGainLoss(strFOGainLoss);
            m_settings.SetMarketUpDownColor(m_MktUpDownColor);
            m_settings.SetOrderWindowColor(m_OrderWindowColor);
            m_settings.SetOrderStatusColor(m_OrderStatusColor);
            m_settings.SetForeColor(b_ForeColor); 
            m_settings.SetOverrideExchangeColor(OverrideExchangeColor);
            m_settings.SetURL(URL);
            m_settings.SetShowURL(ShowURL);
            m_settings.SetOrginalURL(OrginalURL);
            m_settings.SetVerifyURL(VerifyURL);
            m_settings.SetShowSurMsg(ShowSurMsg);
            m_settings.SetChartPlotingInterval(ChartPlotingInterval);
            m_settings.SetUpdationpct(Updationpct);
            // The start page date and the TRUE flag are written only when showstartpage is set.
            // When it is false, neither call is made, so the reader keeps whatever it already
            // holds for them.
            if (showstartpage)
            {
                m_settings.Setstartpagedate(startpagedate.ToString());
                m_settings.SetShowStartPage("TRUE");
            }
            // Stored as text so that the int.Parse in InitializeSettings can read it back.
            m_settings.SetAutoRefresh(autorereshinterval.ToString());
            // save the settings
            m_settings.Save();
        }

        public string GetDealerLocation()
        {
            return DealerLocation;
        }
        // GetCallBackNo method returns the Call Back Number
        public string GetCallBackNo()
        {
            return CallBackNo;
        }

        public string GetMailHostName()
        {
            return MailHostName;
        }
        public string GetOmsReqTimeOut()
        {
            return OMSTimeOut;
        }
        /// <summary>
        /// These read/write wrappers over private fields do no range or sign checking. A value set
        /// here reaches storage only at the next SaveSettings.
        /// </summary>
        public int SetGetautorereshinterval
        {
            get { return autorereshinterval; }
            set { autorereshinterval = value; }
        }
        public int SetGetHOQueryRowCount
        {
            get { return RowCount; }
            set { RowCount = value; }
        }

        public int SetGetshowOrderStyle
        {
            get { return showOrderStyle; }
            set { showOrderStyle = value; }
        }
        public int SetGetPostionProd
        {
            get { return PostionProd; }
            set { PostionProd = value; }
        }

        public decimal SetGetDefaultDPAmount
        {
            get { return defaultDPamount; }
            set { defaultDPamount = value; }
        }
        public decimal SetGetTotalRecords
        {
            get { return TotalRecord; }
            set { TotalRecord = value; }
        }

        public int SetGetTickInterval
        {
            get { return TickInterval; }
            set { TickInterval = value; }
        }

        public int SetGetTimeInterval
        {
            get { return TimeInterval; }
            set { TimeInterval = value; }
        }

        public int SetIntradayProd
        {
            get { return IntradayProd; }
            set { IntradayProd = value; }
        }

        public int SetGetExecPopStyle
        {
            get { return ExecPopStyle; }
            set { ExecPopStyle = value; }
        }

        public string GetOmsReportTimeOut()
        {
            return OMSReportTimeOut;
        }

        // GetActiveConnectionType method returns connection type
        public string GetActiveConnectionType()
        {
            return ActiveConnType;
        }

        public string GetChartPlotingInterval()
        {
            return ChartPlotingInterval;
        }

        // GetWebServiceURL method reads the Web Service Uniform Resource Locator
        public string GetWebServiceURL()
        {
            string URL = "";
            // Returns an empty string instead of throwing when ActiveConnType has no entry in
            // m_ServerSettings.
            if (m_ServerSettings.ContainsKey(ActiveConnType))
            {
                URL = m_ServerSettings[ActiveConnType].m_webservice;
            }
            return URL;
        }
       
        // GetDownLoadCenterURL method reads the Download URL         
        public string GetDownLoadCenterURL()
        {
            string URL = "";
            // Same guard as GetWebServiceURL: an empty string comes back when the active
            // connection type has no entry.
            if (m_ServerSettings.ContainsKey(ActiveConnType))
            {
                URL = m_ServerSettings[ActiveConnType].m_downloadcenter;
            }
            return URL;
        }
        // GetTransactionServer method reads the IP that is responsible for Transactions
        public string GetTransactionServer()
        {
            string IPAddress = "";
            if (m_ServerSettings.ContainsKey(ActiveConnType))
            {
                IPAddress = m_ServerSettings[ActiveConnType].m_transip;
            }
            // Trimmed before returning, so padding around the stored IP is dropped. When there is
            // no entry, the empty default trims to an empty string.
            return IPAddress.Trim();
        }

        public string GetMessagingService()
        {
            return m_MessagingService;
        }


        public string GetSecondaryTransactionServer()
        {
            // Mirrors GetTransactionServer, but reads the secondary transaction IP. It returns a
            // trimmed value, or an empty string when there is no entry.
            string IPAddress = "";
            if (m_ServerSettings.ContainsKey(ActiveConnType))
            {
                IPAddress = m_ServerSettings[ActiveConnType].m_SecondaryTransIP;
            }
            return IPAddress.Trim();
        }
        // GetLoginTopic method reads  Login Topic
        public string GetLoginTopic()
        {
            return LoginTopic;
        }
        // SetUserID method writes Login Id.
        public void SetUserID(string strUid)
        {
            // Updates both the cached ID and the reader, but nothing is persisted here.
            // SaveSettings later writes MdiTrading.loginID through the same reader call, replacing
            // this value.
            m_strUserID = strUid;
            m_settings.SetUserID(strUid);
        }
        // GetUserID method reads Login Id which is Memeber Id.
        public string GetUserID()
        {
            return m_strUserID;
        }
        // SetLanguage method writes Language Arabic or English
        public void SetLanguage()
        {
            m_settings.SetLanguage();
        }
        // GetLanguage method reads Language .
        public bool GetLanguage()
        {
            return b_Arabic;
        }
        // GetMDSIp returns the market data server IP of the active connection
        public string GetMDSIp()
        {
            // Indexes the dictionary directly, so the caller needs an entry for ActiveConnType.
            // Without one, the indexer throws KeyNotFoundException.
            return m_ServerSettings[ActiveConnType].m_serverip;
        }
        // GetConnectionDetails method reads Server IP, Server Port, UDpPort, Proxy details etc
        public int GetConnectionDetails(ref string strConnProtocol, ref string strServerIP, ref string strSecondaryServerIP,
            ref int nServerport, ref int nSecondaryServerPort, ref int nUdpPort, ref int nSecondaryUdpPort, ref bool bproxyEnabled,
            ref string strProxyip, ref int nProxyport, ref int nRemotePort,
             ref  bool primaryMDSCheck, ref  bool secondaryMDScheck)
        {
            // Returns 0 after filling every ref argument from the active entry. Returns -1 when
            // ActiveConnType has no entry, leaving every argument as the caller passed it.
            if (m_ServerSettings.ContainsKey(ActiveConnType))
            {
                strConnProtocol = m_ServerSettings[ActiveConnType].m_connprotocol;
                strServerIP = m_ServerSettings[ActiveConnType].m_serverip;
                nServerport = m_ServerSettings[ActiveConnType].m_serverport;
                nUdpPort = m_ServerSettings[ActiveConnType].m_UDPport;
                bproxyEnabled = m_ServerSettings[ActiveConnType].m_bProxy;
                strProxyip = m_ServerSettings[ActiveConnType].m_proxyip;
                nProxyport = m_ServerSettings[ActiveConnType].m_proxyport;
                nRemotePort = m_ServerSettings[ActiveConnType].m_RemotePort;

                strSecondaryServerIP = m_ServerSettings[ActiveConnType].m_secondaryserverip;
                nSecondaryServerPort = m_ServerSettings[ActiveConnType].m_secondaryserverport;
                nSecondaryUdpPort = m_ServerSettings[ActiveConnType].m_secondaryudpport;
                primaryMDSCheck = m_ServerSettings[ActiveConnType].m_primaryMDSIpCheck;
                secondaryMDScheck = m_ServerSettings[ActiveConnType].m_secondaryMDSIpcheck;

                // if both the checks are false, then set primary check to true.

                if (primaryMDSCheck == false && secondaryMDScheck == false)
                {
                    // Only the returned flag changes; the stored entry keeps both flags false. For
                    // example, an entry with false and false yields primary true and secondary
                    // false. Whenever 0 is returned, at least one server check is therefore true.
                    primaryMDSCheck = true;
                }

                return 0;
            }
            return -1;
        }

        public void ReadExchanges(ref List<string> exchangeList)
        {
            // Hands out the same List object, not a copy. Items added or removed through the
            // caller's list change this Connection's exchanges, and those changes are saved by
            // SaveSettings.
            exchangeList = exchanges;
        }

        public void ReadAllExchanges(ref List<string> AllexchangeList)
        {
            AllexchangeList = Allexchanges;
        }

        public void ReadPopUps(ref List<string> pops)
        {
            pops = popups;
        }

        // GetOrderTopics method reads topics for New, Modify, Cancel and Reports
        public void GetOrderTopics(ref string NewOrd, ref string ModifyOrd, ref string CancelOrd, ref string Reports)
        {
            // Each argument is overwritten only when its topic is non-null and non-empty.
            // Otherwise the caller's value stays as a default. A whitespace-only topic such as "
            // " passes the check and comes back as "" after Trim.
            if ((NewOrdTopic != null) && (NewOrdTopic != string.Empty))
            {
                NewOrd = NewOrdTopic.Trim();
            }
            if ((ModifyOrdTopic != null) && (ModifyOrdTopic != string.Empty))
            {
                ModifyOrd = ModifyOrdTopic.Trim();
            }
            if ((CancelOrdTopic != null) && (CancelOrdTopic != string.Empty))
            {
                CancelOrd = CancelOrdTopic.Trim();
            }
            if ((ReportTopic != null) && (ReportTopic != string.Empty))
            {
                Reports = ReportTopic.Trim();
            }
        }


        public void ReadExchangesDetails(ref Dictionary<string, ExchangeHelper> Exglist)
        {
            // Delegates to the reader, which may fill the caller's dictionary or replace the
            // variable, since it is passed by ref.
            m_settings.ReadExchangeDetails(ref Exglist);
        }
    }
}
