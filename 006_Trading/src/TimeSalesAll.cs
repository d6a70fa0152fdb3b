/*
 * Shows time-and-sales rows in a grid that is filled by record-update callbacks, with a hidden
 * filter panel and saved per-form column and style settings. The constructor binds two CiRecord
 * instances to this form, loads the same field-id list into each and wraps each in a
 * RecordUpdater. LoadInitialData sets the exchange, resolves the RIC and display precision through
 * the exchange helper, and then calls Subscribe. UpdateWatch moves onto the UI thread and writes
 * each field's value list into the grid rows. Load restores saved colours, fonts, size, widths and
 * column order, and closing unsubscribes and saves the form position. The a_ExgHelper field set by
 * LoadInitialData is read later by UpdateWatch and by the symbol combo handler.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Classic;

namespace Trading
{
    public class TimeSalesAll : MagicForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.SplitContainer splitTimeSalesAll;
        private System.Windows.Forms.ToolStrip tstripTime1All;
        private System.Windows.Forms.ToolStripLabel tslTime1All;
        private System.Windows.Forms.ToolStripButton tsbFCTime1All;
        private C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcTime1All;
        private System.Windows.Forms.Panel Panfilter;
        private System.Windows.Forms.DateTimePicker dateTimePickerTo;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker dateTimePickerFrom;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbCode;
        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.ComboBox cmbSymbol;
        private System.Windows.Forms.Label lblSymbol;
        private System.Windows.Forms.Button btnquery;
        private System.Windows.Forms.ContextMenuStrip contextMnuTimeAndSales;
        private System.Windows.Forms.ToolStripMenuItem saveCurrentStatusToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveColumnSettingsToolStripMenuItem;
        private System.Windows.Forms.ComboBox cmbVenuecode;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbSeries;
        private System.Windows.Forms.Label label4;

        /// <summary>
        /// Drives subscribe and unsubscribe for m_record, and Subscribe and UnSubscribe go through
        /// it.
        /// </summary>
        private RecordUpdater m_recUpdate;
        /// <summary>
        /// Wraps m_Initialrecord in the same way that m_recUpdate wraps m_record.
        /// </summary>
        private RecordUpdater m_InitialrecUpdate;
        private CiRecord m_record;
        private CiRecord m_Initialrecord;
        private string strSymbol;
        private string strExchange;
        private Workspace pWrkSpc;
        /// <summary>
        /// Assigned only in LoadInitialData, and only when the exchange is known. UpdateWatch skips
        /// symbol lookups while it is null, and cmbSymbol_SelectedIndexChanged calls it directly.
        /// </summary>
        public ExchangeHelper a_ExgHelper;
        /// <summary>
        /// Holds the RIC most recently set by Subscribe or InitialSubscribe.
        /// </summary>
        private string OldRic;
        /// <summary>
        /// The save and restore methods below each create a fresh instance, but Load uses the one
        /// made in the constructor.
        /// </summary>
        private SaveAndRestore3 saveandrestre;
        /// <summary>
        /// Maps scrip-code text to a symbol item, and cmbCode_SelectedIndexChanged uses it to sync
        /// the symbol combo.
        /// </summary>
        public Dictionary<string, string> SymbolCode;
        private ArrayList a_fldValist;
        public bool b_Active;
        private Dictionary<string, bool> colDetails;
        private MdiTrading frmMdi;
        /// <summary>
        /// Default width for each grid column, keyed by column name. It is filled once in the
        /// constructor and handed by ref to the field chooser.
        /// </summary>
        private Dictionary<string, int> m_WidthDict = new Dictionary<string, int>();

        /// <summary>
        /// Lets UpdateWatch re-post itself to the UI thread with the same dictionary.
        /// </summary>
        private delegate void DoUpdateArrayDelegate(Dictionary<int, ArrayList> a_arrTSalesList);
        private delegate void DoUpdateDelegate(CiRecord a_rec);

        /// <summary>
        /// Disposes the components container, which owns the context menu, before the base form
        /// cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. A fixed 25-pixel top strip holds the title and the field-chooser
        /// button, the grid fills the rest, and the filter panel is docked at the bottom but
        /// hidden. The grid starts with one row, its header, so data rows begin at index 1. Column
        /// names and styles come from the resources.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TimeSalesAll));
            this.splitTimeSalesAll = new System.Windows.Forms.SplitContainer();
            this.tstripTime1All = new System.Windows.Forms.ToolStrip();
            this.tslTime1All = new System.Windows.Forms.ToolStripLabel();
            this.tsbFCTime1All = new System.Windows.Forms.ToolStripButton();
            this.fgcTime1All = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.Panfilter = new System.Windows.Forms.Panel();
            this.btnquery = new System.Windows.Forms.Button();
            this.cmbCode = new System.Windows.Forms.ComboBox();
            this.lblCode = new System.Windows.Forms.Label();
            this.cmbSymbol = new System.Windows.Forms.ComboBox();
            this.lblSymbol = new System.Windows.Forms.Label();
            this.dateTimePickerTo = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.dateTimePickerFrom = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.contextMnuTimeAndSales = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.saveCurrentStatusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveColumnSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cmbVenuecode = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbSeries = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.splitTimeSalesAll.Panel1.SuspendLayout();
            this.splitTimeSalesAll.Panel2.SuspendLayout();
            this.splitTimeSalesAll.SuspendLayout();
            this.tstripTime1All.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcTime1All)).BeginInit();
            this.Panfilter.SuspendLayout();
            this.contextMnuTimeAndSales.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitTimeSalesAll
            // 
            this.splitTimeSalesAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitTimeSalesAll.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitTimeSalesAll.IsSplitterFixed = true;
            this.splitTimeSalesAll.Location = new System.Drawing.Point(0, 0);
            this.splitTimeSalesAll.Name = "splitTimeSalesAll";
            this.splitTimeSalesAll.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitTimeSalesAll.Panel1
            // 
            this.splitTimeSalesAll.Panel1.Controls.Add(this.tstripTime1All);
            this.splitTimeSalesAll.Panel1MinSize = 20;
            // 
            // splitTimeSalesAll.Panel2
            // 
            this.splitTimeSalesAll.Panel2.Controls.Add(this.fgcTime1All);
            this.splitTimeSalesAll.Size = new System.Drawing.Size(624, 213);
            this.splitTimeSalesAll.SplitterDistance = 25;
            this.splitTimeSalesAll.TabIndex = 0;
            // 
            // tstripTime1All
            // 
            this.tstripTime1All.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tstripTime1All.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tstripTime1All.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tstripTime1All.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslTime1All,
            this.tsbFCTime1All});
            this.tstripTime1All.Location = new System.Drawing.Point(0, 0);
            this.tstripTime1All.Name = "tstripTime1All";
            this.tstripTime1All.Size = new System.Drawing.Size(624, 25);
            this.tstripTime1All.TabIndex = 2;
            // 
            // tslTime1All
            // 
            this.tslTime1All.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tslTime1All.Image = global::Trading.Properties.Resources.time_all;
            this.tslTime1All.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tslTime1All.Name = "tslTime1All";
            this.tslTime1All.Size = new System.Drawing.Size(115, 22);
            this.tslTime1All.Text = "Time And Sales";
            // 
            // tsbFCTime1All
            // 
            this.tsbFCTime1All.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbFCTime1All.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbFCTime1All.Image = global::Trading.Properties.Resources.field_chooser;
            this.tsbFCTime1All.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFCTime1All.Name = "tsbFCTime1All";
            this.tsbFCTime1All.Size = new System.Drawing.Size(23, 22);
            this.tsbFCTime1All.Text = "Field Chooser";
            this.tsbFCTime1All.Click += new System.EventHandler(this.tsbFCTime1All_Click);
            // 
            // fgcTime1All
            // 
            this.fgcTime1All.AutoResize = false;
            this.fgcTime1All.BackColorAlternate = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.fgcTime1All.BackColorBkg = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.fgcTime1All.BackColorFixed = System.Drawing.Color.DarkGray;
            this.fgcTime1All.BackColorSel = System.Drawing.SystemColors.Window;
            this.fgcTime1All.Cols = 9;
            this.fgcTime1All.ColumnInfo = resources.GetString("fgcTime1All.ColumnInfo");
            this.fgcTime1All.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fgcTime1All.Ellipsis = C1.Win.C1FlexGrid.Classic.EllipsisSettings.flexEllipsisEnd;
            this.fgcTime1All.ExtendLastCol = true;
            this.fgcTime1All.FixedCols = 0;
            this.fgcTime1All.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgcTime1All.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fgcTime1All.ForeColorSel = System.Drawing.Color.Black;
            this.fgcTime1All.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.fgcTime1All.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.fgcTime1All.Location = new System.Drawing.Point(0, 0);
            this.fgcTime1All.Name = "fgcTime1All";
            this.fgcTime1All.NodeClosedPicture = null;
            this.fgcTime1All.NodeOpenPicture = null;
            this.fgcTime1All.OutlineCol = -1;
            this.fgcTime1All.Rows = 1;
            this.fgcTime1All.ShowSort = false;
            this.fgcTime1All.Size = new System.Drawing.Size(624, 184);
            this.fgcTime1All.StyleInfo = resources.GetString("fgcTime1All.StyleInfo");
            this.fgcTime1All.TabIndex = 2;
            this.fgcTime1All.TabStop = false;
            this.fgcTime1All.TextStyleFixed = C1.Win.C1FlexGrid.Classic.TextStyleSettings.flexTextInsetLight;
            this.fgcTime1All.TreeColor = System.Drawing.Color.DarkGray;
            // 
            // Panfilter
            // 
            this.Panfilter.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Panfilter.Controls.Add(this.cmbSeries);
            this.Panfilter.Controls.Add(this.label4);
            this.Panfilter.Controls.Add(this.cmbVenuecode);
            this.Panfilter.Controls.Add(this.label1);
            this.Panfilter.Controls.Add(this.btnquery);
            this.Panfilter.Controls.Add(this.cmbCode);
            this.Panfilter.Controls.Add(this.lblCode);
            this.Panfilter.Controls.Add(this.cmbSymbol);
            this.Panfilter.Controls.Add(this.lblSymbol);
            this.Panfilter.Controls.Add(this.dateTimePickerTo);
            this.Panfilter.Controls.Add(this.label3);
            this.Panfilter.Controls.Add(this.dateTimePickerFrom);
            this.Panfilter.Controls.Add(this.label2);
            this.Panfilter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Panfilter.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Panfilter.Location = new System.Drawing.Point(0, 213);
            this.Panfilter.Name = "Panfilter";
            this.Panfilter.Size = new System.Drawing.Size(624, 50);
            this.Panfilter.TabIndex = 1;
            this.Panfilter.Visible = false;
            // 
            // btnquery
            // 
            this.btnquery.Location = new System.Drawing.Point(550, 19);
            this.btnquery.Name = "btnquery";
            this.btnquery.Size = new System.Drawing.Size(70, 23);
            this.btnquery.TabIndex = 5;
            this.btnquery.Text = "&Query";
            this.btnquery.UseVisualStyleBackColor = true;
            this.btnquery.Click += new System.EventHandler(this.btnquery_Click);
            // 
            // cmbCode
            // 
            this.cmbCode.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmbCode.FormattingEnabled = true;
            this.cmbCode.Location = new System.Drawing.Point(153, 21);
            this.cmbCode.Name = "cmbCode";
            this.cmbCode.Size = new System.Drawing.Size(121, 21);
            this.cmbCode.TabIndex = 2;
            this.cmbCode.SelectedIndexChanged += new System.EventHandler(this.cmbCode_SelectedIndexChanged);
            this.cmbCode.Leave += new System.EventHandler(this.Combo_Leave);
            this.cmbCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbCode_KeyPress);
            this.cmbCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbCode_KeyDown);
            // 
            // lblCode
            // 
            this.lblCode.Location = new System.Drawing.Point(153, 5);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(58, 13);
            this.lblCode.TabIndex = 9;
            this.lblCode.Text = "Scrip Code";
            // 
            // cmbSymbol
            // 
            this.cmbSymbol.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmbSymbol.FormattingEnabled = true;
            this.cmbSymbol.Location = new System.Drawing.Point(79, 21);
            this.cmbSymbol.Name = "cmbSymbol";
            this.cmbSymbol.Size = new System.Drawing.Size(66, 21);
            this.cmbSymbol.TabIndex = 1;
            this.cmbSymbol.SelectedIndexChanged += new System.EventHandler(this.cmbSymbol_SelectedIndexChanged);
            this.cmbSymbol.Leave += new System.EventHandler(this.Combo_Leave);
            this.cmbSymbol.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbSymbol_KeyPress);
            this.cmbSymbol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbSymbol_KeyDown);
            this.cmbSymbol.TextChanged += new System.EventHandler(this.cmbSymbol_TextChanged);
            // 
            // lblSymbol
            // 
            this.lblSymbol.Location = new System.Drawing.Point(79, 5);
            this.lblSymbol.Name = "lblSymbol";
            this.lblSymbol.Size = new System.Drawing.Size(41, 13);
            this.lblSymbol.TabIndex = 7;
            this.lblSymbol.Text = "Symbol";
            // 
            // dateTimePickerTo
            // 
            this.dateTimePickerTo.CustomFormat = "HH:mm:ss";
            this.dateTimePickerTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerTo.Location = new System.Drawing.Point(464, 21);
            this.dateTimePickerTo.Name = "dateTimePickerTo";
            this.dateTimePickerTo.ShowUpDown = true;
            this.dateTimePickerTo.Size = new System.Drawing.Size(74, 21);
            this.dateTimePickerTo.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(463, 5);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(44, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "To Time";
            // 
            // dateTimePickerFrom
            // 
            this.dateTimePickerFrom.CustomFormat = "HH:mm:ss";
            this.dateTimePickerFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerFrom.Location = new System.Drawing.Point(372, 21);
            this.dateTimePickerFrom.Name = "dateTimePickerFrom";
            this.dateTimePickerFrom.ShowUpDown = true;
            this.dateTimePickerFrom.Size = new System.Drawing.Size(74, 21);
            this.dateTimePickerFrom.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(371, 5);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "From Time";
            // 
            // contextMnuTimeAndSales
            // 
            this.contextMnuTimeAndSales.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveCurrentStatusToolStripMenuItem,
            this.saveColumnSettingsToolStripMenuItem});
            this.contextMnuTimeAndSales.Name = "contextMnuTimeAndSales";
            this.contextMnuTimeAndSales.Size = new System.Drawing.Size(179, 48);
            // 
            // saveCurrentStatusToolStripMenuItem
            // 
            this.saveCurrentStatusToolStripMenuItem.Name = "saveCurrentStatusToolStripMenuItem";
            this.saveCurrentStatusToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.saveCurrentStatusToolStripMenuItem.Text = "Color && Font Settings";
            this.saveCurrentStatusToolStripMenuItem.Click += new System.EventHandler(this.saveCurrentStatusToolStripMenuItem_Click);
            // 
            // saveColumnSettingsToolStripMenuItem
            // 
            this.saveColumnSettingsToolStripMenuItem.Name = "saveColumnSettingsToolStripMenuItem";
            this.saveColumnSettingsToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.saveColumnSettingsToolStripMenuItem.Text = "Save Column Settings";
            this.saveColumnSettingsToolStripMenuItem.Click += new System.EventHandler(this.saveColumnSettingsToolStripMenuItem_Click);
            // 
            // cmbVenuecode
            // 
            this.cmbVenuecode.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmbVenuecode.FormattingEnabled = true;
            this.cmbVenuecode.Items.AddRange(new object[] {
            "TADAWUL",
            "MSM"});
            this.cmbVenuecode.Location = new System.Drawing.Point(6, 21);
            this.cmbVenuecode.Name = "cmbVenuecode";
            this.cmbVenuecode.Size = new System.Drawing.Size(66, 21);
            this.cmbVenuecode.TabIndex = 10;
            this.cmbVenuecode.SelectedIndexChanged += new System.EventHandler(this.cmbVenuecode_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(6, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 13);
            this.label1.TabIndex = 11;
            this.label1.Text = "Venuecode";
            // 
            // cmbSeries
            // 
            this.cmbSeries.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmbSeries.FormattingEnabled = true;
            this.cmbSeries.Location = new System.Drawing.Point(283, 21);
            this.cmbSeries.Name = "cmbSeries";
            this.cmbSeries.Size = new System.Drawing.Size(80, 21);
            this.cmbSeries.TabIndex = 12;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(283, 5);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(58, 13);
            this.label4.TabIndex = 13;
            this.label4.Text = "Series";
            // 
            // TimeSalesAll
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(624, 263);
            this.ContextMenuStrip = this.contextMnuTimeAndSales;
            this.Controls.Add(this.splitTimeSalesAll);
            this.Controls.Add(this.Panfilter);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TimeSalesAll";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Time & Sales";
            this.Load += new System.EventHandler(this.TimeSalesAll_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.TimeSalesAll_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TimeSalesAll_FormClosing);
            this.LocationChanged += new System.EventHandler(this.TimeSalesAll_LocationChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TimeSalesAll_KeyDown);
            this.splitTimeSalesAll.Panel1.ResumeLayout(false);
            this.splitTimeSalesAll.Panel1.PerformLayout();
            this.splitTimeSalesAll.Panel2.ResumeLayout(false);
            this.splitTimeSalesAll.ResumeLayout(false);
            this.tstripTime1All.ResumeLayout(false);
            this.tstripTime1All.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcTime1All)).EndInit();
            this.Panfilter.ResumeLayout(false);
            this.contextMnuTimeAndSales.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The order matters here: InitializeComponent must run first, because LoadSymbols and the
        /// column loops use the combos and the grid it creates. Both records get the same FID list
        /// so that their fields line up.
        /// </summary>
        public TimeSalesAll(MdiTrading frm)
        {
            frmMdi = frm;
            InitializeComponent();

            SymbolCode = new Dictionary<string, string>();
            LoadSymbols();

            m_record = new CiRecord();
            m_record.SetDisplayForm(this);
            m_record.LoadFIDs(MdiTrading.TSFid);

            m_Initialrecord = new CiRecord();
            m_Initialrecord.SetDisplayForm(this);
            m_Initialrecord.LoadFIDs(MdiTrading.TSFid);

            // Turns off sorting on every column so that the user cannot reorder rows that
            // UpdateWatch addresses by index.
            for (int i = 0; i <= (fgcTime1All.Cols - 1); i++)
            {
                this.fgcTime1All.ColumnCollection[i].AllowSorting = false;
            }

            m_recUpdate = new RecordUpdater();
            m_recUpdate.SetDisplayRecord(ref m_record);
            m_InitialrecUpdate = new RecordUpdater();
            m_InitialrecUpdate.SetDisplayRecord(ref m_Initialrecord);
            saveandrestre = new SaveAndRestore3();

            // A Width of -1 is recorded as 90. For example, a column with Width -1 maps to 90, and
            // one with Width 120 maps to 120.
            foreach (Column column in fgcTime1All.ColumnCollection)
            {
                if (column.Width == -1)
                    m_WidthDict.Add(column.Name, 90);
                else
                    m_WidthDict.Add(column.Name, column.Width);
            }
        }

        public void Position()
        {
        }

        /// <summary>
        /// Fills the combos only when the venue combo text is a key in CurrentExchanges; otherwise
        /// it returns and leaves them unchanged. Series items depend on the current symbol text,
        /// scrip codes come from the helper, and the first item of each list is selected when the
        /// list is not empty.
        /// </summary>
        public void LoadSymbols()
        {
            ExchangeHelper exgHelper;
            string exchange = cmbVenuecode.Text;
            if (MdiTrading.CurrentExchanges.ContainsKey(exchange))
            {
                exgHelper = MdiTrading.CurrentExchanges[exchange];
            }
            else
            {
                return;
            }

            new SortedList<string, string>(exgHelper.GetSymbolDictionary());
            exgHelper.GetSymbolDictionary().GetEnumerator();
            cmbSymbol.Items.Clear();
            cmbSymbol.Items.Clear();
            cmbSeries.Items.Clear();
            if (cmbSymbol.Items.Count > 0)
                cmbSymbol.SelectedIndex = 0;

            exgHelper.GetSeriesCombo(ref cmbSeries, cmbSymbol.Text);
            if (cmbSeries.Items.Count > 0)
                cmbSeries.SelectedIndex = 0;

            exgHelper.SetScripCodeCombo(ref cmbCode);
            if (cmbCode.Items.Count > 0)
                cmbCode.SelectedIndex = 0;
        }

        #region "Subscribe"
        /// <summary>
        /// Copies the exchange to both records and to the venue and series combos. An unknown
        /// exchange returns before the RIC lookup, so a_ExgHelper keeps its earlier value and
        /// nothing is subscribed. Precision is applied to both records before Subscribe so that the
        /// first update is already formatted.
        /// </summary>
        public void LoadInitialData(CiRecord p_CiRecord)
        {
            m_record.p_Exchange = p_CiRecord.p_Exchange;
            m_Initialrecord.p_Exchange = p_CiRecord.p_Exchange;
            string exchange;
            exchange = p_CiRecord.p_Exchange;
            cmbVenuecode.Text = p_CiRecord.p_Exchange;
            cmbSeries.Text = p_CiRecord.p_strSeries;
            if (MdiTrading.CurrentExchanges.ContainsKey(exchange))
            {
                a_ExgHelper = MdiTrading.CurrentExchanges[exchange];
            }
            else
            {
                return;
            }

            // GetRIC gets m_record by ref, and Subscribe below proceeds only if m_record.p_RIC
            // ends up non-empty.
            a_ExgHelper.GetRIC(ref m_record, "TS");
            m_record.setVenueDisplayFormat = a_ExgHelper.SetGetPrecision;
            m_record.SetFieldDisplayFormat();
            m_Initialrecord.setVenueDisplayFormat = a_ExgHelper.SetGetPrecision;
            m_Initialrecord.SetFieldDisplayFormat();
            Subscribe();
        }

        public void SetWorkSpace(Workspace aWrkSpc)
        {
            pWrkSpc = aWrkSpc;
        }

        /// <summary>
        /// Hides the filter panel so that only the grid is shown.
        /// </summary>
        public void SetTimeAndSalesWSp()
        {
            Panfilter.Visible = false;
        }

        public void SetSymbol(string strName, string Exc)
        {
            strSymbol = strName;
            strExchange = Exc;
        }

        public void GetSymbol(ref string strName, ref string Exc)
        {
            strName = strSymbol;
            Exc = strExchange;
        }

        /// <summary>
        /// Does nothing while m_record has no RIC. After subscribing, it stores the RIC in OldRic.
        /// </summary>
        public void Subscribe()
        {
            if (m_record.p_RIC != null && !m_record.p_RIC.Equals(""))
            {
                string addRIC = m_record.p_RIC;

                m_recUpdate.Subscribe();
                if (!m_record.p_RIC.Equals(""))
                    OldRic = addRIC;
            }
        }

        /// <summary>
        /// Forces a fixed exchange on m_Initialrecord and resolves its TS RIC through the helper,
        /// returning early if that exchange is not loaded. Whether or not OldRic was already set,
        /// OldRic ends up holding the RIC from GetTSRIC, and this method subscribes nothing itself.
        /// </summary>
        public void InitialSubscribe()
        {
            m_Initialrecord.p_Exchange = "TADAWUL";
            ExchangeHelper exgHelper;
            string exchange = m_Initialrecord.p_Exchange;
            if (MdiTrading.CurrentExchanges.ContainsKey(exchange))
            {
                exgHelper = MdiTrading.CurrentExchanges[exchange];
            }
            else
            {
                return;
            }

            if (OldRic != null)
            {
                exgHelper.GetTSRIC(ref m_Initialrecord, "TS");
                OldRic = m_Initialrecord.p_RIC;
                return;
            }
            exgHelper.GetTSRIC(ref m_Initialrecord, "TS");
            OldRic = m_Initialrecord.p_RIC;
        }

        /// <summary>
        /// Acts only when m_record has a RIC. It unsubscribes, resets both records and cuts the
        /// grid back to its header row.
        /// </summary>
        public override void UnSubscribe()
        {
            if (m_record.p_RIC != null && !m_record.p_RIC.Equals(""))
            {
                m_recUpdate.UnSubscribe();
                m_record.ResetContent();
                m_Initialrecord.ResetContent();
                fgcTime1All.Rows = 1;
            }
        }
        #endregion

        #region "Call Back Methods"
        /// <summary>
        /// The dictionary maps field ids to value lists whose positions line up row by row. Each
        /// grid column is found by the field id's text, so column names must match field ids. The
        /// first key in the dictionary's enumeration order creates the rows, and later keys write
        /// into those same rows, so every list should be as long as the first one.
        /// </summary>
        public override void UpdateWatch(Dictionary<int, ArrayList> a_arrTSalesList)
        {
            // Callbacks can arrive off the UI thread. BeginInvoke queues the same call on the UI
            // thread without blocking the caller and then returns.
            if (this.InvokeRequired)
            {
                DoUpdateArrayDelegate UpdateCallback = new DoUpdateArrayDelegate(UpdateWatch);
                this.BeginInvoke(UpdateCallback, new object[] { a_arrTSalesList });
                return;
            }

            int count = 1;
            int ticker = 1;
            SelectedSymbol symdet;

            foreach (int a_fid in a_arrTSalesList.Keys)
            {
                symdet = new SelectedSymbol();
                a_fldValist = a_arrTSalesList[a_fid];
                int colIndex = fgcTime1All.ColumnCollection.IndexOf(a_fid.ToString());
                int len = a_fldValist.Count;

                // Only the first key is handled here. For each value it inserts a new row at index
                // 1 and walks the list backwards, so earlier values push later ones down. For
                // example, the list [a,b,c] gives c at row 1, then b at row 1 with c at row 2,
                // then a at row 1, ending as a, b, c in rows 1 to 3.
                if (ticker == 1)
                {
                    for (int Index = a_fldValist.Count - 1; Index >= 0; Index--)
                    {
                        // count starts at 1 and grows by one per insert, so exactly len rows are
                        // added for the first key.
                        if (count <= len)
                        {
                            count++;
                            fgcTime1All.AddItem("", 1);
                        }
                        // The value for field id 35 is passed to GetSymbolDetails, and the result
                        // fills five named columns instead of a column indexed by field id. The
                        // exchange name is translated through the resource lookup.
                        if (a_fid == 35)
                        {
                            string ric = a_fldValist[Index].ToString();
                            if (a_ExgHelper != null)
                            {
                                symdet = a_ExgHelper.GetSymbolDetails(ric);
                                fgcTime1All.SetData(1, "symbolMarketAll", symdet.strSymbol);
                                fgcTime1All.SetData(1, "symbolnameArabic", symdet.strArabicName);
                                fgcTime1All.SetData(1, "Series", symdet.strSeries);
                                fgcTime1All.SetData(1, "Exchange", MdiTrading.resources.GetString(symdet.strExchange));
                                fgcTime1All.SetData(1, "scripcode", symdet.strVenuScripCode);
                            }
                        }
                        else
                        {
                            fgcTime1All.set_TextMatrix(1, colIndex, a_fldValist[Index].ToString());
                        }
                    }
                    // Setting len to 0 and advancing ticker sends every later key to the else
                    // branch, which writes without inserting.
                    len = 0;
                    ticker++;
                }
                else
                {
                    // Later keys write list position Index into row Index + 1, matching the rows
                    // made for the first key.
                    for (int Index = a_fldValist.Count - 1; Index >= 0; Index--)
                    {
                        if (a_fid == 35)
                        {
                            string ric = a_fldValist[Index].ToString();
                            if (a_ExgHelper != null)
                            {
                                symdet = a_ExgHelper.GetSymbolDetails(ric);
                                fgcTime1All.SetData(Index + 1, "symbolMarketAll", symdet.strSymbol);
                                fgcTime1All.SetData(Index + 1, "symbolnameArabic", symdet.strArabicName);
                                fgcTime1All.SetData(Index + 1, "Series", symdet.strSeries);
                                fgcTime1All.SetData(Index + 1, "Exchange", MdiTrading.resources.GetString(symdet.strExchange));
                                fgcTime1All.SetData(Index + 1, "scripcode", symdet.strVenuScripCode);
                            }
                        }
                        else
                        {
                            fgcTime1All.set_TextMatrix(Index + 1, colIndex, a_fldValist[Index].ToString());
                        }
                    }
                }
            }
        }
        #endregion

        #region "events"
        /// <summary>
        /// Unsubscribes before saving the position so that no further callbacks write into the grid
        /// while the form closes.
        /// </summary>
        private void TimeSalesAll_FormClosing(object sender, FormClosingEventArgs e)
        {
            UnSubscribe();
            SaveFormPosition();
        }

        /// <summary>
        /// KeyPreview is on, so Escape reaches the form even while a child control has focus.
        /// </summary>
        private void TimeSalesAll_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }

        /// <summary>
        /// Opens the field chooser on this grid with the default-width map. With the Arabic setting
        /// on, it mirrors the chooser through the workspace's MDI form when there is a workspace,
        /// or through this form's own MDI parent otherwise.
        /// </summary>
        private void tsbFCTime1All_Click(object sender, EventArgs e)
        {
            AddRemoveCols objFrm = new AddRemoveCols();
            saveandrestre = new SaveAndRestore3();
            if (MdiTrading.Arabic)
            {
                if (pWrkSpc != null)
                    pWrkSpc.m_frmMdi.changeFormLayout(objFrm, true);
                else
                    frmMdi.changeFormLayout(objFrm, true);
            }
            objFrm.AddColumnToList(this, ref fgcTime1All, ref m_WidthDict, saveandrestre);
        }

        /// <summary>
        /// Upper-cases the typed symbol while keeping the caret where it was; without restoring
        /// SelectionStart, the caret would jump when Text is reassigned.
        /// </summary>
        private void cmbSymbol_TextChanged(object sender, EventArgs e)
        {
            ComboBox cmb = (ComboBox)sender;
            int selstart = cmb.SelectionStart;
            cmb.Text = cmb.Text.ToUpper();
            cmb.SelectionStart = selstart;
        }

        /// <summary>
        /// Refills the series for the chosen symbol, then selects the scrip code for each series in
        /// turn, so the last series wins. The venue text must be a key in CurrentExchanges or the
        /// indexer throws, and a_ExgHelper must already be set by LoadInitialData.
        /// </summary>
        private void cmbSymbol_SelectedIndexChanged(object sender, EventArgs e)
        {
            string exchange;

            exchange = cmbVenuecode.Text;
            if (cmbSymbol.SelectedItem == null)
                return;
            string symb = cmbSymbol.SelectedItem.ToString();

            cmbSeries.Items.Clear();
            a_ExgHelper.GetSeriesCombo(ref cmbSeries, cmbSymbol.Text);

            SelectedSymbol symDetl;

            foreach (string ser in cmbSeries.Items)
            {
                symDetl = new SelectedSymbol();
                symDetl.strSymbol = symb;
                symDetl.strSeries = ser;
                // Setting cmbCode.SelectedItem can raise cmbCode_SelectedIndexChanged, which maps
                // back to a symbol through SymbolCode.
                cmbCode.SelectedItem = MdiTrading.CurrentExchanges[exchange].GetScripCode(symDetl);
            }
        }

        /// <summary>
        /// Commits the typed text as the selection only when it equals an item exactly, using a
        /// case-sensitive Contains, and moves the caret to the end. Text that matches no item is
        /// left as typed.
        /// </summary>
        private void Combo_Leave(object sender, EventArgs e)
        {
            ComboBox comboBox = ((ComboBox)sender);
            if (comboBox.Items.Contains(comboBox.Text))
            {
                comboBox.SelectedItem = comboBox.Text;
                comboBox.SelectionStart = comboBox.Text.Length;
            }
        }

        /// <summary>
        /// Blocks the '+' and '-' characters from being typed into the symbol combo.
        /// </summary>
        private void cmbSymbol_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '+' || e.KeyChar == '-')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// On Enter, FindString selects the first item whose text starts with the typed text,
        /// ignoring case. If nothing matches, the index becomes -1 and the selection is cleared.
        /// Any other key opens the drop-down list when it has items.
        /// </summary>
        private void cmbSymbol_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (cmbSymbol.Items.Count > 0)
                {
                    cmbSymbol.SelectedIndex = cmbSymbol.FindString(cmbSymbol.Text);
                }
            }
            else
            {
                if (cmbSymbol.Items.Count > 0 && !cmbSymbol.DroppedDown)
                {
                    cmbSymbol.DroppedDown = true;
                }
            }
        }

        /// <summary>
        /// Reverse of the symbol handler: it looks up the selected code in SymbolCode and selects
        /// the matching symbol when one exists.
        /// </summary>
        private void cmbCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbCode.SelectedItem == null)
                return;
            if (SymbolCode.ContainsKey(cmbCode.SelectedItem.ToString()))
            {
                cmbSymbol.SelectedItem = SymbolCode[cmbCode.SelectedItem.ToString()];
            }
        }

        /// <summary>
        /// Lets through only digits and control characters such as Backspace.
        /// </summary>
        private void cmbCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(Char.IsDigit(e.KeyChar)) && !(Char.IsControl(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Enter resolves the typed code by prefix in the same way as the symbol combo.
        /// </summary>
        private void cmbCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (cmbCode.Items.Count > 0)
                {
                    cmbCode.SelectedIndex = cmbCode.FindString(cmbCode.Text);
                }
            }
        }

        /// <summary>
        /// Marks the form active and clears every data row, leaving only the header row.
        /// </summary>
        private void btnquery_Click(object sender, EventArgs e)
        {
            b_Active = true;
            fgcTime1All.Rows = 1;

            DateTime from = dateTimePickerFrom.Value;
            DateTime to = dateTimePickerTo.Value;
            string selectedsymb = cmbSymbol.Text;
            string selectedscrip = cmbCode.Text;
        }

        private void TimeSalesAll_LocationChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens the colour and font dialog modally on this grid, mirrored when the Arabic setting
        /// is on.
        /// </summary>
        private void saveCurrentStatusToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool ind = false;
            ColorFontSettings objForm1 = new ColorFontSettings(ref fgcTime1All, ind);
            objForm1.ColorFontSetFormName(this, false);
            if (MdiTrading.Arabic)
                frmMdi.changeFormLayout(objForm1, true);
            objForm1.ShowDialog();
        }

        /// <summary>
        /// In a cascade workspace, the workspace name is the settings key; otherwise the key is
        /// empty. The second grid argument is null because this form has a single grid, and the
        /// file is closed straight after saving.
        /// </summary>
        private void saveColumnSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            C1FlexGridClassic fg = null;
            saveandrestre = new SaveAndRestore3();
            string workspaceName = "";
            if (pWrkSpc != null && pWrkSpc.m_wrkSpcStyle.ToString() == "STYLE_CASCADE")
                workspaceName = pWrkSpc.m_wrkSpcName;
            saveandrestre.Save(this, fgcTime1All, fg, false, workspaceName);
            saveandrestre.CloseFile();
        }

        /// <summary>
        /// The three try blocks are separate so that a failure in one restore step is logged
        /// without skipping the others.
        /// </summary>
        private void TimeSalesAll_Load(object sender, EventArgs e)
        {
            C1FlexGridClassic fg = null;
            List<int> colSize = new List<int>();
            List<string> filprop = new List<string>();
            colDetails = new Dictionary<string, bool>();
            bool arrange = false;
            try
            {
                string workspaceName = "";
                if (pWrkSpc != null && pWrkSpc.m_wrkSpcStyle.ToString() == "STYLE_CASCADE")
                    workspaceName = pWrkSpc.m_wrkSpcName;
                filprop.Clear();
                string extraInfo = "";

                saveandrestre.LoadCols(this.Name, fgcTime1All, fg, ref colDetails, ref colSize, ref filprop, false, ref extraInfo, workspaceName);

                // The saved list is read by fixed index: 0, 2, 4, 5, 6, 7, 9 and 10 are ARGB
                // colours; 1 and 3 are font strings; 8 is the grid-line style; 11 and 12 are width
                // and height.
                if (filprop.Count != 0)
                {
                    // arrange starts as false, so it ends equal to the Arabic setting: false when
                    // Arabic is false and true when Arabic is true. Either way, the grid is
                    // reversed later only for Arabic.
                    if (arrange == MdiTrading.Arabic)
                        arrange = false;
                    else
                        arrange = true;

                    fgcTime1All.BackColorFixed = Color.FromArgb(int.Parse(filprop[0]));
                    fgcTime1All.ForeColor = Color.FromArgb(int.Parse(filprop[4]));
                    fgcTime1All.BackColor = Color.FromArgb(int.Parse(filprop[5]));
                    fgcTime1All.BackColorAlternate = Color.FromArgb(int.Parse(filprop[6]));
                    fgcTime1All.BackColorBkg = Color.FromArgb(int.Parse(filprop[7]));
                    fgcTime1All.BackColorSel = Color.FromArgb(int.Parse(filprop[9]));
                    fgcTime1All.Styles.Focus.BackColor = Color.FromArgb(int.Parse(filprop[10]));
                    this.Size = new System.Drawing.Size(int.Parse(filprop[11]), int.Parse(filprop[12]));

                    if (filprop[8] == C1.Win.C1FlexGrid.Classic.GridStyleSettings.flexGridFlat.ToString())
                    {
                        fgcTime1All.GridLinesFixed = C1.Win.C1FlexGrid.Classic.GridStyleSettings.flexGridFlat;
                        fgcTime1All.GridLines = C1.Win.C1FlexGrid.Classic.GridStyleSettings.flexGridFlat;
                    }
                    else
                    {
                        fgcTime1All.GridLinesFixed = C1.Win.C1FlexGrid.Classic.GridStyleSettings.flexGridNone;
                        fgcTime1All.GridLines = C1.Win.C1FlexGrid.Classic.GridStyleSettings.flexGridNone;
                    }

                    // The font string is split on ':' into name, size, bold flag and italic flag.
                    // For example, 'Tahoma:9:True:False' gives bold Tahoma at size 9. Bold is
                    // checked first, so 'True:True' yields bold only.
                    string[] values3 = new string[] { "", "", "" };
                    values3 = filprop[1].Split(':');
                    if (values3[2] != null && values3[2].Equals("True"))
                    {
                        fgcTime1All.Styles.Fixed.Font =
                          new System.Drawing.Font(values3[0], float.Parse(values3[1].ToString()),
                              System.Drawing.FontStyle.Bold);
                    }
                    else if (values3[3] != null && values3[3].Equals("True"))
                    {
                        fgcTime1All.Styles.Fixed.Font =
                           new System.Drawing.Font(values3[0], float.Parse(values3[1].ToString()),
                               System.Drawing.FontStyle.Italic);
                    }
                    else if (values3[2] != null && values3[2].Equals("False") && values3[3] != null &&
                             values3[3].Equals("False"))
                    {
                        fgcTime1All.Styles.Fixed.Font =
                            new System.Drawing.Font(values3[0], float.Parse(values3[1].ToString()),
                                System.Drawing.FontStyle.Regular);
                    }

                    // Index 2 holds the header text colour.
                    fgcTime1All.Styles.Fixed.ForeColor = Color.FromArgb(int.Parse(filprop[2]));

                    string[] values4 = new string[] { "", "", "" };
                    values4 = filprop[3].Split(':');
                    if (values4[2] != null && values4[2].Equals("True"))
                    {
                        fgcTime1All.Font = new System.Drawing.Font(values4[0], float.Parse(values4[1].ToString()),
                                  System.Drawing.FontStyle.Bold);
                    }
                    else if (values4[3] != null && values4[3].Equals("True"))
                    {
                        fgcTime1All.Font = new System.Drawing.Font(values4[0], float.Parse(values4[1].ToString()),
                                  System.Drawing.FontStyle.Italic);
                    }
                    else if (values4[2] != null && values4[2].Equals("False"))
                    {
                        fgcTime1All.Font = new System.Drawing.Font(values4[0], float.Parse(values4[1].ToString()),
                            System.Drawing.FontStyle.Regular);
                    }
                }
                else
                    bool.TryParse(MdiTrading.Arabic.ToString(), out arrange);
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Time and sales color restore " + ex.Message.ToString());
            }
            try
            {
                // Applies saved widths to the first colSize.Count columns. A column whose header
                // text is empty is hidden, so columns without a caption stay out of view.
                if (colSize.Count != 0)
                {
                    for (int li = 0; li < fgcTime1All.ColumnCollection.Count; li++)
                    {
                        if (li < colSize.Count)
                        {
                            fgcTime1All.set_ColWidth(li, colSize[li]);
                        }
                        if (fgcTime1All.get_TextMatrix(0, li).Equals(""))
                            fgcTime1All.set_ColHidden(li, true);
                    }
                }
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Time and sales column width  restore " + ex.Message.ToString());
            }
            try
            {
                int sorted = 0;
                // Each saved column is moved to the next position in the dictionary's enumeration
                // order and hidden when its flag is false. For example, keys B then A put B at
                // index 0 and A at index 1.
                foreach (string key in colDetails.Keys)
                {
                    bool flag = colDetails[key];
                    int i = fgcTime1All.get_ColIndex(key);
                    fgcTime1All.set_ColHidden(i, (flag != true));
                    fgcTime1All.ColumnCollection.Move(i, sorted++);
                }
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "ITime and sales column restore " + ex.Message.ToString());
            }
            if (arrange)
            {
                frmMdi.GridReverse(fgcTime1All);
            }
            // Runs whenever the Arabic setting is on, so column alignment is set for Arabic
            // whether or not saved settings were found.
            if (MdiTrading.Arabic)
                frmMdi.SetColumnallign(fgcTime1All);
        }

        /// <summary>
        /// Uses a fresh settings instance, writes the current top-left location and closes the
        /// file.
        /// </summary>
        public void SaveFormPosition()
        {
            saveandrestre = new SaveAndRestore3();
            int x = this.Location.X;
            int y = this.Location.Y;
            saveandrestre.setFormPosition(this, false, x, y, false);
            saveandrestre.CloseFile();
        }

        /// <summary>
        /// Removes this form from the active cascade workspace's form list and then returns focus
        /// to the watch form's grid, if there is one.
        /// </summary>
        private void TimeSalesAll_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (MdiTrading.m_ActiveWorkSpc != null && MdiTrading.m_ActiveWorkSpc.m_wrkSpcStyle.ToString() == "STYLE_CASCADE")
                MdiTrading.m_ActiveWorkSpc.m_wrkSpcForms.Remove(this);

            if (MdiTrading.m_ActiveWorkSpc != null && MdiTrading.m_ActiveWorkSpc.m_frmWatch != null)
                MdiTrading.m_ActiveWorkSpc.m_frmWatch.fgcMarketAll.Focus();
        }

        private void cmbVenuecode_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        #endregion
    }
}
