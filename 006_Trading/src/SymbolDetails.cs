/*
 * Shows live quote data for one instrument in a 4-column grid. Columns 0 and 3 hold labels and
 * columns 1 and 2 hold values, and merged rows 7–9 hold single wide values; the left and right
 * sides swap when MdiTrading.Arabic is set. A symbol arrives through AddSelectedSymbols,
 * SymbolToSymbolView or the add-symbol dialog. Its identity is copied into RecCiRecord, a RIC is
 * resolved through the exchange's ExchangeHelper, recUpd is subscribed, and the same symbol is
 * forwarded to the linked forms in FormSymbols. UpdateWatch queues DoUpdate on the UI thread,
 * which writes only the changed fields into the grid. Issubscribed tracks the one live
 * subscription, so switching symbols unsubscribes first.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Classic;
using Trading;
using Charts;
using C1.Win.C1Command;
using Trading.Properties;

namespace Trading
{
    public partial class SymbolDetails : MagicForm
    {
        #region Variable Declaration

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Current symbol name and exchange code; SetToolStripText builds the header label from
        /// these two.
        /// </summary>
        string symbolName = "";
        string Exchange = "";
        private Color SelectedRowClr = new Color();
        private RecordUpdater recUpdate;
        /// <summary>
        /// Linked forms that follow this panel's symbol; null until SetFrmsInSymbolDetails runs,
        /// and every method that loops over it throws before then.
        /// </summary>
        private ArrayList FormSymbols = null;
        /// <summary>
        /// The single record this form displays; each symbol switch overwrites its identity fields,
        /// and an empty p_RIC stops StartSubscribe and UnSubscribe from acting.
        /// </summary>
        private CiRecord RecCiRecord;
        /// <summary>
        /// Subscription handle bound to RecCiRecord in the constructor; all subscribe and
        /// unsubscribe calls go through it, not through recUpdate.
        /// </summary>
        private RecordUpdater recUpd;

        /// <summary>
        /// Scratch text for the field currently being written by DoUpdate.
        /// </summary>
        String feedData = "";
        private ToolStripLabel tsLblSymbolDetails;
        private ToolStripButton btnExpandAll;
        private ToolStripButton btnCollapseAll;
        private ToolStripButton btnColorSettings;
        private ToolStripButton btnAddSymbol;
        private SplitContainer splitClassic;
        public C1FlexGridClassic fgcSymbolDetails;
        /// <summary>
        /// True while recUpd is subscribed; checked so the record is never subscribed twice and is
        /// unsubscribed before a new symbol is loaded.
        /// </summary>
        bool Issubscribed = false;
        public ToolStrip tstripSymbolDetails;
        /// <summary>
        /// Splitter position saved by Expand and restored by Collapse; it stays 0 until Expand has
        /// run once.
        /// </summary>
        private int nWatchWidth;
        private Workspace pWrkSpc;
        /// <summary>
        /// Merged two-column ranges in rows 7–9; setCellRange rebuilds them, and which side they
        /// sit on depends on MdiTrading.Arabic.
        /// </summary>
        CellRange rngAvgPrice;
        CellRange rngLstTrdTime;
        CellRange rngPrvClsprice;
        CellRange rng8,rng9,rng10;
        /// <summary>
        /// Value columns for the two field groups in DoUpdate: 1 and 2 normally, swapped to 2 and 1
        /// for Arabic.
        /// </summary>
        int Cidx1, Cidx2;
        private ContextMenuStrip cntxSaveFrmsettings;
        private ToolStripMenuItem saveFormSettingsToolStripMenuItem;

        #endregion

        #region Constructor Definition

        public String m_Exchange = "", m_SymbolName = "", m_Seriese = "";

        public SymbolDetails()
        {

            InitializeComponent();

            this.Icon = MdiTrading.Appl_Ion;

            //initialisations -- Highlight Color, Symbol & Exchange variables
            symbolName = "";
            Exchange = "";

            SelectedRowClr = Color.FromArgb(150, 204, 51);

            // Must run before anything writes through rngAvgPrice or rngLstTrdTime, because those
            // ranges are first created here through setCellRange.
            this.SetSymbolDetails();

            // Subscription  Wiring
            recUpdate = new RecordUpdater();

            RecCiRecord = new CiRecord();
            // The record is loaded with the FID set from MdiTrading.WatchFid and told this form is
            // its display target.
            RecCiRecord.LoadFIDs(MdiTrading.WatchFid);
            RecCiRecord.SetDisplayForm(this);

            recUpd = new RecordUpdater();
            // Passed by ref so recUpd works on this form's own RecCiRecord field.
            recUpd.SetDisplayRecord(ref this.RecCiRecord);

            Issubscribed = false;
            fgcSymbolDetails.Styles.Normal.WordWrap = true;

            // Free merging plus MergeRow on rows 7–9 lets a CellRange written with the same text
            // across two columns show as one wide cell.
            fgcSymbolDetails.AllowMerging = AllowMergingEnum.Free;

            fgcSymbolDetails.set_MergeRow(7, true);
            fgcSymbolDetails.set_MergeRow(8, true);
            fgcSymbolDetails.set_MergeRow(9, true);

            // Adding symbols needs m_bCMExchange; AddSymbols also checks this, so the Ctrl+key
            // shortcuts do nothing either.
            if (!MdiTrading.m_bCMExchange)
            {
                btnAddSymbol.Enabled = false;
            }

        }
        #endregion

        #region MySubscription

        /// <summary>
        /// Returns null when no exchange has been loaded yet (p_Exchange is empty) or when focus is
        /// outside this form; otherwise returns the live record.
        /// </summary>
        public CiRecord GetActiveRow()
        {
            if (RecCiRecord.p_Exchange.Equals("") || !this.ContainsFocus)
            {
                return null;
            }
            return RecCiRecord;
        }

        public void SetWorkSpace(Workspace aWrkSpc)
        {
            pWrkSpc = aWrkSpc;
        }
        private void btnAddSymbol_Click(object sender, EventArgs e)
        {
            AddSymbols("NSE");
        }

        /// <summary>
        /// Opens the add-symbol dialog modally with this form as its target and strExg as the
        /// starting exchange; it returns at once without m_bCMExchange.
        /// </summary>
        public void AddSymbols(string strExg)
        {
            if (MdiTrading.m_bCMExchange == false)
            {
                return;
            }

            frmAddSymbols frmAdd = new frmAddSymbols(this);

            if (MdiTrading.Arabic)
            {
                // pWrkSpc is only set by SetWorkSpace, so with Arabic on that call must come
                // before this one.
                pWrkSpc.m_frmMdi.changeFormLayout(frmAdd, true);
            }
            frmAdd.SetWatchInAddSymbol((Trading.MagicForm)this, strExg);
            frmAdd.ShowDialog();
        }

        /// <summary>
        /// Loads the identity of another record into this view: the fields are copied into
        /// RecCiRecord and into a new SelectedSymbol, the display format and RIC are set, the old
        /// subscription is dropped, and then StartSubscribe runs with the new symbol.
        /// </summary>
        public void SymbolToSymbolView(CiRecord a_rec)
        {
            ExchangeHelper ex = null;
            SelectedSymbol aSymb = new SelectedSymbol();

            string exch = a_rec.p_Exchange;

            if (MdiTrading.CurrentExchanges.ContainsKey(exch))
            {
                ex = MdiTrading.CurrentExchanges[exch];
            }
            else
            {
                // An exchange missing from CurrentExchanges leaves the view and its subscription
                // unchanged.
                return;
            }

            this.RecCiRecord.p_Exchange = aSymb.strExchange = exch;
            this.RecCiRecord.p_strName = aSymb.strSymbol = a_rec.p_strName;
            this.RecCiRecord.p_strSeries = aSymb.strSeries = a_rec.p_strSeries;
            this.RecCiRecord.p_instType = aSymb.strInstType = a_rec.p_instType;
            this.RecCiRecord.p_expDate = aSymb.strExpDate = a_rec.p_expDate;
            this.RecCiRecord.p_strikePrice = aSymb.strStrike = a_rec.p_strikePrice;
            this.RecCiRecord.p_optType = aSymb.strOptType = a_rec.p_optType;

            this.RecCiRecord.setVenueDisplayFormat = ex.SetGetPrecision;
            this.RecCiRecord.SetFieldDisplayFormat();

            // Fills RecCiRecord's RIC from its identity fields; an empty result later stops
            // StartSubscribe from subscribing.
            ex.GetRIC(ref this.RecCiRecord, "FD");


            this.Exchange = exch;
            this.symbolName = a_rec.p_strName;
            // The old subscription must be dropped here, or StartSubscribe would see Issubscribed
            // set and skip subscribing to the new RIC.
            if (this.Issubscribed == true)
            {
                recUpd.UnSubscribe();
                this.Issubscribed = false;
            }
            SetToolStripText();
            StartSubscribe(aSymb);
        }

        #endregion

        /// <summary>
        /// Callers may be on any thread; BeginInvoke queues AddToSymbolView on this form's UI
        /// thread and returns without waiting.
        /// </summary>
        public override void AddSelectedSymbols(SelectedSymbol a_Symbol)
        {
            AddSymbolToSymbolView d = new AddSymbolToSymbolView(AddToSymbolView);
            this.BeginInvoke(d, new Object[] { a_Symbol });
        }

        private delegate void AddSymbolToSymbolView(SelectedSymbol a_Symbol);

        /// <summary>
        /// Same steps as SymbolToSymbolView, but the source is a SelectedSymbol and the old
        /// subscription is dropped before the identity fields are overwritten.
        /// </summary>
        public void AddToSymbolView(SelectedSymbol a_Symbol)
        {
            ExchangeHelper ex;

            if (MdiTrading.CurrentExchanges.ContainsKey(a_Symbol.strExchange))
            {
                ex = MdiTrading.CurrentExchanges[a_Symbol.strExchange];
            }
            else
            {
                return;
            }
            if (this.Issubscribed == true)
            {
                recUpd.UnSubscribe();
                this.Issubscribed = false;
            }

            this.RecCiRecord.p_Exchange = a_Symbol.strExchange;
            this.RecCiRecord.p_strName = a_Symbol.strSymbol;
            this.RecCiRecord.p_strSeries = a_Symbol.strSeries;
            this.RecCiRecord.p_instType = a_Symbol.strInstType;
            this.RecCiRecord.p_expDate = a_Symbol.strExpDate;
            this.RecCiRecord.p_strikePrice = a_Symbol.strStrike;
            this.RecCiRecord.p_optType = a_Symbol.strOptType;

            this.RecCiRecord.setVenueDisplayFormat = ex.SetGetPrecision;
            this.RecCiRecord.SetFieldDisplayFormat();
            ex.GetRIC(ref this.RecCiRecord, "FD");

            this.Exchange = a_Symbol.strExchange;
            this.symbolName = a_Symbol.strSymbol;

            SetToolStripText();

            StartSubscribe(a_Symbol);
        }
        /// <summary>
        /// Restores the subscription if it was dropped, also resubscribing and re-theming each
        /// linked MBP form, and then re-applies themes for the linked forms whose exact type is
        /// listed below.
        /// </summary>
        public override void Resubscribe()
        {
            if (recUpd != null && this.Issubscribed == false)
            {
                Issubscribed = true;
                recUpd.Subscribe();

                // GetType comparisons match exact types only, so subclasses of MBP are skipped.
                foreach (System.Windows.Forms.Form Form in FormSymbols)
                {
                    if (Form.GetType() != (typeof(Chart)))
                    {
                        MagicForm mForm = (MagicForm)Form;
                        if (mForm.GetType() == typeof(MBP))
                        {
                            MBP mbp = (MBP)mForm;

                            mForm.Resubscribe();
                            mForm.SetTheme();
                        }
                    }
                }

                foreach (System.Windows.Forms.Form Form in FormSymbols)
                {
                    if (Form.GetType() == typeof(Chart))
                    {
                        Chart chart = (Chart)Form;
                    }
                }

            }

            // This loop runs whether or not a resubscribe happened above.
            foreach (System.Windows.Forms.Form Form in FormSymbols)
            {
                if (Form.GetType() != typeof(Chart))
                {
                    MagicForm mForm = (MagicForm)Form;
                    if (mForm.GetType() == typeof(SymbolDetails))
                    {

                        this.SetTheme();
                    }
                    if (mForm.GetType() == typeof(MBP))
                    {
                        mForm.SetTheme();
                    }
                    if (mForm.GetType() == typeof(Chart))
                    {
                        mForm.SetTheme();
                    }
                    if (mForm.GetType() == typeof(CorporateAnnouncementForm))
                    {
                        mForm.SetTheme();
                    }
                    if (mForm.GetType() == typeof(ResistanceVertical))
                    {
                        mForm.SetTheme();
                    }

                }
            }
        }

        /// <summary>
        /// Builds the header from the localized prefix; for symbol ABC on NSE it gives prefix +
        /// "ABC NSE", and prefix + "NSE ABC" when Arabic is on.
        /// </summary>
        public void SetToolStripText()
        {
            if (MdiTrading.Arabic)
            {
                this.tsLblSymbolDetails.Text = MdiTrading.resources.GetString("Symbol  : -") + this.Exchange + " " + this.symbolName;
            }
            else
            {
                this.tsLblSymbolDetails.Text = MdiTrading.resources.GetString("Symbol  : -") + this.symbolName + " " + this.Exchange;
            }
        }

        /// <summary>
        /// Subscribes only when not already subscribed and RecCiRecord has a RIC; the symbol is
        /// forwarded to the linked forms even when no subscription was made.
        /// </summary>
        public void StartSubscribe(SelectedSymbol a_Symbol)
        {
            if (Issubscribed == false && this.RecCiRecord.p_RIC.Equals("") == false)
            {
                recUpd.Subscribe();
                this.Issubscribed = true;
            }

            MagicForm mForm;
            Chart chart;

            // Chart forms are matched first and given the symbol through Chart's own
            // AddSelectedSymbols; other forms are cast to MagicForm and only the exact types
            // listed below receive it.
            foreach (System.Windows.Forms.Form Form in FormSymbols)
            {
                if (Form.GetType() == typeof(Chart))
                {
                    chart = (Chart)Form;
                    chart.AddSelectedSymbols(a_Symbol);
                }
                else
                {
                    mForm = (MagicForm)Form;
                    if (mForm.GetType() == typeof(MBP))
                    {
                        mForm.AddSelectedSymbols(a_Symbol);
                    }
                    else if (mForm.GetType() == typeof(Chart))
                    {
                        mForm.AddSelectedSymbols(a_Symbol);
                    }
                    else if (mForm.GetType() == typeof(CorporateAnnouncementForm))
                    {
                        mForm.AddSelectedSymbols(a_Symbol);
                    }
                    else if (mForm.GetType() == typeof(ResistanceVertical))
                    {
                        mForm.AddSelectedSymbols(a_Symbol);
                    }
                }
            }
        }

        /// <summary>
        /// Does nothing unless a RIC is loaded; otherwise it stops updates, clears the record and
        /// grid, and unsubscribes the linked forms of the listed types.
        /// </summary>
        public void UnSubscribe()
        {
            if (RecCiRecord.p_RIC != null && !RecCiRecord.p_RIC.Equals(""))
            {
                this.recUpd.UnSubscribe();
                this.RecCiRecord.ResetContent();
                this.ResetData();

                foreach (MagicForm mForm in FormSymbols)
                {
                    if (mForm.GetType() == typeof(MBP))
                    {
                        mForm.UnSubscribe();
                    }
                    if (mForm.GetType() == typeof(Chart))
                    {
                        mForm.UnSubscribe();
                    }
                    if (mForm.GetType() == typeof(CorporateAnnouncementForm))
                    {
                        mForm.UnSubscribe();
                    }
                    if (mForm.GetType() == typeof(ResistanceVertical))
                    {
                        mForm.UnSubscribe();
                    }
                }
                this.Issubscribed = false;
            }
        }

        /// <summary>
        /// Skips disposed forms, since BeginInvoke on a disposed control throws; DoUpdate then runs
        /// on the UI thread.
        /// </summary>
        public override void UpdateWatch(CiRecord rec)
        {
            if (!this.IsDisposed)
            {
                DoUpdateDelegate d = new DoUpdateDelegate(DoUpdate);
                this.BeginInvoke(d, new Object[] { rec });
            }
        }

        private delegate void DoUpdateDelegate(CiRecord a_rec);

        /// <summary>
        /// Puts the header back to the bare prefix text and blanks the live values; the
        /// previous-close range is not cleared here.
        /// </summary>
        public void ResetData()
        {
            this.tsLblSymbolDetails.Text = "Symbol  : - ";
            // With the designer's 10 rows this clears rows 0–6, leaving the merged rows 7–9 to the
            // range writes below.
            for (int i = 0; i < fgcSymbolDetails.Rows - 3; i++)
            {
                this.fgcSymbolDetails.set_TextMatrix(i, 1, "");
                this.fgcSymbolDetails.set_TextMatrix(i, 2, "");
            }
            rngAvgPrice.Data = "";
            rngLstTrdTime.Data = "";
        }

        /// <summary>
        /// Writes each changed field of the record into its grid cell; fields whose FID has no case
        /// below are still marked as read.
        /// </summary>
        public void DoUpdate(CiRecord a_rec)
        {
            CiField field;
            IList<CiField> Fields = a_rec.GetArrayList().Values;

            for (int i = 0; i < Fields.Count; i++)
            {
                field = Fields[i];
                // A state of 1 marks a field changed since the last update; setting it to 0 keeps
                // it from being rewritten until the record changes it again.
                if (field.p_State == 1)
                {
                    if (MdiTrading.Arabic)
                    {
                        Cidx1 = 2;
                        Cidx2 = 1;
                    }
                    else
                    {
                        Cidx1 = 1;
                        Cidx2 = 2;
                    }
                    // Rebuilds the merged ranges so the average-price and last-trade-time writes
                    // go to the side that matches the current language.
                    setCellRange();
                    field.p_State = 0;

                    // Doubles are formatted with the field's own format string, so two fields of
                    // the same value can show different decimals.
                    if (field.p_Data.GetType() == typeof(double))
                    {
                        feedData = ((double)field.p_Data).ToString(field.SetGetPrecision);
                    }
                    else
                    {
                        feedData = field.p_Data.ToString();
                    }

                    // The first group of FIDs fills rows 0–6 of column Cidx1 and the second group
                    // fills rows 0–6 of Cidx2; for example, FidGetter.C without Arabic goes to row
                    // 0, column 2.
                    switch (field.p_Fid)
                    {
                        #region Best Buy
                        case FidGetter.D:
                            fgcSymbolDetails.SetData(0, Cidx1, feedData);
                            break;
                        case FidGetter.BQ:
                            fgcSymbolDetails.SetData(1, Cidx1, feedData);
                            break;
                        case FidGetter.NP:
                            fgcSymbolDetails.SetData(2, Cidx1, feedData);
                            break;
                        case FidGetter.Left1c:
                            fgcSymbolDetails.SetData(3, Cidx1, feedData);
                            break;
                        case FidGetter.TQ:
                            fgcSymbolDetails.SetData(4, Cidx1, feedData);
                            break;
                        case FidGetter.Left4:
                            fgcSymbolDetails.SetData(5, Cidx1, feedData);
                            break;
                        case FidGetter.Left5:
                            fgcSymbolDetails.SetData(6, Cidx1, feedData);
                            break;
                        #endregion

                        #region Others
                        // These two go into merged two-column ranges, so the value fills the wide
                        // cell instead of a single column.
                        case FidGetter.AP:
                            rngAvgPrice.Data = feedData;
                            break;
                        case FidGetter.LT:
                            rngLstTrdTime.Data = feedData;
                            break;
                        #endregion

                        #region Best Sell

                        case FidGetter.C:
                            fgcSymbolDetails.SetData(0, Cidx2, feedData);
                            break;
                        case FidGetter.OQ:
                            fgcSymbolDetails.SetData(1, Cidx2, feedData);
                            break;
                        case FidGetter.LO:

                            fgcSymbolDetails.SetData(2, Cidx2, feedData);
                            break;
                        case FidGetter.OP:
                            fgcSymbolDetails.SetData(3, Cidx2, feedData);
                            break;
                        case FidGetter.TM:
                            fgcSymbolDetails.SetData(4, Cidx2, feedData);
                            break;
                        case FidGetter.LQ:
                            fgcSymbolDetails.SetData(5, Cidx2, feedData);
                            break;
                        case FidGetter.TV:
                            fgcSymbolDetails.SetData(6, Cidx2, feedData);
                            break;
                        #endregion
                    }
                }
            }
        }


        /// <summary>
        /// Assumes this form sits two levels inside a SplitContainer; it restores the splitter
        /// position saved by Expand and swaps which button is visible.
        /// </summary>
        private void btnCollapseAll_Click(object sender, EventArgs e)
        {

            SplitContainer mainsplit = (SplitContainer)Parent.Parent;
            mainsplit.SplitterDistance = nWatchWidth;
            btnExpandAll.Visible = true;
            btnCollapseAll.Visible = false;

        }

        /// <summary>
        /// Saves the outer splitter position, then moves the splitter to the full width so this
        /// panel takes all of it; Collapse undoes this.
        /// </summary>
        private void btnExpandAll_Click(object sender, EventArgs e)
        {

            SplitContainer mainsplit = (SplitContainer)Parent.Parent;

            nWatchWidth = mainsplit.SplitterDistance;

            mainsplit.SplitterDistance = mainsplit.Width;
            mainsplit.Panel2MinSize = 0;

            btnExpandAll.Visible = false;
            btnCollapseAll.Visible = true;
        }

        /// <summary>
        /// Column pairs 0–1 and 2–3 trade roles between label and value ranges by language; each
        /// call also resets the column alignments, so right-aligned columns 0–1 meet left-aligned
        /// columns 2–3 at the centre.
        /// </summary>
        public void setCellRange()
        {
            if (MdiTrading.Arabic)
            {
                rng8 = this.fgcSymbolDetails.GetCellRange(7, 2, 7, 3);
                rng9 = this.fgcSymbolDetails.GetCellRange(8, 2, 8, 3);
                rng10 = this.fgcSymbolDetails.GetCellRange(9, 2, 9, 3);
                
                rngAvgPrice = this.fgcSymbolDetails.GetCellRange(7, 0, 7, 1);
                rngLstTrdTime = this.fgcSymbolDetails.GetCellRange(8, 0, 8, 1);
                rngPrvClsprice = this.fgcSymbolDetails.GetCellRange(9, 0, 9, 1);
            }
            else
            {
                rng8 = this.fgcSymbolDetails.GetCellRange(7, 0, 7, 1);
                rng9 = this.fgcSymbolDetails.GetCellRange(8, 0, 8, 1);
                rng10 = this.fgcSymbolDetails.GetCellRange(9, 0, 9, 1);

                rngAvgPrice = this.fgcSymbolDetails.GetCellRange(7, 2, 7, 3);
                rngLstTrdTime = this.fgcSymbolDetails.GetCellRange(8, 2, 8, 3);
                rngPrvClsprice = this.fgcSymbolDetails.GetCellRange(9, 2, 9, 3);   
            }

            fgcSymbolDetails.set_ColAlignment(0, AlignmentSettings.flexAlignRightCenter);
            fgcSymbolDetails.set_ColAlignment(1, AlignmentSettings.flexAlignRightCenter);
            fgcSymbolDetails.set_ColAlignment(2, AlignmentSettings.flexAlignLeftCenter);
            fgcSymbolDetails.set_ColAlignment(3, AlignmentSettings.flexAlignLeftCenter);
        }


        /// <summary>
        /// Fills the grid's fixed labels and "0.00" placeholders and sets Cidx1 and Cidx2; the
        /// constructor calls it once, before any data arrives.
        /// </summary>
        public void SetSymbolDetails()
        {

            if (MdiTrading.Arabic)
            {
                Cidx1 = 2;
                Cidx2 = 1;
            }
            else
            {
                Cidx1 = 1;
                Cidx2 = 2;
            }

            fgcSymbolDetails.SetData(0, 0, MdiTrading.resources.GetString("Best Buy Price"));
            fgcSymbolDetails.SetData(1, 0, MdiTrading.resources.GetString("Best Buy Qty"));
            fgcSymbolDetails.SetData(2, 0, MdiTrading.resources.GetString("Day High"));
            fgcSymbolDetails.SetData(3, 0, MdiTrading.resources.GetString("Open Price"));
            fgcSymbolDetails.SetData(4, 0, MdiTrading.resources.GetString("Total Buy Qty"));
            fgcSymbolDetails.SetData(5, 0, MdiTrading.resources.GetString("Last Trd Price"));
            fgcSymbolDetails.SetData(6, 0, MdiTrading.resources.GetString("Total Trade Value"));

            this.setCellRange();

            // Each label is written across both cells of its range, so the merged row shows it
            // once.
            rng8.Data = MdiTrading.resources.GetString("Average Price");
            rng9.Data = MdiTrading.resources.GetString("Last Traded Time");
            rng10.Data = MdiTrading.resources.GetString("Previous Closing Price");

            
            fgcSymbolDetails.SetData(0, 3, MdiTrading.resources.GetString("Best Sell Price"));
            fgcSymbolDetails.SetData(1, 3, MdiTrading.resources.GetString("Best Sell Qty"));
            fgcSymbolDetails.SetData(2, 3, MdiTrading.resources.GetString("Day Low"));
            fgcSymbolDetails.SetData(3, 3, MdiTrading.resources.GetString("Close Price"));
            fgcSymbolDetails.SetData(4, 3, MdiTrading.resources.GetString("Total Sell Qty"));
            fgcSymbolDetails.SetData(5, 3, MdiTrading.resources.GetString("Last Trd Qty"));
            fgcSymbolDetails.SetData(6, 3, MdiTrading.resources.GetString("Total Trade Qty"));

            // Both value columns of rows 0–6 start at "0.00" until DoUpdate replaces them.
            for (int i = 0; i < 7; i++)
            {
                fgcSymbolDetails.SetData(i, 1, "0.00");
            }
            for (int i = 0; i < 7; i++)
            {
                fgcSymbolDetails.SetData(i, 2, "0.00");
            }


            rngAvgPrice.Data = "0.00";
            rngLstTrdTime.Data = "0.00";
            rngPrvClsprice.Data = "0.00";
            // Row 9, with the previous closing price, is hidden, so only rows 0–8 show.
            fgcSymbolDetails.set_RowHidden(9, true);

        }

        /// <summary>
        /// Stores the linked forms; the list must hold a CorporateAnnouncementForm at index 3 or
        /// the cast throws, and that form gets its panel1 hidden and its tool strip loaded.
        /// </summary>
        public void SetFrmsInSymbolDetails(ArrayList Symbol)
        {
            FormSymbols = Symbol;
            CorporateAnnouncementForm f_CAnncFrm = (CorporateAnnouncementForm)Symbol[3];
            f_CAnncFrm.panel1.Hide();
            f_CAnncFrm.LoadToolstrip();
        }

        /// <summary>
        /// The designer sets KeyPreview, so these shortcuts work while a child control has focus:
        /// Ctrl+B opens the add dialog for BSE and Ctrl+N for NSE.
        /// </summary>
        public void SymbolDetails_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.Control && e.KeyCode == Keys.B)
            {
                this.AddSymbols("BSE");
            }

            if (e.Control && e.KeyCode == Keys.N)
            {
                this.AddSymbols("NSE");
            }
        }

        /// <summary>
        /// Opens a modal color and font dialog on the grid, passed by ref; the designer hides this
        /// button.
        /// </summary>
        private void btnColorSettings_Click(object sender, EventArgs e)
        {
            ColorFontSettings colorSettings = new ColorFontSettings(ref fgcSymbolDetails, false);
            if (MdiTrading.Arabic)
            {
                pWrkSpc.m_frmMdi.changeFormLayout(colorSettings, true);
            }
            colorSettings.ShowDialog();
        }

        private void SymbolDetails_Load(object sender, EventArgs e)
        {
            SetTheme();
        }

        /// <summary>
        /// Applies the theme named by MdiTrading.strThemes; with no theme set, the designer colors
        /// stay.
        /// </summary>
        private void SetTheme()
        {
            if (!string.IsNullOrEmpty(MdiTrading.strThemes))
            {
                // The stored colors are integer strings read as ARGB; for example "-16777216" is
                // 0xFF000000, opaque black, and a non-integer string makes int.Parse throw.
                fgcSymbolDetails.BackColorAlternate = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorAlternate));
                fgcSymbolDetails.BackColorBkg = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorBkg));
                fgcSymbolDetails.BackColor = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColor));
                tstripSymbolDetails.BackgroundImage = (Bitmap)Resources.ResourceManager.GetObject(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackGroundImage);

            }
        }

        /// <summary>
        /// Hands this form to SaveAndRestore3.formPropertiesSave; the menu is the form's context
        /// menu, set in the designer.
        /// </summary>
        private void saveSettingsToolStripMenu_Click(object sender, EventArgs e)
        {
            SaveAndRestore3 sf = new SaveAndRestore3();
            sf.formPropertiesSave(this);
        }

    }

}
