/*
 * Lists the scrips of a cash-market exchange that NRI clients may not buy. The constructor offers
 * only exchanges whose type is CM and selects the first. View calls LoadInitialData, which asks
 * the web service for that exchange's scrips and adds one row per scrip, with its full name when
 * the exchange's symbol list has it.
 */
using System;
using System.Windows.Forms;
using Trading.WebRefSummary;

namespace Trading
{
    /// <summary>
    /// The scrips of an exchange that NRI clients may not buy (market summary web service), with
    /// their names from the exchange's symbol list.
    /// </summary>
    public partial class NRIBannedForm : Form
    {
        private WsMarketInfo wss;

        public NRIBannedForm()
        {
            InitializeComponent();
            Icon = MdiTrading.Appl_Ion;
            wss = new WsMarketInfo();
            foreach (string strExchange in MdiTrading.CurrentExchanges.Keys)
            {
                if (MdiTrading.CurrentExchanges[strExchange].SetGetExgType.Equals("CM"))
                    cmbExchange.Items.Add(strExchange);
            }
            if (cmbExchange.Items.Count > 0)
                cmbExchange.SelectedIndex = 0;
        }

        /// <summary>Fills the grid; false when the service does not answer.</summary>
        public bool LoadInitialData()
        {
            string strExchange = Convert.ToString(cmbExchange.SelectedItem);
            string[] scrips;
            try
            {
                scrips = wss.getNRIBannedScrips(strExchange);
            }
            catch (Exception)
            {
                MessageBox.Show(MdiTrading.resources.GetString("message45"), MdiTrading.resources.GetString(MdiTrading.AppName), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                return false;
            }
            // Setting Rows to 1 keeps only the header row, so each load replaces the last list.
            // This runs only after the call succeeds, so a failed call leaves the old rows on
            // screen.
            fgcNRIBanned.Rows = 1;
            // A null answer counts as an empty list.
            foreach (string security in scrips ?? new string[0])
            {
                int r = fgcNRIBanned.AddItem("").Index;
                fgcNRIBanned.SetData(r, "security", security);
                if (MdiTrading.CurrentExchanges.ContainsKey(strExchange))
                {
                    Symbol sym = MdiTrading.CurrentExchanges[strExchange].GetSymbol(security);
                    if (sym != null)
                        fgcNRIBanned.SetData(r, "securityName", sym.SymbolFullName);
                }
            }
            return true;
        }

        private void btnView_Click(object sender, EventArgs e)
        {
            // On failure the message box has already been shown, so the false result needs no
            // handling here.
            LoadInitialData();
        }
    }
}
