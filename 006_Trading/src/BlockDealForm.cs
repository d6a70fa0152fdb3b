/*
 * Shows block-deal records for a cash-market exchange in a grid, fetched asynchronously from a
 * summary web service. The constructor fills the exchange list and subscribes one completion
 * handler, and every request path (LoadInitialData, ViewBlockDeal, AddWatchSymbol) clears the grid
 * to its header row and calls getBlockDealAsync. The shared handler then appends one row per
 * returned record and re-enables the View button. Changing the exchange reloads the symbol list,
 * and Enter in the symbol box or on the form starts a filtered request.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Trading
{
    public partial class BlockDealForm : Form
    {
        public WebRefSummary.WsSummary wss;
        /// <summary>
        /// Holds the most recent result array, replaced on every completed request.
        /// </summary>
        public WebRefSummary.blockDeal[] blockDealObj;
        /// <summary>
        /// Counts completed requests, so the date pickers are seeded only from the first result.
        /// </summary>
        int count;
        SaveAndRestore3 saveandrestre;
        public BlockDealForm()
        {
            InitializeComponent();
            this.Icon = MdiTrading.Appl_Ion;
            // Exchanges of type "CM" are listed, with "NSE" preferred; setting the selection
            // raises SelectedIndexChanged, which loads that exchange's symbols. An empty list
            // makes SelectedIndex = 0 throw, and the empty catch leaves nothing selected.
            count = 0;
          
            try
            {
                foreach (ExchangeHelper exhelper in MdiTrading.CurrentExchanges.Values)
                {
                    if (exhelper.SetGetExgType.Equals("CM"))
                    {
                        cmbExchange.Items.Add(exhelper.SetGetExgName);
                    }
                }
                if (cmbExchange.Items.Contains("NSE"))
                {
                    cmbExchange.SelectedItem = "NSE";
                }
                else
                    cmbExchange.SelectedIndex = 0;
            }
            catch
            {
            }
            for (int j = 0; j < fgcBlockDeal.Cols; j++)
            {
                fgcBlockDeal.ColumnCollection[j].AllowSorting = false;
            }
            // Without a service client no request can be made, so the form shows an error and
            // closes.
            try
            {
                wss = new WebRefSummary.WsSummary();
            }
            catch
            {
                MessageBox.Show(MdiTrading.resources.GetString("message27"), MdiTrading.resources.GetString(MdiTrading.AppName), MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                this.Close();
                return;
            }
            
            // Every request started by this form completes through this single handler.
            wss.getBlockDealCompleted += new Trading.WebRefSummary.getBlockDealCompletedEventHandler(wss_getBlockDealCompleted);
        }

        void wss_getBlockDealCompleted(object sender, Trading.WebRefSummary.getBlockDealCompletedEventArgs e)
        {
            try
            {
                count = count + 1;
                DateTime d = DateTime.Today;
                // On a service error the grid keeps only whatever rows it already held, and View
                // is enabled again so the user can retry.
                if (e.Error != null)
                {
                    MessageBox.Show(MdiTrading.resources.GetString("message45"), MdiTrading.resources.GetString(MdiTrading.AppName), MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    btnView.Enabled = true;
                    return;
                }
                blockDealObj = e.Result;
                for (int i = 0; i < blockDealObj.Length; i++)
                {
                   
                     // The form can be closed while the request is pending; writing to a disposed
                     // grid is avoided.
                     if(this.IsDisposed)
                         return;
                   fgcBlockDeal.AddItem("");
                    int row = fgcBlockDeal.Rows - 1;
                    // Only the first space-separated token of tradeDate is parsed, which drops any
                    // time part, and it is shown as dd-MM-yyyy.
                    string[] dateformat = blockDealObj[i].tradeDate.Split(' ');
                    d = DateTime.Parse(dateformat[0]);
                    // Data is written to the row just added, after the fixed header row 0.
                    fgcBlockDeal.SetData(row, "tradedDate", d.ToString("dd-MM-yyyy"));
                    fgcBlockDeal.SetData(row, "clientName", blockDealObj[i].clientName.ToString());
                    fgcBlockDeal.SetData(row, "qtyTraded", blockDealObj[i].qtyTraded);
                    fgcBlockDeal.SetData(row, "tradedPrice", blockDealObj[i].tradedPriceOrWght);
                    fgcBlockDeal.SetData(row, "buySell", blockDealObj[i].buySell.ToString());
                    fgcBlockDeal.SetData(row, "security", blockDealObj[i].security.ToString());
                    fgcBlockDeal.SetData(row, "securityDesc", blockDealObj[i].securityDesc.ToString());
                   
                }
                fgcBlockDeal.AutoSizeRows();
                // On the first completion with data, From takes the last record's date and To
                // takes the first record's, so the pickers reflect the range of the initial load.
                if (count == 1 && blockDealObj.Length > 0)
                {
                    string[] dateformat = blockDealObj[blockDealObj.Length - 1].tradeDate.Split(' ');
                    d = DateTime.Parse(dateformat[0]);
                    dateTimePickerFrom.Value = d;
                    dateformat = blockDealObj[0].tradeDate.Split(' ');
                    d = DateTime.Parse(dateformat[0]);
                    dateTimePickerTo.Value = d;
                }
                btnView.Enabled = true;
                cmbAddSymbol.Focus();
            }
            catch
            {
                btnView.Enabled = true;
                cmbAddSymbol.Focus();
            }
        }
        /// <summary>
        /// Returns false without a request when no exchange is selected; the empty date and symbol
        /// arguments request an unfiltered set.
        /// </summary>
        public bool LoadInitialData()
        {
            if (cmbExchange.SelectedItem == null)
                return false;
            fgcBlockDeal.Rows = 1;
            btnView.Enabled = false;
            wss.getBlockDealAsync(cmbExchange.SelectedItem.ToString(), "", "", "");
            return true;
        }
        private void LoadSymbol()
        {
            cmbAddSymbol.Items.Clear();
            cmbAddSymbol.Text = "";
            if (cmbExchange.SelectedItem != null)
            {
                string exch = cmbExchange.SelectedItem.ToString();
                // Throws if the selected name is not a key of CurrentExchanges.
                ExchangeHelper exghelper = MdiTrading.CurrentExchanges[exch];
                cmbAddSymbol.Items.Clear();
                exghelper.SetAllSymbols(ref cmbAddSymbol);
            }
        }
        private void btnView_Click(object sender, EventArgs e)
        {
            ViewBlockDeal();
        }
        /// <summary>
        /// Builds a filtered request; dates are sent as yyyy-MM-dd, and arguments go in the order
        /// exchange, from, to, symbol, which differs from the pickers' display format.
        /// </summary>
        public void ViewBlockDeal()
        {
            if (cmbExchange.SelectedItem == null)
                return;
            btnView.Enabled = false;
            fgcBlockDeal.Rows = 1;
            string exch,symbol, fromDate, toDate;
            exch = cmbExchange.SelectedItem.ToString();
            // An empty symbol means all symbols: used when nothing is selected, "ALL" is chosen or
            // the text is blank.
            if (cmbAddSymbol.SelectedItem == null || cmbAddSymbol.SelectedItem.ToString() == "ALL" || cmbAddSymbol.Text == "")
                symbol = "";
            else
                symbol = cmbAddSymbol.SelectedItem.ToString();
            DateTime dt = dateTimePickerFrom.Value;
            fromDate = dt.ToString("yyyy-MM-dd");
            toDate = dateTimePickerTo.Value.ToString("yyyy-MM-dd");
            wss.getBlockDealAsync(exch,fromDate,toDate,symbol);
        }

        private void BlockDealForm_Load(object sender, EventArgs e)
        {
            cmbAddSymbol.Focus();
            if (!string.IsNullOrEmpty(MdiTrading.strThemes))
            {
                // Theme colours are stored as integer strings and read as ARGB values; a theme
                // bypasses the default colour setup below.
                fgcBlockDeal.BackColorAlternate = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorAlternate));
                fgcBlockDeal.BackColorBkg = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorBkg));
                fgcBlockDeal.BackColor = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColor));
                tsBlockDeal.BackgroundImage = (Bitmap)Properties.Resources.ResourceManager.GetObject(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackGroundImage);
                return;
            }
            // The helper is created lazily and reused if Load runs again.
            if (null == saveandrestre)
                saveandrestre = new SaveAndRestore3();
            saveandrestre.setDefaultColorSetting(fgcBlockDeal, null, tsBlockDeal, null);
            return;
        }

        private void cmbAddSymbol_KeyDown(object sender, KeyEventArgs e)
        {
            // Any key but Escape opens the list so matches are visible while typing.
            if (e.KeyCode != Keys.Escape && cmbAddSymbol.Items.Count > 0 && !cmbAddSymbol.DroppedDown)
            {
                cmbAddSymbol.DroppedDown = true;
            }
            if (e.KeyCode == Keys.Return)
            {
                if (cmbAddSymbol.Text == "")
                    cmbAddSymbol.SelectedIndex = -1;
                else
                    cmbAddSymbol.SelectedIndex = cmbAddSymbol.FindString(cmbAddSymbol.Text);
                btnView.Focus();
                // The disabled button marks a request in flight, which prevents a second
                // overlapping request.
                if (btnView.Enabled)
                    ViewBlockDeal();
                cmbAddSymbol.Focus();
            }
        }

        private void cmbAddSymbol_TextChanged(object sender, EventArgs e)
        {
            ComboBox box = (ComboBox)sender;
            // Upper-casing replaces the text, which would move the caret, so its position is saved
            // and restored.
            int intSelected = box.SelectionStart;
            box.Text = box.Text.ToUpper();
            box.SelectionStart = intSelected;
        }

        private void cmbExchange_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadSymbol();
        }

        /// <summary>
        /// Raised only by user choice, unlike SelectedIndexChanged, so focus moves on to the symbol
        /// box.
        /// </summary>
        private void cmbExchange_SelectionChangeCommitted(object sender, EventArgs e)
        {
            LoadSymbol();
            cmbAddSymbol.Focus();
        }

        /// <summary>
        /// With KeyPreview on, the form sees keys before its controls.
        /// </summary>
        private void BlockDealForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
            else if (e.KeyCode == Keys.Return && btnView.Enabled==true)
            {
                // Enter in the symbol box is left to cmbAddSymbol_KeyDown, so a single press does
                // not send two requests.
                if (cmbAddSymbol.Focused)
                {
                    return;
                }
                ViewBlockDeal();
            }
        }

        private void cmbExchange_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Escape && cmbExchange.Items.Count > 0 && !cmbExchange.DroppedDown)
            {
                cmbExchange.DroppedDown = true;
            }
        }

        private void cmbExchange_Leave(object sender, EventArgs e)
        {
            // Matches the typed text to a list item, then reloads symbols; the handler ignores its
            // arguments, so nulls are passed.
            cmbExchange.SelectedItem = cmbExchange.Text;
            this.cmbExchange_SelectionChangeCommitted(null, null);
        }

        /// <summary>
        /// Requests deals for one exchange and symbol with no date range; a null or empty symbol
        /// sends nothing, yet the grid is still cleared.
        /// </summary>
        public void AddWatchSymbol(SelectedSymbol a_SelSymbol)
        {
            if (a_SelSymbol != null)
            {
                if (!a_SelSymbol.strSymbol.Equals(""))
                {
                    cmbExchange.Text = a_SelSymbol.strExchange;
                    cmbAddSymbol.Text = a_SelSymbol.strSymbol;
                    wss.getBlockDealAsync(a_SelSymbol.strExchange, "", "", a_SelSymbol.strSymbol);
                }
              // Runs right after the request starts and before its completion handler, so the rows
              // added later are not cleared.
              this.fgcBlockDeal.Rows = 1;
            }
        }

        private void saveFormSettingsToolStripMenu_Click(object sender, EventArgs e)
        {
            // Saves this form's properties through SaveAndRestore3 when chosen from the context
            // menu.
            SaveAndRestore3 SR = new SaveAndRestore3();
            SR.formPropertiesSave(this); 
        }
    }
}
