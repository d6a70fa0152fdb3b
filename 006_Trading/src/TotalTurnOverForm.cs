/*
 * Runs a turnover report against the summary web service. The constructor fills the exchange list
 * from MdiTrading.CurrentExchanges, creates the WsSummary client and subscribes to its completion
 * event. LoadInitialData or ViewTotalTurnOver then disables View, cuts the grid back to its header
 * row and starts an asynchronous request. wss_getTotalTurnOverCompleted writes one grid row per
 * returned record and enables View again. Because Enter only triggers a request while View is
 * enabled, a second request cannot start from the keyboard while one is pending.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Web;
using Trading.Properties;

namespace Trading
{
    public partial class TotalTurnOverForm : Form
    {
        public WebRefSummary.WsSummary wss;
        /// <summary>
        /// Holds the array from the most recent completed request; each completion replaces it.
        /// </summary>
        public Trading.WebRefSummary.totalTurnOver[] totalTurnObj;

        private SaveAndRestore3 saveandrestre;
        public TotalTurnOverForm()
        {
            InitializeComponent();
            Icon = Trading.MdiTrading.Appl_Ion;
            
            saveandrestre = new SaveAndRestore3();
            saveandrestre.setDefaultColorSetting(fgcTotalTurnOver, null, null, null);
            
            
            // If no exchanges are loaded, setting SelectedIndex to 0 throws and the empty catch
            // leaves the combo with no selection.
            try
            {
                foreach (String strKey in MdiTrading.CurrentExchanges.Keys)
                {
                    cmbExchange.Items.Add(strKey);
                }


                if (cmbExchange.Items.Contains("NSE"))
                {
                    cmbExchange.SelectedItem = "NSE";
                }
                else
                {
                    cmbExchange.SelectedIndex = 0;
                }
            }
            catch { }

            for (int i = 0; i < fgcTotalTurnOver.Cols; i++)
            {
                fgcTotalTurnOver.ColumnCollection[i].AllowSorting = false;
            }
            try 
            {
                wss = new Trading.WebRefSummary.WsSummary();
            } catch 
            {
                // Construction failed, so the form shows a message, closes and returns before the
                // completion handler is attached.
                MessageBox.Show(MdiTrading.resources.GetString("message27"), MdiTrading.resources.GetString(MdiTrading.AppName), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                Close();
                return;
            }
            wss.getTotalTurnOverCompleted += new Trading.WebRefSummary.getTotalTurnOverCompletedEventHandler(wss_getTotalTurnOverCompleted);
        }
        /// <summary>
        /// On error only a message is shown and View is re-enabled, leaving the grid with just its
        /// header row. Grid row i + 1 holds record i because row 0 is the fixed header kept by the
        /// Rows = 1 reset.
        /// </summary>
        private void wss_getTotalTurnOverCompleted(object sender, Trading.WebRefSummary.getTotalTurnOverCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    MessageBox.Show(MdiTrading.resources.GetString("message45"), MdiTrading.resources.GetString(MdiTrading.AppName), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    btnView.Enabled = true;
                    return;
                }
                
                totalTurnObj = e.Result;
                for (int i = 0; i < totalTurnObj.Length; i++)
                {
                    // Stops filling if the form was closed while results were still arriving.
                    if (this.IsDisposed)
                        return;

                    fgcTotalTurnOver.AddItem("");
                    // Only the text before the first space is parsed, so any time part is dropped
                    // and the grid shows day-month-year. If parsing throws, the empty catch ends
                    // the loop early and View stays disabled.
                    string[] strDatesplit = totalTurnObj[i].tradeDate.Split(' ');
                    DateTime createDate = DateTime.Parse(strDatesplit[0]);
                    fgcTotalTurnOver.SetData(i + 1, "tradeDate", createDate.ToString("dd-MM-yyyy"));
                    fgcTotalTurnOver.SetData(i + 1, "noofSecurities", totalTurnObj[i].noOfSecuritiesTraded);
                    fgcTotalTurnOver.SetData(i + 1, "tradedQty", totalTurnObj[i].tradedQuantity);
                    fgcTotalTurnOver.SetData(i + 1, "tradedValue", totalTurnObj[i].tradedValue);
                    fgcTotalTurnOver.SetData(i + 1, "noofTrades", totalTurnObj[i].noOfTrades);
                }
                btnView.Enabled = true;
            }
            catch { }
        }
        /// <summary>
        /// Same request as ViewTotalTurnOver but with empty date strings; it always returns true.
        /// </summary>
        public bool LoadInitialData()
        {
            fgcTotalTurnOver.Rows = 1;
            btnView.Enabled = false;
            
            wss.getTotalTurnOverAsync(cmbExchange.SelectedItem.ToString(), "", "", "");
            return true;
        }
        private void btnView_Click(object sender, EventArgs e)
        {
            ViewTotalTurnOver();
        }
        public void ViewTotalTurnOver()
        {
            btnView.Enabled = false;
            fgcTotalTurnOver.Rows = 1;
            string strExchange = cmbExchange.SelectedItem.ToString();
            string strFromDate, strToDate;
            DateTime dt = this.dateTimePickerFrom.Value;
            // Dates go to the service as year-month-day even though the pickers display
            // day-month-year.
            strFromDate = dt.ToString("yyyy-MM-dd");
            strToDate = dateTimePickerTo.Value.ToString("yyyy-MM-dd");
            wss.getTotalTurnOverAsync(strExchange, strFromDate, strToDate,"");
        }
        private void TotalTurnOverForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
            else if (e.KeyCode == Keys.Enter && btnView.Enabled)
            {
                ViewTotalTurnOver();
            }
        }

        private void cmbExchange_KeyDown(object sender, KeyEventArgs e)
        {
            // Any key except Escape opens the drop-down, provided the list has items.
            if (e.KeyCode != Keys.Escape && (cmbExchange.Items.Count) > 0)
            {
                if (!(cmbExchange.DroppedDown))
                    cmbExchange.DroppedDown = true;
            }
        }
        private void TotalTurnOverForm_Load(object sender, EventArgs e)
        {
            // Theme colours are stored as integer strings, parsed here and used as ARGB values for
            // the grid.
            if (!string.IsNullOrEmpty(MdiTrading.strThemes))
            {
                fgcTotalTurnOver.BackColorAlternate = Color.FromArgb(Int32.Parse(Trading.MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorAlternate));
                fgcTotalTurnOver.BackColorBkg = Color.FromArgb(Int32.Parse(Trading.MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorBkg));
                fgcTotalTurnOver.BackColor = Color.FromArgb(Int32.Parse(Trading.MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColor));
                tsTotalTurn.BackgroundImage = (Image)Resources.ResourceManager.GetObject(Trading.MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackGroundImage);
            }
        }
        private void saveFormSettingsToolStripMennu_Click(object sender, EventArgs e)
        {
            // Persists this form's properties through a fresh SaveAndRestore3 instance.
            SaveAndRestore3 sv = new SaveAndRestore3();
            sv.formPropertiesSave(this);
        }
    }
}
