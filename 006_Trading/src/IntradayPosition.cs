using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using C1.Win.C1FlexGrid.Classic;
using C1.Win.C1FlexGrid;
using System.Windows.Forms;
using FEAPI;
using OMSMessagingAPI.Messages;
using System.Threading;

namespace Trading
{
    public partial class IntradayPosition : MagicForm
    {
		/// <summary>
		/// Holds designer-created components such as timers and menus. Dispose releases them
		/// through this container, so it may be null if none were added.
		/// </summary>
		private System.ComponentModel.IContainer components;
        private ToolStripLabel tslMarketALL;
		private ToolStrip tstripClassic;
        private Panel panel2;
        private Label lblUserID;
        private TextBox txtUser;
        private Button btnSqrOff;
        private Button btnSell;
        private Button btnBuy;
        private Label lblVenue;
        private Button btnSearch;
        private Label lblSymbol;
        private Panel panelTotal;
        private Label lblTotTrdVal;
        private Label lblTotal;
        private Label lblTotBuyValue;
        private Label lblTotSellValue;
        private Label lblNetVal;
        private Label lblNetValue;
        private Label lblTotSellVal;
        private Label lblTotBuyVal;
        private CheckBox chkHODB;
        private ContextMenuStrip contextMenuStripIntraday;
        private ToolStripMenuItem fieldChooserToolStripMenuItem;
        private ToolStripMenuItem saveCurrentStatusToolStripMenuItem;
        private ToolStripMenuItem colorFontSettingsToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem exportToExcelToolStripMenuItem;
        private ToolStripMenuItem mnuFilterBy;
        private ToolStripSeparator toolStripSeparator2;
        private Label lblDetails;
        private Label lblTotBookedP_L;
        private Label label2;
        private Label lblTotMTM;
        private Label label4;
        private Label label1;
        private Label lblNetPandL;
        private Label label5;
        private OpenFileDialog openFileDialog1;
        private ToolStripMenuItem mnuSendMail;
        private ComboBox cmbTradeCode;
        private ToolStripMenuItem mnuIntraBuy;
        private ToolStripMenuItem mnuIntraSell;
        private ToolStripSeparator toolStripSeparator3;
        public C1FlexGridClassic fgcIntradayPosition;
        private ToolStripMenuItem mnuSqrOff;
        private CheckBox chkProd;
        private TextBox txtDealerCode;
        private Label lblDealerCode;
        private ToolStripMenuItem mnuCopyToExcel;
        private Label lblNewMtmVal;
        private Label lblNewMTM;
        private ToolStripMenuItem toolStripMenuItem1;
        private Label label3;
        private Label lblTotalIntraVol;
        private CheckBox rb_deliveryOnly;
        public ToolStrip tstripSymbolSearch;
        private ToolStripDropDownButton tsbtnBSEIdx;
        private ToolStripComboBox tscmbExchange;
        private ToolStripComboBox tscmbInstType;
        private ToolStripSeparator tStripSeparator2;
        private ToolStripComboBox tscmbScripCode;
        private ToolStripComboBox tscmbSymbol;
        private ToolStripSeparator tStripSeparator3;
        private ToolStripComboBox tscmbCompany;
        private ToolStripComboBox tscmbSeries;
        private ToolStripComboBox tscmbExpDate;
        private ToolStripComboBox tscmbStrike;
        private ToolStripComboBox tscmbOptType;
        private ComboBox cmbDaily;
        private ContextMenuStrip contextMenuStripPanel;
        private ToolStripMenuItem fontAndColorSettingsToolStripMenuItem;
        private Label lblTotNetPos;
        private Label label7;
        private Label lblTotSoldQnty;
        private Label label9;
        private Label label8;
        private Label lblTotalDelVol;
        private Label label6;
        private Label lblTotBoughtQnty;
        private Label label10;
        private Label label11;
        private Label label14;
        private Label label13;
        private Label label12;
        private Label label23;
        private Label label22;
        private Label label21;
        private Label label20;
        private Label label19;
        private Label label18;
        private Label label17;
        private Label label16;
        private Label label15;
        private Panel PnlUCcontainer;
    	public OMSDTOFactory lobjDTOFactory;
    	public OMSDTOFactory lobjDTOFactoryMail;

        private Workspace pWrkSpc;
        private MdiTrading frmMdi;
        public string			userCode;
        public string			venueCode;
        public string			symbol;
        private	ExchangeHelper	a_ExgHelper;
        private string		    strCurrentExg;
        private string		    strCurrentScrip;
        private	OrderInfo		ordInfo;
        public CiRecord m_CiRec;
        public string			m_ProType;
        public string m_UserCode;
        public int m_PendBoughtQty;
        public int m_PendSoldQty;
        private string DealerLoc = null;
        public bool IsActiveIntraDay = false;

        private int DispNo;
        private bool allowQuery = false;
        
        Dictionary<string, int> m_WidthDict;
        private SaveAndRestore3 saveandrestre;
        private Dictionary<string, bool> colDetails;//used for field Chooser
        private OrderFilterClass m_OrderFilterClass;
        private OrderFilterClass m_OrderFilterClassNew;
        private OrderFilterForm m_OrdFilterFrm;
        private SubscriptionRequest m_subscriptionRequest;
        private SubscriptionRequest m_DupsubscriptionRequest;
        /// <summary>
        /// Neither dictionary is created at declaration, so any read before assignment sees null
        /// rather than an empty map.
        /// </summary>
        public Dictionary<int, CiRecord> m_arDispRecords;
        public Dictionary<int, MTMFields> m_arMTMvalues;
        private List<RecordUpdater> m_arUpdate;
		private List<RecordUpdater> m_arRecDupUpdate;
        private RecordUpdater recUpdate;
        string nPrecision = "1";
        string strMailId;
        public List<string> a_DateList;
        public List<string> a_strikeList;
        public List<string> a_SymList;
        string CurrentSector = "ALL";
        CTimer m_Timer;
        /// <summary>
        /// Fully qualified because System.Threading is also imported and defines its own Timer, so
        /// the short name would be ambiguous. This timer ticks on the UI thread, so its handler can
        /// touch controls directly.
        /// </summary>
        private System.Windows.Forms.Timer SuspendTimer;
        public bool btnSearchClick = false;
        private ApplyThemes frmApplyThemes;
        public bool b_FormShow;
        public bool userClicked = false;
        /// <summary>
        /// Stays null until a selection is saved, so readers must handle null as "nothing saved".
        /// </summary>
        private string[] savedSelectData = null;
        /// <summary>
        /// Starts at the grid origin, so restoring before any save scrolls to the top-left.
        /// </summary>
        private Point scrollPoint = new Point(0, 0);
        /// <summary>
        /// Created at declaration, so it starts empty rather than null. Keys are strings and values
        /// are grid row indexes, so duplicate keys cannot coexist.
        /// </summary>
        private Dictionary<String, int> positionRowMap = new Dictionary<string, int>();
        /// <summary>
        /// Field initializers run before the constructor body, so this control already exists when
        /// the constructor and designer code run.
        /// </summary>
        public UserCtrlAddInstrument objUserCntrl = new UserCtrlAddInstrument("OPTIONS");
    	/// <summary>
    	/// Managed members are released only when disposing is true; the finalizer path passes
    	/// false and must not touch other objects. base.Dispose runs in both cases and must stay
    	/// last so the form's own resources are freed after its components.
    	/// </summary>
    	protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	}
}
