/*
 * Shows board meetings from the market summary web service in a read-only grid, for the exchange
 * chosen in the combo and the optional symbol in the text box. One service proxy, made in the
 * constructor, serves every query. LoadInitialData, AddWatchSymbol and the View button all end in
 * Fill, which reads both inputs and rebuilds the grid.
 */
using System;
using System.Windows.Forms;
using Trading.WebRefSummary;

namespace Trading
{
    /// <summary>
    /// Coming board meetings of an exchange's companies (or of one security) from the market
    /// summary web service.
    /// </summary>
    public partial class BoardMeetingForm : Form
    {
        private WsMarketInfo wss;

        public BoardMeetingForm()
        {
            InitializeComponent();
            Icon = MdiTrading.Appl_Ion;
            wss = new WsMarketInfo();
            // Only exchanges of type "CM" are offered. With none, Fill sends an empty exchange,
            // since Convert.ToString of a null SelectedItem gives an empty string.
            foreach (string strExchange in MdiTrading.CurrentExchanges.Keys)
            {
                if (MdiTrading.CurrentExchanges[strExchange].SetGetExgType.Equals("CM"))
                    cmbExchange.Items.Add(strExchange);
            }
            if (cmbExchange.Items.Count > 0)
                cmbExchange.SelectedIndex = 0;
        }

        /// <summary>The meetings of the first cash exchange's companies; false when the service does not answer.</summary>
        public bool LoadInitialData()
        {
            return Fill();
        }

        /// <summary>The meetings of the watch row's company (the watch's context menu).</summary>
        public void AddWatchSymbol(SelectedSymbol a_Symbol)
        {
            if (a_Symbol == null)
                return;
            // An exchange not in the list keeps the current selection, while the symbol is still
            // replaced.
            if (cmbExchange.Items.Contains(a_Symbol.strExchange))
                cmbExchange.SelectedItem = a_Symbol.strExchange;
            txtSymbol.Text = a_Symbol.strSymbol;
            Fill();
        }

        private bool Fill()
        {
            boardMeetings[] meetings;
            try
            {
                meetings = wss.getBoardMeetings(Convert.ToString(cmbExchange.SelectedItem), txtSymbol.Text.Trim(), "", "");
            }
            catch (Exception)
            {
                // A failed call leaves the grid's previous rows in place.
                MessageBox.Show(MdiTrading.resources.GetString("message45"), MdiTrading.resources.GetString(MdiTrading.AppName), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                return false;
            }
            // This cuts the grid back to the header row alone. A null answer then leaves the grid
            // empty but still returns true.
            fgcBoardMeeting.Rows = 1;
            foreach (boardMeetings m in meetings ?? new boardMeetings[0])
            {
                int r = fgcBoardMeeting.AddItem("").Index;
                fgcBoardMeeting.SetData(r, "security", m.security);
                DateTime dt;
                // Only the text before the first space is parsed, with the current culture. A
                // parsed date shows as day-month-year; anything else shows as the raw text.
                fgcBoardMeeting.SetData(r, "bmDate", DateTime.TryParse((m.BMDate ?? "").Split(' ')[0], out dt) ? dt.ToString("dd-MM-yyyy") : m.BMDate);
                fgcBoardMeeting.SetData(r, "bmPurpose", m.BMPurpose);
            }
            fgcBoardMeeting.AutoSizeRows();
            return true;
        }

        private void btnView_Click(object sender, EventArgs e)
        {
            Fill();
        }
    }
}
