using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Trading
{
    /// <summary>
    /// Batch order window of the "Batch Order" workspace: the orders dealers saved from the order
    /// windows (OrderFactory's list), sent one by one or all at once through OMSWrapper, opened again
    /// in their exchange's order window, or deleted. It also counts the replies to file-uploaded orders.
    /// </summary>
    public partial class BatchOrder : MagicForm
    {
        // The open batch window; the order windows refresh it after saving an order to the batch.
        public static BatchOrder m_BatchOrd;
        private static int n_Accepted;
        private static int n_Rejected;

        private MdiTrading m_frmMdi;
        private Workspace m_WorkSpace;
        private OrderFactory m_ordFactory = new OrderFactory();

        // An order of the batch is open in an order window to be changed.
        public bool SetGetBatchModify { get; set; }
        public bool SetGetFlag { get; set; }

        public BatchOrder(MdiTrading frmMdi)
        {
            InitializeComponent();
            m_frmMdi = frmMdi;
            foreach (string strCol in new string[] { "Exchange", "Buy/Sell", "Client", "Symbol", "Series", "Expiry", "Strike", "Opt", "Product", "Qty", "Price", "Type", "Status" })
                lvOrders.Columns.Add(MdiTrading.resources.GetString(strCol) ?? strCol, 60);
            m_BatchOrd = this;
            ShowCount();
        }

        public void SetWorkSpace(Workspace a_WorkSpace)
        {
            m_WorkSpace = a_WorkSpace;
        }

        // Reads the saved batch from its file and shows it.
        public void LoadBatchOrdData()
        {
            m_ordFactory.ReloadOrder();
            SaveOrderLoad(null);
        }

        public void SendQuery()
        {
            LoadBatchOrdData();
        }

        // Shows the batch list again after an order window changed it.
        public void SaveOrderLoad(OrderInfo a_OrdInfo)
        {
            lvOrders.BeginUpdate();
            lvOrders.Items.Clear();
            foreach (OrderInfo info in OrderFactory.m_arrSaveOrders)
            {
                bool bFO = Convert.ToInt32(info.SetGetSegment) == 2;
                lvOrders.Items.Add(new ListViewItem(new string[] {
                    info.SetGetExchange, info.SetGetBuy_sell.ToString(), info.SetGetOrdering_client_id, info.SetGetLookup_symbol,
                    bFO ? info.SetGetInstType : info.SetGetSeries,
                    bFO ? ((DateTime)info.SetGetExpDate).ToString("ddMMMyy", System.Globalization.CultureInfo.InvariantCulture).ToUpper() : "",
                    bFO && Convert.ToDouble(info.SetGetStrikePrice) > 0 ? info.SetGetStrikePrice.ToString() : "",
                    (info.SetGetCallPut ?? "") + (info.SetGetStyle ?? ""),
                    info.SetGetProduct_type.ToString(), info.SetGetQty.ToString(), info.SetGetPrice.ToString(), info.SetGetPrice_cond.ToString(), "" }));
            }
            lvOrders.EndUpdate();
        }

        public void clearAll()
        {
            lvOrders.Items.Clear();
        }

        /// <summary>
        /// Counts the order server's and the exchange's replies to file-uploaded orders.
        /// </summary>
        public static void SetCount(FileOrderInfo a_FileInfo)
        {
            FileOrderStatus status = a_FileInfo.SetGetFileOrderInfo;
            int nError = status.SetGetOMSErrorCode;
            if (a_FileInfo.isExgUpdation)
                int.TryParse(status.SetGetExgErrorCode, out nError);
            if (nError == 0)
                n_Accepted++;
            else
                n_Rejected++;
            BatchOrder frm = m_BatchOrd;
            if (frm != null && frm.IsHandleCreated)
                frm.BeginInvoke(new MethodInvoker(frm.ShowCount));
        }

        private void ShowCount()
        {
            lblCount.Text = (MdiTrading.resources.GetString("Accepted") ?? "Accepted") + ": " + n_Accepted + "   "
                + (MdiTrading.resources.GetString("Rejected") ?? "Rejected") + ": " + n_Rejected;
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            Send(lvOrders.SelectedIndices);
        }

        private void btnSendAll_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in lvOrders.Items)
                item.Selected = true;
            Send(lvOrders.SelectedIndices);
        }

        // Sends the chosen orders; an accepted one leaves the batch, a refused one shows why.
        private void Send(ListView.SelectedIndexCollection indices)
        {
            int[] rows = Rows(indices);
            Dictionary<OrderInfo, string> refused = new Dictionary<OrderInfo, string>();
            foreach (int nRow in rows)
            {
                OrderInfo info = OrderFactory.m_arrSaveOrders[nRow];
                int nResult = new OMSWrapper().SendNewOrder(info);
                if (nResult == 0)
                    m_ordFactory.DeleteOrder(nRow);
                else
                    refused[info] = MdiTrading.ErrCodes.m_Errorcode.ContainsKey(nResult) ? MdiTrading.ErrCodes.m_Errorcode[nResult] : nResult.ToString();
            }
            SaveOrderLoad(null);
            for (int i = 0; i < OrderFactory.m_arrSaveOrders.Count; i++)
                if (refused.ContainsKey(OrderFactory.m_arrSaveOrders[i]))
                    lvOrders.Items[i].SubItems[12].Text = refused[OrderFactory.m_arrSaveOrders[i]];
        }

        // The chosen rows, last first, so deleting one leaves the others' positions as they were.
        private static int[] Rows(ListView.SelectedIndexCollection indices)
        {
            int[] rows = new int[indices.Count];
            indices.CopyTo(rows, 0);
            Array.Sort(rows);
            Array.Reverse(rows);
            return rows;
        }

        // Opens the order in its exchange's window; closing that window unsent puts it back.
        private void btnModify_Click(object sender, EventArgs e)
        {
            if (lvOrders.SelectedIndices.Count == 0)
                return;
            int nRow = lvOrders.SelectedIndices[0];
            OrderInfo info = OrderFactory.m_arrSaveOrders[nRow];
            if (info.SetGetExchange == "TADAWUL")
            {
                m_frmMdi.OrderFormShow(m_frmMdi.OrderfrmTadawul);
                m_frmMdi.OrderfrmTadawul.FillOrder(false, info, true);
            }
            else
            {
                ExchangeOrderForm frm = OrderWindow(m_frmMdi, info.SetGetExchange);
                if (frm == null)
                    return;
                m_frmMdi.OrderFormShow(frm);
                frm.FillOrder(false, info, true);
            }
            SetGetBatchModify = true;
            SetGetFlag = true;
            m_ordFactory.DeleteOrder(nRow);
            SaveOrderLoad(null);
        }

        internal static ExchangeOrderForm OrderWindow(MdiTrading m_frmMdi, string strExchange)
        {
            switch (strExchange)
            {
                case "NSE": return m_frmMdi.OrderfrmNSE;
                case "BSE": return m_frmMdi.OrderfrmBSE;
                case "NSEFO": return m_frmMdi.OrderfrmNSEFO;
                case "NSECD": return m_frmMdi.OrderfrmNSECD;
                case "MCXSX": return m_frmMdi.OrderfrmMCXSX;
                case "NCDEX": return m_frmMdi.OrderfrmNCDEX;
                case "NMCE": return m_frmMdi.OrderfrmNMCE;
                case "NSEMF": return m_frmMdi.OrderfrmNSEMF;
                case "MSM": return m_frmMdi.OrderfrmMSM;
                case "MCX": return m_frmMdi.OrderfrmMCX;
                case "BSEFO": return m_frmMdi.OrderfrmBSEFO;
                case "DGCX": return m_frmMdi.OrderfrmDGCX;
                case "MCXSXFO": return m_frmMdi.OrderfrmMCXSXFO;
                case "MCXSXCM": return m_frmMdi.OrderfrmMCXSXCM;
            }
            return null;
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            foreach (int nRow in Rows(lvOrders.SelectedIndices))
                m_ordFactory.DeleteOrder(nRow);
            SaveOrderLoad(null);
        }

        private void btnDeleteAll_Click(object sender, EventArgs e)
        {
            m_ordFactory.DeleteAllOrder();
            SaveOrderLoad(null);
        }

        private void BatchOrder_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_BatchOrd == this)
                m_BatchOrd = null;
        }
    }
}
