/*
 * Holds the state of a trading watch form built on MagicForm: two C1FlexGridClassic grids, toolbar
 * buttons, context-menu items and labels, plus the data behind them. Display records sit in a
 * Dictionary keyed by Int32 and saved records in a List sized for MAX_ROW_COUNT entries. Update
 * objects are kept in a list, and heat-map figures in string-keyed dictionaries. Dispose releases
 * the components container before handing off to the base form.
 */
#region USING DIRECTIVES
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Drawing;
using System.IO.IsolatedStorage;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1Command;
using Timer = System.Threading.Timer;
using Trading.Properties;
using C1.Win.C1FlexGrid.Classic;

#endregion USING DIRECTIVES

namespace Trading
{
    public partial class Watch : MagicForm
    {
        /// <summary>
        /// Used as the starting capacity of m_lstSavedCiRecords; a List capacity only presizes
        /// storage, so the list still grows past 300 entries if more records are added.
        /// </summary>
        private const int MAX_ROW_COUNT = 300;
        #region INITIALIZATIONS
        /// <summary>
        /// Container for designer-created components; Dispose releases it only when it is not null
        /// and disposal comes from managed code.
        /// </summary>
        private System.ComponentModel.IContainer components ;
        private SplitContainer splitClassic;
        public ToolStripButton btnExpandAll;
        public ToolStripButton btnCollapseAll;
        private ToolStripButton btnFieldchooser;
        private ToolStripButton btnColorSettings;
        private ToolStripButton btnAddSymbol;
        public C1FlexGridClassic fgcMarketAll;
        private ToolStripButton btnShowPopup;
        private ToolStripButton btnDeleteSymbol;
        public ToolStripLabel tslblSector;
        private ToolStripButton btnAddSectorSymbol;
        private ToolStripButton btnDeleteSectorSymbol;
        public ToolStripDropDownButton btnAddSector;
        private ToolStripMenuItem contextmnuAddSymbols;
        private ToolStripMenuItem contextmnuDeleteSymbols;
        private ToolStripMenuItem contextmnuFieldChooser;
        private ToolStripButton btnSetAlert;
        private ToolStripButton btnFieldChooserSector;
        private ToolStripMenuItem contextmnusetAlert;
        private ToolStripButton tsbtnSettingsSector;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem mnuSetSymbol;
        private ToolStripButton btnAllSymbolAdd;
        private ToolStripButton btnAddInstruments;
        private ToolStripMenuItem contextmnuClassicView;
        private ToolStripMenuItem contextMnuFreezeColumn;
        private ToolStripMenuItem contextMnuUnfreezeColumn;
        private ToolTip tooltipShowAlert;
        public ToolStripLabel tslMarketALL;
        private ToolStripMenuItem contextMnuShowTickListing;
        private ToolStripMenuItem contextMnuCompanyInfo;
        public C1FlexGridClassic fgcFOMarketAll;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem contextmnuGraph;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem mnuMarketIntelligence;
        private ToolStripMenuItem mnuCorpAction;
        private ToolStripMenuItem mnuCorpAnnouncements;
        private ToolStripMenuItem mnuBoardMeetings;
        private ToolStripMenuItem mnuBlockDeal;
        private ToolStripMenuItem mnuBulkDeal;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem exportToExcelToolStripMenuItem;
        private ToolStripMenuItem mnuAdvancedGraph;
        private ToolStripSeparator toolStripSeparator6;
        public ToolStrip tstripClassic;
        public ToolStrip tsSector;
        private ToolStripMenuItem mnuUserComments;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem mnuOrderStatus;
        private ToolStripMenuItem mnuTradeSummary;
        private ToolStripMenuItem mnuPortfolio;
        private ToolStripSeparator toolStripSeparator8;
        public ToolStripMenuItem mnuBuy;
        public ToolStripMenuItem mnuSell;
        private ToolStripMenuItem contxtSaveAllWsp;
        private ToolStripSeparator toolStripSeparator9;
        private int indexDelete = 1;
        private int indexAddRow = 0;
        private ToolStripMenuItem mnuAddRow;
        private ToolStripMenuItem mnuBlankColumn;
        public ToolStripButton ResetToPrev;
        private int rowkey;
        private bool IsExpNull;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripMenuItem mnuSpread;
        private C1FlexGridClassic _src;
        /// <summary>
        /// Public and starts false, so outside code can read or set it directly.
        /// </summary>
        public bool SubscribeStarted = false;
        private ToolStripButton btnResetToPrev;
        private ToolStripMenuItem mnuCopyToExcel;
        public ToolStripButton btnExpandSector;
        public ToolStripButton btnCollapseSector;
        private string SectorName;
        private bool b_showPopup;
        private ContextMenuStrip contextMenuFOSymbols;
        private ToolStripMenuItem mnuFieldchooserFOsymbol;
        private bool b_FaoColumnsView = false;
        private ToolStripMenuItem mnuSaveColumnSettings;
        private ToolStripMenuItem saveformpropertytoolStripMenuItem1;
        private bool b_FAOWatch = false;
        private FOSymbolCMPrice m_FOSymbolRateInCM;
        /// <summary>
        /// Keyed by Int32: Dictionary.Add throws on a duplicate key while the indexer silently
        /// replaces the earlier CiRecord, so the call used decides what happens when a key repeats.
        /// </summary>
        public Dictionary<Int32, CiRecord> m_arDispRecords = new Dictionary<int, CiRecord>();
        /// <summary>
        /// Capacity of MAX_ROW_COUNT (300) avoids regrowth up to that count; it is not a limit on
        /// the number of records.
        /// </summary>
        public List<CiRecord> m_lstSavedCiRecords = new List<CiRecord>(MAX_ROW_COUNT);
        private Dictionary<string, int> m_WidthDict;
        private Dictionary<string, int> m_WidthDictFoSymbol;
        private List<RecordUpdater> m_arUpdate = new List<RecordUpdater>();
        /// <summary>
        /// A non-generic SortedList keeps entries ordered by key through the default comparer, so
        /// every key must be non-null and comparable with the others or insertion throws.
        /// </summary>
        private SortedList recbatchsub = new SortedList();
        private RecordUpdater recUpdate;
        public CustomerCareWsp ResearchDeskView;
        /// <summary>
        /// Public lists that any holder of the form can fill or clear; one holds SelectedSymbol
        /// entries, the other plain int values.
        /// </summary>
        public List<SelectedSymbol> a_AddSymWatch = new List<SelectedSymbol>();
        public List<int> a_DeletedSymWatch = new List<int>();
        public bool isOk = false;
        private ToolStripMenuItem mnuResubscribe;
        public bool b_isClassic = false;
        public bool b_isColorFont = false;
        private ToolStripMenuItem mnuTickChart;
        public bool isSector = false;

        public Panel fgcMarketMap;
        public bool heatmap = false;
        public bool b_InitialLoad = false;
        public ToolStripDropDownButton btn_ActionWatch;
        private ToolStripButton BtnHeatMap;
        public FlowLayoutPanel flp;
        private MdiTrading frmMain;

        private ContextMenuStrip contextMenuWatch;
        private ToolStripMenuItem toolStripMenuItemPivot;

        public Clipboard ClipFlex;

        public FAOMBPForm faoMbpfrm;
        private Workspace pWrkSpc;

        private int Max_Rows;
        private int nWatchWidth;

        private bool BlinkTimer = false;

        private PopUp windowpopup;

        private ExchangeHelper a_ExgHelper;
        private ExchangeHelper a_ExgHelperAll;

        private CiField TTPrice;
        private CiField SpotPrice;
        public bool b_ResearchWatch = false;

        private ToolTip ResearchTip;

        /// <summary>
        /// A separate mutable instance field that also starts at 300; it is not tied to the
        /// MAX_ROW_COUNT constant, so changing one leaves the other as it was.
        /// </summary>
        private int MAX_ROWS = 300;

        public string m_strExchange;
        public string m_TopType;
        public string m_FAOType;
        private CiRecord m_RankRecord;
        /// <summary>
        /// Explicitly starts as null rather than an empty string, so readers must check for null
        /// before using it.
        /// </summary>
        public string m_oldRec = null;
        private RecordUpdater m_RankUpdater;
        private RecordUpdater m_RecUpdater;
        public string exchange;
        public string topic;
        private List<String> childRic = new List<string>();
        /// <summary>
        /// Array field with no initializer, so it is null until assigned and indexing it before
        /// then throws a NullReferenceException.
        /// </summary>
        private CiRecord[] m_arDispRecs;
        private List<String> childRicResearch = new List<string>();

        private Image Img1;
        private Image Img2;
        private Image rngImg;
        private SaveAndRestore3 saveandrestre;
        public bool b_FormShow;
        public ToolStripLabel tslIndexValue;
        public ToolStripLabel tslIndexPercent;
        public int BlankColumnCount;
        private Dictionary<string, bool> Columns;
        private Dictionary<string, int> WidthDict;
        private List<string> TrdTTrd;
        public bool IsChanged;
        private bool isMenuHidden;
        private ContextMenuStrip menu;
        private ToolStripMenuItem miTemp;
        private ToolStripMenuItem miChart;
        /// <summary>
        /// The heat-map dictionaries below are all keyed by string and have no initializer, so each
        /// is null until created. Lookups on a missing key through the indexer throw
        /// KeyNotFoundException, while TryGetValue returns false.
        /// </summary>
        private Dictionary<string, decimal> minusvalues;
        private Dictionary<string, decimal> positivevalues;
        private Dictionary<string, decimal> heatmapvalues;
        private Dictionary<string, decimal> heatmapltp;
        private Dictionary<string, string> heatmapname;
        private Dictionary<string, string> heatmapcolor;
        private Dictionary<string, string> heatmapFODetails;
        private Dictionary<string, Panel> dictheatmapPanels;
        private List<Panel> heatmapPanels;
        private Image heatmapimage;
        private Frmpivot objpivot;
        #endregion INITIALIZATIONS



        /// <summary>
        /// disposing is true when called through the public Dispose and false from a finalizer;
        /// managed objects such as the components container are released only in the first case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The null check covers a form whose components container was never created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Always runs, whether or not components was released, so the base form still frees
            // its window handle and child controls.
            base.Dispose(disposing);
        }
    }
}
