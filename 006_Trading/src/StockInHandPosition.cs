using System;
using System.Data;
using System.Windows.Forms;
using OMSMessagingAPI.Messages;
using OMSMessagingAPI.Messages.Report.Request;
using OMSMessagingAPI.Messages.Report.Response;

namespace Trading
{
    /// <summary>
    /// A client's stock in hand: the "InHand" table of the order server's user position report (type filter "A", as
    /// CashPosition asks it), one row per holding.
    /// </summary>
    public class StockInHandPosition : Form
    {
        private Workspace pWrkSpc;
        protected DataGridView grid;

        public StockInHandPosition()
        {
            InitializeComponent();
            Icon = MdiTrading.Appl_Ion;
        }

        private void InitializeComponent()
        {
            this.grid = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            this.grid.AllowUserToAddRows = false;
            this.grid.ReadOnly = true;
            this.grid.Dock = DockStyle.Fill;
            this.grid.Name = "grid";
            this.grid.RowHeadersVisible = false;
            this.grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.ClientSize = new System.Drawing.Size(560, 260);
            this.Controls.Add(this.grid);
            this.Name = "StockInHandPosition";
            this.Text = "Stock In Hand";
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
        }

        public void SetWorkSpace(Workspace aWrkSpc)
        {
            pWrkSpc = aWrkSpc;
        }

        /// <summary>A client user's own position is loaded at once; other users' windows stay empty.</summary>
        public void InitialSubscribe()
        {
            if (MdiTrading.UserDetails != null && MdiTrading.UserDetails.m_bClient == true)
            {
                setUserPosition(MdiTrading.UserDetails.m_UserCode.ToUpper(), "");
            }
        }

        /// <summary>Asks the order server for the user's position and shows its holdings; on an error the grid keeps what it showed.</summary>
        public void setUserPosition(string userCode, string venueCode)
        {
            try
            {
                UserPositionRequest request = OMSDTOFactory.getInstance().getUserPositionRequest();
                request.setUserCode(userCode);
                request.setVenueCode(venueCode);
                request.setTypeFilter("A");
                request.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
                request.setRoleID(MdiTrading.UserDetails.GetRoleID().ToString());
                ReportResponse response = (ReportResponse)MdiTrading.ltOMSService.getUserPosition(request);
                if (response.getDTOHeader().getErrorCode() == 0 && response.getDataset().Tables.Contains("InHand"))
                {
                    grid.DataSource = Rows(response.getDataset().Tables["InHand"]);
                }
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in " + Name + ".setUserPosition: " + ex.Message);
            }
        }

        /// <summary>The holdings this window shows.</summary>
        protected virtual DataTable Rows(DataTable inHand)
        {
            return inHand;
        }
    }

    /// <summary>A client's unsettled position: the holdings whose "Unsettled" quantity is not zero.</summary>
    public class UnsettledPosition : StockInHandPosition
    {
        public UnsettledPosition()
        {
            Name = "UnsettledPosition";
            Text = "Unsettled Position";
        }

        protected override DataTable Rows(DataTable inHand)
        {
            DataTable unsettled = inHand.Clone();
            foreach (DataRow row in inHand.Rows)
            {
                decimal qty;
                if (inHand.Columns.Contains("Unsettled") && decimal.TryParse(Convert.ToString(row["Unsettled"]), out qty) && qty != 0)
                    unsettled.ImportRow(row);
            }
            return unsettled;
        }
    }
}
