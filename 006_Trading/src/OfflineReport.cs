/*
 * Shows a filterable grid of offline orders fetched from an order management service, and lets the
 * user modify or cancel orders whose status is SAVED. A query builds a delimited parameter string
 * from the filter controls and the embedded instrument picker, and sends it to the report service.
 * The returned "Result" table is turned into OrderInfo objects in OfflineDictionary, keyed by
 * transaction ID, and FillOrderStatusData then writes one grid row per entry. The menu actions and
 * SetResponsMessage all look orders up in that shared dictionary by the grid's transNO cell, so
 * the grid and the dictionary have to stay in step. Load must run before a query, because it
 * applies the saved layout, fills the product list and creates the instrument picker that the
 * query reads.
 */
using System;
using System.Net.NetworkInformation;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Diagnostics;
using C1.Win.C1Command;
using System.Xml.XPath;
using System.Xml.Xsl;
using C1.Win.C1FlexGrid;
using OMSMessagingAPI.Messages;
using C1.Win.C1FlexGrid.Classic;

namespace Trading
{
    /// <summary>
    /// MDI child form for the offline order book. The grid's column names, such as transNO, status
    /// and price, come from the designer resource, and every SetData and GetData call addresses
    /// cells by those names.
    /// </summary>
    public class OfflineReport : System.Windows.Forms.Form
    {
        /// <summary>
        /// Holds designer components such as the context menu, so that Dispose can release them
        /// together.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ContextMenuStrip cntstModify;
        private System.Windows.Forms.ToolStripMenuItem mnuModify;
        private System.Windows.Forms.ToolStripMenuItem mnuCancel;
        private System.Windows.Forms.ToolStripMenuItem mnuFieldChooser;
        private System.Windows.Forms.ToolStripMenuItem mnuSaveColumn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem exportToExcelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuCopyToExcel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblTotalSell;
        private System.Windows.Forms.Label lblTotalBuy;
        private System.Windows.Forms.Label lblTotal;
        private C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcOfflineOrderStatus;
        private System.Windows.Forms.SplitContainer splitContainer1;
        internal System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Label lblClientCode;
        private System.Windows.Forms.ComboBox cmbTradeCode;
        private System.Windows.Forms.Button btnQuery;
        internal System.Windows.Forms.Label lblDelarCode;
        internal System.Windows.Forms.TextBox txtDelarCode;
        internal System.Windows.Forms.CheckBox chkAwt;
        internal System.Windows.Forms.Label Label20;
        internal System.Windows.Forms.ComboBox cmbProductType;
        internal System.Windows.Forms.ComboBox cmbBuySell;
        internal System.Windows.Forms.ComboBox cmbStatus;
        internal System.Windows.Forms.Label Label1;
        internal System.Windows.Forms.Label Label4;
        internal System.Windows.Forms.Label Label3;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.ComboBox cmbVenue;
        internal System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        /// <summary>
        /// Main window, passed to the constructor. It supplies the status bar, the per-venue order
        /// entry forms and the product list used by FillProductType.
        /// </summary>
        private MdiTrading frmMdi;
        /// <summary>
        /// Sends the cancel requests built in mnuCancel_Click.
        /// </summary>
        private OMSWrapper m_CancelOrderWrapper;
        /// <summary>
        /// Layout persistence helper. Every save, restore or field-chooser call replaces it with a
        /// new instance, so no state carries over between those calls.
        /// </summary>
        private SaveAndRestore3 saveandrestre;
        /// <summary>
        /// Column name mapped to visibility, filled by LoadCols in SetFormDesign. The order in
        /// which the keys are enumerated decides the order of the visible columns.
        /// </summary>
        private Dictionary<string, bool> colDetails;
        /// <summary>
        /// Created on first use, and only when a saved skin name is present.
        /// </summary>
        private ApplyThemes frmApplyThemes;
        /// <summary>
        /// Instrument filter control, added to panel3 on Load. btnQuery_Click reads exchange,
        /// symbol, expiry, strike, instrument type and series from it, so a query needs Load to
        /// have run first.
        /// </summary>
        private UserCtrlAddInstrument obj;
        /// <summary>
        /// Workspace given through SetWorkSpace. When its style is cascade, its name scopes the
        /// saved column and form settings.
        /// </summary>
        private Workspace pWrkSpc;

        /// <summary>
        /// Signature used to re-post SetResponsMessage onto the UI thread.
        /// </summary>
        private delegate void DoStatusUpdateDelegate(OrderInfo Ordinfo);

        /// <summary>
        /// Releases the designer components before the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It gives the grid 28 named columns from the resource file and attaches
        /// the Modify/Cancel context menu to it. KeyPreview is set so that the form's KeyDown
        /// handler sees Escape and Return before the focused control does.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OfflineReport));
            this.cntstModify = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuModify = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCancel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuFieldChooser = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSaveColumn = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToExcelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCopyToExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblTotalSell = new System.Windows.Forms.Label();
            this.lblTotalBuy = new System.Windows.Forms.Label();
            this.lblTotal = new System.Windows.Forms.Label();
            this.fgcOfflineOrderStatus = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.txtDelarCode = new System.Windows.Forms.TextBox();
            this.lblDelarCode = new System.Windows.Forms.Label();
            this.cmbProductType = new System.Windows.Forms.ComboBox();
            this.Label2 = new System.Windows.Forms.Label();
            this.Label3 = new System.Windows.Forms.Label();
            this.btnQuery = new System.Windows.Forms.Button();
            this.Label4 = new System.Windows.Forms.Label();
            this.cmbStatus = new System.Windows.Forms.ComboBox();
            this.cmbBuySell = new System.Windows.Forms.ComboBox();
            this.chkAwt = new System.Windows.Forms.CheckBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.cmbVenue = new System.Windows.Forms.ComboBox();
            this.Label20 = new System.Windows.Forms.Label();
            this.lblClientCode = new System.Windows.Forms.Label();
            this.cmbTradeCode = new System.Windows.Forms.ComboBox();
            this.cntstModify.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcOfflineOrderStatus)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // cntstModify
            // 
            this.cntstModify.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuModify,
            this.mnuCancel,
            this.toolStripSeparator3,
            this.mnuFieldChooser,
            this.mnuSaveColumn,
            this.toolStripMenuItem1,
            this.exportToExcelToolStripMenuItem,
            this.mnuCopyToExcel});
            this.cntstModify.Name = "contextMenuStrip1";
            this.cntstModify.Size = new System.Drawing.Size(190, 164);
            // 
            // mnuModify
            // 
            this.mnuModify.Name = "mnuModify";
            this.mnuModify.Size = new System.Drawing.Size(189, 22);
            this.mnuModify.Text = "Modify";
            this.mnuModify.Click += new System.EventHandler(this.mnuModify_Click);
            // 
            // mnuCancel
            // 
            this.mnuCancel.Name = "mnuCancel";
            this.mnuCancel.Size = new System.Drawing.Size(189, 22);
            this.mnuCancel.Text = "Cancel";
            this.mnuCancel.Click += new System.EventHandler(this.mnuCancel_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(186, 6);
            // 
            // mnuFieldChooser
            // 
            this.mnuFieldChooser.Name = "mnuFieldChooser";
            this.mnuFieldChooser.Size = new System.Drawing.Size(189, 22);
            this.mnuFieldChooser.Text = "Field Chooser";
            this.mnuFieldChooser.Click += new System.EventHandler(this.mnuFieldChooser_Click);
            // 
            // mnuSaveColumn
            // 
            this.mnuSaveColumn.Name = "mnuSaveColumn";
            this.mnuSaveColumn.Size = new System.Drawing.Size(189, 22);
            this.mnuSaveColumn.Text = "Save Column Settings";
            this.mnuSaveColumn.Click += new System.EventHandler(this.mnuSaveColumn_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(189, 22);
            this.toolStripMenuItem1.Text = "Save Form Settings";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.saveFormSettingsToolStripMenu_Click);
            // 
            // exportToExcelToolStripMenuItem
            // 
            this.exportToExcelToolStripMenuItem.Name = "exportToExcelToolStripMenuItem";
            this.exportToExcelToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.exportToExcelToolStripMenuItem.Text = "Export to Excel";
            this.exportToExcelToolStripMenuItem.Click += new System.EventHandler(this.exportToExcelToolStripMenuItem_Click);
            // 
            // mnuCopyToExcel
            // 
            this.mnuCopyToExcel.Name = "mnuCopyToExcel";
            this.mnuCopyToExcel.Size = new System.Drawing.Size(189, 22);
            this.mnuCopyToExcel.Text = "Copy To Excel";
            this.mnuCopyToExcel.Click += new System.EventHandler(this.mnuCopyToExcel_Click);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.lblTotalSell);
            this.panel1.Controls.Add(this.lblTotalBuy);
            this.panel1.Controls.Add(this.lblTotal);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 186);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1056, 21);
            this.panel1.TabIndex = 22;
            // 
            // lblTotalSell
            // 
            this.lblTotalSell.AutoSize = true;
            this.lblTotalSell.Location = new System.Drawing.Point(456, 3);
            this.lblTotalSell.Name = "lblTotalSell";
            this.lblTotalSell.Size = new System.Drawing.Size(63, 13);
            this.lblTotalSell.TabIndex = 2;
            this.lblTotalSell.Text = "No.of Sell : ";
            // 
            // lblTotalBuy
            // 
            this.lblTotalBuy.AutoSize = true;
            this.lblTotalBuy.Location = new System.Drawing.Point(299, 3);
            this.lblTotalBuy.Name = "lblTotalBuy";
            this.lblTotalBuy.Size = new System.Drawing.Size(62, 13);
            this.lblTotalBuy.TabIndex = 1;
            this.lblTotalBuy.Text = "No.of Buy :";
            // 
            // lblTotal
            // 
            this.lblTotal.AutoSize = true;
            this.lblTotal.Location = new System.Drawing.Point(93, 3);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(107, 13);
            this.lblTotal.TabIndex = 0;
            this.lblTotal.Text = "Total No.of Orders : ";
            // 
            // fgcOfflineOrderStatus
            // 
            this.fgcOfflineOrderStatus.AutoResize = false;
            this.fgcOfflineOrderStatus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.fgcOfflineOrderStatus.BackColorBkg = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.fgcOfflineOrderStatus.BackColorFixed = System.Drawing.Color.DarkGray;
            this.fgcOfflineOrderStatus.BackColorSel = System.Drawing.Color.LightGreen;
            this.fgcOfflineOrderStatus.Cols = 28;
            this.fgcOfflineOrderStatus.ColumnInfo = resources.GetString("fgcOfflineOrderStatus.ColumnInfo");
            this.fgcOfflineOrderStatus.ContextMenuStrip = this.cntstModify;
            this.fgcOfflineOrderStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fgcOfflineOrderStatus.Ellipsis = C1.Win.C1FlexGrid.Classic.EllipsisSettings.flexEllipsisEnd;
            this.fgcOfflineOrderStatus.FixedCols = 0;
            this.fgcOfflineOrderStatus.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgcOfflineOrderStatus.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fgcOfflineOrderStatus.ForeColorSel = System.Drawing.SystemColors.ControlDarkDark;
            this.fgcOfflineOrderStatus.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.fgcOfflineOrderStatus.Location = new System.Drawing.Point(0, 0);
            this.fgcOfflineOrderStatus.Name = "fgcOfflineOrderStatus";
            this.fgcOfflineOrderStatus.NodeClosedPicture = null;
            this.fgcOfflineOrderStatus.NodeOpenPicture = null;
            this.fgcOfflineOrderStatus.OutlineCol = -1;
            this.fgcOfflineOrderStatus.Rows = 1;
            this.fgcOfflineOrderStatus.SelectionMode = C1.Win.C1FlexGrid.Classic.SelModeSettings.flexSelectionListBox;
            this.fgcOfflineOrderStatus.Size = new System.Drawing.Size(1056, 186);
            this.fgcOfflineOrderStatus.StyleInfo = resources.GetString("fgcOfflineOrderStatus.StyleInfo");
            this.fgcOfflineOrderStatus.TabIndex = 21;
            this.fgcOfflineOrderStatus.TabStop = false;
            this.fgcOfflineOrderStatus.TreeColor = System.Drawing.Color.DarkGray;
            this.fgcOfflineOrderStatus.Click += new System.EventHandler(this.fgcOfflineOrderStatus_Click);
            this.fgcOfflineOrderStatus.TextChanged += new System.EventHandler(this.cmbTradeCode_TextChanged);
            this.fgcOfflineOrderStatus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.fgcOfflineOrderStatus_MouseDown);
            this.fgcOfflineOrderStatus.KeyUp += new System.Windows.Forms.KeyEventHandler(this.fgcOfflineOrderStatus_KeyUp);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.pnlTop);
            this.splitContainer1.Panel1MinSize = 10;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.fgcOfflineOrderStatus);
            this.splitContainer1.Panel2.Controls.Add(this.panel1);
            this.splitContainer1.Size = new System.Drawing.Size(1056, 253);
            this.splitContainer1.SplitterDistance = 45;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 0;
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.Transparent;
            this.pnlTop.Controls.Add(this.panel2);
            this.pnlTop.Controls.Add(this.panel3);
            this.pnlTop.Controls.Add(this.panel4);
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(1053, 45);
            this.pnlTop.TabIndex = 287;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.Control;
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.txtDelarCode);
            this.panel2.Controls.Add(this.lblDelarCode);
            this.panel2.Controls.Add(this.cmbProductType);
            this.panel2.Controls.Add(this.Label2);
            this.panel2.Controls.Add(this.Label3);
            this.panel2.Controls.Add(this.btnQuery);
            this.panel2.Controls.Add(this.Label4);
            this.panel2.Controls.Add(this.cmbStatus);
            this.panel2.Controls.Add(this.cmbBuySell);
            this.panel2.Controls.Add(this.chkAwt);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(604, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(449, 45);
            this.panel2.TabIndex = 297;
            // 
            // label5
            // 
            this.label5.Image = global::Trading.Properties.Resources.sell_cash;
            this.label5.Location = new System.Drawing.Point(309, -16);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(30, 15);
            this.label5.TabIndex = 16;
            this.label5.Visible = false;
            // 
            // txtDelarCode
            // 
            this.txtDelarCode.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.txtDelarCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDelarCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDelarCode.Enabled = false;
            this.txtDelarCode.Location = new System.Drawing.Point(267, 16);
            this.txtDelarCode.MaxLength = 24;
            this.txtDelarCode.Name = "txtDelarCode";
            this.txtDelarCode.Size = new System.Drawing.Size(87, 21);
            this.txtDelarCode.TabIndex = 13;
            // 
            // lblDelarCode
            // 
            this.lblDelarCode.AutoSize = true;
            this.lblDelarCode.BackColor = System.Drawing.Color.Transparent;
            this.lblDelarCode.Location = new System.Drawing.Point(267, 1);
            this.lblDelarCode.Name = "lblDelarCode";
            this.lblDelarCode.Size = new System.Drawing.Size(66, 13);
            this.lblDelarCode.TabIndex = 285;
            this.lblDelarCode.Text = "Dealer Code";
            // 
            // cmbProductType
            // 
            this.cmbProductType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbProductType.FormattingEnabled = true;
            this.cmbProductType.Location = new System.Drawing.Point(0, 16);
            this.cmbProductType.Name = "cmbProductType";
            this.cmbProductType.Size = new System.Drawing.Size(87, 21);
            this.cmbProductType.TabIndex = 10;
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.BackColor = System.Drawing.Color.Transparent;
            this.Label2.Location = new System.Drawing.Point(91, 1);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(38, 13);
            this.Label2.TabIndex = 282;
            this.Label2.Text = "Status";
            // 
            // Label3
            // 
            this.Label3.AutoSize = true;
            this.Label3.BackColor = System.Drawing.Color.Transparent;
            this.Label3.Location = new System.Drawing.Point(185, 1);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(45, 13);
            this.Label3.TabIndex = 282;
            this.Label3.Text = "Buy/Sell";
            // 
            // btnQuery
            // 
            this.btnQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnQuery.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnQuery.Location = new System.Drawing.Point(399, 14);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(45, 23);
            this.btnQuery.TabIndex = 14;
            this.btnQuery.Text = "&Query";
            this.btnQuery.UseVisualStyleBackColor = false;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // Label4
            // 
            this.Label4.AutoSize = true;
            this.Label4.BackColor = System.Drawing.Color.Transparent;
            this.Label4.Location = new System.Drawing.Point(0, 1);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(71, 13);
            this.Label4.TabIndex = 282;
            this.Label4.Text = "Product Type";
            // 
            // cmbStatus
            // 
            this.cmbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStatus.FormattingEnabled = true;
            this.cmbStatus.Items.AddRange(new object[] {
            "ALL",
            "Saved",
            "Queued",
            "Send",
            "OMS_Reject",
            "Order_Reply_Time_Out",
            "Deleted"});
            this.cmbStatus.Location = new System.Drawing.Point(91, 16);
            this.cmbStatus.Name = "cmbStatus";
            this.cmbStatus.Size = new System.Drawing.Size(93, 21);
            this.cmbStatus.TabIndex = 11;
            // 
            // cmbBuySell
            // 
            this.cmbBuySell.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBuySell.FormattingEnabled = true;
            this.cmbBuySell.Items.AddRange(new object[] {
            "ALL",
            "BUY",
            "SELL"});
            this.cmbBuySell.Location = new System.Drawing.Point(188, 16);
            this.cmbBuySell.Name = "cmbBuySell";
            this.cmbBuySell.Size = new System.Drawing.Size(76, 21);
            this.cmbBuySell.TabIndex = 12;
            // 
            // chkAwt
            // 
            this.chkAwt.AutoSize = true;
            this.chkAwt.Location = new System.Drawing.Point(360, 18);
            this.chkAwt.Name = "chkAwt";
            this.chkAwt.Size = new System.Drawing.Size(45, 17);
            this.chkAwt.TabIndex = 5;
            this.chkAwt.Text = "Awt";
            this.chkAwt.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.SystemColors.Control;
            this.panel3.Controls.Add(this.label6);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Location = new System.Drawing.Point(79, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(525, 45);
            this.panel3.TabIndex = 298;
            // 
            // label6
            // 
            this.label6.Image = global::Trading.Properties.Resources.sell_cash;
            this.label6.Location = new System.Drawing.Point(309, -16);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(30, 15);
            this.label6.TabIndex = 16;
            this.label6.Visible = false;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.comboBox1);
            this.panel4.Controls.Add(this.Label1);
            this.panel4.Controls.Add(this.cmbVenue);
            this.panel4.Controls.Add(this.Label20);
            this.panel4.Controls.Add(this.lblClientCode);
            this.panel4.Controls.Add(this.cmbTradeCode);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(79, 45);
            this.panel4.TabIndex = 299;
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(283, 18);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(78, 21);
            this.comboBox1.TabIndex = 290;
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.BackColor = System.Drawing.Color.Transparent;
            this.Label1.Location = new System.Drawing.Point(180, 3);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(65, 13);
            this.Label1.TabIndex = 280;
            this.Label1.Text = "Venue Code";
            // 
            // cmbVenue
            // 
            this.cmbVenue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVenue.FormattingEnabled = true;
            this.cmbVenue.Location = new System.Drawing.Point(183, 18);
            this.cmbVenue.Name = "cmbVenue";
            this.cmbVenue.Size = new System.Drawing.Size(78, 21);
            this.cmbVenue.TabIndex = 289;
            // 
            // Label20
            // 
            this.Label20.AutoSize = true;
            this.Label20.BackColor = System.Drawing.Color.Transparent;
            this.Label20.Location = new System.Drawing.Point(280, 3);
            this.Label20.Name = "Label20";
            this.Label20.Size = new System.Drawing.Size(74, 13);
            this.Label20.TabIndex = 280;
            this.Label20.Text = "Security Code";
            // 
            // lblClientCode
            // 
            this.lblClientCode.AutoSize = true;
            this.lblClientCode.Location = new System.Drawing.Point(2, 1);
            this.lblClientCode.Name = "lblClientCode";
            this.lblClientCode.Size = new System.Drawing.Size(62, 13);
            this.lblClientCode.TabIndex = 287;
            this.lblClientCode.Text = "Client Code";
            // 
            // cmbTradeCode
            // 
            this.cmbTradeCode.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbTradeCode.FormattingEnabled = true;
            this.cmbTradeCode.Location = new System.Drawing.Point(2, 17);
            this.cmbTradeCode.Name = "cmbTradeCode";
            this.cmbTradeCode.Size = new System.Drawing.Size(76, 21);
            this.cmbTradeCode.TabIndex = 0;
            // 
            // OfflineReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1056, 253);
            this.Controls.Add(this.splitContainer1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OfflineReport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Offline Report";
            this.Load += new System.EventHandler(this.OfflineReport_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OfflineReport_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OfflineReport_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OfflineReport_KeyDown);
            this.cntstModify.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcOfflineOrderStatus)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.ResumeLayout(false);
        }

        #region Declarations

        /// <summary>
        /// Orders from the latest query, keyed by transaction ID. SetTableToOrderInfo rebuilds it,
        /// the menu actions read it, and SetResponsMessage adds and updates entries from order
        /// replies.
        /// </summary>
        private Dictionary<Int64, OrderInfo> OfflineDictionary = new Dictionary<Int64, OrderInfo>();
        /// <summary>
        /// Default width per column name, captured in the constructor and handed to the field
        /// chooser so hidden columns can come back at a sensible width.
        /// </summary>
        private Dictionary<string, int> m_WidthDict = new Dictionary<string, int>();
        /// <summary>
        /// Display text mapped to product code, with "ALL" mapped to "0" placed first. It is bound
        /// to cmbProductType, so SelectedValue yields the code that is sent as p_ProductType.
        /// </summary>
        public Dictionary<string, string> m_Product = new Dictionary<string, string>();
        /// <summary>
        /// Builds the controls, sets up the client code box according to the login type, and
        /// records the default column widths.
        /// </summary>
        public OfflineReport(MdiTrading mdi)
        {
            InitializeComponent();
            this.Icon = MdiTrading.Appl_Ion;
            this.frmMdi = mdi;       
            m_CancelOrderWrapper = new OMSWrapper();
            // With no user details loaded, the client code box is left empty and untouched.
            if ((MdiTrading.UserDetails != null))
            {
                // A client login can only see its own orders, so the box is fixed to the user's
                // own code in upper case and disabled.
                if (MdiTrading.UserDetails.m_bClient.Equals(true))
                {
                    this.cmbTradeCode.Text = MdiTrading.UserDetails.m_UserCode.ToUpper();
                    this.cmbTradeCode.Enabled = false;
                    this.cmbTradeCode.BackColor = Color.White;
                }
                else
                {
                    // For other logins, "ALL" goes in first so that index 0 selects it.
                    // GetClientCode then appends the known client codes after it.
                    this.cmbTradeCode.Items.Clear();
                    this.cmbTradeCode.Items.Add("ALL");
                    MdiTrading.m_ClientDetails.GetClientCode(ref cmbTradeCode);
                    this.cmbTradeCode.SelectedIndex = 0;
                }
                cmbTradeCode.Focus();
            }
            // A column width of -1 (the grid's default width) is recorded as 90 pixels. Any
            // explicit width is stored as is.
            foreach (Column fgc in fgcOfflineOrderStatus.ColumnCollection)
            {
                if ((fgc.Width == -1))
                {
                    m_WidthDict.Add(fgc.Name, 90);
                }
                else
                {
                    m_WidthDict.Add(fgc.Name, fgc.Width);
                }
                // Lets the user sort by clicking any column header.
                fgc.AllowSorting = true;
            }
            this.lblTotalBuy.Text = "No.of Buy : ";
            this.lblTotalSell.Text = "No.of Sell : ";
            this.lblTotal.Text = "Total No.of Orders : ";
        }       
        /// <summary>
        /// Loads the order book with a general message request (method name 28) that is filtered
        /// only by client code, then fills the grid the same way the query button does. A positive
        /// error code empties both the grid and the dictionary. Any other non-zero code leaves them
        /// unchanged.
        /// </summary>
        public void GetOfflineOrderBook()
        {
            try
            {
                this.lblTotalBuy.Text = "No.of Buy : ";
                this.lblTotalSell.Text = "No.of Sell : ";
                this.lblTotal.Text = "Total No.of Orders : ";
                string ClientCode;
                OMSMessagingAPI.Messages.OMSDTOFactory factory = OMSMessagingAPI.Messages.OMSDTOFactory.getInstance();
                OMSMessagingAPI.Messages.Report.Request.GeneralMessageRequest request = factory.getGeneralMessageRequest();
                request.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
                request.getDTOHeader().setLoginID(MdiTrading.loginID);
                request.setMethodName(28);
                request.setInitRequest(true);
                request.setEnteringUserCode(MdiTrading.UserDetails.m_UserCode);
                request.setRoleID(MdiTrading.UserDetails.GetRoleID().ToString());
                // A blank box or "ALL" sends an empty ordering user code. Anything else sends the
                // trimmed text.
                if ((string.IsNullOrEmpty(cmbTradeCode.Text.Trim()) | cmbTradeCode.Text.Equals("ALL")))
                {
                    ClientCode = "";
                }
                else
                {
                    ClientCode = cmbTradeCode.Text.Trim();
                }
                request.setOrderingUserCode(ClientCode);
                // The request topic is the OMS number followed by ".RPT.REQ".
                OMSMessagingAPI.OMSTopic topic = new OMSMessagingAPI.OMSTopic(MdiTrading.m_OMSNO + ".RPT.REQ");
                OMSMessagingAPI.Messages.Report.Response.ReportResponse ltFLIP = (OMSMessagingAPI.Messages.Report.Response.ReportResponse)MdiTrading.ltOMSService.GeneralReport(request, topic);
                // Error code 0 means the dataset holds a "Result" table, which replaces the
                // dictionary contents and the grid rows.
                if (((OMSMessagingAPI.Messages.OMSDTO)ltFLIP).getDTOHeader().getErrorCode() == 0)
                {
                    System.Data.DataTable productDt = ltFLIP.getDataset().Tables["Result"];
                    SetTableToOrderInfo(productDt, ref OfflineDictionary);
                    FillOrderStatusData(OfflineDictionary);
                }
                else if (((OMSMessagingAPI.Messages.OMSDTO)ltFLIP).getDTOHeader().getErrorCode() > 0)
                {
                    // On a reported error, the grid drops to its header row and the cached orders
                    // are discarded before the message is shown.
                    this.fgcOfflineOrderStatus.Rows = 1;
                    OfflineDictionary.Clear();
                    if ((MdiTrading.ErrCodes.m_Errorcode.ContainsKey(((OMSMessagingAPI.Messages.OMSDTO)ltFLIP).getDTOHeader().getErrorCode())))
                    {
                        MessageBox.Show(MdiTrading.ErrCodes.m_Errorcode[((OMSMessagingAPI.Messages.OMSDTO)ltFLIP).getDTOHeader().getErrorCode()], MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                        frmMdi.SetStausMessage((MdiTrading.ErrCodes.m_Errorcode[((OMSMessagingAPI.Messages.OMSDTO)ltFLIP).getDTOHeader().getErrorCode()]), Color.Red);
                    }
                    else
                    {
                        // Codes with no mapped text only produce a generic status message, and the
                        // numeric code is logged.
                        frmMdi.SetStausMessage(MdiTrading.resources.GetString("No data corresponding to the query"));
                        MdiTrading.pLogger.WriteLine(Logging.LogType.Info, "Error in offlineOrderReport-ErrorCode=" + ((OMSMessagingAPI.Messages.OMSDTO)ltFLIP).getDTOHeader().getErrorCode().ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, for example a missing "Result" table, is reported as no data, and
                // its stack trace is logged.
                frmMdi.SetStausMessage(MdiTrading.resources.GetString("No data corresponding to the query"));

                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "GetOfflineOrderBook" + ex.StackTrace);
            }
        }

        private void SetOrderInfo(System.Data.DataTable productDt)
        {

        }

        /// <summary>
        /// Redraws the grid from the dictionary, one row per order in enumeration order, and
        /// recounts buys and sells. The total is buys plus sells, so an order whose side is neither
        /// 1 nor 2 gets a row but is not counted. For example, 3 buys, 2 sells and 1 with side 0
        /// give six rows and the labels 3, 2 and 5.
        /// </summary>
        private void FillOrderStatusData(Dictionary<Int64, OrderInfo> OfflineDic)
        {
            // Row 0 is the fixed header row, so data starts at row 1.
            int RowNo = 1;//for loop in flexGrid used for row index
            int totBuyCount = 0;
            int totSellCount = 0;
            int totalNoofOrders = 0;
            // Setting Rows to 1 removes every data row and keeps only the header.
            this.fgcOfflineOrderStatus.Rows = 1;
            try
            {
                foreach (OrderInfo m_OrderInfo in OfflineDic.Values)
                {
                    // AddItem appends an empty row, and FillGrid then fills it by index, so RowNo
                    // has to track the number of rows added.
                    fgcOfflineOrderStatus.AddItem("");
                    FillGrid(m_OrderInfo, RowNo);

                    // The side is stored as an object and cast to int. 1 counts as a buy and 2 as
                    // a sell.
                    if ((int)m_OrderInfo.SetGetBuy_sell == 1)
                    {
                        totBuyCount = totBuyCount + 1;
                    }
                    else if ((int)m_OrderInfo.SetGetBuy_sell == 2)
                    {
                        totSellCount = totSellCount + 1;
                    }
                    RowNo = RowNo + 1;

                }
                // The labels are written only after the loop. If any row throws, the catch below
                // skips them and they keep the text they already had.
                lblTotalBuy.Text = "No.of Buy : " + totBuyCount.ToString();
                lblTotalSell.Text = "No.of Sell : " + totSellCount.ToString();
                totalNoofOrders = totBuyCount + totSellCount;

                lblTotal.Text = "Total No.of Orders : " + totalNoofOrders.ToString();
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Orderstatus  Flex updation exception  " + ex.StackTrace);
            }
        }
        /// <summary>
        /// Writes every column of one order into the given row by column name. Prices are formatted
        /// with the precision string of the order's exchange.
        /// </summary>
        private void FillGrid(OrderInfo m_OrderInfo, int RowNo)
        {
            try
            {
                // An empty format string makes ToString use the general numeric format when the
                // exchange is unknown.
                string m_strPrecision = "";
                if (MdiTrading.CurrentExchanges.ContainsKey(m_OrderInfo.SetGetExchange.ToString()) == true)
                {
                    ExchangeHelper Entry = MdiTrading.CurrentExchanges[m_OrderInfo.SetGetExchange];
                    if (Entry != null)
                    {
                        m_strPrecision = Entry.GetPrecision();
                    }
                }

                fgcOfflineOrderStatus.SetData(RowNo, "transNO", m_OrderInfo.SetGetTransID);
                fgcOfflineOrderStatus.SetData(RowNo, "status", m_OrderInfo.SetGetstrOrdStatus);
                fgcOfflineOrderStatus.SetData(RowNo, "exchange", m_OrderInfo.SetGetExchange);
                fgcOfflineOrderStatus.SetData(RowNo, "price", Convert.ToDouble(m_OrderInfo.SetGetPrice).ToString(m_strPrecision));
                fgcOfflineOrderStatus.SetData(RowNo, "orderQty", m_OrderInfo.SetGetQty);
                fgcOfflineOrderStatus.SetData(RowNo, "symbol", m_OrderInfo.SetGetLookup_symbol);
                fgcOfflineOrderStatus.SetData(RowNo, "clientID", m_OrderInfo.SetGetOrdering_client_id);
                fgcOfflineOrderStatus.SetData(RowNo, "ordUserId", m_OrderInfo.SetGetOrdering_User_id);
                fgcOfflineOrderStatus.SetData(RowNo, "product", m_OrderInfo.SetGetProduct_type);
                fgcOfflineOrderStatus.SetData(RowNo, "priceCond", m_OrderInfo.SetGetPrice_cond);
                fgcOfflineOrderStatus.SetData(RowNo, "instType", m_OrderInfo.SetGetInstType);
                fgcOfflineOrderStatus.SetData(RowNo, "triggerPrice", Convert.ToDouble(m_OrderInfo.SetGetTriggerPrice).ToString(m_strPrecision));
                fgcOfflineOrderStatus.SetData(RowNo, "series", m_OrderInfo.SetGetSeries);
                fgcOfflineOrderStatus.SetData(RowNo, "strikePrice", Convert.ToDouble(m_OrderInfo.SetGetStrikePrice).ToString(m_strPrecision));
                fgcOfflineOrderStatus.SetData(RowNo, "buySell", m_OrderInfo.SetGetBuy_sell);
                fgcOfflineOrderStatus.SetData(RowNo, "channel", m_OrderInfo.SetGetChannel);
                fgcOfflineOrderStatus.SetData(RowNo, "Segment", m_OrderInfo.SetGetSegment);
                fgcOfflineOrderStatus.SetData(RowNo, "discQty", m_OrderInfo.SetGetDiscQty);
                fgcOfflineOrderStatus.SetData(RowNo, "TimeCond", m_OrderInfo.SetGetTime_cond);
                fgcOfflineOrderStatus.SetData(RowNo, "VenueScripCode", m_OrderInfo.SetGetScripCode);
                fgcOfflineOrderStatus.SetData(RowNo, "expDate", m_OrderInfo.SetGetExpDate);
                fgcOfflineOrderStatus.SetData(RowNo, "callPut", m_OrderInfo.SetGetCallPut);
                fgcOfflineOrderStatus.SetData(RowNo, "style", m_OrderInfo.SetGetStyle);
                fgcOfflineOrderStatus.SetData(RowNo, "TifDate", m_OrderInfo.SetGetTifdate);
                // The IOC flag is shown as the text of its value.
                fgcOfflineOrderStatus.SetData(RowNo, "Ioc", m_OrderInfo.SetGetbIOC.ToString());
                fgcOfflineOrderStatus.SetData(RowNo, "BookedPrice", Convert.ToDouble(m_OrderInfo.SetGetBookedPrice).ToString(m_strPrecision));
                // Order time is parsed and re-shown as day/month/year with hours, minutes, seconds
                // and milliseconds separated by colons.
                fgcOfflineOrderStatus.SetData(RowNo, "OrderTime", (DateTime.Parse(m_OrderInfo.SetGetOrderReplyTime).ToString("dd/MM/yyyy HH:mm:ss:fff")));
                // BookType shows the trading session taken from the MARKETPHASE column.
                fgcOfflineOrderStatus.SetData(RowNo, "BookType", m_OrderInfo.SetGetTradingSession.ToString());
            }

            catch (Exception ex)
            {
                // Failures stop filling only this row. The caller carries on with the next order.
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in offlineOrderReport-" + ex.StackTrace);
            }
        }


        /// <summary>
        /// Replaces the dictionary contents with one OrderInfo per result row whose VENUECODE is
        /// among the current exchanges; other rows are skipped. Because the catch sits outside the
        /// loop, a row that throws, such as one with an empty TRANSID or a TRANSID already added,
        /// stops the load, and the rows after it are not read.
        /// </summary>
        private void SetTableToOrderInfo(System.Data.DataTable OfflineTable, ref Dictionary<Int64, OrderInfo> OfflineDic)
        {
            // Clearing happens before the try, so a failed load still discards the previous
            // query's orders.
            OfflineDic.Clear();
            try
            {

                OrderInfo m_OrderInfo;
                foreach (System.Data.DataRow dr in OfflineTable.Rows)
                {
                    m_OrderInfo = new OrderInfo();

                    // Only rows for exchanges the session knows are kept, which also lets FillGrid
                    // find a precision for every stored order.
                    if ((MdiTrading.CurrentExchanges.ContainsKey(GetVal(dr, "VENUECODE", OfflineTable).ToString().ToString()) == true))
                    {
                        // The transaction ID becomes the dictionary key and the value looked up
                        // later from the grid's transNO cell.
                        m_OrderInfo.SetGetTransID = Convert.ToInt64(GetVal(dr, "TRANSID", OfflineTable));
                        m_OrderInfo.SetGetOrdering_client_id = GetVal(dr, "ClientCode", OfflineTable).ToString();
                        m_OrderInfo.SetGetOrdering_User_id = GetVal(dr, "DEALERCODE", OfflineTable).ToString();
                        m_OrderInfo.SetGetProduct_type = GetVal(dr, "PRODUCTTYPE", OfflineTable);
                        m_OrderInfo.SetGetPrice_cond = GetVal(dr, "PRICECONDITION", OfflineTable);
                        m_OrderInfo.SetGetSegment = GetVal(dr, "SEGMENT", OfflineTable);
                        m_OrderInfo.SetGetExchange = GetVal(dr, "VENUECODE", OfflineTable).ToString();
                        m_OrderInfo.SetGetScripCode = GetVal(dr, "VENUESCRIPCODE", OfflineTable).ToString();
                        m_OrderInfo.SetGetLookup_symbol = GetVal(dr, "SECURITYCODE", OfflineTable).ToString();
                        m_OrderInfo.SetGetInstType = GetVal(dr, "INSTRUMENTTYPE", OfflineTable).ToString();
                        m_OrderInfo.SetGetSeries = GetVal(dr, "SERIES", OfflineTable).ToString();
                        m_OrderInfo.SetGetStrikePrice = GetVal(dr, "STRIKEPRICE", OfflineTable);
                        m_OrderInfo.SetGetExpDate = GetVal(dr, "ExpirationDate", OfflineTable);
                        m_OrderInfo.SetGetCallPut = GetVal(dr, "CallPut", OfflineTable).ToString();
                        m_OrderInfo.SetGetStyle = GetVal(dr, "Style", OfflineTable).ToString();
                        m_OrderInfo.SetGetbIOC = GetVal(dr, "IOC", OfflineTable);
                        m_OrderInfo.SetGetTriggerPrice = GetVal(dr, "TriggerPrice", OfflineTable).ToString();
                        m_OrderInfo.SetGetQty = GetVal(dr, "QUANTITY", OfflineTable);
                        m_OrderInfo.SetGetPrice = GetVal(dr, "PRICE", OfflineTable);
                        m_OrderInfo.SetGetBuy_sell = GetVal(dr, "BUYORSELL", OfflineTable);
                        m_OrderInfo.SetGetstrOrdStatus = GetVal(dr, "STATUS", OfflineTable);
                        m_OrderInfo.SetGetChannel = GetVal(dr, "CHANNEL", OfflineTable);
                        m_OrderInfo.SetGetDiscQty = GetVal(dr, "DISCLOSEDQUANTITY", OfflineTable);
                        m_OrderInfo.SetGetTime_cond = GetVal(dr, "TIFCD", OfflineTable).ToString();
                        m_OrderInfo.SetGetTifdate = GetVal(dr, "TIFDATE", OfflineTable).ToString();
                        m_OrderInfo.SetGetOrderSubType = GetVal(dr, "ORDERSUBTYPE", OfflineTable);
                        m_OrderInfo.SetGetBookedPrice = GetVal(dr, "BOOKEDPRICE", OfflineTable);
                        m_OrderInfo.SetGetOrderReplyTime = GetVal(dr, "ORDERTIME", OfflineTable).ToString();
                        m_OrderInfo.SetGetTradingSession = GetVal(dr, "MARKETPHASE", OfflineTable).ToString();
                        // Add throws on a repeated transaction ID instead of overwriting the
                        // existing entry.
                        OfflineDic.Add(m_OrderInfo.SetGetTransID, m_OrderInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "OfflineReport" + ex.StackTrace);
            }
        }
        /// <summary>
        /// Reads a cell and returns an empty string when the column is absent or the value is
        /// DBNull. Callers that call ToString on the result therefore get "" rather than a null
        /// reference.
        /// </summary>
        private object GetVal(DataRow rw, string fieldName, System.Data.DataTable productDtable)
        {
            object retval = null;
            string val = "";
            if (productDtable.Columns.Contains(fieldName) && rw[fieldName] != DBNull.Value)
            {
                retval = rw[fieldName];
            }
            else
            {
                retval = val;
            }
            return retval;
        }

        #endregion

        private void btnQuery_Click1(object sender, EventArgs e)
        {
            GetOfflineOrderBook();
        }

        /// <summary>
        /// Cancels every selected order. It reads each selected row's transaction ID, marks the
        /// cached order as an offline cancel, optionally asks for confirmation, and passes it to
        /// the cancel wrapper. Answering No returns from the method, so the selected orders after
        /// that one are not cancelled either.
        /// </summary>
        private void mnuCancel_Click(object sender, EventArgs e)
        {
            int VisibleRow = fgcOfflineOrderStatus.Selection.TopRow;
            int count = fgcOfflineOrderStatus.SelectedRows;
            // One slot per selected row, filled before any request is sent.
            long[] NoatPos = new long[count];
            try
            {
                for (int i = 0; i < count; i++)
                {
                    int pos = fgcOfflineOrderStatus.SelectedRow(i);
                    // The grid's selection is read by position through SelectedRow(i), and the
                    // transNO cell of each row gives the dictionary key.
                    NoatPos[i] = Convert.ToInt64(fgcOfflineOrderStatus.GetData(pos, "transNO"));
                }
                foreach (long col in NoatPos)
                {
                    // A transaction ID that is not in the dictionary makes the indexer throw. The
                    // catch logs it and stops the remaining cancels.
                    OrderInfo m_Info = OfflineDictionary[col];

                    // The order type is set on the cached order before it goes to CancelOrder.
                    m_Info.SetGetOrder_type = OMSMessagingAPI.Messages.FieldType.OrderTypeValue.OFFLINE_CANCEL_ORDER;


                    // The confirmation prompt is shown only when the popup style setting contains
                    // "CancelConfirm". It names the side and the symbol.
                    if ((MdiTrading.PopupStyle.Contains("CancelConfirm")))
                    {
                        if ((MessageBox.Show(MdiTrading.resources.GetString("message120") + m_Info.SetGetBuy_sell.ToString() + MdiTrading.resources.GetString("message121") + m_Info.SetGetLookup_symbol + MdiTrading.resources.GetString("message122"), MdiTrading.resources.GetString("message123"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions) == DialogResult.No))
                        {
                            return;
                        }
                    }

                    // A positive return value shows the message124 text both in a dialog and in
                    // the status bar.
                    int retVal = m_CancelOrderWrapper.CancelOrder(m_Info);
                    if (retVal > 0)
                    {
                        MessageBox.Show(MdiTrading.resources.GetString("message124"), MdiTrading.resources.GetString("message119"), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                        frmMdi.SetStausMessage(MdiTrading.resources.GetString("message124"));
                    }
                }
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, ex.ToString());
            }
        }

        /// <summary>
        /// Opens the venue's order entry form, pre-filled to modify the first selected order. The
        /// order is looked up by the transNO of the top selected row and marked as an offline
        /// modify first. Each venue needs the user to hold membership of it; otherwise only a
        /// status message is shown. An exchange with no matching case does nothing.
        /// </summary>
        private void mnuModify_Click(object sender, EventArgs e)
        {
            try
            {
                // Rows greater than 1 means there is at least one data row below the header.
                if (fgcOfflineOrderStatus.Rows > 1)
                {
                    if (fgcOfflineOrderStatus.SelectedRows > 0)
                    {
                        int VisibleRow = fgcOfflineOrderStatus.Selection.TopRow;
                        Int64 key = Convert.ToInt64(fgcOfflineOrderStatus.GetData(VisibleRow, "transNO"));
                        // An order missing from the dictionary is ignored without any message.
                        if (!OfflineDictionary.ContainsKey(key))
                        {
                            return;
                        }
                        OrderInfo m_Info = OfflineDictionary[key];
                        m_Info.SetGetOrder_type = OMSMessagingAPI.Messages.FieldType.OrderTypeValue.OFFLINE_MODIFY_ORDER;

                        switch (m_Info.SetGetExchange)
                        {
                            case "NSE":
                                {
                                    // Same pattern for every venue: check that the user holds this
                                    // venue in m_DictionaryVenue, then show that venue's form,
                                    // then fill it. FillOrder runs after OrderFormShow so that it
                                    // fills the form instance that is now shown.
                                    if (!MdiTrading.UserDetails.m_DictionaryVenue.ContainsKey("NSE"))
                                    {
                                        frmMdi.SetStausMessage(MdiTrading.resources.GetString("No venue membership"));
                                        return;
                                    }
                                    frmMdi.OrderFormShow(frmMdi.OrderfrmNSE);
                                    frmMdi.OrderfrmNSE.FillOrder(true, m_Info, false);
                                    break;
                                }
                            case "BSE":
                                {
                                    if (!MdiTrading.UserDetails.m_DictionaryVenue.ContainsKey("BSE"))
                                    {
                                        frmMdi.SetStausMessage(MdiTrading.resources.GetString("No venue membership"));
                                        return;
                                    }
                                    frmMdi.OrderFormShow(frmMdi.OrderfrmBSE);
                                    frmMdi.OrderfrmBSE.FillOrder(true, m_Info, false);
                                    break;
                                }
                            case "NSEFO":
                                {
                                    if (!MdiTrading.UserDetails.m_DictionaryVenue.ContainsKey("NSEFO"))
                                    {
                                        frmMdi.SetStausMessage(MdiTrading.resources.GetString("No venue membership"));
                                        return;
                                    }
                                    frmMdi.OrderFormShow(frmMdi.OrderfrmNSEFO);
                                    frmMdi.OrderfrmNSEFO.FillOrder(true, m_Info, false);
                                    break;
                                }
                            case "NMCE":
                                {
                                    if (!MdiTrading.UserDetails.m_DictionaryVenue.ContainsKey("NMCE"))
                                    {
                                        frmMdi.SetStausMessage(MdiTrading.resources.GetString("No venue membership"));
                                        return;
                                    }
                                    // NMCE orders with price condition 3 are not opened for
                                    // modification. The method returns without a message.
                                    if ((int)m_Info.SetGetPrice_cond == 3)
                                    {
                                        return;
                                    }
                                    frmMdi.OrderFormShow(frmMdi.OrderfrmNMCE);
                                    frmMdi.OrderfrmNMCE.FillOrder(true, m_Info, false);
                                    break;
                                }
                            case "NCDEX":
                                {
                                    if (!MdiTrading.UserDetails.m_DictionaryVenue.ContainsKey("NCDEX"))
                                    {
                                        frmMdi.SetStausMessage(MdiTrading.resources.GetString("No venue membership"));
                                        return;
                                    }
                                    frmMdi.OrderFormShow(frmMdi.OrderfrmNCDEX);
                                    frmMdi.OrderfrmNCDEX.FillOrder(true, m_Info, false);
                                    break;
                                }
                            case "BSEFO":
                                {
                                    if (!MdiTrading.UserDetails.m_DictionaryVenue.ContainsKey("BSEFO"))
                                    {
                                        frmMdi.SetStausMessage(MdiTrading.resources.GetString("No venue membership"));
                                        return;
                                    }
                                    frmMdi.OrderFormShow(frmMdi.OrderfrmBSEFO);
                                    frmMdi.OrderfrmBSEFO.FillOrder(true, m_Info, false);
                                    break;
                                }
                            case "NSECD":
                                {
                                    if (!MdiTrading.UserDetails.m_DictionaryVenue.ContainsKey("NSECD"))
                                    {
                                        frmMdi.SetStausMessage(MdiTrading.resources.GetString("No venue membership"));
                                        return;
                                    }
                                    frmMdi.OrderFormShow(frmMdi.OrderfrmNSECD);
                                    frmMdi.OrderfrmNSECD.FillOrder(true, m_Info, false);
                                    break;
                                }
                            case "MCXSX":
                                {
                                    if (!MdiTrading.UserDetails.m_DictionaryVenue.ContainsKey("MCXSX"))
                                    {
                                        frmMdi.SetStausMessage(MdiTrading.resources.GetString("No venue membership"));
                                        return;
                                    }
                                    frmMdi.OrderFormShow(frmMdi.OrderfrmMCXSX);
                                    frmMdi.OrderfrmMCXSX.FillOrder(true, m_Info, false);
                                    break;
                                }
                            case "MCX":
                                {
                                    if (!MdiTrading.UserDetails.m_DictionaryVenue.ContainsKey("MCX"))
                                    {
                                        frmMdi.SetStausMessage(MdiTrading.resources.GetString("No venue membership"));
                                        return;
                                    }
                                    frmMdi.OrderFormShow(frmMdi.OrderfrmMCX);
                                    frmMdi.OrderfrmMCX.FillOrder(true, m_Info, false);
                                    break;
                                }

                            case "DGCX":
                                {
                                    if (!MdiTrading.UserDetails.m_DictionaryVenue.ContainsKey("DGCX"))
                                    {
                                        frmMdi.SetStausMessage(MdiTrading.resources.GetString("No venue membership"));
                                        return;
                                    }
                                    frmMdi.OrderFormShow(frmMdi.OrderfrmDGCX);
                                    frmMdi.OrderfrmDGCX.FillOrder(true, m_Info, false);
                                    break;
                                }
                           
                            case "TADAWUL":
                                {
                                    if (!MdiTrading.UserDetails.m_DictionaryVenue.ContainsKey("TADAWUL"))
                                    {
                                        frmMdi.SetStausMessage(MdiTrading.resources.GetString("No venue membership"));
                                        return;
                                    }
                                    frmMdi.OrderFormShow(frmMdi.OrderfrmTadawul);
                                    frmMdi.OrderfrmTadawul.FillOrder(true, m_Info, false);
                                    break;
                                }
                            case "MCXSXFO":
                                {
                                    if (!MdiTrading.UserDetails.m_DictionaryVenue.ContainsKey("MCXSXFO"))
                                    {
                                        frmMdi.SetStausMessage(MdiTrading.resources.GetString("No venue membership"));
                                        return;
                                    }
                                    frmMdi.OrderFormShow(frmMdi.OrderfrmMCXSXFO);
                                    frmMdi.OrderfrmMCXSXFO.FillOrder(true, m_Info, false);
                                    break;
                                }
                            case "MCXSXCM":
                                {
                                    if (!MdiTrading.UserDetails.m_DictionaryVenue.ContainsKey("MCXSXCM"))
                                    {
                                        frmMdi.SetStausMessage(MdiTrading.resources.GetString("No venue membership"));
                                        return;
                                    }
                                    frmMdi.OrderFormShow(frmMdi.OrderfrmMCXSXCM);
                                    frmMdi.OrderfrmMCXSXCM.FillOrder(true, m_Info, false);
                                    break;
                                }
                            // MSM is the last venue handled. Any other exchange value falls out of
                            // the switch with no form and no message.
                            case "MSM":
                                {
                                    if (!MdiTrading.UserDetails.m_DictionaryVenue.ContainsKey("MSM"))
                                    {
                                        frmMdi.SetStausMessage(MdiTrading.resources.GetString("No venue membership"));
                                        return;
                                    }
                                    frmMdi.OrderFormShow(frmMdi.OrderfrmMSM);
                                    frmMdi.OrderfrmMSM.FillOrder(true, m_Info, false);
                                    break;
                                }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the stack trace is logged. The user sees nothing.
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Modify Click " + ex.StackTrace);
            }
        }
        /// <summary>
        /// Opens the column chooser on this grid, giving it the default widths so that columns it
        /// re-shows can be sized.
        /// </summary>
        private void mnuFieldChooser_Click(object sender, EventArgs e)
        {
            AddRemoveCols frmFeildChooser = new AddRemoveCols();
            saveandrestre = new SaveAndRestore3();
            frmFeildChooser.AddColumnToList(this, ref fgcOfflineOrderStatus, ref m_WidthDict, saveandrestre);
        }
        /// <summary>
        /// Saves the grid's column layout. The workspace name is passed only for a cascade-style
        /// workspace; otherwise it is empty. Save takes a second grid, which this form does not
        /// have, so null is passed. The file is closed straight after saving.
        /// </summary>
        private void mnuSaveColumn_Click(object sender, EventArgs e)
        {
            string wrkspcName = "";
            if (pWrkSpc != null && pWrkSpc.m_wrkSpcStyle.ToString() == WorkSpaceStyle.STYLE_CASCADE.ToString())
            {
                wrkspcName = pWrkSpc.m_wrkSpcName;
            }
            C1FlexGridClassic fgclassic = null;
            saveandrestre = new SaveAndRestore3();
            saveandrestre.Save(this, fgcOfflineOrderStatus, fgclassic, false, wrkspcName);
            saveandrestre.CloseFile();
        }
        /// <summary>
        /// Restores the saved layout for the given form name: column visibility, order and widths,
        /// grid colours, fonts, form size and skin. lstFormDesign holds colours as ARGB integers by
        /// position: 0 header back, 2 header fore, 4 fore, 5 back, 6 alternate, 7 background, 9
        /// selection, 10 focus. Position 1 is the header font, 3 the cell font, 8 the grid line
        /// style, and 11 and 12 the width and height. Any exception logs and leaves the rest of the
        /// layout unapplied.
        /// </summary>
        public void SetFormDesign(string strFrmName)
        {
            C1FlexGridClassic fgClassic = null;
            List<int> lstcolWidth = new List<int>();
            List<string> lstFormDesign = new List<string>();
            colDetails = new Dictionary<string, bool>();
            string skinName = "";
            saveandrestre = new SaveAndRestore3();
            string wrkspcName = "";
            try
            {
                // The form's Name is the key LoadCols uses, so it has to be set first.
                this.Name = strFrmName;
                lstFormDesign.Clear();
                if (pWrkSpc != null && pWrkSpc.m_wrkSpcStyle.ToString() == WorkSpaceStyle.STYLE_CASCADE.ToString())
                {
                    wrkspcName = pWrkSpc.m_wrkSpcName;
                }
                saveandrestre.LoadCols(this.Name, fgcOfflineOrderStatus, fgClassic, ref colDetails, ref lstcolWidth,
                    ref lstFormDesign, false, ref skinName, wrkspcName);
                // An empty design list keeps the designer's colours, fonts and size. Column
                // settings and the skin are still applied below.
                if (lstFormDesign.Count != 0)
                {
                    fgcOfflineOrderStatus.BackColorFixed = Color.FromArgb(int.Parse(lstFormDesign[0]));
                    fgcOfflineOrderStatus.ForeColor = Color.FromArgb(int.Parse(lstFormDesign[4]));
                    fgcOfflineOrderStatus.BackColor = Color.FromArgb(int.Parse(lstFormDesign[5]));
                    fgcOfflineOrderStatus.BackColorAlternate = Color.FromArgb(int.Parse(lstFormDesign[6]));
                    fgcOfflineOrderStatus.BackColorBkg = Color.FromArgb(int.Parse(lstFormDesign[7]));
                    fgcOfflineOrderStatus.BackColorSel = Color.FromArgb(int.Parse(lstFormDesign[9]));
                    fgcOfflineOrderStatus.Styles.Focus.BackColor = Color.FromArgb(int.Parse(lstFormDesign[10]));
                    this.Size = new Size(int.Parse(lstFormDesign[11]), int.Parse(lstFormDesign[12]));
                    // Only the exact text of flexGridFlat gives flat lines. Any other stored value
                    // turns grid lines off.
                    if (lstFormDesign[8] == GridStyleSettings.flexGridFlat.ToString())
                    {
                        fgcOfflineOrderStatus.GridLinesFixed = GridStyleSettings.flexGridFlat;
                        fgcOfflineOrderStatus.GridLines = GridStyleSettings.flexGridFlat;
                    }
                    else
                    {
                        fgcOfflineOrderStatus.GridLinesFixed = GridStyleSettings.flexGridNone;
                        fgcOfflineOrderStatus.GridLines = GridStyleSettings.flexGridNone;
                    }
                    // The font entry is colon separated as name, size, bold and italic. For
                    // example "Tahoma:8.25:True:False" gives 8.25 pt bold Tahoma. Bold takes
                    // priority over italic, and both False gives regular.
                    string[] headerFont = new string[] { "", "", "" };
                    headerFont = lstFormDesign[1].Split(new char[] { ':' });
                    // If neither flag is "True" and the pair is not False/False, the header font
                    // is left as it was.
                    if (headerFont[2] != null && headerFont[2].Equals("True"))
                        fgcOfflineOrderStatus.Styles.Fixed.Font = new Font(headerFont[0], float.Parse(headerFont[1].ToString()), FontStyle.Bold);
                    else if (headerFont[3] != null && headerFont[3].Equals("True"))
                        fgcOfflineOrderStatus.Styles.Fixed.Font = new Font(headerFont[0], float.Parse(headerFont[1].ToString()), FontStyle.Italic);
                    else if (headerFont[2] != null && headerFont[2].Equals("False") && headerFont[3] != null && headerFont[3].Equals("False"))
                        fgcOfflineOrderStatus.Styles.Fixed.Font = new Font(headerFont[0], float.Parse(headerFont[1].ToString()), FontStyle.Regular);
                    fgcOfflineOrderStatus.Styles.Fixed.ForeColor = Color.FromArgb(int.Parse(lstFormDesign[2]));
                    // Cell fonts follow the same format. Here the regular branch checks only that
                    // bold is "False".
                    string[] cellFont = new string[] { "", "", "" };
                    cellFont = lstFormDesign[3].Split(new char[] { ':' });
                    if (cellFont[2] != null && cellFont[2].Equals("True"))
                        this.fgcOfflineOrderStatus.Font = new Font(cellFont[0], float.Parse(cellFont[1].ToString()), FontStyle.Bold);
                    else if (cellFont[3] != null && cellFont[3].Equals("True"))
                        this.fgcOfflineOrderStatus.Font = new Font(cellFont[0], float.Parse(cellFont[1].ToString()), FontStyle.Italic);
                    else if (cellFont[2] != null && cellFont[2].Equals("False"))
                        this.fgcOfflineOrderStatus.Font = new Font(cellFont[0], float.Parse(cellFont[1].ToString()), FontStyle.Regular);
                }
                // Visible columns are moved to the front in key order, and each takes the saved
                // width at its new position. For example, {status: true, price: false, symbol:
                // true} puts status at 0 with width[0], hides price, and puts symbol at 1 with
                // width[1]. lstcolWidth is therefore read by visible position, not by original
                // column index.
                int count = 0;
                foreach (string colName in colDetails.Keys)
                {
                    bool bValue = colDetails[colName];
                    int colIndex = this.fgcOfflineOrderStatus.get_ColIndex(colName);
                    fgcOfflineOrderStatus.set_ColHidden(colIndex, !bValue);
                    if ((bValue == true))
                    {
                        fgcOfflineOrderStatus.ColumnCollection.Move(colIndex, count);
                        fgcOfflineOrderStatus.set_ColWidth(count, lstcolWidth[count]);
                        count = count + 1;
                    }
                }
                // A skin is applied only when one was saved. The theme helper is created once and
                // then reused.
                if (!String.IsNullOrEmpty(skinName))
                {
                    if (frmApplyThemes == null)
                    {
                        frmApplyThemes = new ApplyThemes(frmMdi);
                    }
                    frmApplyThemes.SetThemesInForms(this, skinName);
                }
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Index restore " + ex.StackTrace);
            }
        }
        /// <summary>
        /// Enables Modify and Cancel only when the selected row's status reads exactly "SAVED" and
        /// disables them otherwise. RowSel 0 is the header, so clicking there changes nothing.
        /// </summary>
        private void fgcOfflineOrderStatus_Click(object sender, EventArgs e)
        {
            if (fgcOfflineOrderStatus.RowSel > 0)
            {
                int rowIndex = this.fgcOfflineOrderStatus.RowSel;
                if (fgcOfflineOrderStatus.GetData(rowIndex, fgcOfflineOrderStatus.get_ColIndex("status")).ToString() == "SAVED")
                {
                    mnuModify.Enabled = true;
                    mnuCancel.Enabled = true;
                }
                else
                {
                    mnuModify.Enabled = false;
                    mnuCancel.Enabled = false;
                }
            }
        }
        /// <summary>
        /// Moving the selection with the arrow keys does not raise Click, so the same menu-enabling
        /// check is run here.
        /// </summary>
        private void fgcOfflineOrderStatus_KeyUp(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Down || e.KeyCode == Keys.Up))
            {
                fgcOfflineOrderStatus_Click(null, null);
            }
        }
        /// <summary>
        /// With KeyPreview on, this runs for every key pressed in the form. Escape closes the form,
        /// Return runs the query, and every key is marked handled, not only these two.
        /// </summary>
        private void OfflineReport_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Escape))
            {
                this.Close();

            }
            else if ((e.KeyCode == Keys.Return))
            {
                btnQuery_Click(null, null);

            }
            e.Handled = true;
        }
        /// <summary>
        /// Before closing, gives focus back to the active workspace's market watch grid. If the
        /// workspace has no watch form but is named "Googly", it lets that workspace choose the
        /// focus instead.
        /// </summary>
        private void OfflineReport_FormClosing(object sender, FormClosingEventArgs e)
        {
            if ((MdiTrading.m_ActiveWorkSpc != null && MdiTrading.m_ActiveWorkSpc.m_frmWatch != null))
            {
                MdiTrading.m_ActiveWorkSpc.m_frmWatch.fgcMarketAll.Focus();
            }
            else if (MdiTrading.m_ActiveWorkSpc != null && MdiTrading.m_ActiveWorkSpc.GetName().Equals("Googly"))
            {
                MdiTrading.m_ActiveWorkSpc.GooglyClosingFocus();
            }
        }

        /// <summary>
        /// Disables Modify and Cancel when nothing is selected, so a right-click on empty space
        /// cannot act on a stale row. Click re-enables them for SAVED rows.
        /// </summary>
        private void fgcOfflineOrderStatus_MouseDown(object sender, MouseEventArgs e)
        {
            if (fgcOfflineOrderStatus.Rows < 1 || fgcOfflineOrderStatus.SelectedRows < 1)
            {
                mnuModify.Enabled = false;
                mnuCancel.Enabled = false;
            }
        }


        #region SetResponsMessage
        /// <summary>
        /// Applies an order reply to the dictionary and the grid. Called off the UI thread, it
        /// re-posts itself with BeginInvoke and returns at once, without waiting. Cancel replies
        /// update only the status, modify replies update the editable fields, and new orders append
        /// a row. Exceptions are swallowed, so a failed update leaves no trace.
        /// </summary>
        public void SetResponsMessage(OrderInfo Ordinfo)
        {
            try
            {
                if (InvokeRequired)
                {
                    DoStatusUpdateDelegate method = new DoStatusUpdateDelegate(SetResponsMessage);

                    BeginInvoke(method, new object[] { Ordinfo });
                    return;

                }
                else
                {
                    // Searches the transaction column from row 1 for the ID as text. The row index
                    // is used only when it is greater than 0, so a reply for an order not shown in
                    // the grid updates only the dictionary.
                    int rowindex = fgcOfflineOrderStatus.FindRow(Ordinfo.SetGetTransID.ToString(), 1, fgcOfflineOrderStatus.ColumnCollection.IndexOf("transNo"));
                    // An unknown transaction is added first, so the indexer lookups below cannot
                    // throw.
                    if (!OfflineDictionary.ContainsKey(Ordinfo.SetGetTransID))
                    {
                        OfflineDictionary.Add(Ordinfo.SetGetTransID, Ordinfo);
                    }
                    // A cancel reply copies only the new status onto the cached order and into the
                    // row.
                    if ((int)Ordinfo.SetGetOrder_type == (int)OMSMessagingAPI.Messages.FieldType.OrderTypeValue.OFFLINE_CANCEL_ORDER)
                    {
                        OrderInfo pOrderInfo = OfflineDictionary[Ordinfo.SetGetTransID];

                        pOrderInfo.SetGetstrOrdStatus = Ordinfo.SetGetstrOrdStatus;
                        if (rowindex > 0)
                        {
                            UpdateGrid(Ordinfo, rowindex, false);
                        }
                    }
                    else if ((int)Ordinfo.SetGetOrder_type == (int)OMSMessagingAPI.Messages.FieldType.OrderTypeValue.OFFLINE_MODIFY_ORDER)
                    {
                        // A modify reply copies price, quantity, product, price condition, trigger
                        // price, disclosed quantity, IOC, status and session onto the cached
                        // order.
                        OrderInfo pOrderInfo = OfflineDictionary[Ordinfo.SetGetTransID];
                        pOrderInfo.SetGetPrice = Ordinfo.SetGetPrice;
                        pOrderInfo.SetGetQty = Ordinfo.SetGetQty;
                        pOrderInfo.SetGetProduct_type = Ordinfo.SetGetProduct_type;
                        pOrderInfo.SetGetPrice_cond = Ordinfo.SetGetPrice_cond;
                        pOrderInfo.SetGetTriggerPrice = Ordinfo.SetGetTriggerPrice;
                        pOrderInfo.SetGetDiscQty = Ordinfo.SetGetDiscQty;
                        pOrderInfo.SetGetbIOC = Ordinfo.SetGetbIOC;
                        pOrderInfo.SetGetstrOrdStatus = Ordinfo.SetGetstrOrdStatus;
                        pOrderInfo.SetGetTradingSession = Ordinfo.SetGetTradingSession;
                        if (rowindex > 0)
                        {
                            // Passing true leaves the status cell as it was, even though the
                            // cached order's status was just updated.
                            UpdateGrid(Ordinfo, rowindex, true);
                        }
                    }
                    // A new offline order is appended as the last row. The buy, sell and total
                    // labels are not recalculated here.
                    if ((int)Ordinfo.SetGetOrder_type == (int)OMSMessagingAPI.Messages.FieldType.OrderTypeValue.OFFLINE_NEW_ORDER)
                    {
                        fgcOfflineOrderStatus.AddItem("");
                        FillGrid(Ordinfo, this.fgcOfflineOrderStatus.Rows - 1);
                    }
                }
            }
            catch
            {
            }
        }


        /// <summary>
        /// Rewrites the cells a cancel or modify can change, formatting prices with the exchange's
        /// precision. m_Modify true skips the status cell. Symbol, exchange and side are not
        /// touched.
        /// </summary>
        private void UpdateGrid(OrderInfo m_OrderInfo, int RowNo, bool m_Modify)
        {
            string m_strPrecision = "";
            if (MdiTrading.CurrentExchanges.ContainsKey(m_OrderInfo.SetGetExchange.ToString()) == true)
            {
                ExchangeHelper Entry = MdiTrading.CurrentExchanges[m_OrderInfo.SetGetExchange];
                if (Entry != null)
                {
                    m_strPrecision = Entry.GetPrecision();
                }
            }
            if (!m_Modify)
                fgcOfflineOrderStatus.SetData(RowNo, "status", m_OrderInfo.SetGetstrOrdStatus);
            fgcOfflineOrderStatus.SetData(RowNo, "price", Convert.ToDouble(m_OrderInfo.SetGetPrice).ToString(m_strPrecision));
            fgcOfflineOrderStatus.SetData(RowNo, "orderQty", m_OrderInfo.SetGetQty);
            fgcOfflineOrderStatus.SetData(RowNo, "product", m_OrderInfo.SetGetProduct_type);
            fgcOfflineOrderStatus.SetData(RowNo, "priceCond", m_OrderInfo.SetGetPrice_cond);
            fgcOfflineOrderStatus.SetData(RowNo, "triggerPrice", Convert.ToDouble(m_OrderInfo.SetGetTriggerPrice).ToString(m_strPrecision));
            fgcOfflineOrderStatus.SetData(RowNo, "strikePrice", Convert.ToDouble(m_OrderInfo.SetGetStrikePrice).ToString(m_strPrecision));
            fgcOfflineOrderStatus.SetData(RowNo, "discQty", m_OrderInfo.SetGetDiscQty);
            fgcOfflineOrderStatus.SetData(RowNo, "TimeCond", m_OrderInfo.SetGetTime_cond);
            fgcOfflineOrderStatus.SetData(RowNo, "Ioc", m_OrderInfo.SetGetbIOC.ToString());
            fgcOfflineOrderStatus.SetData(RowNo, "BookedPrice", Convert.ToDouble(m_OrderInfo.SetGetBookedPrice).ToString(m_strPrecision));
            fgcOfflineOrderStatus.SetData(RowNo, "BookType", m_OrderInfo.SetGetTradingSession.ToString());
        }
        #endregion

        private void cmbTradeCode_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode != Keys.Escape && e.KeyCode != Keys.Return && cmbTradeCode.Items.Count > 0 && !cmbTradeCode.DroppedDown))
            {
                cmbTradeCode.DroppedDown = true;
            }
        }

        private void cmbTradeCode_TextChanged(object sender, EventArgs e)
        {
            ComboBox cmbControl = (ComboBox)sender;
            int SelStart = cmbControl.SelectionStart;
            cmbControl.Text = cmbControl.Text.ToUpper();
            cmbControl.SelectionStart = SelStart;

        }

        private void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExporttoExcel(fgcOfflineOrderStatus);
        }

        /// <summary>
        /// Asks for a target file and saves the grid, header row included, as an .xls workbook with
        /// a sheet named "OfflineOrderReport". pPath starts empty, so the dialog is always shown.
        /// The suggested file name is the prefix plus the client box text, for example
        /// "OfflineOrderReportALL". The dialog can change the process's current directory, so both
        /// the cancel path and the save path reset it to the application path.
        /// </summary>
        private void ExporttoExcel(C1FlexGridClassic fgcGrid)
        {
            try
            {
                string pPath = "";
                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                saveFileDialog1.AddExtension = true;
                saveFileDialog1.CheckPathExists = true;
                saveFileDialog1.Filter = "Excel Workbooks (*.xls) | *.xls";
                saveFileDialog1.OverwritePrompt = true;
                saveFileDialog1.FileName = "OfflineOrderReport" + cmbTradeCode.Text;
                saveFileDialog1.Title = "Save Excel Formatted Report";

                if (pPath.Equals(""))
                {
                    if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        pPath = saveFileDialog1.FileName;
                    }
                    else
                    {
                        System.Environment.CurrentDirectory = MdiTrading.AppPath;
                        return;
                    }
                }
                // IncludeFixedCells writes the header row as well, so the sheet keeps the column
                // titles.
                fgcGrid.SaveExcel(pPath, "OfflineOrderReport", FileFlags.IncludeFixedCells);
                System.Environment.CurrentDirectory = MdiTrading.AppPath;

            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in export to excel in Offline Order Report : " + ex.Message.ToString());
            }
        }

        /// <summary>
        /// Hands the grid to the shared copy helper.
        /// </summary>
        private void mnuCopyToExcel_Click(object sender, EventArgs e)
        {
            CommonModule.CopyToExcel(ref fgcOfflineOrderStatus);
        }

        /// <summary>
        /// Runs the offline order query. It first checks that the user may see the chosen client
        /// and dealer, then maps each filter to a report parameter and sends a delimited request
        /// string. The returned table replaces the dictionary and the grid. "ALL" or blank text
        /// becomes a single space for text parameters and "0" for numeric ones.
        /// </summary>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            // The client check starts as denied and the dealer check as allowed. Each is changed
            // only by the checks below.
            Boolean ClientAccess = false;
            Boolean DelarAccess = true;
            // The grid is cleared before any check, so a denied, empty or failed query leaves only
            // the header row.
            fgcOfflineOrderStatus.Rows = 1;
            // Only role IDs from 20 up to, but not including, 60 are checked, and only when a
            // specific client is chosen. For example, role 30 with client "ABC" must find "ABC" in
            // the client table, while role 60 or client "ALL" is allowed without a lookup.
            if ((Convert.ToInt32(MdiTrading.UserDetails.GetRoleID()) >= 20 && Convert.ToInt32(MdiTrading.UserDetails.GetRoleID()) < 60 && cmbTradeCode.Text.Trim() != "ALL"))
            {
                // A blank client box passes the check.
                if (cmbTradeCode.Text != null && cmbTradeCode.Text.Trim() != "")
                {
                    // Single quotes are doubled so the code can sit inside the quoted
                    // DataTable.Select literal. For example, A'B becomes 'A''B'.
                    DataRow[] clientList = MdiTrading.m_ClientDetails.GetClientDetailes().Select("USERCODE='" + cmbTradeCode.Text.Replace("'", "''") + "'");
                    // The first matching row is enough to grant access, and the loop ends there.
                    for (int idx = 0; idx < clientList.Length; idx++)
                    {
                        DataRow client = clientList[idx];
                        ClientAccess = true;
                        break;
                    }
                }
                else
                {
                    ClientAccess = true;
                }

                // A dealer code is allowed if it is the user's own login or if it appears as a
                // USERCODE in the client table.
                if (txtDelarCode.Text != null && txtDelarCode.Text.Trim() != "")
                {
                    DelarAccess = false;
                    if (txtDelarCode.Text == MdiTrading.loginID)
                    {
                        DelarAccess = true;
                    }
                    else
                    {
                        DataRow[] delarList = MdiTrading.m_ClientDetails.GetClientDetailes().Select("USERCODE='" + txtDelarCode.Text.Replace("'", "''") + "'");
                        for (int idx = 0; idx < delarList.Length; idx++)
                        {
                            DataRow delar = delarList[idx];
                            DelarAccess = true;
                            break;
                        }
                    }
                }
                else
                {
                    DelarAccess = true;
                }
            }
            else
                ClientAccess = true;
            // Both checks must pass. Otherwise the dealer denial is reported before the client
            // denial.
            if (ClientAccess == true && DelarAccess != false)
            {
                System.Data.DataTable dt = null;
                string m_cl_OID;
                string m_EID;
                string m_OCID;
                string m_FGSym;
                string m_Status;
                string m_product;
                string m_Security;
                string m_Series;
                string m_Style;
                string m_ExpirationDate;
                string m_BuySell;
                string m_Awt;
                // A chosen expiry is cut to its date and sent with DateTime's default ToString,
                // which also includes the midnight time in the current culture's format.
                if (this.obj.cmbDate.Text.Trim() == "" || this.obj.cmbDate.Text.Trim() == "ALL")
                {
                    m_ExpirationDate = " ";
                }
                else
                {
                    System.DateTime dt1 = Convert.ToDateTime(this.obj.cmbDate.Text.Trim());
                    System.DateTime d = dt1.Date;
                    m_ExpirationDate = d.ToString();
                }

                // The text of the strike combo is what gets sent as p_Style.
                if (this.obj.cmbStrike.Text.Trim() == "" || this.obj.cmbStrike.Text.Trim() == "ALL")
                {
                    m_Style = " ";
                }
                else
                {
                    m_Style = this.obj.cmbStrike.Text.Trim();
                }

                // The text of the instrument type combo is what gets sent as p_InstrumentType.
                if (this.obj.cmbInstType.Text.Trim() == "" || this.obj.cmbInstType.Text.Trim() == "ALL")
                {
                    m_Security = " ";
                }
                else
                {
                    m_Security = this.obj.cmbInstType.Text.Trim();
                }

                if (cmbTradeCode.Text.Trim() == "" || cmbTradeCode.Text.Trim() == "ALL")
                {
                    m_cl_OID = " ";
                }
                else
                {
                    m_cl_OID = cmbTradeCode.Text.Trim();
                }

                if (obj.cmbExchange.Text.Trim() == "" || obj.cmbExchange.Text.Trim() == "ALL")
                {
                    m_EID = " ";
                }
                else
                {
                    m_EID = obj.cmbExchange.Text.Trim();
                }

                // The symbol comes from the combo for the chosen exchange: BSE, NSE and NSEMF each
                // have their own, and every other exchange uses cmbSymbol.
                if (this.obj.cmbExchange.Text == "ALL")
                    m_FGSym = " ";
                else if (this.obj.cmbExchange.Text == "BSE")
                    m_FGSym = this.obj.cmbBSESymbol.Text;
                else if (this.obj.cmbExchange.Text == "NSE")
                    m_FGSym = this.obj.cmbNSESymbol.Text;
                else if (this.obj.cmbExchange.Text == "NSEMF")
                    m_FGSym = this.obj.cmbNSEMFSymbol.Text;
                else
                    m_FGSym = this.obj.cmbSymbol.Text;
                // A blank or "ALL" symbol from any of these combos is sent as a single space.
                if (m_FGSym.Trim() == "" || m_FGSym.Trim() == "ALL")
                {
                    m_FGSym = " ";
                }

                if (txtDelarCode.Text.Trim() == "" || txtDelarCode.Text.Trim() == "ALL")
                {
                    m_OCID = " ";
                }
                else
                {
                    m_OCID = txtDelarCode.Text.Trim();
                }
                // Status text is upper-cased and mapped to a numeric code. "ALL" or blank gives
                // "0" and unlisted text gives "-1". Of the combo's own items, Saved maps to 15,
                // Queued 16, Send 17, OMS_Reject 18, Order_Reply_Time_Out 19 and Deleted 20. For
                // example, "Order_Reply_Time_Out" becomes "ORDER_REPLY_TIME_OUT", which sends
                // "19".
                if ((cmbStatus.Text.Trim() == "" || cmbStatus.Text.Trim() == "ALL"))
                {
                    m_Status = "0";
                }
                else
                {
                    if (cmbStatus.Text.ToString() != null)
                    {

                        switch ((cmbStatus.Text.ToString().ToUpper().ToString()))
                        {
                            case "PEND":
                                int a = 1;
                                m_Status = a.ToString();
                                break;
                            case "SE":
                                int b = 2;
                                m_Status = b.ToString();
                                break;
                            case "CONF":
                                int c = 3;
                                m_Status = c.ToString();
                                break;
                            case "EXE":
                                int d = 4;
                                m_Status = d.ToString();
                                break;
                            case "PEXE":
                                int ee = 5;
                                m_Status = ee.ToString();
                                break;
                            case "OPEN":
                                int f = 12;
                                m_Status = f.ToString();
                                break;
                            case "PEXECAN":
                                int g = 6;
                                m_Status = g.ToString();
                                break;
                            case "CAN":
                                int h = 7;
                                m_Status = h.ToString();
                                break;
                            case "REJ":
                                int i = 8;
                                m_Status = i.ToString();
                                break;
                            case "CLBV":
                                int j = 9;
                                m_Status = j.ToString();
                                break;
                            case "PECLBV":
                                int k = 10;
                                m_Status = k.ToString();
                                break;
                            case "SOTR":
                                int l = 11;
                                m_Status = l.ToString();
                                break;
                            case "SAVED":
                                int m = 15;
                                m_Status = m.ToString();
                                break;
                            case "QUEUED":
                                int n = 16;
                                m_Status = n.ToString();
                                break;
                            case "SEND":
                                int o = 17;
                                m_Status = o.ToString();
                                break;
                            case "OMS_REJECT":
                                int p = 18;
                                m_Status = p.ToString();
                                break;
                            case "ORDER_REPLY_TIME_OUT":
                                int q = 19;
                                m_Status = q.ToString();
                                break;
                            case "DELETED":
                                int r = 20;
                                m_Status = r.ToString();
                                break;

                            default:
                                m_Status = "-1";
                                break;
                        }
                    }
                    else
                        m_Status = "0";
                }
                // Any specific product sends the code bound through m_Product, not the displayed
                // text.
                if ((cmbProductType.Text.Trim() == "" || cmbProductType.Text.Trim() == "ALL"))
                {
                    m_product = "0";
                }
                else
                {
                    m_product = cmbProductType.SelectedValue.ToString().Trim();
                }
                // "BUY" sends 1. Any other non-ALL text sends 2.
                if ((cmbBuySell.Text.Trim() == "" || cmbBuySell.Text.Trim() == "ALL"))
                {
                    m_BuySell = "0";
                }
                else if (cmbBuySell.Text.Trim() == "BUY")
                {
                    int a = 1;
                    m_BuySell = a.ToString();
                }
                else
                {
                    int a = 2;
                    m_BuySell = a.ToString();
                }

                if (chkAwt.Checked)
                {
                    m_Awt = "1";
                }
                else
                {
                    m_Awt = "0";
                }
                if (obj.cmbSeries.Text.Trim() == "" || obj.cmbSeries.Text.Trim() == "ALL")
                {
                    m_Series = " ";
                }
                else
                {
                    m_Series = obj.cmbSeries.Text.Trim();
                }
                // Above role 20, with neither a dealer nor a client chosen, the dealer parameter
                // defaults to the user's own login. For example, role 30 with both boxes blank
                // sends p_EnteringUserCode equal to the login ID.
                if (m_OCID.Trim() == "" && m_cl_OID.Trim() == "" && Convert.ToInt32(MdiTrading.UserDetails.GetRoleID()) > 20)
                {
                    m_OCID = MdiTrading.loginID;
                }
                // Report request with method name 45 and message type 83. The filters travel in
                // the string built below.
                OMSMessagingAPI.Messages.Report.Request.OMSGeneralReportRequestDTO request = OMSMessagingAPI.Messages.OMSDTOFactory.getInstance().oMSGeneralReportRequestDTO();
                request.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
                request.setMethodName(45);
                request.getDTOHeader().setMessageType(83);
                request.setInitRequest(true);
                // Layout: "defaultDB", a row delimiter, the procedure name, a column delimiter,
                // then name/value pairs joined by the key delimiter and separated by row
                // delimiters, ending with a row delimiter. Channel and strike price are fixed at
                // 0. App, from date, to date, call/put, venue scrip code and TIF code are fixed to
                // a single space.
                string cond = "defaultDB" + MdiTrading.UserDelimiter.RowDelimiter + "FLIP_SPOFFLINEORDBOOK" +
                                        MdiTrading.UserDelimiter.ColumnDelimiter + "p_App" +
                                        MdiTrading.UserDelimiter.KeyDelimiter + " " +
                                        MdiTrading.UserDelimiter.RowDelimiter + "p_EnteringUserCode" +
                                        MdiTrading.UserDelimiter.KeyDelimiter + m_OCID +
                                        MdiTrading.UserDelimiter.RowDelimiter + "P_OrderingUsercode" +
                                        MdiTrading.UserDelimiter.KeyDelimiter + m_cl_OID +
                                        MdiTrading.UserDelimiter.RowDelimiter + "P_venuecode" +
                                        MdiTrading.UserDelimiter.KeyDelimiter + m_EID +
                                        MdiTrading.UserDelimiter.RowDelimiter + "p_Securitycode" +
                                        MdiTrading.UserDelimiter.KeyDelimiter + m_FGSym +
                                        MdiTrading.UserDelimiter.RowDelimiter + "p_Status" + MdiTrading.UserDelimiter.KeyDelimiter + m_Status +
                                        MdiTrading.UserDelimiter.RowDelimiter + "p_ProductType" + MdiTrading.UserDelimiter.KeyDelimiter + m_product +
                                        MdiTrading.UserDelimiter.RowDelimiter + "p_BuySell" + MdiTrading.UserDelimiter.KeyDelimiter + m_BuySell +
                                        MdiTrading.UserDelimiter.RowDelimiter + "p_Channel" + MdiTrading.UserDelimiter.KeyDelimiter + 0 +
                                        MdiTrading.UserDelimiter.RowDelimiter + "p_FromDate" + MdiTrading.UserDelimiter.KeyDelimiter + " " +
                                        MdiTrading.UserDelimiter.RowDelimiter + "p_ToDate" + MdiTrading.UserDelimiter.KeyDelimiter + " " +
                                        MdiTrading.UserDelimiter.RowDelimiter + "p_InstrumentType" + MdiTrading.UserDelimiter.KeyDelimiter + m_Security +
                                        MdiTrading.UserDelimiter.RowDelimiter + "p_ExpirationDate" + MdiTrading.UserDelimiter.KeyDelimiter + m_ExpirationDate +
                                       MdiTrading.UserDelimiter.RowDelimiter + "p_CallPut" + MdiTrading.UserDelimiter.KeyDelimiter + " " +
                                        MdiTrading.UserDelimiter.RowDelimiter + "p_Style" + MdiTrading.UserDelimiter.KeyDelimiter + m_Style +
                                        MdiTrading.UserDelimiter.RowDelimiter + "p_StrikePrice" + MdiTrading.UserDelimiter.KeyDelimiter + 0 +
                                        MdiTrading.UserDelimiter.RowDelimiter + "p_VenueScripcode" + MdiTrading.UserDelimiter.KeyDelimiter + " " +
                                        MdiTrading.UserDelimiter.RowDelimiter + "p_TiffCD" + MdiTrading.UserDelimiter.KeyDelimiter + " " +

                                         MdiTrading.UserDelimiter.RowDelimiter + "P_AWT" + MdiTrading.UserDelimiter.KeyDelimiter + m_Awt +
                                       MdiTrading.UserDelimiter.RowDelimiter + "P_SERIES" + MdiTrading.UserDelimiter.KeyDelimiter + m_Series + MdiTrading.UserDelimiter.RowDelimiter;

                request.setGeneralReportStr(cond);
                OMSMessagingAPI.Messages.Report.Response.ReportResponse ltFLIP = (OMSMessagingAPI.Messages.Report.Response.ReportResponse)MdiTrading.ltOMSService.oMSGeneralReportRequestDTO(request);
                // Counts are reset before the result is examined, so they never show a previous
                // query's totals.
                lblTotalBuy.Text = "No.of Buy : ";
                lblTotalSell.Text = "No.of Sell : ";
                lblTotal.Text = "Total No.of Orders : ";
                if (((OMSMessagingAPI.Messages.OMSDTO)ltFLIP).getDTOHeader().getErrorCode() == 0)
                {
                    dt = ltFLIP.getDataset().Tables["Result"];
                    // An empty result table shows "No Data Found" and leaves the grid with only
                    // its header row.
                    if (dt.Rows.Count > 0)
                    {
                        SetTableToOrderInfo(dt, ref OfflineDictionary);
                        FillOrderStatusData(OfflineDictionary);
                    }
                    else
                    {
                        MessageBox.Show("No Data Found", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    // Only positive codes that have mapped text are shown. Any other code ends the
                    // query silently, with the grid already cleared.
                    if (((OMSMessagingAPI.Messages.OMSDTO)ltFLIP).getDTOHeader().getErrorCode() > 0 && (MdiTrading.ErrCodes.m_Errorcode.ContainsKey(((OMSMessagingAPI.Messages.OMSDTO)ltFLIP).getDTOHeader().getErrorCode())))
                    {
                        this.fgcOfflineOrderStatus.Rows = 1;
                        System.Windows.Forms.MessageBox.Show(MdiTrading.ErrCodes.m_Errorcode[((OMSMessagingAPI.Messages.OMSDTO)ltFLIP).getDTOHeader().getErrorCode()], MdiTrading.AppName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop, System.Windows.Forms.MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    }
                }
            }
            else
            {
                if (DelarAccess == false)
                {
                    System.Windows.Forms.MessageBox.Show("You are not authorized to access " + txtDelarCode.Text.Trim(), "Info", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("You are not authorized to access " + cmbTradeCode.Text.Trim(), "Info", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Applies the saved layout, fills the product list and selects the first status. Roles
        /// below 50 can edit the dealer, Awt and status filters; other roles have them disabled.
        /// The instrument picker is created only once, so reloading does not add a second copy to
        /// panel3.
        /// </summary>
        private void OfflineReport_Load(object sender, EventArgs e)
        {
            try
            {
                this.SetFormDesign("OfflineReport");

                FillProductType(cmbProductType);
                // SelectedIndex 0 would throw on an empty list, so it is set only when products
                // exist.
                if(cmbProductType.Items.Count>0)
                cmbProductType.SelectedIndex = 0;
                cmbStatus.SelectedIndex = 0;
                if(Convert.ToInt32(MdiTrading.UserDetails.GetRoleID()) < 50)
                {
                    txtDelarCode.Enabled = true;
                    chkAwt.Enabled = true;
                    cmbStatus.Enabled = true;
                }
                else
                {
                    txtDelarCode.Enabled = false;
                    chkAwt.Enabled = false;
                    cmbStatus.Enabled = false;
                }
                if (obj == null)
                {
                    obj = new UserCtrlAddInstrument();
                    obj.DisableSeries = false;
                    panel3.Controls.Add(obj);
                }
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in loading Usercontrol in Offline order report : " + ex.Message);
            }
        }

        /// <summary>
        /// Rebuilds m_Product with "ALL" mapped to "0" first, followed by the main window's
        /// products, and binds it to the given combo. If the main window has no products, the combo
        /// is left with its items cleared and no data source. A product key already present, such
        /// as "ALL", makes Add throw.
        /// </summary>
        public void FillProductType(ComboBox cmbProductType)
        {
            cmbProductType.Items.Clear();
          
            m_Product.Clear();
            m_Product.Add("ALL", "0");
            foreach (var m_val in frmMdi.m_Product)
            {
                m_Product.Add(m_val.Key, m_val.Value);
            }
            if (frmMdi.m_Product.Count > 0)
            {
                // Binding through a BindingSource lists the dictionary's key/value pairs, showing
                // the Key and returning the value.
                cmbProductType.DataSource = new BindingSource(m_Product, null);
                cmbProductType.DisplayMember = "Key";
                cmbProductType.ValueMember = "value";
                cmbProductType.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Releases this form from its owner when it closes. In a cascade workspace, a form tagged
        /// "OfflineReport" clears the main window's reference and an untagged one is removed from
        /// the workspace's form list. In other layouts the main window's reference is always
        /// cleared. Focus then goes back to the market watch grid when there is one.
        /// </summary>
        private void OfflineReport_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (MdiTrading.m_ActiveWorkSpc.m_wrkSpcStyle.ToString() == WorkSpaceStyle.STYLE_CASCADE.ToString())
            {
                if (this.Tag != null)
                {
                    if (this.Tag.ToString() == "OfflineReport")
                    {
                        frmMdi.m_OfflineReport = null;
                    }
                }
                else
                {
                    MdiTrading.m_ActiveWorkSpc.m_wrkSpcForms.Remove(this);
                }
            }
            else
            {
                frmMdi.m_OfflineReport = null;
            }
            if ((MdiTrading.m_ActiveWorkSpc != null && MdiTrading.m_ActiveWorkSpc.m_frmWatch != null))
            {
                MdiTrading.m_ActiveWorkSpc.m_frmWatch.fgcMarketAll.Focus();
            }
        }
        #region SetWorkSpace
        /// <summary>
        /// Records the owning workspace. It has to be set before Load runs SetFormDesign for the
        /// workspace-scoped layout to be used.
        /// </summary>
        public void SetWorkSpace(Workspace aWrkSpc)
        {
            this.pWrkSpc = aWrkSpc;
        }
        #endregion

        /// <summary>
        /// Saves the form's own properties through a new layout helper. This is separate from the
        /// column settings saved by mnuSaveColumn_Click.
        /// </summary>
        private void saveFormSettingsToolStripMenu_Click(object sender, EventArgs e)
        {
            SaveAndRestore3 saveLayout = new SaveAndRestore3();
            saveLayout.formPropertiesSave(this);
        }

    }
}
