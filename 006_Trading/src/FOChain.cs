/*
 * Shows an option chain and a futures chain for one underlying on a derivatives exchange, and
 * streams live market updates into both grids. The user picks exchange, instrument type, symbol
 * and expiry in cascading combo boxes. Go, or LoadInitialData, then sends a report request to the
 * OMS service, and SubscribeOption lays each returned strike out as a call and put pair in one
 * grid row and subscribes them in one request. FutureSymbolView does the same in the second grid
 * for every futures expiry of the symbol. Updates come in through UpdateWatch, are marshalled to
 * the UI thread, written into columns by fid, and marked with an arrow that a per-update timer
 * clears; double-clicks and setOrderDetails open or send orders.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Timers;
using System.Windows.Forms;
using OMSMessagingAPI;
using OMSMessagingAPI.Messages;
using OMSMessagingAPI.Messages.Report.Request;
using OMSMessagingAPI.Messages.Report.Response;
using OMSMessagingAPI.Messages.FieldType;
using FEAPI;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Classic;

namespace Trading
{
	/// <summary>
	/// Summary description for FOChain.
	/// </summary>
	public class FOChain : MagicForm
	{
        #region Controls

        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.ComboBox cmbExchange;
        private System.Windows.Forms.Label lblExchange;
        public System.Windows.Forms.ComboBox cmbDate;
        public System.Windows.Forms.ComboBox cmbSymbol;
        public System.Windows.Forms.ComboBox cmbInstType;
        private System.Windows.Forms.Label lblExpDate;
        private System.Windows.Forms.Label lblSymbol;
        private System.Windows.Forms.Label lblInsType;
        private System.Windows.Forms.Panel pnlSecurity;
        private System.Windows.Forms.Button btnGo;
        private System.Windows.Forms.Panel pnlGrid;
        private System.Windows.Forms.Panel pnlCall;
        private System.Windows.Forms.Label lblOptnames;
        /// <summary>
        /// Option chain grid. Call-side fields go to columns keyed by the fid number and put-side
        /// fields to columns keyed fid plus 1000, so fid 28 lands in "28" for a call and "1028" for
        /// a put. The "Key", "strike", "RIC" and "RIC1" columns hold the call slot index, the
        /// strike and the two RICs that the double-click handler looks up.
        /// </summary>
        public C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcFOChain;
        private System.Windows.Forms.Panel pnlFuture;
        /// <summary>
        /// Futures chain grid. Row n shows the record stored under key n in m_arDispRecordsFuture
        /// and futuredictionary, because row 0 is the header. Fields go to columns keyed by their
        /// fid number, next to the "Key", "RIC", "expDate" and "strike" columns.
        /// </summary>
        public C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcFuture;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Panel pnlPut;
        private System.Windows.Forms.Label lblPut;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel pnlFuturechain;
        private System.Windows.Forms.Label lblFutureChain;

        #endregion

        #region Variables

        string oldRicMbp = "", oldRicWatch = "";
        string a_strBBQ = "", a_strBBP = "", a_strBSQ = "", a_strBSP = "";
        string s = "";
        string strSector = " ";
        string strSubSector = " ";
        string strindustry = " ";
        public bool b_FormShow = true;
        /// <summary>
        /// Call records of the current chain keyed by RIC. SubscribeOption fills it, and
        /// fgcFOChain_DoubleClick reads it with the RIC taken from the row's "RIC" cell.
        /// </summary>
        public Dictionary<string,CiRecord> calldictionary = new Dictionary<string,CiRecord>();
        /// <summary>
        /// Put records keyed by RIC, looked up with the row's "RIC1" cell.
        /// </summary>
        public Dictionary<string, CiRecord> putdictionary = new Dictionary<string, CiRecord>();
        /// <summary>
        /// Futures records keyed by their grid row number, which is also their key in
        /// m_arDispRecordsFuture; fgcFuture_DoubleClick finds the clicked record here through
        /// RowSel.
        /// </summary>
        public Dictionary<int, CiRecord> futuredictionary = new Dictionary<int, CiRecord>();

        #endregion

		/// <summary>
		/// Only exchange keys containing "FO" or "CD" are offered, and m_Rec.p_Exchange is
		/// preselected when it is among them, so m_Rec must not be null. If it isn't among them
		/// nothing is selected, and the cascading loads below all read cmbExchange.SelectedItem.
		/// </summary>
		public FOChain(MdiTrading objMdi,CiRecord m_Rec)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            Icon = MdiTrading.Appl_Ion;
            foreach (string s in MdiTrading.CurrentExchanges.Keys)
            {
                if (s.Contains("FO") || s.Contains("CD"))
                {
                    cmbExchange.Items.Add(s);
                }
            }
            if (cmbExchange.Items.Count > 0)
            {
                if (cmbExchange.Items.Contains(m_Rec.p_Exchange))
                {
                    cmbExchange.SelectedIndex = cmbExchange.Items.IndexOf(m_Rec.p_Exchange);
                }
            }
            // The updater lists and the futures record map are created here and afterwards only
            // appended to or cleared. The unsubscribe methods therefore find empty collections
            // rather than null when no chain has been loaded yet.
            m_arUpdate = new List<RecordUpdater>();
            m_arUpdateFuture = new List<RecordUpdater>();
            m_arDispRecordsFuture = new Dictionary<int,CiRecord>();
            fgcFOChain.SelectionMode = SelModeSettings.flexSelectionByRow;
            fgcFuture.SelectionMode = SelModeSettings.flexSelectionByRow;
            // frmMdi is the parent window through which the double-click handlers and
            // setOrderDetails open order windows and show status messages.
            frmMdi = objMdi;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
        protected override void Dispose( bool disposing )
		{
            // Only the designer container is released here; the feed subscriptions are dropped in
            // FOChain_FormClosing.
            if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FOChain));
            this.pnlSecurity = new System.Windows.Forms.Panel();
            this.btnGo = new System.Windows.Forms.Button();
            this.lblExpDate = new System.Windows.Forms.Label();
            this.lblInsType = new System.Windows.Forms.Label();
            this.lblSymbol = new System.Windows.Forms.Label();
            this.cmbExchange = new System.Windows.Forms.ComboBox();
            this.lblExchange = new System.Windows.Forms.Label();
            this.cmbDate = new System.Windows.Forms.ComboBox();
            this.cmbInstType = new System.Windows.Forms.ComboBox();
            this.cmbSymbol = new System.Windows.Forms.ComboBox();
            this.pnlGrid = new System.Windows.Forms.Panel();
            this.fgcFOChain = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.pnlCall = new System.Windows.Forms.Panel();
            this.lblOptnames = new System.Windows.Forms.Label();
            this.pnlFuture = new System.Windows.Forms.Panel();
            this.fgcFuture = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pnlPut = new System.Windows.Forms.Panel();
            this.lblPut = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pnlFuturechain = new System.Windows.Forms.Panel();
            this.lblFutureChain = new System.Windows.Forms.Label();
            this.pnlSecurity.SuspendLayout();
            this.pnlGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcFOChain)).BeginInit();
            this.pnlCall.SuspendLayout();
            this.pnlFuture.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcFuture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.pnlPut.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnlFuturechain.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlSecurity
            // 
            this.pnlSecurity.Controls.Add(this.btnGo);
            this.pnlSecurity.Controls.Add(this.lblExpDate);
            this.pnlSecurity.Controls.Add(this.lblInsType);
            this.pnlSecurity.Controls.Add(this.lblSymbol);
            this.pnlSecurity.Controls.Add(this.cmbExchange);
            this.pnlSecurity.Controls.Add(this.lblExchange);
            this.pnlSecurity.Controls.Add(this.cmbDate);
            this.pnlSecurity.Controls.Add(this.cmbInstType);
            this.pnlSecurity.Controls.Add(this.cmbSymbol);
            this.pnlSecurity.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSecurity.Location = new System.Drawing.Point(0, 0);
            this.pnlSecurity.Name = "pnlSecurity";
            this.pnlSecurity.Size = new System.Drawing.Size(1172, 42);
            this.pnlSecurity.TabIndex = 71;
            // 
            // btnGo
            // 
            this.btnGo.Location = new System.Drawing.Point(380, 16);
            this.btnGo.Name = "btnGo";
            this.btnGo.Size = new System.Drawing.Size(40, 23);
            this.btnGo.TabIndex = 5;
            this.btnGo.Text = "Go";
            this.btnGo.UseVisualStyleBackColor = true;
            this.btnGo.Click += new System.EventHandler(this.btnGo_Click);
            // 
            // lblExpDate
            // 
            this.lblExpDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExpDate.Location = new System.Drawing.Point(283, 3);
            this.lblExpDate.Name = "lblExpDate";
            this.lblExpDate.Size = new System.Drawing.Size(81, 13);
            this.lblExpDate.TabIndex = 66;
            this.lblExpDate.Text = "Exp.Date";
            // 
            // lblInsType
            // 
            this.lblInsType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInsType.Location = new System.Drawing.Point(87, 3);
            this.lblInsType.Name = "lblInsType";
            this.lblInsType.Size = new System.Drawing.Size(71, 13);
            this.lblInsType.TabIndex = 60;
            this.lblInsType.Text = "Inst.Type";
            // 
            // lblSymbol
            // 
            this.lblSymbol.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSymbol.Location = new System.Drawing.Point(170, 3);
            this.lblSymbol.Name = "lblSymbol";
            this.lblSymbol.Size = new System.Drawing.Size(99, 13);
            this.lblSymbol.TabIndex = 64;
            this.lblSymbol.Text = "Symbol";
            // 
            // cmbExchange
            // 
            this.cmbExchange.DropDownHeight = 144;
            this.cmbExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExchange.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmbExchange.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbExchange.FormattingEnabled = true;
            this.cmbExchange.IntegralHeight = false;
            this.cmbExchange.Location = new System.Drawing.Point(5, 17);
            this.cmbExchange.MaxDropDownItems = 5;
            this.cmbExchange.Name = "cmbExchange";
            this.cmbExchange.Size = new System.Drawing.Size(71, 21);
            this.cmbExchange.TabIndex = 1;
            this.cmbExchange.SelectionChangeCommitted += new System.EventHandler(this.cmbExchange_SelectionChangeCommitted);
            this.cmbExchange.Leave += new System.EventHandler(this.cmbExchange_Leave);
            this.cmbExchange.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbExchange_KeyDown);
            // 
            // lblExchange
            // 
            this.lblExchange.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExchange.Location = new System.Drawing.Point(3, 3);
            this.lblExchange.Name = "lblExchange";
            this.lblExchange.Size = new System.Drawing.Size(71, 13);
            this.lblExchange.TabIndex = 69;
            this.lblExchange.Text = "Exchange";
            // 
            // cmbDate
            // 
            this.cmbDate.DropDownHeight = 144;
            this.cmbDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDate.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmbDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbDate.FormattingEnabled = true;
            this.cmbDate.IntegralHeight = false;
            this.cmbDate.Location = new System.Drawing.Point(284, 17);
            this.cmbDate.MaxDropDownItems = 5;
            this.cmbDate.Name = "cmbDate";
            this.cmbDate.Size = new System.Drawing.Size(81, 21);
            this.cmbDate.TabIndex = 4;
            this.cmbDate.SelectionChangeCommitted += new System.EventHandler(this.cmbDate_SelectionChangeCommitted);
            this.cmbDate.SelectedIndexChanged += new System.EventHandler(this.cmbDate_SelectedIndexChanged);
            this.cmbDate.Leave += new System.EventHandler(this.cmbDate_Leave);
            this.cmbDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbDate_KeyDown);
            // 
            // cmbInstType
            // 
            this.cmbInstType.DropDownHeight = 144;
            this.cmbInstType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInstType.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmbInstType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbInstType.FormattingEnabled = true;
            this.cmbInstType.IntegralHeight = false;
            this.cmbInstType.Location = new System.Drawing.Point(88, 17);
            this.cmbInstType.MaxDropDownItems = 5;
            this.cmbInstType.Name = "cmbInstType";
            this.cmbInstType.Size = new System.Drawing.Size(71, 21);
            this.cmbInstType.TabIndex = 2;
            this.cmbInstType.SelectionChangeCommitted += new System.EventHandler(this.cmbInstType_SelectionChangeCommitted);
            this.cmbInstType.SelectedIndexChanged += new System.EventHandler(this.cmbInstType_SelectedIndexChanged);
            this.cmbInstType.Leave += new System.EventHandler(this.cmbInstType_Leave);
            this.cmbInstType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbInstType_KeyDown);
            // 
            // cmbSymbol
            // 
            this.cmbSymbol.DropDownHeight = 144;
            this.cmbSymbol.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmbSymbol.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSymbol.FormattingEnabled = true;
            this.cmbSymbol.IntegralHeight = false;
            this.cmbSymbol.Location = new System.Drawing.Point(171, 17);
            this.cmbSymbol.MaxDropDownItems = 5;
            this.cmbSymbol.Name = "cmbSymbol";
            this.cmbSymbol.Size = new System.Drawing.Size(99, 21);
            this.cmbSymbol.TabIndex = 3;
            this.cmbSymbol.SelectionChangeCommitted += new System.EventHandler(this.cmbSymbol_SelectionChangeCommitted);
            this.cmbSymbol.SelectedIndexChanged += new System.EventHandler(this.cmbSymbol_SelectedIndexChanged);
            this.cmbSymbol.Leave += new System.EventHandler(this.cmbSymbol_Leave);
            this.cmbSymbol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbSymbol_KeyDown);
            this.cmbSymbol.TextChanged += new System.EventHandler(this.cmbSymbol_TextChanged);
            // 
            // pnlGrid
            // 
            this.pnlGrid.Controls.Add(this.fgcFOChain);
            this.pnlGrid.Location = new System.Drawing.Point(1, 67);
            this.pnlGrid.Name = "pnlGrid";
            this.pnlGrid.Size = new System.Drawing.Size(1171, 232);
            this.pnlGrid.TabIndex = 72;
            // 
            // fgcFOChain
            // 
            this.fgcFOChain.AutoResize = false;
            this.fgcFOChain.AutoSearch = C1.Win.C1FlexGrid.AutoSearchEnum.FromTop;
            this.fgcFOChain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.fgcFOChain.BackColorAlternate = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.fgcFOChain.BackColorBkg = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.fgcFOChain.BackColorFixed = System.Drawing.Color.DarkGray;
            this.fgcFOChain.BackColorSel = System.Drawing.Color.PaleGreen;
            this.fgcFOChain.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.fgcFOChain.Cols = 18;
            this.fgcFOChain.ColumnInfo = resources.GetString("fgcFOChain.ColumnInfo");
            this.fgcFOChain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fgcFOChain.DragMode = C1.Win.C1FlexGrid.DragModeEnum.Automatic;
            this.fgcFOChain.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.fgcFOChain.DropMode = C1.Win.C1FlexGrid.DropModeEnum.Manual;
            this.fgcFOChain.Ellipsis = C1.Win.C1FlexGrid.Classic.EllipsisSettings.flexEllipsisEnd;
            this.fgcFOChain.ExtendLastCol = true;
            this.fgcFOChain.FixedCols = 0;
            this.fgcFOChain.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.fgcFOChain.ForeColorSel = System.Drawing.SystemColors.ControlText;
            this.fgcFOChain.GridColorFixed = System.Drawing.Color.Black;
            this.fgcFOChain.Location = new System.Drawing.Point(0, 0);
            this.fgcFOChain.Name = "fgcFOChain";
            this.fgcFOChain.NodeClosedPicture = null;
            this.fgcFOChain.NodeOpenPicture = null;
            this.fgcFOChain.OutlineCol = -1;
            this.fgcFOChain.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fgcFOChain.Rows = 1;
            this.fgcFOChain.SelectionMode = C1.Win.C1FlexGrid.Classic.SelModeSettings.flexSelectionByRow;
            this.fgcFOChain.ShowSort = false;
            this.fgcFOChain.Size = new System.Drawing.Size(1171, 232);
            this.fgcFOChain.StyleInfo = resources.GetString("fgcFOChain.StyleInfo");
            this.fgcFOChain.TabIndex = 1;
            this.fgcFOChain.TreeColor = System.Drawing.Color.DarkGray;
            this.fgcFOChain.DoubleClick += new System.EventHandler(this.fgcFOChain_DoubleClick);
            // 
            // pnlCall
            // 
            this.pnlCall.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.pnlCall.Controls.Add(this.lblOptnames);
            this.pnlCall.Location = new System.Drawing.Point(2, 42);
            this.pnlCall.Name = "pnlCall";
            this.pnlCall.Size = new System.Drawing.Size(545, 24);
            this.pnlCall.TabIndex = 73;
            // 
            // lblOptnames
            // 
            this.lblOptnames.Location = new System.Drawing.Point(239, 6);
            this.lblOptnames.Name = "lblOptnames";
            this.lblOptnames.Size = new System.Drawing.Size(100, 13);
            this.lblOptnames.TabIndex = 0;
            this.lblOptnames.Text = "CALLS";
            // 
            // pnlFuture
            // 
            this.pnlFuture.Controls.Add(this.fgcFuture);
            this.pnlFuture.Location = new System.Drawing.Point(1, 324);
            this.pnlFuture.Name = "pnlFuture";
            this.pnlFuture.Size = new System.Drawing.Size(1171, 82);
            this.pnlFuture.TabIndex = 74;
            // 
            // fgcFuture
            // 
            this.fgcFuture.AllowBigSelection = false;
            this.fgcFuture.AllowSelection = false;
            this.fgcFuture.AutoResize = false;
            this.fgcFuture.AutoSearch = C1.Win.C1FlexGrid.AutoSearchEnum.FromTop;
            this.fgcFuture.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.fgcFuture.BackColorAlternate = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.fgcFuture.BackColorBkg = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.fgcFuture.BackColorFixed = System.Drawing.Color.DarkGray;
            this.fgcFuture.BackColorSel = System.Drawing.Color.PaleGreen;
            this.fgcFuture.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.fgcFuture.Cols = 14;
            this.fgcFuture.ColumnInfo = resources.GetString("fgcFuture.ColumnInfo");
            this.fgcFuture.DragMode = C1.Win.C1FlexGrid.DragModeEnum.Automatic;
            this.fgcFuture.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.fgcFuture.DropMode = C1.Win.C1FlexGrid.DropModeEnum.Manual;
            this.fgcFuture.Ellipsis = C1.Win.C1FlexGrid.Classic.EllipsisSettings.flexEllipsisEnd;
            this.fgcFuture.ExtendLastCol = true;
            this.fgcFuture.FixedCols = 0;
            this.fgcFuture.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.fgcFuture.ForeColorSel = System.Drawing.SystemColors.ControlText;
            this.fgcFuture.GridColorFixed = System.Drawing.Color.Black;
            this.fgcFuture.Location = new System.Drawing.Point(1, 1);
            this.fgcFuture.Name = "fgcFuture";
            this.fgcFuture.NodeClosedPicture = null;
            this.fgcFuture.NodeOpenPicture = null;
            this.fgcFuture.OutlineCol = -1;
            this.fgcFuture.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fgcFuture.Rows = 1;
            this.fgcFuture.SheetBorder = System.Drawing.SystemColors.ControlDark;
            this.fgcFuture.Size = new System.Drawing.Size(1170, 79);
            this.fgcFuture.StyleInfo = resources.GetString("fgcFuture.StyleInfo");
            this.fgcFuture.TabIndex = 1;
            this.fgcFuture.TreeColor = System.Drawing.Color.DarkGray;
            this.fgcFuture.DoubleClick += new System.EventHandler(this.fgcFuture_DoubleClick);
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(2, 41);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(45, 25);
            this.pictureBox2.TabIndex = 71;
            this.pictureBox2.TabStop = false;
            // 
            // pnlPut
            // 
            this.pnlPut.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.pnlPut.Controls.Add(this.lblPut);
            this.pnlPut.Location = new System.Drawing.Point(616, 42);
            this.pnlPut.Name = "pnlPut";
            this.pnlPut.Size = new System.Drawing.Size(556, 24);
            this.pnlPut.TabIndex = 75;
            // 
            // lblPut
            // 
            this.lblPut.Location = new System.Drawing.Point(214, 4);
            this.lblPut.Name = "lblPut";
            this.lblPut.Size = new System.Drawing.Size(100, 13);
            this.lblPut.TabIndex = 76;
            this.lblPut.Text = "PUTS";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(1129, 41);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(43, 24);
            this.pictureBox1.TabIndex = 76;
            this.pictureBox1.TabStop = false;
            // 
            // pnlFuturechain
            // 
            this.pnlFuturechain.BackColor = System.Drawing.Color.Silver;
            this.pnlFuturechain.Controls.Add(this.lblFutureChain);
            this.pnlFuturechain.Location = new System.Drawing.Point(1, 300);
            this.pnlFuturechain.Name = "pnlFuturechain";
            this.pnlFuturechain.Size = new System.Drawing.Size(1171, 25);
            this.pnlFuturechain.TabIndex = 77;
            // 
            // lblFutureChain
            // 
            this.lblFutureChain.Location = new System.Drawing.Point(4, 6);
            this.lblFutureChain.Name = "lblFutureChain";
            this.lblFutureChain.Size = new System.Drawing.Size(100, 13);
            this.lblFutureChain.TabIndex = 0;
            this.lblFutureChain.Text = "Future Chain";
            // 
            // FOChain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1172, 406);
            this.Controls.Add(this.pnlFuturechain);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.pnlPut);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pnlFuture);
            this.Controls.Add(this.pnlSecurity);
            this.Controls.Add(this.pnlCall);
            this.Controls.Add(this.pnlGrid);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FOChain";
            this.Text = "FO Chain";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FOChain_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FOChain_KeyDown);
            this.pnlSecurity.ResumeLayout(false);
            this.pnlGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fgcFOChain)).EndInit();
            this.pnlCall.ResumeLayout(false);
            this.pnlFuture.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fgcFuture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.pnlPut.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnlFuturechain.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

        #region Properties

        /// <summary>
        /// m_record and m_MWrecord are the two records UnSubscribe releases, each with its own
        /// updater in m_recUpdate and m_MWrecUpdate.
        /// </summary>
        public CiRecord m_record ;
        public CiRecord m_MWrecord ;

        private RecordUpdater m_recUpdate;
        private RecordUpdater m_MWrecUpdate;

        public static bool b_Active = true; 
        public static bool b_rowCount = true; 

        public List<string> a_SymList;
        public List<string> a_DateList;
        public List<string> a_strikeList;

        /// <summary>
        /// DoUpdate stores a new CTimer here on each visible update. The elapsed handlers stop and
        /// dispose the timer they receive as sender, so these fields only point at the most
        /// recently started one while earlier ones still fire.
        /// </summary>
        CTimer m_Timer;
        CTimer m_TimerFuture;

        /// <summary>
        /// Futures records keyed 1..n in the order FutureSymbolView added them. The key is also the
        /// record's grid row, its p_Key and its timer id, and key minus one is its index in
        /// m_arUpdateFuture.
        /// </summary>
        public Dictionary<int, CiRecord> m_arDispRecordsFuture;

        Workspace pWrkSpc;
        private string strBBQ = ""; //field values to compare
        private string strBBP = "";
        private string strBSQ = "";
        private string strBSP = "";

        public bool b_AfterLoad = false;
        private bool b_IsMbpInitialData = false;
        public bool IsActiveMBPFAO = false;
        private bool IsResetContent = false;

        #endregion
        private MdiTrading frmMdi;
        /// <summary>
        /// Number format string taken from ExchangeHelper.GetPrecision when an exchange is
        /// resolved. setOrderDetails passes it to ToString to print the limit price in the
        /// square-off confirmation.
        /// </summary>
        private string nPrecision  ;
        private OrderInfo ordInfo;

        SaveAndRestore3 saveandrestre;
        private List<RecordUpdater> m_RecUpdateList = null;
        
        // Orddrs History request
        private OMSDTOFactory lobjDTOFactory1;
        private GeneralMessageRequest generalMesRequest;
        private OMSTopic osTopic;
        ReportResponse reportResponse;

        #region Delegate

        private delegate void DoUpdateArrayDelegate( Dictionary<int, System.Collections.ArrayList> a_arrMbpList); //Dictionary key, Symbole
        /// <summary>
        /// Signatures used with BeginInvoke so that DoUpdate and the two timer callbacks run on the
        /// thread that owns the form's controls.
        /// </summary>
        private delegate void DoUpdateDelegate(CiRecord a_rec);
        private delegate void TimerDelegate(int nIDEvent);
        private delegate void TimerDelegateFuture(int nIDEvent);

        #endregion

        #region fgcFOChain_Properties

        /// <summary>
        /// Helper of the exchange last resolved by LoadInitialData, GetFOChain or setOrderDetails.
        /// SubscribeOption reads it to resolve scrip codes and RICs, and builds no records while it
        /// is null.
        /// </summary>
        ExchangeHelper a_ExgHelper;

        /// <summary>
        /// Two slots per strike row: for data row j, the call sits at index 2j and the put at 2j +
        /// 1. The index is also each record's p_Key and the id its blink timer passes to
        /// OnTickTimer.
        /// </summary>
        CiRecord[] m_arDispRecs;

        /// <summary>
        /// One entry per strike row, holding that row's call record.
        /// </summary>
        CiRecord[] m_arDispRecsRow;

        /// <summary>
        /// Option RecordUpdaters collected by SubscribeOption, including those kept out of a
        /// request because their RIC was already in it; StopSubscribeOption unsubscribes each
        /// entry.
        /// </summary>
        List<RecordUpdater> m_arUpdate;

        /// <summary>
        /// Futures updaters in the same order as m_arDispRecordsFuture, so the record with key n
        /// uses entry n - 1; StopSubscribe empties it after it has sent the unsubscribe request.
        /// </summary>
        List<RecordUpdater> m_arUpdateFuture;

        #endregion

        #region fgcFOChain

        /// <summary>
        /// Releases each of the two single-record subscriptions whose RIC is set and clears that
        /// record's content; a null or empty RIC leaves that record untouched.
        /// </summary>
        public void  UnSubscribe()
        {
            if (m_record.p_RIC != null  && !m_record.p_RIC.Equals(""))
            {
                m_recUpdate.UnSubscribe();
                m_record.ResetContent();
            }

            if (m_MWrecord.p_RIC != null && !m_MWrecord.p_RIC.Equals(""))
            {
                m_MWrecUpdate.UnSubscribe();
                m_MWrecord.ResetContent();
            }
        }

        /// <summary>
        /// Replays a symbol chosen elsewhere. It resolves the exchange helper and precision, then
        /// fills and selects the combos in dependency order (instrument type, symbol, expiry),
        /// because each list is built from the selection above it. An unknown exchange only moves
        /// focus to the exchange box. The exchange passed on is read back from cmbExchange, which
        /// the constructor preselected, not from strExg.
        /// </summary>
        public void LoadInitialData(SelectedSymbol a_SelectedSymbol)
        {
            if (a_SelectedSymbol != null)
            {
                string strExg = a_SelectedSymbol.strExchange;
                string strInst = a_SelectedSymbol.strInstType;
                string strSym = a_SelectedSymbol.strSymbol;
                string strExp = a_SelectedSymbol.strExpDate;
                string strStrikePrice = a_SelectedSymbol.strStrike;
                string strOpt = a_SelectedSymbol.strOptType;
                string strSeries = a_SelectedSymbol.strSeries;


                if (MdiTrading.CurrentExchanges.ContainsKey(strExg))
                {
                    a_ExgHelper = MdiTrading.CurrentExchanges[strExg];
                    nPrecision = a_ExgHelper.GetPrecision();
                }
                else
                {
                    cmbExchange.Focus();
                    return;
                }

                 addInstrumentType();

                // Assigning SelectedItem raises SelectedIndexChanged, which on an "FO" exchange
                // already loads the symbols. LoadSymbol below rebuilds the list again and selects
                // its first entry before strSym is applied.
                cmbInstType.SelectedItem = strInst;

                LoadSymbol();
                // On an "FO" exchange this selection change loads the dates for strSym through
                // cmbSymbol_SelectedIndexChanged, and LoadDates then rebuilds them once more
                // before strExp is selected.
                cmbSymbol.SelectedItem = strSym;

                LoadDates();
                cmbDate.SelectedItem = strExp;

                cmbInstType.Enabled = true;
                cmbDate.Enabled = true;

                GetFOChain(cmbExchange.SelectedItem.ToString(), strSym, strExp);
                // The futures segment is "FUT" plus characters 3 to 5 of the instrument type, so
                // "OPTIDX" gives "FUTIDX"; the type text must be at least six characters long.
                SetFUtureSymbolAllView(strSym, cmbExchange.SelectedItem.ToString(), "FUT" + cmbInstType.SelectedItem.ToString().Substring(3, 3));

                btnGo.Focus();

            }
        }

        /// <summary>
        /// Rebuilds the symbol list for the selected exchange and instrument type and empties the
        /// date list, since dates depend on the symbol. Nothing is loaded when no instrument type
        /// is selected or the exchange is missing from CurrentExchanges. Selecting index 0 at the
        /// end raises SelectedIndexChanged, which on an "FO" exchange loads that symbol's dates.
        /// </summary>
        public void LoadSymbol()
        {


            cmbSymbol.Items.Clear();
            cmbSymbol.Text = "";
            cmbDate.Items.Clear();

            if (cmbInstType.SelectedItem != null)
            {
                string strExchg = cmbExchange.SelectedItem.ToString();
                ExchangeHelper exgHelper;

                if (MdiTrading.CurrentExchanges.ContainsKey(strExchg))
                {
                    exgHelper = MdiTrading.CurrentExchanges[strExchg];
                }
                else
                {
                    return;
                }

                // GetSymbolList fills the shared a_SymList field by reference; the loop then
                // copies it into the combo.
                exgHelper.GetSymbolList(cmbInstType.SelectedItem.ToString(), ref a_SymList);

                foreach (string s in a_SymList)
                {
                    cmbSymbol.Items.Add(s);
                }

                if (cmbSymbol.Items.Count > 0)
                {
                    cmbSymbol.SelectedIndex = 0;
                }
            }

        }


        /// <summary>
        /// Entry point for live updates. DoUpdate writes to the grids, so it is queued with
        /// BeginInvoke on the form's UI thread instead of running on the caller's thread. The
        /// IsDisposed check stops queueing once the form is gone.
        /// </summary>
        public override void UpdateWatch(CiRecord rec)
        {
            if (!IsDisposed)
            {
                DoUpdateDelegate doUpdateDelegate = new DoUpdateDelegate(DoUpdate);

                // Process messages
                BeginInvoke(doUpdateDelegate, new object[] { rec });
            }
        }

        /// <summary>
        /// Copies the fields of one record into its grid row. A p_optType containing "C" writes to
        /// the fid-keyed columns of the option grid and one containing "P" to the fid + 1000
        /// columns. Anything else goes to the futures grid; futures records from
        /// SetFUtureSymbolAllView have an empty option type. A field is written when its p_State is
        /// 1 or the record is flagged initial, and p_State is then reset to 0 so the next update
        /// repeats only fresh fields.
        /// </summary>
        public void DoUpdate(CiRecord a_rec)
        {
            int row = a_rec.p_RowIndex;
            int col = 0;
            CiField field;
            C1.Win.C1FlexGrid.CellStyle cs;
            string name;
            IList<CiField> arrayList = a_rec.GetArrayList().Values;
            bool bflag = false;
           
            // These two strings live across the whole loop. fid 28's value only joins fid 107 in
            // one cell if the fid 28 field was visited earlier in this same pass; otherwise
            // strprice is empty and the cell receives just the parenthesised part.
            string strprice = "";
            string strOpenInterest = "";

            for (int i = 0; i < arrayList.Count; i++)
            {

                field = arrayList[i];
                if (field.p_State == 1 || a_rec.isInitial)
                {
                    if (a_rec.p_optType.Contains("C"))
                    {
                        bflag = false;
                        col = fgcFOChain.ColumnCollection.IndexOf((field.p_Fid).ToString());
                        if (field.p_Fid.ToString() == "28" && field.p_Data != null)
                        {
                            strprice = field.p_Data.ToString();
                        }
                        else if (field.p_Fid.ToString() == "107" && field.p_Data != null)
                        {
                            strOpenInterest = "(" + field.p_Data + ")";
                        }

                        // Fid 107 gets no column of its own. Its value is appended in parentheses
                        // to the fid 28 cell: 28 = 105.5 and 107 = 2000 give "105.5(2000)", which
                        // overwrites the plain 105.5 written earlier in the loop.
                        if (field.p_Fid.ToString() == "107" && field.p_Data != null)
                        {
                            fgcFOChain.SetData(row, fgcFOChain.ColumnCollection.IndexOf("28"), strprice + strOpenInterest);
                            continue;
                        }
                        else if (col < 0)
                            continue;
                        

                        fgcFOChain.SetData(row, col, field.p_Data);
                        // A cell with no style gets its own named style "<RIC>.<col>", so the
                        // number format from field.SetGetPrecision is set on that style rather
                        // than on the grid's shared ones.
                        cs = fgcFOChain.GetCellStyle(row, col);
                        if (cs == null)
                        {
                            name = a_rec.p_RIC + "." + col.ToString();
                            cs = fgcFOChain.Styles.Add(name);
                        }
                        cs.Format = field.SetGetPrecision;
                        fgcFOChain.SetCellStyle(row, col, cs);
                    }
                    else if (a_rec.p_optType.Contains("P"))
                    {
                        bflag = false;
                        // Put fields are looked up under fid + 1000, for example fid 28 becomes
                        // column "1028". The col < 1 test below also skips column 0, unlike the
                        // call branch.
                        int s = field.p_Fid + 1000;
                        col = fgcFOChain.ColumnCollection.IndexOf(s.ToString());

                        if (field.p_Fid.ToString() == "28" && field.p_Data != null)
                        {
                            strprice = field.p_Data.ToString();
                        }
                        else if (field.p_Fid.ToString() == "107" && field.p_Data != null)
                        {
                            strOpenInterest = "(" + field.p_Data + ")";
                        }

                        if (field.p_Fid.ToString() == "107" && field.p_Data != null)
                        {
                            fgcFOChain.SetData(row, fgcFOChain.ColumnCollection.IndexOf("1028"), strprice + strOpenInterest);
                            continue;
                        }
                        else if (col < 1)
                            continue;

                        fgcFOChain.SetData(row, col, field.p_Data);
                        cs = fgcFOChain.GetCellStyle(row, col);
                        if (cs == null)
                        {
                            name = a_rec.p_RIC + "." + col.ToString();
                            cs = fgcFOChain.Styles.Add(name);
                        }
                        cs.Format = field.SetGetPrecision;
                        fgcFOChain.SetCellStyle(row, col, cs);
                    }
                    else
                    {
                        // bflag marks a futures update so the arrow is drawn in fgcFuture; option
                        // fields get an arrow only when their column is visible.
                        bflag = true;
                        col = fgcFuture.ColumnCollection.IndexOf((field.p_Fid).ToString());
                        if (col < 0)
                            continue;
                        fgcFuture.SetData(row, col, field.p_Data);
                    }

                    field.p_State = 0;

                    // Arrows are drawn only while the form is visible and only for fields flagged
                    // p_ShowIndicator.
                    if(field.p_ShowIndicator && this.Visible)
                    {
                        if (bflag == true)
                        {
                            CellColorBlink(row, col, field.p_Indicator, true);


                        }
                        else if(!fgcFOChain.get_ColHidden(col))
                        {
                            CellColorBlink(row, col, field.p_Indicator,false);
                        }
                    }

                }//if
            }
            // Each visible update starts a timer carrying the record's p_Key with an interval
            // argument of 2000. OnTickTimer or OnTickTimerFuture can then find the record again
            // and clear its arrows. Instrument types containing "OPT" use the option timer and all
            // others the futures one; a failure is only logged.
            if (Visible)
            {
                try
                {
                    if (a_rec.p_instType.Contains("OPT"))
                    {                        
                            m_Timer = new CTimer(a_rec.p_Key, 2000);
                            m_Timer.Elapsed += new ElapsedEventHandler(OnTimer);
                            m_Timer.Start();                        
                    }
                    else
                    {                        
                            m_TimerFuture = new CTimer(a_rec.p_Key, 2000);
                            m_TimerFuture.Elapsed += new ElapsedEventHandler(OnTimerFuture);
                            m_TimerFuture.Start();
                    }
                }
                catch (Exception ex)
                {
                    MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "FOChain Update: " + ex.Message);
                }
            }

        }

        /// <summary>
        /// Runs on the timer's thread. Stopping the timer here makes it fire only once; the id is
        /// then handed to OnTickTimer on the UI thread and the timer disposed. If the form is
        /// disposed, the timer is only stopped.
        /// </summary>
        public void OnTimer(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                CTimer timer = (CTimer)sender;
                timer.Stop();
                if (!IsDisposed)
                {
                    TimerDelegate timerDelegate = new TimerDelegate(OnTickTimer);

                    // Process messages
                    BeginInvoke(timerDelegate, new object[] { timer.nTimerID });
                    timer.Dispose();
                }
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "OnTimer  " + ex.Message);
            }
        }
        /// <summary>
        /// Same as OnTimer for futures records, except that a failure is shown in a message box
        /// instead of being logged.
        /// </summary>
        public void OnTimerFuture(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                CTimer timer = (CTimer)sender;
                timer.Stop();
                if (!IsDisposed)
                {
                    TimerDelegateFuture timerDelegate = new TimerDelegateFuture(OnTickTimerFuture);

                    // Process messages
                    BeginInvoke(timerDelegate, new object[] { timer.nTimerID });
                    timer.Dispose();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(MdiTrading.resources.GetString("message152") + ex.Message);
            }
        }
        /// <summary>
        /// Clears the arrow images of one futures row. nIDEvent is the record's key in
        /// m_arDispRecordsFuture, and an id no longer present there is ignored. Every field flagged
        /// p_ShowIndicator with a column has its image reset, not only the ones that changed.
        /// Exceptions are swallowed.
        /// </summary>
        public void OnTickTimerFuture(int nIDEvent)
        {
            try
            {
                if (m_arDispRecordsFuture.ContainsKey(nIDEvent))
                {
                        CiRecord record = m_arDispRecordsFuture[nIDEvent];
                        if (record.p_instType.Contains("FUT"))
                        {
                            int row = record.p_RowIndex;

                            int col = 0;

                            CiField field;

                            IList<CiField> arrayList = record.GetArrayList().Values;

                            for (int i = 0; i < arrayList.Count; i++)
                            {

                                field = arrayList[i];

                                //change color & image return to null
                                col = fgcFuture.ColumnCollection.IndexOf((field.p_Fid).ToString());
                                if (col >= 0 && field.p_ShowIndicator)
                                {
                                    System.Drawing.Image d = null;

                                    CellRange range = fgcFuture.GetCellRange(row, col, row, col);
                                    range.Image = d;
                                }
                            }
                        }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Clears the arrows of one option row. nIDEvent is the slot index in m_arDispRecs; an
        /// index outside the array, or a null array, throws into the empty catch. For each flagged
        /// fid, both its call column and its fid + 1000 put column are reset, so both legs' arrows
        /// on the strike row clear together, whichever leg started the timer.
        /// </summary>
        public void OnTickTimer(int nIDEvent)
        {
            try
            {
                CiRecord record;
                CellRange crange;
                crange = new CellRange();
                System.Drawing.Image myImage = null;
                //image color return to null
                if (m_arDispRecs.GetValue(nIDEvent) != null)
                {
                    record = m_arDispRecs[nIDEvent];

                    if (record.p_instType.Contains("OPT"))
                    {
                        int row = record.p_RowIndex;

                        int col = 0;

                        CiField field;

                        IList<CiField> arrayList = record.GetArrayList().Values;

                        for (int i = 0; i < arrayList.Count; i++)
                        {

                            field = arrayList[i];

                            //change color & image return to null
                            col = fgcFOChain.ColumnCollection.IndexOf((field.p_Fid).ToString());
                            if (col >= 0 && field.p_ShowIndicator)
                            {
                                crange = fgcFOChain.GetCellRange(row, col, row, col);
                                crange.Image = myImage;
                                int j = field.p_Fid + 1000;
                                col = fgcFOChain.ColumnCollection.IndexOf((j).ToString());

                                if (col >= 0)
                                {
                                    crange = fgcFOChain.GetCellRange(row, col, row, col);
                                    crange.Image = myImage;
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Draws the change marker for one cell from the field's indicator: 'U' uses the blue up
        /// image and 'D' the red down image. 'E' changes nothing and 'Z' blanks the cell text, and
        /// both return before any image is set. Any other character goes down the same path as 'U'
        /// and 'D' with a null image. Future chooses which grid the row and column refer to.
        /// </summary>
        public void CellColorBlink(int a_rowNo, int a_colNo, char indicator,bool Future)
        {
            System.Drawing.Image myImage = null;
            if (indicator.Equals('E') || indicator.Equals('Z'))
            {
                if (indicator.Equals('Z'))
                {
                    if (Future)
                    {
                        fgcFuture.set_TextMatrix(a_rowNo, a_colNo, null);
                    }
                    else
                    {
                        fgcFOChain.set_TextMatrix(a_rowNo, a_colNo, null);
                    }

                    //TO SET THE NULL VALUE IN CELL
                }

                return;

            }
            else if (indicator.Equals('U'))
            {
                myImage = Trading.Properties.Resources.Up_blue;
            }
            else if (indicator.Equals('D'))
            {
                myImage = Trading.Properties.Resources.Down_red;
            }

            CellRange crange;
            if (Future)
            {
                crange = fgcFuture.GetCellRange(a_rowNo, a_colNo, a_rowNo, a_colNo);
            }
            else
            {
                crange = fgcFOChain.GetCellRange(a_rowNo, a_colNo, a_rowNo, a_colNo);
            }
            crange.Image = myImage;
            // StyleNew gives the range a style of its own when it has none, and the display and
            // tile settings are set on that style.
            crange.StyleNew.Display = C1.Win.C1FlexGrid.DisplayEnum.ImageOnly;
            crange.StyleNew.ImageAlign = C1.Win.C1FlexGrid.ImageAlignEnum.Tile;
        }
        #endregion

        #region UI Events

        /// <summary>
        /// Opens the drop-down on any key other than Escape, F5, F6 or Return, and only while the
        /// list has items and is closed.
        /// </summary>
        private void cmbExchange_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Escape && e.KeyCode != Keys.F5 && e.KeyCode != Keys.F6
                && cmbExchange.Items.Count > 0 && !cmbExchange.DroppedDown && e.KeyCode != Keys.Return)
            {
                cmbExchange.DroppedDown = true;
            }
        }

        private void cmbExchange_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Resets everything below the exchange: it clears type, symbol and date and reloads the
        /// instrument types. It then selects the first type, which through SelectedIndexChanged
        /// loads symbols and dates on an "FO" exchange. An exchange missing from CurrentExchanges
        /// leaves all the boxes as they were.
        /// </summary>
        private void cmbExchange_SelectionChangeCommitted(object sender, EventArgs e)
        {

            //InstrumentType
            if (cmbExchange.SelectedItem != null)
            {
                ExchangeHelper exgHelper;
                string strExchg = cmbExchange.SelectedItem.ToString();

                if ((MdiTrading.CurrentExchanges).ContainsKey(strExchg))
                {
                    exgHelper = MdiTrading.CurrentExchanges[strExchg];
                    nPrecision = exgHelper.GetPrecision();
                }
                else
                {
                    return;
                }

                cmbInstType.Items.Clear();
                cmbInstType.Text = "";
                cmbSymbol.Items.Clear();
                cmbSymbol.Text = "";
                cmbDate.Items.Clear();
                cmbDate.Text = "";
                cmbInstType.Enabled = true;
                cmbDate.Enabled = true;

                addInstrumentType();
                cmbInstType.SelectedIndex = 0;

                cmbInstType.Focus();

            }
        }

        /// <summary>
        /// Fills the instrument types from the helper's SetGetSegments. The list is left unchanged
        /// when no exchange is selected or the exchange is not in CurrentExchanges.
        /// </summary>
        public  void addInstrumentType()
        {
            ExchangeHelper lexgHelper = null;
            string strExchg = null;
            if (cmbExchange.SelectedItem != null)
            {
                strExchg = cmbExchange.SelectedItem.ToString();

                if (MdiTrading.CurrentExchanges.ContainsKey(strExchg))
                {
                    lexgHelper = MdiTrading.CurrentExchanges[strExchg];
                    cmbInstType.Items.Clear();
                    foreach (String s in lexgHelper.SetGetSegments)
                    {
                        cmbInstType.Items.Add(s);
                    }
                }
                else
                {

                    return;
                }
            }
        }
        
        #region Instrumen Type Events

        private void cmbInstType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Escape && e.KeyCode != Keys.F5 && e.KeyCode != Keys.F6
                && cmbInstType.Items.Count > 0 && !cmbInstType.DroppedDown && e.KeyCode != Keys.Return)
            {
                cmbInstType.DroppedDown = true;
            }
        }

        /// <summary>
        /// Sends one unsubscribe request for all futures rows. It walks keys 1 to Count, relying on
        /// FutureSymbolView to add keys in that sequence, and finds each record's updater at p_Key
        /// - 1 in m_arUpdateFuture. Records with an empty RIC or scrip code are left out.
        /// m_arDispRecordsFuture is left for FutureSymbolView to clear, and on a failure only a log
        /// line is written, so m_arUpdateFuture is not cleared.
        /// </summary>
        public void StopSubscribe()
        {
            try
            {
                FEAPI.SubscriptionRequest subscriptionMessage = new FEAPI.SubscriptionRequest(FEAPI.SubscriptionReqType.UnSubscribe);

                for (int i = 1; i <= m_arDispRecordsFuture.Count; ++i)
                {
                    CiRecord record = m_arDispRecordsFuture[i];

                    if (record.p_RIC != "")
                    {
                        if (!record.p_strScripcode.Equals(""))
                        {
                            m_arUpdateFuture[record.p_Key - 1].RemoveSubject = record.p_RIC;
                            subscriptionMessage.Add(m_arUpdateFuture[record.p_Key - 1]);
                        }
                    }
                }
                MdsRequests.Subscribe(subscriptionMessage);
                m_arUpdateFuture.Clear();
            }
            catch (Exception)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in unsubscription- StopSubscribe()");
            }
        }

        /// <summary>
        /// Reapplies the typed text as the selection and reruns the index-change handler. On an
        /// "FO" exchange, leaving this box therefore reloads the symbol list and selects its first
        /// symbol again.
        /// </summary>
        private void cmbInstType_Leave(object sender, EventArgs e)
        {
            cmbInstType.SelectedItem = cmbInstType.Text;

            cmbInstType_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Symbols reload on a mere index change only for exchanges whose SetGetExgType is "FO";
        /// for other types they load only when the user commits a choice.
        /// </summary>
        private void cmbInstType_SelectedIndexChanged(object sender, EventArgs e)
        {
            ExchangeHelper lexgHelper;

            if (cmbExchange.SelectedItem != null)
            {
                string strExchg = cmbExchange.SelectedItem.ToString();

                if (MdiTrading.CurrentExchanges.ContainsKey(strExchg))
                {
                    lexgHelper = MdiTrading.CurrentExchanges[strExchg];
                }
                else
                {
                    return;
                }
            }
            else
            {
                return;
            }

            if (lexgHelper.SetGetExgType.Equals("FO"))
            {
                if (cmbInstType.SelectedItem != null)
                {
                    cmbInstType_SelectionChangeCommitted(null, null);
                }
            }
        }

        /// <summary>
        /// Clears symbol and date before LoadSymbol refills them. Any change handler that setting
        /// SelectedIndex to -1 raises sees no selection and does nothing.
        /// </summary>
        private void cmbInstType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (cmbInstType.SelectedItem != null)
            {
                cmbSymbol.SelectedIndex = -1;
                cmbSymbol.Items.Clear();
                cmbDate.SelectedIndex = -1;
                cmbDate.Items.Clear();
                cmbDate.Enabled = true;
                if (cmbInstType.SelectedItem != null)
                {
                    LoadSymbol();
                }

            }
        }
        #endregion

        #region Symbol Event

        /// <summary>
        /// Enter selects the first list entry that starts with the typed text (FindString gives -1
        /// when none matches) and runs Go straight away. Other keys open the list as in the other
        /// combos.
        /// </summary>
        private void cmbSymbol_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                cmbSymbol.SelectedIndex = cmbSymbol.FindString(cmbSymbol.Text);
                btnGo_Click(null, null);
                return;
            }

            if (e.KeyCode != Keys.Escape && e.KeyCode != Keys.F5 && e.KeyCode != Keys.F6
                && cmbSymbol.Items.Count > 0 && !cmbSymbol.DroppedDown && e.KeyCode != Keys.Return)
            {
                cmbSymbol.DroppedDown = true;
            }
        }

        /// <summary>
        /// Forwards a non-empty selection to the commit handler, so selections made in code also
        /// load dates.
        /// </summary>
        private void cmbSymbol_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbSymbol.SelectedItem != null && !cmbSymbol.SelectedItem.Equals(""))
            {
                cmbSymbol_SelectionChangeCommitted(sender, e);
            }
        }

        /// <summary>
        /// Reloads the expiry dates for the chosen symbol, only on "FO" exchanges. It expects
        /// cmbExchange to have a selection.
        /// </summary>
        private void cmbSymbol_SelectionChangeCommitted(object sender, EventArgs e)
        {


            ExchangeHelper lexgHelper;

            string strExchg = cmbExchange.SelectedItem.ToString();

            if (MdiTrading.CurrentExchanges.ContainsKey(strExchg))
            {
                lexgHelper = MdiTrading.CurrentExchanges[strExchg];
            }
            else
            {
                return;
            }

            if (lexgHelper.SetGetExgType.Equals("FO"))
            {
                cmbDate.SelectedIndex = -1;
                cmbDate.Items.Clear();
                if (cmbInstType.SelectedItem != null && cmbSymbol.SelectedItem != null)
                {
                    LoadDates();
                }
            }
        }

        /// <summary>
        /// Fills cmbDate from ExchangeHelper.GetDates for the selected symbol and instrument type,
        /// through the shared a_DateList field, and selects the first date. The exchange and symbol
        /// selections are read before any null check, so both must be set when it is called.
        /// </summary>
        public void LoadDates()
        {
            cmbDate.Items.Clear();

            ExchangeHelper exgHelper = null;

            string strExchg = cmbExchange.SelectedItem.ToString();
            string strScripName = cmbSymbol.SelectedItem.ToString();

            if (MdiTrading.CurrentExchanges.ContainsKey(strExchg))
            {
                exgHelper = MdiTrading.CurrentExchanges[strExchg];
            }
            
            if (cmbInstType.SelectedItem != null && cmbSymbol.SelectedItem != null)
            {
                exgHelper.GetDates(strScripName, cmbInstType.SelectedItem.ToString(), ref a_DateList);

                foreach (string s in a_DateList)
                {
                    cmbDate.Items.Add(s);
                }

                if (cmbDate.Items.Count > 0)
                {
                    cmbDate.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Upper-cases whatever is typed and restores the caret position saved before the
        /// assignment, so typing continues at the same place.
        /// </summary>
        private void cmbSymbol_TextChanged(System.Object sender, System.EventArgs e)
        {
            ComboBox c = (ComboBox)sender;
            int textPos = c.SelectionStart;

            c.Text = c.Text.ToUpper();

            c.SelectionStart = textPos;

        }

 

        #endregion

        #region Date Events

        /// <summary>
        /// Enter returns early without action; other keys open the date list under the same
        /// conditions as the other combos.
        /// </summary>
        private void cmbDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                return;
            }

            if (e.KeyCode != Keys.Escape && e.KeyCode != Keys.F5 && e.KeyCode != Keys.F6
                && cmbDate.Items.Count > 0 && !cmbDate.DroppedDown && e.KeyCode != Keys.Return)
            {
                cmbDate.DroppedDown = true;
            }
        }

        /// <summary>
        /// Same pattern as cmbInstType_Leave. The date commit handler is empty, so this only
        /// reapplies the typed text as the selection.
        /// </summary>
        private void cmbDate_Leave(object sender, EventArgs e)
        {
            cmbDate.SelectedItem = cmbDate.Text;

            cmbDate_SelectedIndexChanged(null, null);
        }

        private void cmbDate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbDate.SelectedItem != null && !cmbDate.SelectedItem.Equals(""))
            {
                cmbDate_SelectionChangeCommitted(sender, e);
            }
        }

        private void cmbDate_SelectionChangeCommitted(object sender, EventArgs e)
        {
            
        }
        #endregion
         
        #region Get Data

        private void btnGo_Click(object sender, EventArgs e)
        {
            // These dictionaries are refilled by SubscribeOption and FutureSymbolView, whose Add
            // calls throw on keys left over from the previous load. The previous load's options
            // are unsubscribed, so their updates no longer land on the new chain's rows.
            calldictionary.Clear();
            putdictionary.Clear();
            futuredictionary.Clear();
            StopSubscribeOption();
            // The option chain loads first; the next line drops the old futures subscriptions
            // and subscribes the new ones.
            GetFOChain(cmbExchange.SelectedItem.ToString(), cmbSymbol.SelectedItem.ToString(), cmbDate.SelectedItem.ToString());
            // Same "FUT" segment rule as in LoadInitialData, so "OPTSTK" gives "FUTSTK".
            SetFUtureSymbolAllView(cmbSymbol.SelectedItem.ToString(), cmbExchange.SelectedItem.ToString(), "FUT" + cmbInstType.SelectedItem.ToString().Substring(3, 3));

        }

        /// <summary>
        /// Maps the instrument type to the segment letter the report takes: text containing "IDX"
        /// gives "I", "CUR" gives "C" and anything else "S", so "OPTIDX" → "I" and "OPTSTK" → "S".
        /// a_ExgHelper is refreshed here because SubscribeOption reads it. Each missing-selection
        /// check only shows a warning, and control still reaches GetData. Any exception is logged
        /// with its stack trace.
        /// </summary>
        public void GetFOChain(string Venue, string symbol,string date)
        {
            try
            {
                string strSegment;

                if (cmbInstType.SelectedItem.ToString().Contains("IDX"))
                {
                    strSegment = "I";
                }
                else if(cmbInstType.SelectedItem.ToString().Contains("CUR"))
                {
                    strSegment = "C";
                }
                else
                {
                    strSegment = "S";
                }

                if (MdiTrading.CurrentExchanges.ContainsKey(cmbExchange.SelectedItem.ToString()))
                {
                    a_ExgHelper = MdiTrading.CurrentExchanges[cmbExchange.SelectedItem.ToString()];
                }
                else
                {
                    return;
                }

                if (cmbInstType.Enabled && cmbInstType.SelectedItem == null)
                {
                    MessageBox.Show(MdiTrading.resources.GetString("message60"), MdiTrading.resources.GetString("message61"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                }
                else if (cmbSymbol.SelectedItem == null)
                {
                    MessageBox.Show(MdiTrading.resources.GetString("message62"), MdiTrading.resources.GetString("message61"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                }
                else if (cmbDate.Enabled && cmbDate.SelectedItem == null)
                {
                    MessageBox.Show(MdiTrading.resources.GetString("message63"), MdiTrading.resources.GetString("message61"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions); ;
                }



                /*To Get Records*/

                GetData(strSegment, Venue, symbol, date);


            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Exception in GetFOChain" + ex.StackTrace);
            }

        }

        /// <summary>
        /// Asks the OMS report service for the chain and hands the rows to SubscribeOption. Setting
        /// fgcFOChain.Rows to 1 first drops every data row, so a failed or empty response leaves
        /// only the header.
        /// </summary>
        public void GetData(string Opttype, string exchange, string symbol, string date)
        {
            try
            {
                fgcFOChain.Rows = 1;
                OMSGeneralReportRequestDTO lObjGeneralReportRequestDTO = OMSDTOFactory.getInstance().oMSGeneralReportRequestDTO();

                lObjGeneralReportRequestDTO.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);

                lObjGeneralReportRequestDTO.setMethodName(45);
                lObjGeneralReportRequestDTO.getDTOHeader().setMessageType(83);
                lObjGeneralReportRequestDTO.setInitRequest(true);

                // Request text built with ASCII separator characters. Code 30 separates the
                // database name from the procedure name and ends each parameter, 29 marks where
                // the parameters start, and 31 splits each parameter name from its value.
                // P_VENUECODE is the first three letters of the exchange, so "NSEFO" gives "NSE",
                // and P_TYPE is the segment letter from GetFOChain.
                string strRequest = "defaultDB" + (char)30 + "spFLIPXL_GetOptionChain" + (char)29 + "P_APP" + (char)31 + " " + (char)30 + "P_USERCODE" + (char)31 + MdiTrading.loginID + (char)30 + "P_VENUECODE" + (char)31 + exchange.Substring(0, 3) + (char)30 + "P_SECURITYCODE" + (char)31 + symbol + (char)30 + "P_SPOTPRICE" + (char)31 + "0" + (char)30 + "P_TYPE" + (char)31 + Opttype + (char)30 + "P_EXPIRATIONDATE" + (char)31 + date + (char)30;
                lObjGeneralReportRequestDTO.setGeneralReportStr(strRequest);

                reportResponse = (ReportResponse)MdiTrading.ltOMSService.oMSGeneralReportRequestDTO(lObjGeneralReportRequestDTO);

                // Only error code 0 with a non-empty "Result1" table leads to subscribing. A
                // positive code listed in MdiTrading.ErrCodes is logged, and any other code passes
                // without a trace. The "Result" table is passed along for its at-the-money strike.
                if (reportResponse != null)
                {
                    if (reportResponse.getDTOHeader().getErrorCode() == 0)
                    {
                        DataSet ods = (reportResponse.getDataset());

                        if (ods.Tables.Contains("Result1"))
                        {
                            if (ods.Tables["Result1"].Rows.Count > 0)
                            {
                                SubscribeOption(ods.Tables["Result1"], ods.Tables["Result"]);
                            }
                        }
                    }
                    else if (reportResponse.getDTOHeader().getErrorCode() > 0 && MdiTrading.ErrCodes.m_Errorcode.ContainsKey(reportResponse.getDTOHeader().getErrorCode()))
                    {
                        MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in FOChain : " + MdiTrading.ErrCodes.m_Errorcode[reportResponse.getDTOHeader().getErrorCode()]);
                    }
                }

            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Exception in FOChain data fetching" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Builds the chain from the report rows, one row per strike, each carrying a call and a
        /// put scrip code. For data row j, slots k = 2j and k + 1 get new CiRecords bound to this
        /// form, and grid row j + 1 gets the strike and both RICs. Each leg with a scrip code and a
        /// name gets a RIC, a display format and an updater. All updaters go out in one request at
        /// the end; for example, the third row (j = 2) fills slots 4 and 5 and grid row 3.
        /// </summary>
        public void SubscribeOption(DataTable dtable, DataTable dtable1)
        {
            int k = 0;
            int j = 0;
            RecordUpdater activeRecord;
            int i;

            double d_strikeprice;
            double d_ATMstrikePrice;

            List<string> lSymList = new List<string>();

            // Both arrays are replaced on each load and sized from the row count, two slots per
            // strike.
            m_arDispRecs = new CiRecord[dtable.Rows.Count * 2];

            m_arDispRecsRow = new CiRecord[dtable.Rows.Count];

            try
            {
                // The first row of dtable1 carries the at-the-money strike. If the value does not
                // parse it becomes 0, which sends every positive strike to the put-side shading
                // below.
                double.TryParse(dtable1.Rows[0]["AtTheMoneyStrike"].ToString(), out d_ATMstrikePrice);
                FEAPI.SubscriptionRequest subscriptionMessage = new FEAPI.SubscriptionRequest(FEAPI.SubscriptionReqType.Subscribe);
                subscriptionMessage.LogThisRequest = false;
                foreach (DataRow row in dtable.Rows)
                {
                    lSymList.Clear();
                    lSymList.Add(row["CALL_VenueScripCode"].ToString());
                    lSymList.Add(row["PUTS_VenuescripCode"].ToString());
                    double.TryParse(row["StrikePrice"].ToString(), out d_strikeprice);

                    string exchange = cmbExchange.SelectedItem.ToString();

                    if (a_ExgHelper != null)
                    {
                        // i starts at this row's call slot and advances for each leg, also one
                        // with no scrip code, so the put always lands at k + 1. The grid writes
                        // below read slots k and k + 1 directly.
                        i = k;
                        foreach (string strEachScripCode in lSymList)
                        {
                            m_arDispRecs[i] = new CiRecord();

                            m_arDispRecs[i].LoadFIDs(MdiTrading.WatchFid);
                            m_arDispRecs[i].SetDisplayForm(this);
                            m_arDispRecs[i].p_Key = i;
                            m_arDispRecs[i].p_RowIndex = (j + 1);

                            activeRecord = new RecordUpdater();
                            activeRecord.SetDisplayRecord(ref m_arDispRecs[i]);

                            // GetSymbolDetails supplies name, series, exchange, instrument type
                            // and option type for the scrip code; the expiry comes from the date
                            // box instead.
                            SelectedSymbol ss = a_ExgHelper.GetSymbolDetails(strEachScripCode);

                            m_arDispRecs[i].p_strName = ss.strSymbol;
                            m_arDispRecs[i].p_strSeries = ss.strSeries;
                            m_arDispRecs[i].p_Exchange = ss.strExchange;
                            m_arDispRecs[i].p_expDate = cmbDate.SelectedItem.ToString();
                            m_arDispRecs[i].p_instType = ss.strInstType;
                            m_arDispRecs[i].p_strikePrice = row["StrikePrice"].ToString();
                            m_arDispRecs[i].p_optType = ss.strOptType;
                            m_arDispRecs[i].p_strScripcode = strEachScripCode;

                            // Only a leg with both a scrip code and a name gets a RIC, a display
                            // format and an updater.
                            if (!m_arDispRecs[i].p_strScripcode.Equals("") && !m_arDispRecs[i].p_strName.Equals(""))
                            {
                                a_ExgHelper.GetRIC(ref m_arDispRecs[i], "FD");

                                m_arDispRecs[i].setVenueDisplayFormat = a_ExgHelper.SetGetPrecision;
                                
                                m_arDispRecs[i].SetFieldDisplayFormat();

                                // A RIC already in this request is not added a second time, but
                                // its updater is still kept in m_arUpdate.
                                if (!m_arDispRecs[i].p_strScripcode.Equals("") && !subscriptionMessage.ContainsKey(m_arDispRecs[i].p_RIC))
                                {
                                    activeRecord.ListenSubject =m_arDispRecs[i].p_RIC;
                                    activeRecord.RemoveSubject = activeRecord.ListenSubject;
                                    subscriptionMessage.Add((FEAPI.IRecordUpdateClient)activeRecord);
                                }

                                m_arUpdate.Add(activeRecord);
                            }
                            i++;
                        }
                    }
                    m_arDispRecsRow[j] = m_arDispRecs[k];





                    // AddItem appends grid row j + 1. Its "Key" cell stores the call slot index k,
                    // not the row number.
                    fgcFOChain.AddItem("");
                    fgcFOChain.set_TextMatrix(j + 1, fgcFOChain.ColumnCollection.IndexOf("Key"), m_arDispRecs[k].p_Key.ToString());
                    
                    fgcFOChain.set_TextMatrix(j + 1, fgcFOChain.ColumnCollection.IndexOf("strike"), row["StrikePrice"].ToString());

                    fgcFOChain.set_Cell(CellPropertySettings.flexcpBackColor, (j + 1), fgcFOChain.ColumnCollection.IndexOf("strike"), Color.LightGreen);
                    
                    fgcFOChain.set_TextMatrix(j + 1, fgcFOChain.ColumnCollection.IndexOf("RIC"), this.m_arDispRecs[k].p_RIC);
                 
                    // Dictionary.Add throws on a RIC that is already present. That sends control
                    // to the catch below before MdsRequests.Subscribe is reached, which is why
                    // btnGo_Click empties both dictionaries before a reload. A leg with no scrip
                    // code has no RIC and is not added, since several strikes can lack one.
                    if (!m_arDispRecs[k].p_RIC.Equals(""))
                        calldictionary.Add(m_arDispRecs[k].p_RIC, m_arDispRecs[k]);


                    fgcFOChain.set_TextMatrix(j + 1, fgcFOChain.ColumnCollection.IndexOf("RIC1"), m_arDispRecs[k + 1].p_RIC);

                    if (!m_arDispRecs[k + 1].p_RIC.Equals(""))
                        putdictionary.Add(m_arDispRecs[k + 1].p_RIC, m_arDispRecs[k + 1]);


                    // Strikes below the at-the-money strike shade the call-side columns for fids
                    // 6, 7, 8, 9, 10, 19 and 28 light yellow; strikes at or above it shade the
                    // matching put columns (fid + 1000). With an at-the-money strike of 100,
                    // strike 95 shades the call side, while 100 and 105 shade the put side.
                    if (d_strikeprice < d_ATMstrikePrice)
                    {
                        fgcFOChain.set_Cell(CellPropertySettings.flexcpBackColor, j + 1, fgcFOChain.ColumnCollection.IndexOf("6"), Color.LightYellow);
                        fgcFOChain.set_Cell(CellPropertySettings.flexcpBackColor, j + 1, fgcFOChain.ColumnCollection.IndexOf("7"), Color.LightYellow);
                        fgcFOChain.set_Cell(CellPropertySettings.flexcpBackColor, j + 1, fgcFOChain.ColumnCollection.IndexOf("8"), Color.LightYellow);
                        fgcFOChain.set_Cell(CellPropertySettings.flexcpBackColor, j + 1, fgcFOChain.ColumnCollection.IndexOf("9"), Color.LightYellow);
                        fgcFOChain.set_Cell(CellPropertySettings.flexcpBackColor, j + 1, fgcFOChain.ColumnCollection.IndexOf("10"), Color.LightYellow);
                        fgcFOChain.set_Cell(CellPropertySettings.flexcpBackColor, j + 1, fgcFOChain.ColumnCollection.IndexOf("19"), Color.LightYellow);
                        fgcFOChain.set_Cell(CellPropertySettings.flexcpBackColor, j + 1, fgcFOChain.ColumnCollection.IndexOf("28"), Color.LightYellow);
                    }
                    else
                    {
                        fgcFOChain.set_Cell(CellPropertySettings.flexcpBackColor, j + 1, fgcFOChain.ColumnCollection.IndexOf("1006"), Color.LightYellow);
                        fgcFOChain.set_Cell(CellPropertySettings.flexcpBackColor, j + 1, fgcFOChain.ColumnCollection.IndexOf("1007"), Color.LightYellow);
                        fgcFOChain.set_Cell(CellPropertySettings.flexcpBackColor, j + 1, fgcFOChain.ColumnCollection.IndexOf("1008"), Color.LightYellow);
                        fgcFOChain.set_Cell(CellPropertySettings.flexcpBackColor, j + 1, fgcFOChain.ColumnCollection.IndexOf("1009"), Color.LightYellow);
                        fgcFOChain.set_Cell(CellPropertySettings.flexcpBackColor, j + 1, fgcFOChain.ColumnCollection.IndexOf("1010"), Color.LightYellow);
                        fgcFOChain.set_Cell(CellPropertySettings.flexcpBackColor, j + 1, fgcFOChain.ColumnCollection.IndexOf("1019"), Color.LightYellow);
                        fgcFOChain.set_Cell(CellPropertySettings.flexcpBackColor, j + 1, fgcFOChain.ColumnCollection.IndexOf("1028"), Color.LightYellow);
                    }
                    j++;
                    k +=2;
                }

                MdsRequests.Subscribe(subscriptionMessage);
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Exception in FOChain subscription" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Called before each reload by btnGo_Click and when the form closes; a null list is
        /// skipped.
        /// </summary>
        public void StopSubscribeOption()
        {
            //Check before
            if (m_arUpdate != null)
            {

                // Unsubscribes every option updater collected by SubscribeOption.
                foreach (RecordUpdater m_tempRecupdater in m_arUpdate)
                {
                    m_tempRecupdater.UnSubscribe();
                }

            }
        }
        #endregion


        #endregion

        /// <summary>
        /// Closing unsubscribes both the option updaters and the futures updaters.
        /// </summary>
        private void FOChain_FormClosing(object sender, FormClosingEventArgs e)
        {
            StopSubscribeOption();

            StopSubscribe();
        }

        /// <summary>
        /// Escape closes the form, and Return reloads the chain the same way as pressing Go.
        /// </summary>
        private void FOChain_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
                 return;
            }
            else if (e.KeyCode == Keys.Return)
            {
                btnGo_Click(null, null);
            }
        }

        /// <summary>
        /// Escape is intercepted here before the focused control sees it, and returning true marks
        /// it handled; every other key takes the normal route.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                this.Close();
                return true;
            }
            else
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        private void tabFOChain_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Applies the typed text only when it matches a list item exactly, then moves the caret to
        /// the end; other text stays in the box with no selection.
        /// </summary>
        private void cmbSymbol_Leave(object sender, EventArgs e)
        {
            ComboBox c = (ComboBox)sender;
            if(c.Items.Contains(c.Text))
            {
                c.SelectedItem = c.Text;
                c.SelectionStart = c.Text.Length; 
            }
        }

        /// <summary>
        /// Opens an order window for the contract under the double-click. Columns 2 and 5 call
        /// SetOrderWindow with true and column 4 with false, for the call found in calldictionary
        /// by the row's "RIC" cell. Columns 10 and 12 pass true and column 9 false, for the put
        /// found in putdictionary by "RIC1". The clicked cell's value becomes the quantity text,
        /// "0" when it is not a number. A RIC not in the dictionary, or any other column, opens
        /// nothing.
        /// </summary>
        private void fgcFOChain_DoubleClick(object sender, EventArgs e)
        {
            string strRic;
            int rowNumber;
            double quantity = 0.0;

            if (fgcFOChain.Col.Equals(2) || fgcFOChain.Col.Equals(5))
            {
                rowNumber = fgcFOChain.RowSel;

                 double.TryParse((fgcFOChain.GetData(rowNumber, fgcFOChain.Col)).ToString(), out quantity);

                  strRic = (fgcFOChain.GetData(rowNumber, fgcFOChain.ColumnCollection.IndexOf("RIC"))).ToString();

                  if (calldictionary.ContainsKey(strRic))
                  {
                      frmMdi.SetOrderWindow(true, "CASH", "", quantity.ToString(),calldictionary[strRic]);
                  }
            }
            if (fgcFOChain.Col.Equals(4))
            {
                rowNumber = fgcFOChain.RowSel;

                  double.TryParse((fgcFOChain.GetData(rowNumber, fgcFOChain.Col)).ToString(), out quantity);

                  strRic = (fgcFOChain.GetData(rowNumber, fgcFOChain.ColumnCollection.IndexOf("RIC"))).ToString();

                  if (calldictionary.ContainsKey(strRic))
                  {
                      frmMdi.SetOrderWindow(false, "CASH", "", quantity.ToString(),calldictionary[strRic]);
                  }
            }

            if (fgcFOChain.Col.Equals(10) || fgcFOChain.Col.Equals(12))
            {
                rowNumber = fgcFOChain.RowSel;

                  double.TryParse((fgcFOChain.GetData(rowNumber, fgcFOChain.Col)).ToString(), out quantity);

                  strRic = (fgcFOChain.GetData(rowNumber, fgcFOChain.ColumnCollection.IndexOf("RIC1"))).ToString();

                  if (putdictionary.ContainsKey(strRic))
                  {
                      frmMdi.SetOrderWindow(true, "CASH", "", quantity.ToString(), putdictionary[strRic]);
                  }
            }
            if (fgcFOChain.Col.Equals(9))
            {
                rowNumber = fgcFOChain.RowSel;

                double.TryParse((fgcFOChain.GetData(rowNumber, fgcFOChain.Col)).ToString(), out quantity);

                strRic = (fgcFOChain.GetData(rowNumber, fgcFOChain.ColumnCollection.IndexOf("RIC1"))).ToString();

                if (putdictionary.ContainsKey(strRic))
                {
                    frmMdi.SetOrderWindow(false, "CASH", "", quantity.ToString(), putdictionary[strRic]);
                }
            }
        }

        /// <summary>
        /// Returns the futures record of fgcFuture's current row by parsing its "Key" cell, or null
        /// when RowSel is on the header row or below it.
        /// </summary>
        public CiRecord GetActiveRow()
        {
            string indexFH = "";
            int rowIDFH = 0;

            C1FlexGridClassic fg = fgcFuture;
            if (fg.RowSel > 0)
            {
                indexFH = fg.get_TextMatrix(fg.Row, fg.ColumnCollection.IndexOf("Key"));
                rowIDFH = int.Parse(indexFH);
                return m_arDispRecordsFuture[rowIDFH];
            }
            else
            {
                return null;
            }

        }

        /// <summary>
        /// Builds an OrderInfo from the selected row of the position grid passed in. It reads the
        /// row's "VenueCode", "VenueScripCode", "ProductType", "TradeCode" and "10" cells, using
        /// the last as the price. The order is then either sent straight to the OMS, for a
        /// square-off on a square-off-only exchange, or shown in that exchange's order form.
        /// Nothing happens while MdiTrading.b_OMSStatus is false, where a wait message appears, or
        /// when the grid has no data row selected.
        /// </summary>
        public void setOrderDetails(string buySell, C1FlexGridClassic fgcIntradayPosition, decimal qty, bool Issquareoff)
        {
            if (!MdiTrading.b_OMSStatus)
            {
                MessageBox.Show("Wait for a moment please...", MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions); return;
            }
             if (fgcIntradayPosition.Rows > 1 && fgcIntradayPosition.Row > 0)
            {

                CiRecord rec = null;

                rec = GetActiveRow();

                string strBbQty = "";
                string strBBPrice = "";
                string strExg = "";
                string strSym = "";
                string strSeries = "";
                string strLookUpName = "";
                string strVenuScripCode = "";
                string strInstType = "";
                string strExpDate = "";
                string strStrike = "";
                string strOptionType = "";

                if (fgcIntradayPosition.GetData(fgcIntradayPosition.RowSel, "VenueCode") != null)
                {
                    strExg = (fgcIntradayPosition.GetData(fgcIntradayPosition.RowSel, "VenueCode")).ToString();

                }
                if (fgcIntradayPosition.GetData(fgcIntradayPosition.RowSel, "VenueScripCode") != null)
                {
                    strVenuScripCode = (fgcIntradayPosition.GetData(fgcIntradayPosition.RowSel, "VenueScripCode")).ToString();
                }
                string strProductType = (fgcIntradayPosition.GetData(fgcIntradayPosition.RowSel, "ProductType")).ToString();
                string strTradeFor = (fgcIntradayPosition.GetData(fgcIntradayPosition.RowSel, "TradeCode")).ToString();

                string strCol = (fgcIntradayPosition.GetData(fgcIntradayPosition.RowSel, "10")).ToString();
                // The exchange helper is looked up from the row's venue code; an unknown venue
                // ends the method here with no message.
                if (MdiTrading.CurrentExchanges.ContainsKey(strExg))
                {
                    a_ExgHelper = MdiTrading.CurrentExchanges[strExg];
                }
                else
                {
                    return;
                }

                SelectedSymbol ss = a_ExgHelper.GetSymbolDetails(strVenuScripCode);

                strLookUpName = ss.strSymbol;
                strSeries = ss.strSeries;
                strInstType = ss.strInstType;
                strExpDate = ss.strExpDate;
                strStrike = ss.strStrike;
                strOptionType = ss.strOptType;

                // Stops with a message when the row had no scrip code or GetSymbolDetails returned
                // no symbol name for it.
                if (string.IsNullOrEmpty(strVenuScripCode) || string.IsNullOrEmpty(strLookUpName))
                {
                    MessageBox.Show("Invalid Security details found", MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);

                    return;
                }
                ordInfo = new OrderInfo();


                // The price band comes from the futures grid's current row, not from the position
                // row. Fid 72 becomes SetGetDprCeil and fid 73 SetGetDprFloor, and only when that
                // record has both fields.
                if (rec != null)
                {
                    if (rec.GetFieldByFid(73) != null && rec.GetFieldByFid(72) != null)
                    {

                        ordInfo.SetGetDprCeil = rec.GetFieldByFid(72).p_Data.ToString();
                        ordInfo.SetGetDprFloor = rec.GetFieldByFid(73).p_Data.ToString();
                    }
                }
                ordInfo.SetGetBuy_sell = buySell;
                ordInfo.SetGetOrdering_User_id = MdiTrading.UserDetails.m_UserCode;
                ordInfo.SetGetOrdering_client_id = strTradeFor;
                ordInfo.SetGetExchange = strExg;

                ordInfo.SetGetLookup_symbol = strLookUpName;
                ordInfo.SetGetScripCode = strVenuScripCode;
                ordInfo.SetGetSeries = strSeries;
                ordInfo.SetGetTime_cond = MarketPhaseValue.GTC;
                 ordInfo.SetGetProduct_type = strProductType;
                ordInfo.SetGetInstType = strInstType;
                if (!strExpDate.Equals(""))
                {
                    ordInfo.SetGetExpDate = Convert.ToDateTime(strExpDate.Trim()).Date.ToString();
                }
                // A square-off is sent as a market order, anything else as a limit order at the
                // row's price.
                if (Issquareoff)
                {
                    ordInfo.SetGetPrice_cond = PriceConditionValue.MKT;
                }
                else
                {
                    ordInfo.SetGetPrice_cond = PriceConditionValue.LMT;
                }

                 ordInfo.SetGetPrice = strCol;

                // A quantity of zero or less leaves SetGetQty at whatever OrderInfo starts with.
                if (qty > 0)
                {
                    ordInfo.SetGetQty = qty;
                }
                // On an FO-type exchange the strike and option details are added and the expiry is
                // converted again, so strExpDate must be a date string that Convert.ToDateTime
                // accepts. An option type of two or more characters gives its first character to
                // SetGetCallPut and its second to SetGetStyle; a shorter one sets neither.
                if (a_ExgHelper.SetGetExgType.Equals("FO"))
                {
                    ordInfo.SetGetInstType = strInstType;
                    ordInfo.SetGetExpDate = Convert.ToDateTime(strExpDate.ToUpper().Trim()).Date.ToString();
                    ordInfo.SetGetStrikePrice = strStrike;

                    if (!string.IsNullOrEmpty(strOptionType) && strOptionType.Length > 1)
                    {
                        ordInfo.SetGetCallPut = strOptionType.Substring(0, 1);
                        ordInfo.SetGetStyle = strOptionType.Substring(1, 1);
                    }
                }


                // No further checks or routing happen while the OMS connection is down.
                if (!MdiTrading.ltOMSService.GetConnectionStatus())
                {
                    MessageBox.Show("Your network is disconnected.Kindly wait till it get connected", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Permission codes per exchange: "V" stops every order, with a licence message
                // when the exchange is in m_ListVenueLicence. "B" stops SELL, "S" stops BUY, and
                // "SO" allows only square-off orders. An exchange absent from OrdPermissionsExgs
                // passes all of these checks.
                if (MdiTrading.OrdPermissionsExgs.ContainsKey(ordInfo.SetGetExchange) && MdiTrading.OrdPermissionsExgs[ordInfo.SetGetExchange].Equals("V"))
                {
                    if (MdiTrading.m_ListVenueLicence.Contains(ordInfo.SetGetExchange))
                    {
                        frmMdi.SetStausMessage("License exceeded");
                        MessageBox.Show("License exceeded", MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        return;
                    }
                    else
                    {
                        frmMdi.SetStausMessage(MdiTrading.resources.GetString("View only terminal"));
                        return;
                    }
                }
                else if (buySell.Equals("SELL") && MdiTrading.OrdPermissionsExgs.ContainsKey(ordInfo.SetGetExchange) && MdiTrading.OrdPermissionsExgs[ordInfo.SetGetExchange].Equals("B"))
                {
                    frmMdi.SetStausMessage(MdiTrading.resources.GetString("No sell order permission"));
                    return;
                }
                else if (buySell.Equals("BUY") && MdiTrading.OrdPermissionsExgs.ContainsKey(ordInfo.SetGetExchange) && MdiTrading.OrdPermissionsExgs[ordInfo.SetGetExchange].Equals("S"))
                {
                    frmMdi.SetStausMessage(MdiTrading.resources.GetString("No buy order permission"));
                    return;
                } 
                else if (MdiTrading.OrdPermissionsExgs.ContainsKey(strExg) )
                {
                    // Square-off on an exchange whose permission is "SO": the order skips the
                    // venue forms and goes straight to OMSWrapper.SendNewOrder after a Yes in the
                    // confirmation box. The buy/sell text is normalised to BuySellValues. NSE,
                    // BSE, MSM, TADAWUL and MCXSXCM get the CM segment and every other exchange
                    // gets FO.
                    if (Issquareoff && MdiTrading.OrdPermissionsExgs[strExg] == "SO")
                    {

                        if (Issquareoff)
                        {
                            if (ordInfo.SetGetBuy_sell.ToString().Equals(("BUY").ToString()))
                            {
                                ordInfo.SetGetBuy_sell = BuySellValues.BUY;
                            }
                            else if (ordInfo.SetGetBuy_sell.ToString().Equals(("SELL").ToString()))
                            {
                                ordInfo.SetGetBuy_sell = BuySellValues.SELL;
                            }

                            if (ordInfo.SetGetExchange == "NSE" || ordInfo.SetGetExchange == "BSE" || ordInfo.SetGetExchange == "MSM" || ordInfo.SetGetExchange == "TADAWUL" || ordInfo.SetGetExchange == "MCXSXCM")
                            {
                                ordInfo.SetGetSegment = SegmentValue.CM;
                            }
                            else 
                            {
                                ordInfo.SetGetSegment = SegmentValue.FO;
                            }
                            string strAck = "";

                            string strMsg = MdiTrading.resources.GetString("message103");

                            if (ordInfo.SetGetBuy_sell.ToString().Equals(("BUY").ToString()))
                            {
                                strMsg = strMsg + MdiTrading.resources.GetString("message104");
                            }
                            else
                                strMsg = strMsg + MdiTrading.resources.GetString("message105"); ;


                            // The confirmation joins resource texts with the quantity,
                            // "symbol-series", the exchange in brackets and, for a limit order,
                            // the price formatted with nPrecision.
                            strMsg = strMsg + ordInfo.SetGetQty.ToString() + " " + ordInfo.SetGetLookup_symbol + "-" + ordInfo.SetGetSeries + " (" + strExg + ")" + MdiTrading.resources.GetString("message106");

                            if (ordInfo.SetGetPrice_cond.ToString().Equals(("MKT").ToString()))
                            {
                                strMsg = strMsg + MdiTrading.resources.GetString("message107");
                            }
                            else
                                strMsg = strMsg + MdiTrading.resources.GetString("message108") + Convert.ToDouble(ordInfo.SetGetPrice.ToString()).ToString(nPrecision) + " in " + ordInfo.SetGetExchange + " ?";



                            strAck = "New " + MdiTrading.resources.GetString("message180");

                            DialogResult result = MessageBox.Show(strMsg, strAck, MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);

                            if (result == DialogResult.Yes)
                            {

                                OMSWrapper wrapOms = new OMSWrapper();
                                wrapOms.SendNewOrder(ordInfo);

                            }
                            // Returns whether or not the user confirmed, so the venue order form
                            // below is never opened in this case.
                            return;

                        }
                    }
                }

                // Any order on a square-off-only exchange that is not a square-off stops here with
                // a status message.
                if (MdiTrading.OrdPermissionsExgs.ContainsKey(strExg) && MdiTrading.OrdPermissionsExgs[strExg] == "SO")
                {
                    frmMdi.SetStausMessage("SquareOff only terminal");
                    return;
                }

                // Routes the order to the venue's order form after checking the user's membership
                // in m_DictionaryVenue. A product type of 0 defaults to CASH for NSE, BSE, NSEMF
                // and MCXSXCM, to FAO for NSEFO, BSEFO, NSECD, MCXSX and MCXSXFO, and to COMMODITY
                // for NMCE, NCDEX and MCX. DGCX, TADAWUL and MSM keep the product type as read.
                // NSEMF only shows its form without FillOrder, TADAWUL passes true as FillOrder's
                // first argument, and an exchange not listed opens nothing.
                switch (ordInfo.SetGetExchange)
                {
                    case "NSE":
                        if (!MdiTrading.UserDetails.m_DictionaryVenue.ContainsKey("NSE"))
                        {
                            frmMdi.SetStausMessage(MdiTrading.resources.GetString("No venue membership"));
                            break;
                        }
                        if ((int)ordInfo.SetGetProduct_type == 0)
                        { ordInfo.SetGetProduct_type = ProductTypeValue.CASH; }
                        frmMdi.OrderFormShow(frmMdi.OrderfrmNSE);
                        frmMdi.OrderfrmNSE.FillOrder(false, ordInfo, false);
                        break;
                    case "BSE":
                        if (!MdiTrading.UserDetails.m_DictionaryVenue.ContainsKey("BSE"))
                        {
                            frmMdi.SetStausMessage(MdiTrading.resources.GetString("No venue membership"));
                            break;
                        }
                         if ((int)ordInfo.SetGetProduct_type == 0)
                        { ordInfo.SetGetProduct_type = ProductTypeValue.CASH; }
                        frmMdi.OrderFormShow(frmMdi.OrderfrmBSE);
                        frmMdi.OrderfrmBSE.FillOrder(false, ordInfo, false);
                        break;
                    case "NSEFO":
                        if (!MdiTrading.UserDetails.m_DictionaryVenue.ContainsKey("NSEFO"))
                        {
                            frmMdi.SetStausMessage(MdiTrading.resources.GetString("No venue membership"));
                            break;
                        }
                        if ((int)ordInfo.SetGetProduct_type == 0)
                        { ordInfo.SetGetProduct_type = ProductTypeValue.FAO; }
                        frmMdi.OrderFormShow(frmMdi.OrderfrmNSEFO);
                        frmMdi.OrderfrmNSEFO.FillOrder(false, ordInfo, false);
                        break;
                    case "NMCE":
                        if (!MdiTrading.UserDetails.m_DictionaryVenue.ContainsKey("NMCE"))
                        {
                            frmMdi.SetStausMessage(MdiTrading.resources.GetString("No venue membership"));
                            break;
                        }
                            if ((int)ordInfo.SetGetProduct_type == 0)
                        { ordInfo.SetGetProduct_type = ProductTypeValue.COMMODITY; }
                        frmMdi.OrderFormShow(frmMdi.OrderfrmNMCE);
                        frmMdi.OrderfrmNMCE.FillOrder(false, ordInfo, false);
                        break;
                    case "NCDEX":
                        if (!MdiTrading.UserDetails.m_DictionaryVenue.ContainsKey("NCDEX"))
                        {
                            frmMdi.SetStausMessage(MdiTrading.resources.GetString("No venue membership"));
                            break;
                        }
                         if ((int)ordInfo.SetGetProduct_type == 0)
                        {
                            ordInfo.SetGetProduct_type = ProductTypeValue.COMMODITY;
                        }
                            frmMdi.OrderFormShow(frmMdi.OrderfrmNCDEX);
                            frmMdi.OrderfrmNCDEX.FillOrder(false, ordInfo, false);
                            break;
                    case "BSEFO":
                        if (!MdiTrading.UserDetails.m_DictionaryVenue.ContainsKey("BSEFO"))
                        {
                            frmMdi.SetStausMessage(MdiTrading.resources.GetString("No venue membership"));
                            break;
                        }
                        if ((int)ordInfo.SetGetProduct_type == 0)
                        { ordInfo.SetGetProduct_type = ProductTypeValue.FAO; }
                        frmMdi.OrderFormShow(frmMdi.OrderfrmBSEFO);
                        frmMdi.OrderfrmBSEFO.FillOrder(false, ordInfo, false);
                        break;
                    case "NSEMF":
                        if (!MdiTrading.UserDetails.m_DictionaryVenue.ContainsKey("NSEMF"))
                        {
                            frmMdi.SetStausMessage(MdiTrading.resources.GetString("No venue membership"));
                            break;
                        }
                         if ((int)ordInfo.SetGetProduct_type == 0)
                        { ordInfo.SetGetProduct_type = ProductTypeValue.CASH; }
                        frmMdi.OrderFormShow(frmMdi.OrderfrmNSEMF);
                        break;
                    case "NSECD":
                        if (!MdiTrading.UserDetails.m_DictionaryVenue.ContainsKey("NSECD"))
                        {
                            frmMdi.SetStausMessage(MdiTrading.resources.GetString("No venue membership"));
                            break;
                        }
                         if ((int)ordInfo.SetGetProduct_type == 0)
                        { ordInfo.SetGetProduct_type = ProductTypeValue.FAO; }
                        frmMdi.OrderFormShow(frmMdi.OrderfrmNSECD);
                        frmMdi.OrderfrmNSECD.FillOrder(false, ordInfo, false);
                        break;
                    case "MCXSX":
                        if (!MdiTrading.UserDetails.m_DictionaryVenue.ContainsKey("MCXSX"))
                        {
                            frmMdi.SetStausMessage(MdiTrading.resources.GetString("No venue membership"));
                            break;
                        }
                        if ((int)ordInfo.SetGetProduct_type == 0)
                        { ordInfo.SetGetProduct_type = ProductTypeValue.FAO; }
                        frmMdi.OrderFormShow(frmMdi.OrderfrmMCXSX);
                        frmMdi.OrderfrmMCXSX.FillOrder(false, ordInfo, false);
                        break;
                    case "MCX":
                        if (!MdiTrading.UserDetails.m_DictionaryVenue.ContainsKey("MCX"))
                        {
                            frmMdi.SetStausMessage(MdiTrading.resources.GetString("No venue membership"));
                            break;
                        }
                         if ((int)ordInfo.SetGetProduct_type == 0)
                        { ordInfo.SetGetProduct_type = ProductTypeValue.COMMODITY; }
                        frmMdi.OrderFormShow(frmMdi.OrderfrmMCX);
                        frmMdi.OrderfrmMCX.FillOrder(false, ordInfo, false);
                        break;
                    case "DGCX":
                        if (!MdiTrading.UserDetails.m_DictionaryVenue.ContainsKey("DGCX"))
                        {
                            frmMdi.SetStausMessage(MdiTrading.resources.GetString("No venue membership"));
                            break;
                        }
                        frmMdi.OrderFormShow(frmMdi.OrderfrmDGCX);
                        frmMdi.OrderfrmDGCX.FillOrder(false, ordInfo, false);
                        break;
                    case "TADAWUL":
                        if (!MdiTrading.UserDetails.m_DictionaryVenue.ContainsKey("TADAWUL"))
                        {
                            frmMdi.SetStausMessage(MdiTrading.resources.GetString("No venue membership"));
                            break;
                        }
                        frmMdi.OrderFormShow(frmMdi.OrderfrmTadawul);
                        frmMdi.OrderfrmTadawul.FillOrder(true, ordInfo, false);
                        break;
                    case "MCXSXFO":
                        if (!MdiTrading.UserDetails.m_DictionaryVenue.ContainsKey("MCXSXFO"))
                        {
                            frmMdi.SetStausMessage(MdiTrading.resources.GetString("No venue membership"));
                            break;
                        }
                        if ((int)ordInfo.SetGetProduct_type == 0)
                        { 
                            ordInfo.SetGetProduct_type = ProductTypeValue.FAO;
                        }
                        frmMdi.OrderFormShow(frmMdi.OrderfrmMCXSXFO);
                        frmMdi.OrderfrmMCXSXFO.FillOrder(false, ordInfo, false);
                        break;

                    case "MCXSXCM":
                        if (!MdiTrading.UserDetails.m_DictionaryVenue.ContainsKey("MCXSXCM"))
                        {
                            frmMdi.SetStausMessage(MdiTrading.resources.GetString("No venue membership"));
                            break;
                        }
                        if ((int)ordInfo.SetGetProduct_type == 0)
                        {
                            ordInfo.SetGetProduct_type = ProductTypeValue.CASH; 
                        }
                        frmMdi.OrderFormShow(frmMdi.OrderfrmMCXSXCM);
                        frmMdi.OrderfrmMCXSXCM.FillOrder(false, ordInfo, false);
                        break;

                    case "MSM":
                        if (!MdiTrading.UserDetails.m_DictionaryVenue.ContainsKey("MSM"))
                        {
                            frmMdi.SetStausMessage(MdiTrading.resources.GetString("No venue membership"));
                            break;
                        }
                        frmMdi.OrderFormShow(frmMdi.OrderfrmMSM);
                        frmMdi.OrderfrmMSM.FillOrder(false, ordInfo, false);
                        break;
                }
            }
        }

        /// <summary>
        /// Lists every expiry of strSym for segment strSeg and shows each one as a futures row.
        /// Only an exchange of type "FO" is handled; for an unknown exchange or any other type, the
        /// futures grid and its subscriptions stay as they were. Strike and option type are left
        /// empty, which is what later sends these records down the futures branch of DoUpdate.
        /// </summary>
        public void SetFUtureSymbolAllView(string strSym, string strExg, string strSeg)
        {
            ExchangeHelper exgHelper = null;

            string symbol, exchange, instType;
            List<string> List_arSymbols_Dates = new List<string>();
            List<string> sympacks = new List<string>();
            List<SelectedSymbol> List_arSymbols = new List<SelectedSymbol>();
            string a = "";
            string strikePrice = "", strOpt = "";
            symbol = strSym;
            exchange = strExg;
            instType = strSeg;

            if (MdiTrading.CurrentExchanges.ContainsKey(exchange))
            {
                exgHelper = MdiTrading.CurrentExchanges[exchange];
            }
            else
            {
                return;
            }
            if (exgHelper.SetGetExgType.Equals("FO"))
            {
                // GetDates fills List_arSymbols_Dates by reference, and one SelectedSymbol is
                // built for each date.
                exgHelper.GetDates(symbol, instType, ref List_arSymbols_Dates);
                foreach (string date in List_arSymbols_Dates)
                {
                    a = date;
                    SelectedSymbol ss = new SelectedSymbol();
                    ss.strSymbol = symbol;
                    ss.strExchange = exchange;
                    ss.strInstType = instType;
                    ss.strExpDate = a;
                    ss.strStrike = strikePrice;
                    ss.strOptType = strOpt;
                    List_arSymbols.Add(ss);
                }
                FutureSymbolView(List_arSymbols);
            }

        }
        
        /// <summary>
        /// Creates one futures record per SelectedSymbol, adds it as a grid row and collects its
        /// updater, then subscribes all of them in one request. An entry whose exchange is missing
        /// from CurrentExchanges ends the method at that point, before the request is sent.
        /// </summary>
        public void FutureSymbolView(List<SelectedSymbol> List_arSymbols)
        {
            MdiTrading.changed = true;
            // The old futures are unsubscribed first, whether or not the chain had options. Data
            // rows are dropped and the header kept; m_arDispRecordsFuture is rebuilt with keys
            // starting from 1.
            StopSubscribe();
            fgcFuture.Rows = 1;
            System.Drawing.Image lsound = Trading.Properties.Resources.sound;

            ExchangeHelper exgHelper = null;

            SubscriptionRequest subscriptionMessage = new SubscriptionRequest(FEAPI.SubscriptionReqType.Subscribe);
            m_arDispRecordsFuture.Clear();

            string line;
            string symbol;

            foreach (SelectedSymbol ss in List_arSymbols)
            {
                line = "";

                symbol = ss.strExchange;

                symbol = symbol.Trim().ToUpper();

                if (MdiTrading.CurrentExchanges.ContainsKey(symbol))
                {
                    exgHelper = MdiTrading.CurrentExchanges[symbol];
                }
                else
                {
                    return;
                }

                CiRecord frecord = new CiRecord(ss.strSymbol);

                frecord.p_Exchange = symbol;
                frecord.p_instType = ss.strInstType;
                frecord.p_expDate = ss.strExpDate;
                frecord.p_strikePrice = ss.strStrike;
                frecord.p_optType = ss.strOptType;
                frecord.p_strSeries = ss.strSeries;
                // line holds the scrip code from GetScripCode and is used only for the comment
                // flag. Records left without a p_strScripcode after GetRIC are skipped.
                line = exgHelper.GetScripCode(ss);

                exgHelper.GetRIC(ref frecord, "FD");

                if (!frecord.p_strScripcode.Equals(""))
                {
                    #region ShowComment
                    bool bflag = false;
                    bflag = ExchangeHelper.ShowComment(frecord.p_Exchange, line);
                    frecord.p_SetComments = bflag;
                    #endregion

                    // The key is Count + 1 before the add, and the same number becomes p_Key,
                    // p_RowIndex and the grid row that AddItem creates below, because row 0 is the
                    // header.
                    m_arDispRecordsFuture.Add((m_arDispRecordsFuture.Count + 1), frecord);
                    frecord.p_Key = m_arDispRecordsFuture.Count;

                    int row = m_arDispRecordsFuture.Count;
                    frecord.p_RowIndex = row;

                    frecord.LoadFIDs(MdiTrading.WatchFid);

                    string name = frecord.p_strName;
                    Symbol symbolRecord = exgHelper.GetSymbol(name);
                    int x = 0;
                    // Display decimals from DecimalLocator. The loop runs length - 1 times and
                    // counts a pass whenever the second character is '0', so the result is either
                    // 0 or length - 1. Traced: 100 gives "100" and 2, 10 gives 1, 25 gives 0, and
                    // 1 gives 0 with no passes.
                    string instrumentSymbol = symbolRecord.DecimalLocator.ToString();
                    for (int i = 0; i < instrumentSymbol.Length - 1; i++)
                    {
                        if (instrumentSymbol[1].ToString() == "0")
                        {
                            x = x + 1;
                        }

                    }
                    frecord.setVenueDisplayFormat = x;
                    frecord.SetFieldDisplayFormat();

                    CommonModule.GetScripType(exgHelper.GetScripType(frecord.p_strScripcode));

                    IList<Trading.CiField> arrayList = frecord.GetArrayList().Values;

                    fgcFuture.AddItem("");
                    fgcFuture.set_TextMatrix(row, fgcFuture.ColumnCollection.IndexOf("Key"), frecord.p_Key.ToString());

                    fgcFuture.set_TextMatrix(row, fgcFuture.ColumnCollection.IndexOf("RIC"), frecord.p_RIC);

                    // An empty expiry is written as null so the cell stays blank. The strike is
                    // empty for rows from SetFUtureSymbolAllView, so its column stays blank too; a
                    // non-empty one is shown with two decimals.
                    if (frecord.p_expDate == "")
                    {
                        fgcFuture.set_TextMatrix(row, fgcFuture.ColumnCollection.IndexOf("expDate"), null);

                    }
                    else
                    {
                        fgcFuture.set_TextMatrix(row, fgcFuture.ColumnCollection.IndexOf("expDate"), frecord.p_expDate);
                    }

                    if (!String.IsNullOrEmpty(frecord.p_strikePrice))
                    {
                        fgcFuture.set_TextMatrix(row, fgcFuture.ColumnCollection.IndexOf("strike"), Convert.ToDouble(frecord.p_strikePrice).ToString("0.00"));
                    }

                    // SetDisplayForm binds the record to this form before its updater is created
                    // and pointed at it.
                    frecord.SetDisplayForm(this);

                    RecordUpdater activeRecord = new RecordUpdater();

                    activeRecord.ListenSubject = frecord.p_RIC;

                    activeRecord.RemoveSubject = frecord.p_RIC;

                    activeRecord.SetDisplayRecord(ref frecord);

                    futuredictionary.Add(row, frecord);

                    // The updater's position in m_arUpdateFuture matches key - 1, the index
                    // StopSubscribe uses to find it.
                    m_arUpdateFuture.Add(activeRecord);

                    subscriptionMessage.Add((FEAPI.IRecordUpdateClient)activeRecord);

                }
            }

            MdsRequests.Subscribe(subscriptionMessage);

        }

        /// <summary>
        /// Opens an order window for the futures row under the double-click. Columns 2 and 5 pass
        /// true and column 4 passes false, with the cell value as the quantity text, or "0" when it
        /// is not a number. A row missing from futuredictionary, or any other column, opens
        /// nothing.
        /// </summary>
        private void fgcFuture_DoubleClick(object sender, EventArgs e)
        {
            int rowNumber;
            double quantity = 0.0;

            if (fgcFuture.Col.Equals(2) || fgcFuture.Col.Equals(5))
            {
                rowNumber = fgcFuture.RowSel;

                double.TryParse((fgcFuture.GetData(rowNumber, fgcFuture.Col)).ToString(), out quantity);

                if (futuredictionary.ContainsKey(rowNumber))
                {
                    frmMdi.SetOrderWindow(true, "CASH", "", quantity.ToString(),futuredictionary[rowNumber]);
                }
            }
            if (fgcFuture.Col.Equals(4))
            {
                rowNumber = fgcFuture.RowSel;

                double.TryParse((fgcFuture.GetData(rowNumber, fgcFuture.Col)).ToString(), out quantity);

                if (futuredictionary.ContainsKey(rowNumber))
                {
                    frmMdi.SetOrderWindow(false, "CASH", "", quantity.ToString(),futuredictionary[rowNumber]);
                }
            }
        }
       

    }
}
