using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Trading
{
    /// <summary>
    /// MdiTrading's custom workspaces, graph, symbol view and company profile requests from the
    /// windows, the docked windows menu, and the Win32 calls it makes.
    /// </summary>
    public partial class MdiTrading
    {
        [DllImport("user32.dll")]
        private static extern IntPtr GetFocus();

        // The Win32 FindWindow and SendMessage (WM_CLOSE) with the forms' own calls (user32 is not there under Mono; the
        // unanswered research prompt's timer threw there and left the prompt dead): the open modal window of the title.
        private static IntPtr FindWindow(string lpClassName, string lpWindowName)
        {
            foreach (Form f in Application.OpenForms)
                if (f.Modal && f.Text == lpWindowName)
                    return f.Handle;
            return IntPtr.Zero;
        }

        private static IntPtr SendMessage(HandleRef hWnd, int Msg, IntPtr wParam, IntPtr lParam)
        {
            Form f = Control.FromHandle(hWnd.Handle) as Form;
            if (f != null && Msg == 0x10)
                f.Close();
            return IntPtr.Zero;
        }

        private void mnuCustomWorkspaceCreate_Click(object sender, EventArgs e)
        {
            CreateCustomWorkspace();
        }

        /// <summary>
        /// Asks for a new workspace (type, name, style, windows, client) and shows it in a new tab: a custom or mutual
        /// fund one under the custom workspace menu, an index one ("EXCHANGE-INDEX", its watch holding the index's
        /// members) under the index workspace menu.
        /// </summary>
        public void CreateCustomWorkspace()
        {
            ArrayList names = new ArrayList(m_Workspaces.Keys);
            CreateWorkspace wizard = new CreateWorkspace(names, false);
            if (Arabic)
                changeFormLayout(wizard, true);
            wizard.ShowDialog();
            if (!wizard.Create)
                return;
            Workspace wsp = new Workspace(this, wizard.m_WorkspaceName, wizard.m_wrkSpcStyle);
            if (wizard.IndexCreate)
            {
                wsp.m_bCustomIndex = true;
                wsp.m_bVenue = wizard.m_Venue;
                wsp.m_bIndex = wizard.m_IndexName;
            }
            wsp.m_bCustomMF = wizard.MFCreate;
            wsp.CreateForms(wizard.m_WorkspaceDetails);
            wsp.setCustomerInfo(wizard.m_CutomerInfo);
            wsp.m_bCustomWsp = !wizard.IndexCreate;
            m_Workspaces.Add(wizard.m_WorkspaceName, wsp);
            changed = true;
            AddWorkspaceItem(wizard.IndexCreate ? mnuIndexWorkspace : mnuCustomWorkspace, wizard.m_WorkspaceName, true);
            CreateNewTab(wizard.m_WorkspaceName);
            wsp.Subscribe();
        }

        /// <summary>
        /// Charts the record: in a new pop-out chart window when that setting is on, else in the
        /// Graph workspace (shown and resubscribed on the record).
        /// </summary>
        public void SetGraphDetails(CiRecord a_Rec)
        {
            if (a_Rec == null)
                return;
            if (m_ConnSettingsReader.b_ShowGraphInPopOutwindow)
            {
                GetGraphDetails(a_Rec, true);
                if (frmGrph != null)
                {
                    frmGrph.AddSelectedSymbols(CommonModule.GetSelectedSymbols(a_Rec));
                    frmGrph.Show();
                }
                return;
            }
            ChartCiRecord = a_Rec;
            if (m_Workspaces.ContainsKey("Graph"))
                m_Workspaces["Graph"].m_bSubscribed = false;
            if (!mnuAdvancedGraphMain.Checked)
                mnuAdvancedGraphMain_Click(this, EventArgs.Empty);
            else
            {
                ActivateTab("Graph");
                m_Workspaces["Graph"].Subscribe();
            }
        }

        /// <summary>The record's chart in the Graph workspace (not a pop-out window).</summary>
        public void SetAdvancedGraph(CiRecord a_Rec)
        {
            m_ConnSettingsReader.b_ShowGraphInPopOutwindow = false;
            SetGraphDetails(a_Rec);
        }

        /// <summary>Shows the Symbol View workspace on the record.</summary>
        public void SetSymolDetailsWsp(CiRecord a_Rec)
        {
            if (a_Rec == null)
                return;
            if (!mnuSymbolDetails.Checked)
                mnuSymbolDetails_Click(this, EventArgs.Empty);
            else
                ActivateTab("Symbol View");
            foreach (Form frm in m_Workspaces["Symbol View"].m_wrkSpcForms)
                if (frm is SymbolDetails)
                    ((SymbolDetails)frm).SymbolToSymbolView(a_Rec);
        }

        private void ActivateTab(string strWorkspace)
        {
            foreach (C1.Win.C1Command.C1DockingTabPage page in tabWorkspace.TabPages)
                if (page.Name == strWorkspace)
                    tabWorkspace.SelectedTab = page;
        }

        /// <summary>Opens the Company Profile workspace on the page at strUrl.</summary>
        public void onCompanyProfile(string strUrl)
        {
            const string strWorkspace = "Company Profile";
            if (!m_Workspaces.ContainsKey(strWorkspace))
            {
                Workspace wsp = new Workspace(this, strWorkspace, WorkSpaceStyle.STYLE_SPLITTER);
                wsp.CreateForms(new ArrayList());
                m_Workspaces.Add(strWorkspace, wsp);
            }
            if (ExistsTab(strWorkspace))
                ActivateTab(strWorkspace);
            else
                CreateNewTab(strWorkspace);
            CustomerCareWsp page = (CustomerCareWsp)m_Workspaces[strWorkspace].m_wrkSpcForms[0];
            page.SetUrl(strUrl);
            page.NavigateToPage();
        }

        /// <summary>Shows or hides a window of the active (cascade) workspace from the docked windows menu.</summary>
        private void DocableMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            item.Checked = !item.Checked;
            foreach (Form frm in m_ActiveWorkSpc.m_wrkSpcForms)
            {
                if (frm.Name != item.Name || frm.Text != item.Text)
                    continue;
                if (frm is FAOMBPForm) ((FAOMBPForm)frm).b_FormShow = item.Checked;
                else if (frm is OrderStatus) ((OrderStatus)frm).b_FormShow = item.Checked;
                else if (frm is IntradayPosition) ((IntradayPosition)frm).b_FormShow = item.Checked;
                else if (frm is Trade_Summary) ((Trade_Summary)frm).b_FormShow = item.Checked;
                else if (frm is Index) ((Index)frm).b_FormShow = item.Checked;
                else if (frm is Chart && frm.Text == "Index Chart") ((Chart)frm).b_FormIndexShow = item.Checked;
                else if (frm is Chart) ((Chart)frm).b_FormSymbolShow = item.Checked;
                frm.Visible = item.Checked;
            }
            m_ActiveWorkSpc.Arrange();
        }

        /// <summary>Keeps in the settings whether the start page was open (and when), for the next start.</summary>
        private void SaveStartPageStatus()
        {
            m_ConnSettingsReader.showstartpage = ExistsTab("Start Page");
            if (m_ConnSettingsReader.showstartpage)
                m_ConnSettingsReader.startpagedate = M_ServerTime;
        }

        /// <summary>
        /// A workspace "EXCHANGE-INDEX" whose watch lists the index's members and shows the index
        /// value (Workspace.m_bCustomIndex), kept under the index workspace menu.
        /// </summary>
        public void CreateIndexWorkSpace(string strExchange, string strIndexName)
        {
            string strWorkspace = strExchange + "-" + strIndexName;
            Workspace wsp = new Workspace(this, strWorkspace, WorkSpaceStyle.STYLE_SPLITTER);
            wsp.m_bCustomIndex = true;
            wsp.m_bVenue = strExchange;
            wsp.m_bIndex = strIndexName;
            ArrayList forms = new ArrayList();
            forms.Add("Watch");
            wsp.CreateForms(forms);
            m_Workspaces.Add(strWorkspace, wsp);
            changed = true;
            AddWorkspaceItem(mnuIndexWorkspace, strWorkspace, true);
            CreateNewTab(strWorkspace);
            wsp.Subscribe();
        }

        /// <summary>The workspace's item (checked while its tab is shown) in a user workspace menu (custom, index), which then shows.</summary>
        private void AddWorkspaceItem(ToolStripMenuItem menu, string strWorkspace, bool shown)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(strWorkspace);
            item.Name = strWorkspace;
            item.Checked = shown;
            item.Click += new EventHandler(Menu_Click);
            menu.DropDown.Items.Add(item);
            menu.Visible = true;
            sepConditionalWsp.Visible = true;
        }

        /// <summary>Shows a logged credit request mail (its HTML body) in a window of its own.</summary>
        public void showmail(string mail)
        {
            Form frm = new Form();
            frm.Text = AppName;
            WebBrowser browser = new WebBrowser();
            browser.Dock = DockStyle.Fill;
            browser.DocumentText = mail;
            frm.Controls.Add(browser);
            frm.MdiParent = this;
            frm.Show();
        }
    }
}
