/*
 * Shows a live market-by-price window for one instrument. A row of cascading combo boxes picks the
 * exchange, then either instrument type, symbol, expiry, strike and option type (FO exchanges) or
 * symbol and series (CM exchanges), and Subscribe turns that choice into two CiRecord
 * subscriptions. m_record, loaded with the MBP field list, feeds the depth grid through the
 * dictionary overload of UpdateWatch. m_MWrecord, loaded with the watch field list, feeds the
 * quote grid through the record overload. Both overloads marshal to the UI thread and drop data
 * while IsResetContent is set; ResetFAOMBPContent raises that flag and Subscribe clears it.
 * Selecting an item in code raises SelectedIndexChanged, which chains into the
 * SelectionChangeCommitted handlers, so filling one combo reloads the combos after it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;
using System.Text;

namespace Trading
{
    /// <summary>
    /// Overrides both UpdateWatch overloads of MagicForm, which is how pushed depth lists and quote
    /// records reach this window.
    /// </summary>
    public class FAOMBPForm : MagicForm
    {
        private System.ComponentModel.IContainer components;
        private Button btnRefresh;
        private Label lblOptType;
        private Label StrikePrice;
        private Label lblExpDate;
        private Label lblSymbol;
        private Label lblInsType;
        /// <summary>
        /// Holds one data row (row 1) in columns keyed "Exg", "symbol", "instType", "expDate",
        /// "strikePrice" and "optType"; LoadInitialData and addSymol write the chosen instrument
        /// there.
        /// </summary>
        public C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcFaoSymbols;
        private Label lbl100000;
        private Label label6;
        private Label lblLine;
        /// <summary>
        /// Unlike most of the other combos, it is not a drop-down list, so the user can type;
        /// cmbStrike_KeyPress limits what can be typed.
        /// </summary>
        public ComboBox cmbStrike;
        public ComboBox cmbDate;
        /// <summary>
        /// Editable, so typed text is upper-cased by cmbSymbol_TextChanged and matched to an item
        /// on Return by cmbSymbol_KeyDown.
        /// </summary>
        public ComboBox cmbSymbol;
        public ComboBox cmbInstType;
        public ComboBox cmbOptType;
        public ComboBox cmbExchange;
        private Label lblExchange;
        public ComboBox cmbSeries;
        private Label lblSeries;
        public ToolStripLabel tslMBPAll;
        private SplitContainer splitContainer1;
        public Panel panel1;
        /// <summary>
        /// Depth grid: its columns are keyed by field-id strings so UpdateWatch can find a column
        /// by fid, rows 1 to 5 hold the price levels and row 6 holds totals.
        /// </summary>
        public C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcMBPFAO;
        /// <summary>
        /// Quote grid: columns "0", "2" and "4" hold labels and columns "1", "3" and "5" hold the
        /// matching values, while rows 5 and 6 are merged for sector and subsector text.
        /// </summary>
        public C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcValues;
        /// <summary>
        /// Hidden by the designer; SetFAOMBPinWsp shows it in place of the selection panel.
        /// </summary>
        public ToolStrip tstripMBPAll;
        
        /// <summary>
        /// InitializeComponent never assigns components, so the null check keeps this from failing
        /// and only the base form's disposal does real work.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the layout: panel1 docked on top holds the selection combos and Refresh,
        /// splitContainer1 fills the rest with the depth grid on the left and the quote grid on the
        /// right, and tstripMBPAll is a hidden header bar. Column keys and styles of the three
        /// grids come from the form's resources, so the keys that other methods look up with
        /// ColumnCollection.IndexOf are defined there. splitContainer1 is added to Controls first,
        /// so it is docked last and fills whatever panel1 and the tool strip leave. KeyPreview lets
        /// the form's key handlers see Escape, '+' and '-' before the focused combo does.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FAOMBPForm));
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmbSeries = new System.Windows.Forms.ComboBox();
            this.lblSeries = new System.Windows.Forms.Label();
            this.cmbExchange = new System.Windows.Forms.ComboBox();
            this.lblExchange = new System.Windows.Forms.Label();
            this.lblLine = new System.Windows.Forms.Label();
            this.cmbStrike = new System.Windows.Forms.ComboBox();
            this.cmbDate = new System.Windows.Forms.ComboBox();
            this.cmbSymbol = new System.Windows.Forms.ComboBox();
            this.cmbInstType = new System.Windows.Forms.ComboBox();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.cmbOptType = new System.Windows.Forms.ComboBox();
            this.lblOptType = new System.Windows.Forms.Label();
            this.StrikePrice = new System.Windows.Forms.Label();
            this.lblExpDate = new System.Windows.Forms.Label();
            this.lblSymbol = new System.Windows.Forms.Label();
            this.lblInsType = new System.Windows.Forms.Label();
            this.fgcFaoSymbols = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.fgcMBPFAO = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.lbl100000 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.fgcValues = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.tstripMBPAll = new System.Windows.Forms.ToolStrip();
            this.tslMBPAll = new System.Windows.Forms.ToolStripLabel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcFaoSymbols)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fgcMBPFAO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fgcValues)).BeginInit();
            this.tstripMBPAll.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cmbSeries);
            this.panel1.Controls.Add(this.lblSeries);
            this.panel1.Controls.Add(this.cmbExchange);
            this.panel1.Controls.Add(this.lblExchange);
            this.panel1.Controls.Add(this.lblLine);
            this.panel1.Controls.Add(this.cmbStrike);
            this.panel1.Controls.Add(this.cmbDate);
            this.panel1.Controls.Add(this.cmbSymbol);
            this.panel1.Controls.Add(this.cmbInstType);
            this.panel1.Controls.Add(this.btnRefresh);
            this.panel1.Controls.Add(this.cmbOptType);
            this.panel1.Controls.Add(this.lblOptType);
            this.panel1.Controls.Add(this.StrikePrice);
            this.panel1.Controls.Add(this.lblExpDate);
            this.panel1.Controls.Add(this.lblSymbol);
            this.panel1.Controls.Add(this.lblInsType);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(655, 38);
            this.panel1.TabIndex = 1;
            // 
            // cmbSeries
            // 
            this.cmbSeries.DropDownHeight = 144;
            this.cmbSeries.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSeries.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmbSeries.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSeries.FormattingEnabled = true;
            this.cmbSeries.IntegralHeight = false;
            this.cmbSeries.Location = new System.Drawing.Point(282, 13);
            this.cmbSeries.MaxDropDownItems = 5;
            this.cmbSeries.Name = "cmbSeries";
            this.cmbSeries.Size = new System.Drawing.Size(50, 21);
            this.cmbSeries.TabIndex = 3;
            this.cmbSeries.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbSeries_KeyDown);
            // 
            // lblSeries
            // 
            this.lblSeries.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSeries.Location = new System.Drawing.Point(282, -1);
            this.lblSeries.Name = "lblSeries";
            this.lblSeries.Size = new System.Drawing.Size(50, 13);
            this.lblSeries.TabIndex = 56;
            this.lblSeries.Text = "Series";
            // 
            // cmbExchange
            // 
            this.cmbExchange.DropDownHeight = 144;
            this.cmbExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExchange.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmbExchange.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbExchange.FormattingEnabled = true;
            this.cmbExchange.IntegralHeight = false;
            this.cmbExchange.Location = new System.Drawing.Point(5, 13);
            this.cmbExchange.MaxDropDownItems = 5;
            this.cmbExchange.Name = "cmbExchange";
            this.cmbExchange.Size = new System.Drawing.Size(71, 21);
            this.cmbExchange.TabIndex = 0;
            this.cmbExchange.SelectionChangeCommitted += new System.EventHandler(this.cmbExchange_SelectionChangeCommitted);
            this.cmbExchange.Leave += new System.EventHandler(this.cmbExchange_Leave);
            this.cmbExchange.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbExchange_KeyDown);
            // 
            // lblExchange
            // 
            this.lblExchange.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExchange.Location = new System.Drawing.Point(5, -1);
            this.lblExchange.Name = "lblExchange";
            this.lblExchange.Size = new System.Drawing.Size(71, 13);
            this.lblExchange.TabIndex = 54;
            this.lblExchange.Text = "Exchange";
            // 
            // lblLine
            // 
            this.lblLine.BackColor = System.Drawing.Color.Black;
            this.lblLine.Location = new System.Drawing.Point(1, 37);
            this.lblLine.Name = "lblLine";
            this.lblLine.Size = new System.Drawing.Size(712, 3);
            this.lblLine.TabIndex = 52;
            this.lblLine.Visible = false;
            // 
            // cmbStrike
            // 
            this.cmbStrike.DropDownHeight = 144;
            this.cmbStrike.Enabled = false;
            this.cmbStrike.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmbStrike.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbStrike.FormattingEnabled = true;
            this.cmbStrike.IntegralHeight = false;
            this.cmbStrike.Location = new System.Drawing.Point(437, 13);
            this.cmbStrike.MaxDropDownItems = 5;
            this.cmbStrike.Name = "cmbStrike";
            this.cmbStrike.Size = new System.Drawing.Size(74, 21);
            this.cmbStrike.TabIndex = 4;
            this.cmbStrike.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbStrike_KeyPress);
            this.cmbStrike.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbStrike_KeyDown);
            // 
            // cmbDate
            // 
            this.cmbDate.DropDownHeight = 144;
            this.cmbDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDate.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmbDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbDate.FormattingEnabled = true;
            this.cmbDate.IntegralHeight = false;
            this.cmbDate.Location = new System.Drawing.Point(344, 13);
            this.cmbDate.MaxDropDownItems = 5;
            this.cmbDate.Name = "cmbDate";
            this.cmbDate.Size = new System.Drawing.Size(81, 21);
            this.cmbDate.TabIndex = 3;
            this.cmbDate.SelectionChangeCommitted += new System.EventHandler(this.cmbDate_SelectionChangeCommitted);
            this.cmbDate.SelectedIndexChanged += new System.EventHandler(this.cmbDate_SelectedIndexChanged);
            this.cmbDate.Leave += new System.EventHandler(this.cmbDate_Leave);
            this.cmbDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbDate_KeyDown);
            // 
            // cmbSymbol
            // 
            this.cmbSymbol.DropDownHeight = 144;
            this.cmbSymbol.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmbSymbol.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSymbol.FormattingEnabled = true;
            this.cmbSymbol.IntegralHeight = false;
            this.cmbSymbol.Location = new System.Drawing.Point(171, 13);
            this.cmbSymbol.MaxDropDownItems = 5;
            this.cmbSymbol.Name = "cmbSymbol";
            this.cmbSymbol.Size = new System.Drawing.Size(99, 21);
            this.cmbSymbol.TabIndex = 2;
            this.cmbSymbol.SelectionChangeCommitted += new System.EventHandler(this.cmbSymbol_SelectionChangeCommitted);
            this.cmbSymbol.SelectedIndexChanged += new System.EventHandler(this.cmbSymbol_SelectedIndexChanged);
            this.cmbSymbol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbSymbol_KeyDown);
            this.cmbSymbol.TextChanged += new System.EventHandler(this.cmbSymbol_TextChanged);
            // 
            // cmbInstType
            // 
            this.cmbInstType.DropDownHeight = 144;
            this.cmbInstType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInstType.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmbInstType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbInstType.FormattingEnabled = true;
            this.cmbInstType.IntegralHeight = false;
            this.cmbInstType.Location = new System.Drawing.Point(88, 13);
            this.cmbInstType.MaxDropDownItems = 5;
            this.cmbInstType.Name = "cmbInstType";
            this.cmbInstType.Size = new System.Drawing.Size(71, 21);
            this.cmbInstType.TabIndex = 1;
            this.cmbInstType.SelectionChangeCommitted += new System.EventHandler(this.cmbInstType_SelectionChangeCommitted);
            this.cmbInstType.SelectedIndexChanged += new System.EventHandler(this.cmbInstType_SelectedIndexChanged);
            this.cmbInstType.Leave += new System.EventHandler(this.cmbInstType_Leave);
            this.cmbInstType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbInstType_KeyDown);
            // 
            // btnRefresh
            // 
            this.btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefresh.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRefresh.Location = new System.Drawing.Point(585, 11);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(63, 23);
            this.btnRefresh.TabIndex = 6;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // cmbOptType
            // 
            this.cmbOptType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOptType.Enabled = false;
            this.cmbOptType.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmbOptType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbOptType.FormattingEnabled = true;
            this.cmbOptType.Location = new System.Drawing.Point(523, 13);
            this.cmbOptType.Name = "cmbOptType";
            this.cmbOptType.Size = new System.Drawing.Size(50, 21);
            this.cmbOptType.TabIndex = 5;
            this.cmbOptType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbOptType_KeyDown);
            // 
            // lblOptType
            // 
            this.lblOptType.AutoSize = true;
            this.lblOptType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOptType.Location = new System.Drawing.Point(523, -1);
            this.lblOptType.Name = "lblOptType";
            this.lblOptType.Size = new System.Drawing.Size(53, 13);
            this.lblOptType.TabIndex = 10;
            this.lblOptType.Text = "Opt.Type";
            // 
            // StrikePrice
            // 
            this.StrikePrice.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StrikePrice.Location = new System.Drawing.Point(437, -1);
            this.StrikePrice.Name = "StrikePrice";
            this.StrikePrice.Size = new System.Drawing.Size(74, 13);
            this.StrikePrice.TabIndex = 8;
            this.StrikePrice.Text = "Strike Price";
            // 
            // lblExpDate
            // 
            this.lblExpDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExpDate.Location = new System.Drawing.Point(344, -1);
            this.lblExpDate.Name = "lblExpDate";
            this.lblExpDate.Size = new System.Drawing.Size(81, 13);
            this.lblExpDate.TabIndex = 6;
            this.lblExpDate.Text = "Exp.Date";
            // 
            // lblSymbol
            // 
            this.lblSymbol.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSymbol.Location = new System.Drawing.Point(171, -1);
            this.lblSymbol.Name = "lblSymbol";
            this.lblSymbol.Size = new System.Drawing.Size(99, 13);
            this.lblSymbol.TabIndex = 4;
            this.lblSymbol.Text = "Symbol";
            // 
            // lblInsType
            // 
            this.lblInsType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInsType.Location = new System.Drawing.Point(88, -1);
            this.lblInsType.Name = "lblInsType";
            this.lblInsType.Size = new System.Drawing.Size(71, 13);
            this.lblInsType.TabIndex = 2;
            this.lblInsType.Text = "Inst.Type";
            // 
            // fgcFaoSymbols
            // 
            this.fgcFaoSymbols.AutoResize = false;
            this.fgcFaoSymbols.BackColorAlternate = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.fgcFaoSymbols.BackColorBkg = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.fgcFaoSymbols.BackColorFixed = System.Drawing.Color.DarkGray;
            this.fgcFaoSymbols.BackColorSel = System.Drawing.SystemColors.Window;
            this.fgcFaoSymbols.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.fgcFaoSymbols.Cols = 6;
            this.fgcFaoSymbols.ColumnInfo = resources.GetString("fgcFaoSymbols.ColumnInfo");
            this.fgcFaoSymbols.ExplorerBar = C1.Win.C1FlexGrid.Classic.ExplorerBarSettings.SortShow;
            this.fgcFaoSymbols.ExtendLastCol = true;
            this.fgcFaoSymbols.FixedCols = 0;
            this.fgcFaoSymbols.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgcFaoSymbols.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fgcFaoSymbols.ForeColorSel = System.Drawing.SystemColors.WindowText;
            this.fgcFaoSymbols.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.fgcFaoSymbols.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.fgcFaoSymbols.Location = new System.Drawing.Point(0, 56);
            this.fgcFaoSymbols.Name = "fgcFaoSymbols";
            this.fgcFaoSymbols.NodeClosedPicture = null;
            this.fgcFaoSymbols.NodeOpenPicture = null;
            this.fgcFaoSymbols.OutlineCol = -1;
            this.fgcFaoSymbols.Rows = 2;
            this.fgcFaoSymbols.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.fgcFaoSymbols.SheetBorder = System.Drawing.Color.Transparent;
            this.fgcFaoSymbols.ShowSort = false;
            this.fgcFaoSymbols.Size = new System.Drawing.Size(351, 14);
            this.fgcFaoSymbols.StyleInfo = resources.GetString("fgcFaoSymbols.StyleInfo");
            this.fgcFaoSymbols.TabIndex = 7;
            this.fgcFaoSymbols.TabStop = false;
            this.fgcFaoSymbols.TextStyleFixed = C1.Win.C1FlexGrid.Classic.TextStyleSettings.InsetLight;
            this.fgcFaoSymbols.TreeColor = System.Drawing.Color.DarkGray;
            // 
            // fgcMBPFAO
            // 
            this.fgcMBPFAO.AutoResize = false;
            this.fgcMBPFAO.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(237)))), ((int)(((byte)(250)))));
            this.fgcMBPFAO.BackColorBkg = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(237)))), ((int)(((byte)(250)))));
            this.fgcMBPFAO.BackColorFixed = System.Drawing.Color.DarkGray;
            this.fgcMBPFAO.BackColorSel = System.Drawing.SystemColors.Window;
            this.fgcMBPFAO.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.fgcMBPFAO.Cols = 6;
            this.fgcMBPFAO.ColumnInfo = resources.GetString("fgcMBPFAO.ColumnInfo");
            this.fgcMBPFAO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fgcMBPFAO.ExplorerBar = C1.Win.C1FlexGrid.Classic.ExplorerBarSettings.SortShow;
            this.fgcMBPFAO.ExtendLastCol = true;
            this.fgcMBPFAO.FixedCols = 0;
            this.fgcMBPFAO.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgcMBPFAO.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fgcMBPFAO.ForeColorSel = System.Drawing.SystemColors.WindowText;
            this.fgcMBPFAO.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.fgcMBPFAO.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.fgcMBPFAO.Location = new System.Drawing.Point(0, 0);
            this.fgcMBPFAO.Name = "fgcMBPFAO";
            this.fgcMBPFAO.NodeClosedPicture = null;
            this.fgcMBPFAO.NodeOpenPicture = null;
            this.fgcMBPFAO.OutlineCol = -1;
            this.fgcMBPFAO.Rows = 7;
            this.fgcMBPFAO.SheetBorder = System.Drawing.Color.Transparent;
            this.fgcMBPFAO.ShowSort = false;
            this.fgcMBPFAO.Size = new System.Drawing.Size(335, 122);
            this.fgcMBPFAO.StyleInfo = resources.GetString("fgcMBPFAO.StyleInfo");
            this.fgcMBPFAO.TabIndex = 8;
            this.fgcMBPFAO.TabStop = false;
            this.fgcMBPFAO.TextStyleFixed = C1.Win.C1FlexGrid.Classic.TextStyleSettings.InsetLight;
            this.fgcMBPFAO.TreeColor = System.Drawing.Color.DarkGray;
            this.fgcMBPFAO.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.fgcMBPFAO_MouseDoubleClick);
            // 
            // lbl100000
            // 
            this.lbl100000.AutoSize = true;
            this.lbl100000.Location = new System.Drawing.Point(51, 31);
            this.lbl100000.Name = "lbl100000";
            this.lbl100000.Size = new System.Drawing.Size(18, 13);
            this.lbl100000.TabIndex = 4;
            this.lbl100000.Text = "Lp";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(75, 3);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(18, 13);
            this.label6.TabIndex = 9;
            this.label6.Text = "Lp";
            // 
            // fgcValues
            // 
            this.fgcValues.AutoResize = false;
            this.fgcValues.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(237)))), ((int)(((byte)(250)))));
            this.fgcValues.BackColorBkg = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(237)))), ((int)(((byte)(250)))));
            this.fgcValues.BackColorFixed = System.Drawing.Color.DarkGray;
            this.fgcValues.BackColorSel = System.Drawing.SystemColors.Window;
            this.fgcValues.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.fgcValues.Cols = 6;
            this.fgcValues.ColumnInfo = resources.GetString("fgcValues.ColumnInfo");
            this.fgcValues.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fgcValues.ExplorerBar = C1.Win.C1FlexGrid.Classic.ExplorerBarSettings.SortShow;
            this.fgcValues.ExtendLastCol = true;
            this.fgcValues.FixedCols = 0;
            this.fgcValues.FixedRows = 0;
            this.fgcValues.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgcValues.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fgcValues.ForeColorSel = System.Drawing.SystemColors.WindowText;
            this.fgcValues.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.fgcValues.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.fgcValues.Location = new System.Drawing.Point(0, 0);
            this.fgcValues.Name = "fgcValues";
            this.fgcValues.NodeClosedPicture = null;
            this.fgcValues.NodeOpenPicture = null;
            this.fgcValues.OutlineCol = -1;
            this.fgcValues.Rows = 8;
            this.fgcValues.SheetBorder = System.Drawing.Color.Transparent;
            this.fgcValues.ShowSort = false;
            this.fgcValues.Size = new System.Drawing.Size(319, 122);
            this.fgcValues.StyleInfo = resources.GetString("fgcValues.StyleInfo");
            this.fgcValues.TabIndex = 8;
            this.fgcValues.TabStop = false;
            this.fgcValues.TextStyleFixed = C1.Win.C1FlexGrid.Classic.TextStyleSettings.InsetLight;
            this.fgcValues.TreeColor = System.Drawing.Color.DarkGray;
            // 
            // tstripMBPAll
            // 
            this.tstripMBPAll.BackgroundImage = global::Trading.Properties.Resources.bg_2;
            this.tstripMBPAll.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tstripMBPAll.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tstripMBPAll.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslMBPAll});
            this.tstripMBPAll.Location = new System.Drawing.Point(0, 0);
            this.tstripMBPAll.Name = "tstripMBPAll";
            this.tstripMBPAll.Size = new System.Drawing.Size(655, 25);
            this.tstripMBPAll.TabIndex = 57;
            this.tstripMBPAll.Visible = false;
            // 
            // tslMBPAll
            // 
            this.tslMBPAll.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tslMBPAll.Image = global::Trading.Properties.Resources.mbp;
            this.tslMBPAll.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tslMBPAll.Name = "tslMBPAll";
            this.tslMBPAll.Size = new System.Drawing.Size(47, 22);
            this.tslMBPAll.Text = "MBP";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 38);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.fgcMBPFAO);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.fgcValues);
            this.splitContainer1.Size = new System.Drawing.Size(655, 122);
            this.splitContainer1.SplitterDistance = 335;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 58;
            // 
            // FAOMBPForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(655, 160);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.fgcFaoSymbols);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tstripMBPAll);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FAOMBPForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Market by Price ";
            this.Deactivate += new System.EventHandler(this.FAOMBPForm_Deactivate);
            this.Load += new System.EventHandler(this.FAOMBPForm_Load);
            this.Activated += new System.EventHandler(this.FAOMBPForm_Activated);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FAOMBPForm_KeyPress);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FAOMBPForm_FormClosing);
            this.LocationChanged += new System.EventHandler(this.FAOMBPForm_LocationChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FAOMBPForm_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcFaoSymbols)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fgcMBPFAO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fgcValues)).EndInit();
            this.tstripMBPAll.ResumeLayout(false);
            this.tstripMBPAll.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        
        #endregion
        
        #region Variables

        /// <summary>
        /// RIC of the depth subscription now open, starting as an empty string; Subscribe passes it
        /// by ref to OnSubscribeUnSubscribe and then replaces it with m_record.p_RIC.
        /// </summary>
        string oldRicMbp = "";
        /// <summary>
        /// Same as oldRicMbp, but for the quote subscription held by m_MWrecord.
        /// </summary>
        string oldRicWatch = "";
        /// <summary>
        /// Static, so one value is shared by every instance of this form; FAOMBPForm_KeyDown lets
        /// Escape close the window only while it is true.
        /// </summary>
        public static bool b_Active = true;
        string strIlliquidScrips = "";
        /// <summary>
        /// Static layout switch: true keeps the quote grid's row 7 (DPR, Spot, OI) and bolds the
        /// totals row, while false makes setFlexGrid cut both grids to 7 rows.
        /// </summary>
        public static bool b_rowCount = true;
        /// <summary>
        /// Paired with m_record in the constructor; Subscribe and UnSubscribe drive the depth
        /// subscription through it.
        /// </summary>
        RecordUpdater m_recUpdate;
        /// <summary>
        /// Paired with m_MWrecord; handles the quote subscription the same way m_recUpdate handles
        /// depth.
        /// </summary>
        RecordUpdater m_MWrecUpdate;
        /// <summary>
        /// Depth record. Its key fields (exchange, type, name, expiry, strike, option type, series)
        /// are what Subscribe and the combo handlers compare a new selection against.
        /// </summary>
        public CiRecord m_record;
        /// <summary>
        /// Quote record, given the same keys as m_MWrecord in Subscribe. GetMBPSelectedSymbol reads
        /// the current selection back from it.
        /// </summary>
        public CiRecord m_MWrecord;
        
        string a_strBBQ = "";
        string a_strBBP = "";
        string a_strBSQ = "";
        string a_strBSP = "";

        /// <summary>
        /// Filled by reference by the exchange helper in LoadSymbol and copied into cmbSymbol;
        /// a_DateList and a_strikeList work the same way for dates and strikes.
        /// </summary>
        public List<string> a_SymList;
        public List<string> a_DateList;
        public List<string> a_strikeList;
        /// <summary>
        /// Set by SetWorkSpace; while it is non-null, Escape does not close the form.
        /// </summary>
        Workspace pWrkSpc;

        /// <summary>
        /// Merged cell ranges for rows 5 and 6 of fgcValues, which hold the sector and subsector
        /// labels and values. setFlexGrid rebuilds them so that right-to-left layout mirrors the
        /// columns.
        /// </summary>
        C1.Win.C1FlexGrid.CellRange rngsector;
        C1.Win.C1FlexGrid.CellRange rngsubsect;
        C1.Win.C1FlexGrid.CellRange rngsectVal;
        C1.Win.C1FlexGrid.CellRange rngsubsectVal;
        C1.Win.C1FlexGrid.CellRange rngdprVal;
        C1.Win.C1FlexGrid.CellRange rngOI;

        /// <summary>
        /// Single cells at row 5, columns 4 and 5, inside the sector value range. They are
        /// reassigned only in the left-to-right branch of setFlexGrid, so under Arabic they keep
        /// the constructor's cells.
        /// </summary>
        C1.Win.C1FlexGrid.CellRange rngIlliquidScrip;
        C1.Win.C1FlexGrid.CellRange rngIlliquidScripVal;

        CTimer m_Timer;
        /// <summary>
        /// Hold the first entry of the depth lists keyed 6, 7, 8 and 9 from the last UpdateWatch
        /// call; CheckChangesMBP compares new values against them.
        /// </summary>
        string strBBQ = null;
        string strBBP = null;
        string strBSQ = null;
        string strBSP = null;

        /// <summary>
        /// When true, the combo handlers reset both grids as soon as a committed selection differs
        /// from the subscribed m_record.
        /// </summary>
        public bool b_AfterLoad;
        /// <summary>
        /// Set true by Subscribe, and false by ResetFAOMBPContent and by every depth update.
        /// </summary>
        bool b_IsMbpInitialData;
        public bool IsActiveMBPFAO;

        /// <summary>
        /// Title prefix taken from resources in Subscribe; which key is used depends on whether the
        /// exchange is FO.
        /// </summary>
        string s = "";
        /// <summary>
        /// These keep their values between subscriptions and are overwritten only when the new
        /// symbol supplies a non-null sector, subsector or name.
        /// </summary>
        string strSector = " ";
        string strSubSector = " ";
        string strindustry = " ";
        #endregion

        #region Constructor

        /// <summary>
        /// Market By Price FAO window constructor
        /// </summary>
        public FAOMBPForm(MdiTrading objmdi)
        {
            InitializeComponent();
            this.Icon = MdiTrading.Appl_Ion;
            
            // The exchange combo lists every key of MdiTrading.CurrentExchanges, so every later
            // lookup by cmbExchange.SelectedItem is expected to find an entry.
            foreach (string strexchange in MdiTrading.CurrentExchanges.Keys)
            {
                cmbExchange.Items.Add(strexchange);
            }

            a_DateList = new List<string>();
            a_strikeList = new List<string>();
            a_SymList = new List<string>();

            // The depth record gets the MBP field list and this form as its display form, then is
            // handed by ref to its updater; the quote record below gets the same setup with the
            // watch field list.
            m_record = new CiRecord();
            m_record.SetDisplayForm(this);
            m_record.LoadFIDs(MdiTrading.MBPFid);
            m_recUpdate = new RecordUpdater();
            m_recUpdate.SetDisplayRecord(ref m_record);


            m_MWrecord = new CiRecord();
            m_MWrecord.SetDisplayForm(this);
            m_MWrecord.LoadFIDs(MdiTrading.WatchFid);
            m_MWrecUpdate = new RecordUpdater();
            m_MWrecUpdate.SetDisplayRecord(ref m_MWrecord);

            // These starting ranges match setFlexGrid's left-to-right ones; setFlexGrid recomputes
            // them on Load for the current language.
            rngsector = fgcValues.GetCellRange(5, 0, 5, 1);
            rngsubsect = fgcValues.GetCellRange(6, 0, 6, 1);
            rngsectVal = fgcValues.GetCellRange(5, 2, 5, 5);
            rngsubsectVal = fgcValues.GetCellRange(6, 2, 6, 5);

            rngIlliquidScrip = fgcValues.GetCellRange(5, 4);
            rngIlliquidScripVal = fgcValues.GetCellRange(5, 5);

            // Kept for fgcMBPFAO_MouseDoubleClick, which opens the order window through it.
            frmMdi = objmdi;

            // Only the "DEALER" role gets the compact layout with header rows hidden and the form
            // 15 pixels shorter.
            if (MdiTrading.UserDetails.m_Role == "DEALER")
                SetFormSize(true);
            else
                SetFormSize(false);
        }
        #endregion
        /// <summary>
        /// Once a workspace is set, FAOMBPForm_KeyDown no longer closes the form on Escape.
        /// </summary>
        public void SetWorkSpace(Workspace aWrkSpc)
        {
            pWrkSpc = aWrkSpc;
        }

        public bool b_FormShow = true;
        /// <summary>
        /// Sets up the grids and colours when the form loads.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FAOMBPForm_Load(object sender, EventArgs e)
        {
            // Labels and merges are applied before colours, so the theme settings below act on a
            // grid that is already laid out.
            setFlexGrid();

            // With no theme chosen, default colours come from a SaveAndRestore3 that is created on
            // first use and reused on later loads.
            if (string.IsNullOrEmpty(MdiTrading.strThemes))
            {
                if (saveandrestre == null)
                {
                    saveandrestre = new SaveAndRestore3();
                }
                saveandrestre.setDefaultColorSetting(fgcMBPFAO, fgcValues, tstripMBPAll, null);
            }
            else
            {
                // Theme entries are strings: the background image is a resource name, and colours
                // are 32-bit ARGB integers parsed with int.Parse, so a non-numeric entry throws
                // here.
                tstripMBPAll.BackgroundImage = (Bitmap)(Trading.Properties.Resources.ResourceManager.GetObject(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackGroundImage));
                fgcMBPFAO.BackColorAlternate = System.Drawing.Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorAlternate));
                fgcValues.BackColorAlternate = System.Drawing.Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorAlternate));
                fgcMBPFAO.BackColor = System.Drawing.Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColor));
                fgcValues.BackColor = System.Drawing.Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColor));
                fgcMBPFAO.BackColorBkg = System.Drawing.Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorBkg));
                fgcValues.BackColorBkg = System.Drawing.Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorBkg));
            }
        }

        /// <summary>
        /// Subscribes to an instrument handed in from elsewhere. A null argument does nothing, and
        /// an exchange that is not loaded only moves focus to the exchange combo. Unlike the
        /// CiRecord overload, it sets only the exchange combo and does not refill the other combos.
        /// </summary>
        public void LoadInitialData(SelectedSymbol a_SelectedSymbol)
        {
            if (a_SelectedSymbol != null)
            {
                ExchangeHelper exchange;

                string Exchange, InstType, symbolName, expDate, strikePrice, optionType;
                string Series = "";

                Exchange = a_SelectedSymbol.strExchange;
                InstType = a_SelectedSymbol.strInstType;
                symbolName = a_SelectedSymbol.strSymbol;
                expDate = a_SelectedSymbol.strExpDate;
                strikePrice = a_SelectedSymbol.strStrike;
                optionType = a_SelectedSymbol.strOptType;
                Series = a_SelectedSymbol.strSeries;
                // nPrecision is taken from the exchange before subscribing, so the first depth
                // updates format doubles with this exchange's format string.
                if (MdiTrading.CurrentExchanges.ContainsKey(Exchange))
                {
                    exchange = MdiTrading.CurrentExchanges[Exchange];
                    nPrecision = exchange.GetPrecision();
                }
                else
                {
                    cmbExchange.Focus();
                    return;
                }

                Subscribe(Exchange, InstType, symbolName, expDate, strikePrice, optionType, Series);
                fgcFaoSymbols.SetData(1, "Exg", Exchange);
                fgcFaoSymbols.SetData(1, "symbol", symbolName);
                fgcFaoSymbols.SetData(1, "instType", InstType);
                fgcFaoSymbols.SetData(1, "expDate", expDate);
                fgcFaoSymbols.SetData(1, "strikePrice", strikePrice);
                fgcFaoSymbols.SetData(1, "optType", optionType);

                // Setting SelectedItem in code does not raise SelectionChangeCommitted, so the
                // other combos are not reloaded by this line.
                cmbExchange.SelectedItem = Exchange;
                cmbSymbol.Focus();
            }
        }

        /// <summary>
        /// Subscribes to the instrument described by another record, then rebuilds the whole combo
        /// cascade to show it. An exchange that is not loaded returns silently, before anything is
        /// subscribed.
        /// </summary>
        public void LoadInitialData(CiRecord cRec)
        {
            ExchangeHelper exchange;

            string Exchange, InstType, symbolName, expDate, strikePrice, optionType;
            string Series = "";

            Exchange = cRec.p_Exchange;
            InstType = cRec.p_instType;
            symbolName = cRec.p_strName;
            expDate = cRec.p_expDate;
            strikePrice = cRec.p_strikePrice;
            optionType = cRec.p_optType;
            Series = cRec.p_strSeries;
            if (MdiTrading.CurrentExchanges.ContainsKey(Exchange))
            {
                exchange = MdiTrading.CurrentExchanges[Exchange];
                nPrecision = exchange.GetPrecision();
            }
            else
            {
                return;
            }

            // Subscribe runs before the combos are filled, so m_record already holds the new keys
            // when the cascading handlers compare against it under b_AfterLoad; they see no
            // difference and do not reset the grids.
            Subscribe(Exchange, InstType, symbolName, expDate, strikePrice, optionType, Series);
            fgcFaoSymbols.SetData(1, "Exg", Exchange);
            fgcFaoSymbols.SetData(1, "symbol", symbolName);
            fgcFaoSymbols.SetData(1, "instType", InstType);
            fgcFaoSymbols.SetData(1, "expDate", expDate);
            fgcFaoSymbols.SetData(1, "strikePrice", strikePrice);
            fgcFaoSymbols.SetData(1, "optType", optionType);

            cmbExchange.SelectedItem = Exchange;

            if (exchange.SetGetExgType.Equals("FO"))
            {
                cmbSeries.Items.Clear();
                addInstrumentType();
                // Assigning SelectedItem raises SelectedIndexChanged, which runs
                // cmbInstType_SelectionChangeCommitted and its LoadSymbol, and that handler also
                // fills cmbOptType for option types; the explicit LoadSymbol on the next line
                // reloads the symbols again before the symbol is picked.
                cmbInstType.SelectedItem = InstType;
                LoadSymbol();
                cmbSymbol.SelectedItem = symbolName;
                LoadDates();
                cmbDate.SelectedItem = expDate;
                cmbInstType.Enabled = true;
                cmbDate.Enabled = true;
                cmbSeries.Enabled = false;
                // The prefix decides which combos apply: "FUT" has no strike or option type, "OPT"
                // loads the strikes for the chosen expiry and then selects strike and option type,
                // and any other type disables the expiry combo too.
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
                    cmbStrike.SelectedItem = strikePrice;
                    cmbOptType.SelectedItem = optionType;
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
                // Non-FO exchanges use series instead of the derivative fields, so only series
                // stays enabled and the CM symbol list is loaded.
                cmbSeries.Enabled = true;
                cmbInstType.Enabled = false;
                cmbDate.Enabled = false;
                cmbStrike.Enabled = false;
                cmbOptType.Enabled = false;
                LoadCMSymbol();
                cmbSymbol.SelectedItem = symbolName;
                cmbSeries.SelectedItem = Series;
            }

            cmbSymbol.Focus();
        }
        /// <summary>
        /// Builds a SelectedSymbol from the quote record's keys, so it reflects the last Subscribe
        /// and not whatever the combos now show.
        /// </summary>
        public SelectedSymbol GetMBPSelectedSymbol()
        {
            SelectedSymbol selSymbol = null;
            if (m_MWrecord != null)
            {
                selSymbol = new SelectedSymbol();
                selSymbol.strSymbol = m_MWrecord.p_strName;
                selSymbol.strExchange = m_MWrecord.p_Exchange;
                selSymbol.strSeries = m_MWrecord.p_strSeries;
                selSymbol.strOptType = m_MWrecord.p_optType;
                selSymbol.strExpDate = m_MWrecord.p_expDate;
                selSymbol.strStrike = m_MWrecord.p_strikePrice;
                selSymbol.strInstType = m_MWrecord.p_instType;
            }
            return selSymbol;
        }
        /// <summary>
        /// setting the flex grid size and headings
        /// </summary>
        public void setFlexGrid()
        {
            // With b_rowCount false, both grids drop to 7 rows, which removes quote row 7; the
            // DPR, Spot and OI labels below are then skipped.
            if(!FAOMBPForm.b_rowCount)
            {
                fgcValues.Rows = 7;
                fgcMBPFAO.Rows = 7;
            }
            // Labels go into the label columns "0", "2" and "4", and UpdateWatch writes the
            // matching values into "1", "3" and "5" of the same rows.
            fgcValues.set_TextMatrix(0, fgcValues.ColumnCollection.IndexOf("0"), MdiTrading.resources.GetString("LTQ"));
            fgcValues.set_TextMatrix(1, fgcValues.ColumnCollection.IndexOf("0"), MdiTrading.resources.GetString("LTT"));
            fgcValues.set_TextMatrix(2, fgcValues.ColumnCollection.IndexOf("0"), MdiTrading.resources.GetString("ATP"));
            fgcValues.set_TextMatrix(3, fgcValues.ColumnCollection.IndexOf("0"), MdiTrading.resources.GetString("TTQty"));
            fgcValues.set_TextMatrix(4, fgcValues.ColumnCollection.IndexOf("0"), MdiTrading.resources.GetString("TTVal"));

            fgcValues.set_TextMatrix(0, fgcValues.ColumnCollection.IndexOf("2"), MdiTrading.resources.GetString("Open"));
            fgcValues.set_TextMatrix(1, fgcValues.ColumnCollection.IndexOf("2"), MdiTrading.resources.GetString("High"));
            fgcValues.set_TextMatrix(2, fgcValues.ColumnCollection.IndexOf("2"), MdiTrading.resources.GetString("Low"));
            fgcValues.set_TextMatrix(3, fgcValues.ColumnCollection.IndexOf("2"), MdiTrading.resources.GetString("Close"));
            fgcValues.set_TextMatrix(4, fgcValues.ColumnCollection.IndexOf("2"), MdiTrading.resources.GetString("PrvC Price"));

            fgcValues.set_TextMatrix(0, fgcValues.ColumnCollection.IndexOf("4"), MdiTrading.resources.GetString("%Chg"));
            fgcValues.set_TextMatrix(1, fgcValues.ColumnCollection.IndexOf("4"), MdiTrading.resources.GetString("Net Chg"));

            // Row 6 of the depth grid is the totals row; the record overload of UpdateWatch fills
            // its values from fids 23 and 24.
            fgcMBPFAO.set_TextMatrix(6, fgcMBPFAO.ColumnCollection.IndexOf("74"), MdiTrading.resources.GetString("TBQty"));
            fgcMBPFAO.set_TextMatrix(6, fgcMBPFAO.ColumnCollection.IndexOf("9"), MdiTrading.resources.GetString("TSQty"));

            // Row 7 exists only in the 8-row layout, which is why these labels and the bolding
            // below depend on b_rowCount.
            if (b_rowCount)
            {
                fgcValues.SetData(7, fgcValues.ColumnCollection.IndexOf("0"), "DPR");
                fgcValues.SetData(7, fgcValues.ColumnCollection.IndexOf("2"), "Spot");
                fgcValues.SetData(7, fgcValues.ColumnCollection.IndexOf("4"), "OI");
            }

            if (b_rowCount)
            {
                fgcMBPFAO.set_Cell(C1.Win.C1FlexGrid.Classic.CellPropertySettings.flexcpFontBold, 6, fgcMBPFAO.ColumnCollection.IndexOf("74"), true);
                fgcMBPFAO.set_Cell(C1.Win.C1FlexGrid.Classic.CellPropertySettings.flexcpFontBold, 6, fgcMBPFAO.ColumnCollection.IndexOf("9"), true);
            }
            for (int i = 0; i < fgcValues.Rows; i++)
            {
                fgcValues.set_Cell(C1.Win.C1FlexGrid.Classic.CellPropertySettings.flexcpFontBold, i, fgcValues.ColumnCollection.IndexOf("0"), true);
                fgcValues.set_Cell(C1.Win.C1FlexGrid.Classic.CellPropertySettings.flexcpFontBold, i, fgcValues.ColumnCollection.IndexOf("2"), true);
                fgcValues.set_Cell(C1.Win.C1FlexGrid.Classic.CellPropertySettings.flexcpFontBold, i, fgcValues.ColumnCollection.IndexOf("4"), true);
            }
            // Free merging on rows 5 and 6 lets the sector and subsector text span the ranges set
            // up next.
            fgcValues.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Free;
            fgcValues.set_MergeRow(5, true);
            fgcValues.set_MergeRow(6, true);

            // Right-to-left layout mirrors the ranges: labels sit in columns 5 to 4 and values in
            // columns 3 to 0.
            if (MdiTrading.Arabic)
            {
                rngsector = fgcValues.GetCellRange(5, 5, 5, 4);
                rngsubsect = fgcValues.GetCellRange(6, 5, 6, 4);
                rngsectVal = fgcValues.GetCellRange(5, 3, 5, 0);
                rngsubsectVal = fgcValues.GetCellRange(6, 3, 6, 0);

            }
            else
            {
                rngsector = fgcValues.GetCellRange(5, 0, 5, 1);
                rngsubsect = fgcValues.GetCellRange(6, 0, 6, 1);
                rngsectVal = fgcValues.GetCellRange(5, 2, 5, 5);
                rngsubsectVal = fgcValues.GetCellRange(6, 2, 6, 5);

                rngIlliquidScrip = fgcValues.GetCellRange(5, 4);
                rngIlliquidScripVal = fgcValues.GetCellRange(5, 5);

            }

            // For the "FO" test segment the sector labels are blanked, and Subscribe skips writing
            // sector values as well.
            if (MdiTrading.TestSegment.Equals("FO"))
            {
                rngsector.Data = "";
                rngsubsect.Data = "";
            }
            else
            {
                rngsector.Data = MdiTrading.resources.GetString("Sector");
                rngsubsect.Data = MdiTrading.resources.GetString("Subsector");
            }

            rngsector.StyleNew.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
            rngsubsect.StyleNew.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
            rngsectVal.StyleNew.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
            rngsubsectVal.StyleNew.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;

            // Colours depth rows 1 to Rows-3; with 7 rows that is rows 1 to 4. Columns "74", "6"
            // and "7" are blue and "9", "8" and "75" are red.
            for (int a = 1; a < fgcMBPFAO.Rows - 2; a++)
            {
                fgcMBPFAO.set_Cell(C1.Win.C1FlexGrid.Classic.CellPropertySettings.flexcpForeColor, a, fgcMBPFAO.ColumnCollection.IndexOf("74"), System.Drawing.Color.Blue);
                fgcMBPFAO.set_Cell(C1.Win.C1FlexGrid.Classic.CellPropertySettings.flexcpForeColor, a, fgcMBPFAO.ColumnCollection.IndexOf("6"), System.Drawing.Color.Blue);
                fgcMBPFAO.set_Cell(C1.Win.C1FlexGrid.Classic.CellPropertySettings.flexcpForeColor, a, fgcMBPFAO.ColumnCollection.IndexOf("7"), System.Drawing.Color.Blue);
                fgcMBPFAO.set_Cell(C1.Win.C1FlexGrid.Classic.CellPropertySettings.flexcpForeColor, a, fgcMBPFAO.ColumnCollection.IndexOf("9"), System.Drawing.Color.Red);
                fgcMBPFAO.set_Cell(C1.Win.C1FlexGrid.Classic.CellPropertySettings.flexcpForeColor, a, fgcMBPFAO.ColumnCollection.IndexOf("8"), System.Drawing.Color.Red);
                fgcMBPFAO.set_Cell(C1.Win.C1FlexGrid.Classic.CellPropertySettings.flexcpForeColor, a, fgcMBPFAO.ColumnCollection.IndexOf("75"), System.Drawing.Color.Red);
            }

        }

        /// <summary>
        /// Fills cmbSymbol with every symbol of the selected exchange through the helper's ref
        /// call. Selecting index 0 raises SelectedIndexChanged, which runs
        /// cmbSymbol_SelectionChangeCommitted and, for CM exchanges, LoadSeries.
        /// </summary>
        public void LoadCMSymbol()
        {
            ExchangeHelper exchange;
            if (cmbExchange.SelectedItem != null)
            {
                string Exchange = cmbExchange.SelectedItem.ToString();

                if (MdiTrading.CurrentExchanges.ContainsKey(Exchange))
                {
                    exchange = MdiTrading.CurrentExchanges[Exchange];
                }
                else
                {
                    return;
                }
                cmbSymbol.Items.Clear();
                exchange.SetAllSymbols(ref cmbSymbol);
                cmbSymbol.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Reads both the exchange and symbol selections without null checks, so callers check
        /// cmbSymbol.SelectedItem first; the helper fills cmbSeries for that symbol.
        /// </summary>
        private void LoadSeries()
        {
            ExchangeHelper exchange;
            string Exchange = cmbExchange.SelectedItem.ToString();
            string strSym = cmbSymbol.SelectedItem.ToString();
            if (MdiTrading.CurrentExchanges.ContainsKey(Exchange))
            {
                exchange = MdiTrading.CurrentExchanges[Exchange];
            }
            else
            {
                return;
            }

            exchange.GetSeriesCombo(ref cmbSeries,strSym);

        }
        /// <summary>
        /// Clears the symbol, date and strike combos before anything else, so no stale entries
        /// survive an instrument-type change even when the exchange lookup fails. Selecting the
        /// first symbol starts the cascade into dates; an empty list leaves nothing selected.
        /// </summary>
        public void LoadSymbol()
        {
            cmbSymbol.Items.Clear();
            cmbSymbol.Text = "";
            cmbDate.Items.Clear();
            cmbStrike.Items.Clear();

            if (cmbInstType.SelectedItem != null)
            {
                ExchangeHelper exchange;
                string Exchange = cmbExchange.SelectedItem.ToString();

                if (MdiTrading.CurrentExchanges.ContainsKey(Exchange))
                {
                    exchange = MdiTrading.CurrentExchanges[Exchange];
                }
                else
                {
                    return;
                }
                exchange.GetSymbolList(cmbInstType.SelectedItem.ToString(), ref a_SymList);
                foreach (string sym in a_SymList)
                {
                    cmbSymbol.Items.Add(sym);
                }
                if (cmbSymbol.Items.Count > 0)
                    cmbSymbol.SelectedIndex = 0;


            }
        }
        /// <summary>
        /// Fills expiry dates for the selected symbol and instrument type. Selecting index 0 raises
        /// cmbDate_SelectedIndexChanged, which loads strikes for option types.
        /// </summary>
        public  void LoadDates()
        {
            cmbDate.Items.Clear();
            string Exchange = cmbExchange.SelectedItem.ToString();
            ExchangeHelper exchange = null;
            string strSym = cmbSymbol.SelectedItem.ToString();
            if (MdiTrading.CurrentExchanges.ContainsKey(Exchange))
            {
                exchange = MdiTrading.CurrentExchanges[Exchange];
            }

            if ((cmbInstType.SelectedItem != null) && (cmbSymbol.SelectedItem != null))
            {
                exchange.GetDates(strSym, cmbInstType.SelectedItem.ToString(), ref a_DateList);
                foreach (string date in a_DateList)
                {
                    cmbDate.Items.Add(date);
                }
                if (cmbDate.Items.Count > 0)
                    cmbDate.SelectedIndex = 0;

            }

        }
        /// <summary>
        /// Enables the strike combo and reloads it only when type, symbol and a non-empty date are
        /// selected; otherwise it is left enabled but empty.
        /// </summary>
        public void LoadStrikePrice()
        {
            cmbStrike.Enabled = true;
            cmbStrike.Items.Clear();
            string Exchange = cmbExchange.SelectedItem.ToString();
            ExchangeHelper exchange = null;
            if (MdiTrading.CurrentExchanges.ContainsKey(Exchange))
            {
                exchange = MdiTrading.CurrentExchanges[Exchange];
            }
            List<double> strikeValues = new List<double>();
            if ((cmbInstType.SelectedItem != null) && (cmbSymbol.SelectedItem != null) && (cmbDate.SelectedItem != null) && (!cmbDate.SelectedItem.Equals("")))
            {
                strikeValues.Clear();
                exchange.GetStrikes(cmbSymbol.SelectedItem.ToString(), cmbInstType.SelectedItem.ToString(), cmbDate.SelectedItem.ToString(), ref a_strikeList);
                foreach (string date in a_strikeList)
                {
                    cmbStrike.Items.Add(date);
                }
                if (cmbStrike.Items.Count > 0)
                    cmbStrike.SelectedIndex = 0;

            }

        }
        /// <summary>
        /// Runs when the instrument type changes, either from the user or through
        /// cmbInstType_SelectedIndexChanged. It empties every downstream combo, enables them all,
        /// then narrows by prefix: "OPT" offers CE, PE, CA and PA, "FUT" disables strike and option
        /// type, and other types also disable expiry.
        /// </summary>
        private void cmbInstType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (cmbInstType.SelectedItem != null)
            {
                cmbSymbol.SelectedIndex = -1;
                cmbSymbol.Items.Clear();
                cmbDate.SelectedIndex = -1;
                cmbDate.Items.Clear();
                cmbStrike.SelectedIndex = -1;
                cmbStrike.Items.Clear();
                cmbOptType.SelectedIndex = -1;
                cmbOptType.Items.Clear();
                cmbOptType.Enabled = true;
                cmbStrike.Enabled = true;
                cmbDate.Enabled = true;
                if (cmbInstType.SelectedItem.ToString().StartsWith("OPT"))
                {
                    cmbStrike.Enabled = true;
                    cmbOptType.Enabled = true;
                    cmbOptType.SelectedIndex = -1;
                    cmbOptType.Items.Clear();
                    cmbOptType.Items.Add("CE");
                    cmbOptType.Items.Add("PE");
                    cmbOptType.Items.Add("CA");
                    cmbOptType.Items.Add("PA");
                }
                else if (cmbInstType.SelectedItem.ToString().StartsWith("FUT"))
                {
                    cmbOptType.Enabled = false;
                    cmbStrike.Enabled = false;
                }
                else
                {
                    cmbDate.Enabled = false;
                    cmbStrike.Enabled = false;
                    cmbOptType.Enabled = false;
                }
                if (cmbInstType.SelectedItem != null)
                {
                    LoadSymbol();
                    // Option type is left unselected after the reload, so addSymol asks for one
                    // before subscribing an option.
                    cmbOptType.SelectedIndex = -1;
                }
                // After the initial load, choosing a type other than the subscribed one resets
                // both grids at once, instead of leaving the old instrument's data on screen.
                if (b_AfterLoad)
                {
                    if (m_record.p_instType != cmbInstType.SelectedItem.ToString())
                    {
                        ResetFAOMBPContent();
                    }
                }
            }
        }

        /// <summary>
        /// FO exchanges reload expiry dates for the new symbol, and CM exchanges reload series; any
        /// other exchange type only gets the reset check at the end.
        /// </summary>
        private void cmbSymbol_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ExchangeHelper exchange;
            string Exchange = cmbExchange.SelectedItem.ToString();
            if (MdiTrading.CurrentExchanges.ContainsKey(Exchange))
            {
                exchange = MdiTrading.CurrentExchanges[Exchange];
            }
            else
            {
                return;
            }
            if (exchange.SetGetExgType.Equals("FO"))
            {
                cmbDate.SelectedIndex = -1;
                cmbDate.Items.Clear();
                cmbStrike.SelectedIndex = -1;
                cmbStrike.Items.Clear();
                cmbOptType.SelectedIndex = -1;
                if ((cmbInstType.SelectedItem != null) && (cmbSymbol.SelectedItem != null))
                {
                    LoadDates();
                }
            }
            else if (exchange.SetGetExgType.Equals("CM"))
            {
                if (cmbSymbol.SelectedItem != null)
                    LoadSeries();
            }
            if ((cmbSymbol.SelectedItem != null) && b_AfterLoad)
            {
                if (m_record.p_strName != cmbSymbol.SelectedItem.ToString())
                {
                    ResetFAOMBPContent();
                }
            }

        }
        /// <summary>
        /// Set by ResetFAOMBPContent and cleared at the end of a successful Subscribe; while it is
        /// set, both UpdateWatch overloads discard incoming data.
        /// </summary>
        bool IsResetContent = false;
        /// <summary>
        /// Clears strike and option type, loads strikes for option types only, and after load
        /// resets the grids when the committed expiry differs from the subscribed one.
        /// </summary>
        private void cmbDate_SelectionChangeCommitted(object sender, EventArgs e)
        {
            cmbStrike.SelectedIndex = -1;
            cmbStrike.Items.Clear();
            cmbOptType.SelectedIndex = -1;
            if ((cmbInstType.SelectedItem != null) && (cmbSymbol.SelectedItem != null))
            {
                if (cmbInstType.SelectedItem.ToString().StartsWith("OPT"))
                {
                    LoadStrikePrice();
                }
                if (b_AfterLoad)
                {
                    if (m_record.p_expDate != cmbDate.SelectedItem.ToString())
                    {
                        ResetFAOMBPContent();
                    }
                }
            }
        }

        /// <summary>
        /// Validates the combos in a fixed order (type, symbol, date, strike, option type) and
        /// stops at the first empty one with a warning; only enabled combos are required. The
        /// choice is then stored in fgcFaoSymbols row 1 and read back as strings, with disabled
        /// fields stored as empty strings, which Subscribe treats as "matches anything" when
        /// deciding whether the instrument changed.
        /// </summary>
        public void addSymol()
        {
            string Exchange = "";
            string symbolName = "";
            string InstType = "";
            string expDate = "";
            string strikePrice = "";
            string optionType = "";
            string Series="";

            if (cmbExchange.SelectedItem != null)
            {
                Exchange = cmbExchange.SelectedItem.ToString();
            }
            else
            {
                return;
            }
            if (MdiTrading.CurrentExchanges.ContainsKey(Exchange))
            {
                ExchangeHelper exchange = MdiTrading.CurrentExchanges[Exchange];
            }
            else
            {
                return;
            }
            if (cmbInstType.Enabled)
            {
                if (cmbInstType.SelectedItem == null)
                {
                    System.Windows.Forms.MessageBox.Show(MdiTrading.resources.GetString("message60"), MdiTrading.resources.GetString("message61"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    return;
                }
            }
            if (cmbSymbol.SelectedItem == null)
            {
                System.Windows.Forms.MessageBox.Show(MdiTrading.resources.GetString("message62"), MdiTrading.resources.GetString("message61"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                return;
            }
            if (cmbDate.Enabled)
            {
                if (cmbDate.SelectedItem == null)
                {
                    System.Windows.Forms.MessageBox.Show(MdiTrading.resources.GetString("message63"), MdiTrading.resources.GetString("message61"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    return;
                }
            }
            if (cmbStrike.Enabled)
            {
                if (cmbStrike.SelectedItem == null)
                {
                    System.Windows.Forms.MessageBox.Show(MdiTrading.resources.GetString("message64"), MdiTrading.resources.GetString("message61"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    return;
                }
            }
            if (cmbOptType.Enabled)
            {
                if (cmbOptType.SelectedItem == null)
                {
                    System.Windows.Forms.MessageBox.Show(MdiTrading.resources.GetString("message65"), MdiTrading.resources.GetString("message61"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    return;
                }
            }
            fgcFaoSymbols.SetData(1, "Exg", Exchange);
            fgcFaoSymbols.SetData(1, "symbol", cmbSymbol.SelectedItem);
            symbolName = fgcFaoSymbols.GetData(1, "symbol").ToString();
            if (cmbInstType.Enabled)
            {
                fgcFaoSymbols.SetData(1, "instType", cmbInstType.SelectedItem);
                InstType = fgcFaoSymbols.GetData(1, "instType").ToString();
            }
            else
            {
                InstType = "";
                fgcFaoSymbols.SetData(1, "instType", InstType);
            }
            if (cmbDate.Enabled)
            {
                fgcFaoSymbols.SetData(1, "expDate", cmbDate.SelectedItem);
                expDate = fgcFaoSymbols.GetData(1, "expDate").ToString();
            }
            else
            {
                expDate = "";
                fgcFaoSymbols.SetData(1, "expDate", expDate);
            }
            if (cmbStrike.Enabled)
            {
                fgcFaoSymbols.SetData(1, "strikePrice", cmbStrike.SelectedItem);
                strikePrice = fgcFaoSymbols.GetData(1, "strikePrice").ToString();
            }
            else
            {
                strikePrice = "";
                fgcFaoSymbols.SetData(1, "strikePrice", strikePrice);
            }
            if (cmbOptType.Enabled)
            {
                fgcFaoSymbols.SetData(1, "optType", cmbOptType.SelectedItem);
                optionType = fgcFaoSymbols.GetData(1, "optType").ToString();
            }
            else
            {
                optionType = "";
                fgcFaoSymbols.SetData(1, "optType", optionType);
            }
            // Series is required only when its combo is enabled, and then it is read without a
            // null check.
            if (cmbSeries.Enabled)
            {
                Series = cmbSeries.SelectedItem.ToString();
            }
            else
            {
                Series = "";
            }
            // Labels are re-applied before subscribing because Subscribe overwrites some of them
            // according to the exchange type.
            setFlexGrid();
            Subscribe(Exchange, InstType, symbolName, expDate, strikePrice, optionType, Series);

        }

        ///<summary>
        ///A method representing when is in Subscribe button is clicked.
        ///</summary>

        private void btnRefresh_Click(object sender, System.EventArgs e)
        {
            // Refresh re-runs the full validation and subscription; Subscribe returns early when
            // nothing changed.
            addSymol();
        }

        /// <summary>
        /// Makes a change to the type selection made in code behave like a user commit, but only
        /// for FO exchanges, since CM exchanges keep the type combo disabled.
        /// </summary>
        private void cmbInstType_SelectedIndexChanged(object sender, EventArgs e)
        {
            ExchangeHelper exchange;
            if (cmbExchange.SelectedItem != null)
            {
                string Exchange = cmbExchange.SelectedItem.ToString();

                if (MdiTrading.CurrentExchanges.ContainsKey(Exchange))
                {
                    exchange = MdiTrading.CurrentExchanges[Exchange];
                }
                else
                {
                    return;
                }

                if (exchange.SetGetExgType.Equals("FO"))
                {
                    if (cmbInstType.SelectedItem != null)
                        cmbInstType_SelectionChangeCommitted(null, null);
                }
            }

        }

        /// <summary>
        /// Forwards a symbol change made in code to the commit handler, ignoring a cleared or empty
        /// selection.
        /// </summary>
        private void cmbSymbol_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbSymbol.SelectedItem != null)
                if (!cmbSymbol.SelectedItem.Equals(""))
                    cmbSymbol_SelectionChangeCommitted(sender, e);
        }

        /// <summary>
        /// Switches both records to a new instrument. It returns at once when the symbol is empty
        /// or the request matches the current record; otherwise it resets the grids, copies the
        /// keys into both records, sets the display format, obtains both RICs, fills header and
        /// label cells according to the exchange type, and finally swaps the subscriptions through
        /// the two updaters.
        /// </summary>
        public void Subscribe(string Exchange, string InstType, string symbolName, string expDate, string strikePrice, string optionType, string series)
        {
            SelectedSymbol sym = new SelectedSymbol();
            SortedList fidList = new SortedList();
            string strProductType = "";
            if (symbolName != null && symbolName != "")
            {
                // Empty arguments act as wildcards here: with the same symbol and exchange, an
                // InstType of "" matches any subscribed type, so a request that differs only in
                // blank fields changes nothing.
                if (symbolName.Equals(m_record.p_strName))
                {
                    if ((Exchange.Equals(m_record.p_Exchange)) && ((InstType.Equals("")) || (InstType.Equals(m_record.p_instType))) && ((expDate.Equals("")) || (expDate.Equals(m_record.p_expDate))) && ((strikePrice.Equals("")) || (strikePrice.Equals(m_record.p_strikePrice))) && ((optionType.Equals("")) || (optionType.Equals(m_record.p_optType)))&& ((series.Equals(""))|| (series.Equals(m_record.p_strSeries))))
                    {
                        return;
                    }
                }
                // The reset comes before the keys are overwritten, and it sets IsResetContent so
                // that updates for the old instrument are dropped until the new subscription is in
                // place.
                ResetFAOMBPContent();

                m_record.p_Exchange = Exchange;
                m_record.p_instType = InstType;
                m_record.p_strName = symbolName;
                m_record.p_expDate = expDate;
                m_record.p_strikePrice = strikePrice;
                m_record.p_optType = optionType;
                m_record.p_strSeries = series;
                
                m_MWrecord.p_Exchange = Exchange;
                m_MWrecord.p_instType = InstType;
                m_MWrecord.p_strName = symbolName;
                m_MWrecord.p_expDate = expDate;
                m_MWrecord.p_strikePrice = strikePrice;
                m_MWrecord.p_optType = optionType;
                m_MWrecord.p_strSeries = series;
                
                sym.strExchange = Exchange;
                sym.strInstType = InstType;
                sym.strSymbol = symbolName;
                sym.strExpDate = expDate;
                sym.strStrike = strikePrice;
                sym.strOptType = optionType;
                sym.strSeries = series;
                ExchangeHelper exchange;
                // An exchange that is not loaded returns after the reset and the key copy, so the
                // grids stay cleared and nothing new is subscribed.
                if (MdiTrading.CurrentExchanges.ContainsKey(Exchange))
                {
                    exchange = MdiTrading.CurrentExchanges[Exchange];
                }
                else
                {
                    return;
                }

                Symbol sm = exchange.GetSymbol(symbolName);


                int intVenuewiseVal = 0;
                String temp = sm.DecimalLocator.ToString();
                bool FBSE = false;
                // For a venue containing "FBSEFO", the display format is the first digit of the
                // symbol's DecimalLocator minus one; a locator starting with "3" gives 2.
                if (exchange.SetGetVenue.Contains("FBSEFO"))
                {
                    FBSE = true;
                    
                }
                if (FBSE)
                {
                    intVenuewiseVal = temp[0] - '0' - 1;
                }
                else
                {
                    for (int i = 0; i < temp.Length - 1; i++)
                    {
                        if (temp[1] == '0')
                        {
                            intVenuewiseVal++;
                        }
                    }
                }
                // Both records get the same display format, and SetFieldDisplayFormat applies it
                // before any data is shown.
                m_record.setVenueDisplayFormat = intVenuewiseVal;
                m_record.SetFieldDisplayFormat();
                m_MWrecord.setVenueDisplayFormat = intVenuewiseVal;
                m_MWrecord.SetFieldDisplayFormat();

                // GetRIC fills p_RIC on each record, using "MB" for the depth record and "FD" for
                // the quote record. This must happen before OnSubscribeUnSubscribe below, which
                // subscribes to the RIC now in the record.
                exchange.GetRIC(ref this.m_record, "MB");

                exchange.GetRIC(ref this.m_MWrecord, "FD");
                if (exchange.SetGetExgType.Equals("FO"))
                {
                    Symbol a_FOsym;
                    a_FOsym = exchange.GetSymbol(symbolName);
                    // A symbol not found returns before subscribing, leaving the grids reset and
                    // IsResetContent set, so no updates are shown.
                    if (a_FOsym == null)
                    {
                        return;
                    }
                    if (a_FOsym.Sector != null)
                    {
                        strSector = a_FOsym.Sector.ToString();
                    }
                    if (a_FOsym.SubSector != null)
                    {
                        strSubSector = a_FOsym.SubSector.ToString();
                    }
                    string month;
                    string year;
                    if (expDate.Length >= 7)
                    {
                        month = expDate.Substring(2, 3).ToString().ToUpper();
                        year = expDate.Substring(5, 2).ToString();
                    }
                    // Builds the FO title from symbol, expiry and a space, followed by "FUT" for
                    // futures or by strike and option type otherwise; symbol "ABC", expiry "D",
                    // strike "100" and option "CE" give "ABCD 100CE".
                    strindustry = symbolName + expDate + " ";
                    if (InstType.StartsWith("FUT"))
                    {
                        strindustry += "FUT";
                    }
                    else
                    {
                        strindustry += strikePrice + optionType;
                    }
                    if (!MdiTrading.TestSegment.Equals("FO"))
                    {
                        rngsectVal.Data = strSector;
                        rngsubsectVal.Data = strSubSector;
                    }
                    s = MdiTrading.resources.GetString("FAOMBPFO");
                    this.Text = tslMBPAll.Text = s + " - " + strindustry;
                    // FO reuses rows 2 to 4 of label column "4" for other fields and blanks their
                    // values in rows 2 and 3; the illiquid cells are cleared because they apply
                    // only to the non-FO path.
                    fgcValues.set_TextMatrix(2, fgcValues.ColumnCollection.IndexOf("4"), MdiTrading.resources.GetString("CONH"));
                    fgcValues.set_TextMatrix(3, fgcValues.ColumnCollection.IndexOf("4"), MdiTrading.resources.GetString("CONL"));
                    fgcValues.set_TextMatrix(4, fgcValues.ColumnCollection.IndexOf("4"), MdiTrading.resources.GetString("LUTIME"));
                    fgcValues.set_TextMatrix(2, fgcValues.ColumnCollection.IndexOf("5"), "");
                    fgcValues.set_TextMatrix(3, fgcValues.ColumnCollection.IndexOf("5"), "");
                    rngIlliquidScrip.Data = "";
                    rngIlliquidScripVal.Data = "";

                }
                else
                {
                    Symbol a_FOsym;

                    // The non-FO path looks up the symbol by the scrip code on m_MWrecord, which
                    // is read after GetRIC has run on that record.
                    a_FOsym = exchange.GetSymbolByScripCode(m_MWrecord.p_strScripcode);
                    if (a_FOsym == null)
                    {
                        return;
                    }
                    if (a_FOsym.Sector != null)
                        strSector = a_FOsym.Sector.ToString();
                    if (a_FOsym.SubSector != null)
                        strSubSector = a_FOsym.SubSector.ToString();
                    if (a_FOsym.SymbolFullName != null)
                        strindustry = a_FOsym.SymbolFullName.ToString();
                    if (!MdiTrading.TestSegment.Equals("FO"))
                    {
                        rngsectVal.Data = strSector;
                        rngsubsectVal.Data = strSubSector;
                    }
                    s = MdiTrading.resources.GetString("FAOMBPCM");
                    strIlliquidScrips = exchange.GetIlliquidScripsScripcode(strProductType);
                    // The illiquid label appears only when the helper returns non-empty text,
                    // while the value cell is always overwritten.
                    if (strIlliquidScrips != "")
                    {
                        rngIlliquidScrip.Data = MdiTrading.resources.GetString("Illiquid");
                    }
                    rngIlliquidScripVal.Data = strIlliquidScrips;
                    this.Text = s + " - " + strindustry;
                    fgcValues.set_TextMatrix(2, fgcValues.ColumnCollection.IndexOf("4"),MdiTrading.resources.GetString("52WH"));
                    fgcValues.set_TextMatrix(3, fgcValues.ColumnCollection.IndexOf("4"), MdiTrading.resources.GetString("52WL"));
                    fgcValues.set_TextMatrix(4, fgcValues.ColumnCollection.IndexOf("4"), MdiTrading.resources.GetString("Face Value"));
                    // Each of these symbol values is written only when present; a missing one
                    // keeps the cell's previous content.
                    if (a_FOsym.m_52WeekHigh != null)
                        fgcValues.set_TextMatrix(2, fgcValues.ColumnCollection.IndexOf("5"), a_FOsym.m_52WeekHigh);
                    if (a_FOsym.m_52WeekLow != null)
                        fgcValues.set_TextMatrix(3, fgcValues.ColumnCollection.IndexOf("5"), a_FOsym.m_52WeekLow);
                    if (a_FOsym.Facevalue != null)
                        fgcValues.set_TextMatrix(4, fgcValues.ColumnCollection.IndexOf("5"), a_FOsym.Facevalue);
                }
                // The header lists every key separated by spaces, blank ones included, for example
                // "prefix - EXG ABC  FUTX D  " for a future with no series, strike or option type.
                tslMBPAll.Text = s + " - " + Exchange + " " + symbolName + " " + series + " " + InstType + " " + expDate + " " + strikePrice + " " + optionType;
                b_IsMbpInitialData = true;
                IsResetContent = false;
                // Each updater receives the previous RIC by ref, which is an empty string on the
                // first call; only after that are the new RICs stored as the "old" ones for the
                // next switch.
                m_recUpdate.OnSubscribeUnSubscribe(ref oldRicMbp);
                m_MWrecUpdate.OnSubscribeUnSubscribe(ref oldRicWatch);
                oldRicMbp = m_record.p_RIC;
                oldRicWatch = m_MWrecord.p_RIC;
            }
        }

        /// <summary>
        /// Blanks both grids and both records for a new instrument and sets IsResetContent so
        /// UpdateWatch ignores data until Subscribe completes. It returns at once on a disposed
        /// form, because FormClosing and late updates can reach it then.
        /// </summary>
        public void ResetFAOMBPContent()
        {
            if (this.IsDisposed)
                return;
            b_IsMbpInitialData = false;
            if (FAOMBPForm.b_rowCount)
            {
                // Clears the depth levels in rows 1 to Rows-2 across all columns, then blanks
                // columns "6" and "8" of the last two rows, which include the totals written from
                // fids 23 and 24.
                fgcMBPFAO.Clear(C1.Win.C1FlexGrid.ClearFlags.Content, 1, 0, fgcMBPFAO.Rows - 2, fgcMBPFAO.Cols - 1);
                fgcMBPFAO.set_TextMatrix(fgcMBPFAO.Rows - 1, fgcMBPFAO.ColumnCollection.IndexOf("6"), "");
                fgcMBPFAO.set_TextMatrix(fgcMBPFAO.Rows - 1, fgcMBPFAO.ColumnCollection.IndexOf("8"), "");
                fgcMBPFAO.set_TextMatrix(fgcMBPFAO.Rows - 2, fgcMBPFAO.ColumnCollection.IndexOf("6"), "");
                fgcMBPFAO.set_TextMatrix(fgcMBPFAO.Rows - 2, fgcMBPFAO.ColumnCollection.IndexOf("8"), "");
            }
            else
            {
                fgcMBPFAO.Clear(C1.Win.C1FlexGrid.ClearFlags.Content, 1, 0, fgcMBPFAO.Rows - 2, fgcMBPFAO.Cols - 1);
                fgcMBPFAO.set_TextMatrix(fgcMBPFAO.Rows - 1, fgcMBPFAO.ColumnCollection.IndexOf("6"), "");
                fgcMBPFAO.set_TextMatrix(fgcMBPFAO.Rows - 1, fgcMBPFAO.ColumnCollection.IndexOf("8"), "");
                fgcMBPFAO.set_TextMatrix(fgcMBPFAO.Rows - 2, fgcMBPFAO.ColumnCollection.IndexOf("6"), "");
                fgcMBPFAO.set_TextMatrix(fgcMBPFAO.Rows - 2, fgcMBPFAO.ColumnCollection.IndexOf("8"), "");
            }
            // Fills the quote value columns "1", "3" and "5" with the MdiTrading.strDigits
            // placeholder for rows 0 to Rows-4: rows 0 to 4 with 8 rows, rows 0 to 3 with 7.
            for (int a = 0; a < fgcValues.Rows - 3; a++)
            {
                fgcValues.set_TextMatrix(a, fgcValues.ColumnCollection.IndexOf("1"), MdiTrading.strDigits);
                fgcValues.set_TextMatrix(a, fgcValues.ColumnCollection.IndexOf("3"), MdiTrading.strDigits);
            }
            for (int a = 0; a < fgcValues.Rows - 3; a++)
            {
                fgcValues.set_TextMatrix(a, fgcValues.ColumnCollection.IndexOf("5"), MdiTrading.strDigits);
            }
            rngsectVal.Data = "";
            rngsubsectVal.Data = "";
            rngIlliquidScripVal.Data = "";

            // Records are reset only once they have a RIC, which Subscribe assigns through GetRIC.
            if (m_record.p_RIC != null)
                m_record.ResetContent();
            if (m_MWrecord.p_RIC != null)
                m_MWrecord.ResetContent();
            this.Text = MdiTrading.resources.GetString("FAOMBPCM");
            IsResetContent = true;
        }

        /// <summary>
        /// Each record is unsubscribed and reset only if it holds a non-empty RIC, so calling this
        /// before any subscription just blanks the grids.
        /// </summary>
        public void UnSubscribe()
        {
            if (m_record.p_RIC != null && !m_record.p_RIC.Equals(""))
            {
                m_recUpdate.UnSubscribe();
                m_record.ResetContent();
            }
            if (m_MWrecord.p_RIC != null && !m_MWrecord.p_RIC.Equals(""))
            {
                m_MWrecUpdate.UnSubscribe();
                m_MWrecord.ResetContent();
            }
            ResetFAOMBPContent();
        }


        delegate void TimerDelegate();
        /// <summary>
        /// Used to re-post the dictionary overload of UpdateWatch onto the UI thread.
        /// </summary>
        private delegate void DoUpdateArrayDelegate(Dictionary<int, System.Collections.ArrayList> a_arrMbpList);
        /// <summary>
        /// delagate for receiving the records form UpdateWatch array
        /// </summary>
        /// <param name="a_rec"></param>
        private delegate void DoUpdateDelegate(CiRecord a_rec);

        #region  Update Watch
        /// <summary>
        /// Fills the market depth grid.
        /// </summary>
        /// <param name="a_arrMbpList">list contains fid values.</param>
        public override void UpdateWatch(Dictionary<int, System.Collections.ArrayList> a_arrMbpList)
        {
            // When called off the UI thread, BeginInvoke queues the same call and returns at once;
            // the queued call does the grid work on the UI thread.
            if (this.InvokeRequired)
            {
                DoUpdateArrayDelegate del = new DoUpdateArrayDelegate(UpdateWatch);
                this.BeginInvoke(del, new object[] { a_arrMbpList });
            }
            else
            {
                // Lists arriving between a reset and the next Subscribe belong to the previous
                // instrument and are dropped.
                if (IsResetContent)
                    return;
                ArrayList a_List;
                fgcMBPFAO.SuspendLayout();

                foreach (int i in a_arrMbpList.Keys)
                {
                    b_IsMbpInitialData = false;
                    a_List = a_arrMbpList[i];

                    // Each dictionary key is a fid whose text is a depth-grid column key; fids
                    // without a column return -1 and are skipped.
                    int iCol = fgcMBPFAO.ColumnCollection.IndexOf(i.ToString());
                    if (iCol > -1 && !this.IsDisposed)
                    {
                        // The column's rows 1 to 5 are cleared first, so a list shorter than last
                        // time leaves no stale levels below it.
                        fgcMBPFAO.Clear(C1.Win.C1FlexGrid.ClearFlags.Content, 1, iCol, 5, iCol);

                        // Entries go into rows 1 upward, limited by both list length and grid
                        // rows; a 3-entry list fills rows 1 to 3 and leaves rows 4 and 5 empty.
                        for (int iRow = 1; iRow < fgcMBPFAO.Rows && iRow <= a_List.Count; iRow++)
                        {
                            // Doubles are formatted with the shared nPrecision format string, and
                            // other types are stored as they arrive.
                            fgcMBPFAO.SetData(iRow, iCol, a_List[iRow - 1].GetType() == typeof(double) ? ((double)a_List[iRow - 1]).ToString(nPrecision) : a_List[iRow - 1]);
                        }


                        // For keys 6 to 9 only the top-level entry is kept, as the values
                        // CheckChangesMBP compares against.
                        switch (i)
                        {
                            case 6: strBBQ = a_List[0].ToString();
                                break;
                            case 7: strBBP = a_List[0].ToString();
                                break;
                            case 8: strBSQ = a_List[0].ToString();
                                break;
                            case 9: strBSP = a_List[0].ToString();
                                break;
                            default: break;
                        }


                    }





                }
                fgcMBPFAO.ResumeLayout();

            }
        }

        /// <summary>
        /// Sets the arrow image on the first quote cell from the indicator: 'E', 'U' and 'D' each
        /// map to one image, and any other character leaves the current image in place.
        /// </summary>
        public void SetIndicatorImage(char indicator)
        {
            if (indicator.Equals('E'))
            {
                System.Drawing.Image colImg = global::Trading.Properties.Resources.normalarrow;
                fgcValues.SetCellImage(0, fgcValues.ColumnCollection.IndexOf("0"), colImg);
            }
            else if (indicator.Equals('U'))
            {
                System.Drawing.Image colImg = global::Trading.Properties.Resources.uparrow;
                fgcValues.SetCellImage(0, fgcValues.ColumnCollection.IndexOf("0"), colImg);
            }
            else if (indicator.Equals('D'))
            {
                System.Drawing.Image colImg = global::Trading.Properties.Resources.downarrow1;
                fgcValues.SetCellImage(0, fgcValues.ColumnCollection.IndexOf("0"), colImg);
            }
        }
        /// <summary>
        /// Fills the quote values grid from a received record.
        /// </summary>
        /// <param name="a_rec"></param>
        public override void UpdateWatch(CiRecord a_rec)
        {
            // Reads the label in row 4 of column "4", which Subscribe sets by exchange type; the
            // fid 35 case below writes its value only when that label reads "LUT".
            string prevClosePrc = fgcValues.GetData(4, fgcValues.ColumnCollection.IndexOf("4")).ToString();
            CiField cf;
            string strBBPrice = " ";
            if (this.InvokeRequired)
            {
                DoUpdateDelegate del = new DoUpdateDelegate(UpdateWatch);
                this.BeginInvoke(del, new object[] { a_rec });
            }
            else
            {
                if (IsResetContent)
                    return;

                // Fields are processed in the order the record's collection returns them, and each
                // is written to a fixed quote-grid cell chosen by its fid.
                System.Collections.Generic.IList<CiField> cIfList = a_rec.GetArrayList().Values;
                fgcValues.SuspendLayout();
                double dpr1 = 0, dpr2 = 0;
                #region iterating record values
                for (int i = 0; i < cIfList.Count; i++)
                {
                    cf = cIfList[i];
                    // Sets each field's p_State to 0 as it is consumed.
                    cf.p_State = 0;
                    string strdisplayColumn = "";
                    // The per-field precision replaces the form-wide nPrecision, so later depth
                    // updates also format with the last precision seen here.
                    nPrecision = cf.SetGetPrecision;
                    strdisplayColumn = cf.p_Data.GetType() == typeof(double) ? ((double)cf.p_Data).ToString(nPrecision) : cf.p_Data.ToString();
                    switch (cf.p_Fid)
                    {
                        case 10://last Traded Price
                            // The last traded price is held back and combined with fid 20 below;
                            // this relies on fid 10 being visited before fid 20, otherwise the
                            // quantity is paired with the initial single space.
                            strBBPrice = strdisplayColumn;
                            SetIndicatorImage(cf.p_Indicator);
                            break;
                        case 11:
                            fgcValues.SetData(1, fgcValues.ColumnCollection.IndexOf("5"), strdisplayColumn);
                            break;
                        case 12:
                            fgcValues.SetData(0, fgcValues.ColumnCollection.IndexOf("5"), strdisplayColumn);
                            break;
                        case 13:
                            fgcValues.SetData(1, fgcValues.ColumnCollection.IndexOf("3"), strdisplayColumn);
                            break;
                        case 14:
                            fgcValues.SetData(2, fgcValues.ColumnCollection.IndexOf("3"), strdisplayColumn);
                            break;
                        case 15:
                            fgcValues.SetData(0, fgcValues.ColumnCollection.IndexOf("3"), strdisplayColumn);
                            break;
                        case 16:
                            fgcValues.SetData(4, fgcValues.ColumnCollection.IndexOf("3"), strdisplayColumn);
                            break;
                        case 17:
                            fgcValues.SetData(3, fgcValues.ColumnCollection.IndexOf("1"), strdisplayColumn);
                            break;
                        case 18:
                            fgcValues.SetData(2, fgcValues.ColumnCollection.IndexOf("1"), strdisplayColumn);
                            break;
                        case 19:
                            fgcValues.SetData(4, fgcValues.ColumnCollection.IndexOf("1"), strdisplayColumn);
                            break;
                        case 20://last Traded Quantity
                            // Joins quantity and price as one cell: quantity 25 with price
                            // "101.50" shows "25 @ 101.50". The quantity is the raw field data,
                            // not the formatted string.
                            strBBPrice = cf.p_Data + " @ " + strBBPrice;
                            fgcValues.SetData(0, fgcValues.ColumnCollection.IndexOf("1"), strBBPrice);
                            break;
                        case 21:
                            fgcValues.SetData(3, fgcValues.ColumnCollection.IndexOf("3"), strdisplayColumn);
                            break;
                        case 22:
                            fgcValues.SetData(1, fgcValues.ColumnCollection.IndexOf("1"), strdisplayColumn);
                            break;
                        case 23:
                            fgcMBPFAO.SetData(6, fgcMBPFAO.ColumnCollection.IndexOf("6"), strdisplayColumn);
                            break;
                        case 24:
                            fgcMBPFAO.SetData(6, fgcMBPFAO.ColumnCollection.IndexOf("8"), strdisplayColumn);
                            break;
                        case 42:
                            fgcValues.SetData(2, fgcValues.ColumnCollection.IndexOf("5"), strdisplayColumn);
                            break;
                        case 43:
                            fgcValues.SetData(3, fgcValues.ColumnCollection.IndexOf("5"), strdisplayColumn);
                            break;
                        // Only the first non-zero value of fid 72 and of fid 73 in this record is
                        // kept; both values start at 0 on every call.
                        case 72:
                            if (dpr1 == 0)
                                double.TryParse(strdisplayColumn, out dpr1);
                            break;
                        case 73:
                            if (dpr2 == 0)
                                double.TryParse(strdisplayColumn, out dpr2);
                            break;
                        // This value is shown only when the row-4 label equals "LUT".
                        case 35:
                            if (prevClosePrc.Equals("LUT"))
                                fgcValues.SetData(4, fgcValues.ColumnCollection.IndexOf("5"), strdisplayColumn);
                            break;
                        case 90:
                            // The spot value is written only when row 7 exists and its label reads
                            // "Spot", which is the 8-row layout from setFlexGrid.
                            if (fgcValues.GetData(7, fgcValues.ColumnCollection.IndexOf("2")) != null)
                            {
                                if (fgcValues.GetData(7, fgcValues.ColumnCollection.IndexOf("2")).ToString() == "Spot")
                                    fgcValues.SetData(7, fgcValues.ColumnCollection.IndexOf("3"), strdisplayColumn);
                            }
                            break;

                        case 28:
                            fgcValues.SetData(7, fgcValues.ColumnCollection.IndexOf("5"), strdisplayColumn);
                            break;

                        // These fids are accepted without being shown.
                        case 25:
                            break;
                        case 26:
                            break;
                        case 27:
                            break;
                        case 29:
                            break;
                        case 30:
                            break;
                        case 31:
                            break;
                        case 32:
                            break;
                        case 33:
                            break;
                        case 34:
                            break;
                        case 36:
                            break;
                        case 37:
                            break;
                        case 38:
                            break;
                        case 39:
                            break;
                        case 40:
                            break;
                        case 41:
                            break;
                    }
                    // When both range values have arrived, row 7 shows fid 73 then fid 72; with
                    // values 90 and 110 and format "0.00" this gives "90.00 -- 110.00".
                    if (dpr1 != 0 && dpr2 != 0)
                        fgcValues.SetData(7, fgcValues.ColumnCollection.IndexOf("1"), dpr2.ToString(nPrecision) + " -- " + dpr1.ToString(nPrecision));
                    fgcValues.ResumeLayout();
                }
                #endregion
            }
        }
        #endregion

        /// <summary>
        /// Returns true when any of the four given values differs from the cached top-level depth
        /// values, checking them in order and stopping at the first difference.
        /// </summary>
        private bool CheckChangesMBP(string a_strBBQ, string a_strBBP, string a_strBSQ, string a_strBSP)
        {
            bool flag = false;
            if (!a_strBBQ.Equals(this.strBBQ))
                flag = true;
            else if (!a_strBBP.Equals(this.strBBP))
                flag = true;
            else if (!a_strBSQ.Equals(this.strBSQ))
                flag = true;
            else if (!a_strBSP.Equals(this.strBSP))
                flag = true;
            return flag;
        }
        /// <summary>
        /// Return picks the first item starting with the typed text (FindString ignores case and
        /// returns -1 when nothing matches, which leaves no selection so addSymol warns) and then
        /// subscribes. Other keys except Escape, F5 and F6 open the drop-down when it has items.
        /// </summary>
        private void cmbSymbol_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cmbSymbol.SelectedIndex = cmbSymbol.FindString(cmbSymbol.Text);
                addSymol();
            }
            else if (e.KeyCode != Keys.Escape && e.KeyCode != Keys.F5 && e.KeyCode != Keys.F6)
            {
                if (cmbSymbol.Items.Count > 0)
                {
                    if (!cmbSymbol.DroppedDown)
                    {
                        if (e.KeyCode != Keys.Return)
                        {
                            cmbSymbol.DroppedDown = true;
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Return subscribes with the current expiry; other keys except Escape, F5 and F6 open the
        /// list.
        /// </summary>
        private void cmbDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                addSymol();
            }
            else if (e.KeyCode != Keys.Escape && e.KeyCode != Keys.F5 && e.KeyCode != Keys.F6)
            {
                if (cmbDate.Items.Count > 0)
                {
                    if (!cmbDate.DroppedDown)
                    {
                        if (e.KeyCode != Keys.Return)
                        {
                            cmbDate.DroppedDown = true;
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Same as cmbSymbol_KeyDown: a typed strike is matched by prefix on Return before
        /// subscribing.
        /// </summary>
        private void cmbStrike_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cmbStrike.SelectedIndex = cmbStrike.FindString(cmbStrike.Text);
                addSymol();
            }
            else if (e.KeyCode != Keys.Escape && e.KeyCode != Keys.F5 && e.KeyCode != Keys.F6)
            {
                if (cmbStrike.Items.Count > 0)
                {
                    if (!cmbStrike.DroppedDown)
                    {
                        if (e.KeyCode != Keys.Return)
                        {
                            cmbStrike.DroppedDown = true;
                        }
                    }
                }
            }

        }

        /// <summary>
        /// With KeyPreview on, Escape reaches this handler first; the form closes only while the
        /// static b_Active is set and the form is not hosted in a workspace.
        /// </summary>
        private void FAOMBPForm_KeyDown(object sender, KeyEventArgs e)
        {
            if ((b_Active) && (e.KeyCode == Keys.Escape))
            {
                if (pWrkSpc == null)
                {
                    Close();
                    e.Handled = false;
                }
            }
        }

        private void cmbOptType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                addSymol();
            }
        }

        /// <summary>
        /// Cancels every key except digits, control keys such as Backspace, and '.', so a typed
        /// strike can only be a decimal number.
        /// </summary>
        private void cmbStrike_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar) && (!Char.IsControl(e.KeyChar)))
                if (!e.KeyChar.Equals('.'))
                    e.Handled = true;
        }

        /// <summary>
        /// Return subscribes with the chosen series; other keys except Escape, F5 and F6 open the
        /// list.
        /// </summary>
        private void cmbSeries_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                addSymol();
            }
            else if (e.KeyCode != Keys.Escape && e.KeyCode != Keys.F5 && e.KeyCode != Keys.F6)
            {
                if (cmbSeries.Items.Count > 0)
                {
                    if (!cmbSeries.DroppedDown)
                    {
                        if (e.KeyCode != Keys.Return)
                        {
                            cmbSeries.DroppedDown = true;
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Only opens the drop-down; Return does not subscribe from this combo.
        /// </summary>
        private void cmbInstType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Escape && e.KeyCode != Keys.F5 && e.KeyCode != Keys.F6)
            {
                if (cmbInstType.Items.Count > 0)
                {
                    if (!cmbInstType.DroppedDown)
                    {
                        if (e.KeyCode != Keys.Return)
                        {
                            cmbInstType.DroppedDown = true;
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Upper-cases typed symbols so they can match list entries. The caret position is saved
        /// and restored because assigning Text moves it.
        /// </summary>
        private void cmbSymbol_TextChanged(object sender, EventArgs e)
        {
            ComboBox cmbSymbol = (ComboBox)sender;
            int intSelStart = cmbSymbol.SelectionStart;
            cmbSymbol.Text = cmbSymbol.Text.ToUpper();
            cmbSymbol.SelectionStart = intSelStart;
        }

        /// <summary>
        /// Refills the type combo from the selected exchange's segments; it does nothing when no
        /// exchange is selected or the exchange is not loaded.
        /// </summary>
        public void addInstrumentType()
        {
            ExchangeHelper exchange = null;
            string Exchange = null;
            if (cmbExchange.SelectedItem != null)
            {
                Exchange = cmbExchange.SelectedItem.ToString();

                if (MdiTrading.CurrentExchanges.ContainsKey(Exchange))
                {
                    exchange = MdiTrading.CurrentExchanges[Exchange];
                    cmbInstType.Items.Clear();
                    foreach (string str in exchange.SetGetSegments)
                    {
                        cmbInstType.Items.Add(str);
                    }


                }
            }


        }

        /// <summary>
        /// Entry point of the cascade. CM exchanges disable the derivative combos, enable series
        /// and load every symbol. FO exchanges load instrument types and select the first, which
        /// through SelectedIndexChanged loads symbols, dates and, for options, strikes.
        /// </summary>
        private void cmbExchange_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ExchangeHelper exchange;
            if (cmbExchange.SelectedItem != null)
            {
                string Exchange = cmbExchange.SelectedItem.ToString();

                if (MdiTrading.CurrentExchanges.ContainsKey(Exchange))
                {
                    exchange = MdiTrading.CurrentExchanges[Exchange];
                    // Precision follows the exchange as soon as it is chosen, before any
                    // subscription.
                    nPrecision = exchange.GetPrecision(); 
                }
                else
                {
                    return;
                }

                if (exchange.SetGetExgType.Equals("CM"))
                {
                    cmbInstType.SelectedIndex = -1;
                    cmbSymbol.Items.Clear();
                    cmbSymbol.Text = "";
                    cmbDate.Items.Clear();
                    cmbDate.Text = "";
                    cmbStrike.Items.Clear();
                    cmbStrike.Text = "";
                    cmbOptType.SelectedIndex = -1;
                    cmbInstType.Enabled = false;
                    cmbDate.Enabled = false;
                    cmbStrike.Enabled = false;
                    cmbOptType.Enabled = false;
                    cmbSeries.Items.Clear();
                    cmbSeries.Text = "";
                    cmbSeries.Enabled = true;
                    LoadCMSymbol();
                    cmbSymbol.Focus();
                }
                else
                {
                    cmbInstType.Items.Clear();
                    cmbInstType.Text = "";
                    cmbSymbol.Items.Clear();
                    cmbSymbol.Text = "";
                    cmbDate.Items.Clear();
                    cmbDate.Text = "";
                    cmbStrike.Items.Clear();
                    cmbStrike.Text = "";
                    cmbOptType.SelectedIndex = -1;
                    cmbInstType.Enabled = true;
                    cmbDate.Enabled = true;
                    addInstrumentType();
                    cmbInstType.SelectedIndex = 0;
                    cmbInstType.Focus();
                    cmbSeries.Items.Clear();
                    cmbSeries.Text = "";
                    cmbSeries.Enabled = false;
                }
                // After load, changing to an exchange other than the subscribed one clears the
                // grids straight away.
                if (b_AfterLoad)
                {
                    if (m_record.p_Exchange != cmbExchange.SelectedItem.ToString())
                    {
                        ResetFAOMBPContent();
                    }
                }
            }

        }

        /// <summary>
        /// Only opens the drop-down; a new exchange is applied through SelectionChangeCommitted or
        /// on leaving the combo.
        /// </summary>
        private void cmbExchange_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Escape && e.KeyCode != Keys.F5 && e.KeyCode != Keys.F6)
            {
                if (cmbExchange.Items.Count > 0)
                {
                    if (!cmbExchange.DroppedDown)
                    {
                        if (e.KeyCode != Keys.Return)
                        {
                            cmbExchange.DroppedDown = true;
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Forwards an expiry change made in code to the commit handler, ignoring a cleared or
        /// empty selection.
        /// </summary>
        private void cmbDate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbDate.SelectedItem != null)
                if (!cmbDate.SelectedItem.Equals(""))
                    cmbDate_SelectionChangeCommitted(sender, e);
        }

        /// <summary>
        /// Selects the item whose text exactly matches what was typed and puts the caret at the
        /// end; text without an exact match is left as it is.
        /// </summary>
        private void Combo_Leave(object sender, EventArgs e)
        {
            ComboBox cmbComboBox = (ComboBox)sender;
            if (cmbComboBox.Items.Contains(cmbComboBox.Text))
            {
                cmbComboBox.SelectedItem = cmbComboBox.Text;
                cmbComboBox.SelectionStart = cmbComboBox.Text.Length;
            }
        }

        /// <summary>
        /// Closing releases both subscriptions and blanks the window through UnSubscribe.
        /// </summary>
        private void FAOMBPForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            UnSubscribe();
        }

        /// <summary>
        /// Once something is subscribed, leaving the exchange combo with a different exchange
        /// re-runs the full exchange cascade, as a commit would.
        /// </summary>
        private void cmbExchange_Leave(object sender, EventArgs e)
        {
            if (!m_record.p_Exchange.Equals(""))
            {
                if (m_record.p_Exchange != cmbExchange.Text)
                {
                    cmbExchange.SelectedItem = cmbExchange.Text;
                    cmbExchange_SelectionChangeCommitted(null, null);
                }
            }
        }

        /// <summary>
        /// Re-selects the type from its text and re-runs the change handler, which for FO exchanges
        /// rebuilds the downstream combos.
        /// </summary>
        private void cmbInstType_Leave(object sender, EventArgs e)
        {
            cmbInstType.SelectedItem = cmbInstType.Text;
            cmbInstType_SelectedIndexChanged(null, null);

        }

        /// <summary>
        /// Re-selects the expiry from its text and re-runs the change handler, which reloads
        /// strikes for options.
        /// </summary>
        private void cmbDate_Leave(object sender, EventArgs e)
        {
            cmbDate.SelectedItem = cmbDate.Text;
            cmbDate_SelectedIndexChanged(null, null);

        }

        /// <summary>
        /// The dealer layout hides header row 0 of the depth grid and of the symbol grid and makes
        /// the form 15 pixels shorter; the other branch only unhides the rows and does not restore
        /// height.
        /// </summary>
        public void SetFormSize(bool m_Dealer)
        {
            if (m_Dealer)
            {
                fgcMBPFAO.set_RowHidden(0, true);
                fgcFaoSymbols.set_RowHidden(0, true);
                this.Height = this.Height - 15;
            }
            else
            {
                fgcMBPFAO.set_RowHidden(0, false);
                fgcFaoSymbols.set_RowHidden(0, false);
            }
        }

        /// <summary>
        /// Swallows '+' and '-' for the whole form, since KeyPreview routes key presses here first.
        /// </summary>
        private void FAOMBPForm_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar.Equals('+') || e.KeyChar.Equals('-'))
                e.Handled = true;
        }

        /// <summary>
        /// Workspace layout: the selection panel is hidden, the header strip is shown instead, and
        /// the form is made 10 pixels shorter.
        /// </summary>
        public void SetFAOMBPinWsp()
        {
            this.Height = this.Height - 10;
            panel1.Visible = false;
            tstripMBPAll.Visible = true;
        }

        private void FAOMBPForm_Activated(object sender, EventArgs e)
        {
        }

        private void FAOMBPForm_Deactivate(object sender, EventArgs e)
        {
        }

        private void FAOMBPForm_LocationChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Saves this form's properties through a new SaveAndRestore3 instance.
        /// </summary>
        private void saveFormSettingsToolStripMenu_Click(object sender, EventArgs e)
        {
            SaveAndRestore3 save = new SaveAndRestore3();
            save.formPropertiesSave(this);
        }

        /// <summary>
        /// Double-clicking a price cell totals the quantities from the top level down to the
        /// clicked row and opens the order window with that total and the row's price. Column 2
        /// sums column 1 and passes false; column 3 sums column 4 and passes true. Rows outside 1
        /// to 5 and rows with a blank quantity are ignored.
        /// </summary>
        private void fgcMBPFAO_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            string sSharesBuy = "";
            string sSharesSell = "";
            int iMBPData = 0, iTotalBQ = 0, iTotalSQ = 0, iRowCount;
            double lPrice = 0.0;

            if (fgcMBPFAO.Col == 2)
            {
                iRowCount = fgcMBPFAO.RowSel;
                if (fgcMBPFAO.GetData(iRowCount, 1) == null || fgcMBPFAO.GetData(iRowCount, 1).ToString() == "" || iRowCount > 5 || iRowCount < 1)
                    return;
                // Quantities may contain thousands separators, which are stripped before parsing;
                // "1,000", "500" and "250" in rows 1 to 3 give 1750, and unparsable text counts as
                // 0.
                for (int iRow = 1; iRow <= iRowCount; iRow++)
                {
                    sSharesBuy = fgcMBPFAO.GetData(iRow, 1).ToString();
                    sSharesBuy = sSharesBuy.Replace(",", "");
                    int.TryParse(sSharesBuy, out iMBPData);
                    iTotalBQ = iTotalBQ + iMBPData;
                }
                double.TryParse(fgcMBPFAO.GetData(iRowCount, 2).ToString(), out lPrice);
                frmMdi.SetOrderWindow(false, "CASH", iTotalBQ.ToString(), lPrice.ToString(), m_record.m_strExchange);
            }
            if (fgcMBPFAO.Col == 3)
            {
                iRowCount = fgcMBPFAO.RowSel;
                if (fgcMBPFAO.GetData(iRowCount, 4) == null || fgcMBPFAO.GetData(iRowCount, 4).ToString() == "" || iRowCount > 5 || iRowCount < 1)
                    return;
                for (int iRow = 1; iRow <= iRowCount; iRow++)
                {
                    sSharesSell = fgcMBPFAO.GetData(iRow, 4).ToString();
                    sSharesSell = sSharesSell.Replace(",", "");
                    int.TryParse(sSharesSell, out iMBPData);
                    iTotalSQ = iTotalSQ + iMBPData;
                }
                double.TryParse(fgcMBPFAO.GetData(iRowCount, 3).ToString(), out lPrice);
                frmMdi.SetOrderWindow(true, "CASH", iTotalSQ.ToString(), lPrice.ToString(), m_record.m_strExchange);
            }
        }

        /// <summary>
        /// Main window reference set in the constructor; it opens the order window on double-click.
        /// </summary>
        MdiTrading frmMdi;
        /// <summary>
        /// Format string for double.ToString: set from the exchange and overwritten per field in
        /// UpdateWatch. While it is still null, doubles use the general format.
        /// </summary>
        string nPrecision = null;
        /// <summary>
        /// Created on the first themeless Load and reused after that.
        /// </summary>
        SaveAndRestore3 saveandrestre;
    }
}
