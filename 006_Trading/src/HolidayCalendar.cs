/*
 * Shows one exchange's trading holidays for a chosen year in a read-only grid, fetched from the
 * market info web service. The constructor lists the current exchanges, bounds the year to
 * 2000–2100 starting at the server year, selects the first exchange and loads once; View reloads
 * with the current choices.
 */
using System;
using System.Windows.Forms;
using Trading.WebRefSummary;

namespace Trading
{
    /// <summary>
    /// An exchange's trading holidays of a year (market summary web service's holidayCalender
    /// data).
    /// </summary>
    public partial class HolidayCalendar : Form
    {
        private WsMarketInfo wss;

        public HolidayCalendar()
        {
            InitializeComponent();
            Icon = MdiTrading.Appl_Ion;
            wss = new WsMarketInfo();
            foreach (string strExchange in MdiTrading.CurrentExchanges.Keys)
                cmbExchange.Items.Add(strExchange);
            // Limits come before Value, since the default maximum of 100 would reject a year like
            // 2025.
            nudYear.Minimum = 2000;
            nudYear.Maximum = 2100;
            nudYear.Value = MdiTrading.m_ServerTime.Year;
            if (cmbExchange.Items.Count > 0)
                cmbExchange.SelectedIndex = 0;
            Fill();
        }

        private void Fill()
        {
            holidayCalender[] holidays;
            try
            {
                holidays = wss.getHolidayCalender(Convert.ToString(cmbExchange.SelectedItem), nudYear.Value.ToString());
            }
            catch (Exception)
            {
                // On any service failure the grid drops to its header row, so no stale rows
                // remain.
                fgcHoliday.Rows = 1;
                return;
            }
            fgcHoliday.Rows = 1;
            foreach (holidayCalender h in holidays ?? new holidayCalender[0])
            {
                int r = fgcHoliday.AddItem("").Index;
                DateTime dt;
                // Only the text before the first space is parsed, so "2024-01-26 00:00:00" shows
                // as "26-01-2024"; unparsable text is shown unchanged.
                fgcHoliday.SetData(r, "holidayDate", DateTime.TryParse((h.holidayDate ?? "").Split(' ')[0], out dt) ? dt.ToString("dd-MM-yyyy") : h.holidayDate);
                fgcHoliday.SetData(r, "day", h.day);
                fgcHoliday.SetData(r, "description", h.description);
            }
        }

        private void btnView_Click(object sender, EventArgs e)
        {
            Fill();
        }

        // The menu shows the calendar before turning TopLevel off; Mono hides a form at that step.
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (Parent != null && !TopLevel)
                Visible = true;
        }
    }
}
