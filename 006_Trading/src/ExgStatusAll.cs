using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Trading
{
    /// <summary>
    /// Market status of every exchange in use: one row an exchange with its type and symbol list
    /// version, and the time and text of the last message the exchange broadcast (its general
    /// message record, "GM", the messages that tell the market's open, close and halts).
    /// </summary>
    public partial class ExgStatusAll : MagicForm
    {
        private FEAPI.SubscriptionRequest m_subscriptionRequest;
        private Dictionary<string, int> m_Rows = new Dictionary<string, int>();

        public ExgStatusAll()
        {
            InitializeComponent();
            Icon = MdiTrading.Appl_Ion;
        }

        /// <summary>A row and a general message subscription for each exchange in use (once).</summary>
        public void Subscribe()
        {
            if (m_subscriptionRequest == null)
            {
                m_subscriptionRequest = new FEAPI.SubscriptionRequest(FEAPI.SubscriptionReqType.Reference);
                foreach (KeyValuePair<string, ExchangeHelper> exg in MdiTrading.CurrentExchanges)
                {
                    int r = fgcExgStatus.AddItem("").Index;
                    m_Rows[exg.Key.ToUpper()] = r;
                    fgcExgStatus.SetData(r, "exchange", exg.Key);
                    fgcExgStatus.SetData(r, "type", exg.Value.SetGetExgType);

                    CiRecord recordMsg = new CiRecord();
                    recordMsg.SetDisplayForm(this);
                    recordMsg.p_strName = "GM";
                    recordMsg.p_Exchange = exg.Key.ToUpper();
                    exg.Value.GetRIC(ref recordMsg, "GM");
                    foreach (int fid in new int[] { 22, 32, 36 })
                    {
                        CiField field = new CiField(fid);
                        recordMsg.Add(fid, ref field, 7);
                    }
                    RecordUpdater updater = new RecordUpdater();
                    updater.ListenSubject = recordMsg.p_RIC;
                    updater.RemoveSubject = recordMsg.p_RIC;
                    updater.SetDisplayRecord(ref recordMsg);
                    m_subscriptionRequest.Add(updater);
                }
            }
            MdsRequests.Subscribe(m_subscriptionRequest);
        }

        /// <summary>Shown from the menu: subscribed, versions filled, the given exchange's row selected.</summary>
        public void InitialSubscribe(string strExg, Dictionary<string, List<string>> a_strExgVer)
        {
            Subscribe();
            resetText(a_strExgVer);
            int r;
            if (strExg != null && m_Rows.TryGetValue(strExg.ToUpper(), out r))
                fgcExgStatus.RowSel = r;
        }

        /// <summary>The symbol list versions (a_strExgVer, keyed by exchange prefix, entry 0 the exchange, 1 the version).</summary>
        public void resetText(Dictionary<string, List<string>> a_strExgVer)
        {
            foreach (List<string> ver in a_strExgVer.Values)
            {
                int r;
                if (ver.Count > 1 && m_Rows.TryGetValue(ver[0].ToUpper(), out r))
                    fgcExgStatus.SetData(r, "version", ver[1]);
            }
        }

        private delegate void DoUpdateDelegate(CiRecord a_rec);

        public override void UpdateWatch(CiRecord a_rec)
        {
            if (this.InvokeRequired)
            {
                if (!IsDisposed)
                    this.BeginInvoke(new DoUpdateDelegate(UpdateWatch), new object[] { a_rec });
                return;
            }
            int r;
            CiField msg = a_rec.GetFieldByFid(36);
            if (msg == null || !m_Rows.TryGetValue(a_rec.p_Exchange, out r))
                return;
            CiField time = a_rec.GetFieldByFid(22);
            fgcExgStatus.SetData(r, "time", time == null ? "" : Convert.ToString(time.p_Data));
            fgcExgStatus.SetData(r, "status", Convert.ToString(msg.p_Data));
        }
    }
}
