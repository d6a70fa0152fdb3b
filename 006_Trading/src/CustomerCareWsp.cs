/*
 * A WinForms window hosts a WebBrowser that shows a start page, a customer care (GCC) page, a fund
 * transfer page or a chart page for a record. A caller sets the target with SetUrl or
 * setProfileURL, can attach a workspace, and then calls one of the Navigate methods. Each Navigate
 * method first moves itself onto the UI thread through BeginInvoke. Most then start the load and
 * spin Application.DoEvents until the page is complete or a timer sets TimeElapsed. The start-page
 * checkbox and the popup button are hidden at construction and shown later by SetWorkSpace,
 * Navigated or NavigateToGraphPage.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.Timers;

namespace Trading
{
    /// <summary>
    /// Embedded browser window for start, customer care, fund transfer and chart pages.
    /// </summary>
    public class CustomerCareWsp : System.Windows.Forms.Form
    {

        /// <summary>
        /// Only read by the Escape key handler, which closes the window only while this is still
        /// null.
        /// </summary>
        private Workspace pWrkSpc;
        /// <summary>
        /// Base address for every navigation; the fund transfer, GCC and chart methods build their
        /// target from it.
        /// </summary>
        private string m_URL = "";
        public bool bStartPage;
        /// <summary>
        /// Written by PageTimer_Elapsed and polled by the wait loops in the Navigate methods to
        /// stop waiting.
        /// </summary>
        private bool TimeElapsed;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.WebBrowser wbrwCustomerCare;
        public System.Windows.Forms.CheckBox chkstartpage;
        private System.Windows.Forms.Panel PanelStart;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnPopup;
        private System.Windows.Forms.ToolTip GraphToolTip;
        /// <summary>
        /// Each Navigate method replaces this timer, so only the timer for the latest wait is live.
        /// </summary>
        private System.Timers.Timer PageTimer = new System.Timers.Timer();
        private delegate void NavigatePageDelegate();
        /// <summary>
        /// This signature is also used to re-invoke the three-argument NavigateToFundTransfer
        /// overload.
        /// </summary>
        private delegate void NavigateGcc(string Usercode, string Time, string Url);
        private delegate void NavigateFundTransfer(string Usercode, string Time);
        private delegate void NavigateGraph(CiRecord Crec, string strchartState);
        private string strToolTipText = "";

        #region Construcors

        public CustomerCareWsp(string txtHead)
        {
            // bStartPage is left false here, so the start-page controls stay hidden and scrolling
            // stays on.
            InitializeComponent();
            this.Icon = MdiTrading.Appl_Ion;
            this.Text = txtHead;
            this.chkstartpage.Visible = false;
            this.PanelStart.Visible = false;
            this.btnPopup.Visible = false;
        }

        public CustomerCareWsp(string txtHead, bool StartPage)
        {
            // Set before InitializeComponent, which leaves the flag untouched, so the check below
            // sees the caller's value.
            bStartPage = StartPage;
            InitializeComponent();
            this.Text = txtHead;
            this.chkstartpage.Visible = false;
            this.PanelStart.Visible = false;
            this.btnPopup.Visible = false;
            if (bStartPage)
            {
                this.wbrwCustomerCare.ScrollBarsEnabled = false;
            }
        }

        #endregion

        #region Public methods
        public void SetWorkSpace(Workspace aWrkSpc)
        {
            pWrkSpc = aWrkSpc;
            // On a start-page window, attaching a workspace reveals the bottom panel and the
            // checkbox.
            if (bStartPage)
            {
                this.chkstartpage.Visible = true;
                this.PanelStart.Visible = true;
            }
        }

        public void SetUrl(string strUrl)
        {
            m_URL = strUrl;
            if (bStartPage)
            {
                // On a start page the passed address is replaced by index.html in the config\web
                // folder under the application path.
                m_URL = MdiTrading.AppPath + @"\config\web\index.html";
            }
        }

        public void setProfileURL(string Url)
        {
            m_URL = Url;
        }

        #endregion

        #region Events
        private void CustomerCareWsp_Load(object sender, System.EventArgs e)
        {
            this.Focus();
        }
        #endregion

        #region Private Methods

        public void NavigateToPage()
        {
            // When the call comes from a worker thread it is queued to the UI thread and returns
            // at once, before any navigation.
            if (this.InvokeRequired)
            {
                NavigatePageDelegate objDel = new NavigatePageDelegate(NavigateToPage);
                this.BeginInvoke(objDel);
            }
            else
            {
                // A blank or whitespace address leaves the browser as it is, because the Uri
                // constructor would throw on it.
                if (this.m_URL.Trim() != "")
                {
                    this.wbrwCustomerCare.Url = new System.Uri(m_URL);
                    this.wbrwCustomerCare.Update();
                }
            }
        }

        public void NavigateToFundTransfer(string Usercode, string Time)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    NavigateFundTransfer objDel = new NavigateFundTransfer(NavigateToFundTransfer);
                    this.BeginInvoke(objDel, Usercode, Time);
                }
                else
                {

                    // The user code is appended straight onto m_URL, so m_URL must already end
                    // where the code belongs.
                    this.wbrwCustomerCare.Url = new System.Uri(m_URL + Usercode);
                    this.wbrwCustomerCare.Update();
                    TimeElapsed = false;
                    PageTimer.Dispose();
                    PageTimer = new System.Timers.Timer();
                    PageTimer.Elapsed += new System.Timers.ElapsedEventHandler(PageTimer_Elapsed);
                    // The timeout setting is read in seconds; a value of 30 gives 30000 ms. A
                    // value of zero or less makes the Interval setter throw, and the catch logs
                    // it.
                    PageTimer.Interval = Convert.ToInt32(MdiTrading.m_ConnSettingsReader.GetOmsReqTimeOut()) * 1000;
                    PageTimer.Start();
                    // Pumping the message loop lets the browser keep loading while this method
                    // holds the UI thread. The loop ends on ReadyState Complete or when the timer
                    // fires.
                    do
                    {
                        Application.DoEvents();
                    }
                    while (this.wbrwCustomerCare.ReadyState != WebBrowserReadyState.Complete && !TimeElapsed);
                    // The wait's timer is released once the loop ends, whichever condition ended
                    // it.
                    PageTimer.Dispose();
                }
            }
            catch (Exception g)
            { MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Fund Transfer page " + g.Message); }
        }
        public void NavigateToFundTransfer(string Usercode, string Time,string SessionKey)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    NavigateGcc objDel = new NavigateGcc(NavigateToFundTransfer);
                    this.BeginInvoke(objDel, Usercode, Time, SessionKey);
                }
                else
                {
                    
                    // The query carries the user id, session key and a fixed client type. The
                    // result is stored back into m_URL before it is loaded.
                    m_URL = m_URL+"?user_id="+Usercode+"&omsSessionId="+SessionKey+"&ClientType=l";
                    this.wbrwCustomerCare.Url = new System.Uri(m_URL);
                    this.wbrwCustomerCare.Update();
                    TimeElapsed = false;
                    PageTimer.Dispose();
                    PageTimer = new System.Timers.Timer();
                    PageTimer.Elapsed += new System.Timers.ElapsedEventHandler(PageTimer_Elapsed);
                    PageTimer.Interval = Convert.ToInt32(MdiTrading.m_ConnSettingsReader.GetOmsReqTimeOut()) * 1000;
                    PageTimer.Start();
                    do
                    {
                        Application.DoEvents();
                    }
                    while (this.wbrwCustomerCare.ReadyState != WebBrowserReadyState.Complete && !TimeElapsed);
                    PageTimer.Dispose();
                }
            }
            catch (Exception g)
            { MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Fund Transfer page " + g.Message); }
        }

	/// <summary>
	/// Function For GCC Page Pass UserID, Time and URL to GCC page
	/// </summary>
	/// <param name="Usercode"></param>
	/// <param name="Time"></param>
	/// <param name="Url"></param>
        public void NavigateToGcc(string Usercode, string Time, string Url)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    NavigateGcc objDel = new NavigateGcc(NavigateToGcc);
                    this.BeginInvoke(objDel, Usercode, Time, Url);
                }
                else
                {
                    // Url is not used in navigation. It is written into the page's txtUrl field
                    // once the page loads.
                    this.wbrwCustomerCare.Url = new System.Uri(m_URL);
                    this.wbrwCustomerCare.Update();
                    TimeElapsed = false;
                    PageTimer.Dispose();
                    PageTimer = new System.Timers.Timer();
                    PageTimer.Elapsed += new System.Timers.ElapsedEventHandler(PageTimer_Elapsed);
                    PageTimer.Interval = Convert.ToInt32(MdiTrading.m_ConnSettingsReader.GetOmsReqTimeOut()) * 1000;
                    PageTimer.Start();
                    // Waiting stops only when the page is complete and also contains the
                    // txtUsercode field, or when the timeout fires.
                    while (true)
                    {
                        Application.DoEvents();
                        if (this.wbrwCustomerCare.ReadyState == WebBrowserReadyState.Complete && this.wbrwCustomerCare.Document.GetElementById("txtUsercode") != null)
                        {
                            break;
                        }
                        if (TimeElapsed)
                        {
                            break;
                        }
                    }
                    PageTimer.Dispose();
                    // After a timeout the field may be missing, and in that case nothing is filled
                    // in or submitted.
                    if (this.wbrwCustomerCare.Document.GetElementById("txtUsercode") != null)
                    {
                        this.wbrwCustomerCare.Document.GetElementById("txtUsercode").InnerText = Usercode;
                        this.wbrwCustomerCare.Document.GetElementById("txtReqTime").InnerText = Time;
                        this.wbrwCustomerCare.Document.GetElementById("txtUrl").InnerText = Url;
                        // Runs the page's own submitPage script after the three hidden fields are
                        // filled.
                        this.wbrwCustomerCare.Document.InvokeScript("submitPage");
                    }
                }
            }
            catch (Exception g)
            { MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "GCC Page" + g.Message); }



        }

        public void NavigateToGraphPage(CiRecord Crec, string strchartState)
        {
            string strParam = "";
            try
            {
                if (this.InvokeRequired)
                {
                    NavigateGraph objDel = new NavigateGraph(NavigateToGraphPage);
                    this.BeginInvoke(objDel, Crec, strchartState);
                }
                else
                {
                    // A null record leaves strParam empty and the tooltip unchanged, so m_URL is
                    // loaded with no parameters.
                    if (Crec != null)
                    {
                        if (Crec.p_Exchange != ""&&Crec.p_Exchange!=null)
                        {

                            // A failed lookup or any other exception while building the query is
                            // caught below and logged under "Graph".
                            ExchangeHelper exchangeHelper = MdiTrading.CurrentExchanges[Crec.p_Exchange];
                            // Cash-segment ("CM") exchanges take only exchange, scrip and chart
                            // type. Exchange types other than CM and FO get no query at all.
                            if (exchangeHelper.SetGetExgType.Equals("CM"))
                            {
                                 strParam = "?Exchange=" + Crec.p_Exchange + "&Scrip=" + Crec.p_strName + "&chartType="+strchartState+"";
                            }
                            else if (exchangeHelper.SetGetExgType.Equals("FO"))
                            {
                                // The expiry is parsed from the record's string and sent in day,
                                // short month name and two-digit year form.
                                DateTime Dt = System.Convert.ToDateTime(Crec.p_expDate);
                                strParam = "?Instrument=" + Crec.p_instType + "&Symbol=" + Crec.p_strName + "&ExpDate=" + Dt.ToString("dd-MMM-yy") + "&StrikePrice=" + Crec.p_strikePrice + "&OptionType=" + Crec.p_optType + "&Exchange=" + Crec.p_Exchange + "&chartType="+strchartState+"";
                            }
                            
                        }
                        // Set whenever a record is passed, even when its exchange is empty.
                        strToolTipText = Crec.p_Exchange + "  " + Crec.p_strName;
                    }
                   
                    btnPopup.Visible = true;
                    // The button is pinned 75 px from the right edge; at the designer width of 706
                    // it lands at x 631, y 1.
                    int nWdth = this.Width - 75;
                    int nHght = 1;
                    btnPopup.Location = new Point(nWdth, nHght);
                    // Removing the handler before adding it keeps one Click handler however many
                    // times the chart is reloaded.
                    btnPopup.Click -= new EventHandler(btnPopup_Click);
                    btnPopup.Click += new EventHandler(btnPopup_Click);
                    wbrwCustomerCare.Url = new System.Uri(m_URL + strParam);
                    wbrwCustomerCare.Update();
                    TimeElapsed = false;
                    PageTimer.Dispose();
                    PageTimer = new System.Timers.Timer();
                    PageTimer.Elapsed += new System.Timers.ElapsedEventHandler(PageTimer_Elapsed);
                    PageTimer.Interval = Convert.ToInt32(MdiTrading.m_ConnSettingsReader.GetOmsReqTimeOut()) * 1000;
                    PageTimer.Start();
                    do
                    {
                        Application.DoEvents();
                    }
                    while (this.wbrwCustomerCare.ReadyState != WebBrowserReadyState.Complete && !TimeElapsed);
                    PageTimer.Dispose();
                }
            }
            catch (Exception g)
            { MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Graph " + g.Message); }



        }

        #endregion

        #region Timer Event Handler
        void btnPopup_Click(object sender, EventArgs e)
        {
            try
            {
                // Hands the browser's current address to the shell, which opens it outside this
                // window.
                Process.Start(wbrwCustomerCare.Url.ToString());
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "In advanced Graph btnPopup_Click  : " + ex.Message);
            }
        }
        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread, so this only sets the flag
        /// the UI-thread loop polls. It also disposes the timer so it does not fire again.
        /// </summary>
        private void PageTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            PageTimer.Dispose();
            TimeElapsed = true;
        }
        #endregion

        private void OnChkStartpage_Change(object sender, System.EventArgs e)
        {
            // Ticking the box shows a message, sets showstartpage to true and stamps
            // startpagedate. Unticking sets only the flag back to false.
            if (chkstartpage.Checked)
            {
                MessageBox.Show(MdiTrading.resources.GetString("message58") + "\n" + MdiTrading.resources.GetString("message240"), MdiTrading.resources.GetString("message59"), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                MdiTrading.m_ConnSettingsReader.showstartpage = true;
                MdiTrading.m_ConnSettingsReader.startpagedate = DateTime.Now;
            }
            else
            {
                MdiTrading.m_ConnSettingsReader.showstartpage = false;
            }
        }

        private void wbrwCustomerCare_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {
            WebBrowser wbview = (WebBrowser)sender;
            // Loading about:blank does not reveal the checkbox; only a real page on a start-page
            // window does.
            if (this.bStartPage && !wbview.Url.ToString().Equals("about:blank"))
            {
                this.chkstartpage.Visible = true;
            }
        }

        private void CustomerCareWsp_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so the form sees Escape before the focused control does. Windows
            // with a workspace attached ignore it.
            if (e.KeyCode == Keys.Escape && pWrkSpc == null)
            {
                this.Close();
            }
        }

        private void btnPopup_MouseHover(object sender, EventArgs e)
        {
            GraphToolTip.SetToolTip(btnPopup, "Pop Out" + "(" + strToolTipText + ")");
        }

        private void btnPopup_MouseLeave(object sender, EventArgs e)
        {
            GraphToolTip.RemoveAll();
        }

        private void CustomerCareWsp_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a checked box is saved again on close; an unchecked box relies on the value
            // already written by the change handler.
            if (chkstartpage.Checked)
            {
                MdiTrading.m_ConnSettingsReader.showstartpage = chkstartpage.Checked;
                MdiTrading.m_ConnSettingsReader.startpagedate = System.DateTime.Now;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns the tooltip, so disposing it also releases GraphToolTip.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// The browser fills the window and the start panel docks to the bottom. The popup button
        /// is added first, which keeps it in front of the browser.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomerCareWsp));
            this.wbrwCustomerCare = new System.Windows.Forms.WebBrowser();
            this.PanelStart = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.chkstartpage = new System.Windows.Forms.CheckBox();
            this.btnPopup = new System.Windows.Forms.Button();
            this.GraphToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.PanelStart.SuspendLayout();
            this.SuspendLayout();
            // 
            // wbrwCustomerCare
            // 
            this.wbrwCustomerCare.AllowWebBrowserDrop = false;
            this.wbrwCustomerCare.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wbrwCustomerCare.Location = new System.Drawing.Point(0, 0);
            this.wbrwCustomerCare.MinimumSize = new System.Drawing.Size(20, 20);
            this.wbrwCustomerCare.Name = "wbrwCustomerCare";
            this.wbrwCustomerCare.ScriptErrorsSuppressed = true;
            this.wbrwCustomerCare.Size = new System.Drawing.Size(706, 472);
            this.wbrwCustomerCare.TabIndex = 0;
            this.wbrwCustomerCare.Url = new System.Uri("", System.UriKind.Relative);
            this.wbrwCustomerCare.WebBrowserShortcutsEnabled = false;
            this.wbrwCustomerCare.Navigated += new System.Windows.Forms.WebBrowserNavigatedEventHandler(this.wbrwCustomerCare_Navigated);
            // 
            // PanelStart
            // 
            this.PanelStart.BackColor = System.Drawing.Color.SteelBlue;
            this.PanelStart.BackgroundImage = global::Trading.Properties.Resources.bottom_bg;
            this.PanelStart.Controls.Add(this.label1);
            this.PanelStart.Controls.Add(this.chkstartpage);
            this.PanelStart.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelStart.ForeColor = System.Drawing.Color.White;
            this.PanelStart.Location = new System.Drawing.Point(0, 445);
            this.PanelStart.Name = "PanelStart";
            this.PanelStart.Size = new System.Drawing.Size(706, 27);
            this.PanelStart.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(33, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(172, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Do not show this page in next login";
            // 
            // chkstartpage
            // 
            this.chkstartpage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkstartpage.AutoSize = true;
            this.chkstartpage.BackColor = System.Drawing.Color.Transparent;
            this.chkstartpage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkstartpage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkstartpage.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkstartpage.Location = new System.Drawing.Point(12, 9);
            this.chkstartpage.Name = "chkstartpage";
            this.chkstartpage.Size = new System.Drawing.Size(12, 11);
            this.chkstartpage.TabIndex = 1;
            this.chkstartpage.UseVisualStyleBackColor = false;
            this.chkstartpage.CheckedChanged += new System.EventHandler(this.OnChkStartpage_Change);
            // 
            // btnPopup
            // 
            this.btnPopup.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnPopup.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnPopup.Image = global::Trading.Properties.Resources.arrow;
            this.btnPopup.Location = new System.Drawing.Point(631, 1);
            this.btnPopup.Name = "btnPopup";
            this.btnPopup.Size = new System.Drawing.Size(45, 20);
            this.btnPopup.TabIndex = 3;
            this.btnPopup.UseVisualStyleBackColor = false;
            this.btnPopup.MouseLeave += new System.EventHandler(this.btnPopup_MouseLeave);
            this.btnPopup.MouseHover += new System.EventHandler(this.btnPopup_MouseHover);
            // 
            // CustomerCareWsp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(706, 472);
            this.Controls.Add(this.btnPopup);
            this.Controls.Add(this.PanelStart);
            this.Controls.Add(this.wbrwCustomerCare);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CustomerCareWsp";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Customer Care";
            this.Load += new System.EventHandler(this.CustomerCareWsp_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CustomerCareWsp_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CustomerCareWsp_KeyDown);
            this.PanelStart.ResumeLayout(false);
            this.PanelStart.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
