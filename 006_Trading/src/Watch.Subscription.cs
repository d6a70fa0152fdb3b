/*
 * Runs a watch window's ranked symbol list, its heat-map view and a few row menus. SubscribeNewRIC
 * first tears down any earlier list, then builds a rank record, labels the toolbar and picks grid
 * columns. It then resolves that record's RIC through the exchange helper and calls SetMaxRows to
 * create the display rows before subscribing. Display records and their RecordUpdaters are paired
 * by key: the record with p_Key k is shown in grid row k and updated by m_arUpdate[k - 1]. The
 * resubscribe, unsubscribe and clearing methods rely on that pairing. BtnMarketMap_Click swaps the
 * grid for the flp panel, whose tiles can be reordered by drag and drop.
 */
using C1.Win.C1FlexGrid;
using FEAPI;
using Logging;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
namespace Trading
{
    public partial class Watch : MagicForm
    {
        #region Variable

        private delegate void SectorSymbolAdd(List<string> lst_Symbols);
        private delegate void FAOSymbolDetails(List<SelectedSymbol> a_SymAddToWatch, CiRecord a_rec);
        private delegate void SubscribeSymbolsThread(SubscriptionRequest m_subscriptionRequest);
        private delegate void HeatmapUpdateDelegate(Panel pnl);
        private delegate void DoUpdateDelegate(CiRecord a_rec);
        private delegate void TimerDelegate(int nIDEvent);
        #endregion

        /// <summary>
        /// Resubscribes the selected grid row by parsing its hidden "Key" cell; int.Parse throws if
        /// that cell holds non-numeric text. In conditional, custom-index and portfolio workspaces,
        /// a record whose p_strName is set is left alone. The updater is only used when the
        /// record's own key matches the cell text.
        /// </summary>
        public void ResuscribeSymbol(object sender, EventArgs e)
        {
            MdiTrading.changed = true;
            IsChanged = true;
            // Row 0 is the heading row that SubscribeNewRIC keeps when it resets Rows to 1, so
            // only rows from 1 up are data.
            if (fgcMarketAll.Row > 0)
            {
                int nRow = fgcMarketAll.Row;
                string sKey = fgcMarketAll.get_TextMatrix(nRow, fgcMarketAll.ColumnCollection.IndexOf("Key")).ToString();
                if (sKey.Equals(""))
                    return;
                int nKey = int.Parse(sKey);
                CiRecord rec = m_arDispRecords[nKey];

                if (pWrkSpc.m_bConditional || pWrkSpc.m_bCustomIndex || pWrkSpc.m_bMyPortfolioWsp)
                {
                    if (rec.p_strName != "")
                        return;
                }

                if (sKey.Equals(rec.p_Key.ToString()))
                {
                    // Keys start at 1 and updaters at index 0, so key 3 uses m_arUpdate[2].
                    RecordUpdater recUp = m_arUpdate[nKey - 1];
                    recUp.Resuscribe();
                }

                
            }
            // These counts are logged even when no row was selected or the method skipped the
            // resubscribe.
            MdiTrading.pLogger.WriteLine(LogType.Info, " RecordUpdater count after  Resuscribe " + m_arUpdate.Count.ToString());
            MdiTrading.pLogger.WriteLine(LogType.Info, " CiRecord count after  Resuscribe " + m_arDispRecords.Count.ToString());
        }

        /// <summary>
        /// Takes the row from the active workspace, which need not be this window.
        /// </summary>
        private void contextmenuTickGraph_Click(object sender, EventArgs e)
        {
            frmMain.SetTickGraphDetails(MdiTrading.m_ActiveWorkSpc.GetActiveRow());
        }

        #region Built-In Watch Form Methods Functions And Events

        /// <summary>
        /// Unsubscribes every row record that has a RIC in one batched, unlogged request. Each
        /// updater is reached at p_Key - 1, with RemoveSubject set to the record's RIC. It then
        /// empties all records and grid cells and turns sorting off. It depends on SetMaxRows
        /// having filled the first MAX_ROWS slots of m_arDispRecs.
        /// </summary>
        public void StopSubscribeRIC()
        {
            SubscriptionRequest request = new SubscriptionRequest(SubscriptionReqType.Unsubscribe);
            request.LogThisRequest = false;
            for (int nkey = 0; nkey < MAX_ROWS; nkey++)
            {
                CiRecord rec = m_arDispRecs[nkey];

                if (rec.p_RIC != "")
                {
                    this.m_arUpdate[rec.p_Key - 1].RemoveSubject = rec.p_RIC;
                    request.Add(this.m_arUpdate[rec.p_Key - 1]);
                }
            }
            // The request is sent even when no record had a RIC.
            MdsRequests.Subscribe(request);

            for (int i = 0; i < MAX_ROWS; i++)
            {
                CiRecord rec = m_arDispRecs[i];
                rec.ResetContent();
            }
            // Clears from row 1 to the last cell, so the heading row survives.
            fgcMarketAll.Clear(ClearFlags.Content, 1, 0, fgcMarketAll.Rows - 1, fgcMarketAll.Cols - 1);
            fgcMarketAll.AllowSorting = AllowSortingEnum.None;
            fgcMarketAll.Refresh();
        }

      
        /// <summary>
        /// Starts a ranked list for an exchange, topic and instrument type.
        /// </summary>
        public void SubscribeNewRIC(string strExchange, string TopType, string FAOType)
        {
            // More than the heading row means an earlier list exists. Its rows are unsubscribed,
            // the rank subscription is stopped, and the shared collections and grid are emptied
            // before the new list is built. SetMaxRows appends to m_arUpdate, so the key-to-index
            // pairing depends on this clear.
            if (fgcMarketAll.Rows > 1)
            {
                 this.StopSubscribeRIC();
                 this.StopSubscribe();
                 this.m_arDispRecords.Clear();
                 this.m_arUpdate.Clear();
                 this.childRic.Clear();
                 this.fgcMarketAll.Rows = 1;
            }
            // A fresh rank record holding only field 35 is bound by reference to a fresh updater
            // on each call.
            m_RankRecord = new CiRecord();
            this.m_RankUpdater = new RecordUpdater();
            this.m_RankUpdater.SetDisplayRecord(ref m_RankRecord);
            CiField fieldRNK = new CiField(35);
            m_RankRecord.Add(35, ref fieldRNK, 0);

            exchange=strExchange;

            this.topic = TopType;
            m_strExchange = strExchange;
            m_TopType = TopType;
            m_FAOType = FAOType;
            // For an unknown exchange the method stops here. The exchange and topic fields are
            // already stored, but no label, columns, rows or subscription are set up.
            if (MdiTrading.CurrentExchanges.ContainsKey(strExchange))
                a_ExgHelper = MdiTrading.CurrentExchanges[strExchange];
            else
                return;

            // The action watch's and the Top Rankings' types get a toolbar label; any other value
            // leaves the label as it was.
            switch (TopType)
            {
                case "52H":
                    ToolStripLabelSet("52 week High", strExchange);
                    break;
                case "52L":
                    ToolStripLabelSet("52 week Low", strExchange);
                    break;
                case "IC":
                    ToolStripLabelSet("Intra Day Calls", strExchange);
                    break;
                case "TL":
                    ToolStripLabelSet(this is TopRankWatch ? "Top Losers" : "Volume increased 10%", strExchange);
                    break;
                case "TG":
                    ToolStripLabelSet("Top Gainers", strExchange);
                    break;
                case "TA":
                    ToolStripLabelSet("Most Active", strExchange);
                    break;
                case "TVL":
                    ToolStripLabelSet("Top Value", strExchange);
                    break;

            }


            // Runs before the RIC lookup and needs a_ExgHelper, which is assigned just above.
            LoadColumnDetails(strExchange, FAOType);

           // The topic, exchange and instrument type are put on the record before it is passed by
           // reference to the RIC lookup.
           m_RankRecord.p_strName = TopType;
            m_RankRecord.p_Exchange = strExchange;
            m_RankRecord.p_instType = FAOType;
            // A Top Rankings window takes the exchange's top list of its category and
            // instrument type ("TP"); the action watch, the movers and shakers.
            if (this is TopRankWatch)
                a_ExgHelper.GetRIC(ref m_RankRecord, "TP");
            else
                a_ExgHelper.GetMoversShakersRic(ref m_RankRecord, TopType);

            m_RankRecord.m_bTopRankUpdateRec = true;
            
            m_RankRecord.SetDisplayForm(this);
            // The grid is cut back to the heading row so that SetMaxRows' added rows line up with
            // keys 1 to MAX_ROWS. Subscribing comes last, after the rows and updaters exist.
            fgcMarketAll.Rows = 1;
            SetMaxRows();
            m_RankUpdater.Subscribe();
        }


        /// <summary>
        /// While subscribe MaxRows gets call
        /// </summary>
        /// 
        public void SetMaxRows()
        {
            // The array is sized MAX_ROW_COUNT, but only the first MAX_ROWS entries are filled.
            // Example: index 0 gets key and row index 1, the first added grid row, and the updater
            // appended next to m_arUpdate. Each updater is flagged as a top-rank request, and
            // m_RecUpdater ends up holding the last one created.
            m_arDispRecs = new CiRecord[MAX_ROW_COUNT];
            for (int nIndex = 0; nIndex < MAX_ROWS; nIndex++)
            {
                m_arDispRecs[nIndex] = new CiRecord();

                m_arDispRecs[nIndex].LoadFIDs(MdiTrading.WatchFid);

                m_arDispRecs[nIndex].SetDisplayForm(this);
                m_arDispRecs[nIndex].p_Key = nIndex + 1;
                m_arDispRecs[nIndex].p_RowIndex = nIndex + 1;
                fgcMarketAll.AddItem(" ");
                m_RecUpdater = new RecordUpdater();
                m_RecUpdater.IsTopRankRequest = true;
                m_RecUpdater.SetDisplayRecord(ref m_arDispRecs[nIndex]);
                m_arUpdate.Add(m_RecUpdater);
            }
        }


        /// <summary>
        /// Sends an unsubscribe for the rank updater only if one exists and its RemoveSubject is
        /// not empty; otherwise nothing is sent.
        /// </summary>
        public void UnSubscribeOLDRIC()
        {
            if (m_RankUpdater != null)
            {
                SubscriptionRequest request = new SubscriptionRequest(SubscriptionReqType.Unsubscribe);
                if (!m_RankUpdater.RemoveSubject.Equals(""))
                {
                    request.Add(this.m_RankUpdater);
                    MdsRequests.Subscribe(request);
                }
            }
        }

        /// <summary>
        /// Hides every grid column except the named ones, whose hidden state is left as it was
        /// rather than forced visible. Exchanges whose code ends in "FO" or "MCX" get the FAO
        /// columns shown, all others hidden. Column "28" is shown only when the current helper's
        /// type is "FO". It reads a_ExgHelper, so that field must already be set.
        /// </summary>
        public void LoadColumnDetails(string CurrentExg, string FAOType)
		{
            int nFor;

			foreach (C1.Win.C1FlexGrid.Column drCol in fgcMarketAll.ColumnCollection)
			{
				if (!drCol.Name.Equals("10") && !drCol.Name.Equals("12") && !drCol.Name.Equals("20") && !drCol.Name.Equals("19") && !drCol.Name.Equals("17") && !drCol.Name.Equals("22") && !drCol.Name.Equals("symbolMarketAll") && !drCol.Name.Equals("DisplaySymbol") && !drCol.Name.Equals("Series"))
				{
					nFor = drCol.Index;
					fgcMarketAll.set_ColHidden(nFor, true);
				}

			}

            if (CurrentExg.EndsWith("FO") || CurrentExg.EndsWith("MCX"))
			{
                ShowFAOColumns(FAOType);
			} 
            else
            {
                HideFAOColumns();
            }

            if (a_ExgHelper.SetGetExgType == "FO")
                fgcMarketAll.set_ColHidden(fgcMarketAll.ColumnCollection.IndexOf("28"), false);
            else
                fgcMarketAll.set_ColHidden(fgcMarketAll.ColumnCollection.IndexOf("28"), true);

        }

        public void ToolStripLabelSet(string strlabel, string exchange)
        {
            
            // Example: "Top Gainers" with exchange X gives "Top Gainers  X", with two spaces.
            tslblSector.Text = strlabel + "  " + exchange;
            tsSector.Visible = true;
        }


        /// <summary>
        /// Unlike the public overload, this one skips records without a RIC and rows scrolled
        /// outside TopRow..BottomRow. It also does not set IsChanged or write to the log.
        /// </summary>
        private void ResuscribeSymbol()
        {
            MdiTrading.changed = true;
            if (fgcMarketAll.Row > 0)
            {
                int nRow = fgcMarketAll.Row;
                string symbol = fgcMarketAll.get_TextMatrix(nRow, fgcMarketAll.ColumnCollection.IndexOf("Key")).ToString();
                if (!symbol.Equals(""))
                {
                   
                        int nKey = int.Parse(symbol);
                        CiRecord rec = m_arDispRecords[nKey];

                        if (rec.p_RIC != "")
                        {
                            if (nRow >= fgcMarketAll.TopRow && nRow <= fgcMarketAll.BottomRow)
                            {
                                RecordUpdater recUp = m_arUpdate[nKey - 1];
                                recUp.Resuscribe();
                            }
                        }
                }
            }
        }

        /// <summary>
        /// Sets up the toolbar for the movers-and-shakers view: the classic strip and sector
        /// buttons are hidden, and the action watch button is shown.
        /// </summary>
        public void ActionWatchToolStripSetting()
        {
            tstripClassic.Visible = false;
            this.tslblSector.Text = "Movers And Shakers";
            tsSector.Visible = true;
            btnAllSymbolAdd.Visible = false;
            btnAddSector.Visible = false;
            btnAddSectorSymbol.Visible = false;
            btnDeleteSectorSymbol.Visible = false;
            btn_ActionWatch.Visible = true;
        }

        #endregion

        private delegate void DosecurityUpdateDelegate(ArrayList a_fldValist);
     

        private void btn_ActionWatch_Click(object sender, EventArgs e)
        {
            Trading.Movers_and_Shakers.frmActionWatch frm = new Trading.Movers_and_Shakers.frmActionWatch(frmMain, this);
            frm.Show();
        }

        private void flp_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Copy;
        }

        /// <summary>
        /// Moves the dragged tile, whose name comes as string drag data, to the slot of the tile
        /// under the drop point. It then rebuilds flp's children in the new order. The [0] index
        /// throws if no control carries that name.
        /// </summary>
        private void flp_DragDrop(object sender, DragEventArgs e)
        {
            bool flag = true;
            if (flag == true)
            {
                MdiTrading.changed = true;
                flag = false;
                List<Control> ctrls = new List<Control>(flp.Controls.Count);
                foreach (Control ctrl in flp.Controls)
                {
                    ctrls.Add(ctrl);
                }

                for (int j = 0; j < ctrls.Count; j++)
                {
                    // PointToClient gives form coordinates. Subtracting flp's position gives the
                    // panel's own coordinates when flp sits directly on the form.
                    Point loc = this.PointToClient(new Point(e.X, e.Y));
                    if (ctrls[j].Bounds.Contains(loc.X - flp.Left, loc.Y - flp.Top))
                    {
                        string ind = (string)e.Data.GetData(typeof(string));
                        Control xe = this.Controls.Find(ind, true)[0];
                        
                        Control panel = ctrls[j];
                        int from = ctrls.IndexOf(xe);
                        // Inserting first shifts the old copy up by one when it lay at or after j.
                        // Example: [A,B,C] dropping C (from 2) on A (j 0) gives [C,A,B,C]; index 3
                        // is removed, leaving [C,A,B]. Dropping A (from 0) on C (j 2) gives
                        // [A,B,A,C]; index 0 is removed, leaving [B,A,C].
                        ctrls.Insert(j, xe);
                        ctrls.RemoveAt(from < j ? from : from + 1);
                        flp.Controls.Clear();
                        List<Control> lstFlpControls = new List<Control>();
                        for (int i = 0; i < ctrls.Count; i++)
                        {
                            flp.Controls.Add(ctrls[i]);
                            lstFlpControls.Add(ctrls[i]);
                        }
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Toggles between grid and heat map, using heatmap as the state. Turning it on wires the
        /// panel's drag and focus handlers, recolours and lays out the tiles, and hides the
        /// grid-editing buttons. The button then offers a way back to Market Watch. Turning it off
        /// sends the panel back and restores the buttons and the saved heatmapimage.
        /// </summary>
        private void BtnMarketMap_Click(object sender, EventArgs e)
        {
     
            if (heatmap == false)
            {

                heatmap = true;
                this.flp.AllowDrop = true;
                this.flp.DragEnter+=new System.Windows.Forms.DragEventHandler(this.flp_DragEnter);
                this.flp.Enter += new System.EventHandler(this.flp_Enter);
                this.flp.DragDrop+=new System.Windows.Forms.DragEventHandler(this.flp_DragDrop);
                changecolorandreorganize();
                this.ResetToPrev.Visible = false;
                this.btnAddInstruments.Visible = false;
                this.btnAddSymbol.Visible = false;
                this.btnDeleteSymbol.Visible = false;
                this.btnFieldchooser.Visible = false;
                this.btnShowPopup.Visible = false;
                this.btnSetAlert.Visible = false;
                this.btnColorSettings.Visible = false;
                this.flp.BringToFront();
                this.flp.Focus();




                this.BtnHeatMap.ToolTipText = "Market Watch";

                this.BtnHeatMap.Image = Properties.Resources.marketwatch;

            }
            else  
            {
                heatmap = false;
                this.flp.SendToBack();
                this.fgcMarketAll.Focus();
                this.ResetToPrev.Visible = true;
                this.btnAddInstruments.Visible = true;
                this.btnAddSymbol.Visible = true;
                this.btnDeleteSymbol.Visible = true;
                this.btnFieldchooser.Visible = true;
                this.btnShowPopup.Visible = true;
                this.btnSetAlert.Visible = true;
                this.btnColorSettings.Visible = true;
                this.BtnHeatMap.ToolTipText = "Heat Map";
                this.BtnHeatMap.Image = heatmapimage;
            }        
            
        }



        private void flp_Enter(object sender, EventArgs e)
        {
            this.flp.Focus();
        }

        /// <summary>
        /// Puts the heat map back on top when the window is re-entered while that view is active.
        /// </summary>
        private void Watch_Enter(object sender, EventArgs e)
        {
            if (heatmap == true)
            {
                this.flp.BringToFront();
                this.flp.Focus();
            }
        }

        private void flp_MouseEnter(object sender, EventArgs e)
        {
            this.flp.Focus();

        }

        /// <summary>
        /// Reuses the pivot form unless it is missing or disposed. With no active row it returns
        /// after that step without showing anything. Symbol details are loaded before the pivot
        /// details are asked for, and the form opens as an MDI child of frmMain.
        /// </summary>
        private void toolStripMenuItemPivot_Click(object sender, EventArgs e)
        {
            if (objpivot == null || objpivot.IsDisposed)
            {
                objpivot = new Frmpivot();
            }
            CiRecord activeRec = GetActiveRow();
            if (activeRec == null)
                return;
            ExchangeHelper exgHelper = MdiTrading.CurrentExchanges[activeRec.p_Exchange];
            exgHelper.GetSymbolDetails(activeRec.p_strScripcode);
            objpivot.setpivotdetails(exgHelper.GetPivotDetails(activeRec));
            objpivot.MdiParent = frmMain;
            objpivot.Show();

        }

    }
}
