#region Namespaces...
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;


using C1.Win.C1FlexGrid;

using Flip_Alert;
using GTLChat;
using CreditRequest;

#if CACHED
using Memcached.ClientLibrary;
#endif

using C1.Win.C1FlexGrid.Classic;
using DataTable = System.Data.DataTable;


#if ENIT_ALERT || CombinedExe || EQT_FO
using Trading.AlertPro;
#endif

#endregion

namespace Trading
{
    /// <summary>
    /// Summary description for Watch.
    /// </summary>
    public partial class Watch : MagicForm
    {
        #region Changing Order Of Columns...
        private void RowIdxSet_AfterSort(object sender, C1.Win.C1FlexGrid.SortColEventArgs e)
        {
            SetRowIdx();
            IsChanged = true;
        }
        #endregion

        public void SetRowIdx()
        {
            for (int i = 1; i < fgcMarketAll.Rows; i++)
            {
                string strKey = fgcMarketAll.get_TextMatrix(i, fgcMarketAll.ColumnCollection.IndexOf("Key"));
                int recordKey = int.Parse(strKey);
                m_arDispRecords[recordKey].p_RowIndex = i;
            }
            fgcMarketAll.Refresh();
        }

        public void LoadColumnDetails()
        {
            foreach (C1.Win.C1FlexGrid.Column a in fgcMarketAll.ColumnCollection)
            {
                if (!a.Name.Equals("7") && !a.Name.Equals("9") && !a.Name.Equals("10")
                    && !a.Name.Equals("instType") && !a.Name.Equals("expDate")
                    && !a.Name.Equals("symbolMarketAll") && !a.Name.Equals("strike")
                    && !a.Name.Equals("optType"))
                {
                    fgcMarketAll.set_ColHidden(a.Index, true);
                }
            }
        }

        public void LoadColumnDetails(Dictionary<string, bool> columnDetails)
        {

            int i = 0;
            try
            {
                foreach (string k in columnDetails.Keys)
                {
                    bool v = columnDetails[k];
                    int index = fgcMarketAll.get_ColIndex(k);
                    if (index == -1 && k.StartsWith("Sep"))
                    {
                        C1.Win.C1FlexGrid.Column cSep = fgcMarketAll.ColumnCollection.Add();
                        cSep.Name = k;
                        cSep.AllowEditing = false;
                        cSep.AllowSorting = false;
                        cSep.Caption = k;
                        cSep.Width = 50;

                        index = fgcMarketAll.get_ColIndex(k);
                        fgcMarketAll.set_ColHidden(index, !v);
                        fgcMarketAll.ColumnCollection.Move(index, i++);

                        if (cSep.Width == -1)
                        {
                            m_WidthDict.Add(cSep.Name, 90);
                        }
                        else
                        {
                            m_WidthDict.Add(cSep.Name, cSep.Width);
                        }
                    }
                    else if (index > -1)
                    {
                        fgcMarketAll.set_ColHidden(index, !v);
                        fgcMarketAll.ColumnCollection.Move(index, i++);
                    }
                    if (k.StartsWith("Sep"))
                    {
                        fgcMarketAll.set_Cell(CellPropertySettings.flexcpForeColor, 0, fgcMarketAll.ColumnCollection.IndexOf(k), fgcMarketAll.BackColorFixed);
                    }

                }
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, ("Error in Colums load in watch"));
            }

            fgcMarketAll.set_ColHidden(fgcMarketAll.ColumnCollection.IndexOf("Key"), true);


            if (MdiTrading.m_ConnSettingsReader.strCountry.Equals("INDIA"))
                fgcMarketAll.set_ColHidden(fgcMarketAll.ColumnCollection.IndexOf("SymbolNameARB"), true);

        }

        
        public void addSectorNames()
        {
            string temp = "";
            foreach (ToolStripMenuItem tsmielemnt in btnAddSector.DropDownItems)
            {
                temp = tsmielemnt.Name;
                tsmielemnt.Text = temp;

                if (tsmielemnt.Checked)
                {
                    if (MdiTrading.Arabic)
                    {
                        this.tslblSector.Text = temp + MdiTrading.resources.GetString("Sector :-");
                    }
                    else
                    {
                        this.tslblSector.Text = MdiTrading.resources.GetString("Sector :-") + temp;
                    }
                }
                if (SectorName == "")
                    tslblSector.Text = MdiTrading.resources.GetString(Name + tslblSector.Name);
            }
        }

        private void LoadSector(string sector)
        {
            string a = sector;
            ToolStripMenuItem item = new ToolStripMenuItem(a);
            item.Name = sector;
            btnAddSector.DropDown.Items.Add(item);
        }

        public void CurrentSectorChecked()
        {
            foreach (ToolStripMenuItem tsmielemnt in btnAddSector.DropDownItems)
            {
                if (tsmielemnt.Name.Equals(SectorName))
                {
                    tsmielemnt.Checked = true;
                }
            }
        }
        /// <summary>
        /// Depending On the Selected Sector It will add Symbols Searched for the Sector
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddSector_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (!e.ClickedItem.Name.Equals(this.SectorName) && this.SectorName != null)
            {
                StopSubscribe();
                m_arDispRecords.Clear();
                fgcMarketAll.Rows = 1;
            }

            if (e.ClickedItem.Name != "")
            {
                SectorName = e.ClickedItem.Name;
                SetToolstripName();
                AddInstruments();
            }
        }

        /// <summary>
        /// Event Handler For CellChanged Event In Market Watch
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fgcMarketAll_CellChanged(object sender, RowColEventArgs e)
        {

        }
        /// <summary>
        /// Handler for Setting Alerts
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSetAlert_Click(object sender, System.EventArgs e)
        {
            DialogResult res;
            if (fgcMarketAll.Row > 0 && fgcMarketAll.RowSel > 0)
            {
                // If Alert column is Hided to make it Visible for Alert Display if Clicked on Show Yes
                if (!fgcMarketAll.ColumnCollection["Alert"].Visible)
                {
                    res = MessageBox.Show(MdiTrading.resources.GetString("msgaddAlertColumn"), MdiTrading.resources.GetString("msgInformation"),
                        MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);

                    if (res == DialogResult.Yes)
                    {
                        fgcMarketAll.set_ColHidden(fgcMarketAll.ColumnCollection.IndexOf("Alert"), false);
                    }
                }

                int rowKey = int.Parse(fgcMarketAll.get_TextMatrix(fgcMarketAll.Row, fgcMarketAll.ColumnCollection.IndexOf("Key")));

                
                var frmshowAlert = new AddAlert(m_arDispRecords[rowKey], frmMain);
                if(MdiTrading.Arabic)
                { 
                    pWrkSpc.m_frmMdi.changeFormLayout(frmshowAlert, true);
                }

                frmshowAlert.ShowDialog();

                if (m_arDispRecords[rowKey].p_SetAlert)
                {
                    contextmnusetAlert.Visible = true;
                }
                else
                {
                    contextmnusetAlert.Visible = true;
                }

            }
            else if (fgcMarketAll.Row > 0)
            {
                MessageBox.Show(MdiTrading.resources.GetString("message157"), MdiTrading.resources.GetString("message158"),
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
            }
            else if (fgcMarketAll.Row < 0)
            {
                MessageBox.Show(MdiTrading.resources.GetString("message159"), MdiTrading.resources.GetString("message160"),
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
            }
        }


        /// <summary>
        /// Handler for Disabling Alert
        /// </summary>
        private void DisableAlert()
        {
            MdiTrading.changed = true;
            if (fgcMarketAll.Row > 0 && fgcMarketAll.RowSel > 0)
            {
                int recKey = int.Parse(fgcMarketAll.get_TextMatrix(fgcMarketAll.Row, fgcMarketAll.ColumnCollection.IndexOf("Key")));
                Image img = Properties.Resources.afteralert;
                if (m_arDispRecords[recKey].p_SetAlert)
                {
                    m_arDispRecords[recKey].p_SetAlert = false;
                    m_arDispRecords[recKey].p_AlertValue = 0.00;
                    m_arDispRecords[recKey].p_Alert = "";
                    m_arDispRecords[recKey].p_ShowAlert = false;
                    fgcMarketAll.SetCellImage(m_arDispRecords[recKey].p_RowIndex, fgcMarketAll.ColumnCollection.IndexOf("Alert"), null);
                    contextmnusetAlert.Visible = true;
                }
            }
        }

        public void SetToolStripLabel()
        {
            if (!pWrkSpc.m_bConditional)
            {
                tslMarketALL.Text = MdiTrading.resources.GetString(Name + tslMarketALL.Name);
            }
        }

        public void ToolBarConditional(string strlbl)
        {
            btnAddSymbol.Visible = false;
            btnAddInstruments.Visible = false;
            btnDeleteSymbol.Visible = false;
            tslMarketALL.Text = strlbl;
        }

        public CiRecord GetSelectedSymbolRec()
        {
            if (fgcMarketAll.Rows > 1)
            {
                string strKey = fgcMarketAll.get_TextMatrix(fgcMarketAll.Row, fgcMarketAll.ColumnCollection.IndexOf("Key"));
                int recordKey = int.Parse(strKey);
                return m_arDispRecords[recordKey];
            }
            return null;
        }

        public void SetColorFont(string headcolor, string oddcolor, string evencolor
            , string headfont, string rowfont, string fontcolor, string headfontcolor, string gridbackcolor, string gridcellcheck, string selRowBckClr, string backImage,
            string SheetBordercolor)
        {
            try
            {
                if (!string.IsNullOrEmpty(backImage))
                {
                    tstripClassic.BackgroundImage = (Bitmap)Properties.Resources.ResourceManager.GetObject(backImage);
                    tsSector.BackgroundImage = (Bitmap)Properties.Resources.ResourceManager.GetObject(backImage);
                    frmMain.tstripSymbolSearch.BackgroundImage = (Bitmap)Properties.Resources.ResourceManager.GetObject(backImage);
                    MdiTrading.strImage = backImage;
                    MdiTrading.strBackColorAlternate = evencolor;
                }
                string[] f = new string[] { "", "", "" };
                fgcMarketAll.BackColorFixed = Color.FromArgb(int.Parse(headcolor));
                fgcMarketAll.BackColor = Color.FromArgb(int.Parse(oddcolor));
                fgcMarketAll.BackColorAlternate = Color.FromArgb(int.Parse(evencolor));
                fgcMarketAll.SheetBorder = Color.FromArgb(int.Parse(SheetBordercolor));
                if (selRowBckClr != null)
                {
                    fgcMarketAll.Styles.Focus.BackColor = Color.FromArgb(int.Parse(selRowBckClr));
                    fgcMarketAll.BackColorSel = Color.FromArgb(int.Parse(selRowBckClr));
                }

                f = headfont.Split(new char[] { ':' });
                fgcMarketAll.Styles.Fixed.Font = new Font(f[0], float.Parse(f[1].ToString()));

                string[] a = new string[] { "", "", "" };
                a = rowfont.Split(new char[] { ':' });
                float fontSize = float.Parse(a[1].ToString());

                if (a[2] != null && a[2].Equals("True"))
                {
                    fgcMarketAll.Font = new Font(a[0], fontSize, System.Drawing.FontStyle.Bold);
                }
                else if (a[3] != null && a[3].Equals("True"))
                {
                    fgcMarketAll.Font = new Font(a[0], fontSize, System.Drawing.FontStyle.Italic);
                }
                else if (a[2] != null && a[2].Equals("False"))
                {
                    fgcMarketAll.Font = new Font(a[0], fontSize, System.Drawing.FontStyle.Regular);
                }

                fgcMarketAll.ForeColor = Color.FromArgb(int.Parse(fontcolor));
                fgcMarketAll.Styles.Fixed.ForeColor = Color.FromArgb(int.Parse(headfontcolor));
                fgcMarketAll.BackColorBkg = Color.FromArgb(int.Parse(gridbackcolor));

                if (gridcellcheck == GridStyleSettings.flexGridFlat.ToString())
                {
                    fgcMarketAll.GridLinesFixed = GridStyleSettings.flexGridFlat;
                    fgcMarketAll.GridLines = GridStyleSettings.flexGridFlat;
                }
                else
                {
                    fgcMarketAll.GridLinesFixed = GridStyleSettings.flexGridFlat;
                    fgcMarketAll.GridLines = GridStyleSettings.flexGridNone;
                }
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, ("Error in flexgrid font & color setting"));
            }
        }

        /// <summary>
        /// Key Pressed Action & KeyBoard Shortcuts For Market Watch
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void Watch_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (fgcMarketAll.Rows > 1)
            {

                if (e.KeyCode == (Keys.Home))
                {
                    fgcMarketAll.Row = 1;
                    e.Handled = true;
                }

                else if (e.KeyCode == (Keys.End))
                {
                    fgcMarketAll.Row = fgcMarketAll.Rows - 1;
                    e.Handled = true;
                }

            }
            if (e.Control && e.KeyCode == Keys.Z)
            {
                ResetToPrev_Click(sender, e);
            }

            // An empty watch has no current row (Row is -1) to read.
            string exg = "";
            if (fgcMarketAll.Row > 0)
            {
                string symb = fgcMarketAll.get_TextMatrix(fgcMarketAll.Row, fgcMarketAll.ColumnCollection.IndexOf("symbolMarketAll"));
                exg = fgcMarketAll.get_TextMatrix(fgcMarketAll.Row, fgcMarketAll.ColumnCollection.IndexOf("Exchange"));
                string styp = fgcMarketAll.get_TextMatrix(fgcMarketAll.Row, fgcMarketAll.ColumnCollection.IndexOf("instType"));
                string xpdt = fgcMarketAll.get_TextMatrix(fgcMarketAll.Row, fgcMarketAll.ColumnCollection.IndexOf("expDate"));
                string strk = fgcMarketAll.get_TextMatrix(fgcMarketAll.Row, fgcMarketAll.ColumnCollection.IndexOf("strike"));
                string optT = fgcMarketAll.get_TextMatrix(fgcMarketAll.Row, fgcMarketAll.ColumnCollection.IndexOf("optType"));
            }

            if (e.Alt && (e.KeyCode == Keys.A) && !pWrkSpc.m_bConditional && !pWrkSpc.m_bCustomIndex && !pWrkSpc.m_bMyPortfolioWsp
                && !pWrkSpc.m_Researchwsp && !pWrkSpc.m_bActionWatch)
            {
                AddInstruments();
            }
            else if (e.Alt && (e.KeyCode == Keys.N) && !pWrkSpc.m_bConditional && !pWrkSpc.m_bCustomIndex && !pWrkSpc.m_bMyPortfolioWsp
                && !pWrkSpc.m_Researchwsp && !pWrkSpc.m_bActionWatch)
            {
                AddSymbols("NSE");
            }
            else if (e.Alt && (e.KeyCode == Keys.B) && !pWrkSpc.m_bConditional && !pWrkSpc.m_bCustomIndex && !pWrkSpc.m_bMyPortfolioWsp
                && !pWrkSpc.m_Researchwsp && !pWrkSpc.m_bActionWatch)
            {
                AddSymbols("BSE");
            }
            else if (e.Shift && (e.KeyCode == Keys.Return) && !pWrkSpc.m_bConditional && !pWrkSpc.m_bCustomIndex && !pWrkSpc.m_bMyPortfolioWsp
                && !pWrkSpc.m_Researchwsp && !pWrkSpc.m_bActionWatch)
            {
                mnuAddRow_Click(null, null);
            }
            else if (e.Shift && (e.KeyCode == Keys.C))
            {
                mnuBlankColumn_Click(null, null);
            }
            else if (e.KeyCode == Keys.Escape && b_FAOWatch)
            {
                Close();
            }
            else if (e.KeyCode == Keys.Escape && pWrkSpc.m_wrkSpcStyle.ToString() == "STYLE_CASCADE")
            {
                Close();
            }
            else if (e.Control && e.KeyCode == Keys.S)
            {
                CiRecord aSelectedOrder = GetActiveRow();


                if (aSelectedOrder != null)
                {
                    exg = aSelectedOrder.p_Exchange;
                    ExchangeHelper pEHelper;
                    if (MdiTrading.CurrentExchanges.ContainsKey(exg))
                    {
                        pEHelper = MdiTrading.CurrentExchanges[exg];
                    }
                    else
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// FOrm Closing Action For Fao Mbp Form 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void faoMbpfrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            faoMbpfrm = null;

            if (heatmap)
            {
                flp.Focus();
            }
            else
            {
                fgcMarketAll.Focus();
            }
        }

        private void contextmnudisableAlert_Click(object sender, EventArgs e)
        {
            DisableAlert();
        }

        private void Watch_Activated(object sender, EventArgs e)
        {
            pWrkSpc.m_frmWatch = this;
            HideContextMenus();

            if (heatmap)
            {
                flp.Focus();
            }
        }



        #region ShowHideMbp
        /// <summary>
        /// Show Mbp Form 
        /// </summary>
        /// <param name="bShow"></param>
        public void ShowHideMBP(bool bShow)
        {
            if (faoMbpfrm != null)
            {
                faoMbpfrm.Visible = bShow;
            }
            if (heatmap)
            {
                flp.Focus();
            }
        }
        #endregion

        private void fgcMarketAll_GridChanged(object sender, C1.Win.C1FlexGrid.GridChangedEventArgs e)
        {
            try
            {
                if (!fgcMarketAll.MouseRow.Equals(null))
                {
                    if (b_showPopup && windowpopup.Visible)
                    {
                        int rowmouse = fgcMarketAll.MouseRow;
                        int recordKeyPopup = int.Parse(fgcMarketAll.GetData(rowmouse, "Key").ToString());
                        CiRecord r1 = m_arDispRecords[recordKeyPopup];
                        windowpopup.SetDataToPopUP(rowmouse, fgcMarketAll, r1);
                    }
                }
            }
            catch
            {
            }
        }

        public void webserFormShow(Form webserForm)
        {
            webserForm.MdiParent = (Form)pWrkSpc.m_frmMdi;
            webserForm.BringToFront();
            webserForm.MinimizeBox = false;
            webserForm.StartPosition = FormStartPosition.CenterScreen;
            int x = ((pWrkSpc.m_frmMdi.Width - webserForm.Width) / 2) - 1;
            int y = ((pWrkSpc.m_frmMdi.Height - webserForm.Height) / 2) - 1;
            webserForm.Location = new Point(x, y);
            webserForm.Show();
            webserForm.Visible = true;
            webserForm.Focus();
        }

        /// <summary>
        /// Show F&0 Segments
        /// </summary>
        /// <param name="e"></param>
        public void ShowAllFOSegments(MouseEventArgs e)
        {
            int symbolIndex = fgcMarketAll.ColumnCollection.IndexOf("symbolMarketAll");

            ExchangeHelper pEHelper;
            string exg;

            if (e.Button == MouseButtons.Left && fgcMarketAll.Rows > 1 && fgcMarketAll.Col == symbolIndex && fgcMarketAll.MouseCol == symbolIndex
                    && fgcMarketAll.Row == fgcMarketAll.MouseRow)
            {
                CiRecord aSelectedOrder = GetActiveRow();

                exg = aSelectedOrder.p_Exchange;
                if (MdiTrading.CurrentExchanges.ContainsKey(exg))
                {
                    pEHelper = MdiTrading.CurrentExchanges[exg];
                }
                else
                {
                    return;
                }
                if (pEHelper.SetGetExgType.Equals("FO"))
                {
                    pWrkSpc.m_frmMdi.SetFAOSymbolAllView(aSelectedOrder);
                }
            }
        }

        public void CorporateFormData(MouseEventArgs e)
        {
            string symb = fgcMarketAll.get_TextMatrix(fgcMarketAll.Row, fgcMarketAll.ColumnCollection.IndexOf("symbolMarketAll"));
            string exg = fgcMarketAll.get_TextMatrix(fgcMarketAll.Row, fgcMarketAll.ColumnCollection.IndexOf("Exchange"));

            int corporate = fgcMarketAll.ColumnCollection.IndexOf("corporate");

            if (e.Button == MouseButtons.Left && fgcMarketAll.Rows > 1)
            {
                if (checkAnouncement(symb, exg).Trim().Equals("1") || checkAnouncement(symb, exg).Trim().Equals("3"))
                {
                    if (fgcMarketAll.Rows > 1 && fgcMarketAll.Col == corporate && fgcMarketAll.MouseCol == corporate
                      && fgcMarketAll.Row == fgcMarketAll.MouseRow)
                    {
                        frmMain.mnuSecuritiesInfo_Click(null, null);
                    }
                }
            }
        }

        public string checkAnouncement(string symbol, string exchange)
        {
            ExchangeHelper pEHelper;
            string status = "";

            if (MdiTrading.CurrentExchanges.ContainsKey(exchange))
            {
                pEHelper = MdiTrading.CurrentExchanges[exchange];
            }
            else
            {
                return status;
            }
            if (pEHelper.SetGetExgType.Equals("CM"))
            {
                status = pEHelper.GetNonDelivery_CorpAnnounce(symbol).Trim();
            }

            return status;
        }

        public string CheckResearchUrl(string symbol, string exchange)
        {
            ExchangeHelper pEHelper;

            if (MdiTrading.CurrentExchanges.ContainsKey(exchange))
            {
                pEHelper = MdiTrading.CurrentExchanges[exchange];
            }
            else
            {
                return "";
            }

            if (pEHelper.SetGetExgName == "NSE" || pEHelper.SetGetExgName == "BSE")
            {
                if (pEHelper.GetSymbol(symbol) == null)
                {
                    return "";
                }
                string resUrl = pEHelper.GetSymbol(symbol).ResearchDeskUrl;
                if (!resUrl.Equals(""))
                {
                    return resUrl;
                }
                else
                {
                    return "";
                }
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Called on click of Research-Desk Icon in WatchGrid
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        public bool ShowResearchDesk(MouseEventArgs e)
        {
            string symb = fgcMarketAll.get_TextMatrix(fgcMarketAll.Row, fgcMarketAll.ColumnCollection.IndexOf("symbolMarketAll"));
            string exg = fgcMarketAll.get_TextMatrix(fgcMarketAll.Row, fgcMarketAll.ColumnCollection.IndexOf("Exchange"));

            int Alert = fgcMarketAll.ColumnCollection.IndexOf("Alert");

            if (e.Button == MouseButtons.Left && fgcMarketAll.Rows > 1)
            {
                string resUrl = CheckResearchUrl(symb, exg);
                if (!resUrl.Equals(""))
                {
                    if (fgcMarketAll.Rows > 1 && fgcMarketAll.Col == Alert && fgcMarketAll.MouseCol == Alert
                      && fgcMarketAll.Row == fgcMarketAll.MouseRow)
                    {
                        if (ResearchDeskView == null)
                        {
                            ResearchDeskView = new CustomerCareWsp("Research Desk");
                            ResearchDeskView.FormClosing += new FormClosingEventHandler(ResearchDeskView_FormClosing);
                            if (MdiTrading.Arabic)
                            {
                                pWrkSpc.m_frmMdi.changeFormLayout(ResearchDeskView, true);
                            }
                            ResearchDeskView.SetUrl(resUrl);
                            ResearchDeskView.NavigateToPage();
                            webserFormShow(ResearchDeskView);
                        }
                        else
                        {
                            ResearchDeskView.SetUrl(resUrl);
                            ResearchDeskView.NavigateToPage();
                        }
                        return true;
                    }
                }
            }
            return false;
        }

        private void ResearchDeskView_FormClosing(object sender, FormClosingEventArgs e)
        {
            ResearchDeskView = null;

            if (heatmap)
            {
                flp.Focus();
            }
            else
            {
                fgcMarketAll.Focus();
            }
        }

        public System.Drawing.Image setCorpIcon(CiRecord a_rec)
        {
            string name = a_rec.p_strName;
            string exg = a_rec.p_Exchange;
            Image pImg = null;

            bool setComment = a_rec.p_SetComments;

            ExchangeHelper pEHelper;

            if (MdiTrading.CurrentExchanges.ContainsKey(exg))
            {
                pEHelper = MdiTrading.CurrentExchanges[exg];
            }
            else
            {
                return pImg;
            }
            if (pEHelper.SetGetExgType.Equals("CM"))
            {
                string anouncement = pEHelper.GetNonDelivery_CorpAnnounce(name);
                if (!setComment)
                {
                    switch (anouncement)
                    {
                        case "1":
                            pImg = Properties.Resources.sound;
                            fgcMarketAll.ColumnCollection["corporate"].ImageAlign = C1.Win.C1FlexGrid.ImageAlignEnum.CenterCenter;
                            break;
                        case "2":
                            pImg = Properties.Resources.NDelivery;
                            fgcMarketAll.ColumnCollection["corporate"].ImageAlign = C1.Win.C1FlexGrid.ImageAlignEnum.CenterCenter;
                            break;
                        case "3":
                            pImg = Properties.Resources.sound_nd;
                            fgcMarketAll.ColumnCollection["corporate"].ImageAlign = C1.Win.C1FlexGrid.ImageAlignEnum.CenterCenter;
                            break;
                        default:
                            pImg = null;
                            break;
                    }
                }
                else
                {
                    switch (anouncement)
                    {
                        case "1":
                            pImg = Properties.Resources.sound_comment;
                            fgcMarketAll.ColumnCollection["corporate"].ImageAlign = C1.Win.C1FlexGrid.ImageAlignEnum.CenterCenter;
                            break;
                        case "2":
                            pImg = Properties.Resources.NDelivery_comments;
                            fgcMarketAll.ColumnCollection["corporate"].ImageAlign = C1.Win.C1FlexGrid.ImageAlignEnum.CenterCenter;
                            break;
                        case "3":
                            pImg = Properties.Resources.sound_nd__comment;
                            fgcMarketAll.ColumnCollection["corporate"].ImageAlign = C1.Win.C1FlexGrid.ImageAlignEnum.CenterCenter;
                            break;
                        default:
                            pImg = Properties.Resources.comment1;
                            fgcMarketAll.ColumnCollection["corporate"].ImageAlign = C1.Win.C1FlexGrid.ImageAlignEnum.RightTop;
                            break;
                    }
                }
            }
            else
            {
                if (setComment)
                {
                    pImg = Properties.Resources.comment1;
                }
            }
            return pImg;
        }

        public System.Drawing.Image SetIconAlertResearchDesk(CiRecord rec1)
        {
            string name = rec1.p_strName;
            string exg = rec1.p_Exchange;

            bool setAlert = rec1.p_SetAlert;
            bool showAlert = rec1.p_ShowAlert;
            Image pImg = null;

            ExchangeHelper pEHelper;

            if (MdiTrading.CurrentExchanges.ContainsKey(exg))
            {
                pEHelper = MdiTrading.CurrentExchanges[exg];
            }
            else
            {
                return pImg;
            }
            if (pEHelper.SetGetExgName == "NSE" || pEHelper.SetGetExgName == "BSE")
            {
                if (pEHelper.GetSymbol(name) == null)
                {
                    return pImg;
                }
                string researchDesk = pEHelper.GetSymbol(name).ResearchStatus;

                if (setAlert)
                {
                    if (showAlert)
                    {
                        switch (researchDesk)
                        {
                            case "1":
                                pImg = Properties.Resources.alert_rd_buy;
                                break;
                            case "2":
                                pImg = Properties.Resources.alert_rd_sell;
                                break;
                            case "3":
                                pImg = Properties.Resources.alert_rd_hold;
                                break;
                            default:
                                pImg = Properties.Resources.Showalert;
                                break;
                        }
                    }
                    else
                    {
                        switch (researchDesk)
                        {
                            case "1":
                                pImg = Properties.Resources.alertshow_rdbuy;
                                break;
                            case "2":
                                pImg = Properties.Resources.alertshow_rdsell;
                                break;
                            case "3":
                                pImg = Properties.Resources.alertshow_rdhold;
                                break;
                            default:
                                pImg = Properties.Resources.afteralert;
                                break;
                        }
                    }
                }
                else
                {
                    switch (researchDesk)
                    {
                        case "1":
                            pImg = Properties.Resources.rd_buy;
                            break;
                        case "2":
                            pImg = Properties.Resources.rd_sell;
                            break;
                        case "3":
                            pImg = Properties.Resources.rd_hold;
                            break;
                        default:
                            pImg = null;
                            break;
                    }
                }
            }
            else
            {
                if (setAlert)
                {
                    if (showAlert)
                    {
                        pImg = Properties.Resources.Showalert;
                    }
                    else
                    {
                        pImg = Properties.Resources.afteralert;
                    }
                }
                else
                {
                    pImg = null;
                }
            }

            return pImg;
        }
    }
}
