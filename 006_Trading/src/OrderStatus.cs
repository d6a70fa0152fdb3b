/*
 * Builds and prepares the order-status window, with one grid of orders and one grid of executions.
 * The constructor records each column's default width and sets every filter criterion to "ALL". It
 * also sets the per-exchange buy and sell colours and hides or relabels columns by country.
 * OrderStatus_Load runs later and depends on objects the constructor made, such as saveandrestre
 * and the filter checkbox handlers. It sets the filter bar and query checkbox, restores saved
 * colours, fonts, column order and widths for both grids, then pins the "Type" column first.
 * loadExchange and FillProductType fill the filter combos, and the filter checkbox's Escape and
 * Enter keys close the form or send a query.
 */
#region USING DIRECTIVES
using System;
using System.Data;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using C1.Win.C1FlexGrid;

using System.ComponentModel;
using System.Drawing.Printing;
using Apache.NMS;
using Apache.NMS.ActiveMQ;

using Logging;
using OMSMessagingAPI;
using OMSMessagingAPI.Messages;
using C1.Win.C1FlexGrid.Classic;
using Excel = Microsoft.Office.Interop.Excel;

#endregion

namespace Trading
{
    public partial class OrderStatus : System.Windows.Forms.Form
    {
        string venue;
        bool b_IsQueryActive;
        OrderInfo m_ordStatusInfo;
        public Dictionary<string, OrderInfo> m_OrdBookInfo = new Dictionary<string, OrderInfo>();
        OMSWrapper m_CancelOrderWrapper;
        MdiTrading frmMdi;
        static MdiMsgArea m_OmsMsg;

        String strCurrentExg = "";
        String strCurrentScrip = "";
        public bool IsActiveOrdStatus;
        int DispNo;
        int m_NextCount;
        /// <summary>
        /// m_RowCount and m_Direction both start from the configured HO query row count in the
        /// constructor.
        /// </summary>
        int m_RowCount;
        int m_Direction;
        /// <summary>
        /// Created in the constructor and wired to TimerOrdStatus_Tick; no interval is set and it
        /// is not started here.
        /// </summary>
        System.Windows.Forms.Timer TimerOrdStatus;
        /// <summary>
        /// Holds the filter criteria: the constructor sets buy/sell, price condition, product type,
        /// channel and client type to "ALL", and the Enter key handler stores the user code here
        /// before querying.
        /// </summary>
        OrderFilterClass m_OrderFilterClass;
        OrderFilterForm m_OrdFilterFrm;
        /// <summary>
        /// Starts null; tsChkFilter_KeyDown reads its Text on Enter, so it must be assigned before
        /// that key arrives (the constructor calls setTextBox for this early).
        /// </summary>
        ToolStripTextBox tsTxt = null;
        /// <summary>
        /// Column name to starting width for the order grid, captured in the constructor, with
        /// unset widths (-1) recorded as 90.
        /// </summary>
        Dictionary<String, int> m_WidthDict = new Dictionary<string, int>();
        /// <summary>
        /// Created in the constructor and used by OrderStatus_Load to read saved layouts, so Load
        /// must not run before construction finishes.
        /// </summary>
        SaveAndRestore3 saveandrestre;
        /// <summary>
        /// Filled by LoadCols with column name to visible flag; Load reuses it for both grids and
        /// clears it in between.
        /// </summary>
        Dictionary<String, bool> colDetails;
        /// <summary>
        /// Row colours come from the saved grid colours when any exist, otherwise OrangeRed for buy
        /// and CornflowerBlue for sell.
        /// </summary>
        Color buyRowColor;
        Color sellRowColor;
        /// <summary>
        /// Set true in Load only when no saved colours were found.
        /// </summary>
        public bool isSaved;
        public Size formSize;
        private System.Windows.Forms.ToolStripButton tsbNext;
        private System.Windows.Forms.ToolStripButton tsbPrev;
        String nPrecision;
        Workspace pWrkSpc;
        DataTable OrdCount;
        public int count = 0;
        ToolStripCheckBox tsChkQry = new ToolStripCheckBox();
        ToolStripCheckBox tsChkFilter = new ToolStripCheckBox();
        /// <summary>
        /// Created lazily, on the first Load that finds no saved colours but gets a layout name
        /// back.
        /// </summary>
        ApplyThemes frmApplyThemes = null;
        public bool b_FormShow = true;
        String m_ProductOld = "";

        Dictionary<string, string> m_OrderSource = new Dictionary<string, string>();
        /// <summary>
        /// Instrument picker control; the null check in Load creates it and adds it to panel3 only
        /// once, even if Load runs again.
        /// </summary>
        UserCtrlAddInstrument obj;
        public bool IsActivated = true;

        /// <summary>
        /// Same as m_WidthDict but for the execution grid, also using 90 for columns whose width is
        /// -1.
        /// </summary>
        Dictionary<String, int> m_WidthDictExecOrdStatus = new Dictionary<string, int>();
        public bool execactive = false;

        int DNC = 0;

        private double PrecisionVal;
        private double Quantity;
        private double TotBuyQty;
        private double TotSellQty;
        private double TotNoQty;
        private double TotNoSpreadQty;
        /// <summary>
        /// Fallback colours passed to SetDefaultColor for each exchange's buy and sell colour.
        /// </summary>
        public Color defColorBuy = Color.OrangeRed;
        public Color defColorSell = Color.CornflowerBlue;
        public Color btnColorNseBuy;
        public Color btnColorNseSell;
        public Color btnColorNsefoBuy;
        public Color btnColorNsefoSell;
        public Color btnColorNsecdBuy;
        public Color btnColorNsecdSell;
        public Color btnColorNsemfBuy;
        public Color btnColorNsemfSell;
        public Color btnColorBseBuy;
        public Color btnColorBseSell;
        public Color btnColorBsefoBuy;
        public Color btnColorBsefoSell;
        public Color btnColorNcdexBuy;
        public Color btnColorNcdexSell;
        public Color btnColorNmceBuy;
        public Color btnColorNmceSell;
        public Color btnColorMcxBuy;
        public Color btnColorMcxSell;
        public Color btnColorMcxsxBuy;
        public Color btnColorMcxsxSell;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.Button btnModify;
        private System.Windows.Forms.Button btnOrderLog;

        private System.Windows.Forms.Button btnCancelAll;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Label lblSymbol;
        private System.Windows.Forms.Label lblExchange;
        private System.Windows.Forms.Label lblProduct;
        private System.Windows.Forms.ToolStrip tsOrderStatus;
        private System.Windows.Forms.ToolStripLabel tslOrderStatus;
        private System.Windows.Forms.Label lblChannel;
        private System.Windows.Forms.Label lblClientId;
        private System.Windows.Forms.TextBox txtUserId;
        private System.Windows.Forms.Label lblStatusTooltip;
        private System.Windows.Forms.ToolTip toolTipStatus;
        private System.Windows.Forms.Label lblBuySell;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ContextMenuStrip contextMnuOrderStatus;
        private System.Windows.Forms.ToolStripMenuItem contextMnuFilterBy;
        private System.Windows.Forms.ToolStripMenuItem contextMnuModify;
        private System.Windows.Forms.ToolStripMenuItem contextMnuCancel;
        private System.Windows.Forms.ToolStripMenuItem contextMnuCancelAll;
        private System.Windows.Forms.ToolStripMenuItem contextMnuOrderLog;
        private System.Windows.Forms.ToolStripMenuItem contextMnuNext;
        private System.Windows.Forms.ToolStripMenuItem contextMnuPrevious;
        private System.Windows.Forms.ToolStripMenuItem contextMnuView;
        private System.Windows.Forms.ToolStripMenuItem contextMnuALL;
        private System.Windows.Forms.ToolStripMenuItem contextMnuEXE;
        private System.Windows.Forms.ToolStripMenuItem contextMnuPEND;
        private System.Windows.Forms.ToolStripMenuItem contextMnuCAN;

        private System.Windows.Forms.ToolStripMenuItem contextMnuCONF;
        private System.Windows.Forms.ToolStripMenuItem contextMnuREJ;
        private System.Windows.Forms.ToolStripMenuItem contextMnuOPEN;
        private System.Windows.Forms.ToolStripMenuItem contextMnuPEXE;
        private System.Windows.Forms.ToolStripMenuItem contextMnuPEXECAN;
        private System.Windows.Forms.ToolStripMenuItem contextMNUSE;
        private System.Windows.Forms.ToolStripMenuItem contextMnuCLBV;
        private System.Windows.Forms.ToolStripMenuItem contextMnuPECLBV;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private StatusStrip statusStripOrdStatus;
        private ToolStripStatusLabel tslOrdStatus;
        private ToolStripMenuItem fieldChooserToolStripMenuItem;
        private ToolStripMenuItem saveCurrentStatusToolStripMenuItem;
        private ToolStripMenuItem colorFontSettingsToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem exportToExcelToolStripMenuItem;
        private ToolStripMenuItem contextMnuSOTR;
        private ToolStripStatusLabel tslTotalBuy;
        private ToolStripStatusLabel tslTotalSell;
        public Button btnClose;
        private CheckBox chkTempOwn;
        private ToolStripMenuItem rejectToolStripMenuItem;
        private CheckBox chkSelect;
        internal Label Label8;
        private ToolStripMenuItem mnuEnableFilterBar;
        private ToolStripSeparator toolStripSeparator6;
        public ComboBox cmbProductType;
        public ComboBox cmbStatus;
        public ComboBox cmbSymbol;
        public ComboBox cmbVenue;
        public ComboBox cmbChanel;
        public ComboBox cmbBuySell;
        public ComboBox cmbOrderSource;
        private Label label3;
        private Panel panel2;
        private Panel panel3;
        private Label label1;
        private ToolStripMenuItem mnuCopyToExcel;
        private CheckBox chkAll;
        private ToolStripMenuItem frmpropertysettings;
        private ToolStripStatusLabel tslTotalOrder;
        internal Label label2;
        internal DateTimePicker dtpToDate;
        internal Label label9;
        internal DateTimePicker dtpFromDate;
        public C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcOrderStatus;
        private Panel panel4;
        private Panel panel5;
        private Label lblopenorderscount;
        private Label lblcompleteorders;
        private Panel panel6;
        private Panel panel7;
        private SplitContainer splitContainer1;
        private ContextMenuStrip contextMenuOrdexec;
        private ToolStripMenuItem fieldChooserToolStripMenuItemexec;
        public C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcExecOrderStatus;
        private ToolStripMenuItem contextExecMnuModifyToolStripMenuItem;
        private ToolStripMenuItem contextMnuSquareOff;
        private ToolStripMenuItem contextExecMnuSquareOFF;
        private ToolStripMenuItem contextMnuModifyAll;

        /// <summary>
        /// Escape routes to the close button handler with null sender and args. Return copies the
        /// toolstrip text into the user-code filter and sends a query. The two checks are separate,
        /// but a key can match only one of them.
        /// </summary>
        public void tsChkFilter_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.btnClose_Click(null, null);
            }

            if (e.KeyCode == Keys.Return)
            {
                m_OrderFilterClass.SetGetUserCode = tsTxt.Text;
                this.SendQuery();
            }
        }
        /// <summary>
        /// Shows or hides both filter panels together and keeps the menu label in step with them.
        /// </summary>
        private void tsChkFilter_CheckedChanged(object sender, EventArgs e)
        {
            if (tsChkFilter.Checked)
            {
                panel1.Visible = true;
                panel2.Visible = true;
                mnuEnableFilterBar.Text = "Disable Filter Bar";

            }
            else
            {
                panel1.Visible = false;
                panel2.Visible = false;
                mnuEnableFilterBar.Text = "Enable Filter Bar";

            }
        }

        /// <summary>
        /// Builds the form state that Load relies on. The order of steps matters here: setTextBox
        /// runs before any key handler can read tsTxt, and the width dictionaries are captured
        /// before any saved layout changes the columns.
        /// </summary>
        public OrderStatus(MdiTrading frm)
        {
            InitializeComponent();
            FillEcRejection();
            this.Icon = MdiTrading.Appl_Ion;

            // The tick handler is attached now, but nothing here sets an interval or enables the
            // timer.
            TimerOrdStatus = new System.Windows.Forms.Timer();
            TimerOrdStatus.Tick += new EventHandler(this.TimerOrdStatus_Tick);

            this.BackColor = Color.FromArgb(231, 238, 248);
            fgcOrderStatus.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.Columns;//Allow Column to drag.

            frmMdi = frm;

            // Removing the BackColor element from the Frozen style lets frozen cells use the
            // grid's normal background.
            fgcOrderStatus.Styles.Frozen.Clear(C1.Win.C1FlexGrid.StyleElementFlags.BackColor);

            m_CancelOrderWrapper = new OMSWrapper();
            // Chained assignment, so both fields get the same configured row count.
            m_RowCount = m_Direction = MdiTrading.m_ConnSettingsReader.SetGetHOQueryRowCount;

            this.setTextBox();
            this.setToolstripButton();

            m_OrderFilterClass = new OrderFilterClass();

            // "ALL" is also the entry FillProductType puts at index 0, so the starting filter
            // matches the combos' default selection.
            m_OrderFilterClass.SetGetBuySell = "ALL";
            m_OrderFilterClass.SetGetPriceCondition = "ALL";
            m_OrderFilterClass.SetGetProductType = "ALL";
            m_OrderFilterClass.SetGetChannel = "ALL";
            m_OrderFilterClass.SetGetClientType = "ALL";
            
            // When the show-order style is 3, the chained assignment ticks the own-orders checkbox
            // and sets the filter flag in one step.
            if (MdiTrading.m_ConnSettingsReader.SetGetshowOrderStyle == 3)
            {
                m_OrderFilterClass.SetGetOwnChecked = chkTempOwn.Checked = true;
            }
            saveandrestre = new SaveAndRestore3();
            saveandrestre.setDefaultColorSetting(this.fgcOrderStatus, null, null, null);

            // Columns with no explicit width report -1 and are stored as 90; for example, a width
            // of 120 stays 120. Dictionary.Add throws if a name is already present.
            foreach (Column col in this.fgcOrderStatus.ColumnCollection)
            {
                if (col.Width == -1)
                {
                    m_WidthDict.Add(col.Name, 90);
                }
                else
                {
                    m_WidthDict.Add(col.Name, col.Width);
                }
            }
            foreach (Column col in this.fgcExecOrderStatus.ColumnCollection)
            {
                if (col.Width == -1)
                {
                    m_WidthDictExecOrdStatus.Add(col.Name, 90);
                }
                else
                {
                    m_WidthDictExecOrdStatus.Add(col.Name, col.Width);
                }
            }

            formSize = this.Size;
            // The comparison is case-sensitive. Only exactly "INDIA" hides CounterClientCode and
            // blanks its caption; any other value takes the TifDate and CounterClientCode captions
            // from resources.
            if (!MdiTrading.m_ConnSettingsReader.strCountry.Equals("INDIA"))
            {
                fgcOrderStatus.ColumnCollection["TifDate"].Caption = MdiTrading.resources.GetString("fgcOrderStatusTifDate");
                fgcOrderStatus.ColumnCollection["CounterClientCode"].Caption = MdiTrading.resources.GetString("fgcOrderStatusCounterClientCode");
            }
            else
            {
                fgcOrderStatus.ColumnCollection["CounterClientCode"].Caption = "";
                fgcOrderStatus.set_ColHidden(fgcOrderStatus.ColumnCollection.IndexOf("CounterClientCode"), true);
            }
            // Wired after the filter defaults are set, so toggling or keying the checkbox works on
            // a filter that is already initialised.
            tsChkFilter.CheckedChanged += new EventHandler(tsChkFilter_CheckedChanged);
            tsChkFilter.KeyDown += new KeyEventHandler(tsChkFilter_KeyDown);

            // Locks every column, then unlocks only the selection checkbox column. Grid-level
            // editing is switched on so that this one column can actually be edited.
            for (int i = 0; i < fgcOrderStatus.Cols; i++)
            {
                this.fgcOrderStatus.ColumnCollection[i].AllowEditing = false;
            }
            this.fgcOrderStatus.ColumnCollection["chkSelect"].AllowEditing = true;

            this.fgcOrderStatus.AllowEditing = true;

            // Shows the date pickers and makes the filter panel taller only when the URL settings
            // hold a COUNTRY entry whose trimmed value is "SA".
            if (frmMdi.URL_Dict.ContainsKey("COUNTRY") && (frmMdi.URL_Dict["COUNTRY"].Trim() != "") && (frmMdi.URL_Dict["COUNTRY"].Trim() == "SA"))
            {
                this.dtpFromDate.Visible = true;
                this.dtpToDate.Visible = true;
                this.panel1.Height = 78;
            }

            // Each colour is resolved by its key name, and the second argument is the colour used
            // as a fallback.
            this.btnColorNseBuy = this.SetDefaultColor("btnColorNseBuy", defColorBuy);
            this.btnColorNseSell = this.SetDefaultColor("btnColorNseSell", defColorSell);
            this.btnColorNsefoBuy = this.SetDefaultColor("btnColorNsefoBuy", defColorBuy);
            this.btnColorNsefoSell = this.SetDefaultColor("btnColorNsefoSell", defColorSell);
            this.btnColorNsecdBuy = this.SetDefaultColor("btnColorNsecdBuy", defColorBuy);
            this.btnColorNsecdSell = this.SetDefaultColor("btnColorNsecdSell", defColorSell);
            this.btnColorNsemfBuy = this.SetDefaultColor("btnColorNsemfBuy", defColorBuy);
            this.btnColorNsemfSell = this.SetDefaultColor("btnColorNsemfSell", defColorSell);
            this.btnColorBseBuy = this.SetDefaultColor("btnColorBseBuy", defColorBuy);
            this.btnColorBseSell = this.SetDefaultColor("btnColorBseSell", defColorSell);
            this.btnColorBsefoBuy = this.SetDefaultColor("btnColorBsefoBuy", defColorBuy);
            this.btnColorBsefoSell = this.SetDefaultColor("btnColorBsefoSell", defColorSell);
            this.btnColorNcdexBuy = this.SetDefaultColor("btnColorNcdexBuy", defColorBuy);
            this.btnColorNcdexSell = this.SetDefaultColor("btnColorNcdexSell", defColorSell);
            this.btnColorNmceBuy = this.SetDefaultColor("btnColorNmceBuy", defColorBuy);
            this.btnColorNmceSell = this.SetDefaultColor("btnColorNmceSell", defColorSell);
            this.btnColorMcxBuy = this.SetDefaultColor("btnColorMcxBuy", defColorSell); //MCX
            this.btnColorMcxSell = this.SetDefaultColor("btnColorMcxSell", defColorBuy); //MCX
            this.btnColorMcxsxBuy = this.SetDefaultColor("btnColorMcxsxBuy", defColorBuy);
            this.btnColorMcxsxSell = this.SetDefaultColor("btnColorMcxsxSell", defColorSell);
        
        }

        /// <summary>
        /// Adds "ALL" and then each key of CurrentExchanges to the venue combo, and selects index 0
        /// in five combos. It does not clear the venue combo first, so calling it again repeats the
        /// entries. cmbProductType, cmbStatus, cmbChanel and cmbBuySell must already hold items,
        /// because setting SelectedIndex to 0 on an empty ComboBox throws.
        /// </summary>
        public void loadExchange()
        {
            this.cmbVenue.Items.Add("ALL");
            foreach (string item in MdiTrading.CurrentExchanges.Keys)
            {
                this.cmbVenue.Items.Add(item);
            }
            this.cmbVenue.SelectedIndex = 0;
            cmbProductType.SelectedIndex = 0;
            cmbStatus.SelectedIndex = 0;
            cmbChanel.SelectedIndex = 0;
            cmbBuySell.SelectedIndex = 0;
        }

        /// <summary>
        /// Rebuilds the product filter with "ALL" first. For a non-MCX test exchange it adds each
        /// product except the four FO/CD futures and options names, shows SPLUS as SMARTPLUS, and
        /// then adds SPREAD. For example, products {SPLUS, FOFUTURES, MTF} give ALL, SMARTPLUS,
        /// MTF, SPREAD. When the test exchange is MCX, the list is just ALL and COMMODITY.
        /// </summary>
        public void FillProductType()
        {
            cmbProductType.Items.Clear();
            if (!cmbProductType.Items.Contains("ALL"))
            {
                cmbProductType.Items.Add("ALL");
            }
            if (!MdiTrading.TestExchange.Equals("MCX"))
            {
                foreach (string str in frmMdi.m_Product.Keys)
                {
                    //To avoid showing these products.
                    if (str != "FOFUTURES" && str != "FOOPTIONS" && str != "CDFUTURES" && str != "CDOPTIONS")
                    {
                        if (str == "SPLUS")
                            cmbProductType.Items.Add("SMARTPLUS");
                        else
                            cmbProductType.Items.Add(str);
                    }
                }

                cmbProductType.Items.Add("SPREAD");
                // When exactly one product is configured, a fixed list of eight product types is
                // added after SPREAD.
                if (frmMdi.m_Product.Count == 1 || frmMdi.m_Product == null)
                {
                    this.cmbProductType.Items.Add("CASH");
                    this.cmbProductType.Items.Add("INTRADAY");
                    this.cmbProductType.Items.Add("BTST");
                    this.cmbProductType.Items.Add("MTF");
                    this.cmbProductType.Items.Add("FAO");
                    this.cmbProductType.Items.Add("FAOINTRADAY");
                    this.cmbProductType.Items.Add("COMMODITY");
                    this.cmbProductType.Items.Add("COMMINTRADAY");

                }
            }
            else
            {
                this.cmbProductType.Items.Add("COMMODITY");
            }
            this.cmbProductType.SelectedIndex = 0;
        }

        /// <summary>
        /// Hides the query checkbox and forces it checked if the booster is off, the popup style
        /// contains "HODB", or the role ID is below 50. Otherwise it shows the checkbox unchecked,
        /// but only while the form is not visible. int.Parse throws if the role ID is not numeric.
        /// Load repeats the same rule.
        /// </summary>
        public void enableHOQuarey()
        {
            if (!(MdiTrading.m_bEnableBooster) || MdiTrading.PopupStyle.Contains("HODB") || (int.Parse(MdiTrading.UserDetails.SetGetRoleID) < 50))
            {
                tsChkQry.Visible = false;
                tsChkQry.Checked = true;
            }
            else if (!(this.Visible))
            {
                tsChkQry.Visible = true;
                tsChkQry.Checked = false;
            }
        }
       
        /// <summary>
        /// Restores window state in this order: filter bar, query checkbox, plugin-dependent
        /// controls, product list, saved colours and fonts, column layout for both grids, date
        /// pickers, and the pinned Type column. Each stage has its own try block, so a failure is
        /// logged and later stages still run.
        /// </summary>
        public void OrderStatus_Load(object sender, System.EventArgs e)
        {
            try
            {
                // Setting Checked can raise tsChkFilter_CheckedChanged, which sets the panels and
                // the menu text again. Both panels end up with the configured visibility either
                // way.
                panel1.Visible = tsChkFilter.Checked = MdiTrading.m_ConnSettingsReader.ShowOrderStatusSettings;
                panel2.Visible = tsChkFilter.Checked = MdiTrading.m_ConnSettingsReader.ShowOrderStatusSettings;

                if (!(MdiTrading.m_bEnableBooster) || MdiTrading.PopupStyle.Contains("HODB") || (int.Parse(MdiTrading.UserDetails.SetGetRoleID) < 50))
                {
                    tsChkQry.Visible = false;
                    tsChkQry.Checked = true;

                }
                else if (!(this.Visible))
                {
                    tsChkQry.Visible = true;
                    tsChkQry.Checked = false;
                }
                // The reject menu item and the order-source combo are enabled only when the plugin
                // and its Instance are both non-null.
                if (Plugin.Global.newPlugin != null)
                {
                    if (Plugin.Global.newPlugin.Instance != null)
                    {
                        this.rejectToolStripMenuItem.Enabled = true;
                        this.cmbOrderSource.Enabled = true;
                    }
                    else
                    {
                        this.rejectToolStripMenuItem.Enabled = false;
                        this.cmbOrderSource.Enabled = false;
                    }
                }
                else
                {
                    this.rejectToolStripMenuItem.Enabled = false;
                    this.cmbOrderSource.Enabled = false;
                }
                // Sets the menu text from panel1's final visibility, after any CheckedChanged run
                // above.
                if (!panel1.Visible)
                {
                    mnuEnableFilterBar.Text = "Disable Filter Bar";
                }
                else
                {
                    mnuEnableFilterBar.Text = "Enable Filter Bar";
                }
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Failed:" + ex.Message);
                this.rejectToolStripMenuItem.Enabled = false;
            }
            // The workspace name goes to LoadCols only for a cascade-style workspace; otherwise it
            // stays empty.
            String wrk = "";
            FillProductType();
            C1.Win.C1FlexGrid.Classic.C1FlexGridClassic c = new C1FlexGridClassic();
            List<int> li = new List<int>();
            List<string> colors = new List<string>();
            colDetails = new Dictionary<string, bool>();
            String strlayoutname = "";

            try
            {
                if (this.pWrkSpc != null && this.pWrkSpc.m_wrkSpcStyle.ToString() == "STYLE_CASCADE")
                {
                    wrk = this.pWrkSpc.m_wrkSpcName;
                }
                colors.Clear();
                // LoadCols fills colDetails, li (widths), colors and strlayoutname through its ref
                // arguments.
                saveandrestre.LoadCols(this.Name, fgcOrderStatus, c, ref colDetails, ref li, ref colors, false, ref strlayoutname, wrk);

                // The colours are stored as ARGB integers. Index 0 is fixed back, 1 the fixed
                // font, 2 fixed fore, 3 the grid font, 4 fore, 5 back (the buy row colour), 6
                // alternate back (the sell row colour), 7 background, 8 the grid-line style name,
                // 9 selection back, and 10 focus back.
                if (colors.Count != 0)
                {
                    this.fgcOrderStatus.BackColorFixed = Color.FromArgb(int.Parse(colors[0]));
                    this.fgcOrderStatus.ForeColor = Color.FromArgb(int.Parse(colors[4]));
                    this.fgcOrderStatus.BackColor = Color.FromArgb(int.Parse(colors[5]));
                    buyRowColor = this.fgcOrderStatus.BackColor;
                    this.fgcOrderStatus.BackColorAlternate = Color.FromArgb(int.Parse(colors[6]));
                    sellRowColor = fgcOrderStatus.BackColorAlternate;
                    this.fgcOrderStatus.BackColorBkg = Color.FromArgb(int.Parse(colors[7]));
                    this.fgcOrderStatus.BackColorSel = Color.FromArgb(int.Parse(colors[9]));
                    this.fgcOrderStatus.Styles.Focus.BackColor = Color.FromArgb(int.Parse(colors[10]));

                    // Only the exact name of flexGridFlat turns on flat grid lines; any other text
                    // gives none.
                    if (colors[8] == GridStyleSettings.flexGridFlat.ToString())
                    {
                        this.fgcOrderStatus.GridLinesFixed = GridStyleSettings.flexGridFlat;
                        this.fgcOrderStatus.GridLines = GridStyleSettings.flexGridFlat;
                    }
                    else
                    {
                        this.fgcOrderStatus.GridLinesFixed = GridStyleSettings.flexGridNone;
                        this.fgcOrderStatus.GridLines = GridStyleSettings.flexGridNone;
                    }

                    // The font text has the form name:size:bold:italic. For fixed cells, bold wins
                    // over italic, and regular is used only when both flags are "False"; for
                    // example, "Arial:9:False:True" gives italic Arial at size 9.
                    String[] check2 = new String[3];
                    check2 = colors[1].Split(':');
                    if (check2[2] != null && check2[2].Equals("True"))
                    {
                        this.fgcOrderStatus.Styles.Fixed.Font = new Font(check2[0], float.Parse(check2[1].ToString()), FontStyle.Bold);
                    }
                    else if (check2[3] != null && check2[3].Equals("True"))
                    {
                        this.fgcOrderStatus.Styles.Fixed.Font = new Font(check2[0], float.Parse(check2[1].ToString()), FontStyle.Italic);
                    }
                    else if ((check2[2] != null) && (check2[2].Equals("False") && check2[3] != null && check2[3].Equals("False")))
                        this.fgcOrderStatus.Styles.Fixed.Font = new Font(check2[0], float.Parse(check2[1].ToString()), FontStyle.Regular);

                    this.fgcOrderStatus.Styles.Fixed.ForeColor = Color.FromArgb(int.Parse(colors[2]));

                    String[] check1 = new String[3];
                    check1 = colors[3].Split(':');
                    

                    // For the grid font these are three separate checks, so a later match
                    // overwrites an earlier one. "Arial:9:True:True" ends italic,
                    // "Arial:9:True:False" ends bold, and "Arial:9:False:False" ends regular.
                    if (check1[2] != null && check1[2].Equals("True"))
                    {
                        this.fgcOrderStatus.Font = new Font(check1[0], float.Parse(check1[1].ToString()), FontStyle.Bold);
                    }
                    if (check1[3] != null && check1[3].Equals("True"))
                    {
                        this.fgcOrderStatus.Font = new Font(check1[0], float.Parse(check1[1].ToString()), FontStyle.Italic);
                    }
                    if (check1[2] != null && check1[2].Equals("False"))
                    {
                        this.fgcOrderStatus.Font = new Font(check1[0], float.Parse(check1[1].ToString()), FontStyle.Regular);
                    }
                }
                else
                {
                    // With no saved colours, the form is marked saved and takes the default row
                    // colours. A theme is applied when LoadCols returned a layout name.
                    isSaved = true;
                    sellRowColor = Color.CornflowerBlue;
                    buyRowColor = Color.OrangeRed;
                    if (!string.IsNullOrEmpty(strlayoutname))
                    {
                        if (frmApplyThemes == null)
                        {
                            frmApplyThemes = new ApplyThemes(frmMdi);
                        }
                        frmApplyThemes.SetThemesInForms(this, strlayoutname);
                    }
                }

                // Client logins get their own login ID in the user field.
                if ((MdiTrading.UserDetails.m_bClient))
                {
                    txtUserId.Text = MdiTrading.loginID;
                }

                
                if (obj == null)
                {
                    obj = new UserCtrlAddInstrument();
                    obj.DisableSeries = false;
                    this.panel3.Controls.Add(obj);

                }
            }
            catch (Exception er)
            {
                MdiTrading.pLogger.WriteLine(LogType.Error, "Error in loading Usercontrol in order status : " + er.Message);
            }
            // Hides each column whose flag is false. Each visible column moves to the next free
            // position and takes its width from li at that position, so li holds widths in visible
            // order. For example, {A:true, B:false, C:true} with li [80, 100] puts A at 0 with
            // width 80, hides B, and puts C at 1 with width 100.
            try
            {
                int count5 = 0;
                foreach (string cols in colDetails.Keys)
                {
                    bool value = colDetails[cols];
                    int index = fgcOrderStatus.get_ColIndex(cols);
                    this.fgcOrderStatus.set_ColHidden(index, !value);

                    if (value)
                    {
                        this.fgcOrderStatus.ColumnCollection.Move(index, count5);
                        this.fgcOrderStatus.set_ColWidth(count5, li[count5]);
                        count5++;
                    }

                }
            }
            catch (Exception er)
            {
                MdiTrading.pLogger.WriteLine(LogType.Error, "Order status column restore " + er.Message.ToString());
            }


            // The shared collections are cleared so the order grid's layout does not mix into the
            // execution grid's.
            colDetails.Clear();
            li.Clear();
            colors.Clear();
            strlayoutname = "";
            // The execution grid is restored under its own key, "OrderStatusExec", using the same
            // visible-order move and width rule as above.
            saveandrestre.LoadCols("OrderStatusExec", fgcExecOrderStatus, null, ref colDetails, ref li, ref colors, false, ref strlayoutname, wrk);
            try
            {
                int Columns_Move = 0;
                foreach (string cols in colDetails.Keys)
                {
                    bool value = colDetails[cols];
                    int index = fgcExecOrderStatus.get_ColIndex(cols);
                    this.fgcExecOrderStatus.set_ColHidden(index, !value);

                    if (value)
                    {
                        this.fgcExecOrderStatus.ColumnCollection.Move(index, Columns_Move);
                        this.fgcExecOrderStatus.set_ColWidth(Columns_Move, li[Columns_Move]);
                        Columns_Move++;
                    }

                }
            }
            catch (Exception er)
            {
                MdiTrading.pLogger.WriteLine(LogType.Error, "Order status column restore " + er.Message.ToString());
            }
            // Both date pickers start at the current date and time.
            dtpFromDate.Value = System.DateTime.Now;
            dtpToDate.Value = System.DateTime.Now;
            // Same "SA" check as the constructor; this also shows the date labels and sets the
            // panel height to 79.
            if (frmMdi.URL_Dict.ContainsKey("COUNTRY") && (frmMdi.URL_Dict["COUNTRY"].Trim() != "") && (frmMdi.URL_Dict["COUNTRY"].Trim() == "SA"))
            {
                this.dtpFromDate.Visible = true;
                this.dtpToDate.Visible = true;
                this.label9.Visible = true;
                this.label2.Visible = true;
                this.panel1.Height = 79;
            }
            // Runs after the layout restore, so a saved layout can neither hide the "Type" column
            // nor move it away from the first position in either grid.
            fgcOrderStatus.ColumnCollection["Type"].Move(0);
            fgcOrderStatus.set_ColHidden(fgcOrderStatus.ColumnCollection.IndexOf("Type"), false);

            fgcExecOrderStatus.ColumnCollection["Type"].Move(0);
            fgcExecOrderStatus.set_ColHidden(fgcExecOrderStatus.ColumnCollection.IndexOf("Type"), false);
            
        }       
    }
}
