/*
 * Shows a market map: one small two-column grid tile per instrument inside a flow panel, each tile
 * fed by a real-time data subscription. The shared symbol list a_AddLstMultWatch and the RIC-keyed
 * DicStructMarketMap hold the state. Each tile's control Name is its RIC, and UpdateWatch, the
 * popup, deletion, drag reordering and GetCiRecord all use that name to find the matching record,
 * updater and symbol. Symbols enter in four ways: through AddSelectedSymbols one at a time up to
 * 90, through AddMultiSymbol and AddSymbols as a dialog edit reconciled against the current tiles,
 * or through AddSymbolsToWatch as a full rebuild. Each path builds a CiRecord, resolves its RIC
 * through the exchange's ExchangeHelper and creates the tile with AddGrid. Incoming updates reach
 * UpdateWatch, which moves to the UI thread and writes each active field into a fixed cell.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Classic;

namespace Trading
{
    public class MultiMarketMap : MagicForm
    {
        #region Declaration

        /// <summary>
        /// Designer container; Dispose releases it only when it was created.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The single hover popup; PopupMenu disposes the previous one before creating the next,
        /// and its Name is the RIC of the tile it describes.
        /// </summary>
        private PopUp windowpopup;
        /// <summary>
        /// Signature UpdateWatch uses to re-invoke itself on the UI thread.
        /// </summary>
        private delegate void DoUpdateDelegate(CiRecord a_rec);      
       
        /// <summary>
        /// Panel holding every tile; its child order is the display order that GetSymbolsMultiWatch
        /// saves and flp_DragDrop rewrites.
        /// </summary>
        public FlowLayoutPanel flp;

        /// <summary>
        /// Deleted-row indices shared by reference with the AddInstruments dialog and handed to
        /// AddSymbolsToWatch; cleared before each dialog.
        /// </summary>
        private List<int> a_DeletedLstMultWatch;
        /// <summary>
        /// Symbols on the map, capped at 90 by AddSelectedSymbols; the setters below replace this
        /// reference rather than copying the list.
        /// </summary>
        private List<SelectedSymbol> a_AddLstMultWatch;
        /// <summary>
        /// Holds only the tile most recently built by AddGrid.
        /// </summary>
        public C1FlexGridClassic fgcMarketMap;

        /// <summary>
        /// Workspace whose m_frmMdi becomes the popup's parent; until SetWorkSpace has been called,
        /// PopupMenu falls back to this form.
        /// </summary>
        private Workspace pWrkSpc;
        /// <summary>
        /// Assigned only here in this class; while true, AddSymbols also takes dropped tiles out of
        /// flp.
        /// </summary>
        private bool IsFlowLayout = true;
        /// <summary>
        /// Batch request sent to MdsRequests. AddSymbols and AddSymbolsToWatch replace it with a
        /// new subscribe request, and StopSubscribe refills it and turns it into an unsubscribe
        /// request.
        /// </summary>
        private FEAPI.SubscriptionRequest m_subscriptionRequest = new FEAPI.SubscriptionRequest(FEAPI.SubscriptionReqType.SUBRTDATA);
        private ContextMenuStrip contextMenuStripAdd;
        private ToolStripMenuItem deleteRowToolStripMenuItem;
        /// <summary>
        /// RIC of the tile last right-clicked, or empty; deleteRowToolStripMenuItem_Click acts on
        /// it.
        /// </summary>
        private String GridName = "";
        /// <summary>
        /// Its Checked state suppresses the hover popup in fgcMarketMap_MouseHover.
        /// </summary>
        private ToolStripMenuItem disablePopupToolStripMenuItem;
        /// <summary>
        /// Keyed by RIC, each entry ties a tile to its record, updater and symbol; AddGrid is the
        /// only place that adds entries.
        /// </summary>
        private Dictionary<string, StructMarketMap> DicStructMarketMap;
        /// <summary>
        /// Lets one flp_DragDrop run per drag: MouseDown sets it and the first DragDrop handler
        /// clears it. AddGrid subscribes flp_DragDrop again for every tile, so several handlers
        /// fire for a single drop.
        /// </summary>
        private bool flag = true;
        /// <summary>
        /// RIC of the tile last pressed with any mouse button; GetCiRecord and GetSelectedSymbol
        /// look it up.
        /// </summary>
        public string GridNameForOrderWindow = "";
        /// <summary>
        /// Last arrow image chosen by SetIndicatorImage, kept between calls.
        /// </summary>
        private System.Drawing.Image Narrow;
        private MdiTrading frmMdi;


        #endregion

        #region Constructor

        /// <summary>
        /// InitializeComponent must run first because it creates flp, which receives the context
        /// menu built below.
        /// </summary>
        public MultiMarketMap(MdiTrading m_frmMdi)
        {

            InitializeComponent();

            this.frmMdi = m_frmMdi;
            this.Icon = MdiTrading.Appl_Ion;
            
            // Capacity matches the 90-tile limit.
            a_AddLstMultWatch = new List<SelectedSymbol>(90);
            a_DeletedLstMultWatch = new List<int>();
            DicStructMarketMap = new Dictionary<string, StructMarketMap>();

            this.contextMenuStripAdd= new System.Windows.Forms.ContextMenuStrip();
            this.deleteRowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            
            this.disablePopupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         
            
            // 
            // contextMenuStripAdd
            // 
            this.contextMenuStripAdd.Name = "contextMenuStrip1";
            this.contextMenuStripAdd.Size = new System.Drawing.Size(30, 26);
            // The menu is attached to the panel; tile right-clicks only toggle the visibility of
            // its items in fgcMarketMap_MouseClick.
            flp.ContextMenuStrip = this.contextMenuStripAdd;
            // 
            // deleteToolStrip
            // 
            this.deleteRowToolStripMenuItem.Image = global::Trading.Properties.Resources.delete;
            this.deleteRowToolStripMenuItem.Name = "deleteToolStrip";
            this.deleteRowToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.deleteRowToolStripMenuItem.Text = "Delete";
            this.deleteRowToolStripMenuItem.Click += new System.EventHandler(this.deleteRowToolStripMenuItem_Click);
           
            // 
            // disablePopupToolStripMenuItem
            // 
            this.disablePopupToolStripMenuItem.Name = "disablePopup";
            this.disablePopupToolStripMenuItem.Text = "Disable";
            // Clicking toggles Checked, which fgcMarketMap_MouseHover reads.
            this.disablePopupToolStripMenuItem.Click += new EventHandler(disablePopupToolStripMenuItem_Click);

            // 
            // contextMenuStripAdd
            // 
            this.contextMenuStripAdd.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
           this.deleteRowToolStripMenuItem, this.disablePopupToolStripMenuItem
            });

           

           

        }

  
        #endregion

        #region Designer

        /// <summary>
        /// Standard designer disposal of the component container before the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the docked, drop-enabled, auto-scrolling panel and the fixed-size form; tiles are
        /// added later by AddGrid.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MultiMarketMap));
            this.flp = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // flp
            // 
            this.flp.AllowDrop = true;
            this.flp.AutoScroll = true;
            this.flp.BackColor = System.Drawing.Color.FromArgb(190, 221, 249);
            this.flp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flp.Location = new System.Drawing.Point(0, 0);
            this.flp.Name = "flp";
            this.flp.Size = new System.Drawing.Size(813, 485);
            this.flp.TabIndex = 0;
            this.flp.MouseClick += new System.Windows.Forms.MouseEventHandler(this.flp_MouseClick);
            // 
            // MultiMarketMap
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(813, 485);
            this.Controls.Add(this.flp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MultiMarketMap";
            this.Text = "Market Map";
            this.ResumeLayout(false);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Toggles whether hovering a tile opens the popup.
        /// </summary>
        private void disablePopupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.disablePopupToolStripMenuItem.Checked = !this.disablePopupToolStripMenuItem.Checked;
        }

        /// <summary>
        /// Stores the workspace used to parent the popup.
        /// </summary>
        public void SetWorkSpace(Workspace aWrkSpc)
        {          
            pWrkSpc = aWrkSpc;
        }

        /// <summary>
        /// Opens the AddInstruments dialog on a copy of the current list. On OK it makes the edited
        /// list the shared one and reconciles the tiles with it through AddSymbols.
        /// </summary>
        public void AddMultiSymbol()
        {
            List<SelectedSymbol> a_AddLsymbols = new List<SelectedSymbol>();
            // Cleared so the dialog reports only this session's deletions.
            a_DeletedLstMultWatch.Clear();
            AddInstruments frmAdds = new AddInstruments(90);

            // Copies in reverse, so the dialog sees the last stored symbol first; this copy is
            // what the dialog edits by ref.
            for (int i = a_AddLstMultWatch.Count - 1; i >= 0; i--)
            {
                a_AddLsymbols.Add(a_AddLstMultWatch[i]);
            }


            frmAdds.checkBoxIns.Visible = false;
            frmAdds.SetWatchInAddSymbol(ref a_AddLsymbols, ref a_DeletedLstMultWatch);

            frmAdds.LoadInstrumentsFromPanel();
            // Free slots under the 90 cap; for example, with 11 rows in fgcAddSymbols this gives
            // 90 - 11 + 1 = 80.
            int remainrows = 90 - frmAdds.fgcAddSymbols.Rows + 1;
            frmAdds.lblRows.Text = "Remaining Rows : " + remainrows.ToString();
            frmAdds.ShowDialog();

            // On cancel nothing changes; on OK the edited list replaces the shared one before the
            // tiles are reconciled.
            if (frmAdds.isOkClick)
            {
                SetSymbolsMultiWatch(a_AddLsymbols);
                AddSymbols(a_AddLsymbols);
            }
        }

        /// <summary>
        /// Reconciles the tiles with ListToAdd. New RICs get a tile and join one batch
        /// subscription, RICs no longer listed are unsubscribed and removed, and RICs present in
        /// both are left untouched.
        /// </summary>
        public void AddSymbols(List<SelectedSymbol> ListToAdd)
        {
            // An empty list removes everything: all updaters are unsubscribed, and the tiles and
            // the dictionary are cleared.
            if (ListToAdd.Count == 0)
            {
                StopSubscribe();
                flp.Controls.Clear();
                DicStructMarketMap.Clear();
                MdiTrading.changed = true;
                return;
            }

            // RICs wanted after this call, used below to spot tiles to drop.
            List<string> a_Ric = new List<string>();
            List<string> Listtoadd = new List<string>();
            List<string> ListtoRemove = new List<string>();
            // A fresh request, so updaters from earlier calls are not sent again.
            m_subscriptionRequest = new FEAPI.SubscriptionRequest(FEAPI.SubscriptionReqType.SUBRTDATA);

            foreach (SelectedSymbol symbol in ListToAdd)
            {
                ExchangeHelper exHelper;
                string strExch;
                strExch = symbol.strExchange.Trim().ToUpper();
                // Symbols from exchanges not in CurrentExchanges are skipped and get no tile.
                // Their RIC never reaches a_Ric, so an existing tile with that RIC is removed
                // below.
                if (MdiTrading.CurrentExchanges.ContainsKey(strExch))
                {
                    exHelper = MdiTrading.CurrentExchanges[strExch];
                }

                else
                    continue;

                CiRecord RecCiRecord = new CiRecord(symbol.strSymbol);                
                RecCiRecord.p_Exchange = strExch;
                RecCiRecord.p_strSeries = symbol.strSeries;               
                RecCiRecord.p_strName = symbol.strSymbol;
                RecCiRecord.p_instType = symbol.strInstType;
                RecCiRecord.p_expDate = symbol.strExpDate;
                RecCiRecord.p_strikePrice = symbol.strStrike;
                RecCiRecord.p_optType = symbol.strOptType;
                // After GetRIC, the record's p_RIC serves as the subscription subject, the
                // dictionary key and the tile name.
                exHelper.GetRIC(ref RecCiRecord, "FD");
                RecCiRecord.LoadFIDs(MdiTrading.WatchFid);
                RecCiRecord.setVenueDisplayFormat = exHelper.SetGetPrecision;
                RecCiRecord.SetFieldDisplayFormat();

                CommonModule.GetScripType(exHelper.GetScripType(RecCiRecord.p_strScripcode));

                RecordUpdater recUpd = new RecordUpdater();
                // Listen and remove subjects are both the RIC.
                recUpd.ListenSubject = RecCiRecord.p_RIC;
                recUpd.RemoveSubject = RecCiRecord.p_RIC;
                // Added before the duplicate check, so an RIC already shown counts as still
                // wanted.
                a_Ric.Add(RecCiRecord.p_RIC);

                // Only new RICs get a tile and a subscription. AddGrid itself adds the dictionary
                // entry, so a repeated RIC later in the list is skipped here.
                if (!DicStructMarketMap.ContainsKey(RecCiRecord.p_RIC))
                {

                    AddGrid(symbol,recUpd, RecCiRecord);
                    Listtoadd.Add(RecCiRecord.p_RIC);
                    // Record and updater are wired to this form before the updater joins the
                    // batch.
                    RecCiRecord.SetDisplayForm(this);
                    recUpd.SetDisplayRecord(ref RecCiRecord);
                    m_subscriptionRequest.Add(recUpd);
                    MdiTrading.changed = true;
                 }
            }

            // One subscribe call covers every new updater; it is sent even when none were added.
            MdsRequests.Subscribe(m_subscriptionRequest);

            // Removal is deferred to ListtoRemove because removing from DicStructMarketMap while
            // enumerating its Keys would throw InvalidOperationException.
            foreach (string RIC in DicStructMarketMap.Keys )
            {
                if (!a_Ric.Contains(RIC))
                {
                    StructMarketMap aStruct = DicStructMarketMap[RIC];
                    RecordUpdater tempUpdate = aStruct.RecUpdate;
                    C1FlexGridClassic c1FlexGrid1 = aStruct.cflg;

                    // An unsubscribe result of -1 ends the method at once, before the dictionary
                    // removals below run.
                    if (tempUpdate.UnSubscribe() == -1)
                    { 
                        return;
                    }

                    c1FlexGrid1.Select();

                    if (IsFlowLayout)
                    {
                        flp.Controls.Remove(c1FlexGrid1);
                    }

                    ListtoRemove.Add(RIC);
                    MdiTrading.changed = true;
                }
            }

            if (ListtoRemove.Count > 0)
            {
                for (int i = 0; i < ListtoRemove.Count; i++)
                {
                    DicStructMarketMap.Remove(ListtoRemove[i]);

                }
            }

        }

        /// <summary>
        /// Rebuilds every tile from a shallow copy of the shared list, passing the stored deletions
        /// through.
        /// </summary>
        public void SymbolList()
        {
            List<SelectedSymbol> a_List = new List<SelectedSymbol>();

            foreach (SelectedSymbol sym in a_AddLstMultWatch)
            {
                a_List.Add(sym);
            }

            AddSymbolsToWatch(a_List, a_DeletedLstMultWatch);

        }

        /// <summary>
        /// Initial load path; it does the same as SymbolList.
        /// </summary>
        public void InitialSubscribe()
        {
            SymbolList();
        }

        /// <summary>
        /// Replaces the shared list reference, with the same effect as SetSymbolsMultiWatch.
        /// </summary>
        public void SetSymbolsMultiMarketWatch(List<SelectedSymbol> a_ListAdd)
        {
            a_AddLstMultWatch = a_ListAdd;
        }

        /// <summary>
        /// Rebuilds the shared list from the panel's current child order and returns that same list
        /// object, in reverse display order.
        /// </summary>
        public List<SelectedSymbol> GetSymbolsMultiWatch()
        {
            List<Control> rec = new List<Control>(flp.Controls.Count);
            int i = -1;
            // The shared list is cleared and refilled in place, so callers already holding it see
            // the new contents.
            a_AddLstMultWatch.Clear();
            flp.Refresh();

            foreach (Control c in flp.Controls)
            {
                i++;
                rec.Add(c);
                string[] rowsname = new string[flp.Controls.Count];
                rowsname[i] = rec[i].Name;
                // Each child's Name is its RIC; a child with no dictionary entry makes this lookup
                // throw KeyNotFoundException.
                StructMarketMap aStruct = DicStructMarketMap[rowsname[i]];
                SelectedSymbol symbol = aStruct.Symbol;
                a_AddLstMultWatch.Add(symbol);
            }
            // Reversed so that AddSymbolsToWatch, which walks the list from its end, recreates
            // tiles in display order: tiles shown as A, B, C are stored as C, B, A and rebuilt as
            // A, B, C.
            a_AddLstMultWatch.Reverse();
            return a_AddLstMultWatch;
        }

        /// <summary>
        /// Sends one unsubscribe request covering every updater in DicStructMarketMap and swallows
        /// any exception. It does not clear the tiles or the dictionary; callers do that.
        /// </summary>
        public void StopSubscribe()
        {
            try
            {
                m_subscriptionRequest.Clear();

                foreach (StructMarketMap aStruct in DicStructMarketMap.Values)
                {
                    m_subscriptionRequest.Add(aStruct.RecUpdate);
                }

                // Nothing is sent when there are no tiles.
                if (m_subscriptionRequest.Count() > 0)
                {
                    // This changes the type on the shared request, which is why the subscribe
                    // paths create a new request.
                    m_subscriptionRequest.RequestType = FEAPI.SubscriptionReqType.UNSUBRTDATA;
                    MdsRequests.Subscribe(m_subscriptionRequest);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Adds one symbol from outside. It refuses past 90 with a warning and skips unknown
        /// exchanges and RICs already shown. Otherwise it builds a tile and subscribes that tile's
        /// updater on its own rather than in a batch.
        /// </summary>
        public override void AddSelectedSymbols(SelectedSymbol a_symbol)
        {


            // The limit counts the shared list, not the tiles; at 90 entries the warning shows and
            // nothing is added.
            if (a_AddLstMultWatch.Count >= 90)
            {
                MessageBox.Show(MdiTrading.resources.GetString("message20") + "  90  " + MdiTrading.resources.GetString("rows are allowed"), MdiTrading.resources.GetString("message33"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                return;
            }

            ExchangeHelper exHelper;
            string strExch = a_symbol.strExchange.Trim().ToUpper();

            if (MdiTrading.CurrentExchanges.ContainsKey(strExch))
                exHelper = MdiTrading.CurrentExchanges[strExch];
            else
                return;

            CiRecord RecCiRecord = new CiRecord(a_symbol.strSymbol);            
            RecCiRecord.p_Exchange = strExch;
            RecCiRecord.p_strSeries = a_symbol.strSeries;           
            RecCiRecord.p_strName = a_symbol.strSymbol;
            RecCiRecord.p_instType = a_symbol.strInstType;
            RecCiRecord.p_expDate = a_symbol.strExpDate;
            RecCiRecord.p_strikePrice = a_symbol.strStrike;
            RecCiRecord.p_optType = a_symbol.strOptType;

            exHelper.GetRIC(ref RecCiRecord, "FD");
            RecCiRecord.LoadFIDs(MdiTrading.WatchFid);
            RecCiRecord.setVenueDisplayFormat = exHelper.SetGetPrecision;
            RecCiRecord.SetFieldDisplayFormat();

            CommonModule.GetScripType(exHelper.GetScripType(RecCiRecord.p_strScripcode));

            RecordUpdater recUpd = new RecordUpdater();
            recUpd.ListenSubject = RecCiRecord.p_RIC;
            recUpd.RemoveSubject = RecCiRecord.p_RIC;
            StructMarketMap aStruct = new StructMarketMap();

            aStruct.CRec = RecCiRecord;
            aStruct.RecUpdate = recUpd;
            aStruct.Symbol = a_symbol;

            // For a duplicate RIC it returns silently, leaving the list and the tiles unchanged.
            if (DicStructMarketMap.ContainsKey(RecCiRecord.p_RIC))
                return;

            // AddGrid creates and stores its own dictionary entry for this record.
            AddGrid(a_symbol, recUpd, RecCiRecord);
            
            // Appended only after the tile exists.
            a_AddLstMultWatch.Add(a_symbol);

            RecCiRecord.SetDisplayForm(this);
            recUpd.SetDisplayRecord(ref RecCiRecord);
            recUpd.Subscribe();
            MdiTrading.changed = true;


        }

        /// <summary>
        /// Full rebuild: unsubscribes and drops every tile, then creates tiles for List_arSymbols
        /// from its last entry to its first and subscribes them all in one batch.
        /// </summary>
        public override void AddSymbolsToWatch(List<SelectedSymbol> List_arSymbols, List<int> a_deletedSymbol)
        {
            StopSubscribe();
            flp.Controls.Clear();
            DicStructMarketMap.Clear();
            m_subscriptionRequest = new FEAPI.SubscriptionRequest(FEAPI.SubscriptionReqType.SUBRTDATA);
            ExchangeHelper exHelper;

            // Walks backwards, matching the reversed order that GetSymbolsMultiWatch stores.
            for (int SymbolIndex = List_arSymbols.Count - 1; SymbolIndex >= 0; SymbolIndex--)
            {
                SelectedSymbol symbol = List_arSymbols[SymbolIndex];
                string strExch = symbol.strExchange.Trim().ToUpper();

                if (MdiTrading.CurrentExchanges.ContainsKey(strExch))
                    exHelper = MdiTrading.CurrentExchanges[strExch];
                else
                    continue;

                CiRecord RecCiRecord = new CiRecord(symbol.strSymbol);
                RecCiRecord.p_Exchange = strExch;
                RecCiRecord.p_strSeries = symbol.strSeries;

                RecCiRecord.p_strName = symbol.strSymbol;
                RecCiRecord.p_instType = symbol.strInstType;
                RecCiRecord.p_expDate = symbol.strExpDate;
                RecCiRecord.p_strikePrice = symbol.strStrike;
                RecCiRecord.p_optType = symbol.strOptType;

                exHelper.GetRIC(ref RecCiRecord, "FD");

                // A symbol whose scrip code is empty after GetRIC gets no tile.
                if (RecCiRecord.p_strScripcode.Equals(""))
                {
                    continue;
                }

                RecCiRecord.LoadFIDs(MdiTrading.WatchFid);
                RecCiRecord.setVenueDisplayFormat = exHelper.SetGetPrecision;
                RecCiRecord.SetFieldDisplayFormat();

                CommonModule.GetScripType(exHelper.GetScripType(RecCiRecord.p_strScripcode));

                RecordUpdater recUpd = new RecordUpdater();
                recUpd.ListenSubject = RecCiRecord.p_RIC;
                recUpd.RemoveSubject = RecCiRecord.p_RIC;

                // Duplicates within the list get one tile.
                if (!DicStructMarketMap.ContainsKey(RecCiRecord.p_RIC))
                {

                    AddGrid(symbol, recUpd, RecCiRecord);
                    RecCiRecord.SetDisplayForm(this);
                    recUpd.SetDisplayRecord(ref RecCiRecord);                        
                    m_subscriptionRequest.Add(recUpd);
                }
            }
            // Request type is set to subscribe before the single batch call.
            m_subscriptionRequest.RequestType = FEAPI.SubscriptionReqType.SUBRTDATA;
            MdsRequests.Subscribe(m_subscriptionRequest);
        }

        /// <summary>
        /// Applies a record update to the tile named by the record's RIC. Calls from other threads
        /// are re-posted with BeginInvoke and return before the update is applied.
        /// </summary>
        public override void UpdateWatch(CiRecord a_rec)
        {
            try
            {
                if (InvokeRequired)
                {
                    DoUpdateDelegate DUD = new DoUpdateDelegate(UpdateWatch);
                    BeginInvoke(DUD, new object[] { a_rec });
                    return;
                }


                // Each field carries a state. Only ACTIVE fields are written, and each is set
                // INACTIVE as it is written so the same value is not applied twice.
                IList<CiField> fields = a_rec.GetArrayList().Values;
                // Every child of flp is a tile created by AddGrid, so the cast holds; the tile is
                // matched by name against the RIC.
                foreach (C1FlexGridClassic c1flg in flp.Controls)
                {
                    if (c1flg.Name == a_rec.p_RIC)
                    {
                        // Cell layout as (row, column). Row 1 holds last trade and percentage
                        // change and is shown with title row 0. The hidden rows hold time and
                        // close (2), buy and sell price (3), buy and sell orders (4), high and low
                        // (5), volume and VWAP (6), component name and RIC (7), bid size and trade
                        // quantity (8), and ask size and open interest (9).
                        for (int i = 0; i < fields.Count; i++)
                        {
                            switch (fields[i].p_Fid)
                            {
                                case FIDs.BUY_ORDERS:
                                    if (fields[i].p_State == (int)CiField.FIELD_STATE.ACTIVE)
                                    {
                                        fields[i].p_State = (int)CiField.FIELD_STATE.INACTIVE;
                                        c1flg.SetData(4, 0, fields[i].p_Data);
                                    }
                                    break;
                                case FIDs.BUY_PRICE:
                                    if (fields[i].p_State == (int)CiField.FIELD_STATE.ACTIVE)
                                    {
                                        fields[i].p_State = (int)CiField.FIELD_STATE.INACTIVE;
                                        // Prices are unboxed as double and formatted with the
                                        // field's precision string. A p_Data that is not a boxed
                                        // double throws here; the catch below logs it, and the
                                        // rest of this update is skipped.
                                        c1flg.SetData(3, 0, ((double)fields[i].p_Data).ToString(fields[i].SetGetPrecision));
                                    }
                                    break;
                                case FIDs.SELL_ORDERS:
                                    if (fields[i].p_State == (int)CiField.FIELD_STATE.ACTIVE)
                                    {
                                        fields[i].p_State = (int)CiField.FIELD_STATE.INACTIVE;
                                        c1flg.SetData(4, 1, fields[i].p_Data);
                                    }
                                    break;
                                case FIDs.SELL_PRICE:
                                    if (fields[i].p_State == (int)CiField.FIELD_STATE.ACTIVE)
                                    {
                                        fields[i].p_State = (int)CiField.FIELD_STATE.INACTIVE;
                                        c1flg.SetData(3, 1, ((double)fields[i].p_Data).ToString(fields[i].SetGetPrecision));
                                    }
                                    break;
                                case FIDs.LAST_TRADE:
                                    if (fields[i].p_State == (int)CiField.FIELD_STATE.ACTIVE)
                                    {
                                        fields[i].p_State = (int)CiField.FIELD_STATE.INACTIVE;
                                        c1flg.SetData(1, 0, ((double)fields[i].p_Data).ToString(fields[i].SetGetPrecision));
                                        // Only the last-trade field also updates the arrow image.
                                        SetIndicatorImage(1, fields[i].p_Indicator, c1flg);
                                    }
                                    break;
                                case FIDs.LAST_RADE_TIME:
                                    if (fields[i].p_State == (int)CiField.FIELD_STATE.ACTIVE)
                                    {
                                        fields[i].p_State = (int)CiField.FIELD_STATE.INACTIVE;
                                        c1flg.SetData(2, 0, fields[i].p_Data);
                                    }
                                    break;
                                case FIDs.PERCENTAGE_CHANGE:
                                    if (fields[i].p_State == (int)CiField.FIELD_STATE.ACTIVE)
                                    {
                                        fields[i].p_State = (int)CiField.FIELD_STATE.INACTIVE;
                                        // Uses default double formatting rather than the field's
                                        // precision: 1.5 becomes "1.5%".
                                        c1flg.SetData(1, 1, ((double)(fields[i].p_Data)) + "%");
                                    }
                                    break;
                                case FIDs.HIGH_PRICE:
                                    if (fields[i].p_State == (int)CiField.FIELD_STATE.ACTIVE)
                                    {
                                        fields[i].p_State = (int)CiField.FIELD_STATE.INACTIVE;
                                        c1flg.SetData(5, 0, fields[i].p_Data);
                                    }
                                    break;
                                case FIDs.LOW_PRICE:
                                    if (fields[i].p_State == (int)CiField.FIELD_STATE.ACTIVE)
                                    {
                                        fields[i].p_State = (int)CiField.FIELD_STATE.INACTIVE;
                                        c1flg.SetData(5, 1, fields[i].p_Data);
                                    }
                                    break;
                                case FIDs.VOLUME:
                                    if (fields[i].p_State == (int)CiField.FIELD_STATE.ACTIVE)
                                    {
                                        fields[i].p_State = (int)CiField.FIELD_STATE.INACTIVE;
                                        c1flg.SetData(6, 0, fields[i].p_Data);
                                    }
                                    break;
                                case FIDs.VWAP:
                                    if (fields[i].p_State == (int)CiField.FIELD_STATE.ACTIVE)
                                    {
                                        fields[i].p_State = (int)CiField.FIELD_STATE.INACTIVE;
                                        c1flg.SetData(6, 1, fields[i].p_Data);
                                    }
                                    break;
                                case FIDs.TRADE_QTY:
                                    if (fields[i].p_State == (int)CiField.FIELD_STATE.ACTIVE)
                                    {
                                        fields[i].p_State = (int)CiField.FIELD_STATE.INACTIVE;
                                        c1flg.SetData(8, 1, fields[i].p_Data);
                                    }
                                    break;
                                case FIDs.ASK_SIZE1:
                                    if (fields[i].p_State == (int)CiField.FIELD_STATE.ACTIVE)
                                    {
                                        fields[i].p_State = (int)CiField.FIELD_STATE.INACTIVE;
                                        c1flg.SetData(9, 0, fields[i].p_Data);
                                    }
                                    break;
                                case FIDs.CLOSE_PRICE:
                                    if (fields[i].p_State == (int)CiField.FIELD_STATE.ACTIVE)
                                    {
                                        fields[i].p_State = (int)CiField.FIELD_STATE.INACTIVE;
                                        c1flg.SetData(2, 1, fields[i].p_Data);
                                    }
                                    break;
                                case FIDs.BID_SIZE1:
                                    if (fields[i].p_State == (int)CiField.FIELD_STATE.ACTIVE)
                                    {
                                        fields[i].p_State = (int)CiField.FIELD_STATE.INACTIVE;
                                        c1flg.SetData(8, 0, fields[i].p_Data);
                                    }
                                    break;
                                case FIDs.OPEN_INT:
                                    if (fields[i].p_State == (int)CiField.FIELD_STATE.ACTIVE)
                                    {
                                        fields[i].p_State = (int)CiField.FIELD_STATE.INACTIVE;
                                        c1flg.SetData(9,1, fields[i].p_Data);
                                    }
                                    break;
                                case FIDs.COMPONENT_NAME:      // For Mkt. Map
                                    if (fields[i].p_State == (int)CiField.FIELD_STATE.ACTIVE)
                                    {
                                        fields[i].p_State = (int)CiField.FIELD_STATE.INACTIVE;
                                        c1flg.SetData(7, 0, fields[i].p_Data);
                                    }
                                    break;
                                case FIDs.COMPONENT_RIC:      // For Mkt. Map
                                    if (fields[i].p_State == (int)CiField.FIELD_STATE.ACTIVE)
                                    {
                                        fields[i].p_State = (int)CiField.FIELD_STATE.INACTIVE;
                                        c1flg.SetData(7, 1, fields[i].p_Data);
                                    }
                                    break;
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                
                // Errors are logged and not rethrown.
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error"+ex);
            }
        }

        /// <summary>
        /// Puts an arrow on the LTP column of a_rowNo for indicator E, U or D, then applies Narrow
        /// to cell (1,0), left-aligned. Any other indicator leaves Narrow as the previous call set
        /// it (null before any call), and that image goes to (1,0).
        /// </summary>
        public void SetIndicatorImage(int a_rowNo, char indicator, C1FlexGridClassic fgc)
        {
          
           
            if (indicator.Equals('E'))
            {

                Narrow = Trading.Properties.Resources.normalarrow;
                // Column 0 is named LTP in AddGrid, so IndexOf gives 0 and this is cell (1,0) when
                // a_rowNo is 1.
                fgc.SetCellImage(a_rowNo, fgc.ColumnCollection.IndexOf("LTP"), Narrow);
            }
            else if (indicator.Equals('U'))
            {
                Narrow = Trading.Properties.Resources.uparrow;
                fgc.SetCellImage(a_rowNo, fgc.ColumnCollection.IndexOf("LTP"), Narrow);
            }
            else if (indicator.Equals('D'))
            {
                Narrow = Trading.Properties.Resources.downarrow1;
                fgc.SetCellImage(a_rowNo, fgc.ColumnCollection.IndexOf("LTP"), Narrow);
            }

            C1.Win.C1FlexGrid.CellRange rg = fgc.GetCellRange(1, 0);
            rg.Image = Narrow;
            rg.StyleNew.ImageAlign = ImageAlignEnum.LeftCenter;
        }

        /// <summary>
        /// Sets a blue up image for U or a red down image for D on one cell; any other indicator
        /// sets a null image. The cell style gets TextOnly display and stretched image alignment.
        /// </summary>
        public void CellColorBlink(int a_rowNo, int a_colNo, char indicator, C1.Win.C1FlexGrid.C1FlexGrid fgc)
        {
            System.Drawing.Image b = null;

            if (indicator.Equals('U'))
            {
                b = Trading.Properties.Resources.Up_blue;
            }
            else if (indicator.Equals('D'))
            {
                b = Trading.Properties.Resources.Down_red;
            }

            C1.Win.C1FlexGrid.CellRange rg = fgc.GetCellRange(a_rowNo, a_colNo);
            rg.Image = b;
            rg.StyleNew.Display = DisplayEnum.TextOnly;
            rg.StyleNew.ImageAlign = ImageAlignEnum.Stretch;
            
        }


        // adding grids using flowlayout panel
        private void AddGrid(SelectedSymbol a_Symbol, RecordUpdater recUpd, CiRecord RecCiRecord)
        {
        
            // Builds the tile title from the symbol parts, creates the two-column grid named by
            // its RIC, registers it in DicStructMarketMap and adds it to the end of flp. Title
            // example: exchange X, symbol abc, series eq, inst type FUT, expiry 26jun, strike 0
            // and opt type "" give "X ABC EQ FUT 26JUN ".
            StringBuilder rowname = new StringBuilder();
            double strike = 0;
            // A strike that fails to parse stays 0 and is left out of the title.
            double.TryParse(a_Symbol.strStrike, out strike);
            
            rowname.Append(a_Symbol.strExchange);
            rowname.Append(" ");
            rowname.Append(a_Symbol.strSymbol.ToUpper());
            rowname.Append(" ");
            rowname.Append(a_Symbol.strSeries.ToUpper());
            if (!a_Symbol.strInstType.Equals(""))
            {
                rowname.Append(" ");
                rowname.Append(a_Symbol.strInstType.ToUpper());
            }
             if (!a_Symbol.strExpDate.Equals(""))
            {
                rowname.Append(" ");
                rowname.Append(a_Symbol.strExpDate.ToUpper());
            }
            if (strike > 0)
            {
                rowname.Append(" ");
                rowname.Append(a_Symbol.strStrike);
            }
            // Compared with a single space, so only an opt type of exactly " " is left out; an
            // empty one still adds the trailing separator.
            if (!a_Symbol.strOptType.Equals(" "))
            {
                rowname.Append(" ");
                rowname.Append(a_Symbol.strOptType);
            }
             
            flp.AllowDrop = true;
            // These handlers are added again on every call; flag keeps the repeated DragDrop
            // handlers from acting more than once per drop.
            flp.DragEnter += new DragEventHandler(flp_DragEnter);
            flp.DragDrop += new DragEventHandler(flp_DragDrop);

            fgcMarketMap = new C1FlexGridClassic();
            StructMarketMap aStruct = new StructMarketMap();
            aStruct.CRec = RecCiRecord;
            aStruct.RecUpdate = recUpd;
            aStruct.Symbol = a_Symbol;
            aStruct.cflg = fgcMarketMap;

            // Add throws on an RIC already present; every caller checks ContainsKey first.
            DicStructMarketMap.Add(RecCiRecord.p_RIC, aStruct);
            // The tile's Name is the link back to this entry for all lookups.
            fgcMarketMap.Name = RecCiRecord.p_RIC;

            // Width depends on the kind of tile: 230 for an option, 200 for another non-empty
            // instrument type, 117 for a plain one. The height of 35 shows the two visible rows.
            if (!a_Symbol.strOptType.Equals(""))
                fgcMarketMap.Size = new System.Drawing.Size(230, 35);
            else if (!a_Symbol.strInstType.Equals(""))
                fgcMarketMap.Size = new System.Drawing.Size(200, 35);
            else
                fgcMarketMap.Size = new System.Drawing.Size(117, 35);

            fgcMarketMap.ColumnCollection[0].Width = 60;
            fgcMarketMap.ColumnCollection[1].Width = 50;
            fgcMarketMap.ColumnCollection[0].Name = "LTP";
            fgcMarketMap.ExtendLastCol = true;
          

            // Theme colors come from DicTeamsettings as ints parsed into ARGB colors; an unknown
            // theme name throws KeyNotFoundException.
            if (!string.IsNullOrEmpty(MdiTrading.strThemes))
            {
                this.flp.BackColor = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorBkg));
                fgcMarketMap.BackColorAlternate = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorAlternate));
                fgcMarketMap.BackColorBkg = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorBkg));
                fgcMarketMap.BackColor = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColor));
                fgcMarketMap.BackColorSel = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackcolorsel));
            }
            else
            {
                fgcMarketMap.BackColorAlternate = Color.FromArgb(231, 238, 248);
                fgcMarketMap.BackColorBkg = Color.FromArgb(231, 238, 248);
                fgcMarketMap.BackColorFixed = Color.DarkGray;
                fgcMarketMap.BackColorSel = Color.FromArgb(174, 216, 244);
            }
            fgcMarketMap.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            fgcMarketMap.FixedCols = 0;
            fgcMarketMap.FixedRows = 0;
            fgcMarketMap.Margin = new System.Windows.Forms.Padding(1, 1, 2, 2);

            // Applies only when IsFlowLayout is false.
            if (!IsFlowLayout)
            {
                fgcMarketMap.Dock = System.Windows.Forms.DockStyle.None;
                fgcMarketMap.Ellipsis = C1.Win.C1FlexGrid.Classic.EllipsisSettings.flexEllipsisEnd;
                fgcMarketMap.ExplorerBar = C1.Win.C1FlexGrid.Classic.ExplorerBarSettings.flexExSortShow;
                fgcMarketMap.Location = new System.Drawing.Point(0,0);
                fgcMarketMap.AutoResize = true;
                
            }

            // Dock is reset to None in either case, so the flow panel positions the tile.
            fgcMarketMap.Dock = System.Windows.Forms.DockStyle.None;
            fgcMarketMap.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            fgcMarketMap.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Free;
            fgcMarketMap.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            fgcMarketMap.SelectionMode = C1.Win.C1FlexGrid.Classic.SelModeSettings.flexSelectionByRow;
            fgcMarketMap.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            fgcMarketMap.ForeColorSel = System.Drawing.SystemColors.WindowText;
            fgcMarketMap.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;
            fgcMarketMap.ScrollBars = System.Windows.Forms.ScrollBars.None;
            fgcMarketMap.SelectionMode = C1.Win.C1FlexGrid.Classic.SelModeSettings.flexSelectionByRow;
            fgcMarketMap.NodeClosedPicture = null;
            fgcMarketMap.NodeOpenPicture = null;
            fgcMarketMap.OutlineCol = -1;
            fgcMarketMap.TextStyleFixed = C1.Win.C1FlexGrid.Classic.TextStyleSettings.flexTextInsetLight;
            fgcMarketMap.set_ColAlignment(0, C1.Win.C1FlexGrid.Classic.AlignmentSettings.flexAlignLeftCenter);
            fgcMarketMap.set_ColAlignment(1, C1.Win.C1FlexGrid.Classic.AlignmentSettings.flexAlignLeftCenter);
            fgcMarketMap.set_Cell(C1.Win.C1FlexGrid.Classic.CellPropertySettings.flexcpFont, 0, 0, new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0))));
            fgcMarketMap.set_Cell(C1.Win.C1FlexGrid.Classic.CellPropertySettings.flexcpAlignment, 0, 0, C1.Win.C1FlexGrid.Classic.AlignmentSettings.flexAlignLeftCenter);
            // Rows and columns are sized after the earlier column settings; column 0's width is
            // set again below once Cols has been applied.
            fgcMarketMap.Rows = 11;
            fgcMarketMap.Cols = 2;

            // Rows 2 to 10 hold the values UpdateWatch writes. Though hidden, they travel with the
            // grid to the popup.
            for (int i = 2; i < 11; i++)
                fgcMarketMap.set_RowHidden(i, true);

            fgcMarketMap.ColumnCollection[0].Width = 60;
            // Row 0 is merged so the title spans both columns.
            fgcMarketMap.set_MergeRow(0, true);
            C1.Win.C1FlexGrid.CellRange range = fgcMarketMap.GetCellRange(0, 0, 0, 1);
            range.Data = rowname; 

            // Mouse events drive the popup, the context menu and dragging; GridChanged refreshes
            // an open popup.
            fgcMarketMap.MouseClick += new MouseEventHandler(fgcMarketMap_MouseClick);
            fgcMarketMap.MouseHover += new EventHandler(fgcMarketMap_MouseHover);
            fgcMarketMap.MouseLeave += new EventHandler(fgcMarketMap_MouseLeave);
            fgcMarketMap.MouseEnter += new EventHandler(fgcMarketMap_MouseEnter);
            fgcMarketMap.GridChanged += new GridChangedEventHandler(fgcMarketMap_GridChanged);
            fgcMarketMap.MouseDown += new MouseEventHandler(fgcMarketMap_MouseDown);
            flp.Controls.Add(fgcMarketMap);
        }
     
        /// <summary>
        /// Records the pressed tile for GetCiRecord and GetSelectedSymbol and arms flag. On the
        /// left button it starts a drag that carries the tile's name as string data.
        /// </summary>
        private void fgcMarketMap_MouseDown(object sender, MouseEventArgs e)
        {
            flag = true;
            C1.Win.C1FlexGrid.Classic.C1FlexGridClassic s = (C1.Win.C1FlexGrid.Classic.C1FlexGridClassic)sender;
            GridNameForOrderWindow = s.Name;

            if (e.Button == MouseButtons.Left)
            {
                (sender as C1.Win.C1FlexGrid.Classic.C1FlexGridClassic).DoDragDrop((sender as C1.Win.C1FlexGrid.Classic.C1FlexGridClassic).Name, DragDropEffects.Copy);
            }
        }
              
        /// <summary>
        /// Moves the dragged tile into the slot of the tile it was dropped on. The drop point is
        /// converted from screen to form client coordinates and then offset by flp's position.
        /// Example: with tiles A, B, C, D and D dropped on B (index 1), D is removed from index 3,
        /// giving A, B, C, then inserted at 1, giving A, D, B, C, and the panel is refilled in that
        /// order. A drop on empty space matches no tile and changes nothing.
        /// </summary>
        private void flp_DragDrop(object sender, DragEventArgs e)
        {
            if (flag)
            {
                MdiTrading.changed = true;
     
                flag = false;

                // Snapshot of the current order; getIndex reads flp before it is cleared, so its
                // index matches this list.
                List<Control> finaldatalst = new List<Control>(flp.Controls.Count);

                foreach (Control c in flp.Controls)
                {
                    finaldatalst.Add(c);
                }

                for (int i = 0; i < finaldatalst.Count; i++)
                {
                    Point pp = this.PointToClient(new Point(e.X, e.Y));

                    if (finaldatalst[i].Bounds.Contains(pp.X - flp.Left, pp.Y - flp.Top)) //For Flowpanelayout
                    {
                        string name = (string)e.Data.GetData(typeof(string));

                        // Searched recursively through the form; Find returns an empty array when
                        // nothing matches, and then [0] throws.
                        Control searchresult = this.Controls.Find(name, true)[0];

                        finaldatalst.RemoveAt(getIndex(searchresult.Name));
                        finaldatalst.Insert(i, searchresult);

                        // Clearing and re-adding is how the new order is applied to the panel.
                        flp.Controls.Clear();
                        List<Control> finalgridsLst = new List<Control>();

                        for (int j = 0; j < finaldatalst.Count; j++)
                        {
                            flp.Controls.Add(finaldatalst[j]);
                            finalgridsLst.Add(finaldatalst[j]);
                        }
                        break;
                    }
                }
            }
        }     
        
        /// <summary>
        /// Position of the child with this name in flp, or -1 when there is none.
        /// </summary>
        private int getIndex(string name)
        {
            int index = -1;
            for (int j = 0; j < flp.Controls.Count; j++)
            {
                if (flp.Controls[j].Name == name)
                {
                    index = j;
                    break;
                }
            }
            return index;
        }

        /// <summary>
        /// Accepts every drag over the panel as Copy, matching the effect DoDragDrop allows.
        /// </summary>
        private void flp_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Copy;
        }

        /// <summary>
        /// A right-click records the tile and shows the menu items for it; any other button hides
        /// them and forgets the tile.
        /// </summary>
        private void fgcMarketMap_MouseClick(object sender, MouseEventArgs e) //Mouse event handler over fgMktMap window
        {

            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                C1FlexGridClassic c1flg = (C1FlexGridClassic)sender;
                GridName = c1flg.Name;
                contextMenuStripAdd.Visible = true;
                deleteRowToolStripMenuItem.Visible = true;
                this.disablePopupToolStripMenuItem.Visible = true;
            }
            else
            {

                contextMenuStripAdd.Visible = false;
                deleteRowToolStripMenuItem.Visible = false;
                this.disablePopupToolStripMenuItem.Visible = false;
                GridName = "";
            }

        }

        /// <summary>
        /// While the popup is showing for this tile, re-sends the tile and its record to it on each
        /// grid change. Exceptions are swallowed, including when no popup has been created yet.
        /// </summary>
        private void fgcMarketMap_GridChanged(object sender, GridChangedEventArgs e) //Grid changed event
        {
            try
            {
                C1FlexGridClassic c1flg = (C1FlexGridClassic)sender;
                string c1name = c1flg.Name;

                if (windowpopup.Visible && windowpopup.Name == c1name)
                {
                    C1FlexGridClassic Grid = (C1FlexGridClassic)sender;
                    c1name = Grid.Name;
                    StructMarketMap aStruct = DicStructMarketMap[c1name];
                    CiRecord curRecord = aStruct.CRec;
                    windowpopup.SetDataToPopUPMarketMap(Grid, curRecord); //Setting data for popup in Mkt map
                }
            }
            catch { }
        }

        /// <summary>
        /// Record of the last pressed tile, or null when that name has no entry, because nothing
        /// has been pressed yet or the tile was deleted.
        /// </summary>
        public CiRecord GetCiRecord()
        {
            CiRecord record = null;
            if (DicStructMarketMap.ContainsKey(GridNameForOrderWindow))
            {
                record = DicStructMarketMap[GridNameForOrderWindow].CRec;
            }
            return record;
        }
        //Function to delete row in Mkt map
        private void deleteRowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Delete acts on GridName from the last right-click; an empty name or a tile no longer
            // in flp only resets the menu.
            if (!string.IsNullOrEmpty(GridName))
            {
                Control[] ctrl = flp.Controls.Find(GridName, false);
                if (ctrl.Length > 0)
                {
                    StructMarketMap aStruct = DicStructMarketMap[GridName];                    
                    RecordUpdater tempUpdate = aStruct.RecUpdate;
                    
                        // An unsubscribe result of -1 leaves the tile in place and returns before
                        // the menu state is reset.
                        if (tempUpdate.UnSubscribe() == -1)
                        {
                            return;
                        }                      

                        // Also removed from the shared list, so later saves and rebuilds leave it
                        // out.
                        a_AddLstMultWatch.Remove(aStruct.Symbol);

                        ctrl[0].Select();                      
                        DicStructMarketMap.Remove(GridName);
                        flp.Controls.Remove(ctrl[0]);
                        MdiTrading.changed = true;     
                        
                   
                }
            }

            GridName = "";
            contextMenuStripAdd.Visible = false;
            deleteRowToolStripMenuItem.Visible = false;
            this.disablePopupToolStripMenuItem.Visible = false;
        }

        private void fgcMarketMap_MouseEnter(object sender, EventArgs e)
        {
            //Mouse enter event handler

        }

        /// <summary>
        /// Shows the popup on hover unless Disable is checked.
        /// </summary>
        private void fgcMarketMap_MouseHover(object sender, EventArgs e)
        {
            if (!this.disablePopupToolStripMenuItem.Checked)
            {
                this.PopupMenu(sender, e);
            }
        }

        /// <summary>
        /// Replaces the popup with a new one for the hovered tile, placed near the cursor and
        /// filled from the tile's record.
        /// </summary>
        public void PopupMenu(object sender, EventArgs e)
        {
            C1.Win.C1FlexGrid.Classic.C1FlexGridClassic c1fgMktMap = (C1.Win.C1FlexGrid.Classic.C1FlexGridClassic)sender;
            string c1name = c1fgMktMap.Name;

            if (windowpopup != null)
            {
                windowpopup.Dispose();
            }
            windowpopup = new PopUp();
            windowpopup.TopLevel = false;
            windowpopup.Name = c1name;

            try
            {
                // Parents the popup to the workspace's MDI form; if that throws, for example
                // before SetWorkSpace has run, the popup is parented to this form.
                windowpopup.Parent = pWrkSpc.m_frmMdi;
            }
            catch
            {
                windowpopup.Parent = this; //Maximized popup
            }
            Point p = Cursor.Position;

            int x = p.X;
            int y = p.Y;


            Rectangle workingRectangle = Screen.PrimaryScreen.WorkingArea;
            // Keeps the popup inside the primary screen's working area. Example: for a width of
            // 1920 and a popup 300 wide, cursor x 1700 exceeds 1620, so x becomes 1390 and the
            // popup's left edge lands at 1400.
            if (!MdiTrading.Arabic && x > (workingRectangle.Width - windowpopup.Width))
            {
                x = (x - windowpopup.Width) - 10;
            }

            // Vertical example: for a height of 1040 and a popup 200 tall, y 900 exceeds 830, so y
            // becomes 900 - 70 - 20 = 810.
            if (!MdiTrading.Arabic && y > (workingRectangle.Height - windowpopup.Height - 10))
            {
                int tempy = workingRectangle.Height - windowpopup.Height - 10;
                int tempy1 = y - tempy;
                y = y - tempy1 - 20;
            }
            // A right-to-left layout mirrors x instead of clamping it.
            if (MdiTrading.Arabic)
            {
                x = workingRectangle.Width - x;
            }
            windowpopup.Location = new Point(x + 10, y);
            // The popup's name equals the tile's RIC, which fgcMarketMap_GridChanged compares
            // against.
            StructMarketMap aStruct = DicStructMarketMap[c1name];
            CiRecord curRecord = aStruct.CRec;
            windowpopup.SetDataToPopUPMarketMap(c1fgMktMap, curRecord); //Setting data for popup in Mkt map
           
            windowpopup.LanguageChange();
            windowpopup.BringToFront();
            windowpopup.Show();
        }

        /// <summary>
        /// Hides the popup without disposing it; the next hover replaces it.
        /// </summary>
        private void fgcMarketMap_MouseLeave(object sender, EventArgs e)
        { //Mouse leave event handler

            if (windowpopup != null)
            {
                windowpopup.Visible = false;
            }
        }

        /// <summary>
        /// Replaces the shared list reference; AddMultiSymbol calls this with the dialog's edited
        /// list.
        /// </summary>
        public void SetSymbolsMultiWatch(List<SelectedSymbol> a_ListAdd)
        {
            a_AddLstMultWatch = a_ListAdd;
        }

        //Flowlayout panel MouseClick handler
        private void flp_MouseClick(object sender, MouseEventArgs e)
        {
            // Clicking the panel background clears any right-click target and hides the menu
            // items.
            contextMenuStripAdd.Visible = false;
            deleteRowToolStripMenuItem.Visible = false;
            this.disablePopupToolStripMenuItem.Visible = false;
            GridName = "";
        }

        /// <summary>
        /// Applies the theme's BackColor to the panel; AddGrid uses the theme's BackColorBkg for
        /// the same panel.
        /// </summary>
        private void MultiMarketMap_Load(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(MdiTrading.strThemes))
            {
                this.flp.BackColor = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColor));
            }
        }

        /// <summary>
        /// Symbol of the last pressed tile, or null when that name has no entry.
        /// </summary>
        public SelectedSymbol GetSelectedSymbol()
        {
            SelectedSymbol sym = null;
            if (DicStructMarketMap.ContainsKey(GridNameForOrderWindow))
            {
                sym = DicStructMarketMap[GridNameForOrderWindow].Symbol;
            }
            return sym;
        }

        #endregion Methods

        /// <summary>
        /// Saves this form's properties through SaveAndRestore3.
        /// </summary>
        private void saveFormSettingsToolStripMenu_Click(object sender, EventArgs e)
        {
            SaveAndRestore3 settings = new SaveAndRestore3();
            settings.formPropertiesSave(this);
        }

        /// <summary>
        /// Restores the saved form properties when the form loads.
        /// </summary>
        private void MultiMarketMap_Load_1(object sender, EventArgs e)
        {
            SaveAndRestore3 settings = new SaveAndRestore3();
            settings.LoadFormProperties(this);
        }

    }
}
