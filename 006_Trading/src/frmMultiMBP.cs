using System.Windows.Forms;

namespace Trading
{
    /// <summary>
    /// Cross-exchange market by price: the depth of one cash-market symbol on NSE and on BSE side by
    /// side, each pane a market-by-price window subscribed to that exchange's quote.
    /// </summary>
    public partial class frmMultiMBP : MagicForm
    {
        private MdiTrading frmMdi;
        private FAOMBPForm m_NSEMbp;
        private FAOMBPForm m_BSEMbp;

        public frmMultiMBP(MdiTrading objmdi)
        {
            InitializeComponent();
            this.Icon = MdiTrading.Appl_Ion;
            frmMdi = objmdi;
            m_NSEMbp = AddPane(splitMBP.Panel1, objmdi);
            m_BSEMbp = AddPane(splitMBP.Panel2, objmdi);
        }

        private static FAOMBPForm AddPane(Panel pnl, MdiTrading objmdi)
        {
            FAOMBPForm frm = new FAOMBPForm(objmdi);
            frm.TopLevel = false;
            frm.FormBorderStyle = FormBorderStyle.None;
            frm.Dock = DockStyle.Fill;
            pnl.Controls.Add(frm);
            frm.Show();
            return frm;
        }

        public void LoadInitialData(CiRecord cirec)
        {
            LoadData(cirec);
        }

        /// <summary>
        /// Shows the row's symbol on both exchanges: the row's own exchange in its pane, the same
        /// security code on the other exchange in the other pane (left empty when that exchange
        /// has no such security).
        /// </summary>
        public void LoadData(CiRecord cirec)
        {
            string other = cirec.p_Exchange.Equals("NSE") ? "BSE" : "NSE";
            CiRecord otherRec = new CiRecord();
            otherRec.p_Exchange = other;
            otherRec.p_strName = cirec.p_strName;
            otherRec.p_instType = cirec.p_instType;
            otherRec.p_strSeries = cirec.p_strSeries;
            Symbol sym = null;
            if (MdiTrading.CurrentExchanges.ContainsKey(other))
            {
                sym = MdiTrading.CurrentExchanges[other].GetSymbol(cirec.p_strName);
                if (sym != null && sym.Series != null)
                {
                    otherRec.p_strSeries = sym.Series;
                }
            }
            m_NSEMbp.UnSubscribe();
            m_BSEMbp.UnSubscribe();
            if (other.Equals("BSE") || sym != null)
                m_NSEMbp.LoadInitialData(other.Equals("BSE") ? cirec : otherRec);
            if (other.Equals("NSE") || sym != null)
                m_BSEMbp.LoadInitialData(other.Equals("BSE") ? otherRec : cirec);
            if (sym == null)
            {
                FAOMBPForm empty = other.Equals("BSE") ? m_BSEMbp : m_NSEMbp;
                empty.cmbSymbol.SelectedIndex = -1;
                empty.cmbSeries.Items.Clear();
            }
            SetScripcode();
        }

        /// <summary>The caption names the symbol and each exchange's scrip code.</summary>
        public void SetScripcode()
        {
            this.Text = "Multi MBP - " + m_NSEMbp.m_MWrecord.p_strName + "  NSE: " + m_NSEMbp.m_MWrecord.p_strScripcode
                + "  BSE: " + m_BSEMbp.m_MWrecord.p_strScripcode;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            m_NSEMbp.UnSubscribe();
            m_BSEMbp.UnSubscribe();
            base.OnFormClosed(e);
        }
    }
}
