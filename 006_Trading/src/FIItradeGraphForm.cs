/*
 * Loads FII trading figures for a chosen exchange and date range from a web service and plots net
 * value against trade date in the chart. The constructor fills the exchange list, creates the
 * service client and hooks its completion event. A View click or the Enter key disables the View
 * button and starts an asynchronous request. The completion handler rebuilds the single chart
 * series and enables the button again, so only one request runs at a time through the UI.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1Chart;

namespace Trading
{
    public partial class FIItradeGraphForm : Form
    {
        /// <summary>
        /// Service client created in the constructor; its getFIITradingCompleted event delivers
        /// every result this form draws.
        /// </summary>
        public WebRefSummary.WsSummary wss;
        /// <summary>
        /// Latest result array, replaced on each successful completion.
        /// </summary>
        public WebRefSummary.fiiTrading[] fiiTrdObj;

        #region Constructor

        public FIItradeGraphForm()
        {
            InitializeComponent();

            try
            {
                this.c1ChartFIITrade.ChartArea.Inverted = false;
                c1ChartFIITrade.ChartArea.AxisX.AnnotationRotation = 90;
                c1ChartFIITrade.ChartGroups[0].ChartType = Chart2DTypeEnum.PointLine;
                c1ChartFIITrade.ChartArea.AxisX.ForeColor = System.Drawing.Color.Black;
                c1ChartFIITrade.ChartArea.AxisY.ForeColor = System.Drawing.Color.Black;
                c1ChartFIITrade.ChartArea.AxisX.Text = "";
                c1ChartFIITrade.ChartArea.AxisY.Text = "";

                this.btnView.Enabled = true;

                // If CurrentExchanges is empty, SelectedIndex = 0 throws and the surrounding catch
                // swallows it, leaving nothing selected.
                foreach (string exchange in MdiTrading.CurrentExchanges.Keys)
                {
                    cmbExchange.Items.Add(exchange);
                }

                if (cmbExchange.Items.Contains("NSE"))
                    cmbExchange.SelectedItem = "NSE";
                else
                    cmbExchange.SelectedIndex = 0;
            }
            catch { }

            try
            {
                wss = new WebRefSummary.WsSummary();
            }

            catch
            {
                MessageBox.Show(MdiTrading.resources.GetString("message27"), MdiTrading.resources.GetString(MdiTrading.AppName), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                this.Close();
            }

            wss.getFIITradingCompleted += new Trading.WebRefSummary.getFIITradingCompletedEventHandler(wss_getFIITradingCompleted);
            FillGraph();
        }

        #endregion

        /// <summary>
        /// Runs when an asynchronous request finishes. On error it shows a message and returns
        /// without touching the existing series. On success it replaces the series with one built
        /// from e.Result.
        /// </summary>
        private void wss_getFIITradingCompleted(object sender, WebRefSummary.getFIITradingCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    MessageBox.Show(MdiTrading.resources.GetString("message45"), MdiTrading.resources.GetString(MdiTrading.AppName), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    btnView.Enabled = true;
                    return;
                }

                fiiTrdObj = e.Result;

                c1ChartFIITrade.ChartGroups[0].ChartData.SeriesList.Clear();

                string[] intraDate = new string[fiiTrdObj.Length];
                decimal[] netValue = new decimal[fiiTrdObj.Length];

                for (int i = 0; i < fiiTrdObj.Length; i++)
                {
                    // The form may be closed while a request is still running; returning here
                    // keeps the loop from working on disposed controls.
                    if (this.IsDisposed)
                        return;

                    // Only the part of tradeDate before the first space is parsed, so a value with
                    // a time part becomes a label such as "Mar 04" (month abbreviation and
                    // two-digit day).
                    string[] aux = fiiTrdObj[i].tradeDate.Split(' ');
                    string day = DateTime.Parse(aux[0]).ToString("MMM dd");
                    intraDate[i] = day;

                    netValue[i] = Convert.ToDecimal(fiiTrdObj[i].netValue);
                }

                ChartDataSeries cs = c1ChartFIITrade.ChartGroups[0].ChartData.SeriesList.AddNewSeries();
                cs.LineStyle.Color = System.Drawing.Color.Navy;

                // An empty result leaves both arrays at length zero, so no data is copied and an
                // empty series is shown.
                if (intraDate.Length != 0)
                    cs.X.CopyDataIn(intraDate);
                if (netValue.Length != 0)
                    cs.Y.CopyDataIn(netValue);

                // Reapplies the same axis and chart-type settings the constructor sets.
                this.c1ChartFIITrade.ChartArea.Inverted = false;
                c1ChartFIITrade.ChartArea.AxisX.AnnotationRotation = 90;
                c1ChartFIITrade.ChartGroups[0].ChartType = Chart2DTypeEnum.PointLine;
                c1ChartFIITrade.ChartArea.AxisX.ForeColor = System.Drawing.Color.Black;
                c1ChartFIITrade.ChartArea.AxisY.ForeColor = System.Drawing.Color.Black;
                c1ChartFIITrade.ChartArea.AxisX.Text = "";
                c1ChartFIITrade.ChartArea.AxisY.Text = "";


                this.btnView.Enabled = true;
            }
            catch { this.btnView.Enabled = true; }
        }

        #region EventHandlers

        public void FillGraph()
        {
        }

        private void btnView_Click(object sender, EventArgs e)
        {
            ViewFIItradeGraph();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Method Responsible For Viewing The FIItrade Graph
        /// </summary>
        public void ViewFIItradeGraph()
        {
            // Stays disabled until the completion handler enables it again; the Enter handler
            // checks this flag, which blocks overlapping requests.
            btnView.Enabled = false;

            string exchange = cmbExchange.SelectedItem.ToString();
            string fromDate, toDate;

            // Dates are sent as yyyy-MM-dd strings, whatever display format the pickers use.
            fromDate = dateTimePickerFrom.Value.ToString("yyyy-MM-dd");
            toDate = dateTimePickerTo.Value.ToString("yyyy-MM-dd");

            wss.getFIITradingAsync(exchange, fromDate, toDate, "");

        }

        #endregion

        /// <summary>
        /// KeyPreview is on, so these keys reach the form even while a child control has focus.
        /// </summary>
        private void FIItradeGraphForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
                return;
            }

            if (e.KeyCode == Keys.Enter)
            {
                if (this.btnView.Enabled)
                    ViewFIItradeGraph();
            }
        }

        /// <summary>
        /// Any key except Escape opens the exchange drop-down when it has items, so typing shows
        /// the list.
        /// </summary>
        private void cmbExchange_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Escape)
                if (cmbExchange.Items.Count > 0)
                    if (!cmbExchange.DroppedDown)
                        cmbExchange.DroppedDown = true;
        }
    }
}
