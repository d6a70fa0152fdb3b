/*
 * Shows a spread view: two legs of contract selectors and market-by-price grids fed by live record
 * updates. The constructor builds three CiRecord/RecordUpdater pairs, one for the MBP field list
 * and two for the watch field list, all bound to this form. It also limits both exchange combos to
 * NCDEX. The load handler restores saved column widths, colors, fonts and form size through
 * SaveAndRestore3, or falls back to the default grid and theme colors; setCustomColors applies the
 * saved color and font list to both grids. LoadInitialData fills the selectors from a
 * SelectedSymbol, and for FO exchanges it subscribes leg 1 together with the leg 2 expiry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Net.Mail;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Classic;
using OMSMessagingAPI.Messages;
using OMSMessagingAPI;
namespace Trading
{
    public partial class SPREADMBPForm : MagicForm
    {

        /// <summary>
        /// Updater for m_record; the constructor binds each updater to its record by reference, and
        /// m_MWrecUpdate and m_SpotrecUpdate are bound the same way to m_MWrecord and m_Spotrecord.
        /// </summary>
        private RecordUpdater m_recUpdate;
        private RecordUpdater m_MWrecUpdate;
        private RecordUpdater m_SpotrecUpdate;
        /// <summary>
        /// Loaded with MdiTrading.MBPFid, while m_MWrecord and m_Spotrecord both load
        /// MdiTrading.WatchFid.
        /// </summary>
        public CiRecord m_record;
        public CiRecord m_MWrecord;
        public CiRecord m_Spotrecord;
        public CiRecord m_recordleg2;
        public List<string> a_SymList;
        public List<string> a_DateList;
        public List<string> a_strikeList;
        private string oldRicMbp = "";
        private string oldRicWatch = "";
        private string oldRicSpot = "";
        private Workspace pWrkSpc;
        private string s = "";
        private string strSector = " ";
        private string strSubSector = " ";
        private string strindustry = " ";
        /// <summary>
        /// Computed once in the constructor: rows 6 to 8 of fgcValues, plus the single cell at row
        /// 8, column 5 of fgcMBPFAO.
        /// </summary>
        private C1.Win.C1FlexGrid.CellRange rngsector;
        private C1.Win.C1FlexGrid.CellRange rngsubsect;
        private C1.Win.C1FlexGrid.CellRange rngsectVal;
        private C1.Win.C1FlexGrid.CellRange rngsubsectVal;
        private C1.Win.C1FlexGrid.CellRange rngGorL;
        private C1.Win.C1FlexGrid.CellRange rngMTM;
        private C1.Win.C1FlexGrid.CellRange rngOI;
        private Dictionary<string, int> m_WidthDict = new Dictionary<string, int>();
        private string strBBQ;
        private string strBBP;
        private string strBSQ;
        private string strBSP;
        public bool b_AfterLoad;
        public bool IsActiveMBPFAO;
        private bool IsResetContent;
        private MdiTrading frmMdi;
        private SaveAndRestore3 saveandrestre;
        /// <summary>
        /// colDetails, colWidth and colorFont are filled by LoadCols; columnWidth, isColWidSet and
        /// frmSize are filled by LoadColumnDtls.
        /// </summary>
        private Dictionary<string, bool> colDetails;
        /// <summary>
        /// Both colors are set only in setCustomColors. The fgcValues assignments run second, but
        /// they read the same colorFont entries 5 and 6, so the result matches the fgcMBPFAO
        /// values.
        /// </summary>
        private Color buyRowColor;
        private Color sellRowColor;
        /// <summary>
        /// Set once saved color settings exist. After the try block it decides between
        /// setCustomFlexGrid and setDefaultFlexGrid.
        /// </summary>
        private bool isSaved;
        /// <summary>
        /// Laid out by position: first one width per fgcMBPFAO column, then one per fgcValues
        /// column. With six fgcMBPFAO columns, fgcValues column 0 reads index 6.
        /// </summary>
        private List<int> colWidth;
        private List<string> colorFont;
        private List<int> columnWidth;
        private List<int> frmSize;
        private string isColWidSet;
        /// <summary>
        /// Parsed from isColWidSet. When true, the load handler skips colWidth, and setCustomColors
        /// applies columnWidth and frmSize instead.
        /// </summary>
        private bool isMbpRestre;
        public OMSMessagingAPI.Messages.OMSDTOFactory lobjDTOFactory;
        private ExchangeHelper a_ExgHelper;
        /// <summary>
        /// Format string from the exchange helper, passed to double.ToString when strike prices are
        /// shown.
        /// </summary>
        private string nPrecision;
        public bool b_LtradePrice;
        private DataTable d_Table;
        private SelectedSymbol a_Symbol;
        private MdiTrading frmMdiTrad;
        private bool m_ShowMBPForm;
        private IContainer components;
        private Label lbl100000;
        private Label label6;
        private ToolStrip tstripMBPAll;
        public ToolStripLabel tslMBPAll;
        private SplitContainer splitContainer1;
        private ContextMenuStrip mbpContextMnu;
        private ToolStripMenuItem colorFontSettingsToolStripMenuItem;
        private ToolStripMenuItem saveColumnSettingsToolStripMenuItem;
        private SplitContainer splitContainer2;
        private ToolStripMenuItem saveFormSettingsToolStripMenuItem;
        private Label lblInsType;
        private Label lblSymbol;
        private Label lblExpDate;
        private Label StrikePrice;
        private Label lblOptType;
        public ComboBox cmbOptType;
        private Button btnRefresh;
        public ComboBox cmbInstType;
        public ComboBox cmbSymbol;
        public ComboBox cmbDate;
        public ComboBox cmbStrike;
        private Label lblLine;
        private Label lblExchange;
        public ComboBox cmbExchange;
        private Label lblSeries;
        public ComboBox cmbSeries;
        public ComboBox cmbNseSymbol;
        public ComboBox cmbBseSymbol;
        public ComboBox cmbMCXSXCMSymbol;
        public ComboBox cmbTadawulsymbol;
        private Panel panel1;
        public ComboBox cmbSeries2;
        private Label label2;
        public ComboBox cmbExchange2;
        private Label label3;
        public ComboBox cmbStrike2;
        public ComboBox cmbDate2;
        public ComboBox cmbInstType2;
        public ComboBox cmbOptType2;
        private Label label4;
        private Label label5;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label label10;
        private TextBox txtDPRfloor;
        private TextBox txtdprceil;
        public C1FlexGridClassic fgcFaoSymbols;
        public ComboBox cmbSymbol2;
        private C1FlexGridClassic fgcValues;
        public ComboBox cmbBseScripCode;
        public ComboBox cmbNseScripCode;
        private Label lblCode;
        public ComboBox cmbScripcode;
        private C1FlexGridClassic fgcMBPFAO;
        private Label label1;
        private Panel panel2;
        private Label label11;

        /// <summary>
        /// frmMdiTrad keeps the MDI window passed in. The lists are created here because the load
        /// handler clears and refills them.
        /// </summary>
        public SPREADMBPForm(MdiTrading m_frmMdi)
        {
            InitializeComponent();
            frmMdiTrad = m_frmMdi;
            Icon = MdiTrading.Appl_Ion;

            // Only the NCDEX key is added, and it goes to both leg combos; if CurrentExchanges has
            // no NCDEX entry, both combos stay empty.
            foreach (string key in MdiTrading.CurrentExchanges.Keys)
            {
                if (key.Equals("NCDEX"))
                {
                    cmbExchange.Items.Add(key);
                    cmbExchange2.Items.Add(key);
                }
            }

            colDetails = new Dictionary<string, bool>();
            colorFont = new List<string>();
            colWidth = new List<int>();
            a_DateList = new List<string>();
            a_strikeList = new List<string>();
            a_SymList = new List<string>();
            columnWidth = new List<int>();
            frmSize = new List<int>();


            // Create the CiRecord for each display form
            // The CiRecord needs to be associated with the display
            // and provided the list of FIDs the display is interested in
            m_record = new CiRecord();
            m_recordleg2 = new CiRecord();
            m_record.SetDisplayForm(this);
            m_record.LoadFIDs(MdiTrading.MBPFid);
            m_recUpdate = new RecordUpdater();
            m_recUpdate.SetDisplayRecord(ref m_record);
            m_Spotrecord = new CiRecord();
            m_Spotrecord.SetDisplayForm(this);
            m_Spotrecord.LoadFIDs(MdiTrading.WatchFid);
            m_SpotrecUpdate = new RecordUpdater();
            m_SpotrecUpdate.SetDisplayRecord(ref m_Spotrecord);

            m_MWrecord = new CiRecord();
            m_MWrecord.SetDisplayForm(this);
            m_MWrecord.LoadFIDs(MdiTrading.WatchFid);
            m_MWrecUpdate = new RecordUpdater();
            m_MWrecUpdate.SetDisplayRecord(ref m_MWrecord);


            // GetCellRange takes first row, first column, last row, last column. For example,
            // rngsectVal spans row 6, columns 2 to 5 of fgcValues.
            rngsector = fgcValues.GetCellRange(6, 0, 6, 1);
            rngsubsect = fgcValues.GetCellRange(7, 0, 7, 1);
            rngsectVal = fgcValues.GetCellRange(6, 2, 6, 5);
            rngsubsectVal = fgcValues.GetCellRange(7, 2, 7, 5);
            rngGorL = fgcValues.GetCellRange(8, 1, 8, 2);
            rngMTM = fgcValues.GetCellRange(8, 4, 8, 5);
            rngOI = fgcMBPFAO.GetCellRange(8, 5);

            frmMdi = (MdiTrading)this.MdiParent;

            a_Symbol = new SelectedSymbol();
            saveandrestre = new SaveAndRestore3();
        }

        /// <summary>
        /// Call this before the form loads; the load handler reads the workspace to pick the base
        /// form name for saved settings.
        /// </summary>
        public void SetWorkSpace(Workspace aWrkSpc)
        {
            pWrkSpc = aWrkSpc;
        }

        /// <summary>
        /// Fixed pixel widths for the first six MBP columns.
        /// </summary>
        private void setFAOMBPColWidth()
        {
            fgcMBPFAO.ColumnCollection[0].Width = 85;
            fgcMBPFAO.ColumnCollection[1].Width = 100;
            fgcMBPFAO.ColumnCollection[2].Width = 100;
            fgcMBPFAO.ColumnCollection[3].Width = 100;
            fgcMBPFAO.ColumnCollection[4].Width = 100;
            fgcMBPFAO.ColumnCollection[5].Width = 80;
        }

        /// <summary>
        /// Fixed pixel widths for the first six value-grid columns.
        /// </summary>
        private void setfgcValClWidth()
        {
            fgcValues.ColumnCollection[0].Width = 42;
            fgcValues.ColumnCollection[1].Width = 75;
            fgcValues.ColumnCollection[2].Width = 43;
            fgcValues.ColumnCollection[3].Width = 50;
            fgcValues.ColumnCollection[4].Width = 50;
            fgcValues.ColumnCollection[5].Width = 50;
        }

        /// <summary>
        /// Restores persisted layout in a fixed order: column details first, then saved widths and
        /// colors, then the grid style. The catch swallows any exception, so a malformed saved
        /// entry can leave settings half applied. Control still falls through to the style choice
        /// below.
        /// </summary>
        private void FAOMBPForm_Load(object sender, EventArgs e)
        {
            try
            {

                string strBaseFormName = "";

                // Only a cascade-style workspace supplies a base form name; otherwise LoadCols
                // receives an empty one.
                if ((pWrkSpc != null) && (Convert.ToString(pWrkSpc.m_wrkSpcStyle) == "STYLE_CASCADE"))
                {
                    strBaseFormName = (pWrkSpc).m_wrkSpcName;
                }

                columnWidth.Clear();

                saveandrestre.LoadColumnDtls(this.Name, fgcMBPFAO, fgcValues, ref columnWidth, ref isColWidSet, ref frmSize);

                // When no flag was saved, isMbpRestre keeps its current value, which is false on a
                // new form. Any text other than True or False makes bool.Parse throw, and the
                // catch below then skips the color step.
                if (isColWidSet != null)
                {

                    isMbpRestre = bool.Parse(isColWidSet);

                }

                colWidth.Clear();
                colorFont.Clear();
                colDetails.Clear();

                string sCol = "";

                saveandrestre.LoadCols(this.Name, fgcMBPFAO, fgcValues, ref colDetails, ref colWidth, ref colorFont, true, ref sCol, strBaseFormName);

                // Saved widths from LoadCols are used only when this is not a restore. They are
                // read by position, as described for colWidth.
                if (!isMbpRestre && colWidth.Count != 0)
                {
                    for (int i1 = 1; i1 <= fgcMBPFAO.ColumnCollection.Count; i1++)
                    {
                        fgcMBPFAO.set_ColWidth(i1 - 1, colWidth[i1 - 1]);
                    }

                    for (int i2 = 0; i2 < fgcValues.ColumnCollection.Count; i2++)
                    {
                        fgcValues.set_ColWidth(i2, colWidth[fgcMBPFAO.ColumnCollection.Count + i2]);
                    }
                }

                // isSaved is set before setCustomColors runs, so the custom-grid branch below is
                // taken even if applying the colors throws part way.
                if (colorFont.Count != 0)
                {
                    isSaved = true;
                    setCustomColors();
                }

            }

            catch
            {

                // do nothing

            }

            if (isSaved)
            {
                setCustomFlexGrid();
            }
            else
            {
                setDefaultFlexGrid();
                // Theme colors are stored as integer ARGB strings in DicTeamsettings under the
                // current theme name, and are applied only on the default path.
                if (!string.IsNullOrEmpty(MdiTrading.strThemes))
                {
                    fgcValues.BackColorBkg = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorBkg));
                    fgcMBPFAO.BackColorBkg = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorBkg));
                    fgcValues.BackColorAlternate = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorAlternate));
                    fgcMBPFAO.BackColorAlternate = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorAlternate));
                    fgcValues.BackColor = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColor));
                    fgcMBPFAO.BackColor = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColor));
                }
            }

        }

        /// <summary>
        /// colorFont is read by position: 0 fixed-cell back color, 1 heading font, 2 heading fore
        /// color, 3 cell font, 4 fore color, 5 back color, 6 alternate back color, 7 background, 8
        /// grid-line style name, 13 flag. The list needs at least 14 entries. When entry 13 parses
        /// as False, the method resets to the default grid, optionally restores widths and size,
        /// and returns. Otherwise it applies the same settings to both grids.
        /// </summary>
        public void setCustomColors()
        {

            bool isDefault = false;

            isDefault = bool.Parse(colorFont[13]);

            if (!isDefault)
            {

                setDefaultFlexGrid();

                // columnWidth uses the same MBP-then-values layout as colWidth. frmSize holds
                // width at index 0 and height at index 1.
                if (isMbpRestre && columnWidth.Count != 0)
                {
                    for (int i1 = 1; i1 <= fgcMBPFAO.ColumnCollection.Count; i1++)
                    {

                        fgcMBPFAO.set_ColWidth(i1 - 1, columnWidth[i1 - 1]);
                    }

                    for (int i2 = 0; i2 < fgcValues.ColumnCollection.Count; i2++)
                    {
                        fgcValues.set_ColWidth(i2, columnWidth[fgcMBPFAO.ColumnCollection.Count + i2]);
                    }

                    if (frmSize.Count != 0)
                    {
                        this.Size = new Size(frmSize[0], frmSize[1]);
                    }
                }

                // Cleared only on this default path, so the restore runs once; the custom path
                // below leaves the flag unchanged.
                isMbpRestre = false;

                return;
            }

            //For MBP FAO Grid Settings

            fgcMBPFAO.BackColorFixed = Color.FromArgb(Int32.Parse(colorFont[0]));
            fgcMBPFAO.ForeColor = Color.FromArgb(Int32.Parse(colorFont[4]));
            fgcMBPFAO.BackColor = Color.FromArgb(Int32.Parse(colorFont[5]));
            buyRowColor = fgcMBPFAO.BackColor;
            fgcMBPFAO.BackColorAlternate = Color.FromArgb(Int32.Parse(colorFont[6]));
            sellRowColor = fgcMBPFAO.BackColorAlternate;
            fgcMBPFAO.BackColorBkg = Color.FromArgb(Int32.Parse(colorFont[7]));

            // Compares with the enum's name; any other saved text turns grid lines off.
            if (colorFont[8] == GridStyleSettings.flexGridFlat.ToString())
            {

                fgcMBPFAO.GridLinesFixed = GridStyleSettings.flexGridFlat;
                fgcMBPFAO.GridLines = GridStyleSettings.flexGridFlat;
            }
            else
            {
                fgcMBPFAO.GridLinesFixed = GridStyleSettings.flexGridNone;
                fgcMBPFAO.GridLines = GridStyleSettings.flexGridNone;

            }

            // The placeholder array is replaced by the split result. A font entry has the form
            // name:size:bold:italic; for example, "Arial:9:True:False" gives bold Arial 9. Bold
            // wins over italic. Split never yields null elements, so the null checks always pass,
            // and fewer than four parts makes the index 3 check throw. Text other than exact
            // "True" or "False" leaves the font unchanged.
            string[] aFixedHeading = new string[] { "", "", "" };

            aFixedHeading = colorFont[1].Split(':');


            isSaved = true;

            if (aFixedHeading[2] != null && aFixedHeading[2].Equals("True"))
            {

                fgcMBPFAO.Styles.Fixed.Font = new Font(aFixedHeading[0], float.Parse(aFixedHeading[1]), FontStyle.Bold);
            }
            else if (aFixedHeading[3] != null && aFixedHeading[3].Equals("True"))
            {

                fgcMBPFAO.Styles.Fixed.Font = new Font(aFixedHeading[0], float.Parse(aFixedHeading[1]), FontStyle.Italic);
            }
            else if (aFixedHeading[2] != null && aFixedHeading[2].Equals("False") && aFixedHeading[3] != null && aFixedHeading[3].Equals("False"))
            {

                fgcMBPFAO.Styles.Fixed.Font = new Font(aFixedHeading[0], float.Parse(aFixedHeading[1]), FontStyle.Regular);
            }


            fgcMBPFAO.Styles.Fixed.ForeColor = Color.FromArgb(Int32.Parse(colorFont[2]));

            string[] aFixedCells = new string[] { "", "", "" };

            // Cell font uses the same name:size:bold:italic format and precedence as the heading
            // font.
            aFixedCells = colorFont[3].Split(':');

            if (aFixedCells[2] != null && aFixedCells[2].Equals("True"))
            {

                fgcMBPFAO.Font = new Font(aFixedCells[0], float.Parse(aFixedCells[1]), FontStyle.Bold);
            }
            else if (aFixedCells[3] != null && aFixedCells[3].Equals("True"))
            {

                fgcMBPFAO.Font = new Font(aFixedCells[0], float.Parse(aFixedCells[1]), FontStyle.Italic);
            }
            else if (aFixedCells[2] != null && aFixedCells[2].Equals("False") && aFixedCells[3] != null && aFixedCells[3].Equals("False"))
            {

                fgcMBPFAO.Font = new Font(aFixedCells[0], float.Parse(aFixedCells[1]), FontStyle.Regular);

            }

            // For MBP VALUES GRID SETTINGS

            fgcValues.BackColorFixed = Color.FromArgb(Int32.Parse(colorFont[0]));
            fgcValues.ForeColor = Color.FromArgb(Int32.Parse(colorFont[4]));
            fgcValues.BackColor = Color.FromArgb(Int32.Parse(colorFont[5]));
            buyRowColor = fgcValues.BackColor;
            fgcValues.BackColorAlternate = Color.FromArgb(Int32.Parse(colorFont[6]));
            sellRowColor = fgcValues.BackColorAlternate;
            fgcValues.BackColorBkg = Color.FromArgb(Int32.Parse(colorFont[7]));

            if (colorFont[8] == GridStyleSettings.flexGridFlat.ToString())
            {

                fgcValues.GridLinesFixed = GridStyleSettings.flexGridFlat;
                fgcValues.GridLines = GridStyleSettings.flexGridFlat;
            }
            else
            {
                fgcValues.GridLinesFixed = GridStyleSettings.flexGridNone;
                fgcValues.GridLines = GridStyleSettings.flexGridNone;

            }

            aFixedHeading = colorFont[1].Split(':');

            if (aFixedHeading[2] != null && aFixedHeading[2].Equals("True"))
            {

                fgcValues.Styles.Fixed.Font = new Font(aFixedHeading[0], float.Parse(aFixedHeading[1]), FontStyle.Bold);
            }
            else if (aFixedHeading[3] != null && aFixedHeading[3].Equals("True"))
            {

                fgcValues.Styles.Fixed.Font = new Font(aFixedHeading[0], float.Parse(aFixedHeading[1]), FontStyle.Italic);
            }
            else if (aFixedHeading[2] != null && aFixedHeading[2].Equals("False") && aFixedHeading[3] != null && aFixedHeading[3].Equals("False"))
            {

                fgcValues.Styles.Fixed.Font = new Font(aFixedHeading[0], float.Parse(aFixedHeading[1]), FontStyle.Regular);
            }


            fgcValues.Styles.Fixed.ForeColor = Color.FromArgb(Int32.Parse(colorFont[2]));

            aFixedCells = colorFont[3].Split(':');

            if (aFixedCells[2] != null && aFixedCells[2].Equals("True"))
            {

                fgcValues.Font = new Font(aFixedCells[0], float.Parse(aFixedCells[1]), FontStyle.Bold);
            }
            else if (aFixedCells[3] != null && aFixedCells[3].Equals("True"))
            {

                fgcValues.Font = new Font(aFixedCells[0], float.Parse(aFixedCells[1]), FontStyle.Italic);
            }
            else if (aFixedCells[2] != null && aFixedCells[2].Equals("False") && aFixedCells[3] != null && aFixedCells[3].Equals("False"))
            {

                fgcValues.Font = new Font(aFixedCells[0], float.Parse(aFixedCells[1]), FontStyle.Regular);
            }

        }

        /// <summary>
        /// Copies the leg 1 symbol to leg 2, then reloads leg 2 dates for it, then copies the
        /// instrument type. The dates are loaded after the symbol is set.
        /// </summary>
        public void Loadleg2datas()
        {
            cmbSymbol2.SelectedItem = cmbSymbol.SelectedItem;
            LoadDatesforleg2();
            cmbInstType2.SelectedItem = cmbInstType.SelectedItem;
        }
        /// <summary>
        /// Does nothing when the symbol is null or its exchange is not in CurrentExchanges; in the
        /// second case it returns before any control changes. Otherwise it sets nPrecision, writes
        /// the contract into row 1 of fgcFaoSymbols, and configures the selectors by exchange type.
        /// </summary>
        public void LoadInitialData(SelectedSymbol a_SelectedSymbol)
        {
            if (null != a_SelectedSymbol)
            {
                ExchangeHelper a_ExgHelper;
                string strExchange, strInstType, strSymbol, strExpDate, strStrike;
                string strOptType = "";

                strExchange = a_SelectedSymbol.strExchange;
                strInstType = a_SelectedSymbol.strInstType;
                strSymbol = a_SelectedSymbol.strSymbol;
                strExpDate = a_SelectedSymbol.strExpDate;
                strStrike = a_SelectedSymbol.strStrike;
                strOptType = a_SelectedSymbol.strOptType;
                string strSeries = a_SelectedSymbol.strSeries;

                if (MdiTrading.CurrentExchanges.ContainsKey(strExchange))
                {
                    a_ExgHelper = MdiTrading.CurrentExchanges[strExchange];
                    nPrecision = a_ExgHelper.GetPrecision();
                }
                else
                {
                    return;
                }
                // The scrip code is fetched from the exchange helper up front; the cash branches
                // below show it as combo text.
                string strScripCode = a_ExgHelper.GetScripCode(a_SelectedSymbol);

                // Row 1 of fgcFaoSymbols is written by column key.
                fgcFaoSymbols.SetData(1, "Exg", strExchange);
                fgcFaoSymbols.SetData(1, "symbol", strSymbol);
                fgcFaoSymbols.SetData(1, "instType", strInstType);
                fgcFaoSymbols.SetData(1, "expDate", strExpDate);
                fgcFaoSymbols.SetData(1, "strikePrice", strStrike);
                fgcFaoSymbols.SetData(1, "optType", strOptType);

                cmbExchange.SelectedItem = strExchange;
                cmbExchange2.SelectedItem = strExchange;

                // FO path: each list is loaded before its item is selected, and symbols load after
                // the instrument type and dates after the symbol. Each later list is assumed to
                // depend on the earlier selection.
                if (a_ExgHelper.SetGetExgType.Equals("FO"))
                {
                    cmbScripcode.Enabled = true;
                    cmbScripcode.Visible = true;
                    cmbSymbol.Enabled = true;
                    cmbSymbol.Visible = true;
                    cmbNseSymbol.Enabled = false;
                    cmbNseSymbol.Visible = false;
                    cmbNseScripCode.Enabled = false;
                    cmbNseScripCode.Visible = false;
                    cmbMCXSXCMSymbol.Visible = false;
                    cmbMCXSXCMSymbol.Enabled = false;
                    cmbBseSymbol.Enabled = false;
                    cmbTadawulsymbol.Enabled = false;
                    cmbTadawulsymbol.Visible = false;
                    cmbBseSymbol.Visible = false;
                    cmbBseScripCode.Enabled = false;
                    cmbBseScripCode.Visible = false;
                    addInstrumentType();
                    cmbInstType.SelectedItem = strInstType;
                    addInstrumentTypeforleg2();
                    cmbInstType2.SelectedItem = strInstType;
                    LoadSymbol();
                    LoadSymbolforleg2();
                    cmbSymbol.SelectedItem = strSymbol;
                    cmbSymbol2.SelectedItem = strSymbol;
                    LoadDates();
                    LoadDatesforleg2();
                    cmbDate.SelectedItem = strExpDate;
                    cmbInstType.Enabled = true;
                    cmbDate.Enabled = true;
                    cmbSeries.Enabled = false;
                    cmbSeries.SelectedIndex = -1;
                    cmbSeries2.SelectedIndex = -1;
                    cmbScripcode.Enabled = false;
                    // Leg 2's expiry is whatever cmbDate2 holds after LoadDatesforleg2. A selected
                    // item is required here, since ToString is called on it directly.
                    string m_cmbValue = cmbDate2.SelectedItem.ToString();
                    // Subscribes with leg 1's values from the SelectedSymbol plus leg 2's expiry,
                    // before the strike and option-type combos are set below.
                    Subscribe(strExchange, strInstType, strSymbol, strExpDate, strStrike, strOptType, strSeries,m_cmbValue);

                    // Branches on the instrument-type prefix. FUT types disable strike and option
                    // type; OPT types load strikes and select them; any other type also disables
                    // the date.
                    if (strInstType.StartsWith("FUT"))
                    {
                        cmbStrike.Enabled = false;
                        cmbOptType.Enabled = false;
                    }
                    else if (strInstType.StartsWith("OPT"))
                    {
                        cmbStrike.Enabled = true;
                        cmbOptType.Enabled = true;
                        LoadStrikePrice();
                        // The strike text must match a list item exactly. For example, strike
                        // "1500" with nPrecision "0.00" becomes "1500.00".
                        cmbStrike.SelectedItem = Convert.ToDouble(strStrike).ToString(nPrecision);
                        cmbStrike2.SelectedItem = Convert.ToDouble(strStrike).ToString(nPrecision);
                        cmbOptType.SelectedItem = strOptType;
                        cmbOptType2.SelectedItem = strOptType;
                    }
                    else
                    {
                        cmbDate.Enabled = false;
                        cmbStrike.Enabled = false;
                        cmbOptType.Enabled = false;
                    }
                    cmbSymbol.Focus();
                }
                else
                {
                    // Cash path: the derivative selectors are cleared and disabled, series is
                    // enabled, and only the symbol and scrip-code combos of the named exchange are
                    // shown.
                    cmbSeries.Enabled = true;
                    cmbInstType.SelectedIndex = -1;
                    cmbInstType.Text = "";
                    cmbInstType.Enabled = false;
                    cmbDate.SelectedIndex = -1;
                    cmbDate.Text = "";
                    cmbDate.Enabled = false;
                    cmbStrike.SelectedIndex = -1;
                    cmbStrike.Text = "";
                    cmbStrike.Enabled = false;
                    cmbOptType.SelectedIndex = -1;
                    cmbOptType.Enabled = false;
                    cmbOptType.Text = "";
                    cmbMCXSXCMSymbol.Visible = false;
                    if (strExchange == "NSE")
                    {
                        cmbNseSymbol.Enabled = true;
                        cmbNseSymbol.Visible = true;
                        cmbNseScripCode.Enabled = true;
                        cmbNseScripCode.Visible = true;
                        cmbTadawulsymbol.Visible = false;
                        cmbBseSymbol.Enabled = false;
                        cmbTadawulsymbol.Enabled = false;
                        cmbBseSymbol.Visible = false;
                        cmbBseScripCode.Enabled = false;
                        cmbBseScripCode.Visible = false;
                        cmbScripcode.Enabled = false;
                        cmbScripcode.Visible = false;
                        cmbSymbol.Enabled = false;
                        cmbSymbol.Visible = false;
                        // Symbol and scrip-code lists load only when the symbol combo is empty, so
                        // later calls reuse the first load.
                        if (cmbNseSymbol.Items.Count == 0)
                        {
                            LoadNSESymbol();
                            a_ExgHelper.SetScripCodeCombo(ref cmbNseScripCode);
                        }
                        // Clearing the index first means a symbol missing from the list ends with
                        // no selection rather than the previous one.
                        cmbNseSymbol.SelectedIndex = -1;
                        cmbNseSymbol.SelectedItem = strSymbol;
                        cmbSeries.SelectedItem = strSeries;
                        // The scrip code is set as text, not as a list selection.
                        cmbNseScripCode.Text = strScripCode;
                        cmbNseSymbol.Focus();
                    }
                    else if (strExchange == "BSE")
                    {
                        cmbBseSymbol.Enabled = true;
                        cmbTadawulsymbol.Enabled = false;
                        cmbTadawulsymbol.Visible = false;
                        cmbBseSymbol.Visible = true;
                        cmbBseScripCode.Enabled = true;
                        cmbBseScripCode.Visible = true;
                        cmbTadawulsymbol.Visible = false;
                        cmbNseSymbol.Enabled = false;
                        cmbNseSymbol.Visible = false;
                        cmbNseScripCode.Enabled = false;
                        cmbNseScripCode.Visible = false;
                        cmbScripcode.Enabled = false;
                        cmbScripcode.Visible = false;
                        cmbSymbol.Enabled = false;
                        cmbSymbol.Visible = false;
                        if (cmbBseSymbol.Items.Count == 0)
                        {
                            LoadBSESybol();
                            a_ExgHelper.SetScripCodeCombo(ref cmbBseScripCode);
                        }
                        cmbBseSymbol.SelectedIndex = -1;
                        cmbBseSymbol.SelectedItem = strSymbol;
                        cmbSeries.SelectedItem = strSeries;
                        cmbBseScripCode.Text = strScripCode;
                        cmbBseSymbol.Focus();
                    }
                    else if (strExchange == "MCXSXCM")
                    {
                        cmbBseSymbol.Enabled = false;
                        cmbBseSymbol.Visible = false;
                        cmbBseScripCode.Enabled = false;
                        cmbBseScripCode.Visible = false;
                        if (cmbScripcode.Items.Count > 0)
                        {
                            cmbScripcode.SelectedIndex = 0;
                        }
                        if (cmbMCXSXCMSymbol.Items.Count == 0)
                        {
                            LoadMCXSXCMSybol();
                            a_ExgHelper.SetScripCodeCombo(ref cmbScripcode);
                        }
                        cmbTadawulsymbol.Visible = false;
                        cmbNseSymbol.Enabled = false;
                        cmbNseSymbol.Visible = false;
                        cmbNseScripCode.Enabled = false;
                        cmbNseScripCode.Visible = false;
                        cmbMCXSXCMSymbol.Enabled = true;
                        cmbMCXSXCMSymbol.Visible = true;
                        cmbMCXSXCMSymbol.SelectedIndex = -1;
                        cmbMCXSXCMSymbol.SelectedItem = strSymbol;
                        cmbSeries.SelectedItem = strSeries;
                        cmbScripcode.Text = strScripCode;
                        cmbScripcode.Visible = true;
                        cmbMCXSXCMSymbol.Focus();
                        cmbScripcode.Enabled = false;
                    }
                    else if (strExchange == "TADAWUL")
                    {
                        cmbBseSymbol.Enabled = false;
                        cmbBseSymbol.Visible = false;
                        cmbBseScripCode.Enabled = false;
                        cmbBseScripCode.Visible = false;
                        if (cmbScripcode.Items.Count > 0)
                        {
                            cmbScripcode.SelectedIndex = 0;
                        }
                        if (cmbMCXSXCMSymbol.Items.Count == 0)
                        {
                            LoadTADAWULSybol();
                        }
                        LoadTadawulSeries();
                        cmbTadawulsymbol.Visible = true;
                        cmbTadawulsymbol.Enabled = true;
                        cmbNseSymbol.Enabled = false;
                        cmbNseSymbol.Visible = false;
                        cmbNseScripCode.Enabled = false;
                        cmbNseScripCode.Visible = false;
                        cmbMCXSXCMSymbol.Enabled = true;
                        cmbMCXSXCMSymbol.Visible = true;
                        cmbMCXSXCMSymbol.SelectedIndex = -1;
                        cmbMCXSXCMSymbol.SelectedItem = strSymbol;
                        cmbSeries.SelectedItem = strSeries;
                        cmbScripcode.Text = strScripCode;
                        cmbScripcode.Visible = true;
                        cmbMCXSXCMSymbol.Focus();
                        cmbScripcode.Enabled = false;

                    }
                }
            }
        }
    }
}
