/*
 * Shows a grid of position rows for a margin-violation report and keeps a "Lasttradeprice" column
 * current from live market-data updates. bind turns each incoming row into a record with field 10
 * and one updater per distinct RIC, and collects these updaters in a single subscription request.
 * It then binds a copy of the table to the grid, renames captions and subscribes. Updates reach
 * UpdateWatch, are queued onto the UI thread with BeginInvoke, and FillMktRate writes field 10
 * into every row with that RIC. StopSubsribe sends the same request back as an unsubscribe.
 */
#region

using System;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using FEAPI;
using Logging;
using C1.Win.C1FlexGrid;

#endregion

namespace Trading
{
    public class frmMarginvoilationDetailedReport : MagicForm
    {
        /// <summary>
        /// Matches FillMktRate's signature so UpdateMktRate can pass it to BeginInvoke with one
        /// record argument.
        /// </summary>
        public delegate void UpdateRate(CiRecord ci);

        private System.ComponentModel.IContainer components;
        public C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcInterIntradayPosition;
        private ContextMenuStrip cntxSaveFrmSettings;
        private ToolStripMenuItem saveFormSettingsToolStripMenuItem;
        /// <summary>
        /// Keyed by RIC so each instrument is added to SubscripReq only once, however many rows
        /// share it.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, RecordUpdater> ListRecUpdatr;

        #region Variables/Declaration
        /// <summary>
        /// Holds the copy bound to the grid; FillMktRate edits it under a Monitor lock on this same
        /// object.
        /// </summary>
        private DataTable dtPosition = new DataTable();
        /// <summary>
        /// One request object is reused: bind fills it, and subscribe and unsubscribe differ only
        /// by its RequestType.
        /// </summary>
        private SubscriptionRequest SubscripReq = new SubscriptionRequest(SubscriptionReqType.Position);
        #endregion

        public frmMarginvoilationDetailedReport()
        {
            InitializeComponent();
            // Must be created before bind runs, since bind checks and fills it.
            ListRecUpdatr = new System.Collections.Generic.Dictionary<string, RecordUpdater>();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMarginvoilationDetailedReport));
            fgcInterIntradayPosition = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            cntxSaveFrmSettings = new ContextMenuStrip(components);
            saveFormSettingsToolStripMenuItem = new ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)fgcInterIntradayPosition).BeginInit();
            cntxSaveFrmSettings.SuspendLayout();
            SuspendLayout();
            // 
            // fgcInterIntradayPosition
            // 
            fgcInterIntradayPosition.AutoClipboard = true;
            fgcInterIntradayPosition.BackColorAlternate = Color.FromArgb(231, 238, 248);
            fgcInterIntradayPosition.BackColorBkg = Color.FromArgb(231, 238, 248);
            fgcInterIntradayPosition.BackColorFixed = Color.DarkGray;
            fgcInterIntradayPosition.BackColorSel = Color.LightGreen;
            fgcInterIntradayPosition.Cols = 65;
            fgcInterIntradayPosition.ColumnInfo = resources.GetString("fgcInterIntradayPosition.ColumnInfo");
            fgcInterIntradayPosition.Dock = DockStyle.Fill;
            fgcInterIntradayPosition.DragMode = DragModeEnum.Automatic;
            fgcInterIntradayPosition.ExplorerBar = C1.Win.C1FlexGrid.Classic.ExplorerBarSettings.flexExSortShow;
            fgcInterIntradayPosition.FixedCols = 0;
            fgcInterIntradayPosition.FocusRect = FocusRectEnum.None;
            fgcInterIntradayPosition.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            fgcInterIntradayPosition.ForeColorSel = SystemColors.WindowText;
            fgcInterIntradayPosition.GridColorFixed = SystemColors.ControlDark;
            fgcInterIntradayPosition.HighLight = HighLightEnum.WithFocus;
            fgcInterIntradayPosition.Location = new Point(0, 0);
            fgcInterIntradayPosition.Name = "fgcInterIntradayPosition";
            fgcInterIntradayPosition.NodeClosedPicture = null;
            fgcInterIntradayPosition.NodeOpenPicture = null;
            fgcInterIntradayPosition.OutlineCol = -1;
            fgcInterIntradayPosition.Rows = 1;
            fgcInterIntradayPosition.SelectionMode = C1.Win.C1FlexGrid.Classic.SelModeSettings.flexSelectionListBox;
            fgcInterIntradayPosition.ShowSort = false;
            fgcInterIntradayPosition.Size = new Size(838, 262);
            fgcInterIntradayPosition.StyleInfo = resources.GetString("fgcInterIntradayPosition.StyleInfo");
            fgcInterIntradayPosition.TabIndex = 1;
            fgcInterIntradayPosition.TextStyleFixed = C1.Win.C1FlexGrid.Classic.TextStyleSettings.flexTextInsetLight;
            fgcInterIntradayPosition.TreeColor = Color.DarkGray;
            // 
            // cntxSaveFrmSettings
            // 
            cntxSaveFrmSettings.Items.AddRange(new ToolStripItem[] { saveFormSettingsToolStripMenuItem });
            cntxSaveFrmSettings.Name = "contextMenuStrip1";
            cntxSaveFrmSettings.Size = new Size(179, 26);
            // 
            // saveFormSettingsToolStripMenuItem
            // 
            saveFormSettingsToolStripMenuItem.Name = "saveFormSettingsToolStripMenuItem";
            saveFormSettingsToolStripMenuItem.Size = new Size(178, 22);
            saveFormSettingsToolStripMenuItem.Text = "Save Form Settings";
            saveFormSettingsToolStripMenuItem.Click += saveFormSettingsToolStripMenu_Click;
            // 
            // frmMarginvoilationDetailedReport
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(838, 262);
            ContextMenuStrip = cntxSaveFrmSettings;
            Controls.Add(fgcInterIntradayPosition);
            Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmMarginvoilationDetailedReport";
            Text = "Marginvoilation Detailed Report";
            Load += frmMarginvoilationDetailedReport_Load;
            KeyDown += frmMarginvoilationDetailedReport_KeyDown;
            ((System.ComponentModel.ISupportInitialize)fgcInterIntradayPosition).EndInit();
            cntxSaveFrmSettings.ResumeLayout(false);
            ResumeLayout(false);
        }

        /// <summary>
        /// KeyPreview is set in InitializeComponent, so Escape closes the form even while the grid
        /// has focus.
        /// </summary>
        private void frmMarginvoilationDetailedReport_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }

        private void frmMarginvoilationDetailedReport_Load(object sender, EventArgs e)
        {
        }

        public void bind(DataTable dt)
        {
            foreach (DataRow dr in dt.Rows)
            {
                var ciRecord = new CiRecord();

                // Field id 10 is the one FillMktRate later reads with GetFieldByFid(10), so each
                // record needs it before it is handed to an updater.
                var ciField = new CiField(10);

                ciRecord.Add(10, ref ciField, 1);

                ciRecord.p_strName = dr["SECURITYCODE"].ToString();
                ciRecord.p_Exchange = dr["VENUECODE"].ToString();
                ciRecord.p_expDate = dr["EXPIRATIONDATE"].ToString();
                ciRecord.p_instType = dr["INSTRUMENTTYPE"].ToString();
                ciRecord.p_strSeries = dr["SERIES"].ToString();
                ciRecord.p_strScripcode = dr["VENUESCRIPCODE"].ToString();
                int venueCode = 0;
                MdiTrading.VenueDictionary.TryGetValue(ciRecord.p_Exchange.Trim(), out venueCode);
                ciRecord.p_RIC = dr["RIC"].ToString();

                ciRecord.SetFieldDisplayFormat();
                // Ties the record to this form; UpdateWatch is the override on this form that
                // receives its updates.
                ciRecord.SetDisplayForm(this);

                var instrumentUpdate = new RecordUpdater();
                // The RIC is both the subject to listen on and the dictionary key, so rows with an
                // empty RIC all share one entry.
                instrumentUpdate.ListenSubject = ciRecord.p_RIC;
                instrumentUpdate.RemoveSubject = ciRecord.p_RIC;
                instrumentUpdate.SetDisplayRecord(ref ciRecord);
                // For two rows with RIC "X", only the first row's updater is subscribed; the
                // second row still gets prices because FillMktRate updates every row matching "X".
                if (!ListRecUpdatr.ContainsKey(ciRecord.p_RIC))
                {
                    ListRecUpdatr.Add(ciRecord.p_RIC, instrumentUpdate);
                    SubscripReq.Add(instrumentUpdate);
                }
            }

            // The grid shows a copy, so later changes to the caller's table do not reach the grid,
            // and price writes do not reach the caller's table.
            dtPosition = dt.Copy();
            fgcInterIntradayPosition.DataSource = dtPosition;
            // Captions are set by column name to upper-case text, e.g. "BQty" is shown as "BQTY";
            // each named column is expected in the bound table.
            fgcInterIntradayPosition.ColumnCollection["ORDERINGUSERCODE"].Caption =
                "ORDERINGUSERCODE";
            fgcInterIntradayPosition.ColumnCollection["VENUECODE"].Caption =
                "VENUECODE";
            fgcInterIntradayPosition.ColumnCollection["PRODTYPE"].Caption =
                "PRODTYPE";
            fgcInterIntradayPosition.ColumnCollection["BOOKEDP&L"].Caption =
                "BOOKEDP&L";
            fgcInterIntradayPosition.ColumnCollection["BQty"].Caption =
                "BQTY";
            fgcInterIntradayPosition.ColumnCollection["BuyVal"].Caption =
                "BUYVAL";
            fgcInterIntradayPosition.ColumnCollection["SQty"].Caption =
                "SQTY";
            fgcInterIntradayPosition.ColumnCollection["SellVal"].Caption =
                "SELLVAL";
            fgcInterIntradayPosition.ColumnCollection["PENDBQTY"].Caption =
                "PENDBQTY";
            fgcInterIntradayPosition.ColumnCollection["PENDSQTY"].Caption =
                "PENDSQTY";
            fgcInterIntradayPosition.ColumnCollection["AvgBuy"].Caption =
                "AVGBUY";
            fgcInterIntradayPosition.ColumnCollection["AvgSell"].Caption =
                "AVGSELL";
            fgcInterIntradayPosition.ColumnCollection["Net Value"].Caption =
                "NET VALUE";
            fgcInterIntradayPosition.ColumnCollection["Avg(BreakEven)"].Caption =
                "AVG(BREAKEVEN)";
            fgcInterIntradayPosition.ColumnCollection["MKTVal"].Caption =
                "MKTVAL";
            fgcInterIntradayPosition.ColumnCollection["NetPandL"].Caption =
                "NETPANDL";
            fgcInterIntradayPosition.ColumnCollection["OpenAvg"].Caption =
                "OPENAVG";
            fgcInterIntradayPosition.ColumnCollection["Net Pos"].Caption =
                "NET POS";
            fgcInterIntradayPosition.ColumnCollection["TOTAL B VAL"].Caption =
                "TOTAL B VAL";
            fgcInterIntradayPosition.ColumnCollection["TOTAL S VAL"].Caption =
                "TOTAL S VAL";
            fgcInterIntradayPosition.ColumnCollection["MKTRATE"].Caption =
                "MKTRATE";
            fgcInterIntradayPosition.ColumnCollection["SYMBOLFULLNAME"].Caption =
                "SYMBOLFULLNAME";
            fgcInterIntradayPosition.ColumnCollection["RECVSVAL"].Caption =
                "RECVSVAL";
            fgcInterIntradayPosition.ColumnCollection["CONVSVAL"].Caption =
                "CONVSVAL";
            fgcInterIntradayPosition.ColumnCollection["RECVBVAL"].Caption =
                "RECVBVAL";
            fgcInterIntradayPosition.ColumnCollection["CONVBVAL"].Caption =
                "CONVBVAL";
            fgcInterIntradayPosition.ColumnCollection["TotalSQty"].Caption =
                "TOTALSQTY";
            fgcInterIntradayPosition.ColumnCollection["RECEIVEDSELLQTY"].Caption =
                "RECEIVEDSELLQTY";
            fgcInterIntradayPosition.ColumnCollection["CONVERTEDSELLQTY"].Caption =
                "CONVERTEDSELLQTY";
            fgcInterIntradayPosition.ColumnCollection["TotalBQty"].Caption =
                "TOTALBQTY";
            fgcInterIntradayPosition.ColumnCollection["RECEIVEDBUYQTY"].Caption =
                "RECEIVEDBUYQTY";
            fgcInterIntradayPosition.ColumnCollection["CONVERTEDBUYQTY"].Caption =
                "CONVERTEDBUYQTY";
            fgcInterIntradayPosition.ColumnCollection["NEWMTM"].Caption =
                "NEWMTM";

            // Runs only after the loop, so the request carries every distinct RIC in one batch.
            BatchSubsribeNetPosition();
        }

        public override void UpdateWatch(CiRecord rec)
        {
            UpdateMktRate(rec);
        }

        public void BatchSubsribeNetPosition()
        {
            // Reset to Position because StopSubsribe may have left the shared request set to
            // Unsubscribe.
            SubscripReq.RequestType = SubscriptionReqType.Position;
            MdsRequests.Subscribe(SubscripReq);
        }

        public void UpdateMktRate(CiRecord ciRecord)
        {
            var handler = new UpdateRate(FillMktRate);
            // BeginInvoke queues FillMktRate on the form's UI thread and returns at once, so the
            // grid's data is only touched from that thread.
            BeginInvoke(handler, ciRecord);
        }

        public void FillMktRate(CiRecord a_rec)
        {
            try
            {
                // An update arriving before bind finds an empty table and is ignored.
                if (dtPosition.Rows.Count > 0)
                {
                    Monitor.Enter(dtPosition);
                    // Single quotes in the RIC are doubled for the filter syntax: O'X becomes
                    // RIC='O''X'. A null RIC becomes RIC=''.
                    foreach (DataRow dr in
                        dtPosition.Select("RIC='" + (a_rec.p_RIC ?? "").Replace("'", "''") + "'"))
                    {
                        // Assumes the bound table has a "Lasttradeprice" column; if it does not,
                        // the exception goes to the catch below.
                        dr["Lasttradeprice"] = a_rec.GetFieldByFid(10).p_Data;
                    }
                    Monitor.Exit(dtPosition);
                }
            }
            catch (Exception Err)
            {
                // Errors are logged with the form's name and do not reach the caller.
                MdiTrading.pLogger.WriteLine(
                    LogType.Error, this.Name + " :-" + Err.Message);
                Monitor.Exit(dtPosition);
            }
        }

        public void StopSubsribe()
        {
            // Sends the same collected updaters again, now marked as an unsubscribe.
            SubscripReq.RequestType = SubscriptionReqType.Unsubscribe;
            MdsRequests.Subscribe(SubscripReq);
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
        }

        private void saveFormSettingsToolStripMenu_Click(object sender, EventArgs e)
        {
            // Saves this form's properties through SaveAndRestore3 when the context-menu item is
            // clicked.
            var saveFormSettings = new SaveAndRestore3();
            saveFormSettings.formPropertiesSave(this);
        }
    }
}
