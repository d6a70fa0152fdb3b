/*
 * Event handlers for the watch form's market grid. A double-click opens a window that depends on
 * the workspace and the clicked column: depth, option chain, chart, alerts, comments or an order
 * ticket. Rows are reordered by drag-and-drop across BeforeMouseDown, DragOver and DragDrop, which
 * share the fields _src, indexDelete, indexAddRow and IsExpNull. BeforeMouseDown starts the drag
 * and removes the original row only after DragDrop has inserted the copy. Other handlers load and
 * close the form, add instruments through a dialog, switch colour schemes, freeze columns, copy
 * the grid to the clipboard as link formulas and open the tick listing.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Microsoft.Win32;
using System.Data.Sql;
using C1.Win.C1FlexGrid.Classic;

namespace Trading
{
    /// <summary>
    /// Watch Class
    /// </summary>
    public partial class Watch : MagicForm
    {
        #region FO
        /// <summary>
        /// Mouse Double click event for Expanded Watch
        /// FO Segments
        /// </summary>
        /// <param name="sender">Sender </param>
        /// <param name="e">MouseEventArgs</param>
        private void fgcMarketAll_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Any failure in the dispatch below, including a missing row record, is logged and the
            // double-click does nothing.
            try
            {
                // Row 0 is the fixed header, so at least one data row must exist.
                if (fgcMarketAll.Rows > 1)
                {
                    // The Classic workspace ignores the clicked column and runs the single action
                    // chosen in the user's WatchDoubleClickOption setting. Any unrecognised option
                    // does nothing.
                    if (MdiTrading.m_ActiveWorkSpc.m_wrkSpcName == "Classic")
                    {
                        string WatchDoubleClickoption = Util.GetUltSetting("WatchDoubleClickOption");
                        if (WatchDoubleClickoption == "MBP")
                        {
                            frmMain.setMBPForm();
                        }
                        else if (WatchDoubleClickoption == "FOCHAIN")
                        {
                            frmMain.FOChainShow();
                        }
                        else if (WatchDoubleClickoption == "CHART")
                        {
                            // For CHART, a SHOWTHIRDPARTYGRAPH of 0 opens the built-in chart and 1
                            // opens the web chart. Any other value opens nothing.
                            int show3rdPartyGraph = Util.GetUltSettingInt("SHOWTHIRDPARTYGRAPH");
                            if (show3rdPartyGraph == 0)
                            {
                                CallNewChart();
                            }
                            else if (show3rdPartyGraph == 1)
                            {
                                CallWebChart();
                            }
                        }
                    }
                    else
                    {
                        // In other workspaces the active row's record drives the rest. The
                        // corporate and research forms are tried first, and the research result
                        // later stops the alert list from also opening.
                        CiRecord objCiRecord = GetActiveRow();
                        // Corporate Actions Form
                        CorporateFormData(e);

                        //Research Desk Form
                        bool boolResearch = ShowResearchDesk(e);

                        // FAO details workspaces skip the all-segments view.
                        if (!pWrkSpc.m_bFAODetailsWsp)
                        {
                            ShowAllFOSegments(e);
                        }
                        //market movement show
                        pWrkSpc.OnSelectedRowChange(objCiRecord, pWrkSpc.m_bSymbolChart);

                        // If any alert for this scrip is flagged for showing, a double-click on
                        // the current Alert cell opens the workspace's alert list. It then
                        // returns, so no comment or order window opens on the same click.
                        if (MdiTrading.DicAlert.ContainsKey(objCiRecord.p_strScripcode))
                        {
                            foreach (int Serialno in MdiTrading.DicAlert[objCiRecord.p_strScripcode].DicCreateAlert.Keys)
                            {
                                if (MdiTrading.DicAlert[objCiRecord.p_strScripcode].DicCreateAlert[Serialno].SetGetAlertShow)
                                {
                                    int colIdx = fgcMarketAll.ColumnCollection.IndexOf("Alert");
                                    // The clicked cell must be both the current cell and the cell
                                    // under the mouse, and research desk must not have opened.
                                    if ((fgcMarketAll.Rows > 1) && fgcMarketAll.Col == colIdx && fgcMarketAll.MouseCol == colIdx && fgcMarketAll.Row == fgcMarketAll.MouseRow && !boolResearch)
                                    {
                                        pWrkSpc.m_frmMdi.ViewAllAlerts(pWrkSpc.GetName());
                                        return;
                                    }
                                }
                            }
                        }
                        //Show Alert Form
                        if (objCiRecord != null && objCiRecord.p_SetAlert)
                        {
                            // This is a second route to the alert list, driven by the record's own
                            // p_SetAlert flag rather than the alert dictionary.
                            int colIdx = fgcMarketAll.ColumnCollection.IndexOf("Alert");
                            if ((fgcMarketAll.Rows > 1) && fgcMarketAll.Col == colIdx && fgcMarketAll.MouseCol == colIdx && fgcMarketAll.Row == fgcMarketAll.MouseRow && !boolResearch)
                            {
                                pWrkSpc.m_frmMdi.ViewAllAlerts(pWrkSpc.GetName());
                            }
                        }

                        //Show User Constant Form
                        if (objCiRecord != null && objCiRecord.p_SetComments)
                        {
                            // Comments are opened from the corporate column when the record
                            // carries comments.
                            int colIdx = fgcMarketAll.ColumnCollection.IndexOf("corporate");

                            if ((fgcMarketAll.Rows > 1) && fgcMarketAll.Col == colIdx && fgcMarketAll.MouseCol == colIdx && fgcMarketAll.Row == fgcMarketAll.MouseRow)
                            {
                                frmMain.setUserComments(objCiRecord);
                            }
                        }
                        //Show OrderEntry Bid form
                        if (fgcMarketAll.Col == fgcMarketAll.ColumnCollection.IndexOf("7"))
                        {
                            // Column "7" opens a buy order (first argument false) priced from the
                            // cell. An empty cell passes "0" as the price.
                            if ((fgcMarketAll.GetData(fgcMarketAll.Row, fgcMarketAll.Col)).ToString() == "")
                            {
                                frmMain.SetOrderWindow(false, "CASH", "", "0", "");
                            }
                            else
                            {
                                frmMain.SetOrderWindow(false, "CASH", "", (fgcMarketAll.GetData(fgcMarketAll.Row, fgcMarketAll.Col)).ToString(), "");
                            }
                        }
                        //Show OrderEntry Offer form
                        if (fgcMarketAll.Col == fgcMarketAll.ColumnCollection.IndexOf("9"))
                        {
                            // Column "9" opens a sell order (first argument true) with the same
                            // empty-cell-to-"0" rule.
                            if ((fgcMarketAll.GetData(fgcMarketAll.Row, fgcMarketAll.Col)).ToString() == "")
                            {
                                frmMain.SetOrderWindow(true, "CASH", "", "0", "");
                            }
                            else
                            {
                                frmMain.SetOrderWindow(true, "CASH", "", (fgcMarketAll.GetData(fgcMarketAll.Row, fgcMarketAll.Col)).ToString(), "");
                            }
                        }
                        // Column "10" opens the same sell-side order window as column "9".
                        if (fgcMarketAll.Col == fgcMarketAll.ColumnCollection.IndexOf("10"))
                        {
                            if ((fgcMarketAll.GetData(fgcMarketAll.Row, fgcMarketAll.Col)).ToString() == "")
                            {
                                frmMain.SetOrderWindow(true, "CASH", "", "0", "");
                            }
                            else
                            {
                                frmMain.SetOrderWindow(true, "CASH", "", (fgcMarketAll.GetData(fgcMarketAll.Row, fgcMarketAll.Col)).ToString(), "");
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error Watch Double click. Exception : " + ex.Message);
            }
        }
        #endregion

        private void Watch_Load(object sender, EventArgs e)
        {
            // The panel is sent behind so the grid shows in front of it.
            flp.SendToBack();
            //Make Add Symbol button enabled if there are exchanges for CM or MF
            bool boolEnable = false;
            // Add Symbol is enabled as soon as any current exchange is of type CM or MF. The loop
            // stops at the first match.
            foreach (ExchangeHelper eH in MdiTrading.CurrentExchanges.Values)
            {
                if ((eH.SetGetExgType.Equals("CM")) || (eH.SetGetExgType.Equals("MF")))
                {
                    boolEnable = true;
                    break;
                }
            }
            // Set TTVal Caption
            if (MdiTrading.TTV != "")
            {
                // Column "19" gets the TTV suffix in its caption, for example "TTVal(Lacs)" when
                // TTV is "Lacs".
                fgcMarketAll.ColumnCollection["19"].Caption = "TTVal(" + MdiTrading.TTV + ")";
            }
            // Only cascade-style workspaces restore saved form properties and expose the menu item
            // that saves them.
            if (pWrkSpc != null && pWrkSpc.m_wrkSpcStyle.ToString() == "STYLE_CASCADE")
            {
                SaveAndRestore3 saveRestore = new SaveAndRestore3();
                saveRestore.LoadFormProperties(this);
                saveformpropertytoolStripMenuItem1.Visible = true;
            }
            this.btnAddSymbol.Enabled = boolEnable;
            // The company-info context menu is built by CompanyProfile first, then extended by
            // this form's own CreateMenu.
            CompanyProfile.CreateMenu(contextMnuCompanyInfo);
            this.CreateMenu(contextMnuCompanyInfo);
        }

        private void Watch_FormClosing(object sender, FormClosingEventArgs e)
        {
            // In cascade style, a user-initiated close of a non-FAO watch asks for confirmation
            // unless the whole application is shutting down. Answering No minimises the form and
            // cancels the close, so the watch stays alive.
            if (MdiTrading.m_ActiveWorkSpc.m_wrkSpcStyle.ToString() == "STYLE_CASCADE")
            {
                if (!frmMain.AppClose && e.CloseReason == CloseReason.UserClosing)
                {
                    if (!b_FAOWatch)
                    {
                        if (MessageBox.Show("Do you want to close this watch permanently?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No)
                        {
                            this.WindowState = FormWindowState.Minimized;
                            e.Cancel = true;
                        }
                    }
                }
            }
            // FAO details watches stop their subscription on close and hand focus back to the
            // active workspace's watch grid.
            if (pWrkSpc.m_bFAODetailsWsp)
            {
                StopSubscribe();
                if (MdiTrading.m_ActiveWorkSpc != null && MdiTrading.m_ActiveWorkSpc.m_frmWatch != null)
                {
                    MdiTrading.m_ActiveWorkSpc.m_frmWatch.fgcMarketAll.Focus();
                }
            }
        }

        #region SectorWise
        private void mnuSetSymbol_Click(object sender, EventArgs e)
        {
            string exchCode = fgcMarketAll.get_TextMatrix(fgcMarketAll.Row, fgcMarketAll.ColumnCollection.IndexOf("Exchange"));
            string symCode = fgcMarketAll.get_TextMatrix(fgcMarketAll.Row, fgcMarketAll.ColumnCollection.IndexOf("symbolMarketAll"));
            // The selected row's record is passed to the MDI form to set up its symbol-details
            // workspace.
            pWrkSpc.m_frmMdi.SetSymolDetailsWsp(GetActiveRow());
        }
        #endregion

        private void btnAllSymbolAdd_Click(object sender, EventArgs e)
        {
            AddInstruments();
        }

        public void AddInstruments()
        {
            // The layout is marked changed before the dialog opens, even if the user later
            // cancels.
            MdiTrading.changed = true;

            // Max_Rows is passed to the dialog.
            AddInstruments frmAddInstruments = new AddInstruments(Max_Rows);

            if (MdiTrading.Arabic)
            {
                pWrkSpc.m_frmMdi.changeFormLayout(frmAddInstruments, true);
            }

            // A Sector workspace needs a sector name. Without one, a message box is shown and no
            // dialog opens.
            if (pWrkSpc.GetName().Equals("Sector"))
            {
                if (!SectorName.Equals(""))
                {
                    frmAddInstruments.SetCurrentInstruments(GetSymbolsRec(), SectorName);
                    // Both lists are emptied and then passed by reference, so the dialog fills
                    // them with this session's additions and deletions only.
                    a_AddSymWatch.Clear();
                    a_DeletedSymWatch.Clear();
                    frmAddInstruments.SetWatchInAddSymbol(ref a_AddSymWatch, ref a_DeletedSymWatch);
                    frmAddInstruments.ShowDialog();
                    // The changes are applied to the grid only when the dialog was closed with OK.
                    if (frmAddInstruments.isOkClick)
                    {
                        AddSymbolsToWatch(a_AddSymWatch, a_DeletedSymWatch);
                    }
                }
                else
                {
                    MessageBox.Show(MdiTrading.resources.GetString("message155"), MdiTrading.resources.GetString("message156"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                }
            }
            else
            {
                frmAddInstruments.SetCurrentInstruments(GetSymbolsRec(), "");
                a_AddSymWatch.Clear();
                a_DeletedSymWatch.Clear();
                frmAddInstruments.SetWatchInAddSymbol(ref a_AddSymWatch, ref a_DeletedSymWatch);
                frmAddInstruments.ShowDialog();
                if (frmAddInstruments.isOkClick)
                {
                    AddSymbolsToWatch(a_AddSymWatch, a_DeletedSymWatch);
                }
            }
        }

        private void btnAddInstruments_Click(object sender, EventArgs e)
        {
            AddInstruments();
        }

        public void HideFAOColumns()
        {
            // These six FAO-specific columns are hidden by index looked up from their names.
            fgcMarketAll.set_ColHidden(fgcMarketAll.ColumnCollection.IndexOf("instType"), true);
            fgcMarketAll.set_ColHidden(fgcMarketAll.ColumnCollection.IndexOf("expDate"), true);
            fgcMarketAll.set_ColHidden(fgcMarketAll.ColumnCollection.IndexOf("strike"), true);
            fgcMarketAll.set_ColHidden(fgcMarketAll.ColumnCollection.IndexOf("optType"), true);
            fgcMarketAll.set_ColHidden(fgcMarketAll.ColumnCollection.IndexOf("28"), true);
            fgcMarketAll.set_ColHidden(fgcMarketAll.ColumnCollection.IndexOf("90"), true);
        }

        public void ShowFAOColumns(string strExgname)
        {
            // Only expDate is unhidden for every exchange, and column "90" only for NMCE. The
            // other FAO columns stay hidden.
            fgcMarketAll.set_ColHidden(fgcMarketAll.ColumnCollection.IndexOf("expDate"), false);
            if (strExgname.Equals("NMCE"))
            {
                fgcMarketAll.set_ColHidden(fgcMarketAll.ColumnCollection.IndexOf("90"), false);
            }
        }

        private void fgcMarketAll_MouseDown(object sender, MouseEventArgs e)
        {
            // With the Arabic layout the current column is set from the mouse column explicitly
            // before the row is selected.
            if (MdiTrading.Arabic)
            {
                fgcMarketAll.Col = fgcMarketAll.MouseCol;
            }
            SetSelectRow();
        }

        /// <summary>
        /// The whole form is repainted when the grid or system colours change.
        /// </summary>
        private void fgcMarketAll_BackColorChanged(object sender, EventArgs e)
        {
            this.Refresh();
        }

        private void Watch_SystemColorsChanged(object sender, EventArgs e)
        {
            this.Refresh();
        }

        private void contextmnuClassicView_Click(object sender, EventArgs e)
        {
            // The flag is set to true just before, so the black classic colours below are always
            // applied on this path.
            b_isClassic = true;
            MdiTrading.changed = true;
            // Font size 9 is used for the classic view.
            ClassicView(fgcMarketAll, b_isClassic, 9);
            if (b_isClassic)
            {
                fgcMarketAll.BackColor = Color.Black;
                fgcMarketAll.BackColorAlternate = Color.Black;
                fgcMarketAll.ForeColor = Color.White;
            }
            SetRowIdx();
        }
        /// <summary>
        /// Applies one of two schemes to the given grid. The classic scheme is black with navy
        /// selection and no body grid lines. The other scheme takes its back colours from the
        /// current theme's settings when a theme is set, or from fixed defaults otherwise.
        /// </summary>
        private void ClassicView(C1FlexGridClassic fgcflex, bool b_IsClassic, float fontsize)
        {
            if (b_IsClassic)
            {
                fgcflex.BackColorBkg = Color.Black;
                fgcflex.Styles.Fixed.ForeColor = Color.LightGray;
                fgcflex.GridLines = C1.Win.C1FlexGrid.Classic.GridStyleSettings.flexGridNone;
                fgcflex.GridLinesFixed = C1.Win.C1FlexGrid.Classic.GridStyleSettings.flexGridFlat;
                fgcflex.BackColorFixed = Color.FromArgb(-5658199);
                fgcflex.Font = new Font("Tahoma", fontsize, FontStyle.Bold);
                fgcflex.ForeColorSel = Color.White;
                fgcflex.Styles.Fixed.ForeColor = Color.FromArgb(-16777216);
                fgcflex.GridColorFixed = Color.FromArgb(-8355712);
                fgcflex.BackColorSel = Color.Navy;
                fgcMarketAll.Styles.Search.BackColor = fgcMarketAll.BackColorSel;
                fgcflex.Styles.Focus.BackColor = Color.Navy;
                fgcflex.GridColor = Color.FromArgb(-2830136);
                fgcflex.Styles.Fixed.Font = new Font("Tahoma", 8);
                fgcflex.SheetBorder = System.Drawing.Color.Transparent;
                fgcflex.Refresh();
            }
            else
            {
                if (!String.IsNullOrEmpty(MdiTrading.strThemes))
                {
                    // Theme colours are stored as strings and parsed to ARGB integers. A theme
                    // name missing from DicTeamsettings or a non-numeric value throws here.
                    fgcflex.BackColorAlternate = Color.FromArgb(Int32.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorAlternate));
                    fgcflex.BackColorBkg = Color.FromArgb(Int32.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorBkg));
                    fgcflex.BackColor = Color.FromArgb(Int32.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColor));
                }
                else
                {
                    fgcflex.BackColor = Color.FromArgb(-1);
                    fgcflex.BackColorAlternate = Color.FromArgb(-1969666);
                    fgcflex.BackColorBkg = Color.FromArgb(-1969666);
                    fgcflex.BackColorFixed = Color.DarkGray;
                    fgcflex.BackColorSel = Color.FromArgb(-6751336);
                }
                fgcflex.Styles.Fixed.ForeColor = System.Drawing.Color.Black;
                fgcflex.GridLines = C1.Win.C1FlexGrid.Classic.GridStyleSettings.flexGridFlat;
                fgcflex.GridLinesFixed = C1.Win.C1FlexGrid.Classic.GridStyleSettings.flexGridFlat;
                fgcflex.BackColorFixed = Color.FromArgb(-5658199);

                // The body font is first set from fontsize and then reset further down to Tahoma 9
                // bold, so the font ends as Tahoma 9 bold whatever fontsize is passed.
                fgcflex.Font = new Font("Tahoma", fontsize, FontStyle.Bold);
                fgcflex.ForeColor = System.Drawing.Color.Black;
                fgcflex.ForeColorSel = System.Drawing.Color.Black;
                fgcflex.Styles.Fixed.ForeColor = Color.FromArgb(-16777216);
                fgcflex.GridColorFixed = Color.FromArgb(-8355712);

                fgcflex.Styles.Focus.BackColor = Color.FromArgb(-6751336);
                fgcflex.GridColor = Color.FromArgb(-2830136);
                fgcflex.Styles.Fixed.Font = new Font("Tahoma", 8);
                fgcflex.SheetBorder = SystemColors.ControlDark;
                fgcflex.Styles.Fixed.Font = new Font("Tahoma", 8);
                fgcflex.Font = new Font("Tahoma", 9, FontStyle.Bold);
                fgcflex.Refresh();
            }
        }
        private void contextMnuFreezeColumn_Click(object sender, EventArgs e)
        {
            // Freezes every column up to and including the selection's last column. For example,
            // ColSel 3 gives Frozen 4, which covers columns 0 to 3.
            fgcMarketAll.ColumnCollection.Frozen = fgcMarketAll.ColSel + 1;
        }
        private void contextMnuUnfreezeColumn_Click(object sender, EventArgs e)
        {
            // Unfreezing leaves one column frozen instead of none.
            fgcMarketAll.ColumnCollection.Frozen = 1;
        }
        private void fgcMarketAll_MouseHover(object sender, EventArgs e)
        {
            try
            {
                // Shows a hand cursor and a "Show all Alerts" tooltip while the mouse rests on the
                // current Alert cell of a scrip with an active alert. Exceptions are swallowed, so
                // hovering never raises errors.
                CiRecord objCiRecord = GetActiveRow();
                if (objCiRecord != null && MdiTrading.DicAlert.ContainsKey(objCiRecord.p_strScripcode))
                {
                    foreach (int Serialno in MdiTrading.DicAlert[objCiRecord.p_strScripcode].DicCreateAlert.Keys)
                    {
                        if (MdiTrading.DicAlert[objCiRecord.p_strScripcode].DicCreateAlert[Serialno].SetGetAlert)
                        {
                            int colIdx = fgcMarketAll.ColumnCollection.IndexOf("Alert");

                            if ((fgcMarketAll.Rows > 1) && fgcMarketAll.Col == colIdx && fgcMarketAll.MouseCol == colIdx && fgcMarketAll.Row == fgcMarketAll.MouseRow)
                            {
                                this.Cursor = System.Windows.Forms.Cursors.Hand;
                                tooltipShowAlert.SetToolTip(fgcMarketAll, "Show all Alerts");
                            }
                        }
                    }
                }
            }
            catch { }
        }
        private void fgcMarketAll_MouseLeave(object sender, EventArgs e)
        {
            // Restores the normal cursor and clears any alert tooltip set on hover.
            this.Cursor = System.Windows.Forms.Cursors.Arrow ;
            tooltipShowAlert.RemoveAll();
        }
        private void fgcMarketAll_BeforeMouseDown(object sender, BeforeMouseDownEventArgs e)
        {
            try
            {
                // Records whether the pressed row has a null expDate, so DragDrop can restore the
                // null after rebuilding the row from clip text.
                IsExpNull = false;
                int colIdx = fgcMarketAll.ColumnCollection.IndexOf("Alert");
                int colIdxCorp = fgcMarketAll.ColumnCollection.IndexOf("corporate");
                int colIdxFAO = fgcMarketAll.ColumnCollection.IndexOf("instType");
                int colIndex = fgcMarketAll.MouseCol;
                int rowIndex = fgcMarketAll.MouseRow;
                if (rowIndex > 0)
                {
                    IsExpNull = fgcMarketAll.GetData(rowIndex, "expDate") == null ? true : false;
                }
                // Clicks on the Alert, corporate or instType columns, double-clicks and an empty
                // grid clear the current row and start no drag.
                if (colIndex == colIdx || colIndex == colIdxCorp || colIndex == colIdxFAO || e.Clicks == 2 || fgcMarketAll.Rows <= 1)
                {
                    fgcMarketAll.Row = -1;
                }
                else
                {
                    if (e.Button == MouseButtons.Left)
                    {
                        C1FlexGridClassic fg = sender as C1FlexGridClassic;
                        HitTestInfo hti = fg.HitTest(e.X, e.Y);
                        if (hti.Type == HitTestTypeEnum.Cell)
                        {
                            int r = hti.Row;
                            // The whole row is selected so that fg.Clip carries every cell of the
                            // dragged row as the drag data.
                            fg.Select(r, 0, r, fg.Cols - 1, false);
                            indexDelete = r;
                            _src = fg;
                            // start drag'n'drop if left button pressed
                            DragDropEffects ddFx = fg.DoDragDrop(fg.Clip, DragDropEffects.Move);
                            // The original row is removed only for a completed move by this grid
                            // to a different position. For example, moving row 5 onto row 2
                            // inserts the copy at 2, pushing the original to 6, so indexDelete
                            // becomes 6 before removal.
                            if (_src != null && ddFx == DragDropEffects.Move && indexAddRow != indexDelete && fg.Row != indexAddRow - 1)
                            {
                                fg.Row = indexAddRow;
                                if (indexDelete > indexAddRow && indexAddRow > -1)
                                    indexDelete++;
                                fg.RemoveItem(indexDelete);
                                // Row indexes are renumbered and the layout is marked changed
                                // after a successful move.
                                SetRowIdx();
                                MdiTrading.changed = true;
                            }
                            _src = null;
                        }

                    }
                    // After the mouse-down is handled, the pressed cell is selected with a light
                    // focus rectangle, or the focus rectangle is hidden when there is no data row.
                    if (fgcMarketAll.Rows > 1 && rowIndex > 0)
                    {
                        fgcMarketAll.Select(rowIndex, colIndex);
                        fgcMarketAll.FocusRect = FocusRectEnum.Light;
                        fgcMarketAll.Focus();
                    }
                    else
                    {
                        fgcMarketAll.FocusRect = FocusRectEnum.None;
                    }
                }
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, ex.ToString());
            }
        }
        private void fgcMarketAll_DragOver(object sender, DragEventArgs e)
        {
            // Only string data from a drag started in this grid is accepted as a move. A drag from
            // anywhere else is refused.
            if (_src != null)
            {
                if (e.Data.GetDataPresent(typeof(string)))
                {
                    e.Effect = DragDropEffects.Move;
                }
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }
        private void fgcMarketAll_DragDrop(object sender, DragEventArgs e)
        {
            C1FlexGridClassic fg = sender as C1FlexGridClassic;
            // The drop point comes in screen coordinates and is converted to grid coordinates for
            // the hit test.
            Point pt = fg.PointToClient(new Point(e.X, e.Y));
            HitTestInfo hti = fg.HitTest(pt.X, pt.Y);
            int dropRow = hti.Row;
            // A drop on the header (row 0) becomes row 1. A drop below the last row (hit row -1)
            // appends at fg.Rows.
            if (dropRow < 1 && dropRow > -1)
            {
                dropRow = 1;
            }
            else if (dropRow < 0)
            {
                dropRow = fg.Rows;
            }
            indexAddRow = dropRow;
            // Nothing is inserted when the row is dropped on itself, or just below itself when it
            // is already the last row.
            if (indexAddRow == indexDelete || (fg.Row == indexAddRow - 1 && fg.Row == fg.Rows - 1))
            {
                return;
            }
            // When moving down, the insertion index is raised by one so the row lands after the
            // target. For example, row 3 dropped on row 6 is inserted at 7, and removing row 3
            // leaves it at 6.
            if (indexDelete < indexAddRow && indexAddRow > -1 && indexAddRow < fg.Rows)
            {
                indexAddRow++;
            }
            // keep images and colours of the moved row
            Image imgSymbol = fg.GetCellImage(indexDelete, fgcMarketAll.ColumnCollection.IndexOf("symbolMarketAll"));
            Image imgAlert = fg.GetCellImage(indexDelete, fgcMarketAll.ColumnCollection.IndexOf("Alert"));
            Image imgCorporate = fg.GetCellImage(indexDelete, fgcMarketAll.ColumnCollection.IndexOf("corporate"));
            Color colorSymbol = (Color)fg.get_Cell(CellPropertySettings.flexcpForeColor, indexDelete, fgcMarketAll.ColumnCollection.IndexOf("symbolMarketAll"));
            Color colorSeries = (Color)fg.get_Cell(CellPropertySettings.flexcpForeColor, indexDelete, fgcMarketAll.ColumnCollection.IndexOf("Series"));
            fg.AddItem((string)e.Data.GetData(typeof(string)), indexAddRow);
            if (IsExpNull)
            {
                // Restores the null expDate that AddItem would otherwise replace with text from
                // the clip.
                fg.SetData(indexAddRow, "expDate", null);
            }
            fg.SetCellImage(indexAddRow, fgcMarketAll.ColumnCollection.IndexOf("symbolMarketAll"), imgSymbol);
            fg.SetCellImage(indexAddRow, fgcMarketAll.ColumnCollection.IndexOf("Alert"), imgAlert);
            fg.SetCellImage(indexAddRow, fgcMarketAll.ColumnCollection.IndexOf("corporate"), imgCorporate);
            fgcMarketAll.set_Cell(CellPropertySettings.flexcpForeColor, indexAddRow, fgcMarketAll.ColumnCollection.IndexOf("symbolMarketAll"), indexAddRow, fgcMarketAll.ColumnCollection.IndexOf("symbolMarketAll"), colorSymbol);
            fgcMarketAll.set_Cell(CellPropertySettings.flexcpForeColor, indexAddRow, fgcMarketAll.ColumnCollection.IndexOf("Series"), indexAddRow, fgcMarketAll.ColumnCollection.IndexOf("Series"), colorSeries);
            fg.Col = fg.MouseCol;
        }
        private void fgcMarketAll_DragLeave(object sender, EventArgs e)
        {
            // Clearing _src stops BeforeMouseDown from deleting the source row once the drag
            // leaves the grid.
            _src = null;
        }
        public void FlexToClip()
        {
            // Builds tab-separated text: a header of visible column captions, then one line per
            // displayed record, put on the clipboard as a plain string object.
            string strcopied = "";
            foreach (Column c in fgcMarketAll.ColumnCollection)
            {
                if (c.Visible)
                {
                    // Alert and corporate are left out of the header. The row loop below writes
                    // nothing for them either, so the columns stay aligned.
                    if (!(c.Name.Equals("Alert") || c.Name.Equals("corporate")))
                    {
                        strcopied += c.Caption + "\t";
                    }
                }
            }
            strcopied += "\n";
            foreach (CiRecord r in m_arDispRecords.Values)
            {
                foreach (Column c in fgcMarketAll.ColumnCollection)
                {
                    if (c.Visible &&
                        !(c.Name.Equals("Alert") ||
                       c.Name.Equals("corporate") ||
                       c.Name.Equals("symbolMarketAll") ||
                       c.Name.Equals("Exchange") ||
                       c.Name.Equals("instType") ||
                       c.Name.Equals("expDate") ||
                       c.Name.Equals("strike") ||
                       c.Name.Equals("optType")))
                    {
                        // Each visible data column becomes a link formula shaped like an Excel DDE
                        // reference. For example, RIC "ABC" and column "7" give =FLIP|ABC!'7'.
                        strcopied += "=FLIP|" + r.p_RIC + "!'" + c.Name + "'" + "\t";
                    }
                    else if (c.Visible && c.Name.Equals("symbolMarketAll"))
                    {
                        strcopied += r.p_strName + "\t";
                    }
                    else if (c.Visible && c.Name.Equals("Exchange"))
                    {
                        strcopied += r.p_Exchange + "\t";
                    }
                    else if (c.Visible && c.Name.Equals("instType"))
                    {
                        strcopied += r.p_instType + "\t";
                    }
                    else if (c.Visible && c.Name.Equals("expDate"))
                    {
                        strcopied += r.p_expDate + "\t";
                    }
                    else if (c.Visible && c.Name.Equals("optType"))
                    {
                        strcopied += r.p_optType + "\t";
                    }
                    else if (c.Visible && c.Name.Equals("strike"))
                    {
                        strcopied += r.p_strikePrice + "\t";
                    }
                }
                strcopied += "\n";
            }
            System.Windows.Forms.Clipboard.SetDataObject(strcopied, false);
            // Sets the application's FlipDDEEnable flag after the clipboard is filled.
            MdiTrading.FlipDDEEnable = true;
        }
        public void SetActiveWatch()
        {
            // Makes this form the active workspace's watch, which other handlers use to find the
            // grid to focus.
            MdiTrading.m_ActiveWorkSpc.m_frmWatch = this;
        }

        private void contextMnuShowTickListing_Click(object sender, EventArgs e)
        {
            SaveAndRestore3 saveRestore = new SaveAndRestore3();
            // A single tick-listing window is kept on the main form. It is created on first use
            // and its closing handler clears the reference so a later click creates a new one.
            if (frmMain.m_TickListing == null)
            {
                frmMain.m_TickListing = new TickListings();
                frmMain.m_TickListing.FormClosing += new FormClosingEventHandler(marketMovement_FormClosing);
            }
            // The window is filled only when the active workspace has a selected row. The row's
            // exchange helper supplies that scrip's symbol details.
            CiRecord objSymRec = MdiTrading.m_ActiveWorkSpc.GetActiveRow();
            if (objSymRec != null)
            {
                ExchangeHelper eh = MdiTrading.CurrentExchanges[objSymRec.p_Exchange];
                frmMain.m_TickListing.LoadInitialData(eh.GetSymbolDetails(objSymRec.p_strScripcode));
                frmMain.m_TickListing.b_AfterLoad = true;
                frmMain.RecalcLayout(frmMain.m_TickListing);
                if (MdiTrading.Arabic)
                {
                    frmMain.changeFormLayout(frmMain.m_TickListing, true);
                }
                frmMain.mnumarketMovement.Checked = true;
                frmMain.m_TickListing.Visible = true;
                frmMain.m_TickListing.BringToFront();
                frmMain.m_TickListing.Show();
            }
        }
        void marketMovement_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Unchecks the market-movement menu and drops the window reference. Focus goes to the
            // panel when heatmap is set, otherwise to the active watch grid.
            frmMain.mnumarketMovement.Checked = false;
            frmMain.m_TickListing = null;
            if (heatmap)
            {
                flp.Focus();
            }
            else
            {
                if (MdiTrading.m_ActiveWorkSpc != null && MdiTrading.m_ActiveWorkSpc.m_frmWatch != null)
                {
                    MdiTrading.m_ActiveWorkSpc.m_frmWatch.fgcMarketAll.Focus();
                }
            }
        }

        private void fgcMarketAll_KeyPress(object sender, KeyPressEventArgs e)
        {

        }
    }
}
