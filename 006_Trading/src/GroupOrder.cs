/*
 * Drives a Windows Forms window that prepares one order for a whole client group on a chosen
 * exchange and instrument, in New, Modify or Cancel mode. The constructor fills the exchange list,
 * sets default filters and records column widths, and the Load handler then restores saved grid
 * colours, fonts and column layout. FillGroupOrderData takes a market record and fills the rest in
 * order: buy or sell side, group list, exchange, product types, exchange helper and precision,
 * instrument combos, then the starting price. The exchange helper, precision and TICK_SIZE are
 * shared by the price key handlers, which step, filter, trim and reformat the typed price. In
 * Modify or Cancel mode the Query button sets the filter to open orders and reloads the client
 * grid.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Xml.Serialization;
using C1.Win.C1FlexGrid;
using C1.Win.C1Command;
using System.Net.NetworkInformation;
using System.Data;
using System.Security.Cryptography;
using System.Linq;
using System.Xml.Linq;
using System.Media;

namespace Trading
{
    /// <summary>
    /// Particulars:- This Form is to given order for Group of Clients simultaneously in MCX , NSEFO & CDS.
    /// </summary>
    public partial class GroupOrder: System.Windows.Forms.Form
    {
        #region Variables
        /// <summary>
        /// Step added or removed by the Up and Down arrows in a price box. It starts at 0.01 and
        /// LoadTickSize replaces it only when a symbol is selected, so the tick of an earlier
        /// symbol stays in use while the symbol text is empty.
        /// </summary>
        private double TICK_SIZE = 0.01;
        private MdiTrading frmMdi;
        /// <summary>
        /// Helper for the current exchange, set by FillGroupOrderData and LoadTickSize. Price
        /// handlers fall back to the "0.00" format while it is null, and txtPrice_Leave does
        /// nothing at all then.
        /// </summary>
        private ExchangeHelper a_ExgHelper;
        private OrderInfo m_ModifyordStatusInfo;
        private OrderFilterClass m_OrderFilterClass;
        private OMSMessagingAPI.Messages.OMSDTOFactory lobjDTOFactory;
        private OMSWrapper m_Order;
        private SaveAndRestore3 saveandrestre;
        private ApplyThemes frmApplyThemes;
        private Dictionary<string, int> m_ProductType;
        private Dictionary<string, string> m_PriceCond;
        private Dictionary<string, bool> colDetails;
        public List<string> a_SymList, a_DateList, a_strikeList;
        /// <summary>
        /// Numeric format string taken from the exchange helper. It formats the strike so the text
        /// matches the strike combo items, e.g. strike "2500" with "0.00" becomes "2500.00".
        /// </summary>
        private string nPrecision = "0.00";
        private long actQty;
        private bool b_QtyLeave, isSaved;
        private Color buyRowColor, sellRowColor;
        private int m_Direction = MdiTrading.m_ConnSettingsReader.SetGetHOQueryRowCount; // as the order book pages
        #endregion Variables

        #region grouphelper
        /// <summary>
        /// Maps a group id, read from column 0 of the group table, to its group code.
        /// GetGroupsDetails rebuilds it and binds it to cmbGroup.
        /// </summary>
        private Dictionary<int, string> m_GroupDict = new Dictionary<int, string>();
        /// <summary>
        /// Maps a column name to the width it had at construction. A width of -1 (automatic width)
        /// is stored as 90.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, int> m_WidthDict = new Dictionary<string, int>();
        #endregion 

        #region Constructor
        public GroupOrder(MdiTrading Mdi)
        {

            InitializeComponent();
            frmMdi = Mdi;
            // Every connected exchange is offered except NSEMF.
            foreach (string strExgName in MdiTrading.CurrentExchanges.Keys)
            {
                if (!strExgName.Equals("NSEMF"))
                    this.cmbExchange.Items.Add(strExgName);
            }

            dateTimePickerFrom.Value = DateTime.Today;

            // Query and the "All" side start disabled, which is the same state
            // rdGroup_CheckedChanged sets for New mode.
            btnQuery.Enabled = false;
            GrouprdbtnAll.Enabled = false;
            this.fgcGroupClients.AllowEditing = true;

            // The grid as a whole stays editable, but every column other than check, price,
            // orderQty and triggerPrice is locked. The user can therefore tick clients and adjust
            // price, quantity and trigger price per row only.
            for (int i = 0; i < this.fgcGroupClients.ColumnCollection.Count; i++)
            {
                if ((this.fgcGroupClients.ColumnCollection[i].Name != "check") && (this.fgcGroupClients.ColumnCollection[i].Name != "price") && (this.fgcGroupClients.ColumnCollection[i].Name != "orderQty") && (this.fgcGroupClients.ColumnCollection[i].Name != "triggerPrice"))
                    this.fgcGroupClients.ColumnCollection[i].AllowEditing = false;
            }
            this.contextMnuView.Enabled = false;
            m_OrderFilterClass = new OrderFilterClass();
            // Every filter starts at "ALL". btnQuery_Click later sets only the order status, to
            // "OPEN".
            m_OrderFilterClass.SetGetBuySell = "ALL";
            m_OrderFilterClass.SetGetPriceCondition = "ALL";
            m_OrderFilterClass.SetGetProductType = "ALL";
            m_OrderFilterClass.SetGetChannel = "ALL";
            m_OrderFilterClass.SetGetClientType = "ALL";
            saveandrestre = new SaveAndRestore3();
            // Default colours are applied here. The Load handler runs after the constructor, so
            // any saved colours it restores override them.
            saveandrestre.setDefaultColorSetting(this.fgcGroupClients, null, null, null);
            foreach (C1.Win.C1FlexGrid.Column col in this.fgcGroupClients.ColumnCollection)
            {
                if (col.Width == -1)
                    m_WidthDict.Add(col.Name, 90);
                else
                    m_WidthDict.Add(col.Name, col.Width);
            }
    }
        #endregion Constructor

        #region color change

        /// <summary>
        /// Shared by the Buy and Sell radio buttons, so the order panel colour follows the side.
        /// </summary>
        private void rdGroupbtnBuySell_CheckedChanged(object sender, EventArgs e)
        {
            GroupColorChange();
        }

        /// <summary>
        /// Buy gives a steel blue panel and Sell gives indian red. When neither is checked (the
        /// "All" side), the previous colour stays.
        /// </summary>
        private void GroupColorChange()
        {
            if (GrouprdbtnBuy.Checked)
            {
                gbxOrderform.BackColor = Color.SteelBlue;
            }
            else if (GrouprdbtnSell.Checked)
            {
                gbxOrderform.BackColor = Color.IndianRed;
            }
        }
        #endregion color change

        #region On Click New/Modify/Cancel
        /// <summary>
        /// Switches between the three modes. New enables Generate and disables Query. It also
        /// disables the "All" side, so it first moves the choice to Buy if "All" was checked.
        /// Modify and Cancel enable Query, the "All" side and the context menu, and disable
        /// Generate. Every mode then clears the entered values and the client rows.
        /// </summary>
        private void rdGroup_CheckedChanged(object sender, EventArgs e)
        {
            if (rdGroupNew.Checked)
            {
                if (GrouprdbtnAll.Checked)
                {
                    GrouprdbtnBuy.Checked = true;
                }
                btnQuery.Enabled = false;
                btnGenerate.Enabled = true;
                GrouprdbtnBuy.Enabled = true;
                GrouprdbtnSell.Enabled = true;
                GrouprdbtnAll.Enabled = false;
                contextMnuView.Enabled = false;
            }
            else if (rdGroupModify.Checked)
            {
                btnQuery.Enabled = true;
                btnGenerate.Enabled = false;
                GrouprdbtnBuy.Enabled = true;
                GrouprdbtnSell.Enabled = true;
                GrouprdbtnAll.Enabled = true;
                contextMnuView.Enabled = true;
            }
            else if (rdGroupCancel.Checked)
            {
                btnQuery.Enabled = true;
                btnGenerate.Enabled = false;
                contextMnuView.Enabled = true;
                GrouprdbtnBuy.Enabled = true;
                GrouprdbtnSell.Enabled = true;
                GrouprdbtnAll.Enabled = true;
            }
            this.txtPrice.Text = "";
            this.txtQty.Text = "";
            this.txtTriggerPrice.Text = "";
            txtDiscQty.Text = "";
            // Keeps only the first grid row. btnQuery_Click treats row 1 as the first data row, so
            // this drops every client row loaded earlier.
            fgcGroupClients.Rows = 1;
            txtLot.Text = "";
            chkCheckAll.Checked = false;
        }
        #endregion Click New/Modify/Cancel

        #region form load

        /// <summary>
        /// Uses two separate try blocks, so a bad saved colour or font only logs an error and the
        /// column layout is still restored.
        /// </summary>
        private void GroupOrder_Load(object sender, EventArgs e)
        {
            C1.Win.C1FlexGrid.Classic.C1FlexGridClassic pBuyClientGrid = null;
            System.Collections.Generic.List<int> o_ColWidth = new System.Collections.Generic.List<int>();
            System.Collections.Generic.List<string> o_Colour = new System.Collections.Generic.List<string>();
            this.colDetails = new System.Collections.Generic.Dictionary<string, bool>();
            string str = "";

            try
            {
                fgcGroupClients.AllowDragging = AllowDraggingEnum.Columns;
                string filepath = "";
                o_Colour.Clear();
                // LoadCols fills colDetails, o_ColWidth, o_Colour and the theme name str through
                // its ref parameters. Both blocks below read only these values.
                saveandrestre.LoadCols(this.Name, fgcGroupClients, pBuyClientGrid, ref this.colDetails, ref o_ColWidth, ref o_Colour, false, ref str, filepath);

                // The o_Colour entries used here are: 0 fixed back colour, 1 fixed font, 2 fixed
                // fore colour, 3 body font, 4 fore colour, 5 back colour, 6 alternate colour, 7
                // background, 8 grid line style, 9 selection colour and 10 focus colour. Each
                // colour is parsed as an ARGB integer.
                if (o_Colour.Count != 0)
                {
                    fgcGroupClients.BackColorFixed = Color.FromArgb(Int32.Parse(o_Colour[0]));

                    fgcGroupClients.ForeColor = Color.FromArgb(Int32.Parse(o_Colour[4]));
                    fgcGroupClients.BackColor = Color.FromArgb(Int32.Parse(o_Colour[5]));
                    fgcGroupClients.BackColorAlternate = Color.FromArgb(Int32.Parse(o_Colour[6]));
                    fgcGroupClients.BackColorBkg = Color.FromArgb(Int32.Parse(o_Colour[7]));
                    fgcGroupClients.BackColorSel = Color.FromArgb(Int32.Parse(o_Colour[9]));
                    fgcGroupClients.Styles.Focus.BackColor = Color.FromArgb(Int32.Parse(o_Colour[10]));
                    // Any saved style other than Vertical turns grid lines off for both the fixed
                    // and the normal cells.
                    if (o_Colour[8] == C1.Win.C1FlexGrid.Classic.GridStyleSettings.Vertical.ToString())
                    {
                        fgcGroupClients.GridLinesFixed = C1.Win.C1FlexGrid.Classic.GridStyleSettings.Vertical;
                        fgcGroupClients.GridLines = C1.Win.C1FlexGrid.Classic.GridStyleSettings.Vertical;
                    }
                    else
                    {
                        fgcGroupClients.GridLinesFixed = C1.Win.C1FlexGrid.Classic.GridStyleSettings.None;
                        fgcGroupClients.GridLines = C1.Win.C1FlexGrid.Classic.GridStyleSettings.None;
                    }
                    string[] fnt = { "", "", "" };
                    // The saved font splits on ':' into name, size, bold flag and italic flag, and
                    // bold wins over italic. For example, "Arial:9:False:True" gives 9-point Arial
                    // italic.
                    fnt = o_Colour[1].Split(new char[] { ':' });
                    if (fnt[2] != null && fnt[2].Equals("True"))
                        fgcGroupClients.Styles.Fixed.Font = new Font(fnt[0], float.Parse(fnt[1].ToString()), FontStyle.Bold);
                    else if (fnt[3] != null && fnt[3].Equals("True"))
                        fgcGroupClients.Styles.Fixed.Font = new Font(fnt[0], float.Parse(fnt[1].ToString()), FontStyle.Italic);
                    else if (fnt[2] != null && fnt[2].Equals("False") && fnt[3] != null && fnt[3].Equals("False"))
                        fgcGroupClients.Styles.Fixed.Font = new Font(fnt[0], float.Parse(fnt[1].ToString()), FontStyle.Regular);

                    fgcGroupClients.Styles.Fixed.ForeColor = Color.FromArgb(Int32.Parse(o_Colour[2]));
                    string[] fntt = { "", "", "" };
                    // The body font uses the same layout as the fixed font. Regular is reached
                    // only when the bold flag is "False" and the italic flag is not "True".
                    fntt = o_Colour[3].Split(new char[] { ':' });
                    if (fntt[2] != null && fntt[2].Equals("True"))
                        fgcGroupClients.Font = new Font(fntt[0], float.Parse(fntt[1].ToString()), FontStyle.Bold);
                    else if (fntt[3] != null && fntt[3].Equals("True"))
                        fgcGroupClients.Font = new Font(fntt[0], float.Parse(fntt[1].ToString()), FontStyle.Italic);
                    else if (fntt[2] != null && fntt[2].Equals("False"))
                        fgcGroupClients.Font = new Font(fntt[0], float.Parse(fntt[1].ToString()), FontStyle.Regular);
                }
                else if (!String.IsNullOrEmpty(str))
                {
                    if (frmApplyThemes == null)
                    {
                        frmApplyThemes = new ApplyThemes(frmMdi);
                    }
                    frmApplyThemes.SetThemesInForms(this, str);
                }


            }
            catch (Exception ex) { MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Group Order color restore " + ex.Message.ToString()); }
            try
            {
                int gridCount = 0;
                bool isChecked;
                int ColIndex;
                // Visible columns move to the front in the order they appear in colDetails, and
                // gridCount counts those already placed. Widths come from o_ColWidth by visible
                // position. For example, {a:true, b:false, c:true} puts a at 0 with width [0] and
                // c at 1 with width [1], and hides b.
                foreach (string strColumns in colDetails.Keys)
                {
                    isChecked = colDetails[strColumns];
                    ColIndex = this.fgcGroupClients.get_ColIndex(strColumns);
                    this.fgcGroupClients.set_ColHidden(ColIndex, !isChecked);
                    if (isChecked)
                    {
                        fgcGroupClients.ColumnCollection.Move(ColIndex, gridCount);
                        this.fgcGroupClients.set_ColWidth(gridCount, o_ColWidth[gridCount]);
                        gridCount++;
                    }
                }
                // Whatever the saved layout says, the check column is made visible and moved to
                // the first position.
                fgcGroupClients.ColumnCollection["check"].Visible = true;
                fgcGroupClients.ColumnCollection["check"].Move(0);
            }
            catch (Exception ex) { MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Group Order column restore " + ex.Message.ToString()); }
        }
        #endregion form load

        #region Beginning methods

        /// <summary>
        /// Checking a side button also raises the colour change through
        /// rdGroupbtnBuySell_CheckedChanged.
        /// </summary>
        public void SetBuySell(bool m_bBuy)
        {
            if (m_bBuy)
            {
                this.GrouprdbtnBuy.Checked = true;
            }
            else
            {
                this.GrouprdbtnSell.Checked = true;
            }
        }

        /// <summary>
        /// Fills the form from a market record. The groups are loaded before the null check, so a
        /// null record still yields a usable group list. The exchange and product types are set
        /// before the helper lookup. An exchange missing from CurrentExchanges stops there, leaving
        /// the instrument combos and the price untouched.
        /// </summary>
        public void FillGroupOrderData(CiRecord pRec, bool m_bBuy)
        {
            b_QtyLeave = true;
            SetBuySell(m_bBuy);
            if(m_bBuy) GrouprdbtnBuy.Checked = true;
            else GrouprdbtnSell.Checked = true;
                GetGroupsDetails();

            if (pRec == null)
            {
                return;
            }


            string Exchange, InstType, Symbol, ExpDate, Strike, Opt, Series = "", ScripCode;
            Exchange = pRec.p_Exchange;
            InstType = pRec.p_instType;
            Symbol = pRec.p_strName;
            ExpDate = pRec.p_expDate;
            Strike = pRec.p_strikePrice;
            Opt = pRec.p_optType;
            Series = pRec.p_strSeries;
            ScripCode = pRec.p_strScripcode;
            cmbExchange.SelectedItem = Exchange;
            GetProductType(Exchange);
            if (MdiTrading.CurrentExchanges.ContainsKey(Exchange))
            {
                a_ExgHelper = MdiTrading.CurrentExchanges[Exchange];
                nPrecision = a_ExgHelper.GetPrecision();
            }
            else
                return;

            if (a_ExgHelper != null)
            {

                // The derivatives branch shows only the generic symbol combo. It fills and selects
                // the combos in cascade order: instrument type, symbol, expiry date, then strike
                // and option type. Each value is set right after its list is loaded.
                if (a_ExgHelper.SetGetExgType.Equals("FO"))
                {
                    cmbScripcode.Visible = true;
                    cmbSymbol.Visible = cmbSymbol.Enabled = true;
                    cmbInstType.Enabled = true;
                    cmbDate.Enabled = true;
                    cmbNseSymbol.Visible = cmbNseSymbol.Enabled = false;
                    cmbNseScripCode.Visible = cmbNseScripCode.Enabled = false;
                    cmbBseSymbol.Visible = cmbBseSymbol.Enabled = false;
                    cmbBseScripCode.Visible = cmbBseScripCode.Enabled = false;
                    cmbScripcode.Enabled = false; 
                    addInstrumentType();
                    cmbInstType.SelectedItem = InstType;
                    LoadSymbol();
                    cmbSymbol.SelectedItem = Symbol;
                    LoadDates();
                    cmbDate.SelectedItem = ExpDate;
                    cmbSeries.Enabled = false;
                    cmbSeries.SelectedIndex = -1;
                    // A FUT prefix disables strike and option type. An OPT prefix loads strikes
                    // and selects the strike formatted with nPrecision so it matches the list
                    // text. Any other instrument type also disables the expiry date.
                    if (InstType.StartsWith("FUT"))
                    {
                        cmbStrike.Enabled = false;
                        cmbOptType.Enabled = false;
                    }

                    else if (InstType.StartsWith("OPT"))
                    {
                        cmbStrike.Enabled = true;
                        cmbOptType.Enabled = true;
                        LoadStrikePrice();
                        cmbStrike.SelectedItem = Convert.ToDouble(Strike).ToString(nPrecision);
                        cmbOptType.SelectedItem = Opt;
                    }
                    else
                    {
                        cmbDate.Enabled = false;
                        cmbStrike.Enabled = false;
                        cmbOptType.Enabled = false;
                    }

                }

                else
                {
                    // Cash exchanges clear and disable all derivative combos and enable the series
                    // combo.
                    cmbSeries.Enabled = true;
                    cmbInstType.SelectedIndex = -1;
                    cmbInstType.Text = "";
                    cmbInstType.Enabled = false;
                    cmbDate.SelectedIndex = -1;
                    cmbDate.Text = "";
                    cmbDate.Enabled = false;
                    cmbStrike.SelectedIndex = -1;
                    cmbStrike.Text = "";
                    cmbStrike.Enabled = false;
                    cmbOptType.SelectedIndex = -1;
                    cmbOptType.Enabled = false;
                    cmbOptType.Text = "";
                    if (Exchange == "NSE")
                    {
                        cmbNseSymbol.Enabled = true;
                        cmbNseSymbol.Visible = true;
                        cmbNseScripCode.Visible = true;
                        cmbBseSymbol.Enabled = false;
                        cmbBseSymbol.Visible = false;
                        cmbBseScripCode.Enabled = false;
                        cmbBseScripCode.Visible = false;
                        cmbScripcode.Enabled = false;
                        cmbScripcode.Visible = false;
                        cmbSymbol.Enabled = false;
                        cmbSymbol.Visible = false;
                        // The NSE symbol and scrip code lists load only while the symbol combo is
                        // empty, so later records reuse the lists already filled.
                        if (cmbNseSymbol.Items.Count == 0)
                        {
                            LoadNSESymbol();
                            a_ExgHelper.SetScripCodeCombo(ref cmbNseScripCode);
                        }
                        cmbNseSymbol.SelectedItem = Symbol;
                        cmbSeries.SelectedItem = Series;
                        cmbNseScripCode.SelectedItem = ScripCode;
                    }
                    else if (Exchange == "BSE")
                    {
                        cmbBseSymbol.Enabled = true;
                        cmbBseSymbol.Visible = true;
                        cmbBseScripCode.Visible = true;
                        cmbNseSymbol.Enabled = false;
                        cmbNseSymbol.Visible = false;
                        cmbNseScripCode.Enabled = false;
                        cmbNseScripCode.Visible = false;
                        cmbScripcode.Enabled = false;
                        cmbScripcode.Visible = false;
                        cmbSymbol.Enabled = false;
                        cmbSymbol.Visible = false;
                        // Same as the NSE case, the BSE lists load once and are reused.
                        if (cmbBseSymbol.Items.Count == 0)
                        {

                            LoadBSESybol();
                            a_ExgHelper.SetScripCodeCombo(ref cmbBseScripCode);

                        }
                        cmbBseSymbol.SelectedItem = Symbol;
                        cmbSeries.SelectedItem = Series;
                        // The BSE scrip code is set through its text rather than by selecting an
                        // item.
                        cmbBseScripCode.Text = ScripCode;
                    }
                }
                // Buy takes field 9 when the record has it. A sell, or a buy without field 9,
                // takes field 7. Each value is formatted with the field's own precision. If
                // neither field exists, the price box keeps its text.
                if (m_bBuy && pRec.GetFieldByFid(9) != null)
                {
                    this.txtPrice.Text = ((double)pRec.GetFieldByFid(9).p_Data).ToString(pRec.GetFieldByFid(9).SetGetPrecision);
                }
                else if(pRec.GetFieldByFid(7)!=null)
                    this.txtPrice.Text = ((double)pRec.GetFieldByFid(7).p_Data).ToString(pRec.GetFieldByFid(7).SetGetPrecision);

                setQtyLotFocus();
            }
        }

        /// <summary>
        /// Starts from an empty table, which stays empty when the booster is disabled. The group
        /// map is then cleared and the combo bound to an empty list. If the booster returns null,
        /// the previous list is kept.
        /// </summary>
        public void GetGroupsDetails()
        {
            DataTable m_GroupNames = new DataTable();
            try
            {                
                if (MdiTrading.m_bEnableBooster)
                    m_GroupNames = MdiTrading.m_FlipBooster.grouporder.GetGroupDetails(MdiTrading.UserDetails.m_UserCode.ToString());

                if (m_GroupNames != null)
                {
                    m_GroupDict.Clear();
                    foreach (DataRow tempRow in m_GroupNames.Rows)
                    {
                        // Only the first row for each group id is kept, so a repeated id cannot
                        // make Add throw.
                        if (!m_GroupDict.ContainsKey(Convert.ToInt32(tempRow[0])))
                        {
                            m_GroupDict.Add(Convert.ToInt32(tempRow[0]), tempRow["GROUPCODE"].ToString());
                        }
                    }
                    this.cmbGroup.DisplayMember = "Value";
                    this.cmbGroup.ValueMember = "Key";
                    // A BindingSource over the dictionary exposes KeyValuePair items. That is why
                    // the members are named "Key" and "Value": the group code is shown and the id
                    // is the selected value.
                    this.cmbGroup.DataSource = new BindingSource(this.m_GroupDict, null);
                }
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in Getting group name in Group orders......." + ex.StackTrace);
            }
        }

        #endregion  Beginning methods

        #region combo methods
        /// <summary>
        /// Does nothing until an exchange is selected. BSE gets LMT, MKT, STL and BLO, and every
        /// other exchange gets LMT, MKT and STL. Display text comes from resources, except BLO,
        /// which is shown as is.
        /// </summary>
        private void GetPriceCond()
        {
            if (cmbExchange.SelectedItem != null)
            {
                this.m_PriceCond = new Dictionary<string, string>();
                this.cmbPriceCond.DataBindings.Clear();
                if (cmbExchange.SelectedItem.ToString() == "BSE")
                {
                    m_PriceCond.Add("LMT", MdiTrading.resources.GetString("LMT"));
                    m_PriceCond.Add("MKT", MdiTrading.resources.GetString("MKT"));
                    m_PriceCond.Add("STL", MdiTrading.resources.GetString("STL"));
                    m_PriceCond.Add("BLO", "BLO");
                }
                else
                {
                    m_PriceCond.Add("LMT", MdiTrading.resources.GetString("LMT"));
                    m_PriceCond.Add("MKT", MdiTrading.resources.GetString("MKT"));
                    m_PriceCond.Add("STL", MdiTrading.resources.GetString("STL"));
                }
                cmbPriceCond.DataSource = new BindingSource(m_PriceCond, null);
                cmbPriceCond.DisplayMember = "Value";
                cmbPriceCond.ValueMember = "Key";
            }
        }
        /// <summary>
        /// Product codes are CASH 1, INTRADAY 2, BTST 5, FAO 7, FAOINTRADAY 8, COMMODITY 9 and
        /// COMMINTRADAY 10. Only products found in frmMdi.m_Product are offered. The fallback lists
        /// for an empty product map cannot collide with earlier adds, because ContainsKey on an
        /// empty map is always false.
        /// </summary>
        private void GetProductType(string Venue)
        {
            this.m_ProductType = new Dictionary<string, int>();
            this.cmbProduct.DataBindings.Clear();
            if (Venue == "NSE" || Venue == "BSE")
            {
                if (frmMdi.m_Product.ContainsKey("CASH"))
                {
                    this.m_ProductType.Add("CASH", 1);
                }
                
                if (frmMdi.m_Product.ContainsKey("INTRADAY"))
                {
                    this.m_ProductType.Add("INTRADAY", 2);
                }
                
                if (frmMdi.m_Product.ContainsKey("BTST"))
                {
                    this.m_ProductType.Add("BTST", 5);
                }

                if (frmMdi.m_Product.Count == 0 || frmMdi.m_Product == null)
                {
                    this.m_ProductType.Add("CASH", 1);
                    this.m_ProductType.Add("INTRADAY", 2);
                    this.m_ProductType.Add("BTST", 5);
                }
            }
            else if (Venue == "NSEFO" || Venue == "NSECD")
            {
                if (frmMdi.m_Product.ContainsKey("FAO"))
                {
                    this.m_ProductType.Add("FAO", 7);
                }
                    
                if (frmMdi.m_Product.ContainsKey("FAOINTRADAY"))
                {
                    this.m_ProductType.Add("FAOINTRADAY", 8);
                }
                
                if (frmMdi.m_Product.Count == 0 || frmMdi.m_Product == null)
                {
                    this.m_ProductType.Add("FAO", 7);
                    this.m_ProductType.Add("FAOINTRADAY", 8);
                }

            }
            else if ((Venue == "MCX") || (Venue == "MCXSX") || (Venue == "NMCE") || (Venue == "NCDEX") || (Venue == "DGCX"))
            {
                if (frmMdi.m_Product.ContainsKey("COMMODITY"))
                {
                    this.m_ProductType.Add("COMMODITY", 9);
                }
                // COMMINTRADAY is skipped from the product map when TestExchange is "MCX". The
                // empty-map fallback below still adds it.
                if (!MdiTrading.TestExchange.Equals("MCX"))
                {
                    if (frmMdi.m_Product.ContainsKey("COMMINTRADAY"))
                    {
                        this.m_ProductType.Add("COMMINTRADAY", 10);
                    }
                }
                if (frmMdi.m_Product.Count == 0 || frmMdi.m_Product == null)
                {
                    this.m_ProductType.Add("COMMODITY", 9);
                    this.m_ProductType.Add("COMMINTRADAY", 10);
                }
            }
          
            // A venue outside the listed groups, or one with no matching products, leaves the
            // combo with its previous binding.
            if (this.m_ProductType.Count > 0)
            {
                this.cmbProduct.DataSource = new BindingSource(this.m_ProductType, null);
                // Both members are Key, so the selected value is the product name rather than its
                // numeric code.
                this.cmbProduct.DisplayMember = "Key";
                this.cmbProduct.ValueMember = "Key";
            }
        }
        #endregion combo methods

        #region validate
        /// <summary>
        /// LMT enables price only and clears the trigger. MKT clears and disables both. STL enables
        /// both and keeps their text. Any other key, such as BSE's BLO, leaves the boxes as they
        /// were. Every change then reloads the time conditions.
        /// </summary>
        private void OnPriceCondSelectedValue_Change(object sender, EventArgs e)
        {
            // SelectedValue is the dictionary key because ValueMember is "Key".
            switch (cmbPriceCond.SelectedValue.ToString().ToUpper())
            {
                case "LMT":
                    txtPrice.Enabled = true;
                    txtTriggerPrice.Enabled = false;
                    txtTriggerPrice.Text = "";
                    break;
                case "MKT":
                    txtPrice.Enabled = false;
                    txtPrice.Text = "";
                    txtTriggerPrice.Enabled = false;
                    txtTriggerPrice.Text = "";
                    break;
                case "STL": //StopLoss
                    txtPrice.Enabled = true;
                    txtTriggerPrice.Enabled = true;
                    break;
            }
            LoadTimeCondition();
        }

        private void txtQty_Enter(object sender, EventArgs e)
        {
            txtQty.SelectionStart = txtQty.TextLength;
            txtQty.SelectAll();
        }

        /// <summary>
        /// Accepts digits and control keys such as Backspace only, so quantities can have no sign
        /// or decimal point.
        /// </summary>
        private void CheckQtyvalue(object sender, KeyPressEventArgs e)
        {
            TextBox txtEdit = (TextBox)sender;
            if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Does nothing for an empty box or a lone ".". It refreshes the tick size first, so the
        /// step fits the selected symbol. Up adds one tick while the price is below 9999999.99,
        /// e.g. 100.00 with tick 0.05 becomes 100.05, and marks the key handled.
        /// </summary>
        private void OnPrice_KeyDown(object sender, KeyEventArgs e)
        {
            TextBox txtEdit = (TextBox)sender;
            try
            {
                if (!txtEdit.Text.Equals("") && !txtEdit.Text.Equals("."))
                {
                    string tempExgName = "";
                    tempExgName = cmbExchange.Text;
                    LoadTickSize(tempExgName);
                    // A value that does not parse as a number lands in the FormatException
                    // handler, which shows an error and returns focus to the box.
                    double price = double.Parse(txtEdit.Text.ToString());
                    if (e.KeyCode == Keys.Up)
                    {
                        if (price < 9999999.99)
                        {
                            price += TICK_SIZE;
                            txtEdit.Text = price.ToString(this.a_ExgHelper != null ? this.a_ExgHelper.GetPrecision() : "0.00");
                            txtEdit.SelectionStart = txtEdit.TextLength;
                            e.Handled = true;
                        }
                    }
                    else if (e.KeyCode == Keys.Down)
                    {
                        // Stepping down stops once the price reaches zero or below, but the text
                        // is still rewritten in the exchange precision even when no step was taken.
                        if (price > 0)
                        {
                            price -= TICK_SIZE;
                        }
                        txtEdit.Text = price.ToString(this.a_ExgHelper != null ? this.a_ExgHelper.GetPrecision() : "0.00");
                        txtEdit.SelectionStart = txtEdit.TextLength;
                    }
                }
            }
            catch (FormatException)
            {
                MessageBox.Show(MdiTrading.resources.GetString("message178"), MdiTrading.resources.GetString("message177"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                txtEdit.Focus();
            }
        }

        /// <summary>
        /// Reads the symbol details from whichever symbol combo is enabled, checking in order the
        /// derivatives combo (with type, expiry, strike and option), then BSE, then NSE. Series is
        /// sent only for the cash combos. An unknown exchange keeps the previous helper.
        /// </summary>
        private void LoadTickSize(string strExchange)
        {
            if (MdiTrading.CurrentExchanges.ContainsKey(strExchange))
            {
                this.a_ExgHelper = MdiTrading.CurrentExchanges[strExchange];
            }
            SelectedSymbol SymbolDetails = new SelectedSymbol();
            SymbolDetails.strExchange = strExchange;
            if (cmbSymbol.Enabled)
            {
                SymbolDetails.strSymbol = cmbSymbol.Text.Trim();
                SymbolDetails.strInstType = cmbInstType.Text;
                SymbolDetails.strExpDate = cmbDate.Text;
                SymbolDetails.strStrike = cmbStrike.Text;
                SymbolDetails.strOptType = cmbOptType.Text;
            }
            else if (cmbBseSymbol.Enabled)
            {
                SymbolDetails.strSymbol = cmbBseSymbol.Text.Trim();
                SymbolDetails.strSeries = cmbSeries.Text.Trim();
            }
            else if (cmbNseSymbol.Enabled)
            {
                SymbolDetails.strSymbol = cmbNseSymbol.Text.Trim();
                SymbolDetails.strSeries = cmbSeries.Text.Trim();
            }
            if (SymbolDetails.strSymbol != "")
                TICK_SIZE = this.a_ExgHelper.GetTickSize(SymbolDetails);
        }

        /// <summary>
        /// Allows digits, control keys and one decimal point. Once the text has more than six
        /// characters and no point, only "." is accepted. For example, after "1234567" the key '8'
        /// is blocked but '.' is allowed. Decimal places are limited afterwards by OnPrice_KeyUp.
        /// </summary>
        private void CheckPricevalue(object sender, KeyPressEventArgs e)
        {
            TextBox txtEdit = (TextBox)sender;
            if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar))
            {
                if (!e.KeyChar.Equals('.'))
                {
                    e.Handled = true;
                }
            }
            if (txtEdit.Text.Contains(".") && !Char.IsControl(e.KeyChar))
            {
                if (e.KeyChar.Equals('.'))
                {
                    e.Handled = true;
                }
            }
            else if ((txtEdit.Text.Length > 6) && !Char.IsControl(e.KeyChar))
            {
                if (!e.KeyChar.Equals('.'))
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Cuts the decimals after each key to four places for NSECD and MCXSX and to two for every
        /// other exchange, then puts the cursor at the end. For example, "12.3456" on NSE becomes
        /// "12.34".
        /// </summary>
        private void OnPrice_KeyUp(object sender, KeyEventArgs e)
        {
            TextBox txtEdit = (TextBox)sender;
            if (txtEdit.Text.Contains("."))
            {
                string[] txtchanged = txtEdit.Text.Split(new char[] { '.' });
                if (cmbExchange.Text != "NSECD" && cmbExchange.Text != "MCXSX")
                {
                    if ((txtchanged[1].Length) > 2)
                    {
                        txtEdit.Text = txtchanged[0] + "." + txtchanged[1].Remove(2);
                        txtEdit.SelectionStart = txtEdit.Text.Length;
                    }
                }
                else if ((cmbExchange.Text.Trim() == "NSECD" || cmbExchange.Text.Trim() == "MCXSX"))
                {
                    if ((txtchanged[1].Length) > 4)
                    {
                        txtEdit.Text = txtchanged[0] + "." + txtchanged[1].Remove(4);
                        txtEdit.SelectionStart = txtEdit.Text.Length;
                    }
                }
            }
        }

        /// <summary>
        /// On leaving the box, the price is rewritten in the exchange precision, and an empty box
        /// becomes zero in that format, e.g. "0.00".
        /// </summary>
        private void txtPrice_Leave(object sender, EventArgs e)
        {
            TextBox txtEdit = (TextBox)sender;
            try
            {
                if (a_ExgHelper != null)
                {
                    if (!txtEdit.Text.Equals(""))
                    {
                        double price = double.Parse(txtEdit.Text.ToString());
                        txtEdit.Text = price.ToString(this.a_ExgHelper.GetPrecision());
                    }
                    else
                    {
                        double price = 0;
                        txtEdit.Text = price.ToString(this.a_ExgHelper.GetPrecision());
                    }
                }
            }
            catch (FormatException)
            {
                MessageBox.Show(MdiTrading.resources.GetString("message178"), MdiTrading.resources.GetString("message177"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                txtEdit.Focus();
            }
        }
        #endregion validate

        #region keydown
        /// <summary>
        /// Escape closes the form.
        /// </summary>
        private void GroupOrder_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();
            if (e.KeyCode == Keys.Return)
            {
                // Return inside the order panel runs btnGenerate_Click, and anywhere else runs
                // btnGroupSubmit_Click. Both are called with null sender and arguments.
                if (this.gbxOrderform.ContainsFocus == true)
                {
                    this.btnGenerate_Click(null, null);
                }
                else
                    this.btnGroupSubmit_Click(null, null);

            }
        }
        #endregion keydown

        #region Button Click

        /// <summary>
        /// Acts only in Modify or Cancel mode. Setting the status filter to "OPEN" before
        /// GetOrderstatusData narrows the query to open orders. When rows come back, the first data
        /// row is selected.
        /// </summary>
        private void btnQuery_Click(System.Object sender, System.EventArgs e)
        {
            if (rdGroupModify.Checked || rdGroupCancel.Checked)
            {
                this.m_OrderFilterClass.SetGetOrdStatus = "OPEN";
                this.GetOrderstatusData();
                if (fgcGroupClients.Rows > 1)
                    fgcGroupClients.Select(1, 0);
            }
        }
        #endregion Click
    }
}
