using System;
using System.Collections;
using System.Windows.Forms;

namespace Trading
{
    /// <summary>
    /// The main window's menu handlers that open the built-in workspaces, the top rankings and the
    /// ticker strip.
    /// </summary>
    public partial class MdiTrading
    {
        /// <summary>
        /// Builds the named workspace once; an unchecked menu adds its tab, a checked one removes it.
        /// </summary>
        private void ToggleWorkspace(string strName, ToolStripMenuItem mnu)
        {
            bool bFlag = true;
            if (!this.m_Workspaces.ContainsKey(strName))
            {
                Workspace new_wsp = new Workspace(this, strName, WorkSpaceStyle.STYLE_SPLITTER);
                new_wsp.CreateForms(new ArrayList());
                this.m_Workspaces.Add(strName, new_wsp);
            }
            if (!mnu.Checked)
            {
                if (apyTheme == null)
                {
                    apyTheme = new ApplyThemes(this);
                }
                apyTheme.ApplyThemesAndSaveThemes();
                apyTheme = null;
                this.CreateNewTab(strName);
            }
            else
            {
                bFlag = !this.RemoveExistingTab(strName);
            }
            mnu.Checked = bFlag;
            changed = true;
        }

        private void mnuClassic_Click(object sender, EventArgs e)
        {
            ToggleWorkspace("Classic", mnuClassic);
        }

        private void mnuProfessional_Click(object sender, EventArgs e)
        {
            ToggleWorkspace("Professional", mnuProfessional);
        }

        private void mnuMiniWatch_Click(object sender, EventArgs e)
        {
            ToggleWorkspace("MiniWatch", mnuMiniWatch);
        }

        private void mnuSectorWiseWorkspace_Click(object sender, EventArgs e)
        {
            ToggleWorkspace("Sector", mnuSectorWiseWorkspace);
        }

        private void mnuMultiView_Click(object sender, EventArgs e)
        {
            ToggleWorkspace("MultiView", mnuMultiView);
        }

        private void mnuSymbolDetails_Click(object sender, EventArgs e)
        {
            ToggleWorkspace("Symbol View", mnuSymbolDetails);
        }

        private void mnuCharts_Click_1(object sender, EventArgs e)
        {
            ToggleWorkspace("Chart", mnuCharts);
        }

        private void mnuMarketRoundUp_Click(object sender, EventArgs e)
        {
            ToggleWorkspace("MarketRoundup", mnuMarketRoundUp);
        }

        private void mnuCustomerCare_Click(object sender, EventArgs e)
        {
            ToggleWorkspace("Customer Care", mnuCustomerCare);
            NavigateWebWorkspace("Customer Care", mnuCustomerCare);
        }

        private void OnStartPage_Click(object sender, EventArgs e)
        {
            ToggleWorkspace("Start Page", mnuStartPage);
            NavigateWebWorkspace("Start Page", mnuStartPage);
        }

        /// <summary>A web page workspace just shown loads the page its form was given.</summary>
        private void NavigateWebWorkspace(string strName, ToolStripMenuItem mnu)
        {
            if (mnu.Checked)
            {
                ((CustomerCareWsp)m_Workspaces[strName].m_wrkSpcForms[0]).NavigateToPage();
            }
        }

        /// <summary>
        /// The custom workspace wizard: the new workspace holds the forms chosen in it, with the
        /// client mapping, and gets a checked entry under the custom (or index) workspace menu.
        /// </summary>
        private void mnuCustomWorkspaceCreate_Click(object sender, EventArgs e)
        {
            CreateWorkspace CCForm = new CreateWorkspace(new ArrayList(m_Workspaces.Keys), false);
            if (Arabic)
            {
                changeFormLayout(CCForm, true);
            }
            CCForm.ShowDialog();
            if (!CCForm.Create)
            {
                return;
            }
            string strWspNm = CCForm.m_WorkspaceName;
            Workspace objWsp = new Workspace(this, strWspNm, CCForm.m_wrkSpcStyle);
            objWsp.m_bCustomWsp = true;
            objWsp.m_bCustomMF = CCForm.MFCreate;
            if (CCForm.IndexCreate)
            {
                objWsp.m_bCustomIndex = true;
                objWsp.m_bVenue = CCForm.m_Venue;
                objWsp.m_bIndex = CCForm.m_IndexName;
            }
            objWsp.setCustomerInfo(CCForm.m_CutomerInfo);
            objWsp.CreateForms(CCForm.m_WorkspaceDetails);
            m_Workspaces.Add(strWspNm, objWsp);
            changed = true;
            m_bAppReady = false;
            if (apyTheme == null)
                apyTheme = new ApplyThemes(this);
            apyTheme.ApplyThemesAndSaveThemes();
            apyTheme = null;
            CreateNewTab(strWspNm);
            m_ActiveWorkSpc = objWsp;

            ToolStripMenuItem wspMenu = CCForm.IndexCreate ? mnuIndexWorkspace : mnuCustomWorkspace;
            sepCustomWksp.Visible = true;
            wspMenu.Visible = true;
            ToolStripMenuItem mnuItm = new ToolStripMenuItem();
            mnuItm.Name = strWspNm;
            mnuItm.Text = strWspNm;
            mnuItm.Checked = true;
            wspMenu.DropDown.Items.Add(mnuItm);
            mnuItm.Click += new EventHandler(Menu_Click);
            m_bAppReady = true;
            m_ActiveWorkSpc.Subscribe();
        }

        #region Top Rankings

        private void mnuNSERank_Click(object sender, EventArgs e)
        {
            mnuNSERank.Checked = OnClick_TopRankings(mnuNSERank.Checked, "NSE", "");
        }

        private void mnuBSERank_Click(object sender, EventArgs e)
        {
            mnuBSERank.Checked = OnClick_TopRankings(mnuBSERank.Checked, "BSE", "");
        }

        private void mnuBSEFAORank_Click(object sender, EventArgs e)
        {
            mnuBSEFAORank.Checked = OnClick_TopRankings(mnuBSEFAORank.Checked, "BSEFO", "");
        }

        private void mnuMSMRank_Click(object sender, EventArgs e)
        {
            mnuMSMRank.Checked = OnClick_TopRankings(mnuMSMRank.Checked, "MSM", "");
        }

        private void mnuNSEFAORankFUTSTK_Click(object sender, EventArgs e)
        {
            mnuNSEFAORankFUTSTK.Checked = OnClick_TopRankings(mnuNSEFAORankFUTSTK.Checked, "NSEFO", "FUTSTK");
        }

        private void mnuNSEFAORankOPTSTK_Click(object sender, EventArgs e)
        {
            mnuNSEFAORankOPTSTK.Checked = OnClick_TopRankings(mnuNSEFAORankOPTSTK.Checked, "NSEFO", "OPTSTK");
        }

        private void mnuNSEFAORankOPTIDX_Click(object sender, EventArgs e)
        {
            mnuNSEFAORankOPTIDX.Checked = OnClick_TopRankings(mnuNSEFAORankOPTIDX.Checked, "NSEFO", "OPTIDX");
        }

        /// <summary>
        /// One "TopRankings" workspace shows the rankings of one exchange (and instrument type).
        /// A checked item closes it; an unchecked one points it at the item's exchange, unchecks the
        /// other ranking items and shows it. Returns the check the clicked item takes.
        /// </summary>
        private bool OnClick_TopRankings(bool bChecked, string strExchange, string strInstType)
        {
            string key = "TopRankings";
            if (bChecked)
            {
                return !RemoveExistingTab(key);
            }
            if (!MdiTrading.CurrentExchanges.ContainsKey(strExchange))
            {
                return false;
            }
            foreach (ToolStripMenuItem mnu in new ToolStripMenuItem[] { mnuNSERank, mnuBSERank, mnuBSEFAORank, mnuMSMRank,
                mnuNSEFAORankFUTSTK, mnuNSEFAORankOPTSTK, mnuNSEFAORankOPTIDX, mnuMCXRank, mnuMCXSXRank, mnuMCXSXCMRank,
                mnuMCXSXFORankFUTSTK, mnuMCXSXFORankOPTSK, mnuMCXSXFORankOPTIDX })
            {
                mnu.Checked = false;
            }
            Workspace wsp;
            if (!m_Workspaces.TryGetValue(key, out wsp))
            {
                wsp = new Workspace(this, key, WorkSpaceStyle.STYLE_SPLITTER);
                wsp.SetTopRankingExchange(strExchange, strInstType);
                wsp.CreateForms(new ArrayList());
                m_Workspaces.Add(key, wsp);
            }
            else
            {
                wsp.SetTopRankingExchange(strExchange, strInstType);
            }
            foreach (C1.Win.C1Command.C1DockingTabPage objTbPage in tabWorkspace.TabPages)
            {
                if (objTbPage.Name.Equals(key))
                {
                    // The tab is open: resubscribe its windows to the new exchange.
                    wsp.UnSubscribe();
                    wsp.Subscribe();
                    tabWorkspace.SelectedTab = objTbPage;
                    return true;
                }
            }
            CreateNewTab(key);
            changed = true;
            return true;
        }

        #endregion

        /// <summary>
        /// Shows or hides the scrolling ticker strip; its symbols are subscribed the first time it is
        /// shown, unless a saved ticker already subscribed them at start.
        /// </summary>
        private void mnuTicker_Click(object sender, EventArgs e)
        {
            mnuTicker.Checked = !mnuTicker.Checked;
            this.TickerPanel.Visible = mnuTicker.Checked;
            m_TickerFrm.bVisible = mnuTicker.Checked;
            m_ActiveWorkSpc.Arrange();
            if (!b_TickerSubscribe && !b_TickerSaved)
            {
                m_TickerFrm.StartSubscribe();
                b_TickerSubscribe = true;
            }
            ShowActiveForms();
        }

        private bool b_TickerSubscribe;
    }
}
