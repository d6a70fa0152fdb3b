using System;
using System.Collections;
using System.Windows.Forms;
using C1.Win.C1Command;

namespace Trading
{
    /// <summary>
    /// The workspace tabs: one tab per shown workspace (m_Workspaces, keyed by the tab's Name); the
    /// selected tab's workspace is the active one. The workspace menu items show and hide theirs.
    /// </summary>
    public partial class MdiTrading
    {
        /// <summary>Adds a tab for the workspace (one per name: a shown one is selected) and selects it, which makes the workspace active.</summary>
        public void CreateNewTab(string strWorkspace)
        {
            if (!ExistsTab(strWorkspace))
            {
                C1DockingTabPage page = new C1DockingTabPage();
                page.Name = strWorkspace;
                page.Text = strWorkspace;
                tabWorkspace.TabPages.Insert(tabWorkspace.TabPages.Count, page);
            }
            ActivateTab(strWorkspace);
            ActivateWorkspace(strWorkspace);
        }

        /// <summary>Removes the workspace's tab (the last tab stays); false when nothing was removed.</summary>
        public bool RemoveExistingTab(string strWorkspace)
        {
            foreach (C1DockingTabPage page in tabWorkspace.TabPages)
            {
                if (page.Name != strWorkspace)
                    continue;
                if (tabWorkspace.TabPages.Count == 1)
                    return false;
                Workspace wsp;
                if (m_Workspaces.TryGetValue(strWorkspace, out wsp) && wsp == m_ActiveWorkSpc)
                {
                    m_ActiveWorkSpc.Hide(m_ActiveWorkSpc);
                    m_ActiveWorkSpc = null;
                }
                tabWorkspace.TabPages.Remove(page);
                if (m_ActiveWorkSpc != null && ExistsTab(m_ActiveWorkSpc.GetName()))
                {
                    foreach (C1DockingTabPage activePage in tabWorkspace.TabPages)
                        if (activePage.Name == m_ActiveWorkSpc.GetName())
                            tabWorkspace.SelectedTab = activePage;
                }
                else if (tabWorkspace.SelectedTab != null)
                {
                    ActivateWorkspace(tabWorkspace.SelectedTab.Name);
                }
                return true;
            }
            return false;
        }

        public bool ExistsTab(string strWorkspace)
        {
            foreach (C1DockingTabPage page in tabWorkspace.TabPages)
                if (page.Name == strWorkspace)
                    return true;
            return false;
        }

        private void tabWorkspace_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabWorkspace.SelectedTab != null)
                ActivateWorkspace(tabWorkspace.SelectedTab.Name);
        }

        /// <summary>Hides the active workspace and shows the named one (subscribed once the program is ready).</summary>
        private void ActivateWorkspace(string strWorkspace)
        {
            Workspace wsp;
            if (!m_Workspaces.TryGetValue(strWorkspace, out wsp) || wsp == m_ActiveWorkSpc)
                return;
            if (m_ActiveWorkSpc != null)
                m_ActiveWorkSpc.Hide(m_ActiveWorkSpc);
            m_ActiveWorkSpc = wsp;
            wsp.Show(wsp);
            if (m_bAppReady)
                wsp.Subscribe();
        }

        /// <summary>Shows the workspace (made once, by name) in a new tab, or removes its shown tab (a saved one shown at start
        /// too); the menu item shows which.</summary>
        private void ToggleWorkspace(ToolStripMenuItem menuItem, string strWorkspace)
        {
            if (!m_Workspaces.ContainsKey(strWorkspace))
            {
                Workspace wsp = new Workspace(this, strWorkspace, WorkSpaceStyle.STYLE_SPLITTER);
                wsp.CreateForms(new ArrayList());
                m_Workspaces.Add(strWorkspace, wsp);
            }
            if (!ExistsTab(strWorkspace))
            {
                CreateNewTab(strWorkspace);
                menuItem.Checked = true;
            }
            else
            {
                // The item stays checked when the tab could not be removed.
                menuItem.Checked = !RemoveExistingTab(strWorkspace);
            }
        }

        private void mnuClassic_Click(object sender, EventArgs e) { ToggleWorkspace(mnuClassic, "Classic"); }

        private void mnuProfessional_Click(object sender, EventArgs e) { ToggleWorkspace(mnuProfessional, "Professional"); }

        private void mnuMiniWatch_Click(object sender, EventArgs e) { ToggleWorkspace(mnuMiniWatch, "MiniWatch"); }

        private void mnuSectorWiseWorkspace_Click(object sender, EventArgs e) { ToggleWorkspace(mnuSectorWiseWorkspace, "Sector"); }

        private void mnuMultiView_Click(object sender, EventArgs e) { ToggleWorkspace(mnuMultiView, "MultiView"); }

        private void mnuSymbolDetails_Click(object sender, EventArgs e) { ToggleWorkspace(mnuSymbolDetails, "Symbol View"); }

        private void mnuCharts_Click_1(object sender, EventArgs e) { ToggleWorkspace(mnuCharts, "Chart"); }

        private void mnuMarketRoundUp_Click(object sender, EventArgs e) { ToggleWorkspace(mnuMarketRoundUp, "MarketRoundup"); }

        private void mnuCustomerCare_Click(object sender, EventArgs e) { ToggleWorkspace(mnuCustomerCare, "Customer Care"); }

        private void OnStartPage_Click(object sender, EventArgs e) { ToggleWorkspace(mnuStartPage, "Start Page"); }

        /// <summary>
        /// The one top-rankings workspace, pointed at an exchange and instrument type: shown (and
        /// resubscribed) when the menu item was unchecked, removed when it was checked. Returns the
        /// item's new check state; the other ranking items are unchecked.
        /// </summary>
        private bool OnClick_TopRankings(bool isChecked, string strExchange, string strInstType)
        {
            const string strWorkspace = "TopRankings";
            if (isChecked)
                return !RemoveExistingTab(strWorkspace);
            if (!m_Workspaces.ContainsKey(strWorkspace))
            {
                Workspace wsp = new Workspace(this, strWorkspace, WorkSpaceStyle.STYLE_SPLITTER);
                wsp.CreateForms(new ArrayList());
                m_Workspaces.Add(strWorkspace, wsp);
            }
            Workspace rankings = m_Workspaces[strWorkspace];
            rankings.UnSubscribe();
            rankings.SetTopRankingExchange(strExchange, strInstType);
            UncheckItems(mnuTopRankings.DropDownItems);
            CreateNewTab(strWorkspace);
            rankings.Subscribe();
            return true;
        }

        private static void UncheckItems(ToolStripItemCollection items)
        {
            foreach (ToolStripItem item in items)
            {
                ToolStripMenuItem menuItem = item as ToolStripMenuItem;
                if (menuItem == null)
                    continue;
                menuItem.Checked = false;
                UncheckItems(menuItem.DropDownItems);
            }
        }

        private void mnuNSERank_Click(object sender, EventArgs e) { mnuNSERank.Checked = OnClick_TopRankings(mnuNSERank.Checked, "NSE", ""); }

        private void mnuBSERank_Click(object sender, EventArgs e) { mnuBSERank.Checked = OnClick_TopRankings(mnuBSERank.Checked, "BSE", ""); }

        private void mnuBSEFAORank_Click(object sender, EventArgs e) { mnuBSEFAORank.Checked = OnClick_TopRankings(mnuBSEFAORank.Checked, "BSEFO", ""); }

        private void mnuMSMRank_Click(object sender, EventArgs e) { mnuMSMRank.Checked = OnClick_TopRankings(mnuMSMRank.Checked, "MSM", ""); }

        private void mnuNSEFAORankFUTSTK_Click(object sender, EventArgs e) { mnuNSEFAORankFUTSTK.Checked = OnClick_TopRankings(mnuNSEFAORankFUTSTK.Checked, "NSEFO", "FUTSTK"); }

        private void mnuNSEFAORankOPTSTK_Click(object sender, EventArgs e) { mnuNSEFAORankOPTSTK.Checked = OnClick_TopRankings(mnuNSEFAORankOPTSTK.Checked, "NSEFO", "OPTSTK"); }

        private void mnuNSEFAORankOPTIDX_Click(object sender, EventArgs e) { mnuNSEFAORankOPTIDX.Checked = OnClick_TopRankings(mnuNSEFAORankOPTIDX.Checked, "NSEFO", "OPTIDX"); }

        /// <summary>Shows or hides the ticker strip; the ticker subscribes the first time it is shown.</summary>
        private void mnuTicker_Click(object sender, EventArgs e)
        {
            mnuTicker.Checked = !mnuTicker.Checked;
            TickerPanel.Visible = mnuTicker.Checked;
            m_TickerFrm.bVisible = mnuTicker.Checked;
            if (m_ActiveWorkSpc != null)
                m_ActiveWorkSpc.Arrange();
            if (mnuTicker.Checked && !b_TickerSaved)
            {
                m_TickerFrm.StartSubscribe();
                b_TickerSaved = true;
            }
            ShowActiveForms();
        }

        private void ViewTicker_Click(object sender, ClickEventArgs e)
        {
            mnuTicker_Click(sender, EventArgs.Empty);
        }

        /// <summary>Shows the server time (M_ServerTime) each second.</summary>
        private void t_ServerTime_Tick(object sender, EventArgs e)
        {
            lblTime.Text = M_ServerTime.ToString("HH:mm:ss");
        }
    }
}
