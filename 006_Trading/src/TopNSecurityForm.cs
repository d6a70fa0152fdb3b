/*
 * Shows a grid of top securities returned by the summary web service for a chosen exchange, date
 * range and, on derivative exchanges, an option type. The constructor fills the exchange list,
 * picks a default exchange, sets which grid columns suit a cash or derivative market and creates
 * the service proxy. LoadInitialData and ViewTopNSecurityForm then clear the grid back to its
 * header row, disable the View button and start an asynchronous request.
 * wss_getTopNSecuritiesCompleted writes one grid row per returned record, colours rows with a
 * negative change red and enables the button again. The optType field is shared across these
 * steps: the constructor, the exchange handler and the view method set it, and both request calls
 * send it.
 */
using System;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Classic;
using Trading.WebRefSummary;
using Trading.Properties;

namespace Trading
{
    public partial class TopNSecurityForm : Form
    {
        #region -- Object Defintion For WebService --
        /// <summary>
        /// Service proxy; its completed event is wired at the end of the constructor, so it must
        /// exist before LoadInitialData or a view request runs.
        /// </summary>
        public Trading.WebRefSummary.WsSummary wss;
        /// <summary>
        /// Holds the records from the most recent successful response.
        /// </summary>
        public Trading.WebRefSummary.topNSecurities[] topNSecObj;
        #endregion

        #region -- Local Variable Declaration --
        /// <summary>
        /// Counts completed responses, failed ones included, so the handler can tell the first
        /// response from later ones.
        /// </summary>
        int count;
        /// <summary>
        /// Segment or option type sent with each request: "CM" for cash markets, otherwise the
        /// option combo's text.
        /// </summary>
        String optType;
        SaveAndRestore3 saveandrestre;
        #endregion

        #region -- TopNSecurityForm--
        public TopNSecurityForm()
        {
            InitializeComponent();
            this.Icon = MdiTrading.Appl_Ion;
            saveandrestre = new SaveAndRestore3();
            saveandrestre.setDefaultColorSetting(fgcTopNsecurities, null, null, null);
            // Starts at zero so the first completed response sets the From date.
            count = 0;
            try
            {
                foreach (String strExchange in MdiTrading.CurrentExchanges.Keys)
                {
                    cmbExchange.Items.Add(strExchange);
                }

                // Prefers "NSE" when it is listed, otherwise the first exchange; with an empty
                // list, setting index 0 throws and the empty catch skips the column setup below.
                if (cmbExchange.Items.Contains("NSE"))
                    cmbExchange.SelectedItem = "NSE";
                else
                    cmbExchange.SelectedIndex = 0;

                // An exchange name ending in "FO" gets the derivative layout: expiry and contract
                // count shown, cash price columns hidden, and option type taken from the first
                // combo item.
                if (cmbExchange.SelectedItem.ToString().EndsWith("FO"))
                {
                    cmbOptType.Enabled = true;
                    cmbOptType.SelectedIndex = 0;
                    optType = cmbOptType.SelectedItem.ToString();
                    fgcTopNsecurities.set_ColHidden(fgcTopNsecurities.get_ColIndex("expDate"), false);
                    fgcTopNsecurities.set_ColHidden(fgcTopNsecurities.get_ColIndex("noofContracts"), false);
                    fgcTopNsecurities.set_ColHidden(fgcTopNsecurities.get_ColIndex("closePrice"), true);
                    fgcTopNsecurities.set_ColHidden(fgcTopNsecurities.get_ColIndex("prevClose"), true);
                    fgcTopNsecurities.set_ColHidden(fgcTopNsecurities.get_ColIndex("percentageVar"), true);
                    fgcTopNsecurities.set_ColHidden(fgcTopNsecurities.get_ColIndex("optType"), true);
                    fgcTopNsecurities.set_ColHidden(fgcTopNsecurities.get_ColIndex("strikePrice"), true);
                }
                else
                {
                    // Cash exchanges clear and disable the option combo and send "CM" as the type.
                    cmbOptType.SelectedIndex = -1;
                    cmbOptType.Enabled = false;
                    optType = "CM";
                    fgcTopNsecurities.set_ColHidden(fgcTopNsecurities.get_ColIndex("expDate"), true);
                    fgcTopNsecurities.set_ColHidden(fgcTopNsecurities.get_ColIndex("noofContracts"), true);
                    fgcTopNsecurities.set_ColHidden(fgcTopNsecurities.get_ColIndex("closePrice"), false);
                    fgcTopNsecurities.set_ColHidden(fgcTopNsecurities.get_ColIndex("prevClose"), false);
                    fgcTopNsecurities.set_ColHidden(fgcTopNsecurities.get_ColIndex("percentageVar"), false);
                    fgcTopNsecurities.set_ColHidden(fgcTopNsecurities.get_ColIndex("optType"), true);
                    fgcTopNsecurities.set_ColHidden(fgcTopNsecurities.get_ColIndex("strikePrice"), true);
                }
            }
            catch { }
            // Turns off sorting for every column one by one, so clicking a header never reorders
            // the rows.
            for (int i = 0; i < fgcTopNsecurities.Cols; i++)
            {
                fgcTopNsecurities.ColumnCollection[i].AllowSorting = false;
            }
            try
            {
                wss = new Trading.WebRefSummary.WsSummary();
                // The proxy's Timeout is in milliseconds, so a request that runs longer than ten
                // seconds fails and arrives as an error in the completed event.
                wss.Timeout = 10000;
            }
            catch
            {
                MessageBox.Show(MdiTrading.resources.GetString("message27"), MdiTrading.resources.GetString(MdiTrading.AppName), MessageBoxButtons.OK,
                                MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                Close();
            }
            wss.getTopNSecuritiesCompleted += new Trading.WebRefSummary.getTopNSecuritiesCompletedEventHandler(wss_getTopNSecuritiesCompleted);
        }
        #endregion

        #region -- wss_getTopNSecuritiesCompleted --
        private void wss_getTopNSecuritiesCompleted(object sender, Trading.WebRefSummary.getTopNSecuritiesCompletedEventArgs e)
        {
            try
            {
                // Counted before the error check, so a failed first response still uses up the
                // first-response slot.
                count = count + 1;
                if (e.Error != null)
                {
                    MessageBox.Show(MdiTrading.resources.GetString("message45"), MdiTrading.resources.GetString(MdiTrading.AppName), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    // The button was disabled when the request started; it must be enabled again
                    // on every exit path, or no further request can be sent.
                    btnView.Enabled = true;
                    return;
                }
                if (e.Result != null)
                {
                    topNSecObj = e.Result;
                    DateTime tradedDate = System.DateTime.Today;
                    for (int i = 0; i < topNSecObj.Length; i++)
                    {
                        // The form may be closed before the response arrives; stopping here avoids
                        // writing to a disposed grid.
                        if (this.IsDisposed)
                        {
                            return;
                        }
                        // Row 0 is the fixed header row (the grid is reset to one row before each
                        // request), so item i goes into row i + 1.
                        fgcTopNsecurities.AddItem("");
                        // Only the text before the first space is parsed, so a value holding a
                        // date and a time keeps just the date.
                        String[] strDate = topNSecObj[i].tradeDate.Split(' ');
                        tradedDate = System.DateTime.Parse(strDate[0]);
                        fgcTopNsecurities.SetData(i + 1, "tradedDate", tradedDate.ToString("dd-MM-yyyy"));
                        fgcTopNsecurities.SetData(i + 1, "security", (topNSecObj[i].security).ToString());
                        fgcTopNsecurities.SetData(i + 1, "value", topNSecObj[i].value);
                        fgcTopNsecurities.SetData(i + 1, "closePrice", topNSecObj[i].closePrice);
                        fgcTopNsecurities.SetData(i + 1, "prevClose", topNSecObj[i].prevClose);
                        fgcTopNsecurities.SetData(i + 1, "percentageVar", topNSecObj[i].percentageVar);
                        if (topNSecObj[i].expirationDate != null)
                            fgcTopNsecurities.SetData(i + 1, "expDate", topNSecObj[i].expirationDate);
                        if (topNSecObj[i].optionType != null)
                            fgcTopNsecurities.SetData(i + 1, "optType", topNSecObj[i].optionType);
                        fgcTopNsecurities.SetData(i + 1, "strikePrice", topNSecObj[i].strikePrice);
                        fgcTopNsecurities.SetData(i + 1, "noofContracts", topNSecObj[i].noOfContracts);
                        {
                            // A negative percentage change paints every cell of the row red,
                            // hidden columns included.
                            if (topNSecObj[i].percentageVar < 0)
                            {
                                for (int j = 0; j < fgcTopNsecurities.Cols; j++)
                                {
                                    fgcTopNsecurities.set_Cell(CellPropertySettings.flexcpForeColor, i + 1, j, Color.Red);
                                }
                            }
                        }
                    }
                    // tradedDate holds the date of the last row written; only the first response,
                    // and only when it has rows, moves the From picker to that date.
                    if (count == 1 && topNSecObj.Length > 0)
                        dateTimePickerFrom.Value = tradedDate;
                    btnView.Enabled = true;
                }
                else
                {
                    btnView.Enabled = true;
                }
            }
            catch { btnView.Enabled = true; }
        }
        #endregion

        #region -- LoadInitialData--
        /// <summary>
        /// LoadInitialData.
        /// </summary>
        public bool LoadInitialData()
        {
            fgcTopNsecurities.Rows = 1;
            btnView.Enabled = false;
            // The first request sends empty date strings, unlike ViewTopNSecurityForm, and it
            // relies on the exchange selection and optType set in the constructor.
            wss.getTopNSecuritiesAsync(cmbExchange.SelectedItem.ToString(), "", "", "", "", optType);
            return true;
        }
        #endregion

        #region -- ButtonEvents--
        private void btnView_Click(object sender, EventArgs e)
        {
            ViewTopNSecurityForm();
        }
        #endregion

        #region -- TopNSecurityForm_KeyDown--
        /// <summary>
        /// KeyPreview is on, so the form sees keys before its controls do; Enter only starts a
        /// request when the button is enabled, meaning none is pending.
        /// </summary>
        private void TopNSecurityForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
            else if (e.KeyCode == Keys.Enter && btnView.Enabled)
            {
                ViewTopNSecurityForm();
            }
        }
        #endregion

        #region -- ViewTopNSecurityForm--
        /// <summary>
        /// Setting the Grid and start the asynchronous request for the particular input
        /// </summary>
        public void ViewTopNSecurityForm()
        {
            btnView.Enabled = false;
            fgcTopNsecurities.Rows = 1;

            // Reads the combo text rather than SelectedItem.
            String exchange = cmbExchange.Text;
            String strFtTime = dateTimePickerFrom.Value.ToString("yyyy-MM-dd");
            String strToTime = dateTimePickerTo.Value.ToString("yyyy-MM-dd");
            // Derivative layout is chosen when the name ends in "FO" or the exchange is registered
            // with type "FO".
            if (exchange.EndsWith("FO") || (MdiTrading.CurrentExchanges.ContainsKey(exchange) && MdiTrading.CurrentExchanges[exchange].SetGetExgType.Equals("FO")))
            {
                optType = cmbOptType.Text;
                fgcTopNsecurities.set_ColHidden(fgcTopNsecurities.get_ColIndex("expDate"), false);
                fgcTopNsecurities.set_ColHidden(fgcTopNsecurities.get_ColIndex("noofContracts"), false);
                fgcTopNsecurities.set_ColHidden(fgcTopNsecurities.get_ColIndex("closePrice"), true);
                fgcTopNsecurities.set_ColHidden(fgcTopNsecurities.get_ColIndex("prevClose"), true);
                fgcTopNsecurities.set_ColHidden(fgcTopNsecurities.get_ColIndex("percentageVar"), true);
                // Futures carry no option type or strike, so those columns stay hidden; any other
                // option type text shows them.
                if (optType.Equals("FUTURES"))
                {
                    fgcTopNsecurities.set_ColHidden(fgcTopNsecurities.get_ColIndex("optType"), true);
                    fgcTopNsecurities.set_ColHidden(fgcTopNsecurities.get_ColIndex("strikePrice"), true);

                }
                else
                {
                    fgcTopNsecurities.set_ColHidden(fgcTopNsecurities.get_ColIndex("optType"), false);
                    fgcTopNsecurities.set_ColHidden(fgcTopNsecurities.get_ColIndex("strikePrice"), false);

                }
            }
            else
            {
                // Non-derivative exchanges always send "CM", whatever the option combo shows.
                optType = "CM";
                fgcTopNsecurities.set_ColHidden(fgcTopNsecurities.get_ColIndex("expDate"), true);
                fgcTopNsecurities.set_ColHidden(fgcTopNsecurities.get_ColIndex("noofContracts"), true);
                fgcTopNsecurities.set_ColHidden(fgcTopNsecurities.get_ColIndex("closePrice"), false);
                fgcTopNsecurities.set_ColHidden(fgcTopNsecurities.get_ColIndex("prevClose"), false);
                fgcTopNsecurities.set_ColHidden(fgcTopNsecurities.get_ColIndex("percentageVar"), false);
                fgcTopNsecurities.set_ColHidden(fgcTopNsecurities.get_ColIndex("optType"), true);
                fgcTopNsecurities.set_ColHidden(fgcTopNsecurities.get_ColIndex("strikePrice"), true);
            }

            // The date arguments are the From and To dates, so the request covers the chosen range.
            wss.getTopNSecuritiesAsync(exchange, strFtTime, strToTime, "", "", optType);
        }
        #endregion

        #region -- Events--
        #region -- cmbmExchange_KeyDown--
        private void cmbExchange_KeyDown(object sender, KeyEventArgs e)
        {
            // Any key except Escape opens the list when it has items; Escape is left for the
            // form's own handler, which closes the form.
            if (e.KeyCode != Keys.Escape && cmbExchange.Items.Count > 0)
            {
                if (!cmbExchange.DroppedDown)
                {
                    cmbExchange.DroppedDown = true;
                }
            }
        }
        #endregion
        #region -- cmbExchange_SelectionChangeCommitted--
        private void cmbExchange_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (cmbExchange.SelectedItem != null)
            {
                string strExchange = cmbExchange.SelectedItem.ToString();
                ExchangeHelper eHelper;
                // An exchange missing from CurrentExchanges returns early and leaves the option
                // combo as it was.
                if (MdiTrading.CurrentExchanges.ContainsKey(strExchange))
                {
                    eHelper = MdiTrading.CurrentExchanges[strExchange];
                }
                else return;
                // A derivative exchange enables the option combo and selects its first item;
                // optType itself is read from the combo later in ViewTopNSecurityForm.
                if (eHelper.SetGetExgType.Equals("FO"))
                {
                    cmbOptType.Enabled = true;
                    cmbOptType.SelectedIndex = 0;
                }
                else
                {
                    cmbOptType.SelectedIndex = -1;
                    cmbOptType.Enabled = false;
                    optType = "CM";
                }
            }
        }
        #endregion

        #region -- cmbOptType_SelectionChangeCommitted--
        private void cmbOptType_SelectionChangeCommitted(object sender, EventArgs e)
        {

        }
        #endregion

        #region -- cmbExchange_Leave--
        private void cmbExchange_Leave(object sender, EventArgs e)
        {
            // Syncs the selection with typed text and reruns the exchange logic; that handler
            // never reads its arguments, so passing null is harmless.
            cmbExchange.SelectedItem = cmbExchange.Text;
            cmbExchange_SelectionChangeCommitted(null, null);
        }
        #endregion

        #region -- cmbOptType_Leave--
        private void cmbOptType_Leave(object sender, EventArgs e)
        {
            // Syncs the option selection with the text left in the box when focus leaves it.
            cmbOptType.SelectedItem = cmbOptType.Text;
        }
        #endregion
        #endregion

        #region -- TopNSecurityForm_Load--
        private void TopNSecurityForm_Load(object sender, EventArgs e)
        {
            // Theme colours are stored as integer strings and passed to Color.FromArgb; the
            // toolbar image is looked up by name in the project resources.
            if (!String.IsNullOrEmpty(MdiTrading.strThemes))
            {
                fgcTopNsecurities.BackColorAlternate = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorAlternate));
                fgcTopNsecurities.BackColorBkg = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorBkg));
                fgcTopNsecurities.BackColor = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColor));
                tsTotalTurn.BackgroundImage = (System.Drawing.Bitmap)(Resources.ResourceManager.GetObject(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackGroundImage));
            }
        }
        #endregion

        #region -- saveFormSettingsToolStripMennu_Click--
        /// <summary>
        /// To save the current form settings
        /// </summary>
        private void saveFormSettingsToolStripMennu_Click(object sender, EventArgs e)
        {
            // A fresh SaveAndRestore3 is made for each save, apart from the one the constructor
            // uses for default grid colours.
            Trading.SaveAndRestore3 saveandrestore = new Trading.SaveAndRestore3();
            saveandrestore.formPropertiesSave(this);
        }
        #endregion
    }
}
