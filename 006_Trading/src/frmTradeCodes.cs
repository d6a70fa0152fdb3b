using System;
using System.Windows.Forms;

namespace Trading
{
    /// <summary>
    /// The client picker an order window opens when the typed trade code is not a client's: the
    /// matching clients, one picked by double-click or Enter (strTrdCode), Escape picks none ("").
    /// </summary>
    public partial class frmTradeCodes : Form
    {
        public string strTrdCode = "";

        public frmTradeCodes()
        {
            InitializeComponent();
            Icon = MdiTrading.Appl_Ion;
            fgcTradeCode.DoubleClick += new EventHandler(fgcTradeCode_DoubleClick);
            this.KeyDown += new KeyEventHandler(frmTradeCodes_KeyDown);
        }

        private void Pick()
        {
            int r = fgcTradeCode.RowSel;
            int c = fgcTradeCode.ColumnCollection.IndexOf("usercode");
            if (r > 0 && r < fgcTradeCode.Rows && c >= 0)
            {
                strTrdCode = Convert.ToString(fgcTradeCode.GetData(r, c));
                Close();
            }
        }

        private void fgcTradeCode_DoubleClick(object sender, EventArgs e)
        {
            Pick();
        }

        private void frmTradeCodes_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                Pick();
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Escape)
            {
                strTrdCode = "";
                Close();
            }
        }
    }
}
