using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using System.IO;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Threading;
using System.Net;
using System.Data;
using System.Windows.Forms;
using System.Diagnostics;
using System.Xml;
using ICSharpCode.SharpZipLib.Zip;

namespace AutoUpdaterLib
{
    /// <summary>
    /// This Class is Used to check the Version and Updating the Recent Version of Application
    /// </summary>
    public partial class LibUpdate
    {
        /// <summary>
        /// Full source locations of each package zip, built by XmlServerReader as ZipPath followed
        /// by the zip name from the server Update.Xml; they stay null until that reader finds a row
        /// for ExeName.
        /// </summary>
        private string ExeZipURL;
        private string DllZipURL;
        private string RptZipURL;
        private string PluginZipURL;
        private string SqlScriptZipURL;
        private string ZipUrl;
        /// <summary>
        /// Bare zip file names from the server Update.Xml; each package is saved under LocalExeDir
        /// with this name and extracted from there, and the names are written back into the local
        /// Update.Xml after an update.
        /// </summary>
        private string ExeLocalZipFile;
        private string DllLocalZipFile;
        private string RptLocalZipFile;
        private string SqlScriptLocalZipFile;
        private string PluginLocalZipFile;
        /// <summary>
        /// Version of the running executable; UploadLoad compares the server ExeVersion against
        /// this value rather than against the local Update.Xml.
        /// </summary>
        private string ProductVersion;
        private string Message;
        /// <summary>
        /// When set, both readers append DBVersion as the fourth list item, and the script package
        /// is checked and installed.
        /// </summary>
        private bool SqlScript;
        private string ExeName;
        private string LocalExeDir;
        private string LocalExeFile;
        /// <summary>
        /// Signalled by GotData when a transfer ends or fails; Download and ExtractFileFromZip wait
        /// on it, and because it is auto-reset it rearms after releasing each wait.
        /// </summary>
        private AutoResetEvent ev;
        private bool UpdateStatus;
        /// <summary>
        /// Outcome string read by UploadLoad: null, "" or "False" mean no failure so far, "True"
        /// means a download or extraction failed, and "Success" or "Error" are final results.
        /// </summary>
        private string ErrorStatus;
        /// <summary>
        /// Public copy of the application folder, set together with LocalExeDir by the long
        /// constructor and by ExeFolder.
        /// </summary>
        public string App;
        /// <summary>
        /// Empty until UpdateFormCall shows a dialog, then holds the dialog's answer; UploadLoad
        /// compares it with "UpdateNow" and "UpdateLater" to decide whether later packages download
        /// without asking again.
        /// </summary>
        public string UpdateCheckStatus;
        public string ReleaseUrl;
        /// <summary>
        /// Base release location; package names are appended to it directly, so it needs its
        /// trailing separator, for example a base ending in "updates\" plus "App.zip" gives
        /// "...updates\App.zip".
        /// </summary>
        public string ZipPath;
        public string PropertySqlScript;
        public StreamWriter oWrite;
        public string lsNetworkUsername;
        public string lsNetworkPassword;
        /// <summary>
        /// Selects the transport: false uses HTTP requests built on ZipUrl and ZipPath, true uses
        /// file access to the share in ZipPath after running net use.
        /// </summary>
        public bool lbNetworkCopy;
        /// <summary>
        /// After CallSlashScreen starts the splash thread, nothing in this class sets it back to
        /// false, so each instance shows the splash window at most once.
        /// </summary>
        public bool ShowSlashStatus;
        /// <summary>
        /// Splash window, created on the splash thread by Threadjob and closed by EndSlashScreen.
        /// </summary>
        private FrmStatus frm;
        private System.Threading.Thread thread;
        /// <summary>
        /// Receives the AutoUpdaterVersion values from the server and local Update.Xml, and its
        /// UpdateRequired answer decides whether UploadLoad refreshes the updater library instead
        /// of the application packages.
        /// </summary>
        private AutoUpdaterDLL objAutoUpdateDll;
        /// <summary>
        /// Override paths; when left null or empty, the matching properties fall back to default
        /// files under LocalExeDir or ZipUrl.
        /// </summary>
        private string lsUpdateXmlLocalPath;
        private string lsUpdaterLogoPath;
        private string lsUpdateXmlServerPath;
        /// <summary>
        /// Enables the plugin package; XmlServerReader clears it when the server row has no usable
        /// PluginVersion, which also changes how XmlClientReader builds the local list.
        /// </summary>
        private bool SurPermision;
        /// <summary>
        /// When true, UploadLoad shows the Major dialog for the executable even if the version test
        /// finds nothing newer.
        /// </summary>
        public bool Mustdownload;
        /// <summary>
        /// Passed to each update dialog together with the Major or Minor kind; UploadLoad
        /// overwrites it from its argument at the start of every run.
        /// </summary>
        public bool Forcefullupdate;

        /// <summary>
        /// Set The Download URL of the Application Which Consists of New Versions of the Application
        /// </summary>
        public string DownloadURL
        {
            get
            {
                return this.ZipPath;
            }
            set
            {
                // Sets both ZipUrl, used for the connection test and the default server Update.Xml
                // path, and ZipPath, used to build package URLs, so the two stay in step; unlike
                // the long constructor, nothing is trimmed here.
                this.ZipUrl = value;
                this.ZipPath = value;
            }
        }


        /// <summary>
        /// Executable Name of the Calling Application For Eg: (Abc.exe)
        /// </summary>
        public string ExecutableName
        {
            get
            {
                return this.ExeName;
            }
            set
            {
                this.ExeName = value;
            }
        }

        /// <summary>
        /// Folder Where the Application Exist
        /// </summary>
        public string ExeFolder
        {
            get
            {
                return this.LocalExeDir;
            }
            set
            {
                // App mirrors the folder for IsConnectionAvailable, which removes a Network.bat
                // file from it.
                this.LocalExeDir = value;
                this.App = value;
            }

        }
        /// <summary>
        /// Existing Version of the Application
        /// </summary>
        public string ExeVersion
        {
            get
            {
                return this.ProductVersion;
            }
            set
            {
                this.ProductVersion = value;
            }
        }
        /// <summary>
        /// Message Title String
        /// </summary>
        public string MessageString
        {
            get
            {
                return this.Message;
            }
            set
            {
                this.Message = value;
            }
        }
        /// <summary>
        /// Release Note Url
        /// </summary>
        public string ReleaseNoteURL
        {
            get { return this.ReleaseUrl; }
            set { this.ReleaseUrl = value; }
        }

        /// <summary>
        /// Get or Set Whether User Wants to Check Network Folder or Remote Server
        /// </summary>
        public bool NetWorkCopy
        {
            get { return this.lbNetworkCopy; }
            set { this.lbNetworkCopy = value; }
        }


        /// <summary>
        /// Get or Set the Network Path wherein the New versions of the Application Lies
        /// </summary>
        public string NetWorkPath
        {
            get { return this.ZipPath; }
            // Writes the same two fields as DownloadURL, so setting either property replaces the
            // release location for both transports.
            set { this.ZipPath = value; ZipUrl = value; }
        }



        /// <summary>
        /// Get or Set the Network Username
        /// </summary>
        public string NetworkUserName
        {
            get { return this.lsNetworkUsername; }
            set { this.lsNetworkUsername = value; }
        }


        /// <summary>
        /// Get or Set the Network Password
        /// </summary>
        public string NetWorkPassword
        {
            get
            {
                return this.lsNetworkPassword;
            }
            set
            {
                this.lsNetworkPassword = value;
            }

        }

        /// <summary>
        /// Get or Set the Local Path of the Update.Xml File
        /// </summary>
        public string UpdateXMLLocalPath
        {
            get
            {
                // Operators.CompareString treats a null string as empty, so an unset field also
                // selects the default Update.Xml beside the executable.
                if (Operators.CompareString(this.lsUpdateXmlLocalPath, "", false) == 0)
                    return this.LocalExeDir + "\\Update.Xml";
                else
                    return this.lsUpdateXmlLocalPath;
            }
            set { this.lsUpdateXmlLocalPath = value; }
        }

        /// <summary>
        /// Get or Set the Remote Path of the UPdate.Xml File
        /// </summary>
        public string UpdateXMLServerPath
        {
            get
            {
                // When unset, falls back to Update.Xml under ZipUrl, which UploadLoad opens with
                // WebClient for HTTP or with a StreamReader for a share.
                if (Operators.CompareString(this.lsUpdateXmlServerPath, "", false) == 0)
                    return this.ZipUrl + "\\Update.Xml";
                else
                    return this.lsUpdateXmlServerPath;
            }
            set
            {
                this.lsUpdateXmlServerPath = value;
            }
        }

        /// <summary>
        /// Get or Set the Image to be Displayed while Updating
        /// </summary>
        public string UpdaterImagePath
        {
            // Falls back to AutoUpdate.jpg in the application folder; UpdateFormCall loads the
            // image only when the file exists.
            get { if (Operators.CompareString(this.lsUpdaterLogoPath, "", false) == 0) return this.LocalExeDir + "\\AutoUpdate.jpg"; else return this.lsUpdaterLogoPath; }

            set { this.lsUpdaterLogoPath = value; }
        }

        /// <summary>
        /// Get or Set whether you want Surveillance Update
        /// </summary>
        public bool SurveillancePermision
        {
            get { return this.SurPermision; }
            set { this.SurPermision = value; }
        }

        /// <summary>
        /// Get or Set whether you want to Force the  update if you hace already  updated to new version
        /// </summary>
        public bool SurvMustDownload
        {
            get { return this.Mustdownload; }
            set { this.Mustdownload = value; }
        }

        /// <summary>
        /// Sets only flags and helpers; the caller must fill the location, folder, executable and
        /// version properties before calling UploadLoad.
        /// </summary>
        public LibUpdate()
        {
            // Starts unsignalled, so the first WaitOne blocks until GotData calls Set.
            this.ev = new AutoResetEvent(false);
            UpdateStatus = false;
            this.UpdateCheckStatus = "";
            ShowSlashStatus = false;
            objAutoUpdateDll = new AutoUpdaterDLL();
            SurPermision = false;
            Mustdownload = false;
            Forcefullupdate = false;
        }


        /// <summary>
        /// Both branches store the same settings and differ only in where the release base comes
        /// from, pZipUrl for HTTP or NetworkPath for a share; in the HTTP branch ZipUrl is trimmed
        /// while ZipPath keeps the string as given.
        /// </summary>
        public LibUpdate(string pZipUrl, string pExeName, string pStartupPath, string ProductVersion1, string Message1, bool SqlScript1, string ReleaseNoteUrl, bool BoolNetworkCopy = false, string NetworkPath = "", string NetworkUsername_Opt = "", string NetworkPassword_Opt = "")
        {

            this.ev = new AutoResetEvent(false);
            this.UpdateStatus = false;
            this.UpdateCheckStatus = "";
            ShowSlashStatus = false;
            this.objAutoUpdateDll = new AutoUpdaterDLL();
            this.SurPermision = false;
            Mustdownload = false;
            Forcefullupdate = false;


            // The network settings are stored before the branch, so they are kept even when
            // BoolNetworkCopy is false.
            lbNetworkCopy = BoolNetworkCopy;
            lsNetworkUsername = NetworkUsername_Opt;
            lsNetworkPassword = NetworkPassword_Opt;
            if (!lbNetworkCopy)
            {
                ZipPath = pZipUrl;
                LocalExeDir = pStartupPath.Trim();
                App = pStartupPath.Trim();
                ZipUrl = pZipUrl.Trim();
                ExeName = pExeName;
                ProductVersion = ProductVersion1;
                Message = Message1;
                this.ReleaseUrl = ReleaseNoteUrl;
                SqlScript = SqlScript1;
                // The executable path is the folder plus the trimmed name with .exe, so folder
                // "D:\Tools" and name "Shop " give "D:\Tools\Shop.exe", while ExeName keeps the
                // untrimmed name.
                LocalExeFile = LocalExeDir + @"\" + pExeName.Trim() + ".exe";
            }
            else
            {
                ZipPath = NetworkPath;
                LocalExeDir = pStartupPath.Trim();
                App = pStartupPath.Trim();
                ZipUrl = NetworkPath;
                ExeName = pExeName;
                ProductVersion = ProductVersion1;
                Message = Message1;
                this.ReleaseUrl = ReleaseNoteUrl;
                SqlScript = SqlScript1;
                LocalExeFile = LocalExeDir + @"\" + pExeName.Trim() + ".exe";
            }
        }

        /// <summary>
        /// Returns true when the HTTP host answers a request or, for a share, once net use has been
        /// launched; any exception is logged and yields false.
        /// </summary>
        public bool IsConnectionAvailable()
        {
            try
            {
                //Check Network Folder or Remote Server
                if (lbNetworkCopy == false)
                {
                    string[] results = ZipUrl.ToString().Split('/');
                    string sUri = "http://" + results[2];
                    Uri uri = new Uri(sUri);
                    WebRequest wr = WebRequest.Create(uri);
                    // GetResponse throws on connection failures and on HTTP error status codes,
                    // which lands in the catch and returns false.
                    WebResponse ws = wr.GetResponse();
                    ws.Close();
                    wr = null;
                    return true;
                }
                else
                {
                    //Login to Network Drive
                    if (File.Exists(App + "\\Network.bat")) File.Delete(App + "\\Network.bat");
                    string lsPath = "";
                    // Strings.Mid starting at the last position returns just the final character,
                    // so one trailing backslash is stripped: a share path ending in "updates\"
                    // becomes "...updates" before it is passed to net use.
                    if (Operators.CompareString(Strings.Mid(ZipPath, ZipPath.Length, ZipPath.Length - 1), "\\", false) == 0)
                        lsPath = Strings.Mid(ZipPath, 1, ZipPath.Length - 1);
                    else
                        lsPath = ZipPath;
                    // Builds net use with the share, /user: and the password, each passed through
                    // QuoteArgument.
                    ProcessStartInfo netUse = new ProcessStartInfo("net", "use " + QuoteArgument(lsPath) + " /user:" + QuoteArgument(lsNetworkUsername) + " " + QuoteArgument(lsNetworkPassword));
                    netUse.WindowStyle = ProcessWindowStyle.Minimized;
                    // The process is only started, not awaited, so true is returned before net use
                    // has finished and regardless of its exit code.
                    Process.Start(netUse);
                    oFile = null;
                    oWrite = null;
                    return true;
                }
            }
            catch (Exception eEx)
            {
                oFile = null;
                oWrite = null;
                Errorlog(eEx);
                return false;

            }
        }

        /// <summary>
        /// Wraps the value in double quotes after removing any double quotes inside it, so a value
        /// cannot end its quoted argument early; null becomes an empty quoted pair, and a"b becomes
        /// "ab".
        /// </summary>
        private static string QuoteArgument(string value)
        {
            return "\"" + (value ?? "").Replace("\"", "") + "\"";
        }

        /// <summary>
        /// This Function is Used to Check New Version of the Application and if New Version Exist Goes to Auto Update it
        /// </summary>
        /// <returns>Success,Error,False</returns>
        public string UploadLoad(bool v_Forcefulupdate = false)
        {
            // Returns "Success" after packages were unpacked and the local Update.Xml rewritten
            // (or the updater library refreshed), "Later" when the executable update is deferred,
            // "False" when nothing was updated, "True" when nothing was downloaded with no prior
            // "False" status or when a transfer or extraction failed, and "Error" on an exception
            // or a failed updater-library refresh.
            string lsExerisult, lsDllResult, lsReportResult, lsPlugin, lsResult;
            lsExerisult = lsDllResult = lsReportResult = lsPlugin = lsResult = null;
            string[] ServerVersion = null;
            // Stored for UpdateFormCall, which hands it to every dialog shown during this run.
            Forcefullupdate = v_Forcefulupdate;
            string LocalSettingValues;
            string[] LocalVersion;
            bool boolDownload;
            WebClient client;
            string strServerXML;
            StreamReader xmlserver;
            try
            {
                client = new WebClient();
                // Asks caches along the way not to serve a stored copy of the server Update.Xml.
                client.Headers.Add("Cache-Control", "no-cache");
                if (lbNetworkCopy == false)
                    xmlserver = new StreamReader(client.OpenRead(UpdateXMLServerPath));
                else
                    xmlserver = new StreamReader(UpdateXMLServerPath);

                strServerXML = Strings.Replace(Conversions.ToString(XmlServerReader(xmlserver, ExeName)), "\r\n", "", 1, -1, CompareMethod.Binary);
                xmlserver.Close();



                // The local list has the same layout; if the local file is missing or unreadable,
                // XmlClientReader logs the error and returns null.
                if (File.Exists(UpdateXMLLocalPath))
                    LocalSettingValues = Strings.Replace(Conversions.ToString(XmlClientReader(UpdateXMLLocalPath, ExeName)), "\r\n", "", 1, -1, CompareMethod.Binary);
                else
                    LocalSettingValues = Strings.Replace(Conversions.ToString(XmlClientReader(UpdateXMLLocalPath, ExeName)), "\r\n", "", 1, -1, CompareMethod.Binary);
              
               
                boolDownload = false;

                // An empty or null server list, from a missing ExeName row or a read error, skips
                // the package tests below.
                if (!Operators.CompareString(strServerXML, "", false).Equals(0))
                {
                    ServerVersion = Strings.Split(strServerXML, "|", -1, CompareMethod.Binary);
                    string sServerVersion = ServerVersion[0];


                    // The executable's server version is split into dot parts and compared with
                    // ProductVersion, the version of the running program, not with the local
                    // Update.Xml.
                    string[] split = sServerVersion.Split('.');
                    string[] Lsplit = ProductVersion.Split('.');  

                    // Updating the updater library takes priority: its zip is fetched from the
                    // release base, extracted into the application folder, and the method returns
                    // at once without looking at any other package.
                    if (objAutoUpdateDll.UpdateRequired() == true)
                    {
                        // Cleared so that only a failure in this download or extraction reads as
                        // "True" in the check that follows.
                        this.ErrorStatus = "";
                        if (lbNetworkCopy == false)
                            Download(ZipPath + "AutoUpdaterLib.Zip", "AutoUpdaterLib.Zip");
                        else
                            NetworkDownload(ZipPath + "AutoUpdaterLib.Zip", "AutoUpdaterLib.Zip");
                        ExtaractDownloads(true, "AutoUpdaterLib.Zip");
                        if (Operators.CompareString(this.ErrorStatus, "True", false) == 0)
                            return "Error";
                        // Records the new updater version in the local Update.Xml; the helper is
                        // given only the file path.
                        objAutoUpdateDll.UpdateXml(UpdateXMLLocalPath);
                        return "Success";
                    }
                    else
                    {
                        if (CheckUpdateRequired(split, Lsplit, true) || this.Mustdownload == true)
                            UpdateFormCall("Major", "EXE", ReleaseUrl);
                        else
                        {
                            if (CheckUpdateRequired(split, Lsplit, false))
                                UpdateFormCall("Minor", "EXE", ReleaseUrl);
                        }
                    }

                    // The executable dialog's answer also covers later packages: "UpdateNow"
                    // fetches each stale package without asking again, "UpdateLater" returns
                    // "Later" at once so no other package is examined, and any other value,
                    // including an empty status when no dialog was shown, sets ErrorStatus to
                    // "False", meaning no failure so far.
                    if (Operators.CompareString(UpdateCheckStatus, "UpdateNow", false).Equals(0))
                    {
                        CallSlashScreen();
                        if (lbNetworkCopy == false)
                        {
                            Download(ExeZipURL, ExeLocalZipFile);
                            boolDownload = true;
                            // The result is set to "Success" as soon as the transfer call returns;
                            // a failed transfer shows up only as ErrorStatus "True", which the
                            // extraction checks further down test before unpacking.
                            lsExerisult = "Success";
                        }
                        else
                        {

                            NetworkDownload(ExeZipURL, ExeLocalZipFile);
                            boolDownload = true;
                            lsExerisult = "Success";
                        }

                    }
                    else if (Operators.CompareString(UpdateCheckStatus, "UpdateLater", false).Equals(0))
                        return "Later";
                    else
                        this.ErrorStatus = "False";
                }

                // Items follow the reader layout: 0 executable, 1 DLL, 2 report, 3 script when
                // SqlScript is set, and the last item the plugin when SurPermision is set; both
                // lists need the same item count for the shared indices to match.
                LocalVersion = Strings.Split(Strings.Trim(LocalSettingValues), "|", -1, CompareMethod.Binary);
                if (!Operators.CompareString(strServerXML, "", false).Equals(0))
                {

                    if (CheckUpdateRequired(ServerVersion[1].ToString().Split('.'), LocalVersion[1].ToString().Split('.')))
                    {
                        // When the user already chose UpdateNow, the DLL package is fetched
                        // without a dialog; when no dialog has been shown yet, a Major dialog is
                        // raised for it.
                        if (Operators.CompareString(UpdateCheckStatus, "UpdateNow", false).Equals(0))
                        {
                            CallSlashScreen();
                            if (lbNetworkCopy == false)
                            {
                                Download(DllZipURL, DllLocalZipFile);
                                boolDownload = true;
                                lsDllResult = "Success";
                                LocalVersion[1] = ServerVersion[1];
                            }
                            else
                            {
                                NetworkDownload(DllZipURL, DllLocalZipFile);
                                boolDownload = true;
                                lsDllResult = "Success";
                                LocalVersion[1] = ServerVersion[1];
                            }
                        }
                        else if (Operators.CompareString(UpdateCheckStatus, "", false).Equals(0))
                        {
                            if (lbNetworkCopy == false)
                            {
                                // The dialog's answer goes into UpdateCheckStatus, which steers
                                // the report, script and plugin steps; this step fetches the DLL
                                // package right after the dialog closes.
                                UpdateFormCall("Major", "DLL", ReleaseUrl);
                                CallSlashScreen();
                                Download(DllZipURL, DllLocalZipFile);
                                boolDownload = true;
                                lsDllResult = "Success";
                                LocalVersion[1] = ServerVersion[1];
                            }
                            else
                            {
                                UpdateFormCall("Major", "DLL", ReleaseUrl);
                                CallSlashScreen();
                                NetworkDownload(DllZipURL, DllLocalZipFile);
                                boolDownload = true;
                                lsDllResult = "Success";
                                LocalVersion[1] = ServerVersion[1];
                            }
                        }
                    }
                    // Report versions use the same three-part test as the DLL, with the same
                    // UpdateNow and empty-status handling.
                    if (CheckUpdateRequired(ServerVersion[2].ToString().Split('.'), LocalVersion[2].ToString().Split('.')))
                    {
                        if (Operators.CompareString(UpdateCheckStatus, "UpdateNow", false).Equals(0))
                        {
                            CallSlashScreen();
                            if (lbNetworkCopy == false)
                            {
                                Download(RptZipURL, RptLocalZipFile);
                                boolDownload = true;
                                lsReportResult = "Success";
                            }
                            else
                            {
                                NetworkDownload(RptZipURL, RptLocalZipFile);
                                boolDownload = true;
                                lsReportResult = "Success";
                            }

                        }
                        else if (Operators.CompareString(UpdateCheckStatus, "", false).Equals(0))
                        {
                            if (lbNetworkCopy == false)
                            {
                                UpdateFormCall("Major", "RPT", ReleaseUrl);
                                Download(RptZipURL, RptLocalZipFile);
                                CallSlashScreen();
                                boolDownload = true;
                                lsReportResult = "Success";
                            }
                            else
                            {
                                UpdateFormCall("Major", "RPT", ReleaseUrl);
                                CallSlashScreen();
                                NetworkDownload(RptZipURL, RptLocalZipFile);
                                boolDownload = true;
                                lsReportResult = "Success";
                            }
                        }
                    }

                    if (SqlScript)
                    {
                        // The script version is compared with IsNewerVersion, which accepts any
                        // number of parts, so "5" against "4.9" counts as newer.
                        if (IsNewerVersion(ServerVersion[3], LocalVersion[3]))
                        {
                            if (Operators.CompareString(UpdateCheckStatus, "UpdateNow", false) == 0)
                            {
                                CallSlashScreen();
                                if (lbNetworkCopy == false)
                                {
                                    Download(SqlScriptZipURL, SqlScriptLocalZipFile);
                                    boolDownload = true;
                                    lsResult = "Success";
                                }
                                else
                                {
                                    NetworkDownload(SqlScriptZipURL, SqlScriptLocalZipFile);
                                    boolDownload = true;
                                    lsResult = "Success";
                                }

                            }
                            else if (Operators.CompareString(UpdateCheckStatus, "", false) == 0)
                            {
                                if (lbNetworkCopy == false)
                                {
                                    UpdateFormCall("Major", "SQLSCRIPT", ReleaseUrl);
                                    CallSlashScreen();
                                    Download(SqlScriptZipURL, SqlScriptLocalZipFile);
                                    boolDownload = true;
                                    lsResult = "Success";
                                }
                                else
                                {
                                    UpdateFormCall("Major", "SQLSCRIPT", ReleaseUrl);
                                    CallSlashScreen();
                                    NetworkDownload(SqlScriptZipURL, SqlScriptLocalZipFile);
                                    boolDownload = true;
                                    lsResult = "Success";
                                }
                            }
                        }


                    }

                }



                // Plugin versions are the last item of each list; XmlClientReader supplies 1.0.0
                // locally when no plugin version is recorded, so server 1.2.0 against that gives
                // true through the second clause of the three-part test.
                if (SurPermision)
                {
                    if (CheckUpdateRequired(ServerVersion[ServerVersion.Length - 1].Split('.'), LocalVersion[LocalVersion.Length - 1].Split('.')) == true)
                    {
                        if (Operators.CompareString(UpdateCheckStatus, "UpdateNow", false) == 0)
                        {
                            CallSlashScreen();
                            if (lbNetworkCopy == false)
                            {
                                Download(PluginZipURL, PluginLocalZipFile);
                                boolDownload = true;
                                lsPlugin = "Success";
                            }
                            else
                            {
                                NetworkDownload(PluginZipURL, PluginLocalZipFile);
                                boolDownload = true;
                                lsPlugin = "Success";
                            }

                        }
                        else if (Operators.CompareString(UpdateCheckStatus, "", false).Equals(0))
                        {
                            if (lbNetworkCopy == false)
                            {
                                UpdateFormCall("Major", "PLUGIN", ReleaseUrl);
                                Download(PluginZipURL, PluginLocalZipFile);
                                CallSlashScreen();
                                boolDownload = true;
                                lsPlugin = "Success";
                            }
                            else
                            {
                                UpdateFormCall("Major", "PLUGIN", ReleaseUrl);
                                CallSlashScreen();
                                NetworkDownload(PluginZipURL, PluginLocalZipFile);
                                boolDownload = true;
                                lsPlugin = "Success";
                            }


                        }
                    }
                }



                // Extraction starts only after every download has been attempted, in the order
                // DLL, report, executable, script, plugin, and each package is unpacked only while
                // ErrorStatus is null, empty or "False"; so any failed transfer blocks all
                // unpacking, and a failed extraction blocks the packages after it.
                if (Operators.CompareString(lsDllResult, "Success", false) == 0)
                {
                    if (Operators.CompareString(this.ErrorStatus, "False", false) == 0 || Operators.CompareString(this.ErrorStatus, "", false) == 0)
                    {
                        // The first clean extraction turns an empty ErrorStatus into "False",
                        // which the final success test requires.
                        ExtaractDownloads(boolDownload, DllLocalZipFile);
                        LocalVersion[1] = ServerVersion[1];
                    }
                }

                if (Operators.CompareString(lsReportResult, "Success", false) == 0)
                {
                    if (Operators.CompareString(this.ErrorStatus, "False", false) == 0 || Operators.CompareString(this.ErrorStatus, "", false) == 0)
                    {
                        ExtaractDownloads(boolDownload, RptLocalZipFile);
                        LocalVersion[2] = ServerVersion[2];
                    }
                }


                if (Operators.CompareString(lsExerisult, "Success", false) == 0)
                {
                    if (Operators.CompareString(this.ErrorStatus, "False", false) == 0 || Operators.CompareString(this.ErrorStatus, "", false) == 0)
                    {
                        ExtaractDownloads(boolDownload, ExeLocalZipFile);
                        LocalVersion[0] = ServerVersion[0];
                    }
                }
                if (SqlScript)
                {
                    if ((Operators.CompareString(lsResult, "Success", false) == 0) && (Operators.CompareString(this.ErrorStatus, "False", false) == 0 || (Operators.CompareString(this.ErrorStatus, "", false) == 0)))
                    {
                        ExtaractDownloads(boolDownload, SqlScriptLocalZipFile);
                        LocalVersion[3] = ServerVersion[3];
                    }

                }

                if (SurPermision)
                {
                    if ((Operators.CompareString(lsPlugin, "Success", false) == 0) && (Operators.CompareString(this.ErrorStatus, "False", false) == 0 || (Operators.CompareString(this.ErrorStatus, "", false) == 0)))
                    {
                        ExtaractDownloads(boolDownload, PluginLocalZipFile);
                        LocalVersion[LocalVersion.Length - 1] = ServerVersion[ServerVersion.Length - 1];
                    }
                }




                // Success needs at least one package marked downloaded and ErrorStatus exactly
                // "False"; an empty status does not pass, which is why ExtaractDownloads sets
                // "False" after a clean unpack.
                if (((((Operators.CompareString(lsExerisult, "Success", false) == 0) || (Operators.CompareString(lsDllResult, "Success", false) == 0)) || (Operators.CompareString(lsReportResult, "Success", false) == 0) || (Operators.CompareString(lsPlugin, "Success", false) == 0) || (Operators.CompareString(lsResult, "Success", false) == 0)) & Operators.CompareString(this.ErrorStatus, "False", false) == 0))
                {
                    DataSet xmlDs = new DataSet();
                    // Attributes are reset so a read-only local Update.Xml can be rewritten.
                    File.SetAttributes(UpdateXMLLocalPath, FileAttributes.Normal);
                    xmlDs.ReadXml(UpdateXMLLocalPath);
                    // Plugin columns are added only when the plugin package was installed, so a
                    // local file without them gains them on its first plugin update.
                    if (SurPermision && (Operators.CompareString(lsPlugin, "Success", false) == 0))
                    {
                        if (!xmlDs.Tables["Updater"].Columns.Contains("PluginZipName"))
                            xmlDs.Tables["Updater"].Columns.Add("PluginZipName");
                        if (!xmlDs.Tables["Updater"].Columns.Contains("PluginVersion"))
                            xmlDs.Tables["Updater"].Columns.Add("PluginVersion");
                    }

                    if (xmlDs != null)
                    {
                        if (xmlDs.Tables["Updater"].Rows.Count > 0)
                        {
                            // Each row whose ExeName matches gets the LocalVersion items, which
                            // now hold server values for unpacked packages and the old local
                            // values for the rest; ExeName must not contain a single quote,
                            // because it sits inside a quoted filter expression.
                            DataRow[] drs = xmlDs.Tables["Updater"].Select("ExeName='" + ExeName + "'");
                            for (int incrs = 0; incrs < drs.Length; incrs++)
                            {
                                DataRow dr = drs[incrs];
                                dr["ExeVersion"] = LocalVersion[0];
                                dr["DllVersion"] = LocalVersion[1];
                                dr["ReportVersion"] = LocalVersion[2];
                                dr["ExeZipName"] = ExeLocalZipFile;
                                dr["DllZipName"] = DllLocalZipFile;
                                dr["ReportZipName"] = RptLocalZipFile;
                                if (SqlScript)
                                {
                                    dr["DBVersion"] = LocalVersion[3];
                                    dr["ScriptZipName"] = SqlScriptLocalZipFile;
                                }

                                if (SurPermision)
                                {
                                    dr["PluginVersion"] = LocalVersion[LocalVersion.Length - 1];
                                    dr["PluginZipName"] = PluginLocalZipFile;
                                }
                            }
                            xmlDs.Tables["Updater"].AcceptChanges();
                            // Writes the whole DataSet back over the local Update.Xml, including
                            // any other rows and tables it contained.
                            xmlDs.WriteXml(UpdateXMLLocalPath);
                        }
                    }
                    EndSlashScreen();
                    // The user is told to restart; nothing here restarts the application.
                    Interaction.MsgBox("New Version Is Downloaded The Application Should be Restart", MsgBoxStyle.Information, Message);
                    this.ErrorStatus = "Success";
                }
                else if (Operators.CompareString(this.ErrorStatus, "False", false) == 0)
                    this.ErrorStatus = "False";
                else
                {
                    // Reached when nothing was downloaded and ErrorStatus is not "False", or when
                    // a transfer or extraction failed; the splash window is closed in both cases.
                    this.ErrorStatus = "True";
                    EndSlashScreen();
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as a missing list item when the server and local lists
                // differ in length, ends the run with "Error" after closing the splash and
                // logging.
                EndSlashScreen();
                Errorlog(ex);
                this.UpdateStatus = true;
                this.ErrorStatus = "Error";
            }

            return this.ErrorStatus;
        }
        /// <summary>
        /// This Method is Used to Check Whether The Update is  Necessary By Using The Two Set ofStrings
        /// </summary>
        /// <param name="ServerVer">String Value of Server Version For Eg "1.0"</param>
        /// <param name="LocalVer">String Value of Local Version For Eg "1.0"</param>
        /// <param name="MajorVersion">Type of Value To be Checked Whether Major or Minor For Eg "Major is 1 and Minor is 0 in Version 1.0"</param>
        /// <returns></returns>
        private  bool CheckUpdateRequired(string[] ServerVer, string[] LocalVer, bool MajorVersion)
        {
            // Parts are parsed with Conversion.Val, so they compare as numbers (10 beats 9) and a
            // non-numeric part counts as 0; the major test needs two parts in each array, the
            // minor test reads the third part and, when that does not decide, the fourth, and an
            // array too short for a read throws IndexOutOfRangeException to the caller.
            if (MajorVersion)
            {
                if ((Conversion.Val(ServerVer[0]) > Conversion.Val(LocalVer[0])))
                    return true;
                else 
                    if ((Conversion.Val(ServerVer[1]) > Conversion.Val(LocalVer[1])) & (Conversion.Val(ServerVer[0]) == Conversion.Val(LocalVer[0])))
                        return true;
                    else
                        return false;
            }
            else
            {
                if ((Conversion.Val(ServerVer[2]) > Conversion.Val(LocalVer[2])) & (Conversion.Val(ServerVer[1]) == Conversion.Val(LocalVer[1])) & (Conversion.Val(ServerVer[0]) == Conversion.Val(LocalVer[0])))
                    return true;
                else if ((Conversion.Val(ServerVer[3]) > Conversion.Val(LocalVer[3])) & (Conversion.Val(ServerVer[2]) == Conversion.Val(LocalVer[2])) & (Conversion.Val(ServerVer[1]) == Conversion.Val(LocalVer[1])) & (Conversion.Val(ServerVer[0]) == Conversion.Val(LocalVer[0])))
                    return true;
                else
                    return false;
            }
        }
        /// <summary>
        /// This Function is Used to Check is there any Update Available Or Not By Checking Major Version
        /// </summary>
        /// <param name="ServerVer">Server Value String For Eg:"1.0"</param>
        /// <param name="LocalVer">Local Version String For Eg "1.0" </param>
        /// <returns></returns>
        private bool CheckUpdateRequired(string[] ServerVer, string[] LocalVer)
        {
            if ((Conversion.Val(ServerVer[0]) > Conversion.Val(LocalVer[0])))
                return true;
            else if ((Conversion.Val(ServerVer[1]) > Conversion.Val(LocalVer[1])) & (Conversion.Val(ServerVer[0]) == Conversion.Val(LocalVer[0])))
                return true;
            else if ((Conversion.Val(ServerVer[2]) > Conversion.Val(LocalVer[2])) & (Conversion.Val(ServerVer[1]) == Conversion.Val(LocalVer[1])) & (Conversion.Val(ServerVer[0]) == Conversion.Val(LocalVer[0])))
                return true;
            else
                return false;
        }
        /// <summary>
        /// Compares dot-separated parts numerically from the left, treating a missing part as 0 and
        /// returning at the first difference; "1.2" against "1.2.0" is equal and gives false,
        /// "1.10" against "1.9" gives true. Surrounding spaces are trimmed first, and a null
        /// argument throws.
        /// </summary>
        private static bool IsNewerVersion(string ServerVer, string LocalVer)
        {
            string[] lsServer = ServerVer.Trim().Split('.');
            string[] lsLocal = LocalVer.Trim().Split('.');
            for (int i = 0; i < Math.Max(lsServer.Length, lsLocal.Length); i++)
            {
                double ldServer = i < lsServer.Length ? Conversion.Val(lsServer[i]) : 0;
                double ldLocal = i < lsLocal.Length ? Conversion.Val(lsLocal[i]) : 0;
                if (ldServer != ldLocal)
                    return ldServer > ldLocal;
            }
            return false;
        }
        /// <summary>
        /// This Function is Used to Call Slash Screen While Downloading the New Setup
        /// </summary>
        /// <returns></returns>
        public object CallSlashScreen()
        {
            // Returns null in every case; the value carries no result.
            object CallSlashScreenRet = default(object);
            //Definition :-This function is used to Create Thread To Start Slash Screen And Kill Already running Process
            try
            {
                // Before the splash starts, ProcessKill ends every other process running under the
                // current process name, so a second running copy of the application is terminated.
                if (!ShowSlashStatus)
                {
                    ProcessKill();
                    // The splash runs on its own thread because ShowDialog blocks until the window
                    // closes, while the update work continues on the calling thread.
                    System.Threading.ThreadStart ThreadJob = new System.Threading.ThreadStart(this.Threadjob);
                    thread = new System.Threading.Thread(ThreadJob);
                    thread.Start();
                    ShowSlashStatus = true;
                }
            }
            catch (Exception Ex)
            {
                Errorlog(Ex);
            }
            return CallSlashScreenRet;
        }
        /// <summary>
        ///  This Function is Used to Start the Slash Screen Window
        /// </summary>
        public void Threadjob()
        {
            // ShowDialog keeps this thread inside the window's message loop until EndSlashScreen
            // closes the window or aborts the thread.
            frm = new FrmStatus();
            frm.ShowDialog();
        }
        /// <summary>
        /// This Function is Used to Kill the Process if Already Exist
        /// </summary>
        /// <returns></returns>
        public object ProcessKill()
        {
            object ProcessKillRet = default(object);
            //Definition:-This function is used to Kill the Process if Already Exist

            string ProcessName = System.Diagnostics.Process.GetCurrentProcess().ProcessName;

            // Skips the scan when this is the only process with its name; otherwise kills each
            // process that shares the name but has a different Id.
            if (System.Diagnostics.Process.GetProcessesByName(ProcessName).Length > 1)
            {
                Process myProcess = new Process();
                long ProcessID = System.Diagnostics.Process.GetCurrentProcess().Id;
                Process[] myproc = System.Diagnostics.Process.GetProcesses();
                for (int lnci = 0, loopTo = myproc.GetUpperBound(0); lnci <= loopTo; lnci++)
                {
                    if (Operators.CompareString(myproc[lnci].ProcessName, ProcessName, false) == 0 && myproc[lnci].Id != ProcessID)
                        myproc[lnci].Kill();
                }
                myProcess.Dispose();
                ProcessID = 0;
            }
            return ProcessKillRet;
        }
        /// <summary>
        /// This Function is Used to End Slash Screen Window
        /// </summary>
        /// <returns></returns>
        public object EndSlashScreen()
        {
            object EndSlashScreenRet = default(object);
            try
            {
                // Aborts the splash thread and closes its window; if no splash was started, thread
                // is null and the resulting exception is caught and logged instead.
                thread.Abort();
                frm.Close();
                // ShowSlashStatus stays true, so later CallSlashScreen calls on this instance
                // start no new splash.
                ShowSlashStatus = true;
            }
            catch (Exception Ex)
            {
                Errorlog(Ex);
            }
            return EndSlashScreenRet;
        }
        /// <summary>
        /// This Function is used to Log The Error Want To Get Displayed
        /// </summary>
        /// <param name="ex">Exception Object</param>
        /// <returns></returns>
        public object Errorlog(Exception ex)
        {
            string strTemp;
            object ErrorlogRet = default(object);
            // ExeFolder returns LocalExeDir, so the log lives in the application folder; the file
            // is created empty on first use.
            string ErrorLogPath = ExeFolder + "\\ErrorLog.txt";
            StreamReader sr;
            if (!File.Exists(ErrorLogPath))
            {
                FileStream fs = File.Create(ErrorLogPath);
                fs.Close();
            }

            // Clears read-only and similar attributes so the rewrite below can succeed.
            File.SetAttributes(LocalExeDir + "\\ErrorLog.txt", FileAttributes.Normal);
            sr = File.OpenText(ErrorLogPath);
            strTemp = sr.ReadToEnd();
            sr.Close();
            // Rewrites the file with the new entry first, made of the current time, a dashed rule,
            // the full exception text and a blank line, followed by the previous contents, so the
            // newest error sits at the top; the whole file is read and written on every call.
            File.WriteAllText(ErrorLogPath, DateTime.Now.ToString() + "\r\n-------------------------------\r\n" + ex.ToString() + "\r\n\r\n" + strTemp);
            return ErrorlogRet;
        }

        /// <summary>
        /// This Function is Used To COnvert Xml File To DataSet And Enumerate All The Records in a Form Of Datarow and Retrieve Whether The Update Is Available By Checking Version
        /// </summary>
        /// <param name="XmlServerStreamReader">StreamReader Object of Server Update.Xml File</param>
        /// <param name="ExeName">Exe name of the calling Application</param>
        /// <returns></returns>
        public object XmlServerReader(StreamReader XmlServerStreamReader, string ExeName)
        {
            // Returns the version list for ExeName, or null when no row matches or reading fails;
            // as side effects it sets the zip URL and local name fields, may clear SurPermision,
            // and passes the AutoUpdater version to objAutoUpdateDll.
            object XmlServerReaderRet = default(object);
            string sResult;
            try
            {
                DataSet xmlDs = new DataSet();
                XmlReaderSettings settings = new XmlReaderSettings();
                // DTDs are skipped and no XmlResolver is set, so loading the server document
                // resolves no external entities or files.
                settings.DtdProcessing = DtdProcessing.Ignore;
                settings.XmlResolver = null;
                xmlDs.ReadXml(XmlReader.Create(XmlServerStreamReader, settings));
                sResult = null;
                if (xmlDs != null)
                {
                    // ReadXml turns each repeated Updater element into a row of the Updater table;
                    // a document without that table makes this lookup throw, which is logged and
                    // returns null.
                    if (xmlDs.Tables["Updater"].Rows.Count > 0)
                    {
                        // When several rows match, each pass overwrites the result and the fields,
                        // so the last matching row wins.
                        DataRow[] drs = xmlDs.Tables["Updater"].Select("ExeName='" + ExeName + "'");
                        for (int incrs = 0; incrs < drs.Length; incrs++)
                        {
                            DataRow dr = drs[incrs];
                            sResult = Conversions.ToString(Operators.AddObject(Operators.AddObject(Operators.AddObject(Operators.AddObject(dr["ExeVersion"], "|"), dr["DllVersion"]), "|"), dr["ReportVersion"]));

                            string sPlugin = "";
                            if (SurPermision == true)
                            {
                                //Surveillance
                                if (xmlDs.Tables["Updater"].Columns.Contains("PluginVersion"))
                                {
                                    // A non-empty PluginVersion is held back and appended after
                                    // the script version at the end; a missing column or empty
                                    // value turns SurPermision off for this instance, which also
                                    // drops the plugin item from the local list.
                                    if (Conversions.ToBoolean(Operators.AndObject(Operators.AndObject(!(dr["PluginVersion"] == null), Operators.CompareObjectNotEqual(dr["PluginVersion"], "", false)), SurPermision)))
                                        sPlugin = Conversions.ToString(Operators.AddObject("|", dr["PluginVersion"]));
                                    else
                                        SurPermision = false;
                                }
                                else
                                {
                                    SurPermision = false;
                                }
                            }
                            // ZipPath is joined to each zip name with no separator added.
                            ExeZipURL = Conversions.ToString(Operators.ConcatenateObject(ZipPath, dr["ExeZipName"]));
                            DllZipURL = Conversions.ToString(Operators.ConcatenateObject(ZipPath, dr["DllZipName"]));
                            RptZipURL = Conversions.ToString(Operators.ConcatenateObject(ZipPath, dr["ReportZipName"]));
                            if (SurPermision == true)
                            {
                                if (xmlDs.Tables["Updater"].Columns.Contains("PluginVersion"))
                                    PluginZipURL = Conversions.ToString(Operators.ConcatenateObject(ZipPath, dr["PluginZipName"]));
                                else
                                    PluginZipURL = ZipPath + "Plugins.zip";
                            }
                            ExeLocalZipFile = Conversions.ToString(dr["ExeZipName"]);
                            DllLocalZipFile = Conversions.ToString(dr["DllZipName"]);
                            RptLocalZipFile = Conversions.ToString(dr["ReportZipName"]);
                            if (SurPermision == true)
                            {
                                // If the server row has no PluginZipName column, the plugin zip is
                                // saved locally as Plugins.zip.
                                if (xmlDs.Tables["Updater"].Columns.Contains("PluginZipName"))
                                    PluginLocalZipFile = Conversions.ToString(dr["PluginZipName"]);
                                else
                                    PluginLocalZipFile = "Plugins.zip";
                            }
                            if (SqlScript)
                            {
                                sResult = Conversions.ToString(Operators.AddObject(sResult + "|", dr["DBVersion"]));
                                SqlScriptZipURL = Conversions.ToString(Operators.ConcatenateObject(ZipPath, dr["ScriptZipName"]));
                                SqlScriptLocalZipFile = Conversions.ToString(dr["ScriptZipName"]);
                            }
                            sResult = sResult + sPlugin;
                        }
                        // Only the first AutoUpdater row is read, and its version becomes
                        // objAutoUpdateDll.ServerVersion.
                        if (xmlDs.Tables.Contains("AutoUpdater"))
                        {
                            if (xmlDs.Tables["AutoUpdater"].Rows.Count > 0)
                                this.objAutoUpdateDll.ServerVersion = Conversions.ToString(xmlDs.Tables["AutoUpdater"].Rows[0]["AutoUpdaterVersion"]);
                        }
                    }
                }

                return sResult;
            }
            catch (Exception Ex)
            {
                Errorlog(Ex);
                return XmlServerReaderRet;
            }

        }
        /// <summary>
        /// This Function is Used To COnvert Xml File To DataSet And Enumerate All The Records in a Form Of Datarow and Retrieve Set Of Strings Containing Version Details
        /// </summary>
        /// <param name="XmlClientPath">File Path of the Client Update.Xml File</param>
        /// <param name="ExeName">EXeName of the Calling Application</param>
        /// <returns>Version Values</returns>
        public object XmlClientReader(string XmlClientPath, string ExeName)
        {
            // Reads the local Update.Xml into the same pipe-separated layout as XmlServerReader so
            // UploadLoad can compare item by item, and passes the local AutoUpdater version to
            // objAutoUpdateDll; returns null on a read error.
            object XmlClientReaderRet = default(object);
            string sResult;
            try
            {
                DataSet xmlDs = new DataSet();
                xmlDs.ReadXml(XmlClientPath);
                sResult = null;
                if (xmlDs != null)
                {
                    if (xmlDs.Tables["Updater"].Rows.Count > 0)
                    {
                        DataRow[] drs = xmlDs.Tables["Updater"].Select("ExeName='" + ExeName + "'");
                        for (int incrs = 0; incrs < drs.Length; incrs++)
                        {
                            DataRow dr = drs[incrs];
                            sResult = Conversions.ToString(Operators.AddObject(Operators.AddObject(Operators.AddObject(Operators.AddObject(dr["ExeVersion"], "|"), dr["DllVersion"]), "|"), dr["ReportVersion"]));
                            if (SqlScript)
                                sResult = Conversions.ToString(Operators.AddObject(sResult + "|", dr["DBVersion"]));
                            if (SurPermision == true)
                            {
                                if (xmlDs.Tables["Updater"].Columns.Contains("PluginVersion"))
                                {
                                    // When plugins are enabled but no plugin version is recorded
                                    // locally, 1.0.0 is appended so the local list has the same
                                    // item count as the server list and any server plugin version
                                    // above 1.0.0 counts as newer.
                                    if (Conversions.ToBoolean(Operators.AndObject(Operators.AndObject(!(dr["PluginVersion"] == null), Operators.CompareObjectNotEqual(dr["PluginVersion"], "", false)), SurPermision)))
                                        sResult = Conversions.ToString(Operators.AddObject(sResult, Operators.AddObject("|", dr["PluginVersion"])));
                                    else
                                        sResult = sResult + "|1.0.0";
                                }
                                else
                                {
                                    sResult = sResult + "|1.0.0";
                                }
                            }
                        }
                    }
                    // Unlike the Updater lookup, this runs even when the Updater table has no
                    // rows.
                    if (xmlDs.Tables.Contains("AutoUpdater"))
                    {
                        if (xmlDs.Tables["AutoUpdater"].Rows.Count > 0)
                            this.objAutoUpdateDll.LocalVersion = Conversions.ToString(xmlDs.Tables["AutoUpdater"].Rows[0]["AutoUpdaterVersion"]);
                    }
                }

                return sResult;
            }
            catch (Exception Ex)
            {
                Errorlog(Ex);
                return XmlClientReaderRet;
            }

        }

        /// <summary>
        /// This Function is Used To Give a Call To Update Form
        /// </summary>
        /// <param name="VersionValue">Expecting The Input As "Major" or "Minor"</param>
        /// <param name="TypeOfDownload">Calling Application Type </param>
        public void UpdateFormCall(string VersionValue, string TypeOfDownload, string releaseNoteUrl)
        {
            // The local frm is the update dialog and hides the splash field of the same name; the
            // release note URL is handed to the form.
            UpdaterForm frm = new UpdaterForm(releaseNoteUrl);

            //Definition:-This function is used to Show Auto Update Window Based On When the Updatation is Major OR Minor
            if (File.Exists(UpdaterImagePath))
                frm.BackgroundImage = new System.Drawing.Bitmap(UpdaterImagePath);
            // The Major or Minor kind and Forcefullupdate are passed to the form's button setup.
            frm.EnableUpdateNowUpdateLaterBtn(VersionValue, Forcefullupdate);
            frm.ShowDialog();
            // ShowDialog blocks until the user answers; the form's UpdateStatus, compared
            // elsewhere with "UpdateNow" and "UpdateLater", becomes UpdateCheckStatus.
            UpdateCheckStatus = frm.UpdateStatus;
        }

        /// <summary>
        /// This Function is Used To Extract the Downloaded Zip File Locally
        /// </summary>
        /// <param name="downloaded">Boolean value Whether the File was Downloaded or Not</param>
        /// <param name="LocalZipFile">Local Zip File to be Extracted</param>
        public void ExtaractDownloads(bool downloaded, string LocalZipFile)
        {

            // With downloaded false nothing happens; UploadLoad passes one shared flag for every
            // package, so it is true whenever any package was fetched.
            if (downloaded)
            {
                //Unzip the downloaded file 
                ZipFile zipfile = new ZipFile(Path.Combine(LocalExeDir, LocalZipFile));
                // Two passes over the archive: the first creates each directory entry under the
                // application folder and a matching folder under Zip_Old, so files in those
                // folders have a place to go and their old copies a place to be moved; the second
                // extracts the files.
                IEnumerator zipEnum = zipfile.GetEnumerator();
                try
                {
                    if (!Directory.Exists(LocalExeDir))
                        Directory.CreateDirectory(LocalExeDir);

                    while (zipEnum.MoveNext())
                    {
                        ZipEntry zipEntry = (ZipEntry)zipEnum.Current;

                        if (zipEntry.IsDirectory)
                        {
                            // Each entry name is checked against the application folder before
                            // anything is created; an entry that resolves outside it throws, which
                            // the catch below reports and turns into ErrorStatus "True".
                            EnsureInsideExeDir(zipEntry.Name);
                            Directory.CreateDirectory(LocalExeDir + "\\" + zipEntry.Name);
                            Directory.CreateDirectory(LocalExeDir + "\\" + "Zip_Old" + "\\" + zipEntry.Name);
                        }
                    }

                    // Reset rewinds the enumerator to the first entry for the second pass.
                    zipEnum.Reset();

                    while (zipEnum.MoveNext())
                    {
                        ZipEntry currentZipEntry = (ZipEntry)zipEnum.Current;


                        if (!currentZipEntry.IsDirectory)
                        {
                            EnsureInsideExeDir(currentZipEntry.Name);
                            System.IO.Stream entryStream = zipfile.GetInputStream(currentZipEntry);

                            // Zip names use forward slashes; they are turned into backslashes so
                            // the name can be joined to the Windows folder paths in
                            // ExtractFileFromZip.
                            ExtractFileFromZip(entryStream, Strings.Replace(currentZipEntry.Name, "/", @"\", 1, -1, CompareMethod.Binary));
                        }
                    }

                    // A failure inside ExtractFileFromZip is caught there and leaves ErrorStatus
                    // "True"; only an extraction with no such failure changes it to "False".
                    if (Operators.CompareString(this.ErrorStatus, "True", false) != 0)
                        this.ErrorStatus = "False";

                }
                catch (Exception e)
                {
                    Interaction.MsgBox(e.ToString(), MsgBoxStyle.Critical, Message);
                    Errorlog(e);
                    UpdateStatus = true;
                    this.ErrorStatus = "True";
                }
                finally
                {
                    // The archive is closed on every path, releasing the zip file in the
                    // application folder.
                    zipfile.Close();
                }
            }

        }

        /// <summary>
        /// This Function is Used To Download The File Using Remote Connection From One Remote Path to the Local Path
        /// </summary>
        /// <param name="Url">URL of the FIle to Be Downloaded</param>
        /// <param name="FileName">FileName</param>
        public void Download(string Url, string FileName)
        {
            try
            {
                // A fresh State carries the streams and buffer for this one transfer into the
                // GotData callbacks.
                State state = new State();
                // Attributes on an existing file are reset so FileMode.Create can overwrite a
                // read-only copy from an earlier run.
                if (File.Exists(LocalExeDir + "\\" + FileName))
                    File.SetAttributes(LocalExeDir + "\\" + FileName, FileAttributes.Normal);
                state.OutputStream = new System.IO.FileStream(Path.Combine(LocalExeDir, FileName), System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite);

                // Cache-Control: no-cache asks caches along the way for a fresh copy of the zip.
                HttpWebRequest request = (HttpWebRequest)System.Net.WebRequest.Create(Url);
                request.Headers.Add("Cache-Control", "no-cache");
                request.Method = "GET";
                state.Response = (HttpWebResponse)request.GetResponse();

                state.InputStream = state.Response.GetResponseStream();
                // Reading is chained through GotData, which writes each block and starts the next
                // read; this thread blocks on ev until GotData signals end of stream or an error,
                // so Download returns only after the file is complete or the transfer failed.
                state.InputStream.BeginRead(state.Data, 0, state.Data.Length, new AsyncCallback(this.GotData), state);
                ev.WaitOne();
            }
            catch (Exception e)
            {
                // Failures before the transfer starts, such as an HTTP error status, are shown,
                // marked in ErrorStatus and logged; failures during the transfer are marked by
                // GotData instead, and Download then returns normally.
                Interaction.MsgBox("Unable To Download The File From Server: DownloadUrl: " + Url + e.ToString(), MsgBoxStyle.Critical, Message);
                ErrorStatus = "True";
                Errorlog(e);

            }
        }

        /// <summary>
        /// This Function is Used To Get The Remote File Path Date Time If any Incase Wants To Compare Date Time
        /// </summary>
        /// <param name="URL">FileNamewith Path</param>
        /// <returns>File Time</returns>
        public System.DateTime GetFileDateTime(string URL)
        {
            // Returns default(DateTime), which is DateTime.MinValue, when the request fails; the
            // failure is also shown, logged and marked in ErrorStatus.
            DateTime GetFileDateTimeRet = default(DateTime);

            //Definition:-This Function is Used to Show GetFileDate Time Of a Specific Remote url
            try
            {
                System.DateTime lastModified;
                HttpWebRequest request = (HttpWebRequest)System.Net.WebRequest.Create(URL);
                // A full GET is issued only to read the Last-Modified header, and the response is
                // closed without reading the body.
                request.Method = "GET";
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                // HttpWebResponse.LastModified gives the current time when the server sends no
                // Last-Modified header.
                lastModified = response.LastModified;
                response.Close();
                GetFileDateTimeRet = lastModified;
            }
            catch (Exception e)
            {
                Interaction.MsgBox(e.ToString(), MsgBoxStyle.Critical, Message);
                Errorlog(e);
                ErrorStatus = "True";
            }
            return GetFileDateTimeRet;
        }



        /// <summary>
        /// Asynchronous read callback shared by Download and ExtractFileFromZip: each call finishes
        /// one read, writes it to OutputStream and starts the next read into the same 16 KB buffer,
        /// until EndRead returns 0. Every ending path, normal or failed, sets ev once; without that
        /// the waiting thread would block forever.
        /// </summary>
        private void GotData(IAsyncResult ar)
        {
            State state = (State)ar.AsyncState;
            try
            {
                // EndRead returns 0 only at end of stream; a 40 KB download may arrive as reads of
                // 16 KB, 16 KB and 8 KB, then 0.
                int read = state.InputStream.EndRead(ar);
                if (read > 0)
                {
                    state.OutputStream.Write(state.Data, 0, read);
                    state.InputStream.BeginRead(state.Data, 0, state.Data.Length, new AsyncCallback(this.GotData), state);
                }
                else
                {
                    state.OutputStream.Close();

                    // Zip entry streams are left open when DontCloseInputStream is set, as
                    // ExtractFileFromZip does; HTTP streams are closed together with their
                    // response.
                    if (!state.DontCloseInputStream)
                    {
                        if (state.InputStream != null)
                            state.InputStream.Close();
                    }

                    if (state.Response != null)
                        state.Response.Close();
                    ev.Set();
                }
            }
            catch (Exception ex)
            {
                // On failure the output file is closed and the error logged, and any further
                // exception from that cleanup is ignored so ev is still set.
                ErrorStatus = "True";
                try
                {
                    state.OutputStream.Close();
                    Errorlog(ex);
                }
                catch (Exception)
                {
                }
                ev.Set();
            }
        }
        /// <summary>
        /// This Function is Used To Extract the File Using Zip Output Stream
        /// </summary>
        /// <param name="Input">Input Stream from Zipped value</param>
        /// <param name="FileName">FileName</param>
        public void ExtractFileFromZip(Stream Input, string FileName)
        {
            string lspath;
            FileInfo fi;
            string oldfilepath;
            State state;
            try
            {
                // The entry stream is copied through the same GotData chain as a download, so this
                // method also returns only after ev is signalled.
                state = new State();
                state.DontCloseInputStream = true;
                // Checked here too, so a direct call also rejects names that resolve outside the
                // application folder.
                EnsureInsideExeDir(FileName);
                // FileInfo is used only for its extension; the case-sensitive comparison below
                // sends "a.rpt" to Reports and "a.RPT" to the application folder.
                fi = new FileInfo(FileName);
                oldfilepath = this.LocalExeDir + "\\Zip_Old\\" + FileName;
                // Any earlier backup of this file in Zip_Old is deleted, and the Zip_Old folder is
                // created if missing, so the move below has a free target.
                if (System.IO.Directory.Exists(LocalExeDir + "\\Zip_Old"))
                {
                    if (System.IO.File.Exists(oldfilepath))
                    {
                        System.IO.File.SetAttributes(oldfilepath, FileAttributes.Normal);
                        System.IO.File.Delete(LocalExeDir + "\\Zip_Old\\" + FileName);
                    }
                }
                else
                {
                    lspath = LocalExeDir + "\\Zip_Old";
                    System.IO.Directory.CreateDirectory(lspath);
                }
                if (System.IO.File.Exists(oldfilepath))
                {
                    System.IO.File.SetAttributes(oldfilepath, FileAttributes.Normal);
                    System.IO.File.Delete(LocalExeDir + "\\Zip_Old\\" + FileName);
                }

                // Report files are installed under Reports in the application folder, which is not
                // created here, so a missing Reports folder makes FileStream throw and the catch
                // set ErrorStatus "True"; other files go to the same relative path under the
                // application folder.
                if (Operators.CompareString(fi.Extension, ".rpt", false) == 0)
                {
                    if (System.IO.File.Exists(LocalExeDir + "\\Reports\\" + FileName))
                    {
                        System.IO.File.SetAttributes(LocalExeDir + "\\Reports\\" + FileName, FileAttributes.Normal);
                        // The current file is moved to Zip_Old, keeping the previous version
                        // beside the update.
                        System.IO.File.Move(LocalExeDir + "\\Reports\\" + FileName, LocalExeDir + "\\Zip_Old\\" + FileName);
                    }
                    state.OutputStream = new System.IO.FileStream(LocalExeDir + "\\Reports\\" + FileName, System.IO.FileMode.Create);
                }
                else
                {
                    if (System.IO.File.Exists(LocalExeDir + "\\" + FileName))
                    {
                        System.IO.File.SetAttributes(LocalExeDir + "\\" + FileName, FileAttributes.Normal);
                        System.IO.File.Move(LocalExeDir + "\\" + FileName, LocalExeDir + "\\Zip_Old\\" + FileName);
                    }
                    state.OutputStream = new System.IO.FileStream(LocalExeDir + "\\" + FileName, System.IO.FileMode.Create);
                }
                state.InputStream = Input;
                state.InputStream.BeginRead(state.Data, 0, state.Data.Length, new AsyncCallback(this.GotData), state);
                ev.WaitOne();
            }
            catch (Exception Ex)
            {
                // Errors are shown, logged and marked in ErrorStatus but not rethrown, so
                // ExtaractDownloads goes on with the next entry.
                Interaction.MsgBox(Ex.ToString(), MsgBoxStyle.Critical, Message);
                Errorlog(Ex);
                ErrorStatus = "True";
            }
        }

        /// <summary>
        /// Resolves the entry against the application folder with Path.GetFullPath, which collapses
        /// . and .. segments, and throws IOException unless the result still starts with the folder
        /// path; the base keeps its trailing backslash so a sibling such as App2 does not pass as
        /// inside App, the comparison ignores case as Windows paths do, and entry ..\other.dll
        /// resolves to the parent folder and is rejected.
        /// </summary>
        private void EnsureInsideExeDir(string entryName)
        {
            string basePath = Path.GetFullPath(LocalExeDir + "\\");
            string targetPath = Path.GetFullPath(LocalExeDir + "\\" + entryName);
            if (!targetPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
                throw new IOException("Zip entry is outside the application folder: " + entryName);
        }

        /// <summary>
        /// This Function is Used To Download The File Using NetWork Path
        /// </summary>
        /// <param name="Url">File Path with Remote Path</param>
        /// <param name="FileName">File Path With Local Path</param>
        public void NetworkDownload(string Url, string FileName)
        {
            try
            {
                // Read-only or hidden attributes on an older local copy are cleared so File.Copy
                // with overwrite can replace it.
                if (File.Exists(LocalExeDir + "\\" + FileName))
                    File.SetAttributes(LocalExeDir + "\\" + FileName, FileAttributes.Normal);

                // Copies straight from the share path into the application folder; unlike Download
                // it needs no event wait, because File.Copy returns when the copy is complete.
                File.Copy(Url, LocalExeDir + "\\" + FileName, true);
            }
            catch (Exception e)
            {
                // Failures are shown, logged and marked with ErrorStatus "True" without
                // rethrowing.
                Interaction.MsgBox("Unable To Download The File From Server: DownloadUrl:" + ExeZipURL + e.ToString(), MsgBoxStyle.Critical, Message);
                Errorlog(e);
                ErrorStatus = "True";
            }
        }
    }

    /// <summary>
    /// State Class
    /// </summary>
    class State
    {
        public string DownloadDir;
        /// <summary>
        /// InputStream is the HTTP response stream or a zip entry stream, and OutputStream the file
        /// being written; GotData closes OutputStream when the copy ends or fails.
        /// </summary>
        public Stream InputStream;
        public FileStream OutputStream;
        public HttpWebResponse Response;
        /// <summary>
        /// Set for zip entries so GotData does not close the entry stream.
        /// </summary>
        public bool DontCloseInputStream;

        /// <summary>
        /// 16 KB per read; each State gets its own buffer, reused by every BeginRead of one
        /// transfer.
        /// </summary>
        private const int BUFFER_SIZE = 16 * 1024;
        //Buffer for Async Callbacks

        public byte[] Data;
        public State()
        {
            Data = new byte[BUFFER_SIZE];
        }
    }
}
