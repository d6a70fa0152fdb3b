/*
 * A Windows Forms window that asks the order-management service for rejected orders and lists them
 * in a C1 flex grid. The constructor fills the client-code and exchange filters and records
 * default column widths. Load restores the saved column layout and theme colours. Pressing Details
 * or Enter runs sendOrderStatusQuery, which checks access for some roles, packs the filters into a
 * delimited parameter string and sends one request. On success it hands the "Result" table to
 * FillOrder, which writes one grid row per order whose venue is a current exchange. Context-menu
 * items edit, save or export the grid layout and data.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Logging;
using OMSMessagingAPI.Messages.Report.Request;
using OMSMessagingAPI.Messages.Report.Response;
using OMSMessagingAPI.Messages;
using System.Data;

namespace Trading
{
    public class RejectedOrderReport : Form
    {

        #region Private Variables
        private System.ComponentModel.IContainer components;
        private TextBox txtUser;
        private string strMailId = "";
        /// <summary>
        /// Public client-details holder created with the form; the access checks in
        /// sendOrderStatusQuery read MdiTrading.m_ClientDetails instead.
        /// </summary>
        public ClientDetails m_ClientDetails = new ClientDetails();
        private ContextMenuStrip ContextmnuRejectedOrder;
        private ToolStripMenuItem fieldChooserToolStripMenuItem;
        private ToolStripMenuItem colorFontSettingsToolStripMenuItem;
        private ToolStripMenuItem saveColumnSettingsToolStripMenuItem;
        private ToolStripMenuItem exportToExcelToolStripMenuItem;
        private ToolStripMenuItem mnuCopyToExcel;
        private SplitContainer splitContainer1;
        /// <summary>
        /// Column name to width, filled once in the constructor from the designer columns and
        /// handed by reference to the field chooser.
        /// </summary>
        private Dictionary<string, int> m_WidthDict = new Dictionary<string, int>();
        /// <summary>
        /// Text pre-filled into txtUser for non-client users, taken from the connection settings.
        /// </summary>
        private string DealerLoc = "";
        private Panel panel1;
        private TextBox txtDealerCode;
        private Label lblDealerCode;
        private ComboBox cmbSymbol;
        private ComboBox cmbTradeCode;
        private Label label5;
        private Label label7;
        private Button btnClose;
        private ComboBox cmbProductType;
        private ComboBox cmbVenue;
        private Button btnDetails;
        private Label lblClientCode;
        private Label label1;
        private C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcOrderStatus;
        /// <summary>
        /// Created inside the constructor's try block; Load and the save-columns menu both call it,
        /// so they fail if construction stopped before it was created.
        /// </summary>
        private SaveAndRestore3 saveandrestre;
        /// <summary>
        /// Column name to visible flag, filled by LoadCols during Load; its key order sets the
        /// order of the visible columns.
        /// </summary>
        private Dictionary<string, bool> colDetails;
        private string pricecond = "";
        private string product = "";
        private string buy = "";
        public OMSMessagingAPI.Messages.OMSDTOFactory lobjDTOFactoryMail;
        /// <summary>
        /// Scratch OrderInfo reused for every row: FillOrder stores a row's codes through
        /// setOrderInfo and then reads them back into the grid.
        /// </summary>
        private OrderInfo order;
        private ApplyThemes frmApplyThemes;
        /// <summary>
        /// Set per grid row in FillOrder to the exchange of that row's venue.
        /// </summary>
        private ExchangeHelper a_ExgHelper;
        /// <summary>
        /// Format string from the current row's exchange, used in FillOrder to format the price.
        /// </summary>
        private string nPrecision;
        /// <summary>
        /// Last exchange picked in cmbVenue, set by cmbVenue_SelectedIndexChanged.
        /// </summary>
        private string venue;
        /// <summary>
        /// Set through SetWorkSpace; when its style is cascade, its name is the key for loading and
        /// saving column settings.
        /// </summary>
        private Workspace pWrkSpc;

        #endregion Private Variables

        #region C'tor

        /// <summary>
        /// Builds the filter controls before the form is shown. Any exception inside the try block
        /// is swallowed, so later steps, including creating saveandrestre, may be skipped.
        /// </summary>
        public RejectedOrderReport(MdiTrading frm)
        {
            InitializeComponent();
            Icon = MdiTrading.Appl_Ion;
            cmbTradeCode.Items.Clear();
            order = new OrderInfo();
            // Fills the combo with client codes; "ALL" is then put at index 0 so the default
            // selection means no client filter.
            MdiTrading.m_ClientDetails.GetClientCode(ref cmbTradeCode);
            cmbTradeCode.Items.Insert(0, "ALL");
            cmbTradeCode.SelectedIndex = 0;
            try
            {
                if (MdiTrading.UserDetails != null)
                {
                    // Client users are locked to their own code in both the user box and the
                    // client-code combo.
                    if (MdiTrading.UserDetails.m_bClient)
                    {
                        txtUser.Text = MdiTrading.UserDetails.m_UserCode.ToUpper();
                        txtUser.Enabled = false;
                        txtUser.BackColor = System.Drawing.Color.White;
                        cmbTradeCode.Text = MdiTrading.UserDetails.m_UserCode.ToUpper();
                        cmbTradeCode.Enabled = false;
                    }
                    else
                    {
                        // Non-client users get the dealer location pre-typed, with the caret
                        // placed after it so typing continues the code.
                        DealerLoc = MdiTrading.m_ConnSettingsReader.GetDealerLocation();
                        txtUser.Enabled = true;
                        txtUser.Text = DealerLoc;
                        txtUser.Focus();
                        txtUser.Select(DealerLoc.Length, 0);
                    }
                }

                // "ALL" goes first, then each current exchange name is added once, skipping
                // duplicates.
                cmbVenue.Items.Add("ALL");
                foreach (string exchname in MdiTrading.CurrentExchanges.Keys)
                {
                    if (!cmbVenue.Items.Contains(exchname))
                    {
                        cmbVenue.Items.Add(exchname);
                    }
                }
                foreach (C1.Win.C1FlexGrid.Column fgCol in fgcOrderStatus.ColumnCollection)
                {
                    // A width of -1 stands for the grid default; it is recorded as 90 so the field
                    // chooser always has a concrete width.
                    if (fgCol.Width == -1)
                    {
                        m_WidthDict.Add(fgCol.Name, 90);
                    }
                    else
                    {
                        m_WidthDict.Add(fgCol.Name, fgCol.Width);
                    }
                }
                saveandrestre = new SaveAndRestore3();
                saveandrestre.setDefaultColorSetting(fgcOrderStatus, null, null, null);
                // Selecting index 0 raises cmbVenue_SelectedIndexChanged, which resets the symbol
                // combo to "ALL".
                cmbVenue.SelectedIndex = 0;
                // The role ID is parsed as an integer; roles up to 40 see the dealer-code box. A
                // non-numeric ID throws and ends up in the empty catch.
                if (Convert.ToInt32(MdiTrading.UserDetails.GetRoleID()) <= 40)
                {
                    txtDealerCode.Enabled = true;
                    lblDealerCode.Enabled = true;
                    txtDealerCode.Visible = true;
                    lblDealerCode.Visible = true;
                }
            }
            catch (Exception ex)
            { }
        }

        #endregion C'tor

        #region Designer

        /// <summary>
        /// Releases the designer container, which owns the context menu, only on an explicit
        /// dispose; then runs the base form cleanup.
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
        /// Designer layout: a fixed horizontal split with the filter panel on top and the grid
        /// below. The grid starts with 23 columns whose names and styles come from the form
        /// resources, and one row, the header. The same context menu is attached to both the grid
        /// and the form. The product-type controls and txtUser are hidden, and Close carries
        /// DialogResult.Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RejectedOrderReport));
            txtUser = new TextBox();
            ContextmnuRejectedOrder = new ContextMenuStrip(components);
            fieldChooserToolStripMenuItem = new ToolStripMenuItem();
            colorFontSettingsToolStripMenuItem = new ToolStripMenuItem();
            saveColumnSettingsToolStripMenuItem = new ToolStripMenuItem();
            exportToExcelToolStripMenuItem = new ToolStripMenuItem();
            mnuCopyToExcel = new ToolStripMenuItem();
            splitContainer1 = new SplitContainer();
            panel1 = new Panel();
            txtDealerCode = new TextBox();
            lblDealerCode = new Label();
            cmbSymbol = new ComboBox();
            cmbTradeCode = new ComboBox();
            label5 = new Label();
            label7 = new Label();
            btnClose = new Button();
            cmbProductType = new ComboBox();
            cmbVenue = new ComboBox();
            btnDetails = new Button();
            lblClientCode = new Label();
            label1 = new Label();
            fgcOrderStatus = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            ContextmnuRejectedOrder.SuspendLayout();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)fgcOrderStatus).BeginInit();
            this.SuspendLayout();
            // 
            // txtUser
            // 
            txtUser.BorderStyle = BorderStyle.FixedSingle;
            txtUser.CharacterCasing = CharacterCasing.Upper;
            txtUser.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            txtUser.Location = new System.Drawing.Point(61, 4);
            txtUser.Name = "txtUser";
            txtUser.Size = new System.Drawing.Size(86, 21);
            txtUser.TabIndex = 1;
            txtUser.Visible = false;
            // 
            // ContextmnuRejectedOrder
            // 
            ContextmnuRejectedOrder.Items.AddRange(new ToolStripItem[] {
                fieldChooserToolStripMenuItem,
                colorFontSettingsToolStripMenuItem,
                saveColumnSettingsToolStripMenuItem,
                exportToExcelToolStripMenuItem,
                mnuCopyToExcel});
            ContextmnuRejectedOrder.Name = "ContextmnuRejectedOrder";
            ContextmnuRejectedOrder.Size = new System.Drawing.Size(184, 114);
            // 
            // fieldChooserToolStripMenuItem
            // 
            fieldChooserToolStripMenuItem.Name = "fieldChooserToolStripMenuItem";
            fieldChooserToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            fieldChooserToolStripMenuItem.Text = "FieldChooser";
            fieldChooserToolStripMenuItem.Click += new EventHandler(fieldChooserToolStripMenuItem_Click);
            // 
            // colorFontSettingsToolStripMenuItem
            // 
            colorFontSettingsToolStripMenuItem.Name = "colorFontSettingsToolStripMenuItem";
            colorFontSettingsToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            colorFontSettingsToolStripMenuItem.Text = "Color&&FontSettings";
            colorFontSettingsToolStripMenuItem.Click += new EventHandler(colorFontSettingsToolStripMenuItem_Click);
            // 
            // saveColumnSettingsToolStripMenuItem
            // 
            saveColumnSettingsToolStripMenuItem.Name = "saveColumnSettingsToolStripMenuItem";
            saveColumnSettingsToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            saveColumnSettingsToolStripMenuItem.Text = "SaveColumnSettings";
            saveColumnSettingsToolStripMenuItem.Click += new EventHandler(saveColumnSettingsToolStripMenuItem_Click);
            // 
            // exportToExcelToolStripMenuItem
            // 
            exportToExcelToolStripMenuItem.Name = "exportToExcelToolStripMenuItem";
            exportToExcelToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            exportToExcelToolStripMenuItem.Text = "ExportToExcel";
            exportToExcelToolStripMenuItem.Click += new EventHandler(exportToExcelToolStripMenuItem_Click);
            // 
            // mnuCopyToExcel
            // 
            mnuCopyToExcel.Name = "mnuCopyToExcel";
            mnuCopyToExcel.Size = new System.Drawing.Size(183, 22);
            mnuCopyToExcel.Text = "Copy To Excel";
            mnuCopyToExcel.Click += new EventHandler(mnuCopyToExcel_Click);
            // 
            // splitContainer1
            // 
            splitContainer1.Dock = DockStyle.Fill;
            splitContainer1.IsSplitterFixed = true;
            splitContainer1.Location = new System.Drawing.Point(0, 0);
            splitContainer1.Name = "splitContainer1";
            splitContainer1.Orientation = Orientation.Horizontal;
            splitContainer1.Panel1.Controls.Add(panel1);
            splitContainer1.Panel1.Controls.Add(txtUser);
            splitContainer1.Panel2.Controls.Add(fgcOrderStatus);
            splitContainer1.Size = new System.Drawing.Size(938, 351);
            splitContainer1.SplitterDistance = 41;
            splitContainer1.TabIndex = 37;
            // 
            // panel1
            // 
            panel1.Controls.Add(txtDealerCode);
            panel1.Controls.Add(lblDealerCode);
            panel1.Controls.Add(cmbSymbol);
            panel1.Controls.Add(cmbTradeCode);
            panel1.Controls.Add(label5);
            panel1.Controls.Add(label7);
            panel1.Controls.Add(btnClose);
            panel1.Controls.Add(cmbProductType);
            panel1.Controls.Add(cmbVenue);
            panel1.Controls.Add(btnDetails);
            panel1.Controls.Add(lblClientCode);
            panel1.Controls.Add(label1);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new System.Drawing.Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(938, 41);
            panel1.TabIndex = 27;
            // 
            // txtDealerCode
            // 
            txtDealerCode.CharacterCasing = CharacterCasing.Upper;
            txtDealerCode.Enabled = false;
            txtDealerCode.Location = new System.Drawing.Point(333, 16);
            txtDealerCode.Name = "txtDealerCode";
            txtDealerCode.Size = new System.Drawing.Size(77, 21);
            txtDealerCode.TabIndex = 1;
            txtDealerCode.Visible = false;
            // 
            // lblDealerCode
            // 
            lblDealerCode.AutoSize = true;
            lblDealerCode.Enabled = false;
            lblDealerCode.Location = new System.Drawing.Point(333, 2);
            lblDealerCode.Name = "lblDealerCode";
            lblDealerCode.Size = new System.Drawing.Size(63, 13);
            lblDealerCode.TabIndex = 47;
            lblDealerCode.Text = "DealerCode";
            lblDealerCode.Visible = false;
            // 
            // cmbSymbol
            // 
            cmbSymbol.FormattingEnabled = true;
            cmbSymbol.Items.AddRange(new object[] {
                "CASH",
                "INTRADAY"});
            cmbSymbol.Location = new System.Drawing.Point(200, 16);
            cmbSymbol.Name = "cmbSymbol";
            cmbSymbol.Size = new System.Drawing.Size(121, 21);
            cmbSymbol.TabIndex = 3;
            cmbSymbol.TabStop = false;
            // 
            // cmbTradeCode
            // 
            cmbTradeCode.FlatStyle = FlatStyle.System;
            cmbTradeCode.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            cmbTradeCode.FormattingEnabled = true;
            cmbTradeCode.Location = new System.Drawing.Point(8, 16);
            cmbTradeCode.Name = "cmbTradeCode";
            cmbTradeCode.Size = new System.Drawing.Size(76, 21);
            cmbTradeCode.TabIndex = 0;
            cmbTradeCode.TextChanged += new EventHandler(cmbTradeCode_TextChanged_1);
            // 
            // label5
            // 
            label5.BackColor = System.Drawing.SystemColors.Control;
            label5.Location = new System.Drawing.Point(684, 2);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(71, 13);
            label5.TabIndex = 46;
            label5.Text = "Product Type";
            label5.Visible = false;
            // 
            // label7
            // 
            label7.Location = new System.Drawing.Point(97, 2);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(54, 13);
            label7.TabIndex = 42;
            label7.Text = "Exchange";
            // 
            // btnClose
            // 
            btnClose.DialogResult = DialogResult.Cancel;
            btnClose.FlatStyle = FlatStyle.Popup;
            btnClose.Location = new System.Drawing.Point(834, 11);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(62, 23);
            btnClose.TabIndex = 5;
            btnClose.Text = "&Close";
            btnClose.UseVisualStyleBackColor = true;
            btnClose.Click += new EventHandler(btnClose_Click);
            // 
            // cmbProductType
            // 
            cmbProductType.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbProductType.FormattingEnabled = true;
            cmbProductType.Items.AddRange(new object[] {
                "ALL",
                "CASH",
                "INTRADAY"});
            cmbProductType.Location = new System.Drawing.Point(684, 16);
            cmbProductType.Name = "cmbProductType";
            cmbProductType.Size = new System.Drawing.Size(79, 21);
            cmbProductType.TabIndex = 45;
            cmbProductType.TabStop = false;
            cmbProductType.Visible = false;
            // 
            // cmbVenue
            // 
            cmbVenue.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbVenue.FormattingEnabled = true;
            cmbVenue.IntegralHeight = false;
            cmbVenue.Location = new System.Drawing.Point(97, 16);
            cmbVenue.Name = "cmbVenue";
            cmbVenue.Size = new System.Drawing.Size(88, 21);
            cmbVenue.TabIndex = 2;
            cmbVenue.SelectedIndexChanged += new EventHandler(cmbVenue_SelectedIndexChanged);
            // 
            // btnDetails
            // 
            btnDetails.FlatStyle = FlatStyle.Popup;
            btnDetails.Location = new System.Drawing.Point(766, 11);
            btnDetails.Name = "btnDetails";
            btnDetails.Size = new System.Drawing.Size(62, 23);
            btnDetails.TabIndex = 4;
            btnDetails.Text = "&Details";
            btnDetails.UseVisualStyleBackColor = true;
            btnDetails.Click += new EventHandler(btnDetails_Click);
            // 
            // lblClientCode
            // 
            lblClientCode.AutoSize = true;
            lblClientCode.Location = new System.Drawing.Point(8, 2);
            lblClientCode.Name = "lblClientCode";
            lblClientCode.Size = new System.Drawing.Size(59, 13);
            lblClientCode.TabIndex = 38;
            lblClientCode.Text = "ClientCode";
            // 
            // label1
            // 
            label1.Location = new System.Drawing.Point(200, 2);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(49, 13);
            label1.TabIndex = 43;
            label1.Text = "Symbol";
            // 
            // fgcOrderStatus
            // 
            fgcOrderStatus.BackColor = System.Drawing.Color.FromArgb(190, 221, 249);
            fgcOrderStatus.BackColorBkg = System.Drawing.Color.FromArgb(190, 221, 249);
            fgcOrderStatus.BackColorFixed = System.Drawing.Color.DarkGray;
            fgcOrderStatus.BackColorSel = System.Drawing.Color.LightGreen;
            fgcOrderStatus.Cols = 23;
            fgcOrderStatus.ColumnInfo = resources.GetString("fgcOrderStatus.ColumnInfo");
            fgcOrderStatus.ContextMenuStrip = ContextmnuRejectedOrder;
            fgcOrderStatus.Dock = DockStyle.Fill;
            fgcOrderStatus.Ellipsis = C1.Win.C1FlexGrid.Classic.EllipsisSettings.flexEllipsisEnd;
            fgcOrderStatus.ExplorerBar = C1.Win.C1FlexGrid.Classic.ExplorerBarSettings.flexExSortShow;
            fgcOrderStatus.FixedCols = 0;
            fgcOrderStatus.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            fgcOrderStatus.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            fgcOrderStatus.ForeColorSel = System.Drawing.SystemColors.ControlDarkDark;
            fgcOrderStatus.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            fgcOrderStatus.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;
            fgcOrderStatus.Location = new System.Drawing.Point(0, 0);
            fgcOrderStatus.Name = "fgcOrderStatus";
            fgcOrderStatus.NodeClosedPicture = null;
            fgcOrderStatus.NodeOpenPicture = null;
            fgcOrderStatus.OutlineCol = -1;
            fgcOrderStatus.Rows = 1;
            fgcOrderStatus.SelectionMode = C1.Win.C1FlexGrid.Classic.SelModeSettings.flexSelectionByRow;
            fgcOrderStatus.ShowSort = false;
            fgcOrderStatus.Size = new System.Drawing.Size(938, 306);
            fgcOrderStatus.StyleInfo = resources.GetString("fgcOrderStatus.StyleInfo");
            fgcOrderStatus.TabIndex = 26;
            fgcOrderStatus.TabStop = false;
            fgcOrderStatus.TreeColor = System.Drawing.Color.DarkGray;
            fgcOrderStatus.WordWrap = true;
            fgcOrderStatus.AfterScroll += new C1.Win.C1FlexGrid.RangeEventHandler(fgcOrderStatus_AfterScroll);
            fgcOrderStatus.BeforeScroll += new C1.Win.C1FlexGrid.RangeEventHandler(fgcOrderStatus_BeforeScroll);
            // 
            // RejectedOrderReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(938, 351);
            this.ContextMenuStrip = ContextmnuRejectedOrder;
            this.Controls.Add(splitContainer1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            this.Name = "RejectedOrderReport";
            StartPosition = FormStartPosition.Manual;
            this.Text = "OMS Rejected Order Report";
            Load += new EventHandler(RejectedOrderReport_Load);
            ContextmnuRejectedOrder.ResumeLayout(false);
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel1.PerformLayout();
            splitContainer1.Panel2.ResumeLayout(false);
            splitContainer1.ResumeLayout(false);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)fgcOrderStatus).EndInit();
            this.ResumeLayout(false);
        }

        #endregion Designer

        #region Methods


        /// <summary>
        /// Stores the workspace used as the settings key. Call it before the form loads so that
        /// Load restores the layout for the matching workspace.
        /// </summary>
        public void SetWorkSpace(Workspace aWrkSpc)
        {
            pWrkSpc = aWrkSpc;
        }

        private void cmbTradeCode_KeyDown(object sender, KeyEventArgs e)
        {
            // Opens the drop-down on the first ordinary key press so the list is visible while
            // typing; Escape and Enter are left alone because ProcessCmdKey uses them.
            if (e.KeyCode != Keys.Escape &&
                e.KeyCode != Keys.Return &&
                cmbTradeCode.Items.Count > 0 &&
                !cmbTradeCode.DroppedDown)
            {
                cmbTradeCode.DroppedDown = true;
            }
        }

        private void cmbTradeCode_TextChanged(object sender, EventArgs e)
        {
            ComboBox cbo = (ComboBox)sender;
            // The caret position is saved because assigning Text moves it; restoring it lets
            // typing continue in place after the text is uppercased.
            int caretPostion = cbo.SelectionStart;
            cbo.Text = cbo.Text.ToUpper();
            cbo.SelectionStart = caretPostion;
        }

        /// <summary>
        /// Restores the saved column layout and theme. Errors are only logged, so the grid keeps
        /// its designer layout if restoring fails.
        /// </summary>
        private void RejectedOrderReport_Load(object sender, EventArgs e)
        {
            C1.Win.C1FlexGrid.Classic.C1FlexGridClassic defaultGrid = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            List<int> colWidth = new List<int>();
            List<string> colName;
            colDetails = new Dictionary<string, bool>();
            string strallColumnName = "";
            string wrkspace = "";
            try
            {
                colName = new List<string>() { };
                colWidth = new List<int>() { };
                // Only a cascade-style workspace adds its name to the settings key; otherwise the
                // empty string is passed.
                if (pWrkSpc != null && pWrkSpc.m_wrkSpcStyle.ToString() == "STYLE_CASCADE")
                {
                    wrkspace = pWrkSpc.m_wrkSpcName;
                }
                // Fills colDetails (visibility), colWidth and colName from the saved settings for
                // this form.
                saveandrestre.LoadCols(this.Name, fgcOrderStatus, defaultGrid, ref colDetails,
                    ref colWidth, ref colName, false, ref strallColumnName, wrkspace);
                if (!string.IsNullOrEmpty(MdiTrading.strThemes))
                {
                    // Theme colours are stored as ARGB integers in text form and parsed back into
                    // colours; an unknown theme key throws and is logged by the catch.
                    fgcOrderStatus.BackColorAlternate = System.Drawing.Color.FromArgb(Int32.Parse(MdiTrading.DicTeamsettings[(MdiTrading.strThemes)].SetGetBackColorAlternate));
                    fgcOrderStatus.BackColorBkg = System.Drawing.Color.FromArgb(Int32.Parse(MdiTrading.DicTeamsettings[(MdiTrading.strThemes)].SetGetBackColorBkg));
                    fgcOrderStatus.BackColor = System.Drawing.Color.FromArgb(Int32.Parse(MdiTrading.DicTeamsettings[(MdiTrading.strThemes)].SetGetBackColor));
                }
                // count is the next display position for a visible column. Example: with {A: true,
                // B: false, C: true}, A moves to position 0 with colWidth[0], C to position 1 with
                // colWidth[1], and B is only hidden. colWidth must therefore list widths in the
                // order of the visible columns.
                int count = 0;
                foreach (string colname in colDetails.Keys)
                {
                    bool isChecked = colDetails[colname];
                    int indx = fgcOrderStatus.get_ColIndex(colname);
                    fgcOrderStatus.set_ColHidden(indx, !isChecked);
                    if (isChecked)
                    {
                        fgcOrderStatus.ColumnCollection.Move(indx, count);
                        fgcOrderStatus.set_ColWidth(count, colWidth[count]);
                        count++;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Trading.MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Trade Summary column restore " + ex.Message.ToString());
            }
        }

        /// <summary>
        /// Saves the grid as an Excel workbook at a path the user picks. Cancelling saves nothing.
        /// </summary>
        private void ExporttoExcel(C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcGrid)
        {
            try
            {
                string saveFileName = "";
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.AddExtension = true;
                saveFileDialog.CheckPathExists = true;
                saveFileDialog.Filter = "Excel Workbooks (*.xls) | *.xls";
                saveFileDialog.OverwritePrompt = true;
                saveFileDialog.FileName = "OMSRejectedOrderReport" + cmbTradeCode.Text;
                saveFileDialog.Title = "Save Excel Formatted Report";
                // saveFileName starts empty, so the dialog is always shown.
                if (saveFileName.Equals(""))
                {
                    if (saveFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        saveFileName = saveFileDialog.FileName;
                    }
                    else
                    {
                        // The current directory is reset to the application path because a save
                        // dialog can change it, and other code may rely on relative paths.
                        System.Environment.CurrentDirectory = MdiTrading.AppPath;
                        return;
                    }
                }
                // IncludeFixedCells writes the header row as well, and the sheet is named after
                // the report.
                fgcGrid.SaveExcel(saveFileName, "OMSRejectedOrderReport", C1.Win.C1FlexGrid.FileFlags.IncludeFixedCells);

                System.Environment.CurrentDirectory = MdiTrading.AppPath;
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(LogType.Error, "Error in export to excel in OMSRejectedOrderReport : " + ex.Message.ToString());
            }
        }

        private void btnDetails_Click(object sender, EventArgs e)
        {
            sendOrderStatusQuery();
        }

        /// <summary>
        /// Returns the cell value, or an empty string when the column is missing or the cell is
        /// DBNull. Callers can therefore call ToString without null checks; for example, a missing
        /// Series column yields "" and FillOrder then uses the symbol's series.
        /// </summary>
        private object GetVal(DataRow rw, string fieldName, DataTable OrdDataTable)
        {
            Object retVal = null;
            string strEmpVal = "";
            if (OrdDataTable.Columns.Contains(fieldName) && rw[fieldName] != System.DBNull.Value)
            {
                retVal = rw[fieldName];
            }
            else
            {
                retVal = strEmpVal;
            }
            return retVal;
        }

        /// <summary>
        /// Runs the rejected-order query with the current filters. The grid is cut back to its
        /// header first, so old results are gone even if the check or the request fails.
        /// </summary>
        public void sendOrderStatusQuery()
        {
            try
            {
                bool boolvalidclientchk = false;
                bool boolvaliddealerchk = true;
                fgcOrderStatus.Rows = 1;
                // Only roles 20 to 59 that pick a specific client are checked. For these, the
                // client code must match a USERCODE in the client table, and a typed dealer code
                // must be the login ID or also match a USERCODE. Any other role or "ALL" passes
                // both checks.
                if (Convert.ToInt32(MdiTrading.UserDetails.GetRoleID()) >= 20 && Convert.ToInt32(MdiTrading.UserDetails.GetRoleID()) < 60 && cmbTradeCode.Text.Trim() != "ALL")
                {
                    if (cmbTradeCode.Text != null && cmbTradeCode.Text.Trim() != "")
                    {
                        // Single quotes are doubled for the DataTable filter syntax, so O'NEIL
                        // becomes 'O''NEIL'; any matching row makes the code valid.
                        DataRow[] result = MdiTrading.m_ClientDetails.GetClientDetailes().Select("USERCODE='" + cmbTradeCode.Text.Replace("'", "''") + "'");
                        foreach (DataRow childrow in result)
                        {
                            boolvalidclientchk = true;
                            break;
                        }
                    }
                    else
                    {
                        boolvalidclientchk = true;
                    }
                    if (txtDealerCode.Text != null && txtDealerCode.Text.Trim() != "")
                    {
                        boolvaliddealerchk = false;
                        if (txtDealerCode.Text == MdiTrading.loginID)
                        {
                            boolvaliddealerchk = true;
                        }
                        else
                        {
                            DataRow[] dealerrow = MdiTrading.m_ClientDetails.GetClientDetailes().Select("USERCODE='" + txtDealerCode.Text.Replace("'", "''") + "'");
                            foreach (DataRow childrow in dealerrow)
                            {
                                boolvaliddealerchk = true;
                                break;
                            }
                        }
                    }
                    else
                    {
                        boolvaliddealerchk = true;
                    }
                }
                else
                {
                    boolvalidclientchk = true;
                }
                if ((boolvalidclientchk && boolvaliddealerchk))
                {
                    DataTable OrderStatus = null;
                    string strUserCode = "";
                    string strVenues = "";
                    string strSymbol = "";
                    string stresteringcode = "";
                    // An empty or "ALL" filter is sent as a single space rather than an empty
                    // value; the same rule is applied to venue, symbol and dealer code below.
                    if (cmbTradeCode.Text.Trim() == "" || cmbTradeCode.Text.Trim() == "ALL")
                    {
                        strUserCode = " ";
                    }
                    else
                    {
                        strUserCode = cmbTradeCode.Text.Trim();
                    }
                    if (cmbVenue.Text.Trim() == "" || cmbVenue.Text.Trim() == "ALL")
                    {
                        strVenues = " ";
                    }
                    else
                    {
                        strVenues = cmbVenue.Text.Trim();
                    }
                    if (cmbSymbol.Text.Trim() == "" || cmbSymbol.Text.Trim() == "ALL")
                    {
                        strSymbol = " ";
                    }
                    else
                    {
                        strSymbol = cmbSymbol.Text.Trim();
                    }
                    if (txtDealerCode.Text.Trim() == "" || txtDealerCode.Text.Trim() == "ALL")
                    {
                        stresteringcode = " ";
                    }
                    else
                    {
                        stresteringcode = txtDealerCode.Text.Trim();
                    }

                    OMSGeneralReportRequestDTO omsReq = OMSDTOFactory.getInstance().oMSGeneralReportRequestDTO();
                    omsReq.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
                    omsReq.setMethodName(45);
                    omsReq.getDTOHeader().setMessageType(83);
                    omsReq.setInitRequest(true);
                    string schemavalue = "";
                    // Parameter string built from ASCII separators: 30 (record separator) ends
                    // each part, 31 (unit separator) splits a name from its value, and 29 (group
                    // separator) follows the procedure name. For example, the venue part reads
                    // P_venuecode, char 31, the venue code, char 30. The login ID and role ID are
                    // always sent, along with the fixed type OMSREJECTED.
                    schemavalue = "logDB" + (char)30 + "FLIP_FE_REPORT_FLIP_SPGETOMSORDERLOG" + (char)29
                        + "p_App" + (char)31 + " " + (char)30 + "p_LOGINUSERCODE" + (char)31 + MdiTrading.loginID + (char)30
                    + "P_OrderingUsercode" + (char)31 + strUserCode + (char)30 + "P_venuecode" + (char)31 + strVenues + (char)30
                    + "p_EnteringUsercode" + (char)31 + stresteringcode + (char)30 + "p_Type" + (char)31 + "OMSREJECTED" + (char)30
                    + "p_Securitycode" + (char)31 + strSymbol + (char)30 + "p_BuySell" + (char)31 + 0 + (char)30
                    + "p_Langid" + (char)31 + 0 + (char)30 + "P_DEALERROLEID" + (char)31 + MdiTrading.UserDetails.GetRoleID() + (char)30
                    + "P_MISC1" + (char)31 + " " + (char)30 + "P_MISC2" + (char)31 + " " + (char)30 + "P_MISC3" + (char)31 + " " + (char)30
                    + "p_FromDate" + (char)31 + " " + (char)30 + "p_ToDate" + (char)31 + " " + (char)30;
                    omsReq.setGeneralReportStr(schemavalue);
                    // Synchronous call to the OMS service; the form waits until the response
                    // arrives.
                    ReportResponse omsRes = (ReportResponse)MdiTrading.ltOMSService.oMSGeneralReportRequestDTO(omsReq);
                    // Error code 0 means success, and the table named "Result" is rendered by
                    // FillOrder.
                    if (omsRes.getDTOHeader().getErrorCode() == 0)
                    {
                        OrderStatus = omsRes.getDataset().Tables["Result"];
                        FillOrder(OrderStatus);
                    }
                    else if (omsRes.getDTOHeader().getErrorCode() > 0 && MdiTrading.ErrCodes.m_Errorcode.ContainsKey(omsRes.getDTOHeader().getErrorCode()))
                    {
                        fgcOrderStatus.Rows = 1;
                        MessageBox.Show(MdiTrading.ErrCodes.m_Errorcode[omsRes.getDTOHeader().getErrorCode()],
                                    MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    }
                }
                else if (!boolvaliddealerchk)
                {
                    MessageBox.Show("You are not authorized to access " + txtDealerCode.Text.Trim(), "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("You are not authorized to access " + cmbTradeCode.Text.Trim(), "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in OMS rejected order query:-" + ex.Message);
                MessageBox.Show("Unable to load the OMS rejected order report.", MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Stores one row's codes in the shared order object; FillOrder then writes whatever its
        /// properties return.
        /// </summary>
        public void setOrderInfo(string val, string productval, string buyorsell, string ioc)
        {
            order.SetGetPrice_cond = val;
            order.SetGetProduct_type = productval;
            order.SetGetBuy_sell = buyorsell;
            order.SetGetbIOC = ioc;
        }

        /// <summary>
        /// Maps the numeric order-type text to a name: "2" gives "ModifyOrder", and any value other
        /// than "1", "2" or "3" gives an empty string.
        /// </summary>
        public string ValidateOrderType(string ordtyp)
        {
            string tmpordtyp = "";
            switch (ordtyp)
            {
                case "1":
                    tmpordtyp = "NewOrder";
                    break;

                case "2":
                    tmpordtyp = "ModifyOrder";
                    break;

                case "3":
                    tmpordtyp = "CancelOrder";
                    break;
            }
            return tmpordtyp;
        }

        /// <summary>
        /// Rebuilds the grid from the result table. Row 0 is the header, so data starts at row 1.
        /// count rises only after a row is written, which keeps it equal to the row just added.
        /// </summary>
        public void FillOrder(DataTable Ord)
        {
            try
            {
                fgcOrderStatus.Rows = 1;
                int count = 1;
                string pricecondition = "";
                string producttype = "";
                string buyorselltype = "";
                string ioctype = "";
                string Ordtype = "";
                string tmptype = "";
                double price = 0;
                foreach (DataRow orderrw in Ord.Rows)
                {
                    // Orders on venues not loaded in CurrentExchanges are skipped and take no grid
                    // row.
                    if(MdiTrading.CurrentExchanges.ContainsKey(orderrw["VenueCode"].ToString()))
                    {
                        string venuecode = GetVal(orderrw, "VenueCode", Ord).ToString();
                        string venuescripcode = GetVal(orderrw, "VenueScripCode", Ord).ToString();

                        if (MdiTrading.CurrentExchanges.ContainsKey(venuecode))
                        {
                            a_ExgHelper = MdiTrading.CurrentExchanges[venuecode];
                            // Precision comes from the row's own exchange, so prices from
                            // different venues can show different decimal places.
                            nPrecision = a_ExgHelper.GetPrecision();
                            fgcOrderStatus.AddItem("");

                            DateTime requestTime;
                            // If the time cannot be parsed, requestTime keeps DateTime.MinValue.
                            DateTime.TryParse(GetVal(orderrw, "RequestTime", Ord).ToString(), out requestTime);

                            SelectedSymbol sellSym = a_ExgHelper.GetSymbolDetails(venuescripcode);

                            pricecondition = GetVal(orderrw, "PriceCondition", Ord).ToString();

                            producttype = GetVal(orderrw, "ProductType", Ord).ToString();

                            buyorselltype = GetVal(orderrw, "BuyorSell", Ord).ToString();

                            ioctype = GetVal(orderrw, "IOC", Ord).ToString();

                            Ordtype = GetVal(orderrw, "OrderType", Ord).ToString();

                            // An unparseable or missing price leaves price at 0.
                            double.TryParse(GetVal(orderrw, "Price", Ord).ToString(), out price);
                            tmptype = ValidateOrderType(Ordtype);

                            setOrderInfo(pricecondition, producttype, buyorselltype, ioctype);

                            fgcOrderStatus.SetData(count, "EnteringUserCode", GetVal(orderrw, "EnteringUserCode", Ord).ToString());
                            fgcOrderStatus.SetData(count, "OrderingUserCode", GetVal(orderrw, "OrderingUserCode", Ord).ToString());
                            fgcOrderStatus.SetData(count, "VenueCode", GetVal(orderrw, "VenueCode", Ord).ToString());
                            fgcOrderStatus.SetData(count, "SecurityCode", GetVal(orderrw, "SecurityCode", Ord).ToString());
                            fgcOrderStatus.SetData(count, "InstrumentType", GetVal(orderrw, "InstrumentType", Ord).ToString());

                            fgcOrderStatus.SetData(count, "Quantity", GetVal(orderrw, "Quantity", Ord).ToString());

                            // nPrecision acts as the .NET numeric format string; if it were
                            // "0.00", a price of 12.5 would show as 12.50.
                            fgcOrderStatus.SetData(count, "Price", price.ToString(nPrecision));

                            fgcOrderStatus.SetData(count, "OrderType", tmptype);

                            fgcOrderStatus.SetData(count, "PriceCondition", order.SetGetPrice_cond);

                            fgcOrderStatus.SetData(count, "ProductType", order.SetGetProduct_type);

                            fgcOrderStatus.SetData(count, "BuyorSell", order.SetGetBuy_sell);

                            fgcOrderStatus.SetData(count, "IOC", order.SetGetbIOC);

                            fgcOrderStatus.SetData(count, "DisclosedQuantity", GetVal(orderrw, "DisclosedQuantity", Ord).ToString());

                            fgcOrderStatus.SetData(count, "ErrorMessages", GetVal(orderrw, "ErrorMessages", Ord).ToString());

                            fgcOrderStatus.SetData(count, "VenueScripCode", GetVal(orderrw, "VenueScripCode", Ord).ToString());

                            if (requestTime.ToString().Trim() != "")
                            {
                                fgcOrderStatus.SetData(count, "RequestTime", requestTime.ToString("dd/MM/yyyy HH:mm:ss:fff"));
                            }
                            // Series comes from the row when present; otherwise it falls back to
                            // the series on the exchange's symbol record for the scrip code.
                            if ((GetVal(orderrw, "Series", Ord)).ToString() != "")
                            {
                                fgcOrderStatus.SetData(count, "series", GetVal(orderrw, "Series", Ord).ToString());
                            }
                            else
                            {
                                fgcOrderStatus.SetData(count, "series", sellSym.strSeries);
                            }
                            // Grid column keys such as "series" and "expDate" differ from the
                            // source field names, so both must be changed together.
                            fgcOrderStatus.SetData(count, "expDate", GetVal(orderrw, "ExpirationDate", Ord).ToString());

                            fgcOrderStatus.SetData(count, "strikePrice", GetVal(orderrw, "StrikePrice", Ord).ToString());

                            fgcOrderStatus.SetData(count, "callPut", GetVal(orderrw, "CallPut", Ord).ToString());

                            fgcOrderStatus.SetData(count, "style", GetVal(orderrw, "Style", Ord).ToString());

                            count++;
                        }
                    }
                }
                fgcOrderStatus.WordWrap = true;
                // WordWrap lets long error messages wrap; AutoSizeRows then resets row heights
                // over the fixed range given by its arguments, not the whole grid.
                fgcOrderStatus.AutoSizeRows(1, 2, 50, 4, 1, C1.Win.C1FlexGrid.AutoSizeFlags.None);
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in filling Grid in OMS rejeced order:-" + ex.Message);
            }
        }

        #endregion Methods

        #region Events
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void fieldChooserToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The field chooser gets the grid, the default widths and the settings helper by
            // reference, so changes apply straight to this form.
            AddRemoveCols show = new AddRemoveCols();
            show.AddColumnToList(this, ref fgcOrderStatus, ref m_WidthDict, saveandrestre);
        }

        private void colorFontSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool blncolortype = false;
            // Opens the colour and font dialog for this grid modally; the call returns when the
            // user closes it.
            ColorFontSettings colorsettings = new ColorFontSettings(ref fgcOrderStatus, blncolortype);
            colorsettings.ColorFontSetFormName(this, false);
            colorsettings.ShowDialog();
        }

        /// <summary>
        /// Saves the current column layout under the same key Load uses: the form name, plus the
        /// workspace name for cascade workspaces.
        /// </summary>
        private void saveColumnSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string wrkspace = "";
            C1.Win.C1FlexGrid.Classic.C1FlexGridClassic defaultGrid = null;
            if (pWrkSpc != null && pWrkSpc.m_wrkSpcStyle.ToString() == "STYLE_CASCADE")
            {
                wrkspace = pWrkSpc.m_wrkSpcName;
            }
            // A null default grid is passed, and the settings file is closed right after saving.
            saveandrestre.Save(this, fgcOrderStatus, defaultGrid, false, wrkspace);
            saveandrestre.CloseFile();
        }

        private void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExporttoExcel(fgcOrderStatus);
        }

        /// <summary>
        /// Enter anywhere on the form closes both drop-downs and runs the query; Escape closes the
        /// form. Returning true consumes the key so the focused control never sees it, and an
        /// exception makes the key count as unhandled.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                if (keyData == Keys.Return)
                {
                    cmbTradeCode.DroppedDown = false;
                    sendOrderStatusQuery();
                    cmbVenue.DroppedDown = false;
                    return true;
                }
                if (keyData == Keys.Escape)
                {
                    this.Close();
                    return true;
                }
                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        private void fgcOrderStatus_Click(object sender, EventArgs e)
        {
        }

        #endregion Events

        private void cmbVenue_KeyDown(object sender, KeyEventArgs e)
        {
            // Same behaviour as the client-code combo: any key other than Escape or Enter opens
            // the list when it has items.
            if (e.KeyCode != Keys.Escape && cmbVenue.Items.Count > 0 && !cmbVenue.DroppedDown && e.KeyCode != Keys.Return)
            {
                cmbVenue.DroppedDown = true;
            }
        }

        /// <summary>
        /// Refills the symbol filter for the selected exchange. It always starts from "ALL" alone;
        /// an exchange not in CurrentExchanges returns early and leaves only that entry.
        /// </summary>
        private void cmbVenue_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbSymbol.Items.Clear();
            cmbSymbol.Items.Add("ALL");
            cmbSymbol.Enabled = true;
            cmbSymbol.SelectedIndex = 0;
            venue = cmbVenue.SelectedItem.ToString();
            ExchangeHelper exgHelp;
            if (MdiTrading.CurrentExchanges.ContainsKey(venue))
            {
                exgHelp = MdiTrading.CurrentExchanges[venue];
            }
            else return;
            // A venue name ending in "ALL" disables the symbol filter, leaving just "ALL".
            if (venue.EndsWith("ALL"))
            {
                cmbSymbol.Enabled = false; return;
            }
            // CM and MF exchanges load the CM symbol list; FO exchanges other than BSEFO load the
            // FO list; any other type keeps only "ALL".
            if (exgHelp.SetGetExgType.Equals("CM") || exgHelp.SetGetExgType.Equals("MF"))
            {
                exgHelp.GetSymbolList(ref cmbSymbol, "CM", true);
            }
            else if (exgHelp.SetGetExgType.Equals("FO") && venue != "BSEFO")
            {
                exgHelp.GetSymbolList(ref cmbSymbol, "FO", true);
            }
            // Re-selects the first entry after the list is refilled.
            cmbSymbol.SelectedIndex = 0;
        }

        private void mnuCopyToExcel_Click(object sender, EventArgs e)
        {
            // Hands the grid to the shared copy routine, which uses the grid's current contents.
            CommonModule.CopyToExcel(ref fgcOrderStatus);
        }

        /// <summary>
        /// Wired to cmbTradeCode.TextChanged in InitializeComponent; uppercases the typed text and
        /// puts the caret back where it was.
        /// </summary>
        private void cmbTradeCode_TextChanged_1(object sender, EventArgs e)
        {
            ComboBox cbo = (ComboBox)sender;
            int caretPostion = cbo.SelectionStart;
            cbo.Text = cbo.Text.ToUpper();
            cbo.SelectionStart = caretPostion;
        }

        /// <summary>
        /// Rows visible just before a scroll, captured by BeforeScroll and used by AfterScroll.
        /// </summary>
        private int top;
        private int bottom;
        private void fgcOrderStatus_BeforeScroll(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
        {
            top = fgcOrderStatus.TopRow;
            bottom = fgcOrderStatus.BottomRow;
        }

        private void fgcOrderStatus_AfterScroll(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
        {
            // Re-fits the heights of the rows that were visible before the scroll; skipped when
            // either bound is -1.
            if (top > -1 && bottom > -1)
            {
                fgcOrderStatus.AutoSizeRows(top, 2, bottom, 4, 1, C1.Win.C1FlexGrid.AutoSizeFlags.None);
            }
        }
    }
}
