/*
 * A Windows Forms report window that collects a client code, a dealer code and instrument filters,
 * asks the OMS service for a consolidated trade report, and lists the returned rows in a flex
 * grid. A click on View, or the Enter key, runs SetFilterDetails to copy the embedded instrument
 * control's selections into an OrderFilterClass. btnView_Click then normalises those selections
 * into an OrderInfo, packs them into a control-character delimited parameter string and sends the
 * request synchronously. FillOrder fills the grid only when the response carries error code zero.
 * The grid's context menu opens the field chooser, which shares the column width table built in
 * the constructor, and also offers Excel export and copy.
 */
#pragma warning disable 414, 3021

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using C1.Win.C1Command;
using C1.Win.C1FlexGrid;
using Microsoft.VisualBasic;
using C1.Win.C1FlexGrid.Classic;

using OMSMessagingAPI.Messages;
using OMSMessagingAPI.Messages.Report.Request;
using OMSMessagingAPI.Messages.Report.Response;
using System.Management;

namespace Trading
{
    public class TradeDownloadReport : Form
    {
        private IContainer components;
        private Panel panel1;
        private Button btnClose;
        private ComboBox cmbTradeCode;
        private Panel PnlUCcontainer;
        private Button btnView;
        private ComboBox cmbSymbol;
        private Label label4;
        private ComboBox CmbExchange;
        private Label label3;
        private Label label1;
        public C1FlexGridClassic fgcTradeDownloadReport;
        private TextBox txtDealercode;
        private Label lblDealercode;
        /// <summary>
        /// Instrument filter control, created lazily by whichever of TradeDownloadReport_Load or
        /// SetFilterDetails runs first, so it is added to PnlUCcontainer once.
        /// </summary>
        private UserCtrlAddInstrument obj = null;
        /// <summary>
        /// Replaced by a fresh instance on every View click through SetFilterDetails and read
        /// immediately afterwards, so no filter state survives between requests.
        /// </summary>
        private OrderFilterClass m_OrderFilterClass;
        
        private MdiTrading frm_mdiMain;
        /// <summary>
        /// Created in the constructor to apply the default grid colours, and replaced again each
        /// time the field chooser opens.
        /// </summary>
        SaveAndRestore3 saveandrestre;
        private ContextMenuStrip contextMnuOrderStatus;
        private ToolStripMenuItem exportToExcelToolStripMenuItem;
        private ToolStripMenuItem mnuCopyToExcel;
        private ToolStripMenuItem colorFontSettingsToolStripMenuItem;
        private ToolStripMenuItem fieldChooserToolStripMenuItem;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Grid columns and styles come from the resource strings, not from code. The Exchange and
        /// Symbol combos and their labels on panel1 are hidden; the visible instrument filters come
        /// from the user control placed in PnlUCcontainer.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TradeDownloadReport));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.cmbTradeCode = new System.Windows.Forms.ComboBox();
            this.PnlUCcontainer = new System.Windows.Forms.Panel();
            this.btnView = new System.Windows.Forms.Button();
            this.cmbSymbol = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.CmbExchange = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtDealercode = new System.Windows.Forms.TextBox();
            this.lblDealercode = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.fgcTradeDownloadReport = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.contextMnuOrderStatus = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.fieldChooserToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.colorFontSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToExcelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCopyToExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcTradeDownloadReport)).BeginInit();
            this.contextMnuOrderStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Controls.Add(this.cmbTradeCode);
            this.panel1.Controls.Add(this.PnlUCcontainer);
            this.panel1.Controls.Add(this.btnView);
            this.panel1.Controls.Add(this.cmbSymbol);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.CmbExchange);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.txtDealercode);
            this.panel1.Controls.Add(this.lblDealercode);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(880, 51);
            this.panel1.TabIndex = 4;
            // 
            // btnClose
            // 
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnClose.Location = new System.Drawing.Point(784, 16);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(42, 23);
            this.btnClose.TabIndex = 10;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // cmbTradeCode
            // 
            this.cmbTradeCode.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbTradeCode.FormattingEnabled = true;
            this.cmbTradeCode.Location = new System.Drawing.Point(9, 18);
            this.cmbTradeCode.Name = "cmbTradeCode";
            this.cmbTradeCode.Size = new System.Drawing.Size(72, 21);
            this.cmbTradeCode.TabIndex = 0;
            this.cmbTradeCode.TextChanged += new System.EventHandler(this.cmbTradeCode_TextChanged);
            // 
            // PnlUCcontainer
            // 
            this.PnlUCcontainer.Location = new System.Drawing.Point(169, 1);
            this.PnlUCcontainer.Name = "PnlUCcontainer";
            this.PnlUCcontainer.Size = new System.Drawing.Size(561, 47);
            this.PnlUCcontainer.TabIndex = 2;
            // 
            // btnView
            // 
            this.btnView.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnView.Location = new System.Drawing.Point(736, 16);
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(42, 23);
            this.btnView.TabIndex = 4;
            this.btnView.Text = "View";
            this.btnView.UseVisualStyleBackColor = true;
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // cmbSymbol
            // 
            this.cmbSymbol.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSymbol.FormattingEnabled = true;
            this.cmbSymbol.Location = new System.Drawing.Point(499, 10);
            this.cmbSymbol.Name = "cmbSymbol";
            this.cmbSymbol.Size = new System.Drawing.Size(85, 21);
            this.cmbSymbol.TabIndex = 9;
            this.cmbSymbol.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(454, 14);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "Symbol";
            this.label4.Visible = false;
            // 
            // CmbExchange
            // 
            this.CmbExchange.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmbExchange.FormattingEnabled = true;
            this.CmbExchange.Location = new System.Drawing.Point(370, 10);
            this.CmbExchange.Name = "CmbExchange";
            this.CmbExchange.Size = new System.Drawing.Size(73, 21);
            this.CmbExchange.TabIndex = 7;
            this.CmbExchange.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(315, 13);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(54, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Exchange";
            this.label3.Visible = false;
            // 
            // txtDealercode
            // 
            this.txtDealercode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDealercode.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDealercode.Location = new System.Drawing.Point(93, 18);
            this.txtDealercode.Name = "txtDealercode";
            this.txtDealercode.Size = new System.Drawing.Size(69, 21);
            this.txtDealercode.TabIndex = 1;
            // 
            // lblDealercode
            // 
            this.lblDealercode.AutoSize = true;
            this.lblDealercode.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDealercode.Location = new System.Drawing.Point(91, 4);
            this.lblDealercode.Name = "lblDealercode";
            this.lblDealercode.Size = new System.Drawing.Size(64, 13);
            this.lblDealercode.TabIndex = 4;
            this.lblDealercode.Text = "Dealer code";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(7, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Client Code";
            // 
            // fgcTradeDownloadReport
            // 
            this.fgcTradeDownloadReport.AutoClipboard = true;
            this.fgcTradeDownloadReport.BackColorAlternate = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.fgcTradeDownloadReport.BackColorBkg = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.fgcTradeDownloadReport.BackColorFixed = System.Drawing.Color.DarkGray;
            this.fgcTradeDownloadReport.BackColorSel = System.Drawing.Color.LightGreen;
            this.fgcTradeDownloadReport.Cols = 24;
            this.fgcTradeDownloadReport.ColumnInfo = resources.GetString("fgcTradeDownloadReport.ColumnInfo");
            this.fgcTradeDownloadReport.ContextMenuStrip = this.contextMnuOrderStatus;
            this.fgcTradeDownloadReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fgcTradeDownloadReport.DragMode = C1.Win.C1FlexGrid.DragModeEnum.Automatic;
            this.fgcTradeDownloadReport.ExplorerBar = C1.Win.C1FlexGrid.Classic.ExplorerBarSettings.SortShow;
            this.fgcTradeDownloadReport.FixedCols = 0;
            this.fgcTradeDownloadReport.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgcTradeDownloadReport.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fgcTradeDownloadReport.ForeColorSel = System.Drawing.SystemColors.WindowText;
            this.fgcTradeDownloadReport.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.fgcTradeDownloadReport.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;
            this.fgcTradeDownloadReport.Location = new System.Drawing.Point(0, 51);
            this.fgcTradeDownloadReport.Name = "fgcTradeDownloadReport";
            this.fgcTradeDownloadReport.NodeClosedPicture = null;
            this.fgcTradeDownloadReport.NodeOpenPicture = null;
            this.fgcTradeDownloadReport.OutlineCol = -1;
            this.fgcTradeDownloadReport.Rows = 1;
            this.fgcTradeDownloadReport.SelectionMode = C1.Win.C1FlexGrid.Classic.SelModeSettings.ListBox;
            this.fgcTradeDownloadReport.ShowSort = false;
            this.fgcTradeDownloadReport.Size = new System.Drawing.Size(880, 215);
            this.fgcTradeDownloadReport.StyleInfo = resources.GetString("fgcTradeDownloadReport.StyleInfo");
            this.fgcTradeDownloadReport.TabIndex = 5;
            this.fgcTradeDownloadReport.TextStyleFixed = C1.Win.C1FlexGrid.Classic.TextStyleSettings.InsetLight;
            this.fgcTradeDownloadReport.TreeColor = System.Drawing.Color.DarkGray;
            // 
            // contextMnuOrderStatus
            // 
            this.contextMnuOrderStatus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fieldChooserToolStripMenuItem,
            this.colorFontSettingsToolStripMenuItem,
            this.exportToExcelToolStripMenuItem,
            this.mnuCopyToExcel});
            this.contextMnuOrderStatus.Name = "contextMnuOrderStatus";
            this.contextMnuOrderStatus.Size = new System.Drawing.Size(190, 92);
            // 
            // fieldChooserToolStripMenuItem
            // 
            this.fieldChooserToolStripMenuItem.Name = "fieldChooserToolStripMenuItem";
            this.fieldChooserToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.fieldChooserToolStripMenuItem.Text = "Field Chooser";
            this.fieldChooserToolStripMenuItem.Click += new System.EventHandler(this.fieldChooserToolStripMenuItem_Click);
            // 
            // colorFontSettingsToolStripMenuItem
            // 
            this.colorFontSettingsToolStripMenuItem.Name = "colorFontSettingsToolStripMenuItem";
            this.colorFontSettingsToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.colorFontSettingsToolStripMenuItem.Text = "Save Column Settings";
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
            // TradeDownloadReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(880, 266);
            this.Controls.Add(this.fgcTradeDownloadReport);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TradeDownloadReport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Consolidated Trade Report";
            this.Load += new System.EventHandler(this.TradeDownloadReport_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TradeDownloadReport_KeyPress);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TradeDownloadReport_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcTradeDownloadReport)).EndInit();
            this.contextMnuOrderStatus.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Maps each grid column name to its width for the field chooser. It is filled once in the
        /// constructor, and Dictionary.Add throws if two columns share a name.
        /// </summary>
        System.Collections.Generic.Dictionary<string, int> m_WidthDict = new System.Collections.Generic.Dictionary<string, int>();

        /// <summary>
        /// InitializeComponent must run first because the width table below reads the grid's column
        /// collection.
        /// </summary>
        public TradeDownloadReport(MdiTrading mdiMain)
        {
            InitializeComponent();
            frm_mdiMain = mdiMain;
            saveandrestre = new SaveAndRestore3();
            saveandrestre.setDefaultColorSetting(fgcTradeDownloadReport, null, null, null);
            foreach (Column col in fgcTradeDownloadReport.ColumnCollection)
            {
                // A width of -1 means the column has no explicit width, so 90 is stored as its
                // default.
                if (col.Width == -1)
                {
                    m_WidthDict.Add(col.Name, 90);
                }
                else
                {
                    m_WidthDict.Add(col.Name, col.Width);
                }
            }
            cmbTradeCode.Items.Clear();
            // The list is cleared before filling so the combo holds only the codes supplied by
            // GetClientCode.
            MdiTrading.m_ClientDetails.GetClientCode(ref cmbTradeCode);
        }

        private void btnView_Click(object sender, EventArgs e)
        {
            // SetFilterDetails replaces m_OrderFilterClass through the ref, so every field read
            // below reflects the controls as they are at this click.
            SetFilterDetails(ref m_OrderFilterClass);
            OrderInfo NewOrder = new OrderInfo();

            NewOrder.SetGetOrdering_client_id = m_OrderFilterClass.SetGetUserCode;
            if (m_OrderFilterClass.SetGetExchange != null)
            {
                string tmpExchange = m_OrderFilterClass.SetGetExchange;
                // "ALL" and blank both mean no exchange filter. A null exchange leaves NewOrder's
                // exchange unset.
                if (tmpExchange.Equals("ALL") || tmpExchange.Equals(""))
                {
                    NewOrder.SetGetExchange = "";
                }
                else
                {
                    NewOrder.SetGetExchange = tmpExchange;
                }
            }

            if (m_OrderFilterClass.SetGetSymbol != null)
            {
                string tmpSymbol = m_OrderFilterClass.SetGetSymbol;
                // Choosing all symbols also clears series, scrip code, instrument type, expiry,
                // strike and option type, so stale instrument details cannot narrow a symbol-wide
                // search.
                if (tmpSymbol.Equals("ALL") || tmpSymbol.Equals(""))
                {
                    tmpSymbol = "";
                    m_OrderFilterClass.SetGetSeries = "";
                    m_OrderFilterClass.SetGetScripCode = "";
                    m_OrderFilterClass.SetGetInstType = "";
                    m_OrderFilterClass.SetGetExpdate = "";
                    m_OrderFilterClass.SetGetStrikePrice = "";
                    m_OrderFilterClass.SetGetOptType = "";
                }
                NewOrder.SetGetLookup_symbol = tmpSymbol;
            }
            NewOrder.SetGetSeries = m_OrderFilterClass.SetGetSeries;
            if (m_OrderFilterClass.SetGetInstType != null)
            {
                string tmpinstType = m_OrderFilterClass.SetGetInstType.ToUpper().Trim();
                // For instrument type, "ALL" maps to null rather than "". The request builder
                // treats null and "" alike.
                if (tmpinstType.Equals("ALL") || tmpinstType.Equals(""))
                {
                    NewOrder.SetGetInstType = null;
                }
                else
                {
                    NewOrder.SetGetInstType = tmpinstType;
                }
            }

            if (m_OrderFilterClass.SetGetExpdate != null)
            {
                string tmpexpDate = m_OrderFilterClass.SetGetExpdate.ToUpper().Trim();
                if (!tmpexpDate.Equals(""))
                {
                    // Convert.ToDateTime uses the current culture and throws on text it cannot
                    // parse, and nothing in this method catches that.
                    NewOrder.SetGetExpDate = Convert.ToDateTime(tmpexpDate.Trim()).Date.ToString();
                }
            }

            if (m_OrderFilterClass.SetGetStrikePrice != null)
            {
                string tmpStrikePrice = m_OrderFilterClass.SetGetStrikePrice.ToUpper().Trim();
                if (tmpStrikePrice.Equals("ALL") || tmpStrikePrice.Equals(""))
                {
                    NewOrder.SetGetStrikePrice = "";
                }
                else
                {
                    NewOrder.SetGetStrikePrice = tmpStrikePrice;
                }
            }
            if (m_OrderFilterClass.SetGetOptType != null)
            {
                string tmpOptType = m_OrderFilterClass.SetGetOptType.ToUpper().Trim();
                if (!tmpOptType.Equals(""))
                {
                    // The option type text holds two parts: the first character is taken as
                    // call/put and the second as style, so "CE" gives "C" and "E". A one-character
                    // value makes Substring(1, 1) throw.
                    NewOrder.SetGetCallPut = tmpOptType.Substring(0, 1);
                    NewOrder.SetGetStyle = tmpOptType.Substring(1, 1);
                }
                else
                {
                    NewOrder.SetGetCallPut = null;
                    NewOrder.SetGetStyle = null;
                }
            }

            // Cutting the grid back to its header row before the request means old results
            // disappear even if the request then fails.
            fgcTradeDownloadReport.Rows = 1;
            OMSGeneralReportRequestDTO oMSGeneralReportRequestDTO = OMSMessagingAPI.Messages.OMSDTOFactory.getInstance().oMSGeneralReportRequestDTO();
            oMSGeneralReportRequestDTO.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
            oMSGeneralReportRequestDTO.setMethodName((int)OMSMethodNameList.MNAME_GENERALREPORTS);
            oMSGeneralReportRequestDTO.getDTOHeader().setMessageType((int)MessageType.REPORT_REQUEST);
            oMSGeneralReportRequestDTO.setInitRequest(true);
            // Layout: database name, char 30, procedure name, char 29, then each parameter as
            // name, char 31, value, char 30. Empty values are sent as a single space, so an
            // exchange of "NSE" becomes P_VENUECODE, char 31, NSE, char 30, and a blank exchange
            // becomes P_VENUECODE, char 31, space, char 30. A strike that converts to zero is also
            // sent as a space. The dealer and client codes are read straight from the form
            // controls, not from the filter object.
            string strRequestFilter = "defaultDB" + (char)30 +
            "FLIP_SURVEILLANCE_SPCONSOLDATEDTRADETOFILE" + (char)29 +
             "P_VENUECODE" + (char)31 +
              (((NewOrder.SetGetExchange == "") || NewOrder.SetGetExchange == null) ? " " : NewOrder.SetGetExchange) + (char)30 +
                "P_ENTERINGUSERCODE" + (char)31 +
                (txtDealercode.Text == "" ? " " : txtDealercode.Text) + (char)30 +
                    "P_ORDERINGUSERCODE" + (char)31 +
                    (cmbTradeCode.Text == "" ? " " : cmbTradeCode.Text) + (char)30 +
                        "P_LOGINUSERCODE" + (char)31 +
                        MdiTrading.loginID + (char)30 +
                            "P_SECURITYCODE" + (char)31 +
                             (((NewOrder.SetGetLookup_symbol == "") || NewOrder.SetGetLookup_symbol == null) ? " " : NewOrder.SetGetLookup_symbol) + (char)30 +
                                "P_INSTRUMENTTYPE" + (char)31 +
                                 (((NewOrder.SetGetInstType == "") || NewOrder.SetGetInstType == null) ? " " : NewOrder.SetGetInstType) + (char)30 +
                                     "P_SERIES" + (char)31 +
                                        (((NewOrder.SetGetSeries == "") || NewOrder.SetGetSeries == null) ? " " : NewOrder.SetGetSeries) + (char)30 +
                                         "P_EXPIRYDATE" + (char)31 +
                                        (((((DateTime)NewOrder.SetGetExpDate == DateTime.MinValue) || NewOrder.SetGetExpDate == null) ? " " : (((DateTime)NewOrder.SetGetExpDate).ToString("yyyy-MM-dd")))) + (char)30 +
                                            "P_STRIKEPRICE" + (char)31 +
                                              (((NewOrder.SetGetStrikePrice == (object)"") || Convert.ToDecimal(NewOrder.SetGetStrikePrice) == 0 || NewOrder.SetGetStrikePrice == null) ? " " : NewOrder.SetGetStrikePrice) + (char)30 +
                                                "P_STYLE" + (char)31 +
                                                    (((NewOrder.SetGetStyle == "") || NewOrder.SetGetStyle == null) ? " " : NewOrder.SetGetStyle) + (char)30 +
                                                        "P_Venuescripcode" + (char)31 +
                                                         (((NewOrder.SetGetScripCode == "") || NewOrder.SetGetScripCode == null) ? " " : NewOrder.SetGetScripCode) + (char)30;

            oMSGeneralReportRequestDTO.setGeneralReportStr(strRequestFilter);
            // The call blocks the UI thread until the service answers. A non-zero error code
            // leaves the grid empty with no message shown.
            ReportResponse re = (ReportResponse)MdiTrading.ltOMSService.oMSGeneralReportRequestDTO(oMSGeneralReportRequestDTO);
            if (re.getDTOHeader().getErrorCode() == 0)
            {
                // The response dataset must contain a table named "Result".
                System.Data.DataTable ordData = re.getDataset().Tables["Result"];
                FillOrder(ordData);
            }
        }

        /// <summary>
        /// Appends one grid row per data row and never clears the grid, so callers reset Rows
        /// first. Source column names differ from grid column names in spelling and case, for
        /// example securit feeds SecurityName and SettPeriod feeds SettlementPeriod, so both sides
        /// must change together when a field is renamed.
        /// </summary>
        private void FillOrder(System.Data.DataTable OrdData)
        {
            C1.Win.C1FlexGrid.Row r;
            foreach (DataRow row in OrdData.Rows)
            {
                r = fgcTradeDownloadReport.AddItem("");
                r["TradeNO"] = row["TradeNO"];
                r["TradeStatus"] = row["TradeSTATUS"];
                r["Symbol"] = row["Symbol"];
                r["Series"] = row["Series"];
                r["SecurityName"] = row["securit"];
                r["InstrumentType"] = row["instrumenttype"];
                r["Booktype"] = row["Booktype"];
                r["MarketType"] = row["MarketTYPE"];
                r["UserID"] = row["USERID"];
                r["BrachID"] = row["BrachID"];
                r["BuyOrSell"] = row["BUYORSELL"];
                r["Qty"] = row["Qty"];
                r["Rate"] = row["rate"];
                r["Clientcode"] = row["Clientcode"];
                r["ParticipantCode"] = row["ParticipantCODE"];
                r["AuctionPartType"] = row["AuctionPart_TYPE"];
                r["AuctionNO"] = row["AuctionNO"];                
                r["SettlementPeriod"] = row["SettPeriod"];
                r["TradeEntry"] = row["TRADEDATE"];
                r["Trandate"] = row["LASTUPDATEDON"];
                r["OrderNumber"] = row["ORDERnumber"];
                r["CPId"] = row["CPId"];
                r["orderentrytime"] = row["orderentrytime"];
                r["ctclid"] = row["ctclid"];
            }
        }

         private void TradeDownloadReport_Load(object sender, EventArgs e)
        {
            if (obj == null)
            {
                obj = new UserCtrlAddInstrument();
                obj.DisableSeries = false;
                PnlUCcontainer.Controls.Add(this.obj);
            } 
            // Users whose role ID is at or above the DEALER value cannot edit the dealer code.
            // That field is sent as P_ENTERINGUSERCODE.
            if (MdiTrading.UserDetails.GetRoleID() >= (int)UserRole.DEALER)
            {
                txtDealercode.Enabled = false;
            }
        }
         /// <summary>
         /// Creates the instrument control here too, with the same role check, so a View triggered
         /// before Load still has a control to read.
         /// </summary>
         private void SetFilterDetails(ref OrderFilterClass FilterDetails)
         {
             if (obj == null)
             {
                 obj = new UserCtrlAddInstrument();
                 obj.DisableSeries = false;
                 PnlUCcontainer.Controls.Add(this.obj);
                 if (MdiTrading.UserDetails.GetRoleID() >= (int)UserRole.DEALER)
                 {
                     txtDealercode.Enabled = false;
                 }
             }
             FilterDetails = new OrderFilterClass();
             FilterDetails.SetGetUserCode = cmbTradeCode.Text;
             FilterDetails.SetGetExchange = obj.cmbExchange.Text;
             // Each exchange keeps its symbol in its own combo. Any exchange not listed, including
             // blank or "ALL", reads the generic cmbSymbol.
             if (obj.cmbExchange.Text == "BSE")
             {
                 FilterDetails.SetGetSymbol = obj.cmbBSESymbol.Text;
             }
             else if (obj.cmbExchange.Text == "NSE")
             {
                 FilterDetails.SetGetSymbol = obj.cmbNSESymbol.Text;
             }
             else if (obj.cmbExchange.Text == "NSEMF")
             {
                 FilterDetails.SetGetSymbol = obj.cmbNSEMFSymbol.Text;
             }
             else if (obj.cmbExchange.Text == "MSM")
             {
                 FilterDetails.SetGetSymbol = obj.cmbMSMSymbol.Text;
             }
             else if (obj.cmbExchange.Text == "MCXSXCM")
             {
                 FilterDetails.SetGetSymbol = obj.cmbSymbolMCXSXCM.Text;
             }
             else
             {
                 FilterDetails.SetGetSymbol = obj.cmbSymbol.Text;
             }
             FilterDetails.SetGetSeries = obj.cmbSeries.Text;
             // Expiry "ALL" or blank is stored as "", which btnView_Click skips, leaving the
             // expiry parameter as a space.
             if (obj.cmbDate.Text != null)
             {
                 string tmpexpDate = obj.cmbDate.Text.ToUpper().Trim();
                 if (!tmpexpDate.Equals("") && !tmpexpDate.Equals("ALL"))
                 {
                     FilterDetails.SetGetExpdate = obj.cmbDate.Text.Trim().ToString();
                 }
                 else
                 {
                     FilterDetails.SetGetExpdate = "";
                 }
             }
             FilterDetails.SetGetStrikePrice = obj.cmbStrike.Text;
             
             FilterDetails.SetGetStrikePrice = obj.cmbStrike.Text;
             FilterDetails.SetGetOptType = obj.cmbOptType.Text;
             FilterDetails.SetGetInstType = obj.cmbInstType.Text;
         }


        private void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExporttoExcel(fgcTradeDownloadReport);
        }

        /// <summary>
        /// Because ExcelFilePath starts empty, the save dialog always opens. Any exception,
        /// including a failed write, is only logged and the user sees nothing.
        /// </summary>
        private void ExporttoExcel(C1FlexGridClassic fgcGrid)
        {
            try
            {
                string ExcelFilePath = "";
                SaveFileDialog fileDilog = new SaveFileDialog();
                fileDilog.AddExtension = true;
                fileDilog.CheckPathExists = true;
                fileDilog.Filter = "Excel Workbooks (*.xls) | *.xls";
                fileDilog.OverwritePrompt = true;
                fileDilog.FileName = "Trade FIle";
                fileDilog.Title = "Save Excel Formatted Report";
                if ((ExcelFilePath.Equals("")))
                {
                    if ((fileDilog.ShowDialog() == System.Windows.Forms.DialogResult.OK))
                    {
                        ExcelFilePath = fileDilog.FileName;
                    }
                    else
                    {
                        // The working directory is reset to the application path on cancel as well
                        // as after saving, because a file dialog can change
                        // Environment.CurrentDirectory.
                        Environment.CurrentDirectory = MdiTrading.AppPath;
                        return;
                    }
                }
                // The sheet is named "Orderbook", and IncludeFixed writes the header row along
                // with the data.
                fgcGrid.SaveExcel(ExcelFilePath, "Orderbook", FileFlags.IncludeFixed);
                Environment.CurrentDirectory = MdiTrading.AppPath;
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Exprt to excel error in Order Status");
            }
        }

        private void mnuCopyToExcel_Click(object sender, EventArgs e)
        {
            // The grid is passed by ref, so CommonModule.CopyToExcel works on this form's grid
            // field itself.
            CommonModule.CopyToExcel(ref fgcTradeDownloadReport);
        }

        private void fieldChooserToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddRemoveCols AddRemovCls = new AddRemoveCols();
            this.saveandrestre = new SaveAndRestore3();
            // A fresh SaveAndRestore3 is handed to the chooser together with the width table, so
            // columns shown again can use their recorded or default 90 widths.
            AddRemovCls.AddColumnToList(this, ref fgcTradeDownloadReport, ref m_WidthDict, saveandrestre);
        }


        /// <summary>
        /// Opens the colour and font dialog for the grid. Any exception while preparing or showing
        /// it is swallowed.
        /// </summary>
        private void saveCurrentStatusToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool tmpClientOrMarketWatch = false;
            ColorFontSettings clrFontset = new ColorFontSettings(ref fgcTradeDownloadReport, tmpClientOrMarketWatch);
            try
            {
                clrFontset.ColorFontSetFormName(this, false);
                clrFontset.setLabelName();
                clrFontset.ShowDialog();
            }
            catch { 
            }
        }

        private void TradeDownloadReport_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        /// <summary>
        /// KeyPreview is on, so these keys reach the form even when a child control has focus.
        /// Enter runs the same path as the View button, with null sender and arguments.
        /// </summary>
        private void TradeDownloadReport_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
            if (e.KeyCode == Keys.Enter)             
            {
                btnView_Click(null, null);
            }
        }

        private void cmbTradeCode_TextChanged(object sender, EventArgs e)
        {
            ComboBox cmb = (ComboBox)sender;
            // Assigning Text moves the caret, so its position is saved first and restored after
            // the value is upper-cased, letting typing continue in place.
            int temp = cmb.SelectionStart;
            cmb.Text = cmb.Text.ToUpper();
            cmb.SelectionStart = temp;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
