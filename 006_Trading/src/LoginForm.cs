using System;
using System.Collections.Generic;
using System.Windows.Forms;
using OMSMessagingAPI;
using OMSMessagingAPI.Exceptions;
using OMSMessagingAPI.Messages.AS.Request;
using OMSMessagingAPI.Messages.AS.Response;
using OMSMessagingAPI.Messages.FieldType;
using OMSMessagingAPI.Services;

namespace Trading
{
    /// <summary>
    /// The login window. It connects to the order server named by the active connection's TransactionIP
    /// (Configuration.xml), logs the user in, registers the program's OMSListener, subscribes, and sets the
    /// session values the rest of the program reads. LoginStatus: -1 failed or cancelled, 0 password expired,
    /// 1 logged in.
    /// </summary>
    public partial class LoginForm : Form
    {
        private MdiTrading m_frmMdi;
        private int m_InitialCheckForUpdate = -1;
        public int LoginStatus = -1;

        public LoginForm(MdiTrading frmMdi)
        {
            InitializeComponent();
            m_frmMdi = frmMdi;
            txtUserID.Text = MdiTrading.m_ConnSettingsReader.m_strUserID;
            this.Text = MdiTrading.AppName + " Login";
            if (txtUserID.Text != "")
                this.ActiveControl = txtPassword;
        }

        /// <summary>
        /// CHECKFORUPDATES of the company settings: 1 updates without asking, 2 asks first; it applies when the
        /// server names a version other than this one.
        /// </summary>
        public void SetInitalCheckForUpdateStatus(string status)
        {
            int.TryParse(status, out m_InitialCheckForUpdate);
        }

        /// <summary>
        /// The company name for the venue, from the company settings (shown in the order confirmations).
        /// </summary>
        public void GetCompanyDetails(string exg)
        {
            string name = new CompanyInfoReader().GetCompanyName(exg);
            if (!string.IsNullOrEmpty(name))
                m_frmMdi.CompanyName = name;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (txtUserID.Text.Trim() == "" || txtPassword.Text == "")
            {
                lblStatus.Text = "Enter the user ID and the password.";
                return;
            }
            btnOK.Enabled = false;
            Cursor.Current = Cursors.WaitCursor;
            lblStatus.Text = "Connecting ...";
            lblStatus.Refresh();
            string error = Login(txtUserID.Text.Trim(), txtPassword.Text);
            Cursor.Current = Cursors.Default;
            btnOK.Enabled = true;
            if (error != null)
            {
                lblStatus.Text = "";
                txtPassword.Text = "";
                MessageBox.Show(error, MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                txtPassword.Focus();
                return;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            LoginStatus = -1;
            this.Close();
        }

        /// <summary>
        /// The order server's settings from the active connection and Settings.xml, as the connection test
        /// builds them: RV "daemon-service-network" or an ActiveMQ broker URL.
        /// </summary>
        public static OMSConfig BuildConfig(Connection conn)
        {
            string trans = conn.popups.Contains("SecondaryIP") ? conn.GetSecondaryTransactionServer() : conn.GetTransactionServer();
            MdiTrading.TransactionIP = trans;
            OMSConfig config = new OMSConfig();
            if (conn.GetMessagingService().ToUpper().Equals("ACTIVEMQ"))
            {
                config.setProviderURL(trans);
                config.setTransporteID(2);
            }
            else
            {
                string[] parts = trans.Split('-');
                config.setDaemonName(parts[0]);
                config.setServiceName(parts.Length > 1 ? parts[1] : "");
                config.setNetworkName(parts.Length > 2 ? parts[2] : "");
                config.setSecuredDaemon(trans.ToLower().StartsWith("ssl") ? 1 : 0);
            }
            config.setEncoding(true);
            long timeout;
            config.setTimeout(long.TryParse(conn.GetOmsReqTimeOut(), out timeout) ? timeout : 20);
            config.setRptTimeout(long.TryParse(conn.GetOmsReportTimeOut(), out timeout) ? timeout : 50);
            if (!string.IsNullOrEmpty(conn.GetLoginTopic()))
                config.setAsReqTopic(conn.GetLoginTopic().Trim());
            return config;
        }

        /// <summary>
        /// Logs in; returns null on success (LoginStatus 1, or 0 when the password has expired) or the text
        /// to show. The server's error code is shown with its text from config\ErrorCodes.txt.
        /// </summary>
        public string Login(string userID, string password)
        {
            AuthenticationResponseDTO resp;
            OMSServices services;
            try
            {
                if (MdiTrading.ltOMSService == null)
                {
                    OMSAPI api = new OMSAPI();
                    api.init(BuildConfig(MdiTrading.m_ConnSettingsReader));
                    api.start();
                    MdiTrading.ltOMSService = api.getOMSServices();
                }
                services = MdiTrading.ltOMSService;
                AuthenticationRequestDTO req = new AuthenticationRequestDTO();
                req.getDTOHeader().setLoginID(userID);
                req.setLoginPassword(password);
                req.setChannel((int)ChannelValue.FLIP_THICK_TRD);
                req.setFeVersions(MdiTrading.AppVer);
                resp = (AuthenticationResponseDTO)services.login(req);
            }
            catch (FrontEndException ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Login: " + ex.Message);
                return ErrorText(ex.getErrorCode(), "The order server does not answer. " + ex.Message);
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Login: " + ex.ToString());
                return "Cannot connect to the order server: " + ex.Message;
            }
            int code = resp.getDTOHeader().getErrorCode();
            if (code != 0)
            {
                return ErrorText(code, "Login failed.");
            }
            SetSession(userID, password, resp);
            try
            {
                services.registerListener(m_frmMdi.m_OmsListener = new OMSListener(m_frmMdi));
                services.subscribeToService();
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Subscribe: " + ex.ToString());
                return "Cannot receive the order server's messages: " + ex.Message;
            }

            DateTime? expiry = resp.getPasswordExpiryDate();
            LoginStatus = (expiry.HasValue && expiry.Value <= MdiTrading.m_ServerTime) ? 0 : 1;
            return null;
        }

        private static string ErrorText(int code, string text)
        {
            if (MdiTrading.ErrCodes != null && MdiTrading.ErrCodes.m_Errorcode != null && MdiTrading.ErrCodes.m_Errorcode.ContainsKey(code))
                return MdiTrading.ErrCodes.m_Errorcode[code];
            return text + " (" + code + ")";
        }

        /// <summary>
        /// Sets the session values from the login reply. VenueCodes and AccountIDs pair by position
        /// ("NSE|BSE", "A1|A2"); OrderPermissions are "EXG:P" items (P = V, B, S or SO) and VenueSettings
        /// "id:EXG" items, both '|'-separated; VenueLicence lists the venues whose licence is used up
        /// ("EXG|EXG"), FileVersions the symbol-file versions ("EXG:major:minor:decimals|...").
        /// </summary>
        private void SetSession(string userID, string password, AuthenticationResponseDTO resp)
        {
            Connection conn = MdiTrading.m_ConnSettingsReader;
            MdiTrading.loginID = resp.getDTOHeader().getLoginID() ?? userID;
            MdiTrading.OmsSesssionKey = resp.getDTOHeader().getSessionKey();
            MdiTrading.m_ServerTime = resp.getServerTime() == DateTime.MinValue ? DateTime.Now : resp.getServerTime();

            UserInfo user = new UserInfo(MdiTrading.loginID, password, resp.getRoleName(), resp.getVenueCodes(), resp.getAccountIDs(), resp.getUserName() ?? MdiTrading.loginID);
            user.SetGetRoleID = resp.getRoleID();
            user.SetGetDealerType = resp.getDealerType();
            user.SetGetParentUser = resp.getParentUserCode() ?? "";
            user.SetGetRegion = resp.getRegion();
            user.SetDealerLocations(resp.getLocationIDs());
            MdiTrading.UserDetails = user;
            m_frmMdi.clienttype = resp.getClientType();
            if (resp.getCompanyID() > 0)
                MdiTrading.companyID = resp.getCompanyID();
            MdiTrading.AllowChangeTransPwd = user.m_bClient;
            m_frmMdi.fileVersions = resp.getFileVersions();
            m_frmMdi.venueLicence = resp.getVenueLicence();
            m_frmMdi.viewOnly = resp.getViewOnly();
            m_frmMdi.LastLoginTime = resp.getLastLoginTime();
            MdiTrading.Permissions = resp.getPermissionLevel() ?? "";
            MdiTrading.userLocation = resp.getLocation() ?? "";

            MdiTrading.OrdPermissionsExgs.Clear();
            foreach (string item in (resp.getOrderPermissions() ?? "").Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] kv = item.Split(':');
                if (kv.Length == 2)
                    MdiTrading.OrdPermissionsExgs[kv[0].Trim()] = kv[1].Trim();
            }
            MdiTrading.gsVenue.Clear();
            foreach (string item in (resp.getVenueSettings() ?? "").Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] kv = item.Split(':');
                int id;
                if (kv.Length == 2 && int.TryParse(kv[0], out id))
                    MdiTrading.gsVenue[id] = kv[1].Trim();
            }
            // Real-time data is switched off for the shown venues the user has no membership of.
            MdiTrading.m_strvenue.Clear();
            foreach (string exg in conn.exchanges)
            {
                if (!user.m_DictionaryVenue.ContainsKey(exg))
                    MdiTrading.m_strvenue[exg] = exg;
            }

            string serverVersion = resp.getOmsVersion();
            m_frmMdi.m_CheckUpdate = (!string.IsNullOrEmpty(serverVersion) && serverVersion != MdiTrading.AppVer) ? m_InitialCheckForUpdate : -1;

            // The local cache and the client list belong to the last user who logged in here.
            m_frmMdi.b_NewUser = !MdiTrading.loginID.Equals(conn.m_strUserID, StringComparison.OrdinalIgnoreCase);
            conn.SetUserID(MdiTrading.loginID);
        }
    }
}
