/*
 * Lets the user pick an exchange and a date range, fetches total turnover for it from the summary
 * web service asynchronously, and draws the returned values as a navy bar chart. The constructor
 * fills the exchange list, creates the service client and subscribes to its completion event.
 * Pressing View, or Enter, disables the button and starts the request. The completion handler
 * rebuilds the chart series and re-enables the button in every path, so no second request can
 * start while one is pending.
 */
using System;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Web.Services.Protocols;
using Trading.WebRefSummary;
using C1.Win.C1Chart;

namespace Trading
{
    public partial class TotalTurnOverGraphForm : Form
    {
        public WsSummary wss;
        /// <summary>
        /// Holds the rows of the last successful reply; each completed request replaces it.
        /// </summary>
        public totalTurnOver[] totalTurnObj = null;

        public TotalTurnOverGraphForm()
        {
            InitializeComponent();
            try
            {
                // Prefers NSE when present, otherwise the first exchange; an exception from an
                // empty exchange list is swallowed by the empty catch.
                foreach (string exchange in MdiTrading.CurrentExchanges.Keys)
                    cmbExchange.Items.Add(exchange);

                //For Default Display
                if (cmbExchange.Items.Contains("NSE"))
                    cmbExchange.SelectedItem = "NSE";
                else
                    cmbExchange.SelectedIndex = 0;
            }
            catch { }

            try
            {
                wss = new WsSummary();
            }
            catch
            {
                MessageBox.Show(MdiTrading.resources.GetString("message27"), MdiTrading.resources.GetString(MdiTrading.AppName),
                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                Close();
                return;
            }
            // Subscribed before any request is sent, so every reply reaches the chart handler.
            wss.getTotalTurnOverCompleted += new getTotalTurnOverCompletedEventHandler(wss_getTotalTurnOverCompleted);
            FillGraph();
        }

        void wss_getTotalTurnOverCompleted(object sender, getTotalTurnOverCompletedEventArgs e)
        {
            try
            {
                // On a service error the old chart is left as it was and only the button is
                // re-enabled.
                if (e.Error != null)
                {
                    MessageBox.Show(MdiTrading.resources.GetString("message45"), MdiTrading.resources.GetString(MdiTrading.AppName),
                        MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    btnView.Enabled = true;
                    return;
                }

                totalTurnObj = e.Result;
                // Clears the previous series so each reply draws exactly one series.
                c1ChartTurnOver.ChartGroups[0].ChartData.SeriesList.Clear();

                //Constructing values
                string[] date = new string[totalTurnObj.Length];
                decimal[] turnover = new decimal[totalTurnObj.Length];
                for (int i = 0; i < totalTurnObj.Length; i++)
                {
                    // Stops before touching controls once the form has been disposed.
                    if (this.IsDisposed) return;
                    // Keeps only the text before the first space, dropping any time part, then
                    // reformats it as a three-letter month and two-digit day for the X labels.
                    string[] upperDate = totalTurnObj[i].tradeDate.Split(' ');
                    string tradeDate = DateTime.Parse(upperDate[0]).ToString("MMM dd");
                    date[i] = tradeDate;
                    turnover[i] = Convert.ToDecimal(totalTurnObj[i].tradedValue);
                }

                //Constructing single series
                ChartDataSeries ser = c1ChartTurnOver.ChartGroups[0].ChartData.SeriesList.AddNewSeries();
                ser.LineStyle.Color = Color.Navy;

                //Populate data into chart object
                if (date.Length != 0)
                    ser.X.CopyDataIn(date);
                // An empty reply leaves the new series without data, which shows an empty chart.
                if (turnover.Length != 0)
                    ser.Y.CopyDataIn(turnover);

                //Additional Display Properties
                c1ChartTurnOver.ChartArea.Inverted = false;
                // Turns the date labels upright so neighbouring bars' labels don't overlap.
                c1ChartTurnOver.ChartArea.AxisX.AnnotationRotation = 90;
                c1ChartTurnOver.ChartGroups[0].ChartType = Chart2DTypeEnum.Bar;
                c1ChartTurnOver.ChartArea.AxisX.ForeColor = Color.Black;
                c1ChartTurnOver.ChartArea.AxisY.ForeColor = Color.Black;
                // Remove displaying text
                c1ChartTurnOver.ChartArea.AxisX.Text = "";
                c1ChartTurnOver.ChartArea.AxisY.Text = "";

                btnView.Enabled = true;
            }
            catch
            {
                btnView.Enabled = true;
            }
        }

        public void FillGraph()
        {

        }

        private void btnView_Click(object sender, EventArgs e)
        {
            ViewTotalTurnOverGraph();
        }

        public void ViewTotalTurnOverGraph()
        {
            btnView.Enabled = false;
            string exchange = cmbExchange.SelectedItem.ToString();
            string fromDate, toDate;
            // The service takes dates as yyyy-MM-dd, unlike the pickers' dd-MM-yyyy display.
            fromDate = dateTimePickerFrom.Value.ToString("yyyy-MM-dd");
            toDate = dateTimePickerTo.Value.ToString("yyyy-MM-dd");
            // Returns at once; the result arrives in wss_getTotalTurnOverCompleted, which
            // re-enables the button.
            wss.getTotalTurnOverAsync(exchange, fromDate, toDate,"");
        }

        private void TotalTurnOverGraphForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
                return;
            }
            // Checking Enabled keeps Enter from starting a request while one is pending.
            if (e.KeyCode == Keys.Return && btnView.Enabled)
            {
                ViewTotalTurnOverGraph();
            }
        }

        private void cmbExchange_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape is excluded so it only closes the form through the form's own KeyDown
            // handler.
            if (e.KeyCode != Keys.Escape && cmbExchange.Items.Count > 0)
            {
                if (!cmbExchange.DroppedDown)
                    cmbExchange.DroppedDown = true;
            }
        }
    }
}
