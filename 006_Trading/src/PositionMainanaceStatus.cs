/*
 * Lets a user filter position-maintenance records, fetch them from the OMS service and act on a
 * selected row. SendQuery first calls SetFilterDetails, which copies the client code, status and
 * buy/sell combos and the fields of a hosted UserCtrlAddInstrument into m_OrderFilterClass.
 * SendQuery then normalises those values into m_ordStatusInfo, packs them into a delimited
 * parameter string and sends it as a general report request. A successful reply resets the grid
 * and m_OrdBookInfo, and SetOrderBookInfo turns each result row into an OrderInfo that
 * FillOrderStatusData writes into the grid. The context menu reads m_OrdBookInfo by the selected
 * row's ReqId, either to open a frmExercise window or to send a cancel request. The methods that
 * touch controls first move themselves onto the UI thread with BeginInvoke.
 */
namespace Trading
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
    using System.Collections.Generic;
    using System.Data;

    public class PositionMainanaceStatus :System.Windows.Forms.Form 
	{
		/// <summary>
		/// Designer container that owns contextMenuStrip1; Dispose releases it along with the form.
		/// </summary>
		private System.ComponentModel.IContainer components;
        /// <summary>
        /// Column layout (23 columns) and styles come from the form's resources; row 0 is the fixed
        /// header, so data rows start at 1 and "Rows = 1" empties the grid.
        /// </summary>
        public C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcPositionMaintanance;
        internal System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label5;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.Label Label3;
        private System.Windows.Forms.Button btnQuery;
        internal System.Windows.Forms.ComboBox cmbStatus;
        internal System.Windows.Forms.ComboBox cmbBuySell;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel panel4;
        internal System.Windows.Forms.ComboBox comboBox1;
        internal System.Windows.Forms.Label Label1;
        internal System.Windows.Forms.ComboBox cmbVenue;
        internal System.Windows.Forms.Label Label20;
        private System.Windows.Forms.Label lblClientCode;
        private System.Windows.Forms.ComboBox cmbTradeCode;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem mnuModify;
        private ToolStripMenuItem MnuCancel;
        private ToolStripMenuItem saveFormSettingsToolStripMenuItem;
        /// <summary>
        /// Instrument selector hosted in panel3, created lazily by the Load handler or
        /// SetFilterDetails, whichever runs first; it supplies exchange, symbol, series, expiry,
        /// strike, option type and instrument type.
        /// </summary>
        private UserCtrlAddInstrument obj;
        /// <summary>
        /// Rebuilt on every SendQuery and used only to assemble that query's parameter string.
        /// </summary>
        private OrderInfo m_ordStatusInfo;
        /// <summary>
        /// Filter state for the query. The constructor seeds defaults, SetFilterDetails overwrites
        /// the UI-driven fields, and SendQuery blanks the instrument fields when no symbol is
        /// chosen.
        /// </summary>
        private OrderFilterClass m_OrderFilterClass;
        /// <summary>
        /// Parent MDI window, used for status-bar messages and as MdiParent of the exercise window.
        /// </summary>
        private MdiTrading frmMdi;
        /// <summary>
        /// At most one exercise window is kept open; the FormClosing handler sets this back to null
        /// so the next Modify creates a new one.
        /// </summary>
        private frmExercise ObjExercise;

        /// <summary>
        /// Rows of the last successful query keyed by the trimmed ReqId text; Modify and Cancel
        /// look up the selected row here using the grid's ReqId cell. It is cleared before each
        /// successful load.
        /// </summary>
        public Dictionary<string, OrderInfo> m_OrdBookInfo = new Dictionary<string, OrderInfo>();
        /// <summary>
        /// .NET numeric format string for strike prices; "0" shows no decimals, so 105.25 shows as
        /// 105. FillOrderStatusData replaces it per row from the exchange helper, and when the
        /// row's exchange is unknown the previous row's value stays.
        /// </summary>
        private string nPrecision = "0";

        /// <summary>
        /// Disposes the designer container only when called from Dispose(), not from the finalizer,
        /// then lets the base form release its handles.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the grid fills the form and the filter strip is docked at the bottom,
        /// holding panel4 (client code), panel3 (host for the instrument control) and panel2
        /// (status, buy/sell and Query).
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PositionMainanaceStatus));
            this.fgcPositionMaintanance = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuModify = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuCancel = new System.Windows.Forms.ToolStripMenuItem();
            this.saveFormSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.Label2 = new System.Windows.Forms.Label();
            this.Label3 = new System.Windows.Forms.Label();
            this.btnQuery = new System.Windows.Forms.Button();
            this.cmbStatus = new System.Windows.Forms.ComboBox();
            this.cmbBuySell = new System.Windows.Forms.ComboBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.cmbVenue = new System.Windows.Forms.ComboBox();
            this.Label20 = new System.Windows.Forms.Label();
            this.lblClientCode = new System.Windows.Forms.Label();
            this.cmbTradeCode = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.fgcPositionMaintanance)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // fgcPositionMaintanance
            // 
            this.fgcPositionMaintanance.AutoClipboard = true;
            this.fgcPositionMaintanance.AutoResize = false;
            this.fgcPositionMaintanance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.fgcPositionMaintanance.BackColorBkg = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.fgcPositionMaintanance.BackColorFixed = System.Drawing.Color.DarkGray;
            this.fgcPositionMaintanance.BackColorSel = System.Drawing.Color.LightGreen;
            this.fgcPositionMaintanance.Cols = 23;
            this.fgcPositionMaintanance.ColumnInfo = resources.GetString("fgcPositionMaintanance.ColumnInfo");
            this.fgcPositionMaintanance.ContextMenuStrip = this.contextMenuStrip1;
            this.fgcPositionMaintanance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fgcPositionMaintanance.Editable = C1.Win.C1FlexGrid.Classic.EditableSettings.DefaultEditable;
            this.fgcPositionMaintanance.Ellipsis = C1.Win.C1FlexGrid.Classic.EllipsisSettings.ShowCursor;
            this.fgcPositionMaintanance.ExplorerBar = C1.Win.C1FlexGrid.Classic.ExplorerBarSettings.Sorting;
            this.fgcPositionMaintanance.FixedCols = 0;
            this.fgcPositionMaintanance.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgcPositionMaintanance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fgcPositionMaintanance.ForeColorSel = System.Drawing.SystemColors.ControlDarkDark;
            this.fgcPositionMaintanance.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.fgcPositionMaintanance.Location = new System.Drawing.Point(0, 0);
            this.fgcPositionMaintanance.Name = "fgcPositionMaintanance";
            this.fgcPositionMaintanance.NodeClosedPicture = null;
            this.fgcPositionMaintanance.NodeOpenPicture = null;
            this.fgcPositionMaintanance.OutlineCol = -1;
            this.fgcPositionMaintanance.Rows = 1;
            this.fgcPositionMaintanance.SelectionMode = C1.Win.C1FlexGrid.Classic.SelModeSettings.List;
            this.fgcPositionMaintanance.Size = new System.Drawing.Size(874, 224);
            this.fgcPositionMaintanance.StyleInfo = resources.GetString("fgcPositionMaintanance.StyleInfo");
            this.fgcPositionMaintanance.TabIndex = 22;
            this.fgcPositionMaintanance.TreeColor = System.Drawing.Color.DarkGray;
            this.fgcPositionMaintanance.MouseDown += new System.Windows.Forms.MouseEventHandler(this.fgcPositionMaintanance_MouseDown);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuModify,
            this.MnuCancel,
            this.saveFormSettingsToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(175, 70);
            // 
            // mnuModify
            // 
            this.mnuModify.Name = "mnuModify";
            this.mnuModify.Size = new System.Drawing.Size(174, 22);
            this.mnuModify.Text = "Modify";
            this.mnuModify.Click += new System.EventHandler(this.mnuModify_Click);
            // 
            // MnuCancel
            // 
            this.MnuCancel.Name = "MnuCancel";
            this.MnuCancel.Size = new System.Drawing.Size(174, 22);
            this.MnuCancel.Text = "Cancel";
            this.MnuCancel.Click += new System.EventHandler(this.MnuCancel_Click);
            // 
            // saveFormSettingsToolStripMenuItem
            // 
            this.saveFormSettingsToolStripMenuItem.Name = "saveFormSettingsToolStripMenuItem";
            this.saveFormSettingsToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.saveFormSettingsToolStripMenuItem.Text = "Save Form Settings";
            this.saveFormSettingsToolStripMenuItem.Click += new System.EventHandler(this.saveFormSettingsToolStripMenu_Click);
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.Transparent;
            this.pnlTop.Controls.Add(this.panel2);
            this.pnlTop.Controls.Add(this.panel3);
            this.pnlTop.Controls.Add(this.panel4);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlTop.Location = new System.Drawing.Point(0, 224);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(874, 45);
            this.pnlTop.TabIndex = 288;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.Control;
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.Label2);
            this.panel2.Controls.Add(this.Label3);
            this.panel2.Controls.Add(this.btnQuery);
            this.panel2.Controls.Add(this.cmbStatus);
            this.panel2.Controls.Add(this.cmbBuySell);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(626, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(248, 45);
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
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.BackColor = System.Drawing.Color.Transparent;
            this.Label2.Location = new System.Drawing.Point(9, 1);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(38, 13);
            this.Label2.TabIndex = 282;
            this.Label2.Text = "Status";
            // 
            // Label3
            // 
            this.Label3.AutoSize = true;
            this.Label3.BackColor = System.Drawing.Color.Transparent;
            this.Label3.Location = new System.Drawing.Point(103, 1);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(45, 13);
            this.Label3.TabIndex = 282;
            this.Label3.Text = "Buy/Sell";
            // 
            // btnQuery
            // 
            this.btnQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnQuery.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnQuery.Location = new System.Drawing.Point(200, 15);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(45, 23);
            this.btnQuery.TabIndex = 14;
            this.btnQuery.Text = "&Query";
            this.btnQuery.UseVisualStyleBackColor = false;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // cmbStatus
            // 
            this.cmbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStatus.FormattingEnabled = true;
            this.cmbStatus.Items.AddRange(new object[] {
            "ALL",
            "PEND",
            "CAN",
            "CONF"});
            this.cmbStatus.Location = new System.Drawing.Point(9, 16);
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
            this.cmbBuySell.Location = new System.Drawing.Point(106, 16);
            this.cmbBuySell.Name = "cmbBuySell";
            this.cmbBuySell.Size = new System.Drawing.Size(76, 21);
            this.cmbBuySell.TabIndex = 12;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.SystemColors.Control;
            this.panel3.Controls.Add(this.label6);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Location = new System.Drawing.Point(79, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(547, 45);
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
            // PositionMainanaceStatus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(874, 269);
            this.Controls.Add(this.fgcPositionMaintanance);
            this.Controls.Add(this.pnlTop);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "PositionMainanaceStatus";
            this.Text = "Position Mainanace Status";
            this.Load += new System.EventHandler(this.PositionMainanaceStatus_Load);
            ((System.ComponentModel.ISupportInitialize)(this.fgcPositionMaintanance)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// The constructor must run InitializeComponent before touching the combos, because the
        /// combos are created there.
        /// </summary>
        public PositionMainanaceStatus(MdiTrading frm)
		{
			InitializeComponent();
            frmMdi = frm;

            // Price condition, product type, channel and client type have no control on this form,
            // so they keep these "ALL" values; SendQuery turns product type and channel "ALL" into
            // 0.
            m_OrderFilterClass = new OrderFilterClass();
            m_OrderFilterClass.SetGetBuySell = "ALL";
            m_OrderFilterClass.SetGetPriceCondition = "ALL";
            m_OrderFilterClass.SetGetProductType = "ALL";
            m_OrderFilterClass.SetGetChannel = "ALL";
            m_OrderFilterClass.SetGetClientType = "ALL";
            // Selecting index 0 ("ALL") in both combos means SelectedItem is never null when
            // SetFilterDetails reads it.
            this.cmbStatus.SelectedIndex = 0;
            this.cmbBuySell.SelectedIndex = 0;

		}

        /// <summary>
        /// Adds the instrument control once; the null check stops a second Load or an earlier
        /// SetFilterDetails from adding a duplicate.
        /// </summary>
        private void PositionMainanaceStatus_Load(object sender, EventArgs e)
        {
            if (obj == null)
            {
                obj = new UserCtrlAddInstrument();
                obj.DisableSeries = false;
                this.panel3.Controls.Add(obj);
            }
        }

        private void btnQuery_Click(object sender, System.EventArgs e)
        {
            SendQuery();
        }

        private delegate void DoFilterDetailsDelegate(ref OrderFilterClass FilterDetails);
        /// <summary>
        /// Copies the current UI selections into the given filter. Off the UI thread it queues
        /// itself and returns at once. SendQuery marshals before calling it, so from there it runs
        /// on the UI thread and the filter is filled before SendQuery reads it.
        /// </summary>
        private void SetFilterDetails(ref OrderFilterClass FilterDetails)
        {

            if (this.InvokeRequired)
            {
                DoFilterDetailsDelegate del = new DoFilterDetailsDelegate(SetFilterDetails);
                this.BeginInvoke(del, new object[] { FilterDetails });
                return;
            }

            // Guards against being called before Load has created the instrument control.
            if (obj == null)
            {
                obj = new UserCtrlAddInstrument();
                obj.DisableSeries = false;
                this.panel3.Controls.Add(obj);
            }

            // The client code combo is editable, so whatever text is typed is used as-is,
            // including empty.
            FilterDetails.SetGetUserCode = cmbTradeCode.Text;
            FilterDetails.SetGetOrdStatus = cmbStatus.SelectedItem.ToString();
            FilterDetails.SetGetBuySell = cmbBuySell.SelectedItem.ToString();
            // The exchange text picks which symbol combo to read: BSE, NSE and NSEMF each have
            // their own list, and any other text falls back to the generic cmbSymbol.
            FilterDetails.SetGetExchange = obj.cmbExchange.Text;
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
            else
            {
                FilterDetails.SetGetSymbol = obj.cmbSymbol.Text;
            }
          
            FilterDetails.SetGetSeries = obj.cmbSeries.Text;
            // Blank or "ALL" expiry, in any letter case, becomes an empty string; for example "
            // all " upper-cases and trims to "ALL", so the expiry is cleared. Any other text is
            // kept trimmed in its original case.
            if (obj.cmbDate.Text != null)
            {
                string strDate = obj.cmbDate.Text.ToUpper().Trim();
                if (!strDate.Equals("") && !strDate.Equals("ALL"))
                { FilterDetails.SetGetExpdate = obj.cmbDate.Text.Trim().ToString(); }
                else { FilterDetails.SetGetExpdate = ""; }
            }

            // Strike, option type and instrument type are copied raw; SendQuery maps "ALL" and
            // blanks to single spaces.
            FilterDetails.SetGetStrikePrice =obj.cmbStrike.Text;
          
            FilterDetails.SetGetStrikePrice = obj.cmbStrike.Text; 
            FilterDetails.SetGetOptType = obj.cmbOptType.Text;
            FilterDetails.SetGetInstType = obj.cmbInstType.Text; 
        }

        private delegate void SendQueryDelegate();
        /// <summary>
        /// Builds and sends the report query, then loads the reply into the grid. Like the other UI
        /// methods it first reposts itself to the UI thread with BeginInvoke, because it reads
        /// controls and rewrites the grid.
        /// </summary>
        private void SendQuery()
        {

            if (this.InvokeRequired)
            {
                SendQueryDelegate del = new SendQueryDelegate(SendQuery);
                this.BeginInvoke(del);
                return;
            }


            // Must run first: every later step reads the filter this call fills.
            this.SetFilterDetails(ref m_OrderFilterClass);

            string strOrdStaus = "";

            // A new OrderInfo per query, so nothing from the previous query's values carries into
            // this parameter string.
            m_ordStatusInfo = new OrderInfo();

            try
            {
                // The entering user is always the logged-in user; the ordering client is the
                // client code text from the filter.
                m_ordStatusInfo.SetGetOrdering_User_id = MdiTrading.UserDetails.m_UserCode;
                m_ordStatusInfo.SetGetOrdering_client_id = m_OrderFilterClass.SetGetUserCode;

                // "ALL" or empty becomes a single space, the placeholder this request uses for "no
                // filter".
                if (m_OrderFilterClass.SetGetExchange != null)
                {
                    string strEx = m_OrderFilterClass.SetGetExchange;
                    if (strEx.Equals("ALL") || strEx.Equals(""))
                        m_ordStatusInfo.SetGetExchange = " ";
                    else
                        m_ordStatusInfo.SetGetExchange = strEx;
                }
                // With no symbol, or "ALL", every instrument detail in the filter is set to a
                // space, so the later steps send placeholders. For example, symbol "ALL" sets the
                // expiry to " ", which trims to "" and so is never converted to a date.
                if (m_OrderFilterClass.SetGetSymbol != null)
                {
                    string strScrip = m_OrderFilterClass.SetGetSymbol;
                    if (strScrip.Equals("ALL") || strScrip.Equals(""))
                    {
                        strScrip = "";
                        m_OrderFilterClass.SetGetSeries = " ";
                        m_OrderFilterClass.SetGetScripCode = " ";
                        m_OrderFilterClass.SetGetInstType = " ";
                        m_OrderFilterClass.SetGetExpdate = " ";
                        m_OrderFilterClass.SetGetStrikePrice = " ";
                        m_OrderFilterClass.SetGetOptType = " ";
                    }
                    m_ordStatusInfo.SetGetLookup_symbol = strScrip;
                }

                // Instrument type is upper-cased and trimmed before the "ALL" test, so "all" and "
                // ALL " also become a space.
                if (m_OrderFilterClass.SetGetInstType != null)
                {
                    string strInsType = m_OrderFilterClass.SetGetInstType.ToUpper().Trim();
                    if (strInsType.Equals("ALL") || strInsType.Equals(""))
                        m_ordStatusInfo.SetGetInstType = " ";
                    else
                        m_ordStatusInfo.SetGetInstType = strInsType;
                }
                else
                    m_ordStatusInfo.SetGetInstType = " ";

                // Non-empty expiry text is parsed with Convert.ToDateTime under the current
                // culture and stored as a date-only string; text that does not parse throws and
                // ends in the catch below. Empty text leaves the expiry unset.
                if (m_OrderFilterClass.SetGetExpdate != null)
                {
                    string strExpDate = m_OrderFilterClass.SetGetExpdate.ToUpper().Trim();
                    if (!strExpDate.Equals(""))
                        m_ordStatusInfo.SetGetExpDate = System.Convert.ToDateTime(strExpDate.Trim()).Date.ToString();
                }


                if (m_OrderFilterClass.SetGetStrikePrice != null)
                {
                    string strStrPrice = m_OrderFilterClass.SetGetStrikePrice.ToUpper().Trim();
                    if (strStrPrice.Equals("ALL") || strStrPrice.Equals(""))
                        m_ordStatusInfo.SetGetStrikePrice = " ";
                    else
                        m_ordStatusInfo.SetGetStrikePrice = strStrPrice;
                }
                else
                    m_ordStatusInfo.SetGetStrikePrice = " ";

                // A two-letter option type is split by position: "CE" gives call/put "C" and style
                // "E". Text shorter than two characters, "ALL" or null sends a space for both.
                if (m_OrderFilterClass.SetGetOptType != null)
                {
                    string strOpt = m_OrderFilterClass.SetGetOptType.ToUpper().Trim();

                    if (strOpt.Length >= 2 && !strOpt.Equals("ALL"))
                    {
                        m_ordStatusInfo.SetGetCallPut = strOpt.Substring(0, 1);
                        m_ordStatusInfo.SetGetStyle = strOpt.Substring(1, 1);
                    }
                    else
                    {
                        m_ordStatusInfo.SetGetCallPut = " ";
                        m_ordStatusInfo.SetGetStyle = " ";
                    }
                }
                else
                {
                    m_ordStatusInfo.SetGetCallPut = " ";
                    m_ordStatusInfo.SetGetStyle = " ";
                }

                // "ALL" becomes 0, any other value is passed on as upper-cased text. This form
                // only ever sets product type to "ALL", in the constructor.
                if (m_OrderFilterClass.SetGetProductType != null)
                {
                    string strProTy = m_OrderFilterClass.SetGetProductType.ToUpper().Trim();
                    if (strProTy.Equals("ALL"))
                        m_ordStatusInfo.SetGetProduct_type = 0;
                    else
                        m_ordStatusInfo.SetGetProduct_type = strProTy;
                }
                else
                    m_ordStatusInfo.SetGetProduct_type = 0;
               
                // The status combo text (ALL, PEND, CAN or CONF) is stored upper-cased, and the
                // parameter string later reads it back through an int cast.
                if (m_OrderFilterClass.SetGetOrdStatus != null)
                {
                    strOrdStaus = m_OrderFilterClass.SetGetOrdStatus.ToUpper();
                    m_ordStatusInfo.SetGetstrOrdStatus = strOrdStaus;
                }
                else
                    m_ordStatusInfo.SetGetstrOrdStatus = 0;

                // Same mapping as product type: "ALL" becomes 0; this form never sets the channel
                // to anything else.
                if (m_OrderFilterClass.SetGetChannel != null)
                {
                    string strChannel = m_OrderFilterClass.SetGetChannel.ToUpper().Trim();
                    if (strChannel.Equals("ALL"))
                        m_ordStatusInfo.SetGetChannel = 0;
                    else
                        m_ordStatusInfo.SetGetChannel = strChannel;
                }
                else
                    m_ordStatusInfo.SetGetChannel = 0;
                
                // "ALL" becomes 0, and "BUY" or "SELL" is passed on as text.
                if (m_OrderFilterClass.SetGetBuySell != null)
                {
                    string str = m_OrderFilterClass.SetGetBuySell.ToUpper().Trim();
                    if (str.Equals("ALL"))
                        m_ordStatusInfo.SetGetBuy_sell = 0;
                    else
                        m_ordStatusInfo.SetGetBuy_sell = str;
                }
                else
                    m_ordStatusInfo.SetGetBuy_sell = 0;

                // A blank or "ALL" scrip code becomes a space; this is the case whenever the
                // symbol is ALL or empty, because the symbol step above blanks the scrip code.
                if (m_OrderFilterClass.SetGetScripCode != null)
                {
                    if ((m_OrderFilterClass.SetGetScripCode.ToString().Trim() == "") || (m_OrderFilterClass.SetGetScripCode.ToString().Trim() == ("ALL")))
                    {
                        m_ordStatusInfo.SetGetScripCode = " ";
                    }
                    else
                    {
                        m_ordStatusInfo.SetGetScripCode = m_ordStatusInfo.SetGetScripCode;
                    }
                }
                else
                    m_ordStatusInfo.SetGetScripCode = " ";

                // The request is built from the messaging factory and carries the session key from
                // the MDI window plus fixed method-name and message-type codes.
                OMSMessagingAPI.Messages.Report.Request.OMSGeneralReportRequestDTO ordStatusReq = OMSMessagingAPI.Messages.OMSDTOFactory.getInstance().oMSGeneralReportRequestDTO();
                ordStatusReq.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
                ordStatusReq.setMethodName(45);
                ordStatusReq.getDTOHeader().setMessageType(83);
                ordStatusReq.setInitRequest(true);
                // The parameter string is laid out as "defaultDB", char 30, the procedure name,
                // char 29, then one entry per parameter: name, char 31, value, char 30. For
                // example, client ABC adds "P_OrderingUsercode", char 31, "ABC", char 30. Empty
                // values go out as a single space, and the from/to dates and the MISC fields are
                // always a space.
                string strParam = "defaultDB" + ((char)30) +
                    "FLIP_FE_REPORT_FLIP_SPGETPOSITIONMAINTANANCEREPORT" + (((char)29).ToString()) +

                    "p_EnteringUsercode" + ((char)31) + ((m_ordStatusInfo.SetGetOrdering_User_id.Trim() == "") ? " " : m_ordStatusInfo.SetGetOrdering_User_id.Trim()) +
                    ((char)30) + "P_OrderingUsercode" + ((char)31) + ((m_ordStatusInfo.SetGetOrdering_client_id.Trim() == "") ? " " : m_ordStatusInfo.SetGetOrdering_client_id.Trim()) +
                    ((char)30) + "P_venuecode" + ((char)31) + ((m_ordStatusInfo.SetGetExchange.Trim() == "") ? " " : m_ordStatusInfo.SetGetExchange.Trim()) +
                    ((char)30) + "p_Securitycode" + ((char)31) + ((m_ordStatusInfo.SetGetLookup_symbol.Trim() == "") ? " " : m_ordStatusInfo.SetGetLookup_symbol.Trim()) +
                    ((char)30) + "p_status" + ((char)31) + ((int)m_ordStatusInfo.SetGetstrOrdStatus) +
                    ((char)30) + "p_ProductType" + ((char)31) + (m_ordStatusInfo.SetGetProduct_type) +
                    ((char)30) + "p_BuySell" + ((char)31) + (m_ordStatusInfo.SetGetBuy_sell) +
                    ((char)30) + "p_Channel" + ((char)31) + ((int)m_ordStatusInfo.SetGetChannel) +
                    ((char)30) + "p_FromDate" + ((char)31) + ( " ") +
                    ((char)30) + "p_ToDate" + ((char)31) + ( " ") +
                    ((char)30) + "p_InstrumentType" + ((char)31) + ((m_ordStatusInfo.SetGetInstType == "") ? " " : m_ordStatusInfo.SetGetInstType) +
                    ((char)30) + "p_ExpirationDate" + ((char)31) + (((DateTime)m_ordStatusInfo.SetGetExpDate == DateTime.MinValue) ? " " : m_ordStatusInfo.SetGetExpDate.ToString().Trim()) +
                    ((char)30) + "p_CallPut" + ((char)31) + (m_ordStatusInfo.SetGetCallPut) +
                    ((char)30) + "p_Style" + ((char)31) + (m_ordStatusInfo.SetGetStyle) +
                    ((char)30) + "p_StrikePrice" + ((char)31) + (m_ordStatusInfo.SetGetStrikePrice) +
                    ((char)30) + "p_venuescripcode" + ((char)31) + (m_ordStatusInfo.SetGetScripCode) +
                    ((char)30) + "P_DEALERROLEID" + ((char)31) + (MdiTrading.UserDetails.GetRoleID()) +
                    ((char)30) + "P_MISC1" + ((char)31) + (" ") +
                    ((char)30) + "P_MISC2" + ((char)31) + (" ") +
                    ((char)30) + "P_MISC3" + ((char)31) + (" ") + ((char)30);


                // The service call is synchronous, so the UI thread waits for the reply.
                ordStatusReq.setGeneralReportStr(strParam);
                OMSMessagingAPI.Messages.Report.Response.ReportResponse resGenRes = (OMSMessagingAPI.Messages.Report.Response.ReportResponse)MdiTrading.ltOMSService.oMSGeneralReportRequestDTO(ordStatusReq);


                // Error code 0 means success: the grid is reset to its header row and the
                // dictionary is cleared before filling, so results from one query never pile onto
                // the previous one.
                if (resGenRes.getDTOHeader().getErrorCode() == 0)
                {
                    DataTable tbl = resGenRes.getDataset().Tables["Result"];
                    fgcPositionMaintanance.Rows = 1;
                    m_OrdBookInfo.Clear();
                    SetOrderBookInfo(tbl);
                }
                else
                    if (resGenRes.getDTOHeader().getErrorCode() > 0)
                    {
                        fgcPositionMaintanance.DataSource = null;
                        fgcPositionMaintanance.Rows = 1;
                        if (MdiTrading.ErrCodes.m_Errorcode.ContainsKey(resGenRes.getDTOHeader().getErrorCode()))
                        {
                            if (resGenRes.getDTOHeader().getErrorCode() != 6004)
                            {

                                MessageBox.Show(MdiTrading.ErrCodes.m_Errorcode[resGenRes.getDTOHeader().getErrorCode()], MdiTrading.resources.GetString("message29"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                            }
                            frmMdi.SetStausMessage(MdiTrading.ErrCodes.m_Errorcode[resGenRes.getDTOHeader().getErrorCode()], Color.Red);
                        }
                        else
                        {
                            frmMdi.SetStausMessage(MdiTrading.resources.GetString("No data corresponding to the query"));
                        }
                    }
                // When data arrived, row 1 column 1 is selected so keyboard focus lands on the
                // first record.
                if (fgcPositionMaintanance.Rows > 1)
                {
                    fgcPositionMaintanance.Select(1, 1);
                    fgcPositionMaintanance.Focus();
                }
            }
            catch (Exception)
            {
                // Any failure while building, sending or loading ends here, and the exception is
                // not rethrown. The grid is emptied and the user sees only the "no data" status.
                fgcPositionMaintanance.DataSource = null;
                fgcPositionMaintanance.Rows = 1;
                frmMdi.SetStausMessage(MdiTrading.resources.GetString("No data corresponding to the query"));
                return;
            }

        }

        /// <summary>
        /// Converts each result row into an OrderInfo, records it in m_OrdBookInfo and inserts it
        /// at grid row 1. Each row pushes the previous ones down, so table rows A, B, C end up in
        /// the grid as C, B, A.
        /// </summary>
        public void SetOrderBookInfo(DataTable OrdDataTable)
        {
            try
            {
                double orderQty = 0, buyQty = 0, sellQty = 0;

                System.Data.DataTable tbl = OrdDataTable;

                foreach (DataRow dRow in tbl.Rows)
                {
                    OrderInfo ordInfo = new OrderInfo();

                    ordInfo.SetGetLogin_id = MdiTrading.UserDetails.m_UserCode;

                    // GetVal returns "" for a missing or null REQID, and long.Parse then throws.
                    // The catch logs it and stops the loop, but rows already added stay in the
                    // grid and dictionary.
                    ordInfo.SetGetReqId = long.Parse(GetVal(dRow, "REQID", tbl).ToString());
                    ordInfo.SetGetOrdering_User_id = GetVal(dRow, "EnteringUserCode", tbl).ToString();
                    ordInfo.SetGetOrdering_client_id = GetVal(dRow, "OrderingUserCode", tbl).ToString();
                    ordInfo.SetGetProduct_type = GetVal(dRow, "ProductType", tbl).ToString();
                    
                    ordInfo.SetGetTradingSession = GetVal(dRow, "MARKETPHASE", tbl).ToString();
                    ordInfo.SetGetExchange = GetVal(dRow, "VenueCode", tbl).ToString();
                    ordInfo.SetGetLookup_symbol = GetVal(dRow, "SecurityCode", tbl).ToString();
                    
                    ordInfo.SetGetSegment = GetVal(dRow, "Segment", tbl);
                    ordInfo.SetGetInstType = GetVal(dRow, "InstrumentType", tbl).ToString();
                    ordInfo.SetGetSeries = GetVal(dRow, "Series", tbl).ToString();
                    ordInfo.SetGetStrikePrice = GetVal(dRow, "StrikePrice", tbl).ToString();
                    ordInfo.SetGetExpDate = GetVal(dRow, "ExpirationDate", tbl);
                    ordInfo.SetGetCallPut = GetVal(dRow, "CallPut", tbl).ToString();
                    ordInfo.SetGetStyle = GetVal(dRow, "Style", tbl).ToString();
                    ordInfo.SetGetQty = GetVal(dRow, "Quantity", tbl);
                    ordInfo.SetGetPrice = GetVal(dRow, "Price", tbl).ToString();
                    ordInfo.SetGetScripCode = GetVal(dRow, "VenueScripCode", tbl).ToString();
                    ordInfo.SetGetBuy_sell = GetVal(dRow, "BuyorSell", tbl).ToString();
                    ordInfo.SetGetstrOrdStatus = GetVal(dRow, "Status", tbl).ToString();
                    
                    if (((int)ordInfo.SetGetstrOrdStatus == 6) || ((int)ordInfo.SetGetstrOrdStatus == 7) || ((int)ordInfo.SetGetstrOrdStatus == 9))
                    {
                        ordInfo.SetGetPendingQty = "0";
                    }
                    
                    ordInfo.SetGetOrderReplyTime = GetVal(dRow, "OrderReplyTime", tbl).ToString();
                    ordInfo.SetGetChannel = GetVal(dRow, "Channel", tbl).ToString();
                    ordInfo.SetGetOrderID = GetVal(dRow, "OrderID", tbl).ToString();
                    ordInfo.SetGetCustodianID = GetVal(dRow, "CUSTODIANID", tbl).ToString();
                    ordInfo.SetGetorder_source = GetVal(dRow, "ORDERSOURCE", tbl).ToString();
                    ordInfo.SetGetUserRemarks = GetVal(dRow, "REMARKS", tbl).ToString();
                    
                    ordInfo.SetGetOrderType = GetVal(dRow, "OrderType", tbl).ToString();
                    ordInfo.SetGetMarketPhase = GetVal(dRow, "MarketPhase", tbl).ToString();
                    ordInfo.SetGetRequestType = GetVal(dRow, "RequestType", tbl).ToString();
                    ordInfo.SetGetPendingModify = GetVal(dRow, "PendingModify", tbl).ToString();

                    // Same trimmed text form of the ReqId that the menu handlers later get back
                    // from the grid's ReqId cell.
                    string reqID = ordInfo.SetGetReqId.ToString().Trim();

                    if ((int)ordInfo.SetGetBuy_sell == 1)
                    {
                        double.TryParse(GetVal(dRow, "Quantity", tbl).ToString(), out orderQty);
                        buyQty = buyQty + orderQty;
                    }
                    else if ((int)ordInfo.SetGetBuy_sell == 2)
                    {
                        double.TryParse(GetVal(dRow, "Quantity", tbl).ToString(), out orderQty);
                        sellQty = sellQty + orderQty;
                    }

                    // For a duplicate ReqId the first OrderInfo is kept, but the grid still gets a
                    // row for each copy, and all of those rows resolve to the first entry.
                    if (!m_OrdBookInfo.ContainsKey(reqID))
                    {
                        m_OrdBookInfo.Add(reqID, ordInfo);
                    }


                    // Passing true makes FillOrderStatusData insert a new row, ignoring the row
                    // number given.
                    FillOrderStatusData(ordInfo, 1, true);
                }
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Orderstatus  Query replay updation exception  " + ex.Message);
            }
        }

       

        /// <summary>
        /// Returns the column's value, or "" when the table has no such column or the cell is
        /// DBNull, so callers call ToString directly on the result.
        /// </summary>
        private object GetVal(DataRow rw, string fieldName, DataTable productDtable)
        {
            
            object val = null;
            string strNull = "";

            if (productDtable.Columns.Contains(fieldName))
            {
                if (rw[fieldName] != System.DBNull.Value)
                {
                    val = rw[fieldName];
                    return val;
                }
                else
                {
                    val = strNull;
                    return val;
                }
            }
            else
            {
                val = strNull;
                return val;
            }
        }

        private delegate void DoStatusUpdateDelegate(OrderInfo Ordinfo, int RowNo, bool b_Createnew);

        /// <summary>
        /// Writes one OrderInfo into a grid row by column name. When b_Createnew is true it inserts
        /// a new row at position 1 and writes there, whatever RowNo was. Off the UI thread it
        /// reposts itself with BeginInvoke. Any exception is logged and that row is left partly
        /// filled.
        /// </summary>
        private void FillOrderStatusData(OrderInfo Ordinfo, int RowNo, bool b_Createnew)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    DoStatusUpdateDelegate del = new DoStatusUpdateDelegate(FillOrderStatusData);
                    this.BeginInvoke(del, new object[] { Ordinfo, RowNo, b_Createnew });
                    return;
                }


                if (b_Createnew)
                {
                    RowNo = 1;
                    fgcPositionMaintanance.AddItem("", RowNo);
                }

                // Strike price precision depends on the row's exchange; the helper is consulted
                // only when that exchange is in the MDI window's current exchange map.
                if (MdiTrading.CurrentExchanges.ContainsKey(Ordinfo.SetGetExchange.ToString()))
                {
                    ExchangeHelper exchangeHelper = MdiTrading.CurrentExchanges[Ordinfo.SetGetExchange];
                    if (exchangeHelper != null)
                    {
                        nPrecision = exchangeHelper.GetPrecision();
                    }
                }

                fgcPositionMaintanance.SetData(RowNo, "ReqId", Ordinfo.SetGetReqId);
                fgcPositionMaintanance.SetData(RowNo, "status", Ordinfo.SetGetstrOrdStatus);
                // Status cells whose numeric status is not 1, 3 or 5 get a yellow background.
                if (((int)Ordinfo.SetGetstrOrdStatus != 3) && ((int)Ordinfo.SetGetstrOrdStatus != 5) && ((int)Ordinfo.SetGetstrOrdStatus != 1))
                {                    
                    C1.Win.C1FlexGrid.CellStyle columnStyle = fgcPositionMaintanance.Styles.Add("ColumnColor");
                    columnStyle.BackColor = System.Drawing.Color.Yellow;
                    fgcPositionMaintanance.SetCellStyle(RowNo, fgcPositionMaintanance.ColumnCollection.IndexOf("status"), columnStyle);
                }

                fgcPositionMaintanance.SetData(RowNo, "exchange", Ordinfo.SetGetExchange);
                fgcPositionMaintanance.SetData(RowNo, "orderQty", Ordinfo.SetGetQty );
                fgcPositionMaintanance.SetData(RowNo, "symbol", Ordinfo.SetGetLookup_symbol);
                fgcPositionMaintanance.SetData(RowNo, "ordID", Ordinfo.SetGetOrderID);
                
                fgcPositionMaintanance.SetData(RowNo, "clientID", Ordinfo.SetGetOrdering_client_id);
                fgcPositionMaintanance.SetData(RowNo, "ordUserId", Ordinfo.SetGetOrdering_User_id);
                fgcPositionMaintanance.SetData(RowNo, "product", Ordinfo.SetGetProduct_type);
                fgcPositionMaintanance.SetData(RowNo, "custodianid", Ordinfo.SetGetCustodianID);

                // A reply time is parsed with DateTime.Parse and shown as day/month/year and time
                // down to milliseconds; an empty value leaves the cell blank.
                if (Ordinfo.SetGetOrderReplyTime != null && !Ordinfo.SetGetOrderReplyTime.Trim().Equals(""))
                {
                    fgcPositionMaintanance.SetData(RowNo, "OrdReplyTime", (DateTime.Parse(Ordinfo.SetGetOrderReplyTime).ToString("dd/MM/yyyy HH:mm:ss:fff")));
                }

                fgcPositionMaintanance.SetData(RowNo, "channel", Ordinfo.SetGetChannel);
                fgcPositionMaintanance.SetData(RowNo, "OrderType", Ordinfo.SetGetOrderType);
                fgcPositionMaintanance.SetData(RowNo, "MarketPhase", Ordinfo.SetGetMarketPhase);

                fgcPositionMaintanance.SetData(RowNo, "RequestType", Ordinfo.SetGetRequestType);
                fgcPositionMaintanance.SetData(RowNo, "PendingModify", Ordinfo.SetGetPendingModify);

                fgcPositionMaintanance.SetData(RowNo, "instType", Ordinfo.SetGetInstType);
                fgcPositionMaintanance.SetData(RowNo, "callPut", Ordinfo.SetGetCallPut);
                fgcPositionMaintanance.SetData(RowNo, "style", Ordinfo.SetGetStyle); 
                
                // A strike price is shown only when above zero, formatted with nPrecision; for
                // example, a precision of "0.00" shows 100 as "100.00".
                if ((double)Ordinfo.SetGetStrikePrice > 0)
                {
                    fgcPositionMaintanance.SetData(RowNo, "strikePrice", ((double)Ordinfo.SetGetStrikePrice).ToString(nPrecision));
                }

                // Expiry is shown as the day number, the MonthType name for the month and the last
                // two digits of the year (Substring(2, 2) of a four-digit year). DateTime.MinValue
                // means no expiry, and the cell stays blank.
                if ((DateTime)Ordinfo.SetGetExpDate != DateTime.MinValue && Ordinfo.SetGetExpDate != null && !Ordinfo.SetGetExpDate.Equals(""))
                {
                    DateTime dtExpiry = (DateTime)Ordinfo.SetGetExpDate;
                    fgcPositionMaintanance.SetData(RowNo, "expDate", dtExpiry.Day.ToString() + ((MonthType)dtExpiry.Month).ToString() + dtExpiry.Year.ToString().Substring(2, 2));
                }

                fgcPositionMaintanance.SetData(RowNo, "OrderSource", Ordinfo.SetGetorder_source.ToString());
               
                if (fgcPositionMaintanance.Rows > 1)
                {
                    fgcPositionMaintanance.Focus();                   
                }


            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Orderstatus  Flex updation exception  " + ex.Message);
            }
        }



        /// <summary>
        /// Opens the exercise window for the selected data row (Row &gt; 0 skips the header). The
        /// window is filled from m_OrdBookInfo by that row's ReqId and titled "Exercise" for OPT
        /// instrument types, otherwise "Delivery". If a window is already open it is only brought
        /// to front and is not refilled with the newly selected row.
        /// </summary>
        private void mnuModify_Click(object sender, EventArgs e)
        {
            if (fgcPositionMaintanance.Row > 0 && fgcPositionMaintanance.Rows > 0)
            {
                

                if (ObjExercise == null)
                {
                    ObjExercise = new frmExercise(frmMdi);
                    frmMdi.RecalcLayout(ObjExercise);
                    ObjExercise.FillData(m_OrdBookInfo[fgcPositionMaintanance.GetData(fgcPositionMaintanance.Row, "ReqId").ToString()]);
                    ObjExercise.MdiParent = frmMdi;
                    ObjExercise.Modify = true;
                    ObjExercise.Icon = this.Icon;
                    ObjExercise.MaximizeBox = false;
                    ObjExercise.MinimizeBox = false;
                    ObjExercise.FormClosing += new FormClosingEventHandler(ObjExercise_FormClosing);
                    if (fgcPositionMaintanance.GetData(fgcPositionMaintanance.Row, "InstType").ToString().StartsWith("OPT"))
                    {
                        ObjExercise.Text = "Exercise";
                    }
                    else
                    {
                        ObjExercise.Text = "Delivery";
                    }
                    ObjExercise.Show();
                }
                else
                {
                    ObjExercise.BringToFront();
                }
            }
            
        }

        /// <summary>
        /// Clearing the field lets the next Modify create a fresh window instead of bringing a
        /// closed one to front.
        /// </summary>
        private void ObjExercise_FormClosing(object sender, FormClosingEventArgs e)
        {
            ObjExercise = null;
        }

        /// <summary>
        /// Runs before the context menu opens and enables Modify and Cancel only when the current
        /// data row's status cell text is "CONF". The header row and rows without a status disable
        /// both items.
        /// </summary>
        private void fgcPositionMaintanance_MouseDown(object sender, MouseEventArgs e)
        {
            if (fgcPositionMaintanance.Row > 0 && fgcPositionMaintanance.GetData(fgcPositionMaintanance.Row, "status") !=null)
            {
                if (fgcPositionMaintanance.GetData(fgcPositionMaintanance.Row, "status").ToString().Trim() == "CONF")
                {
                    this.mnuModify.Enabled = true;
                    this.MnuCancel.Enabled = true;
                }
                else
                {
                    this.mnuModify.Enabled = false;
                    this.MnuCancel.Enabled = false;
                }
            }
            else
            {
                this.mnuModify.Enabled = false;
                this.MnuCancel.Enabled = false;
            }            
        }

        /// <summary>
        /// Sends a position-maintenance cancel for the selected row. Venue, scrip code, quantity,
        /// product, buy/sell, order source and request id come from the stored OrderInfo; request
        /// type, market phase and order type are fixed codes.
        /// </summary>
        private void MnuCancel_Click(object sender, EventArgs e)
        {
            OrderInfo selectedOrderInfo = m_OrdBookInfo[fgcPositionMaintanance.GetData(fgcPositionMaintanance.Row, "ReqId").ToString()];

            OMSMessagingAPI.Messages.Order.Request.PositionMaintenanceReqDTO cancelExerReq = new OMSMessagingAPI.Messages.Order.Request.PositionMaintenanceReqDTO();

            OMSMessagingAPI.Messages.Order.Response.PositionMaintenanceResponseDTO cancelExerRes = new OMSMessagingAPI.Messages.Order.Response.PositionMaintenanceResponseDTO();

            cancelExerReq.setOrderingUserCode(selectedOrderInfo.SetGetOrdering_client_id.Trim());
            cancelExerReq.setVenueCode(selectedOrderInfo.SetGetExchange.Trim());
            cancelExerReq.setEnteringUserCode(MdiTrading.loginID);
            cancelExerReq.setVenueScripCode(selectedOrderInfo.SetGetScripCode);
            cancelExerReq.setQty ((double)selectedOrderInfo.SetGetQty);
            cancelExerReq.setRequestType (1);
            cancelExerReq.setMktPhaseCD (1);
            // The role ID is parsed with int.Parse; 60 and above selects channel 3, lower values
            // channel 4.
            if (int.Parse(MdiTrading.UserDetails.SetGetRoleID) >= 60)
                cancelExerReq.setChannel (3);
            else
                cancelExerReq.setChannel (4);
            cancelExerReq.setProductType ((int)selectedOrderInfo.SetGetProduct_type);
            cancelExerReq.setBuySell ((int)selectedOrderInfo.SetGetBuy_sell);
            cancelExerReq.setOrderType (37);
            cancelExerReq.setOrderSource ((int)selectedOrderInfo.SetGetorder_source);

            cancelExerReq.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
            cancelExerReq.getDTOHeader().setLoginID(MdiTrading.loginID);

            cancelExerReq.setRequestID(System.Convert.ToInt64(selectedOrderInfo.SetGetReqId));
            cancelExerRes =(OMSMessagingAPI.Messages.Order.Response.PositionMaintenanceResponseDTO) MdiTrading.ltOMSService.placePositionMaintenanceRequest(cancelExerReq);
            int errorCode = cancelExerRes.getDTOHeader().getErrorCode();

            // On success the whole form closes; on failure the row stays. A mapped error code is
            // shown and logged, an unmapped one is only logged.
            if ( errorCode == 0 )
            {
                this.Close();
            }
            else if (MdiTrading.ErrCodes.m_Errorcode.ContainsKey(errorCode))
            {
                MessageBox.Show(MdiTrading.ErrCodes.m_Errorcode[errorCode], "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Cancel exercise Failed:" + MdiTrading.ErrCodes.m_Errorcode[errorCode]);
            }
            else
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Cancel exercise Failed:" + errorCode);
            }

            

        }

        /// <summary>
        /// Saves this form's settings through SaveAndRestore3 when the context menu item is chosen.
        /// </summary>
        private void saveFormSettingsToolStripMenu_Click(object sender, System.EventArgs e)
        {
            SaveAndRestore3 objSaveAndRestore = new SaveAndRestore3();
            objSaveAndRestore.formPropertiesSave(this);
        }

    }
}
