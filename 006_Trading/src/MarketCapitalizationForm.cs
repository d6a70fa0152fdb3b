/*
 * Shows one year's monthly market-capitalization figures for one exchange in a grid, fetched
 * asynchronously from a web service. The constructor fills the exchange list, preferring NSE,
 * creates the service client and attaches its completion handler; if the client cannot be created,
 * an error is shown and the form closes. Pressing View, or Return in the exchange box, clears the
 * grid to its header row, disables View and requests data for the chosen exchange and year. The
 * completion handler appends one row per returned record and re-enables View on success, error or
 * exception.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;
using C1.Win.C1FlexGrid.Classic;
using Trading.WebRefSummary;

namespace Trading
{
    public partial class MarketCapitalizationForm : Form
    {
        /// <summary>
        /// Service client used for every request; its completion event is attached once in the
        /// constructor, so all replies arrive in wss_getMarketCapitalizationCompleted.
        /// </summary>
        public WsSummary wss;
        /// <summary>
        /// Records from the latest reply; record i is shown in grid row i + 1, because row 0 is the
        /// header.
        /// </summary>
        public marketCapitalization[] mktCapitalObj;

        public MarketCapitalizationForm()
        {
            InitializeComponent();
            this.Icon = MdiTrading.Appl_Ion;

            try
            {
                // With no exchanges, SelectedIndex = 0 throws and the empty catch swallows it,
                // leaving nothing selected, so ViewMKTCapitalization returns early.
                foreach (string ex in MdiTrading.CurrentExchanges.Keys)
                {
                    cmbExchange.Items.Add(ex);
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
            catch (Exception)
            { }

            // Clicking a column header does not reorder rows, so they stay in the order the
            // service returned them.
            for (int i = 0; i < this.fgcMarketCapitalization.Cols; i++)
            {
                this.fgcMarketCapitalization.ColumnCollection[i].AllowSorting = false;
            }

            try
            {
                wss = new WsSummary();
            }
            catch
            {
                MessageBox.Show(MdiTrading.resources.GetString("message27"), MdiTrading.resources.GetString(MdiTrading.AppName), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                this.Close();
                return;
            }
            wss.getMarketCapitalizationCompleted += new getMarketCapitalizationCompletedEventHandler(wss_getMarketCapitalizationCompleted);
        
        }

        void wss_getMarketCapitalizationCompleted(object sender, getMarketCapitalizationCompletedEventArgs e)
        {
            try
            {
                // On error the grid stays at just its header row, because it was cleared when the
                // request was sent.
                if (e.Error != null)
                {
                    MessageBox.Show(MdiTrading.resources.GetString("message45"), MdiTrading.resources.GetString(MdiTrading.AppName), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    btnView.Enabled = true;
                    return;
                }

                mktCapitalObj = e.Result;
                // AddItem appends after the existing rows, and the request reset Rows to 1, so 12
                // records fill rows 1 to 12 in reply order.
                for (int i = 0; i < mktCapitalObj.Length; i++)
                {
                    // The reply can arrive after the form was closed; stopping here avoids writing
                    // to a disposed grid.
                    if (this.IsDisposed)
                    {
                        return;
                    }
                    fgcMarketCapitalization.AddItem("");
                    fgcMarketCapitalization.SetData(i + 1, "month", mktCapitalObj[i].month);
                    fgcMarketCapitalization.SetData(i + 1, "noofCompaniesListed", mktCapitalObj[i].noofCompaniesListed);
                    fgcMarketCapitalization.SetData(i + 1, "noofCompaniesavailforTrd", mktCapitalObj[i].noofCompAvailforTrading);
                    fgcMarketCapitalization.SetData(i + 1, "noofCompaniesPermitedToTrd", mktCapitalObj[i].noofCompPermittedtoTrade);
                    fgcMarketCapitalization.SetData(i + 1, "mktCapitalization", mktCapitalObj[i].mktCapitalisationcrore);
                }
                btnView.Enabled = true;
            }
            catch
            {
                btnView.Enabled = true;
            }
        }

        /// <summary>
        /// Sends the same request as ViewMKTCapitalization, but without first checking that an
        /// exchange is selected; it always returns true.
        /// </summary>
        public bool LoadInitialData()
        {
            this.fgcMarketCapitalization.Rows = 1;
            this.btnView.Enabled = false;

            // Only the year part of the picker is sent, as four digits, for example "2015".
            string year = dateTimePickerFrom.Value.ToString("yyyy");
            wss.getMarketCapitalizationAsync(cmbExchange.SelectedItem.ToString(), year);

            return true;
        }

        private void btnView_Click(object sender, EventArgs e)
        {
            this.ViewMKTCapitalization();
        }

        public void ViewMKTCapitalization()
        {
            if (cmbExchange.SelectedItem == null)
                return;
            // View stays disabled until the completion handler re-enables it, and the Return key
            // checks that state, so only one request runs at a time.
            this.btnView.Enabled = false;
            this.fgcMarketCapitalization.Rows = 1;

            string exchange = cmbExchange.SelectedItem.ToString();
            string year = dateTimePickerFrom.Value.ToString("yyyy");

            this.wss.getMarketCapitalizationAsync(exchange, year);
        }

        private void MarketCapitalizationForm_Load(object sender, EventArgs e)
        {
            this.fgcMarketCapitalization.AutoSizeRows();

            if (!string.IsNullOrEmpty(MdiTrading.strThemes))
            {
                // Theme colours are stored as integer ARGB strings in the settings entry keyed by
                // strThemes.
                this.fgcMarketCapitalization.BackColorAlternate = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorAlternate));
                this.fgcMarketCapitalization.BackColorBkg = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorBkg));
                this.fgcMarketCapitalization.BackColor = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColor));
                this.tsTotalTurn.BackgroundImage = (Bitmap)Trading.Properties.Resources.ResourceManager.GetObject(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackGroundImage);
                
            }
        }

        private void MarketCapitalizationForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }

        private void cmbExchange_KeyDown(object sender, KeyEventArgs e)
        {
            // Any key other than Escape or Return opens the drop-down list; Escape falls through
            // to the form's KeyDown, which closes the form.
            if (e.KeyCode != Keys.Escape && e.KeyCode != Keys.Return)
            {
                if (this.cmbExchange.Items.Count > 0)
                {
                    if (!cmbExchange.DroppedDown)
                        cmbExchange.DroppedDown = true;
                }
            }
            else if (e.KeyCode == Keys.Return)
            {
                if (this.btnView.Enabled)
                    this.ViewMKTCapitalization();
            }
        }

        private void saveFormSettingsToolStripMenu_Click(object sender, EventArgs e)
        {
            // Stores this form's current properties through SaveAndRestore3.
            SaveAndRestore3 frmMarketCapital = new SaveAndRestore3();
            frmMarketCapital.formPropertiesSave(this);
        }
    }
}
