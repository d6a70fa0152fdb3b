/*
 * Shows order events fetched from a report service in a grid, filtered by exchange, portfolio or
 * user code, symbol or scrip code, order ID, reply type and a date range. The constructor sets up
 * the user box and the reply-type list. Load fills the symbol and code combos through LoadSymbols
 * and restores saved colours, fonts, column widths, visibility and order. Query checks the dates,
 * copies the combo choices into m_OrderFilterClass and calls GetExternalOrders. That method sends
 * one delimited request string and hands the second result table to SetExternalOrders, which keeps
 * only rows whose last-update day lies in the picker range. The symbol and code combos keep each
 * other in step through their change and leave handlers, and closing the form saves its position.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
//Import Project Dlls
using FEOMS = OMSMessagingAPI;
using System.Collections.Generic;
using OMSMessagingAPI.Messages;
using System.Text;


namespace Trading
{
    public class ExternalOrders : System.Windows.Forms.Form
    {
        /// <summary>
        /// Owns the context menu and tooltip created with it in InitializeComponent; Dispose
        /// releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox txtExchange;
        private System.Windows.Forms.Label lblexchange;
        private System.Windows.Forms.TextBox txtOrderId;
        private System.Windows.Forms.Label lblOrderId;
        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.ComboBox cmbCode;
        private System.Windows.Forms.Label lblSymbol;
        private System.Windows.Forms.ComboBox cmbSymbol;
        private System.Windows.Forms.Label lblReplayType;
        private System.Windows.Forms.Label lblClientId;
        private System.Windows.Forms.TextBox txtUserId;
        private System.Windows.Forms.ComboBox cmbReplyType;
        private System.Windows.Forms.Button btnQuery;
        /// <summary>
        /// Row 0 is the fixed header row, so data rows start at index 1 and Rows equal to 1 means
        /// an empty grid.
        /// </summary>
        private C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcExternalOrders;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripExternalOrders;
        private System.Windows.Forms.ToolStripMenuItem mnuFilterBy;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem fieldChooserToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveCurrentStatusToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem colorFontSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuSendMail;
        private System.Windows.Forms.Label lblToDate;
        private System.Windows.Forms.Label lblFromDate;
        public System.Windows.Forms.DateTimePicker dateTimePickerTo;
        public System.Windows.Forms.DateTimePicker dateTimePickerFrom;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem exportToExcelToolStripMenuItem;
        private System.Windows.Forms.ToolTip toolTip1;
        /// <summary>
        /// Parent MDI form, used to mirror the grid and child dialogs when the UI is in Arabic.
        /// </summary>
        private MdiTrading frmMdi;
        /// <summary>
        /// Reply-type list bound to cmbReplyType; every key equals its value, so the combo's Text
        /// can be sent as the filter directly.
        /// </summary>
        private Dictionary<string, string> m_ReplayType;
        public FEOMS.Messages.OMSDTOFactory lobjDTOFactory = null;
        public static FEOMS.Services.OMSServices ltOMSService = null;
        /// <summary>
        /// Set for each result row to the helper of that row's exchange, so after a query it holds
        /// the helper of the last matched row.
        /// </summary>
        private ExchangeHelper a_ExgHelper = null;
        /// <summary>
        /// Prefix put in the user box for non-client users so they only need to type the rest of
        /// the code.
        /// </summary>
        private string DealerLoc = "";
        /// <summary>
        /// Bound to cmbSymbol with Key as the selected value and Value as the shown text; "0" as a
        /// key is treated as the all-symbols entry.
        /// </summary>
        private SortedDictionary<string, string> m_SymbolListDic = new SortedDictionary<string, string>();
        /// <summary>
        /// Bound to cmbCode the other way round: Key is shown and Value is the selected value,
        /// which cmbCode_SelectedValueChanged copies into cmbSymbol's text.
        /// </summary>
        private SortedDictionary<string, string> SymbolCodeDic = new SortedDictionary<string, string>();
        /// <summary>
        /// .NET numeric format string from the exchange helper, used to format the price column.
        /// </summary>
        private String nPrecision = null;
        /// <summary>
        /// Carries the filter values from btnQuery_Click to GetExternalOrders; the constructor
        /// seeds the reply type with "ALL".
        /// </summary>
        private OrderFilterClass m_OrderFilterClass = null;
        private Dictionary<string, int> m_WidthDict = new Dictionary<string, int>();
        /// <summary>
        /// Save/restore helper; the menu handlers and SaveFormPosition replace it with a new
        /// instance before each use.
        /// </summary>
        private SaveAndRestore3 saveandrestre;
        /// <summary>
        /// Filled by LoadCols with column key to visible flag; the key order also sets the column
        /// order in Load.
        /// </summary>
        private Dictionary<string, bool> colDetails;
        private Workspace pWrkSpc = null;
        Dictionary<int, int> grdext_cols = new Dictionary<int, int>();
        /// <summary>
        /// Of these, only initialsize and size are set, both in Load from the header row height.
        /// </summary>
        int total = 0, size = 0, colwidth, initialsize = 0;

        /// <summary>
        /// Standard form dispose: managed components are released only when called with disposing
        /// true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer-built layout; the grid's column keys come from the resource ColumnInfo, so
        /// every key used with ColumnCollection in this class must exist there. KeyPreview lets
        /// ExternalOrders_KeyDown see Escape and Enter before the focused control.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExternalOrders));
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblToDate = new System.Windows.Forms.Label();
            this.lblFromDate = new System.Windows.Forms.Label();
            this.dateTimePickerTo = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerFrom = new System.Windows.Forms.DateTimePicker();
            this.btnQuery = new System.Windows.Forms.Button();
            this.cmbReplyType = new System.Windows.Forms.ComboBox();
            this.lblReplayType = new System.Windows.Forms.Label();
            this.lblClientId = new System.Windows.Forms.Label();
            this.txtUserId = new System.Windows.Forms.TextBox();
            this.txtOrderId = new System.Windows.Forms.TextBox();
            this.lblOrderId = new System.Windows.Forms.Label();
            this.lblCode = new System.Windows.Forms.Label();
            this.cmbCode = new System.Windows.Forms.ComboBox();
            this.lblSymbol = new System.Windows.Forms.Label();
            this.cmbSymbol = new System.Windows.Forms.ComboBox();
            this.txtExchange = new System.Windows.Forms.TextBox();
            this.lblexchange = new System.Windows.Forms.Label();
            this.fgcExternalOrders = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.contextMenuStripExternalOrders = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuFilterBy = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.fieldChooserToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveCurrentStatusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.colorFontSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.exportToExcelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSendMail = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcExternalOrders)).BeginInit();
            this.contextMenuStripExternalOrders.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblToDate);
            this.panel1.Controls.Add(this.lblFromDate);
            this.panel1.Controls.Add(this.dateTimePickerTo);
            this.panel1.Controls.Add(this.dateTimePickerFrom);
            this.panel1.Controls.Add(this.btnQuery);
            this.panel1.Controls.Add(this.cmbReplyType);
            this.panel1.Controls.Add(this.lblReplayType);
            this.panel1.Controls.Add(this.lblClientId);
            this.panel1.Controls.Add(this.txtUserId);
            this.panel1.Controls.Add(this.txtOrderId);
            this.panel1.Controls.Add(this.lblOrderId);
            this.panel1.Controls.Add(this.lblCode);
            this.panel1.Controls.Add(this.cmbCode);
            this.panel1.Controls.Add(this.lblSymbol);
            this.panel1.Controls.Add(this.cmbSymbol);
            this.panel1.Controls.Add(this.txtExchange);
            this.panel1.Controls.Add(this.lblexchange);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(892, 41);
            this.panel1.TabIndex = 0;
            // 
            // lblToDate
            // 
            this.lblToDate.Location = new System.Drawing.Point(746, 3);
            this.lblToDate.Name = "lblToDate";
            this.lblToDate.Size = new System.Drawing.Size(65, 13);
            this.lblToDate.TabIndex = 152;
            this.lblToDate.Text = "To Date";
            // 
            // lblFromDate
            // 
            this.lblFromDate.Location = new System.Drawing.Point(663, 3);
            this.lblFromDate.Name = "lblFromDate";
            this.lblFromDate.Size = new System.Drawing.Size(62, 13);
            this.lblFromDate.TabIndex = 151;
            this.lblFromDate.Text = "From Date";
            // 
            // dateTimePickerTo
            // 
            this.dateTimePickerTo.CustomFormat = "dd-MM-yyyy";
            this.dateTimePickerTo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateTimePickerTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerTo.Location = new System.Drawing.Point(746, 16);
            this.dateTimePickerTo.Name = "dateTimePickerTo";
            this.dateTimePickerTo.Size = new System.Drawing.Size(80, 21);
            this.dateTimePickerTo.TabIndex = 9;
            // 
            // dateTimePickerFrom
            // 
            this.dateTimePickerFrom.CustomFormat = "dd-MM-yyyy";
            this.dateTimePickerFrom.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateTimePickerFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerFrom.Location = new System.Drawing.Point(663, 16);
            this.dateTimePickerFrom.Name = "dateTimePickerFrom";
            this.dateTimePickerFrom.Size = new System.Drawing.Size(80, 21);
            this.dateTimePickerFrom.TabIndex = 8;
            // 
            // btnQuery
            // 
            this.btnQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnQuery.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnQuery.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnQuery.Location = new System.Drawing.Point(828, 14);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnQuery.Size = new System.Drawing.Size(59, 23);
            this.btnQuery.TabIndex = 10;
            this.btnQuery.Text = "&Query";
            this.btnQuery.UseVisualStyleBackColor = false;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // cmbReplyType
            // 
            this.cmbReplyType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbReplyType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbReplyType.FormattingEnabled = true;
            this.cmbReplyType.Location = new System.Drawing.Point(522, 16);
            this.cmbReplyType.Name = "cmbReplyType";
            this.cmbReplyType.Size = new System.Drawing.Size(137, 21);
            this.cmbReplyType.TabIndex = 7;
            // 
            // lblReplayType
            // 
            this.lblReplayType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblReplayType.Location = new System.Drawing.Point(522, 3);
            this.lblReplayType.Name = "lblReplayType";
            this.lblReplayType.Size = new System.Drawing.Size(104, 13);
            this.lblReplayType.TabIndex = 148;
            this.lblReplayType.Text = "Reply Type";
            // 
            // lblClientId
            // 
            this.lblClientId.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClientId.Location = new System.Drawing.Point(77, 3);
            this.lblClientId.MinimumSize = new System.Drawing.Size(40, 13);
            this.lblClientId.Name = "lblClientId";
            this.lblClientId.Size = new System.Drawing.Size(89, 13);
            this.lblClientId.TabIndex = 147;
            this.lblClientId.Text = "Portfolio No";
            // 
            // txtUserId
            // 
            this.txtUserId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtUserId.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtUserId.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUserId.Location = new System.Drawing.Point(77, 16);
            this.txtUserId.MaxLength = 15;
            this.txtUserId.Name = "txtUserId";
            this.txtUserId.Size = new System.Drawing.Size(88, 21);
            this.txtUserId.TabIndex = 2;
            // 
            // txtOrderId
            // 
            this.txtOrderId.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOrderId.Location = new System.Drawing.Point(352, 16);
            this.txtOrderId.Name = "txtOrderId";
            this.txtOrderId.Size = new System.Drawing.Size(168, 21);
            this.txtOrderId.TabIndex = 6;
            // 
            // lblOrderId
            // 
            this.lblOrderId.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOrderId.Location = new System.Drawing.Point(352, 3);
            this.lblOrderId.Name = "lblOrderId";
            this.lblOrderId.Size = new System.Drawing.Size(110, 13);
            this.lblOrderId.TabIndex = 144;
            this.lblOrderId.Text = "Order ID";
            // 
            // lblCode
            // 
            this.lblCode.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCode.Location = new System.Drawing.Point(283, 3);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(67, 13);
            this.lblCode.TabIndex = 143;
            this.lblCode.Text = "Code";
            // 
            // cmbCode
            // 
            this.cmbCode.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbCode.FormattingEnabled = true;
            this.cmbCode.Location = new System.Drawing.Point(283, 16);
            this.cmbCode.Name = "cmbCode";
            this.cmbCode.Size = new System.Drawing.Size(67, 21);
            this.cmbCode.TabIndex = 5;
            this.cmbCode.Leave += new System.EventHandler(this.cmbCode_Leave);
            this.cmbCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbCode_KeyPress);
            this.cmbCode.SelectedValueChanged += new System.EventHandler(this.cmbCode_SelectedValueChanged);
            this.cmbCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbCode_KeyDown);
            // 
            // lblSymbol
            // 
            this.lblSymbol.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSymbol.Location = new System.Drawing.Point(169, 3);
            this.lblSymbol.MinimumSize = new System.Drawing.Size(41, 13);
            this.lblSymbol.Name = "lblSymbol";
            this.lblSymbol.Size = new System.Drawing.Size(94, 13);
            this.lblSymbol.TabIndex = 142;
            this.lblSymbol.Text = "Symbol";
            // 
            // cmbSymbol
            // 
            this.cmbSymbol.AllowDrop = true;
            this.cmbSymbol.DropDownWidth = 150;
            this.cmbSymbol.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSymbol.FormattingEnabled = true;
            this.cmbSymbol.Location = new System.Drawing.Point(169, 16);
            this.cmbSymbol.Name = "cmbSymbol";
            this.cmbSymbol.Size = new System.Drawing.Size(112, 21);
            this.cmbSymbol.TabIndex = 4;
            this.cmbSymbol.Leave += new System.EventHandler(this.cmbSymbol_Leave);
            this.cmbSymbol.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbSymbol_KeyPress);
            this.cmbSymbol.SelectedValueChanged += new System.EventHandler(this.cmbSymbol_SelectedValueChanged);
            this.cmbSymbol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbSymbol_KeyDown);
            // 
            // txtExchange
            // 
            this.txtExchange.Enabled = false;
            this.txtExchange.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtExchange.Location = new System.Drawing.Point(4, 16);
            this.txtExchange.Name = "txtExchange";
            this.txtExchange.Size = new System.Drawing.Size(71, 21);
            this.txtExchange.TabIndex = 1;
            // 
            // lblexchange
            // 
            this.lblexchange.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblexchange.Location = new System.Drawing.Point(4, 3);
            this.lblexchange.Name = "lblexchange";
            this.lblexchange.Size = new System.Drawing.Size(71, 13);
            this.lblexchange.TabIndex = 0;
            this.lblexchange.Text = "Exchange";
            // 
            // fgcExternalOrders
            // 
            this.fgcExternalOrders.AutoResize = false;
            this.fgcExternalOrders.BackColorAlternate = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.fgcExternalOrders.BackColorBkg = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.fgcExternalOrders.BackColorFixed = System.Drawing.Color.DarkGray;
            this.fgcExternalOrders.BackColorSel = System.Drawing.Color.LightGreen;
            this.fgcExternalOrders.Cols = 18;
            this.fgcExternalOrders.ColumnInfo = resources.GetString("fgcExternalOrders.ColumnInfo");
            this.fgcExternalOrders.ContextMenuStrip = this.contextMenuStripExternalOrders;
            this.fgcExternalOrders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fgcExternalOrders.Ellipsis = C1.Win.C1FlexGrid.Classic.EllipsisSettings.EllipsisEnd;
            this.fgcExternalOrders.ExplorerBar = C1.Win.C1FlexGrid.Classic.ExplorerBarSettings.SortShow;
            this.fgcExternalOrders.ExtendLastCol = true;
            this.fgcExternalOrders.FixedCols = 0;
            this.fgcExternalOrders.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fgcExternalOrders.ForeColorSel = System.Drawing.SystemColors.ControlDarkDark;
            this.fgcExternalOrders.Location = new System.Drawing.Point(0, 41);
            this.fgcExternalOrders.Name = "fgcExternalOrders";
            this.fgcExternalOrders.NodeClosedPicture = null;
            this.fgcExternalOrders.NodeOpenPicture = null;
            this.fgcExternalOrders.OutlineCol = -1;
            this.fgcExternalOrders.Rows = 1;
            this.fgcExternalOrders.SelectionMode = C1.Win.C1FlexGrid.Classic.SelModeSettings.ListBox;
            this.fgcExternalOrders.Size = new System.Drawing.Size(892, 232);
            this.fgcExternalOrders.StyleInfo = resources.GetString("fgcExternalOrders.StyleInfo");
            this.fgcExternalOrders.TabIndex = 1;
            this.fgcExternalOrders.TabStop = false;
            this.fgcExternalOrders.TreeColor = System.Drawing.Color.DarkGray;
            this.fgcExternalOrders.WordWrap = true;
            this.fgcExternalOrders.MouseHoverCell += new System.EventHandler(this.fgcExternalOrders_MouseHoverCell);
            this.fgcExternalOrders.AfterResizeColumn += new C1.Win.C1FlexGrid.RowColEventHandler(this.fgcExternalOrders_AfterResizeColumn);
            // 
            // contextMenuStripExternalOrders
            // 
            this.contextMenuStripExternalOrders.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFilterBy,
            this.toolStripSeparator2,
            this.fieldChooserToolStripMenuItem,
            this.saveCurrentStatusToolStripMenuItem,
            this.colorFontSettingsToolStripMenuItem,
            this.toolStripSeparator1,
            this.exportToExcelToolStripMenuItem,
            this.mnuSendMail});
            this.contextMenuStripExternalOrders.Name = "contextMenuStripIntraday";
            this.contextMenuStripExternalOrders.Size = new System.Drawing.Size(179, 148);
            // 
            // mnuFilterBy
            // 
            this.mnuFilterBy.Enabled = false;
            this.mnuFilterBy.Name = "mnuFilterBy";
            this.mnuFilterBy.Size = new System.Drawing.Size(178, 22);
            this.mnuFilterBy.Text = "Filter By";
            this.mnuFilterBy.Visible = false;
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(175, 6);
            this.toolStripSeparator2.Visible = false;
            // 
            // fieldChooserToolStripMenuItem
            // 
            this.fieldChooserToolStripMenuItem.Name = "fieldChooserToolStripMenuItem";
            this.fieldChooserToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.fieldChooserToolStripMenuItem.Text = "Field Chooser";
            this.fieldChooserToolStripMenuItem.Click += new System.EventHandler(this.fieldChooserToolStripMenuItem_Click);
            // 
            // saveCurrentStatusToolStripMenuItem
            // 
            this.saveCurrentStatusToolStripMenuItem.Name = "saveCurrentStatusToolStripMenuItem";
            this.saveCurrentStatusToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.saveCurrentStatusToolStripMenuItem.Text = "Color && Font Settings";
            this.saveCurrentStatusToolStripMenuItem.Click += new System.EventHandler(this.saveCurrentStatusToolStripMenuItem_Click);
            // 
            // colorFontSettingsToolStripMenuItem
            // 
            this.colorFontSettingsToolStripMenuItem.Name = "colorFontSettingsToolStripMenuItem";
            this.colorFontSettingsToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.colorFontSettingsToolStripMenuItem.Text = "Save Column Settings";
            this.colorFontSettingsToolStripMenuItem.Click += new System.EventHandler(this.colorFontSettingsToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(175, 6);
            // 
            // exportToExcelToolStripMenuItem
            // 
            this.exportToExcelToolStripMenuItem.Name = "exportToExcelToolStripMenuItem";
            this.exportToExcelToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.exportToExcelToolStripMenuItem.Text = "Export to Excel";
            this.exportToExcelToolStripMenuItem.Click += new System.EventHandler(this.exportToExcelToolStripMenuItem_Click);
            // 
            // mnuSendMail
            // 
            this.mnuSendMail.Enabled = false;
            this.mnuSendMail.Name = "mnuSendMail";
            this.mnuSendMail.Size = new System.Drawing.Size(178, 22);
            this.mnuSendMail.Text = "Send Mail";
            this.mnuSendMail.Visible = false;
            // 
            // ExternalOrders
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(892, 273);
            this.Controls.Add(this.fgcExternalOrders);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExternalOrders";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "External Orders";
            this.Load += new System.EventHandler(this.ExternalOrders_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ExternalOrders_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ExternalOrders_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ExternalOrders_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcExternalOrders)).EndInit();
            this.contextMenuStripExternalOrders.ResumeLayout(false);
            this.ResumeLayout(false);

        }



	    /// <summary>
	    /// Expects MdiTrading.UserDetails and the connection settings reader to be set up before
	    /// the form is built.
	    /// </summary>
	    public ExternalOrders(MdiTrading m_frmMdi)
	    {
		    InitializeComponent();
		    frmMdi = m_frmMdi;
		    // Lets the user reorder columns by dragging; Load also reorders them from saved
		    // settings.
		    fgcExternalOrders.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.Columns ;
		    saveandrestre = new SaveAndRestore3();
            // With no user details, the user box is left empty and editable.
            if (MdiTrading.UserDetails != null)
		    {	
                if (MdiTrading.UserDetails.m_bClient)	// Logged-In User is a Client, just display his/her userid
                {
                    txtUserId.Text = MdiTrading.UserDetails.m_UserCode.ToUpper();
                    txtUserId.Enabled = false;
                    txtUserId.BackColor = Color.White;
                }
                else
                {
                    // For a dealer, the box starts with the dealer location and the caret goes
                    // after it; for a three-letter prefix, Select(3, 0) puts the caret at position
                    // 3, so typing appends.
                    DealerLoc = MdiTrading.m_ConnSettingsReader.GetDealerLocation();
                    txtUserId.Enabled = true;
                    txtUserId.Text = DealerLoc;
                    txtUserId.Focus();
                    txtUserId.Select(DealerLoc.Length, 0);
                }
		    }

            // GetReplayType must bind the list before SelectedIndex can be set; the filter starts
            // at "ALL", the first entry added, to match.
            m_OrderFilterClass = new OrderFilterClass();
            GetReplayType();
            cmbReplyType.SelectedIndex = 0;
            m_OrderFilterClass.SetGetOrderReplayType = "ALL";

            // Arabic UI gives all 18 columns a fixed width of 120; saved widths applied in Load
            // can override this.
            if (MdiTrading.Arabic)
            {
                this.fgcExternalOrders.ColumnCollection["exchange"].Width = 120;
                this.fgcExternalOrders.ColumnCollection["orderid"].Width = 120;
                this.fgcExternalOrders.ColumnCollection["enteringusercode"].Width = 120;
                this.fgcExternalOrders.ColumnCollection["symbol"].Width = 120;
                this.fgcExternalOrders.ColumnCollection["symbolnameArabic"].Width = 120;
                this.fgcExternalOrders.ColumnCollection["scripcode"].Width = 120;
                this.fgcExternalOrders.ColumnCollection["quantity"].Width = 120;
                this.fgcExternalOrders.ColumnCollection["price"].Width = 120;
                this.fgcExternalOrders.ColumnCollection["remainingqty"].Width = 120;
                this.fgcExternalOrders.ColumnCollection["replaytype"].Width = 120;
                this.fgcExternalOrders.ColumnCollection["exectime"].Width = 120;
                this.fgcExternalOrders.ColumnCollection["lmuniqueid"].Width = 120;
                this.fgcExternalOrders.ColumnCollection["lastupdate"].Width = 120;
                this.fgcExternalOrders.ColumnCollection["misc1"].Width = 120;
                this.fgcExternalOrders.ColumnCollection["eventid"].Width = 120;
                this.fgcExternalOrders.ColumnCollection["transid"].Width = 120;
                this.fgcExternalOrders.ColumnCollection["ordersubtype"].Width = 120;
                this.fgcExternalOrders.ColumnCollection["buyorsell"].Width = 120;
            }
	    }
        #endregion

        // Load Symbols
        #region LoadSymbols
        public void LoadSymbols()
        {
            // An empty exchange box falls back to the fixed default key. An exchange missing from
            // CurrentExchanges returns early and leaves both combos as they were.
            ExchangeHelper exgHelper;
            string strExchange = txtExchange.Text.ToString();
            if (strExchange == "")
            {
                strExchange = "TADAWUL";
            }
            if (MdiTrading.CurrentExchanges.ContainsKey(strExchange))
            {
                exgHelper = MdiTrading.CurrentExchanges[strExchange];
            }
            else
            {
                return;
            }
            // The data source is dropped before Items.Clear because a bound combo's items cannot
            // be changed directly.
            cmbSymbol.DataSource = null;
            cmbSymbol.Items.Clear();

            cmbSymbol.DisplayMember = "Value";
            cmbSymbol.ValueMember = "Key";

            cmbCode.DisplayMember = "Key";
            cmbCode.ValueMember = "Value";

            // The helper refills both dictionaries by ref, with Arabic or English names to match
            // the UI language.
            if (MdiTrading.Arabic == true)
            {
                exgHelper.setSecurityArabic(ref m_SymbolListDic, ref SymbolCodeDic, true);
            }
            else
            {
                exgHelper.setSecurityEnglish(ref m_SymbolListDic, ref SymbolCodeDic, true);
            }

            // A BindingSource over a dictionary exposes KeyValuePair items, which is why the
            // members are "Key" and "Value"; they are set again after binding.
            cmbSymbol.DataSource = new System.Windows.Forms.BindingSource(m_SymbolListDic, null);
            cmbSymbol.DisplayMember = "Value";
            cmbSymbol.ValueMember = "Key";

            cmbCode.DataSource = new System.Windows.Forms.BindingSource(SymbolCodeDic, null);
            cmbCode.DisplayMember = "Key";
            cmbCode.ValueMember = "Value";

        }

        #endregion

        //Validating Query
        #region btnQuery_Click
        private void btnQuery_Click(object sender, System.EventArgs e)
        {
            // Also called with null arguments from the Enter handlers of the combos and the form.
            DateTime compareFrom;
            DateTime compareto;
            // Converting to a long date string and back drops the time of day, so only calendar
            // days are compared; a From at 14:00 and a To at 09:00 on the same day count as equal
            // and pass.
            compareFrom = DateTime.Parse(dateTimePickerFrom.Value.ToLongDateString());
            compareto = DateTime.Parse(dateTimePickerTo.Value.ToLongDateString());

            if (compareFrom.CompareTo(compareto) > 0)
            {
                MessageBox.Show(MdiTrading.resources.GetString("msgOrderlistValidDate"), MdiTrading.resources.GetString("msgInformation"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                return;
            }
           
            // SelectedValue is the symbol dictionary key; with no selection Convert.ToString gives
            // "". The code filter takes whatever text is typed in cmbCode.
            m_OrderFilterClass.SetGetSymbol = Convert.ToString(cmbSymbol.SelectedValue);
            m_OrderFilterClass.SetGetOrderReplayType = cmbReplyType.Text;
            m_OrderFilterClass.SetGetScripCode = cmbCode.Text;
            GetExternalOrders();
        }
        #endregion

        //External Orders Details For the Given User
        #region External_Orders

        public void GetExternalOrders()
        {
            // Every failure inside this block, including a null response or a failed cast, ends in
            // the server-not-responding message. Exceptions from SetExternalOrders are caught here
            // as well.
            try
            {
                Convert.ToInt32(MdiTrading.UserDetails.SetGetRoleID);
            
                // Cutting the grid back to one row clears the last results and keeps the header.
                this.fgcExternalOrders.Rows = 1;
                OrderInfo objular1 = new OrderInfo();
                objular1.SetGetOrdering_client_id = MdiTrading.UserDetails.m_UserCode;

                if (txtUserId.Text != null)
                {
                    // The user box text becomes the p_usercode value; empty text is later sent as
                    // a single space.
                    m_OrderFilterClass.SetGetUserCode = txtUserId.Text;
                }
                else
                {
                    m_OrderFilterClass.SetGetUserCode = "";
                }
                if (m_OrderFilterClass.SetGetSymbol != null)
                {
                    string symbol = m_OrderFilterClass.SetGetSymbol;
                    // "ALL", "" and "0" (the all-symbols key) all mean no symbol filter.
                    if (symbol.Equals("ALL") || symbol.Equals("") || symbol.Equals("0"))
                    {
                        symbol = "";
                    }
                    objular1.SetGetLookup_symbol = symbol;
                }

                if (m_OrderFilterClass.SetGetScripCode != null)
                {
                    string objstrcode = m_OrderFilterClass.SetGetScripCode;
                    // An empty or "ALL" code is sent as a single space in the request string.
                    if (objstrcode.Equals("ALL") || objstrcode.Equals(""))
                    {
                        objstrcode = "";
                    }
                    objular1.SetGetScripCode = objstrcode;
                }
                if (m_OrderFilterClass.SetGetOrderReplayType != null)
                {
                    string objstrreplytype = m_OrderFilterClass.SetGetOrderReplayType;
                    // "ALL" becomes an empty reply type, which is sent as is and not replaced by a
                    // space.
                    if (objstrreplytype.Equals("ALL") || objstrreplytype.Equals("") )
                    {
                        objstrreplytype = "";
                    }
                    objular1.SetGetstrOrderReplytype = objstrreplytype;
                }
         
                // The request carries the OMS session key from the MDI form; the method and
                // message type numbers are fixed for this report.
                FEOMS.Messages.OMSDTOFactory lobjDTOFactory = OMSMessagingAPI.Messages.OMSDTOFactory.getInstance();
                OMSMessagingAPI.Messages.Report.Response.ReportResponse response = null;
                FEOMS.Messages.Report.Request.OMSGeneralReportRequestDTO generalReportDTO = lobjDTOFactory.oMSGeneralReportRequestDTO();
                generalReportDTO.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
                generalReportDTO.setMethodName(45);
                generalReportDTO.getDTOHeader().setMessageType(83);    
              
                // The parameter string names a stored procedure and lists its parameters.
                // Character 29 follows the procedure name, character 31 joins each name to its
                // value, and character 30 ends each pair. Empty order ID, scrip code and user code
                // become a single space, p_App is always a space and p_Langid is always 2. With
                // order ID empty and reply type NEW_ORDER, the middle of the string reads
                // p_Orderid, 31, space, 30, p_ReplyType, 31, NEW_ORDER, 30.
                generalReportDTO.setInitRequest(true);    
                string gstr = "defaultDB" + (char)30 + "FLIP_FE_REPORT_SPGETCORPTERMINALORDERS" + (char)29 + "p_App" + (char)31 + " " + (char)30 + "p_Venuecode" + (char)31 + txtExchange.Text.Trim().ToString() + (char)30 + "p_Orderid" + (char)31 + (txtOrderId.Text == "" ? " " : txtOrderId.Text) + (char)30 + "p_ReplyType" + (char)31 + objular1.SetGetstrOrderReplytype + (char)30 + "p_Langid" + (char)31 + 2 + (char)30 + "p_venuescripcode" + (char)31 + (objular1.SetGetScripCode == "" || objular1.SetGetScripCode == null ? " " : objular1.SetGetScripCode) + (char)30 + "p_usercode" + (char)31 +  (m_OrderFilterClass.SetGetUserCode == "" || m_OrderFilterClass.SetGetUserCode == null ? " " : m_OrderFilterClass.SetGetUserCode) + (char)30;                                    
                generalReportDTO.setGeneralReportStr(gstr);
                response = (OMSMessagingAPI.Messages.Report.Response.ReportResponse)MdiTrading.ltOMSService.oMSGeneralReportRequestDTO(generalReportDTO);

                // Error code 0 means success. Only table index 1 holds the rows; with fewer than
                // two tables the grid stays empty and no message is shown.
                if (response.getDTOHeader().getErrorCode() == 0)
                {
                    if (response.getDataset().Tables.Count > 1)
                    {
                        SetExternalOrders(response.getDataset().Tables[1]);
                    }
                }
                else
                {
                    // Known error codes show their mapped text; any other code shows the generic
                    // data-not-available message.
                    if (MdiTrading.ErrCodes.m_Errorcode.ContainsKey(((FEOMS.Messages.OMSDTO)response).getDTOHeader().getErrorCode()))
                    {
                        MessageBox.Show(MdiTrading.ErrCodes.m_Errorcode[((FEOMS.Messages.OMSDTO)response).getDTOHeader().getErrorCode()], MdiTrading.resources.GetString("msgError"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    }
                    else
                    {
                        MessageBox.Show(MdiTrading.resources.GetString("msgRequesteddataNotAvilable"),MdiTrading.resources.GetString("msgError"), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    }
                }
            }
            catch
            {
                MessageBox.Show(MdiTrading.resources.GetString("msgServerNotResponding"),MdiTrading.resources.GetString("msgError"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }   

        
        }

        /// <summary>
        /// Returns the row's value, or "" when the column is absent or holds DBNull. The result is
        /// never null, so callers can call ToString on it without a check.
        /// </summary>
        private object GetVal(DataRow rw, string fieldName, DataTable OrdDataTable)
        {
            object o = null;
            string defaultValue = "";

            if (OrdDataTable.Columns.Contains(fieldName) && rw[fieldName] != DBNull.Value)
            {
                o = rw[fieldName];
            }
            else
            {
                o = defaultValue;
            }
            return o;
        }

        //External Orders Details Display
        private void SetExternalOrders(DataTable DTable)
        {

            // The date fields are set again for every row; from the result table, only rows whose
            // last-update day lies inside the picker range reach the grid.
            DateTime datetime; string dates = ""; string tdates = ""; string fdatess = ""; DateTime csfdatetimes; DateTime csftdatetimes; DateTime cstdatetimes;
            foreach (DataRow vdsOrdRow1 in DTable.Rows)
            {
                try
                {
                    // A missing or unparsable LastupdatedOn makes Parse throw, so the row is
                    // logged and skipped.
                    datetime = DateTime.Parse(GetVal(vdsOrdRow1, "LastupdatedOn", DTable).ToString());

                    // Each date is rebuilt as "month day year" text and parsed back with the
                    // invariant culture to get a date with no time part. For example, month 3, day
                    // 7 gives "3 7 " followed by the year, which matches "M d yyyy".
                    dates = datetime.Month + " " + datetime.Day + " " + datetime.Year;

                    fdatess = dateTimePickerFrom.Value.Month + " " + dateTimePickerFrom.Value.Day + " " + dateTimePickerFrom.Value.Year;

                    tdates = dateTimePickerTo.Value.Month + " " + dateTimePickerTo.Value.Day + " " + dateTimePickerTo.Value.Year;

                    csfdatetimes = DateTime.ParseExact(dates, "M d yyyy", System.Globalization.CultureInfo.InvariantCulture);

                    csftdatetimes = DateTime.ParseExact(fdatess, "M d yyyy", System.Globalization.CultureInfo.InvariantCulture);

                    cstdatetimes = DateTime.ParseExact(tdates, "M d yyyy", System.Globalization.CultureInfo.InvariantCulture);


                    // The range includes both ends, so a row updated late on the To day still
                    // passes.
                    if ((csfdatetimes.CompareTo(csftdatetimes) >= 0) && (csfdatetimes.CompareTo(cstdatetimes) <= 0))
                    {
                        string strSym = null;
                        string ex = GetVal(vdsOrdRow1, "VenueCode", DTable).ToString();
                        string secId = GetVal(vdsOrdRow1, "VenueScripCode", DTable).ToString();
                        // Rows whose exchange is not loaded in CurrentExchanges are skipped
                        // without adding a grid row.
                        if (MdiTrading.CurrentExchanges.ContainsKey(ex))
                        {
                            a_ExgHelper = MdiTrading.CurrentExchanges[ex];
                            nPrecision = a_ExgHelper.GetPrecision();
                            strSym = a_ExgHelper.GetArabicName(secId);
                        }
                        else
                        {
                            continue;
                        }
                        // Rows counts the header, so reading it before AddItem gives the new row's
                        // index; with Rows at 1, the first data row goes to index 1.
                        int nRow = this.fgcExternalOrders.Rows;                            
                        SelectedSymbol symbol = a_ExgHelper.GetSymbolDetails(secId);
                        OrderInfo objular1 = new OrderInfo();
                        // Add a new Row to grid, and set the sizes
                        this.fgcExternalOrders.AddItem("");

                        //For Exchange Value
                        this.fgcExternalOrders.SetData(nRow, fgcExternalOrders.ColumnCollection.IndexOf("exchange"), GetVal(vdsOrdRow1, "VenueCode", DTable).ToString());

                        //For OrderID
                        this.fgcExternalOrders.SetData(nRow, fgcExternalOrders.ColumnCollection.IndexOf("orderid"), GetVal(vdsOrdRow1, "OrderId", DTable).ToString());

                        //For Enteringusercode
                        this.fgcExternalOrders.SetData(nRow, fgcExternalOrders.ColumnCollection.IndexOf("enteringusercode"), GetVal(vdsOrdRow1, "enteringusercode", DTable).ToString());

                        //For Scrip code
                        this.fgcExternalOrders.SetData(nRow, fgcExternalOrders.ColumnCollection.IndexOf("scripcode"), GetVal(vdsOrdRow1, "VenueScripCode", DTable).ToString());

                        //For Symbol
                        this.fgcExternalOrders.SetData(nRow, fgcExternalOrders.ColumnCollection.IndexOf("symbol"), symbol.strSymbol);
                        //For SymbolName
                        this.fgcExternalOrders.SetData(nRow, fgcExternalOrders.ColumnCollection.IndexOf("symbolnameArabic"), strSym);

                        //For Quantity
                        this.fgcExternalOrders.SetData(nRow, fgcExternalOrders.ColumnCollection.IndexOf("quantity"), GetVal(vdsOrdRow1, "Quantity", DTable).ToString());

                        //For Price
                        this.fgcExternalOrders.SetData(nRow, fgcExternalOrders.ColumnCollection.IndexOf("price"), Convert.ToDouble(GetVal(vdsOrdRow1, "Rate", DTable)).ToString(nPrecision));

                        //For BookQty
                        this.fgcExternalOrders.SetData(nRow, fgcExternalOrders.ColumnCollection.IndexOf("remainingqty"), GetVal(vdsOrdRow1, "RemainingQty", DTable).ToString());
                        // OrderInfo is used here only as a holder for the reply type, sub type and
                        // buy/sell values written to the grid.
                        objular1.SetGetstrOrderReplytype = GetVal(vdsOrdRow1, "ReplyType", DTable).ToString();

                        //For Replay type
                        this.fgcExternalOrders.SetData(nRow, fgcExternalOrders.ColumnCollection.IndexOf("replaytype"), objular1.SetGetstrOrderReplytype);
                        objular1.SetGetOrderSubType = GetVal(vdsOrdRow1, "Ordersubtype", DTable).ToString();

                        objular1.SetGetBuy_sell = GetVal(vdsOrdRow1, "BuyOrSell", DTable).ToString();                        
                        //for ordersubtype
                        this.fgcExternalOrders.SetData(nRow, fgcExternalOrders.ColumnCollection.IndexOf("ordersubtype"), objular1.SetGetOrderSubType);

						string exectime;
						// A parsable ExecTime is shown as dd/MM/yyyy HH:mm:ss; an unparsable one
						// is shown as received, and an empty one stays empty.
						if (GetVal(vdsOrdRow1, "ExecTime", DTable).ToString() != "")
						{
							try
							{
								DateTime dt = DateTime.Parse(GetVal(vdsOrdRow1, "ExecTime", DTable).ToString());
                                exectime = dt.ToString("dd/MM/yyyy HH:mm:ss");
							}
							catch
							{
								exectime = GetVal(vdsOrdRow1, "ExecTime", DTable).ToString();
							}
						}
						else
						{
							exectime = GetVal(vdsOrdRow1, "ExecTime", DTable).ToString();
						}

                        this.fgcExternalOrders.SetData(nRow, fgcExternalOrders.ColumnCollection.IndexOf("exectime"), exectime);                        
                        this.fgcExternalOrders.SetData(nRow, fgcExternalOrders.ColumnCollection.IndexOf("lmuniqueid"), GetVal(vdsOrdRow1, "Lmuniqueid", DTable).ToString());
                        // The last-update column keeps the time of day, even though the filter
                        // above compared days only.
                        this.fgcExternalOrders.SetData(nRow, fgcExternalOrders.ColumnCollection.IndexOf("lastupdate"), datetime.ToString("dd/MM/yyyy HH:mm:ss"));
                        this.fgcExternalOrders.SetData(nRow, fgcExternalOrders.ColumnCollection.IndexOf("misc1"), GetVal(vdsOrdRow1, "Misc1", DTable).ToString());
                        this.fgcExternalOrders.SetData(nRow, fgcExternalOrders.ColumnCollection.IndexOf("eventid"), GetVal(vdsOrdRow1, "Eventid", DTable).ToString());
                        this.fgcExternalOrders.SetData(nRow, fgcExternalOrders.ColumnCollection.IndexOf("transid"), GetVal(vdsOrdRow1, "Transid", DTable).ToString());

                        this.fgcExternalOrders.SetData(nRow, fgcExternalOrders.ColumnCollection.IndexOf("buyorsell"), objular1.SetGetBuy_sell);
                    }
                }
                catch (Exception)
                {
                    // A failure logs one line and moves on to the next row. Cells already set for
                    // a row added before the failure stay in the grid.
                    MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in set External Orders");
                }
            }

            // No data row was added, so the message for error code 6004 is shown. If that key is
            // missing, the indexer throws into GetExternalOrders' catch.
            if (this.fgcExternalOrders.Rows == 1)
            {
                MessageBox.Show(MdiTrading.ErrCodes.m_Errorcode[6004], MdiTrading.resources.GetString("message162"), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
            }
        }

        #endregion

        #region ExternalOrders_Load
        /// <summary>
        /// Order matters: the exchange text must be set before LoadSymbols reads it, and the combos
        /// must be filled before their indexes are set.
        /// </summary>
        private void ExternalOrders_Load(object sender, System.EventArgs e)
        {
            int rowsize = 0;
            
            txtExchange.Text = "TADAWUL";
            txtExchange.Enabled = false;
            
            txtUserId.Focus();

            LoadSymbols();
            // Setting these indexes fires the SelectedValueChanged handlers, which copy each
            // combo's choice into the other.
            cmbCode.SelectedIndex = cmbCode.Items.Count - 1;
            if (cmbSymbol.Items.Count > 0)
                cmbSymbol.SelectedIndex = 0;

            //added to save and restore
            C1.Win.C1FlexGrid.Classic.C1FlexGridClassic pGrid = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            // These collections are filled by ref in LoadCols; each restore step below runs in its
            // own try, so one failure does not stop the rest.
            List<int> col = new List<int>();
            List<string> colorfonts = new List<string>();
            colDetails = new Dictionary<string, bool>();
            // Becomes true only when no saved colours exist and the UI is Arabic; only then is the
            // grid mirrored at the end of Load.
            bool arabic = false;

            if (MdiTrading.Arabic)
            {
                cmbSymbol.DropDownWidth = 160;
            }
            string message = "";
            // restore
            // try and catch added for server not configured 
            try
            {
                colorfonts.Clear();
                string scale = "";
                saveandrestre.LoadCols(this.Name, fgcExternalOrders, pGrid, ref colDetails, ref col, ref colorfonts, false, ref scale, message);
                // Saved entries by position: 0 header back colour, 1 header font, 2 header text
                // colour, 3 grid font, 4 and 5 form text and back colours, 6 alternate row, 7
                // background, 8 grid line style, 9 selection, 10 focus, 11 and 12 form width and
                // height. Colours are stored as ARGB integers.
                if (colorfonts.Count != 0)
                {
                    //color
                    fgcExternalOrders.BackColorFixed = Color.FromArgb(Int32.Parse(colorfonts[0]));
                    this.ForeColor = Color.FromArgb(Int32.Parse(colorfonts[4]));
                    this.BackColor = Color.FromArgb(Int32.Parse(colorfonts[5]));
                    fgcExternalOrders.BackColorAlternate = Color.FromArgb(Int32.Parse(colorfonts[6]));
                    fgcExternalOrders.BackColorBkg = Color.FromArgb(Int32.Parse(colorfonts[7]));
                    fgcExternalOrders.BackColorSel = Color.FromArgb(Int32.Parse(colorfonts[9]));
                    this.fgcExternalOrders.Styles.Focus.BackColor = Color.FromArgb(Int32.Parse(colorfonts[10]));
                    //size
                    this.Size = new Size(Int32.Parse(colorfonts[11]), Int32.Parse(colorfonts[12]));

                    // The Flat style is restored as saved; any other saved value turns grid lines
                    // off.
                    if (colorfonts[8] == C1.Win.C1FlexGrid.Classic.GridStyleSettings.Flat.ToString())
                    {
                        fgcExternalOrders.GridLinesFixed = C1.Win.C1FlexGrid.Classic.GridStyleSettings.Flat;
                        fgcExternalOrders.GridLines = C1.Win.C1FlexGrid.Classic.GridStyleSettings.Flat;
                    }
                    else
                    {
                        fgcExternalOrders.GridLinesFixed = C1.Win.C1FlexGrid.Classic.GridStyleSettings.None;
                        fgcExternalOrders.GridLines = C1.Win.C1FlexGrid.Classic.GridStyleSettings.None;
                    }
                    string[] vars = new string[3] { "", "", "" };
                    // A font entry has the form name:size:bold:italic; bold wins over italic. For
                    // example, "Tahoma:8.25:True:False" gives an 8.25 bold Tahoma header font.
                    vars = colorfonts[1].Split(':');
                    if (vars[2] != null && vars[2].Equals("True"))
                    {
                        fgcExternalOrders.Styles.Fixed.Font = new Font(vars[0], float.Parse(vars[1].ToString()), FontStyle.Bold);
                    }
                    else if (vars[3] != null && vars[3].Equals("True"))
                    {
                        fgcExternalOrders.Styles.Fixed.Font = new Font(vars[0], float.Parse(vars[1].ToString()), FontStyle.Italic);
                    }
                    else if (vars[2] != null && vars[2].Equals("False") && vars[3] != null && vars[3].Equals("False"))
                    {
                        fgcExternalOrders.Styles.Fixed.Font = new Font(vars[0], float.Parse(vars[1].ToString()), FontStyle.Regular);
                    }
                    fgcExternalOrders.Styles.Fixed.ForeColor = Color.FromArgb(Int32.Parse(colorfonts[2]));

                    string[] vars1 = new string[3] { "", "", "" };
                    // The grid body font uses the same colon format and the same
                    // bold-before-italic order.
                    vars1 = colorfonts[3].Split(':');
                    if (vars1[2] != null && vars1[2].Equals("True"))
                    {
                        fgcExternalOrders.Font = new Font(vars1[0], float.Parse(vars1[1].ToString()), FontStyle.Bold);
                    }
                    else if (vars1[3] != null && vars1[3].Equals("True"))
                    {
                        fgcExternalOrders.Font = new Font(vars1[0], float.Parse(vars1[1].ToString()), FontStyle.Italic);
                    }
                    else if (vars1[2] != null && vars1[2].Equals("False"))
                    {
                        fgcExternalOrders.Font = new Font(vars1[0], float.Parse(vars1[1].ToString()), FontStyle.Regular);
                    }
                }
                else
                {
                    // default setting
                    Boolean.TryParse(MdiTrading.Arabic.ToString(), out arabic);
                }
            }
            catch (Exception err)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "External Orders color restore " + err.Message);
            }
            try
            {
                // Saved widths are applied by position for as many columns as were saved; any
                // column whose header caption is empty is hidden.
                if (col.Count != 0)
                {
                    for (int i = 0; i < fgcExternalOrders.ColumnCollection.Count; i++)
                    {
                        if (i < col.Count)
                        {
                            fgcExternalOrders.set_ColWidth(i, col[i]);
                        }
                        if (fgcExternalOrders.get_TextMatrix(0, i).Equals(""))
                        {
                            fgcExternalOrders.set_ColHidden(i, true);
                        }
                    }
                }
            }
            catch (Exception err1)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "External Orders column width  restore " + err1.Message);
            }
            try
            {
                // To Restore Columns visibility
                int i1 = 0;
                // Each saved key is shown or hidden and then moved to the next position, so the
                // saved key order becomes the column order; keys "price" then "symbol" put price
                // at 0 and symbol at 1. An exception on one key stops the loop and leaves the
                // later columns where they are.
                foreach (string keys in colDetails.Keys)
                {
                    bool visb = colDetails[keys];
                    int colindex = fgcExternalOrders.get_ColIndex(keys);
                    fgcExternalOrders.set_ColHidden(colindex, !visb);
                    fgcExternalOrders.ColumnCollection.Move(colindex, i1++);
                }
            }
            catch (Exception err2)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "External Order column restore " + err2.Message);
            }
            if (arabic)
                frmMdi.GridReverse(fgcExternalOrders);
            
            if (MdiTrading.Arabic)
            {
                // Arabic UI scrolls the grid horizontally by twice its width in the negative
                // direction; otherwise it resets to the left edge.
                this.fgcExternalOrders.ScrollPosition = new Point(-(this.fgcExternalOrders.Width * 2), this.fgcExternalOrders.ScrollPosition.Y);
            }
            else
            {
                this.fgcExternalOrders.ScrollPosition = new Point(0, this.fgcExternalOrders.ScrollPosition.Y);
            }

            // rowsize stays 0 in this method, so size simply records the current header row
            // height.
            initialsize = fgcExternalOrders.get_RowHeight(0);
                // row increment for unexpanded
            if (rowsize > 0)
            {
                size = rowsize;
                fgcExternalOrders.set_RowHeight(0, rowsize);
            }         
            else
            {
                size = fgcExternalOrders.get_RowHeight(0);
            }
        }
        #endregion

        #region Symbol Selection Control
            /// <summary>
            /// Enter picks the first item starting with the typed text and runs the query. With no
            /// match, FindString gives -1, which clears the selection, so SelectedValue is null and
            /// no symbol filter is sent. Any other key opens a closed list.
            /// </summary>
            private void cmbSymbol_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (cmbSymbol.Items.Count > 0)
                        cmbSymbol.SelectedIndex = cmbSymbol.FindString(cmbSymbol.Text);
                    btnQuery_Click(null, null);
                }
                else if (cmbSymbol.Items.Count > 0)
                {
                    if (!cmbSymbol.DroppedDown && (e.KeyCode != Keys.Return) && (e.KeyCode != Keys.Escape))
                    {
                        cmbSymbol.DroppedDown = true;
                        return;
                    }
                }
            }

            /// <summary>
            /// Blocks '+' and '-' in the symbol box.
            /// </summary>
            private void cmbSymbol_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
            {
                ComboBox cmbSender = (ComboBox)sender;
                if (Object.Equals(e.KeyChar, '+') || (Object.Equals(e.KeyChar, '-')))
                {
                    e.Handled = true;
                }
            }

            /// <summary>
            /// Text that matches no item clears the code box; otherwise the combo snaps to the
            /// matching item, which updates the code through SelectedValueChanged.
            /// </summary>
            private void cmbSymbol_Leave(object sender, System.EventArgs e)
            {
                if (cmbSymbol.FindString(cmbSymbol.Text, 0) < 0)
                    cmbCode.Text = "";			
                else
                    cmbSymbol.SelectedIndex = cmbSymbol.FindString(cmbSymbol.Text);
            }

            /// <summary>
            /// The "0" key stands for all symbols and sets the code text to "ALL". Any other symbol
            /// looks up its scrip code from the helper of the venue in txtExchange, with series EQ
            /// and the fixed default exchange in the request.
            /// </summary>
            private void cmbSymbol_SelectedValueChanged(object sender, System.EventArgs e)
            {
                string venue = txtExchange.Text.Trim().ToString();
                if (venue == "") { venue = "TADAWUL"; }
                if (cmbSymbol.SelectedValue == null)
                    return;				

                string strSel = cmbSymbol.SelectedValue.ToString();
                if (strSel != "0")
                {
                    SelectedSymbol sc = new SelectedSymbol();
                    sc.strExchange = "TADAWUL";
                    sc.strSymbol = strSel;
                    sc.strSeries = "EQ";
                    cmbCode.Text = MdiTrading.CurrentExchanges[venue].GetScripCode(sc);
                }
                else
                    cmbCode.Text = "ALL";
            }

            #endregion

        #region Code Selection Control
            /// <summary>
            /// Enter picks the first item starting with the typed code and runs the query.
            /// </summary>
            private void cmbCode_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (cmbCode.Items.Count > 0)
                        cmbCode.SelectedIndex = cmbCode.FindString(cmbCode.Text);
                    btnQuery_Click(null, null);
                }

            }
        
            /// <summary>
            /// Only digits and control keys such as Backspace get through; every other key is
            /// swallowed.
            /// </summary>
            private void cmbCode_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
            {
                if (Char.IsDigit(e.KeyChar) || Char.IsControl(e.KeyChar))
                {
                    return;
                }
                else
                {
                    e.Handled = true;
                }
            }

            /// <summary>
            /// Mirror of cmbSymbol_Leave: an unknown code clears the symbol text, and a known one
            /// snaps to its item.
            /// </summary>
            private void cmbCode_Leave(object sender, System.EventArgs e)
            {
                if (cmbCode.FindString(cmbCode.Text, 0) < 0)
                    cmbSymbol.Text = "";
                else
                    cmbCode.SelectedIndex = cmbCode.FindString(cmbCode.Text);
            }

            /// <summary>
            /// The selected code's Value is written as cmbSymbol's text, so the two combos show the
            /// same security; the "0" value shows "ALL".
            /// </summary>
            private void cmbCode_SelectedValueChanged(object sender, System.EventArgs e)
            {
                if (cmbCode.SelectedItem == null)
                    return;
                string strSel = cmbCode.SelectedValue.ToString();
                if (strSel != "0")
                {
                    cmbSymbol.Text = cmbCode.SelectedValue.ToString();
                }
                else
                    cmbSymbol.Text = "ALL";
            }
            #endregion

        #region Search
        /// <summary>
        /// Only Tab pressed in the user box is intercepted. If CheckClientID accepts the code, Tab
        /// moves on as normal; if not, SearchClient runs and the Tab is swallowed so focus stays in
        /// the box.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
            {
                if (!Object.Equals(keyData, Keys.Tab) || !txtUserId.Focused)
                    return base.ProcessCmdKey(ref msg, keyData);
                if (CheckClientID())
                    return base.ProcessCmdKey(ref msg, keyData);
                SearchClient();
                return true;
            }
        
            private void SearchClient()
            {
            }

            /// <summary>
            /// With no client table loaded, every code is accepted. An exact USERCODE match in
            /// exactly one row is accepted. Otherwise the code is rejected only when some USERCODE
            /// ends with the typed text; for example, "123" with no exact row but a row "A123"
            /// returns false.
            /// </summary>
            private bool CheckClientID()
            {
                if (ClientDetails.ClientDtl != null)
                {
                    DataRow[] dr = ClientDetails.ClientDtl.Select("USERCODE = '" + txtUserId.Text.Replace("'", "''") + "'");
                    if (dr.Length == 1)
                        return true;
                    dr = ClientDetails.ClientDtl.Select("USERCODE LIKE '%" + EscapeLikeValue(txtUserId.Text) + "'");
                    if (dr.Length < 1)
                        return true;
                    return false;
                }
                return true;
            }

            /// <summary>
            /// Escapes text for a DataTable LIKE filter: '[', ']', '*' and '%' are wrapped in
            /// brackets, and a quote is doubled. For example, "5%" becomes "5[%]".
            /// </summary>
            private static string EscapeLikeValue(string value)
            {
                StringBuilder sb = new StringBuilder();
                foreach (char ch in value)
                {
                    if (ch == '[' || ch == ']' || ch == '*' || ch == '%')
                        sb.Append('[').Append(ch).Append(']');
                    else if (ch == '\'')
                        sb.Append("''");
                    else
                        sb.Append(ch);
                }
                return sb.ToString();
            }

        #endregion

        #region Others
        
            /// <summary>
            /// Builds the 18 reply types with "ALL" first and rebinds the combo. Key and value are
            /// the same text, so the shown text can be used as the filter.
            /// </summary>
            public void GetReplayType()
            {
                m_ReplayType = new Dictionary<string, string>();

                cmbReplyType.DataBindings.Clear();
                m_ReplayType.Add("ALL", "ALL");
                m_ReplayType.Add("NEW_ORDER", "NEW_ORDER");
                m_ReplayType.Add("MODIFY_ORDER", "MODIFY_ORDER");
                m_ReplayType.Add("CANCEL_ORDER", "CANCEL_ORDER");
                m_ReplayType.Add("MODIFIED", "MODIFIED");
                m_ReplayType.Add("CANCELLED", "CANCELLED");
                m_ReplayType.Add("NEW_ORDER_SE", "NEW_ORDER_SE");
                m_ReplayType.Add("MODIFY_ORDER_SE", "MODIFY_ORDER_SE");
                m_ReplayType.Add("CANCEL_ORDER_SE", "CANCEL_ORDER_SE");
                m_ReplayType.Add("NEW_ORDER_CONFIRM", "NEW_ORDER_CONFIRM");
                m_ReplayType.Add("MODIFY_ORDER_CONFIRM", "MODIFY_ORDER_CONFIRM");
                m_ReplayType.Add("CANCEL_ORDER_CONFIRM", "CANCEL_ORDER_CONFIRM");
                m_ReplayType.Add("CANCELLED_BY_VENUE", "CANCELLED_BY_VENUE");
                m_ReplayType.Add("ORDER_EXECUTION", "ORDER_EXECUTION");
                m_ReplayType.Add("ORPHAN_EXECUTION", "ORPHAN_EXECUTION");
                m_ReplayType.Add("NEW_ORDER_REJECT", "NEW_ORDER_REJECT");
                m_ReplayType.Add("MODIFY_ORDER_REJECT", "MODIFY_ORDER_REJECT");
                m_ReplayType.Add("CANCEL_ORDER_REJECT", "CANCEL_ORDER_REJECT");

                cmbReplyType.DataSource = new System.Windows.Forms.BindingSource(m_ReplayType, null);
                cmbReplyType.DisplayMember = "Value";
                cmbReplyType.ValueMember = "Key";
            }
            #endregion

        #region keydown event
            /// <summary>
            /// Escape closes the form. Enter runs the query unless a combo has focus, because the
            /// combos already run it from their own KeyDown; without this check a single Enter
            /// would query twice.
            /// </summary>
            private void ExternalOrders_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    if (cmbCode.Focused || cmbSymbol.Focused)
                        return;
                    btnQuery_Click(sender, e);
                }
            }

        #endregion

        #region contextMenuStripOrList

            /// <summary>
            /// Opens the column chooser with a new save/restore helper and the width dictionary,
            /// mirrored for the Arabic UI.
            /// </summary>
            private void fieldChooserToolStripMenuItem_Click(object sender, System.EventArgs e)
            {
                saveandrestre = new SaveAndRestore3();
                AddRemoveCols frm = new AddRemoveCols();
                if (MdiTrading.Arabic)
                {
                    frmMdi.changeFormLayout(frm, true);
                }
                frm.AddColumnToList(this, ref fgcExternalOrders, ref m_WidthDict, saveandrestre);
            }

            /// <summary>
            /// Wired to the item captioned "Color &amp;&amp; Font Settings"; it opens the colour
            /// and font dialog for this grid modally.
            /// </summary>
            private void saveCurrentStatusToolStripMenuItem_Click(object sender, System.EventArgs e)
            {
                bool flag = false;
                ColorFontSettings objColorFonts = new ColorFontSettings(ref fgcExternalOrders, flag);
                objColorFonts.ColorFontSetFormName(this, false);
                if (MdiTrading.Arabic)
                {
                    frmMdi.changeFormLayout(objColorFonts, true);
                }
                objColorFonts.ShowDialog();
            }

            /// <summary>
            /// Wired to the item captioned "Save Column Settings"; it saves the grid state with no
            /// comparison grid and an empty path, and then closes the settings file.
            /// </summary>
            private void colorFontSettingsToolStripMenuItem_Click(object sender, System.EventArgs e)
            {
                string path = "";
                C1.Win.C1FlexGrid.Classic.C1FlexGridClassic colpath = null;
                saveandrestre = new SaveAndRestore3();
                // save current status
                saveandrestre.Save(this, fgcExternalOrders, colpath, false, path);
                saveandrestre.CloseFile();
            }

            private void exportToExcelToolStripMenuItem_Click(object sender, System.EventArgs e)
            {
                ExporttoExcel(fgcExternalOrders);
            }
            #endregion

        #region Excel save
            /// <summary>
            /// name starts empty, so the save dialog is always shown, and Cancel exports nothing.
            /// The suggested file name is "External Orders" followed by the user box text, and the
            /// header row is included. The working directory is then set back to the application
            /// path, because the save dialog can change it.
            /// </summary>
            private void ExporttoExcel(C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcGrid)
            {
                string name = "";
                SaveFileDialog fileD = new SaveFileDialog();
                fileD.AddExtension = true;
                fileD.CheckPathExists = true;
                fileD.Filter = "Excel Workbooks (*.xls) | *.xls";
                fileD.OverwritePrompt = true;
                fileD.FileName = "External Orders" + txtUserId.Text;
                fileD.Title = "Save Excel Formatted Report";
                if (name.Equals(""))
                {
                    if (fileD.ShowDialog() == DialogResult.OK)
                    {
                        name = fileD.FileName;
                    }
                    else
                    {
                        return;
                    }
                }
                fgcGrid.SaveExcel(name, "External Orders", C1.Win.C1FlexGrid.FileFlags.IncludeFixedCells);
                System.Environment.CurrentDirectory = MdiTrading.AppPath;
            }
            #endregion

        #region btnSearchClient_Click
            private void btnSearchClient_Click(object sender, System.EventArgs e)
            {
                SearchClient();
            }
            #endregion

        #region MDI Form Position Restore on Open & Close
            /// <summary>
            /// Saves the form's top-left corner; w and h hold the X and Y of Location, not the
            /// size. Called when the form is closing.
            /// </summary>
            public void SaveFormPosition()
            {
                saveandrestre = new SaveAndRestore3();
                int w, h;
                w = this.Location.X;
                h = this.Location.Y;
                saveandrestre.setFormPosition(this, false, w, h, false);
                saveandrestre.CloseFile();
            }
            /// <summary>
            /// Stores the workspace that hosts this form.
            /// </summary>
            public void SetWorkSpace(Workspace aWrkSpc)
            {
                pWrkSpc = aWrkSpc;
            }
            private void ExternalOrders_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
            {
                SaveFormPosition();

            }
            /// <summary>
            /// In a cascade workspace the form removes itself from the workspace's form list; focus
            /// then returns to the watch grid if there is one.
            /// </summary>
            private void ExternalOrders_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
            {
                if ((MdiTrading.m_ActiveWorkSpc != null) && MdiTrading.m_ActiveWorkSpc.m_wrkSpcStyle.ToString() == "STYLE_CASCADE")
                    MdiTrading.m_ActiveWorkSpc.m_wrkSpcForms.Remove(this);
                if ((MdiTrading.m_ActiveWorkSpc != null) && (MdiTrading.m_ActiveWorkSpc.m_frmWatch != null))
                    MdiTrading.m_ActiveWorkSpc.m_frmWatch.fgcMarketAll.Focus();
            }
            #endregion

        #region Tool Tip for Grid
            /// <summary>
            /// A tooltip is shown only for the header row; its text is the resource whose key is
            /// "fgcExternalOrders" followed by the column name.
            /// </summary>
            private void fgcExternalOrders_MouseHoverCell(object sender, System.EventArgs e)
            {
                int nMouseCol = fgcExternalOrders.MouseCol;
                int nMouseRow = fgcExternalOrders.MouseRow;
                if (nMouseRow == 0)
                {
                    toolTip1.SetToolTip(this.fgcExternalOrders, MdiTrading.resources.GetString("fgcExternalOrders" + this.fgcExternalOrders.ColumnCollection[nMouseCol].Name));
                }
            }
        #endregion

        #region Grid Resize

            private void fgcExternalOrders_AfterResizeColumn(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
            {
            }
            #endregion

        #region SetVenue

            /// <summary>
            /// Load overwrites the exchange box with the default key, so a venue set before the
            /// form loads does not survive. Set afterwards, it is sent as p_Venuecode on the next
            /// query and used by the symbol change handler.
            /// </summary>
            public void SetVenue(string p_venue)
            {
                this.txtExchange.Text = p_venue;
            }

            #endregion

    }
}
