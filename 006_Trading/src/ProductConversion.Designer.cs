using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Classic;
using OMSMessagingAPI;
using OMSMessagingAPI.Exceptions;
using OMSMessagingAPI.Messages;
using OMSMessagingAPI.Messages.Order.Request;
using OMSMessagingAPI.Messages.Order.Response;
using OMSMessagingAPI.Messages.Report.Request;
using OMSMessagingAPI.Messages.Report.Response;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace Trading
{
    partial class ProductConversion : Form
    {
        private IContainer components;
        private Button btnConvert;
        private Label lblConvertQty;
        private Label lblConvertTo;
        private Label lblQuantity;
        private Label lblSeries;
        private Label lblSymbol;
        private TextBox txtConvertQty;
        private TextBox txtSeries;
        private TextBox txtQuantity;
        private TextBox txtSymbol;
        private ComboBox cmbConvertionTypes;
        private Label lblClientCode;
        private TextBox txtClientCode;
        private C1FlexGridClassic fgcProdConversion;
        private Label lblExg;
        private TextBox txtExchange;
        private CheckBox chkDetails;
        private Button btnClose;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem cancelConversionToolStripMenuItem;
        private Label lblFromType;
        private TextBox txtProduct;
        private Button btnDetails;
        private ToolTip toolTip1;
        public SplitContainer splitContainer1;
        private Label lblBuySell;
        private Label lblQty;
        private Label lblConvQty;
        private MdiTrading frmMdi;
        private OrderInfo Prdinfo;
        private PositionForm ObjPosition;
        private PositionFormOld ObjPositionOld;

        public OMSDTOFactory lobjDTOFactory;
        private SaveAndRestore3 saveandrestre;

        public double totallot, totalqty;
        public double singlelotqty;

        public bool IsOldForm;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductConversion));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.lblConvQty = new System.Windows.Forms.Label();
            this.lblQty = new System.Windows.Forms.Label();
            this.lblBuySell = new System.Windows.Forms.Label();
            this.btnDetails = new System.Windows.Forms.Button();
            this.lblFromType = new System.Windows.Forms.Label();
            this.txtProduct = new System.Windows.Forms.TextBox();
            this.btnConvert = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblExg = new System.Windows.Forms.Label();
            this.txtExchange = new System.Windows.Forms.TextBox();
            this.lblConvertQty = new System.Windows.Forms.Label();
            this.lblConvertTo = new System.Windows.Forms.Label();
            this.lblQuantity = new System.Windows.Forms.Label();
            this.lblSeries = new System.Windows.Forms.Label();
            this.lblSymbol = new System.Windows.Forms.Label();
            this.txtConvertQty = new System.Windows.Forms.TextBox();
            this.txtSeries = new System.Windows.Forms.TextBox();
            this.txtQuantity = new System.Windows.Forms.TextBox();
            this.txtSymbol = new System.Windows.Forms.TextBox();
            this.cmbConvertionTypes = new System.Windows.Forms.ComboBox();
            this.lblClientCode = new System.Windows.Forms.Label();
            this.txtClientCode = new System.Windows.Forms.TextBox();
            this.fgcProdConversion = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.chkDetails = new System.Windows.Forms.CheckBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cancelConversionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new ToolTip(this.components);
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcProdConversion)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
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
            this.splitContainer1.Panel1.Controls.Add(this.lblConvQty);
            this.splitContainer1.Panel1.Controls.Add(this.lblQty);
            this.splitContainer1.Panel1.Controls.Add(this.lblBuySell);
            this.splitContainer1.Panel1.Controls.Add(this.btnDetails);
            this.splitContainer1.Panel1.Controls.Add(this.lblFromType);
            this.splitContainer1.Panel1.Controls.Add(this.txtProduct);
            this.splitContainer1.Panel1.Controls.Add(this.btnConvert);
            this.splitContainer1.Panel1.Controls.Add(this.btnClose);
            this.splitContainer1.Panel1.Controls.Add(this.lblExg);
            this.splitContainer1.Panel1.Controls.Add(this.txtExchange);
            this.splitContainer1.Panel1.Controls.Add(this.lblConvertQty);
            this.splitContainer1.Panel1.Controls.Add(this.lblConvertTo);
            this.splitContainer1.Panel1.Controls.Add(this.lblQuantity);
            this.splitContainer1.Panel1.Controls.Add(this.lblSeries);
            this.splitContainer1.Panel1.Controls.Add(this.lblSymbol);
            this.splitContainer1.Panel1.Controls.Add(this.txtConvertQty);
            this.splitContainer1.Panel1.Controls.Add(this.txtSeries);
            this.splitContainer1.Panel1.Controls.Add(this.txtQuantity);
            this.splitContainer1.Panel1.Controls.Add(this.txtSymbol);
            this.splitContainer1.Panel1.Controls.Add(this.cmbConvertionTypes);
            this.splitContainer1.Panel1.Controls.Add(this.lblClientCode);
            this.splitContainer1.Panel1.Controls.Add(this.txtClientCode);
            this.splitContainer1.Panel1MinSize = 30;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.fgcProdConversion);
            this.splitContainer1.Panel2.Controls.Add(this.chkDetails);
            this.splitContainer1.Panel2MinSize = 30;
            this.splitContainer1.Size = new System.Drawing.Size(794, 311);
            this.splitContainer1.SplitterDistance = 55;
            this.splitContainer1.SplitterWidth = 10;
            this.splitContainer1.TabIndex = 3;
            // 
            // lblConvQty
            // 
            this.lblConvQty.AutoSize = true;
            this.lblConvQty.Location = new System.Drawing.Point(551, 39);
            this.lblConvQty.Name = "lblConvQty";
            this.lblConvQty.Size = new Size(35, 13);
            this.lblConvQty.TabIndex = 36;
            this.lblConvQty.Text = "label1";
            // 
            // lblQty
            // 
            this.lblQty.AutoSize = true;
            this.lblQty.Location = new System.Drawing.Point(283, 39);
            this.lblQty.Name = "lblQty";
            this.lblQty.Size = new Size(35, 13);
            this.lblQty.TabIndex = 35;
            this.lblQty.Text = "label1";
            // 
            // lblBuySell
            // 
            this.lblBuySell.AutoSize = true;
            this.lblBuySell.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblBuySell.Location = new System.Drawing.Point(624, 21);
            this.lblBuySell.Name = "lblBuySell";
            this.lblBuySell.Size = new Size(0, 13);
            this.lblBuySell.TabIndex = 34;
            // 
            // btnDetails
            // 
            this.btnDetails.BackColor = System.Drawing.Color.Transparent;
            this.btnDetails.BackgroundImage = global::Trading.Properties.Resources.top_losers;
            this.btnDetails.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnDetails.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnDetails.Location = new System.Drawing.Point(766, 17);
            this.btnDetails.Name = "btnDetails";
            this.btnDetails.Size = new Size(22, 23);
            this.btnDetails.TabIndex = 10;
            this.btnDetails.UseVisualStyleBackColor = false;
            this.btnDetails.Click += new System.EventHandler(this.btnDetails_Click);
            this.btnDetails.MouseHover += new System.EventHandler(this.btnDetails_MouseHover);
            // 
            // lblFromType
            // 
            this.lblFromType.AutoSize = true;
            this.lblFromType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblFromType.Location = new System.Drawing.Point(350, 2);
            this.lblFromType.Name = "lblFromType";
            this.lblFromType.Size = new Size(44, 13);
            this.lblFromType.TabIndex = 33;
            this.lblFromType.Text = "Product";
            // 
            // txtProduct
            // 
            this.txtProduct.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtProduct.Location = new System.Drawing.Point(351, 18);
            this.txtProduct.Name = "txtProduct";
            this.txtProduct.Size = new Size(89, 21);
            this.txtProduct.TabIndex = 5;
            // 
            // btnConvert
            // 
            this.btnConvert.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnConvert.Location = new System.Drawing.Point(654, 17);
            this.btnConvert.Name = "btnConvert";
            this.btnConvert.Size = new Size(55, 23);
            this.btnConvert.TabIndex = 8;
            this.btnConvert.Text = "&Convert";
            this.btnConvert.UseVisualStyleBackColor = true;
            this.btnConvert.Click += new System.EventHandler(this.btnConvert_Click_1);
            // 
            // btnClose
            // 
            this.btnClose.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnClose.Location = new System.Drawing.Point(710, 17);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(55, 23);
            this.btnClose.TabIndex = 9;
            this.btnClose.Text = "C&lose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblExg
            // 
            this.lblExg.AutoSize = true;
            this.lblExg.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblExg.Location = new System.Drawing.Point(76, 2);
            this.lblExg.Name = "lblExg";
            this.lblExg.Size = new Size(54, 13);
            this.lblExg.TabIndex = 29;
            this.lblExg.Text = "Exchange";
            // 
            // txtExchange
            // 
            this.txtExchange.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtExchange.Location = new System.Drawing.Point(76, 18);
            this.txtExchange.Name = "txtExchange";
            this.txtExchange.Size = new Size(62, 21);
            this.txtExchange.TabIndex = 1;
            // 
            // lblConvertQty
            // 
            this.lblConvertQty.AutoSize = true;
            this.lblConvertQty.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblConvertQty.Location = new System.Drawing.Point(551, 2);
            this.lblConvertQty.Name = "lblConvertQty";
            this.lblConvertQty.Size = new Size(84, 13);
            this.lblConvertQty.TabIndex = 25;
            this.lblConvertQty.Text = "ConvertableQty";
            // 
            // lblConvertTo
            // 
            this.lblConvertTo.AutoSize = true;
            this.lblConvertTo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblConvertTo.Location = new System.Drawing.Point(444, 2);
            this.lblConvertTo.Name = "lblConvertTo";
            this.lblConvertTo.Size = new Size(61, 13);
            this.lblConvertTo.TabIndex = 24;
            this.lblConvertTo.Text = "Convert To";
            // 
            // lblQuantity
            // 
            this.lblQuantity.AutoSize = true;
            this.lblQuantity.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblQuantity.Location = new System.Drawing.Point(283, 2);
            this.lblQuantity.Name = "lblQuantity";
            this.lblQuantity.Size = new Size(49, 13);
            this.lblQuantity.TabIndex = 23;
            this.lblQuantity.Text = "Quantity";
            // 
            // lblSeries
            // 
            this.lblSeries.AutoSize = true;
            this.lblSeries.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblSeries.Location = new System.Drawing.Point(239, 2);
            this.lblSeries.Name = "lblSeries";
            this.lblSeries.Size = new Size(36, 13);
            this.lblSeries.TabIndex = 22;
            this.lblSeries.Text = "Series";
            // 
            // lblSymbol
            // 
            this.lblSymbol.AutoSize = true;
            this.lblSymbol.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblSymbol.Location = new System.Drawing.Point(144, 2);
            this.lblSymbol.Name = "lblSymbol";
            this.lblSymbol.Size = new Size(41, 13);
            this.lblSymbol.TabIndex = 21;
            this.lblSymbol.Text = "Symbol";
            // 
            // txtConvertQty
            // 
            this.txtConvertQty.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtConvertQty.Location = new System.Drawing.Point(553, 18);
            this.txtConvertQty.Name = "txtConvertQty";
            this.txtConvertQty.Size = new Size(62, 21);
            this.txtConvertQty.TabIndex = 7;
            this.txtConvertQty.TextChanged += new System.EventHandler(this.txtConvertQty_TextChanged);
            this.txtConvertQty.KeyPress += new KeyPressEventHandler(this.txtConvertQty_KeyPress);
            // 
            // txtSeries
            // 
            this.txtSeries.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtSeries.Location = new System.Drawing.Point(239, 18);
            this.txtSeries.Name = "txtSeries";
            this.txtSeries.Size = new Size(38, 21);
            this.txtSeries.TabIndex = 3;
            // 
            // txtQuantity
            // 
            this.txtQuantity.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtQuantity.Location = new System.Drawing.Point(283, 18);
            this.txtQuantity.Name = "txtQuantity";
            this.txtQuantity.Size = new Size(62, 21);
            this.txtQuantity.TabIndex = 4;
            // 
            // txtSymbol
            // 
            this.txtSymbol.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtSymbol.Location = new System.Drawing.Point(144, 18);
            this.txtSymbol.Name = "txtSymbol";
            this.txtSymbol.Size = new Size(89, 21);
            this.txtSymbol.TabIndex = 2;
            // 
            // cmbConvertionTypes
            // 
            this.cmbConvertionTypes.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbConvertionTypes.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cmbConvertionTypes.FormattingEnabled = true;
            this.cmbConvertionTypes.Location = new System.Drawing.Point(446, 18);
            this.cmbConvertionTypes.Name = "cmbConvertionTypes";
            this.cmbConvertionTypes.Size = new Size(101, 21);
            this.cmbConvertionTypes.TabIndex = 6;
            // 
            // lblClientCode
            // 
            this.lblClientCode.AutoSize = true;
            this.lblClientCode.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblClientCode.Location = new System.Drawing.Point(8, 2);
            this.lblClientCode.Name = "lblClientCode";
            this.lblClientCode.Size = new Size(62, 13);
            this.lblClientCode.TabIndex = 15;
            this.lblClientCode.Text = "Client Code";
            // 
            // txtClientCode
            // 
            this.txtClientCode.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtClientCode.Location = new System.Drawing.Point(8, 18);
            this.txtClientCode.Name = "txtClientCode";
            this.txtClientCode.Size = new Size(62, 21);
            this.txtClientCode.TabIndex = 0;
            // 
            // fgcProdConversion
            // 
            this.fgcProdConversion.AllowBigSelection = false;
            this.fgcProdConversion.AllowSelection = false;
            this.fgcProdConversion.AutoResize = false;
            this.fgcProdConversion.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.fgcProdConversion.BackColorBkg = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.fgcProdConversion.BackColorFixed = System.Drawing.Color.DarkGray;
            this.fgcProdConversion.BackColorSel = System.Drawing.Color.LightGreen;
            this.fgcProdConversion.Cols = 12;
            this.fgcProdConversion.ColumnInfo = resources.GetString("fgcProdConversion.ColumnInfo");
            this.fgcProdConversion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fgcProdConversion.Ellipsis = EllipsisSettings.EllipsisEnd;
            this.fgcProdConversion.ExplorerBar = ExplorerBarSettings.SortShow;
            this.fgcProdConversion.ExtendLastCol = true;
            this.fgcProdConversion.FixedCols = 0;
            this.fgcProdConversion.FocusRect = FocusRectEnum.None;
            this.fgcProdConversion.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.fgcProdConversion.ForeColorSel = System.Drawing.SystemColors.ControlDarkDark;
            this.fgcProdConversion.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.fgcProdConversion.HighLight = HighLightEnum.WithFocus;
            this.fgcProdConversion.Location = new System.Drawing.Point(0, 0);
            this.fgcProdConversion.Name = "fgcProdConversion";
            this.fgcProdConversion.NodeClosedPicture = null;
            this.fgcProdConversion.NodeOpenPicture = null;
            this.fgcProdConversion.OutlineCol = -1;
            this.fgcProdConversion.Rows = 1;
            this.fgcProdConversion.Size = new System.Drawing.Size(794, 246);
            this.fgcProdConversion.StyleInfo = resources.GetString("fgcProdConversion.StyleInfo");
            this.fgcProdConversion.TabIndex = 1;
            this.fgcProdConversion.TreeColor = System.Drawing.Color.DarkGray;
            this.fgcProdConversion.BeforeMouseDown += new BeforeMouseDownEventHandler(this.fgcProdConversion_BeforeMouseDown);
            this.fgcProdConversion.ContextMenuStrip = this.contextMenuStrip1;
            // 
            // chkDetails
            // 
            this.chkDetails.AutoSize = true;
            this.chkDetails.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.chkDetails.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.chkDetails.Location = new System.Drawing.Point(8, 28);
            this.chkDetails.Name = "chkDetails";
            this.chkDetails.Size = new Size(58, 17);
            this.chkDetails.TabIndex = 11;
            this.chkDetails.Text = "&Details";
            this.chkDetails.UseVisualStyleBackColor = true;
            this.chkDetails.CheckedChanged += new System.EventHandler(this.chkDetails_CheckedChanged);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cancelConversionToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new Size(114, 26);
            // 
            // cancelConversionToolStripMenuItem
            // 
            this.cancelConversionToolStripMenuItem.Name = "cancelConversionToolStripMenuItem";
            this.cancelConversionToolStripMenuItem.Size = new Size(113, 22);
            this.cancelConversionToolStripMenuItem.Text = "Cancel ";
            this.cancelConversionToolStripMenuItem.Click += new System.EventHandler(this.cancelConversionToolStripMenuItem_Click);
            // 
            // ProductConversion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(794, 311);
            this.Controls.Add(this.splitContainer1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProductConversion";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Product Conversion";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ProductConversion_KeyDown);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fgcProdConversion)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }


        public ProductConversion(MdiTrading mditrd, PositionForm objPos)
        {
            this.InitializeComponent();
            this.Icon = MdiTrading.Appl_Ion;
            this.fgcProdConversion.AllowSelection = true;
            this.fgcProdConversion.AllowBigSelection = false;//call here for grid display 
            this.fgcProdConversion.SelectionMode = SelModeSettings.ByRow;
            this.txtClientCode.Enabled = false;
            this.txtClientCode.BackColor = System.Drawing.Color.White;
            this.txtExchange.Enabled = false;
            this.txtExchange.BackColor = System.Drawing.Color.White;
            this.txtSeries.Enabled = false;
            this.txtSeries.BackColor = System.Drawing.Color.White;
            this.txtSymbol.Enabled = false;
            this.txtSymbol.BackColor = System.Drawing.Color.White;
            this.txtQuantity.Enabled = false;
            this.txtQuantity.BackColor = System.Drawing.Color.White;
            this.txtProduct.Enabled = false;
            this.txtProduct.BackColor = System.Drawing.Color.White;
            this.frmMdi = mditrd;
            this.ObjPosition = objPos;
            this.Height = 80;

            this.saveandrestre = new SaveAndRestore3();
            saveandrestre.setDefaultColorSetting(this.fgcProdConversion, null, null, null);
        }

        public ProductConversion(MdiTrading mditrd, PositionFormOld objPosOld)
        {
            this.InitializeComponent();
            this.IsOldForm = true;
            this.Icon = MdiTrading.Appl_Ion;
            this.fgcProdConversion.AllowSelection = true;
            this.fgcProdConversion.AllowBigSelection = false;//call here for grid display 
            this.fgcProdConversion.SelectionMode = SelModeSettings.ByRow;
            this.txtClientCode.Enabled = false;
            this.txtClientCode.BackColor = System.Drawing.Color.White;
            this.txtExchange.Enabled = false;
            this.txtExchange.BackColor = System.Drawing.Color.White;
            this.txtSeries.Enabled = false;
            this.txtSeries.BackColor = System.Drawing.Color.White;
            this.txtSymbol.Enabled = false;
            this.txtSymbol.BackColor = System.Drawing.Color.White;
            this.txtQuantity.Enabled = false;
            this.txtQuantity.BackColor = System.Drawing.Color.White;
            this.txtProduct.Enabled = false;
            this.txtProduct.BackColor = System.Drawing.Color.White;
            this.frmMdi = mditrd;
            this.ObjPositionOld = objPosOld;
            this.Height = 80;

            this.saveandrestre = new SaveAndRestore3();
            saveandrestre.setDefaultColorSetting(this.fgcProdConversion, null, null, null);
        }
        private void btnConvert_Click(object sender, EventArgs e)
        {

        }

        private void chkDetails_CheckedChanged(object sender, EventArgs e)
        {

        }



        public void filldata(OrderInfo detinfo, double ConvertedQty, string ProductName, double ConvertedLot)
        {
            this.Prdinfo = new OrderInfo();
            Prdinfo = detinfo;

            if (ConvertedLot < 0) ConvertedLot = ConvertedLot * -1;
            this.totallot = ConvertedLot;
            this.totalqty = ConvertedQty;
            this.singlelotqty = ConvertedQty / this.totallot;
            this.txtClientCode.Text = Prdinfo.SetGetOrdering_User_id;
            this.txtExchange.Text = Prdinfo.SetGetExchange;
            this.txtSeries.Text = Prdinfo.SetGetSeries;
            this.txtSymbol.Text = Prdinfo.SetGetLookup_symbol;
            this.txtProduct.Text = Prdinfo.SetGetProduct_type.ToString();
            this.cmbConvertionTypes.Items.Clear();
            this.lblConvertQty.Text = this.lblConvertQty.Text;
            this.lblBuySell.Text = ProductName;

            if (Prdinfo.SetGetExchange == "NSE" || Prdinfo.SetGetExchange == "BSE" || Prdinfo.SetGetExchange == "MCXSXCM")
            {
                this.lblConvertQty.Text = "ConvertableQty";
                this.lblQuantity.Text = "Quantity";
                this.txtConvertQty.Text = ConvertedQty.ToString();
                this.txtQuantity.Text = ConvertedQty.ToString();
                this.lblQty.Visible = false;
                this.lblConvQty.Visible = false;
            }
            else
            {
                this.lblConvertQty.Text = "Convertable Lot";
                this.lblQuantity.Text = "Lot";
                this.txtConvertQty.Text = ConvertedLot.ToString();
                this.txtQuantity.Text = ConvertedLot.ToString();
                this.lblQty.Visible = true;
                this.lblConvQty.Visible = true;
                this.lblQty.Text = "Qty : " + ConvertedQty.ToString("0");
                this.lblConvQty.Text = "ConvertableQty : " + ConvertedQty.ToString("0");
            }

            switch (Prdinfo.SetGetProduct_type.ToString())
            {
                case "CASH":
                    {
                        if (frmMdi.m_Product.ContainsKey("BTST")) this.cmbConvertionTypes.Items.Add("BTST");
                        if (frmMdi.m_Product.ContainsKey("INTRADAY")) this.cmbConvertionTypes.Items.Add("INTRADAY");
                    }
                    break;
                case "BTST":
                    {
                        if (frmMdi.m_Product.ContainsKey("CASH")) this.cmbConvertionTypes.Items.Add("CASH");
                        if (frmMdi.m_Product.ContainsKey("INTRADAY")) this.cmbConvertionTypes.Items.Add("INTRADAY");
                    }
                    break;
                case "INTRADAY":
                    {
                        if (frmMdi.m_Product.ContainsKey("CASH")) this.cmbConvertionTypes.Items.Add("CASH");
                        if (frmMdi.m_Product.ContainsKey("BTST")) this.cmbConvertionTypes.Items.Add("BTST");
                    }
                    break;
                case "COMMINTRADAY":
                    {
                        if (frmMdi.m_Product.ContainsKey("COMMODITY")) this.cmbConvertionTypes.Items.Add("COMMODITY");
                    }
                    break;
                case "COMMODITY":
                    {
                        if (frmMdi.m_Product.ContainsKey("COMMINTRADAY")) this.cmbConvertionTypes.Items.Add("COMMINTRADAY");
                    }
                    break;
                case "FAOINTRADAY":
                    {
                        if (frmMdi.m_Product.ContainsKey("FAO")) this.cmbConvertionTypes.Items.Add("FAO");
                    }
                    break;
                case "FAO":
                    if (frmMdi.m_Product.ContainsKey("FOFUTURES") || frmMdi.m_Product.ContainsKey("FOOPTIONS")) this.cmbConvertionTypes.Items.Add("FAOINTRADAY");
                    break;
            }
            if (this.cmbConvertionTypes.Items.Count > 0)
            {
                this.cmbConvertionTypes.SelectedIndex = 0;
            }
        }

        //To show the datagrid which contains the report based on the client code and venue
        /// <summary>
        /// To show the datagrid which contains the report based on the client code and venue
        /// </summary>
        public void ConversionReports()
        {
            try
            {
                this.fgcProdConversion.Rows = 1;

                OMSDTOFactory omsDtoFactory = OMSDTOFactory.getInstance();
                GeneralMessageRequest generalMessageRequest = omsDtoFactory.getGeneralMessageRequest();
                generalMessageRequest.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
                generalMessageRequest.getDTOHeader().setLoginID(MdiTrading.loginID);
                generalMessageRequest.setMethodName(27);
                generalMessageRequest.setInitRequest(true);
                generalMessageRequest.setEnteringUserCode(MdiTrading.UserDetails.m_UserCode);
                generalMessageRequest.setOrderingUserCode(Prdinfo.SetGetOrdering_User_id);
                generalMessageRequest.setVenueCode(Prdinfo.SetGetExchange);
                generalMessageRequest.setSecurityCode(Prdinfo.SetGetLookup_symbol);
                generalMessageRequest.setRoleID(MdiTrading.UserDetails.GetRoleID().ToString());
                OMSTopic requestTopic = new OMSTopic(MdiTrading.m_OMSNO + ".RPT.REQ");
                ReportResponse reportResponse = (ReportResponse)MdiTrading.ltOMSService.GeneralReport(generalMessageRequest, requestTopic);
                if (reportResponse.getDTOHeader().getErrorCode() == 0)
                {
                    DataTable dataTable = reportResponse.getDataset().Tables["Result"];
                    this.fgcProdConversion.Rows = 1;
                    FillProductGrid(dataTable);
                    this.btnDetails.BackgroundImage = global::Trading.Properties.Resources.top_gainers;
                    this.chkDetails.Checked = true;
                    this.Height = 268;
                }
                else if (reportResponse.getDTOHeader().getErrorCode() > 0)
                {
                    this.fgcProdConversion.Rows = 1;
                    this.btnDetails.BackgroundImage = global::Trading.Properties.Resources.top_gainers;
                    this.chkDetails.Checked = true;
                    this.Height = 268;
                }
            }
            catch (Exception)
            {
                this.frmMdi.SetStausMessage(MdiTrading.resources.GetString("No data corresponding to the query"));
            }
        }

        //fill the data in the order grid corresponding to the client codes
        /// <summary>
        /// fill the data in the order grid corresponding to the client codes
        /// </summary>
        public void FillProductGrid(DataTable productDt)
        {
            int rowNumber = 1;
            try
            {
                foreach (DataRow DataRow in productDt.Rows)
                {

                    string quantity = GetVal(DataRow, "QUANTITY", productDt).ToString();
                    string converttime = GetVal(DataRow, "REQTIME", productDt).ToString();

                    double d;
                    double.TryParse(quantity, out d);
                    this.fgcProdConversion.AddItem("");
                    this.fgcProdConversion.SetData(rowNumber, fgcProdConversion.ColumnCollection.IndexOf("requestid"), GetVal(DataRow, "REQID", productDt).ToString());

                    int status = 0;
                    int.TryParse(GetVal(DataRow, "STATUS", productDt).ToString(), out status);
                    this.fgcProdConversion.SetData(rowNumber, fgcProdConversion.ColumnCollection.IndexOf("status"),
                        status == 8 ? "REJECTED" : (status == 3) ? "SUCCESS" : "");
                    this.fgcProdConversion.SetData(rowNumber, fgcProdConversion.ColumnCollection.IndexOf("enteruser"), GetVal(DataRow, "ENTERINGUSERCODE", productDt).ToString());
                    this.fgcProdConversion.SetData(rowNumber, fgcProdConversion.ColumnCollection.IndexOf("orderuser"), GetVal(DataRow, "ORDERINGUSERCODE", productDt).ToString());
                    this.fgcProdConversion.SetData(rowNumber, fgcProdConversion.ColumnCollection.IndexOf("venue"), GetVal(DataRow, "VENUECODE", productDt).ToString());
                    this.fgcProdConversion.SetData(rowNumber, fgcProdConversion.ColumnCollection.IndexOf("security"), GetVal(DataRow, "SECURITYCODE", productDt).ToString());
                    this.fgcProdConversion.SetData(rowNumber, fgcProdConversion.ColumnCollection.IndexOf("scripcode"), GetVal(DataRow, "VENUESCRIPCODE", productDt).ToString());
                    this.fgcProdConversion.SetData(rowNumber, fgcProdConversion.ColumnCollection.IndexOf("frmproduct"), (FieldType.ProductTypeValue)Convert.ToInt32(GetVal(DataRow, "FROMPRODUCT", productDt).ToString()));
                    this.fgcProdConversion.SetData(rowNumber, fgcProdConversion.ColumnCollection.IndexOf("toproduct"), (FieldType.ProductTypeValue)Convert.ToInt32(GetVal(DataRow, "TOPRODUCT", productDt).ToString()));
                    this.fgcProdConversion.SetData(rowNumber, fgcProdConversion.ColumnCollection.IndexOf("quantity"), d);
                    this.fgcProdConversion.SetData(rowNumber, fgcProdConversion.ColumnCollection.IndexOf("buysell"), (FieldType.BuySellValues)Convert.ToInt32(GetVal(DataRow, "BUYORSELL", productDt).ToString()));
                    if (!string.IsNullOrEmpty(converttime)) this.fgcProdConversion.SetData(rowNumber, fgcProdConversion.ColumnCollection.IndexOf("converttime"), DateTime.Parse(converttime).ToString("dd/MM/yyyy HH:mm:ss:fff"));
                    rowNumber++;
                }
            }
            catch (Exception e)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Exception in fillproductgrid..." + e.StackTrace);
            }
        }
        //Returns the value of a column in the row, or an empty string when the column is missing or null

        /// <summary>
        /// Returns the value of a column in the row, or an empty string when the column is missing or null
        /// </summary>
        /// <param name=rw></param>
        /// <param name=fieldName></param>
        /// <returns></returns>
        private object GetVal(DataRow rw, string fieldName, DataTable productDtable)
        {
            object ret = null;
            string NA = "";
            if (productDtable.Columns.Contains(fieldName) && rw[fieldName] != System.DBNull.Value)
            {
                ret = rw[fieldName];
            }
            else
            {
                ret = NA;
            }


            return ret;
        }
        private void ProductConversion_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.btnConvert_Click_1(sender, e);
            }

            if (e.KeyCode == Keys.Escape)
            {
                e.Handled = true;
                this.Close();
            }

        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void txtConvertQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            var txt = (TextBox)sender;
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }
        private void btnConvert_Click_1(object sender, EventArgs e)
        {
            if (this.cmbConvertionTypes.SelectedItem != null)
            {
                double result;
                double.TryParse(this.txtQuantity.Text, out result);

                if (Prdinfo.SetGetExchange != "NSE" && Prdinfo.SetGetExchange != "BSE" && Prdinfo.SetGetExchange != "MCXSXCM")
                    result *= singlelotqty;


                double result1;
                double.TryParse(this.txtConvertQty.Text, out result1);

                if (Prdinfo.SetGetExchange != "NSE" && Prdinfo.SetGetExchange != "BSE" && Prdinfo.SetGetExchange != "MCXSXCM")
                    result1 *= singlelotqty;

                if (result1 > result)
                {
                    MessageBox.Show("Convertable Quantity should be less than or equal to quantity", MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    this.txtConvertQty.Focus();
                    return;
                }
                if (result1 == 0)
                {
                    MessageBox.Show("Convertable Quantity should be greater than zero", MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    this.txtQuantity.Focus();
                    return;
                }
                this.SendConversionRequest();
                return;
            }
            MessageBox.Show("Please select a conversion type", MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
            this.cmbConvertionTypes.Focus();
        }
        //Works in handling the Submit based on the product type
        //Works in creating ProductTypeConversionRequestDTO instance and passing all the user supplied fields to construct a valid request that is sent to the order management service
        /// <summary>
        /// Works in handling the Submit based on the product type
        /// Works in ProductTypeConversionRequestDTO instance and passing all the user supplied fields to construct a valid request that is sent to the order management service
        /// 
        /// </summary>
        private void SendConversionRequest()
        {
            int errorCode = -1;
            try
            {
                if (MdiTrading.ltOMSService != null)
                {
                    double withoutlotqty = 0;
                    double.TryParse(txtConvertQty.Text, out withoutlotqty);

                    if (Prdinfo.SetGetExchange != "NSE" && Prdinfo.SetGetExchange != "BSE" && Prdinfo.SetGetExchange != "MCXSXCM")
                        withoutlotqty *= singlelotqty;

                    this.lobjDTOFactory = OMSDTOFactory.getInstance();
                    ProductTypeConversionRequestDTO convertproduct = this.lobjDTOFactory.getProductTypeConversionRequestDTO();
                    convertproduct.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
                    convertproduct.getDTOHeader().setLoginID(MdiTrading.loginID);
                    convertproduct.setEnteringUserCode(MdiTrading.UserDetails.m_UserCode);
                    convertproduct.setOrderingUserCode(this.txtClientCode.Text);
                    convertproduct.setSecurityCode(this.txtSymbol.Text);
                    convertproduct.setVenueCode(this.txtExchange.Text);
                    convertproduct.setVenueScripCode(Prdinfo.SetGetScripCode);
                    convertproduct.setQty(withoutlotqty);
                    if (this.lblBuySell.Text == "Buy")
                    {
                        convertproduct.setBuySell(1);
                    }
                    else if (this.lblBuySell.Text == "Sell")
                    {
                        convertproduct.setBuySell(2);
                    }
                    if (int.Parse(MdiTrading.UserDetails.SetGetRoleID) >= 60)
                    {
                        convertproduct.setChannel(3);
                    }
                    else
                    {
                        convertproduct.setChannel(4);
                    }
                    convertproduct.setFromProductType((int)Prdinfo.SetGetProduct_type);
                    switch (this.cmbConvertionTypes.SelectedItem.ToString().Trim())
                    {
                        case "CASH":
                            convertproduct.setToProductType(1);
                            break;
                        case "INTRADAY":
                            convertproduct.setToProductType(2);
                            break;
                        case "BTST":
                            convertproduct.setToProductType(5);
                            break;
                        case "COMMODITY":
                            convertproduct.setToProductType(9);
                            break;
                        case "COMMINTRADAY":
                            convertproduct.setToProductType(10);
                            break;
                        case "FAO":
                            convertproduct.setToProductType(7);
                            break;
                        case "FAOINTRADAY":
                            convertproduct.setToProductType(8);
                            break;
                    }
                    ProductTypeConversionResponseDTO productResponse = (ProductTypeConversionResponseDTO)MdiTrading.ltOMSService.ConvertProductType(convertproduct);

                    if (productResponse != null)
                    {
                        errorCode = productResponse.getDTOHeader().getErrorCode();

                        if (errorCode == 0)
                        {
                            if (MdiTrading.m_bEnableBooster)
                            {
                                MdiTrading.m_FlipBooster.orderStatus.UpdatePortfolio(productResponse);
                                if (Convert.ToInt32(MdiTrading.UserDetails.GetRoleID()) >= 50)
                                    this.frmMdi.objClientWisePosition.UpdateNetPosition(productResponse);
                            }
                            MessageBox.Show("Product converted successfully", MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                            if (IsOldForm)
                                this.ObjPositionOld.btnSearch_Click(false);
                            else
                                this.ObjPosition.btnSearch_Click(false);
                            this.Close();
                        }
                        else if (errorCode > 0)
                        {
                            if (MdiTrading.ErrCodes.m_Errorcode.ContainsKey(errorCode))
                            {
                                string strmessage = "";
                                if (errorCode == 2919)
                                {
                                    strmessage = ((FieldType.ProductTypeValue)convertproduct.getToProductType()).ToString() + " conversion ";
                                }
                                else if (errorCode == 2903)
                                {
                                    strmessage = (productResponse as OMSDTO).getExecutionContext().getMessage();
                                    frmMdi.SetStausMessage(strmessage, Color.Red);
                                    MessageBox.Show(strmessage, MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                                    return;
                                }
                                this.frmMdi.SetStausMessage(strmessage + MdiTrading.ErrCodes.m_Errorcode[errorCode], Color.Red);
                                MessageBox.Show(strmessage + MdiTrading.ErrCodes.m_Errorcode[errorCode], MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                            }
                            else
                            {
                                this.frmMdi.SetStausMessage(MdiTrading.resources.GetString("No data corresponding to the query"));
                                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in product conversion request-ErrorCode=" + errorCode);
                            }
                        }
                    }
                }
            }
            catch (FrontEndException ex)
            {
                errorCode = -1;
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in sendconversionrequest- " + ex.StackTrace.ToString() + "Message - " + ex.Message);
                MessageBox.Show("Product conversion request failed", MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
            }
        }

        private void cancelConversionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.fgcProdConversion.Rows > 1)
            {
                int rowSel = this.fgcProdConversion.RowSel;
                if (rowSel < 1) return;
                long RequestID = long.Parse(this.fgcProdConversion.GetData(rowSel, "requestid").ToString());
                string OrderingUserCode = this.fgcProdConversion.GetData(rowSel, "orderuser").ToString();
                string VenueCode = this.fgcProdConversion.GetData(rowSel, "venue").ToString();
                this.CancelConversionRequest(RequestID, OrderingUserCode, VenueCode);
            }
        }

        //Works in handling the conversion Cancel Request based on product type
        private void CancelConversionRequest(long RequestID, string ClientCode, string Venue)
        {
            int errorCode = -1;
            try
            {
                if (MdiTrading.ltOMSService != null)
                {
                    this.lobjDTOFactory = OMSDTOFactory.getInstance();
                    ProductTypeConversionCancelRequestDTO convertCancel = this.lobjDTOFactory.getProductTypeConversionCancelRequestDTO();
                    convertCancel.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
                    convertCancel.getDTOHeader().setLoginID(MdiTrading.loginID);
                    convertCancel.setEnteringUserCode(MdiTrading.UserDetails.m_UserCode);
                    convertCancel.setOrderingUserCode(ClientCode);
                    convertCancel.setVenueCode(Venue);
                    convertCancel.setRequestID(RequestID);
                    ProductTypeConversionCancelResponseDTO cancelResponse = (ProductTypeConversionCancelResponseDTO)MdiTrading.ltOMSService.CancelProductTypeConversion(convertCancel);
                    if (cancelResponse != null)
                    {
                        errorCode = cancelResponse.getDTOHeader().getErrorCode();

                        if (errorCode == 0)
                        {
                            MessageBox.Show("Conversion cancelled successfully", MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                            this.ConversionReports();
                            if (IsOldForm)
                                this.ObjPositionOld.btnSearch_Click(false);
                            else
                                this.ObjPosition.btnSearch_Click(false);
                        }
                        else if (errorCode > 0)
                        {
                            if (MdiTrading.ErrCodes.m_Errorcode.ContainsKey(errorCode))
                            {
                                MessageBox.Show(MdiTrading.ErrCodes.m_Errorcode[errorCode], MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                                this.frmMdi.SetStausMessage(MdiTrading.ErrCodes.m_Errorcode[errorCode], Color.Red);
                            }
                            else
                            {
                                this.frmMdi.SetStausMessage(MdiTrading.resources.GetString("No data corresponding to the query"));
                            }
                        }
                    }
                }
            }
            catch (FrontEndException ex)
            {
                errorCode = -1;
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in cancelconversionrequest- " + ex.StackTrace.ToString() + "Message - " + ex.Message);
            }

        }

        //To hide/show the datagrid which contains the report based on the client code and venue
        private void btnDetails_Click(object sender, EventArgs e)
        {
            if (!this.chkDetails.Checked)
            {
                this.ConversionReports();
            }
            else
            {
                this.fgcProdConversion.Rows = 1;
                this.Height = 80;
                this.btnDetails.BackgroundImage = global::Trading.Properties.Resources.top_losers;
                this.chkDetails.Checked = false;
            }
        }
        //To show a tooltip detail for the details button
        private void btnDetails_MouseHover(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(this.btnDetails, "Details");
        }

        // Works in event handeling within the grid
        private void fgcProdConversion_BeforeMouseDown(object sender, BeforeMouseDownEventArgs e)
        {
            if ((this.fgcProdConversion.Rows > 1) && (this.fgcProdConversion.MouseRow > 0))
            {
                this.fgcProdConversion.Select(this.fgcProdConversion.MouseRow, this.fgcProdConversion.MouseCol);
                int rowSel = this.fgcProdConversion.RowSel;
                if (rowSel >= 1)
                {
                    this.fgcProdConversion.Focus();
                    if (this.fgcProdConversion.GetData(rowSel, this.fgcProdConversion.get_ColIndex("status")).ToString() != "CAN")
                    {
                        this.cancelConversionToolStripMenuItem.Enabled = true;
                        return;
                    }
                    this.cancelConversionToolStripMenuItem.Enabled = false;
                }
                else
                {
                    this.cancelConversionToolStripMenuItem.Enabled = false;
                }
            }
            else
            {
                this.cancelConversionToolStripMenuItem.Enabled = false;
                this.fgcProdConversion.Select(-1, -1);
                this.fgcProdConversion.FocusRect = FocusRectEnum.None;
            }
        }

        private void saveFormSettingsToolStripMenu_Click(object sender, EventArgs e)
        {
            SaveAndRestore3 objsaverestore = new SaveAndRestore3();
            objsaverestore.formPropertiesSave(this);
        }

        private void txtConvertQty_TextChanged(object sender, EventArgs e)
        {
            double conveertQty = 0;

            double.TryParse(this.txtConvertQty.Text, out conveertQty);

            if (Prdinfo.SetGetExchange != "NSE" && Prdinfo.SetGetExchange != "BSE" && Prdinfo.SetGetExchange != "MCXSXCM")
            {
                conveertQty *= singlelotqty;
                this.lblConvQty.Text = "ConvertableQty : " + conveertQty.ToString("0");
            }
        }
    }
}
