/*
 * Shows clients whose margin or MTM figures are past their limits. LoadInitialData builds a margin
 * violation request from the client type and MTM percentage, merges the Result table into the
 * Portfoliolist table and starts a two-second timer. UpdatePortfolio merges incoming text messages
 * into that same table and only sets bChanged. Each timer tick rebuilds the grid only when that
 * flag is set, so a burst of updates costs one redraw per tick. Double-click and Segment-wise open
 * position windows for the selected row's user, and closing the form stops the timer and the
 * listener.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Trading
{
    /// <summary>
    /// Risk / Margin violation: the clients whose margin or MTM loss is past the limit, from the
    /// order server's RMS report, kept current by the RMS updates the listener passes on
    /// (UpdatePortfolio, merged by Portfoliolist). Double-click opens the client's net positions.
    /// </summary>
    public partial class MarginViolation : Form
    {
        private MdiTrading frmMdi;
        private Portfoliolist portfolioList;
        private Timer tmrRefresh;
        /// <summary>
        /// Set by UpdatePortfolio and cleared by the tick. It is volatile so that a write made on
        /// another thread is seen by the UI-thread tick.
        /// </summary>
        private volatile bool bChanged;

        /// <summary>The net positions of the client last double-clicked.</summary>
        public frmRiskMgntSub objfrmRiskSub;

        /// <summary>The segment-wise portfolio of the selected client (its own positions window is objfrmRiskSub there).</summary>
        public frmSegmentWisePortfolio RMSPortfolio;

        // Grid column and RMS table column.
        private static readonly string[,] Columns =
        {
            { "userCode", "USERCODE" }, { "clientType", "CLIENTTYPE" }, { "riskManagement", "RISKMANAGEMENT" }, { "ledger", "LEDGER" },
            { "marginUsed", "MARGINUSED" }, { "marginAvailablePer", "MARGINAVAILABLEPER" }, { "mtm", "MTM" },
            { "mtmViolationPer", "MTMVIOLATIONPER" }, { "netPandL", "NETPANDL" }, { "location", "LOCATION" }
        };

        public MarginViolation(MdiTrading objMdi)
        {
            InitializeComponent();
            Icon = MdiTrading.Appl_Ion;
            frmMdi = objMdi;
            // The selected text is sent as the client type filter; index 0 makes ALL the default.
            cmbClientType.Items.AddRange(new object[] { "ALL", "CLI-ONLINE", "CLI-RETAIL", "CLI-ONLINE-NRI", "CLI-RETAIL-NRI" });
            cmbClientType.SelectedIndex = 0;
            cgdMarginViolation.DoubleClick += new EventHandler(cgdMarginViolation_DoubleClick);
            // A Windows Forms timer, so ticks and FillGrid run on the UI thread. It starts only
            // after a load succeeds.
            tmrRefresh = new Timer();
            tmrRefresh.Interval = 2000;
            tmrRefresh.Tick += new EventHandler(tmrRefresh_Tick);
        }

        /// <summary>Asks the RMS for the violations and starts taking its updates.</summary>
        public void LoadInitialData()
        {
            portfolioList = Portfoliolist.getInstance(this);
            try
            {
                OMSMessagingAPI.Messages.RMS.Request.MarginViolationRequestDTO request = OMSMessagingAPI.Messages.OMSDTOFactory.getInstance().getMarginViolationRequestDTO();
                request.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
                request.setEnteringUserCode(MdiTrading.loginID);
                request.setOrderingUserCode("");
                request.setClientType(cmbClientType.Text);
                // NumericUpDown.Value is a decimal, so it is cast to double for the request.
                request.setMtmPercentage((double)nudMtm.Value);
                request.setLocation("");
                request.setRegion("");
                OMSMessagingAPI.Messages.Report.Response.ReportResponse response = (OMSMessagingAPI.Messages.Report.Response.ReportResponse)MdiTrading.ltOMSService.getRMSMarginViolationRequestDTO(request);
                // On a non-zero code, the status line shows the known message for that code, or a
                // generic no-data text for an unknown code. The grid is left untouched and the
                // timer is not started.
                if (response.getDTOHeader().getErrorCode() != 0)
                {
                    lblStatus.Text = MdiTrading.ErrCodes.m_Errorcode.ContainsKey(response.getDTOHeader().getErrorCode()) ? MdiTrading.ErrCodes.m_Errorcode[response.getDTOHeader().getErrorCode()] : "No data corresponding to the query";
                    return;
                }
                // Only the dataset table named Result is merged.
                portfolioList.UpdateMainTableFromServer(response.getDataset().Tables["Result"]);
                FillGrid();
                tmrRefresh.Start();
            }
            catch (Exception ex)
            {
                // Failures are only logged; the grid and the status line keep their previous
                // contents.
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in margin violation : " + ex.Message);
            }
        }

        private void FillGrid()
        {
            DataTable dt = portfolioList.GetPortFolioMainTable();
            // The selection is restored by row index, not by user code, and only if that row still
            // exists. For example, with row 5 selected and only three data rows after the refresh
            // (Rows = 4), nothing is reselected.
            int nSel = cgdMarginViolation.RowSel;
            cgdMarginViolation.Rows = 1;
            // Reading happens under a lock on the table object, so the loop cannot run at the same
            // time as any other code that locks the same table.
            lock (dt)
            {
                foreach (DataRow row in dt.Rows)
                {
                    int r = cgdMarginViolation.AddItem("").Index;
                    for (int c = 0; c < Columns.GetLength(0); c++)
                    {
                        // Columns the table lacks are skipped, leaving those cells empty instead
                        // of throwing.
                        if (dt.Columns.Contains(Columns[c, 1]))
                            cgdMarginViolation.SetData(r, Columns[c, 0], row[Columns[c, 1]]);
                    }
                }
            }
            if (nSel > 0 && nSel < cgdMarginViolation.Rows)
                cgdMarginViolation.RowSel = nSel;
        }

        /// <summary>An RMS batch ("~" rows, "|" fields, names first) merged into the table; the grid follows.</summary>
        public void UpdatePortfolio(Apache.NMS.IMessage message)
        {
            Apache.NMS.ITextMessage text = message as Apache.NMS.ITextMessage;
            // Ignored when the message is not text, or before LoadInitialData has set
            // portfolioList.
            if (text != null && portfolioList != null)
            {
                portfolioList.ProcessRMsMessage(text.Text);
                bChanged = true;
            }
        }

        /// <summary>The RMS status line.</summary>
        public void OnActiveMqMessageReceived(Apache.NMS.IMessage message)
        {
            Apache.NMS.ITextMessage text = message as Apache.NMS.ITextMessage;
            if (text == null || IsDisposed)
                return;
            // The disposed check avoids calling BeginInvoke on a closed form. The label is updated
            // on the UI thread.
            BeginInvoke(new MethodInvoker(delegate { lblStatus.Text = text.Text; }));
        }

        private void tmrRefresh_Tick(object sender, EventArgs e)
        {
            if (bChanged)
            {
                // Cleared before FillGrid, so an update that arrives during the rebuild sets the
                // flag again and is picked up on the next tick.
                bChanged = false;
                FillGrid();
            }
        }

        private string SelectedUser()
        {
            int r = cgdMarginViolation.RowSel;
            // Row 0 is the header; null means no data row is selected.
            return r > 0 && r < cgdMarginViolation.Rows ? Convert.ToString(cgdMarginViolation.GetData(r, "userCode")) : null;
        }

        private void cgdMarginViolation_DoubleClick(object sender, EventArgs e)
        {
            string user = SelectedUser();
            if (user == null)
                return;
            // Each double-click creates a new window; the field keeps only the latest one.
            objfrmRiskSub = new frmRiskMgntSub(frmMdi);
            objfrmRiskSub.MdiParent = frmMdi;
            // Passes the row's Risk Mgmt value along with the user; the other arguments are fixed.
            objfrmRiskSub.loadDataFromRMS(user, 0, 0, "", Convert.ToString(cgdMarginViolation.GetData(cgdMarginViolation.RowSel, "riskManagement")), "1");
            objfrmRiskSub.Text = "Net Position on " + user;
            frmMdi.RecalCenterPosition(objfrmRiskSub);
        }

        private void btnPortfolio_Click(object sender, EventArgs e)
        {
            string user = SelectedUser();
            if (user == null)
                return;
            RMSPortfolio = new frmSegmentWisePortfolio(frmMdi);
            RMSPortfolio.MdiParent = frmMdi;
            RMSPortfolio.Show();
            RMSPortfolio.loadDataFromRMS(user, 0, 0, "", Convert.ToString(cgdMarginViolation.GetData(cgdMarginViolation.RowSel, "riskManagement")));
        }

        private void btnView_Click(object sender, EventArgs e)
        {
            LoadInitialData();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Stops redraws and calls EnableListener(false) on the list that LoadInitialData
            // obtained, if it ran.
            tmrRefresh.Stop();
            if (portfolioList != null)
                portfolioList.EnableListener(false);
            base.OnFormClosed(e);
        }
    }
}
