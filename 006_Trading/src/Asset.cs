/*
 * Shows a grid of watched symbols, subscribes each one for live updates, and redraws the changed
 * cells. A symbol enters through the toolbar combos, the Enter key or SetAssetRec. AddNewSymbol
 * resolves it through the exchange helper, inserts a grid row, stores the record in
 * m_arDispRecords and starts a RecordUpdater held in m_arUpdate. Updates reach UpdateWatch and are
 * posted to the form's thread, where DoUpdate writes the changed fields and sets up/down images.
 * DoUpdate then starts a two-second timer whose tick clears those images again. Records carry a
 * 1-based key that is mirrored in the grid's Key column, and SetRowIdx must rerun after any
 * insert, delete or sort so each record's p_RowIndex matches its current row.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Classic;
using System.Collections.Generic;

namespace Trading
{
    /// <summary>
    /// Form to subcribe asset watch
    /// </summary>
    public class Asset : MagicForm
    {
        /// <summary>
        /// Container for designer-created components; Dispose releases it together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private ToolStrip toolStrip1;        
        private ToolStripComboBox toolStripCmbExchange;
        private ToolStripComboBox toolStripcmbSymbol;
        private Panel panel1;
        private ToolStripButton toolStripDelete;
        private ToolStripComboBox toolStripCmbInstType;
        private ContextMenuStrip cmnuOptions;
        private ToolStripMenuItem ToolStripMnuDelete;
        private ToolStripMenuItem ToolStripMnuSave;
        private ToolStripMenuItem mnuHideHead;
        private ToolStripMenuItem mnuHideColumnHead;
        private ToolStripMenuItem mnuClose;        
        private ToolStripButton toolStripBtnAddSymbol;
        private ToolStripMenuItem mnuSavePosition;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem mnuColorFontSetting;

        /// <summary>
        /// Grid with seven columns whose layout comes from the form's resources; row 0 is the
        /// header row, so data rows start at 1.
        /// </summary>
        public C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcAsset;


        //Objects
        ExchangeHelper m_ExgHelp;

        //Array for RecordContainers
        public List<RecordUpdater> m_arUpdate = new List<RecordUpdater>();

        //Dictionary for DispRecords
        public Dictionary<int, CiRecord> m_arDispRecords = new Dictionary<int, CiRecord>();
        /// <summary>
        /// Column name to visibility flag, filled by LoadCols in SetFormDesign and then used to
        /// hide, order and size the columns.
        /// </summary>
        private Dictionary<string, bool> colDetails;

        //Workspace
        Workspace pWrkSpc;
        // To save & restore settings
        SaveAndRestore3 saveandrestre;
        //Timer Stuff
        CTimer m_Timer;
        /// <summary>
        /// Scratch field reused while AddNewSymbol builds a new record's field list.
        /// </summary>
        CiField pField;
        /// <summary>
        /// Parsed from the connection settings in the constructor; TryParse leaves it 0 when the
        /// text is not an integer.
        /// </summary>
        int BlinkTimer;
        ToolStripMenuItem toolStripMenuItem1;
        bool BlinkColor = false;


        /// <summary>
        /// Disposes the designer container before the base form cleans up.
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
        /// Builds the context menu, the toolbar (exchange, instrument type and symbol combos plus
        /// add and delete buttons), and the grid docked in panel1, and wires every handler used
        /// below.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Asset));
            this.cmnuOptions = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMnuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuSavePosition = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuColorFontSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMnuSave = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuHideHead = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHideColumnHead = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuClose = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripCmbExchange = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripCmbInstType = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripcmbSymbol = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripBtnAddSymbol = new System.Windows.Forms.ToolStripButton();
            this.toolStripDelete = new System.Windows.Forms.ToolStripButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.fgcAsset = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuOptions.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcAsset)).BeginInit();
            this.SuspendLayout();
            // 
            // cmnuOptions
            // 
            this.cmnuOptions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMnuDelete,
            this.toolStripSeparator3,
            this.mnuSavePosition,
            this.mnuColorFontSetting,
            this.ToolStripMnuSave,
            this.toolStripMenuItem1,
            this.toolStripSeparator2,
            this.mnuHideHead,
            this.mnuHideColumnHead,
            this.toolStripSeparator1,
            this.mnuClose});
            this.cmnuOptions.Name = "cmnuOptions";
            this.cmnuOptions.Size = new System.Drawing.Size(199, 220);
            // 
            // ToolStripMnuDelete
            // 
            this.ToolStripMnuDelete.Name = "ToolStripMnuDelete";
            this.ToolStripMnuDelete.Size = new System.Drawing.Size(198, 22);
            this.ToolStripMnuDelete.Text = "&Delete Symbol";
            this.ToolStripMnuDelete.Click += new System.EventHandler(this.ToolStripMnuDelete_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(195, 6);
            // 
            // mnuSavePosition
            // 
            this.mnuSavePosition.Name = "mnuSavePosition";
            this.mnuSavePosition.Size = new System.Drawing.Size(198, 22);
            this.mnuSavePosition.Text = "&Save Form Position";
            this.mnuSavePosition.Click += new System.EventHandler(this.mnuSavePosition_Click_1);

            // 
            // mnuColorFontSetting
            // 
            this.mnuColorFontSetting.Name = "mnuColorFontSetting";
            this.mnuColorFontSetting.Size = new System.Drawing.Size(198, 22);
            this.mnuColorFontSetting.Text = "&Color and Font Settings";
            this.mnuColorFontSetting.Click += new System.EventHandler(this.mnuColorFontSetting_Click);
            // 
            // ToolStripMnuSave
            // 
            this.ToolStripMnuSave.Name = "ToolStripMnuSave";
            this.ToolStripMnuSave.Size = new System.Drawing.Size(198, 22);
            this.ToolStripMnuSave.Text = "&Save Column Settings";
            this.ToolStripMnuSave.Click += new System.EventHandler(this.ToolStripMnuSave_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(195, 6);
            // 
            // mnuHideHead
            // 
            this.mnuHideHead.Name = "mnuHideHead";
            this.mnuHideHead.Size = new System.Drawing.Size(198, 22);
            this.mnuHideHead.Text = "&Hide  Head";
            this.mnuHideHead.Click += new System.EventHandler(this.mnuHideHead_Click);
            // 
            // mnuHideColumnHead
            // 
            this.mnuHideColumnHead.Name = "mnuHideColumnHead";
            this.mnuHideColumnHead.Size = new System.Drawing.Size(198, 22);
            this.mnuHideColumnHead.Text = "&Hide Column Headings";
            this.mnuHideColumnHead.Click += new System.EventHandler(this.mnuHideColumnHead_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(195, 6);
            // 
            // mnuClose
            // 
            this.mnuClose.Name = "mnuClose";
            this.mnuClose.Size = new System.Drawing.Size(198, 22);
            this.mnuClose.Text = "&Close";
            this.mnuClose.Click += new System.EventHandler(this.mnuClose_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripCmbExchange,
            this.toolStripCmbInstType,
            this.toolStripcmbSymbol,
            this.toolStripBtnAddSymbol,
            this.toolStripDelete});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(408, 25);
            this.toolStrip1.TabIndex = 59;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripCmbExchange
            // 
            this.toolStripCmbExchange.Name = "toolStripCmbExchange";
            this.toolStripCmbExchange.Size = new System.Drawing.Size(75, 25);
            this.toolStripCmbExchange.SelectedIndexChanged += new System.EventHandler(this.toolStripCmbExchange_SelectedIndexChanged);
            // 
            // toolStripCmbInstType
            // 
            this.toolStripCmbInstType.Name = "toolStripCmbInstType";
            this.toolStripCmbInstType.Size = new System.Drawing.Size(80, 25);
            this.toolStripCmbInstType.SelectedIndexChanged += new System.EventHandler(this.toolStripCmbInstType_SelectedIndexChanged);
            // 
            // toolStripcmbSymbol
            // 
            this.toolStripcmbSymbol.Name = "toolStripcmbSymbol";
            this.toolStripcmbSymbol.Size = new System.Drawing.Size(100, 25);
            this.toolStripcmbSymbol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.toolStripcmbSymbol_KeyDown);
            // 
            // toolStripBtnAddSymbol
            // 
            this.toolStripBtnAddSymbol.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtnAddSymbol.Image = global::Trading.Properties.Resources.add_symbol;
            this.toolStripBtnAddSymbol.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnAddSymbol.Name = "toolStripBtnAddSymbol";
            this.toolStripBtnAddSymbol.Size = new System.Drawing.Size(23, 22);
            this.toolStripBtnAddSymbol.Text = "Add Symbol";
            this.toolStripBtnAddSymbol.Click += new System.EventHandler(this.toolStripBtnAddSymbol_Click);
            // 
            // toolStripDelete
            // 
            this.toolStripDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripDelete.Image = global::Trading.Properties.Resources.delete;
            this.toolStripDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDelete.Name = "toolStripDelete";
            this.toolStripDelete.Size = new System.Drawing.Size(23, 22);
            this.toolStripDelete.Text = "Delete Symbol";
            this.toolStripDelete.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.fgcAsset);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 25);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(408, 126);
            this.panel1.TabIndex = 60;
            // 
            // fgcAsset
            // 
            this.fgcAsset.AutoResize = false;
            this.fgcAsset.AutoSearch = C1.Win.C1FlexGrid.AutoSearchEnum.FromCursor;
            this.fgcAsset.BackColorAlternate = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.fgcAsset.BackColorBkg = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.fgcAsset.BackColorFixed = System.Drawing.Color.DarkGray;
            this.fgcAsset.BackColorSel = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(204)))), ((int)(((byte)(51)))));
            this.fgcAsset.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.fgcAsset.Cols = 7;
            this.fgcAsset.ColumnInfo = resources.GetString("fgcAsset.ColumnInfo");
            this.fgcAsset.ContextMenuStrip = this.cmnuOptions;
            this.fgcAsset.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fgcAsset.DragMode = C1.Win.C1FlexGrid.DragModeEnum.AutomaticWithScroll;
            this.fgcAsset.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.fgcAsset.DropMode = C1.Win.C1FlexGrid.DropModeEnum.Automatic;
            this.fgcAsset.Ellipsis = C1.Win.C1FlexGrid.Classic.EllipsisSettings.All;
            this.fgcAsset.ExtendLastCol = true;
            this.fgcAsset.FixedCols = 0;
            this.fgcAsset.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.fgcAsset.ForeColorSel = System.Drawing.SystemColors.ControlText;
            this.fgcAsset.FrozenCols = 1;
            this.fgcAsset.GridColorFixed = System.Drawing.Color.Black;
            this.fgcAsset.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Always;
            this.fgcAsset.Location = new System.Drawing.Point(0, 0);
            this.fgcAsset.Name = "fgcAsset";
            this.fgcAsset.NodeClosedPicture = null;
            this.fgcAsset.NodeOpenPicture = null;
            this.fgcAsset.OutlineCol = -1;
            this.fgcAsset.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fgcAsset.Rows = 1;
            this.fgcAsset.SelectionMode = C1.Win.C1FlexGrid.Classic.SelModeSettings.ByRow;
            this.fgcAsset.SheetBorder = System.Drawing.SystemColors.ControlDark;
            this.fgcAsset.Size = new System.Drawing.Size(408, 126);
            this.fgcAsset.StyleInfo = resources.GetString("fgcAsset.StyleInfo");
            this.fgcAsset.TabIndex = 59;
            this.fgcAsset.TreeColor = System.Drawing.Color.DarkGray;
            this.fgcAsset.AfterSort += new C1.Win.C1FlexGrid.SortColEventHandler(this.fgcAsset_AfterSort);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(198, 22);
            this.toolStripMenuItem1.Text = "Save Form Settings";
            this.toolStripMenuItem1.Click += new System.EventHandler(saveFormSettingsToolStripMenu_Click);
            // 
            // Asset
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(408, 151);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));

            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Asset";
            this.ShowInTaskbar = false;
            this.Text = "Spot Price";
            this.Load += new System.EventHandler(this.Asset_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Asset_KeyDown);
            this.cmnuOptions.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fgcAsset)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        private Dictionary<string, string> IndexNames = new Dictionary<string, string>();
        /// <summary>
        /// Constructor
        /// </summary>
        public Asset()
        {
            InitializeComponent();
            // Replaces the icon loaded from resources by InitializeComponent with the
            // application-wide icon.
            this.Icon = MdiTrading.Appl_Ion;
            int.TryParse(MdiTrading.m_ConnSettingsReader.BlinkTimer, out BlinkTimer);
            saveandrestre = new SaveAndRestore3();
            // Lets Asset_KeyDown see Escape even while the grid or a combo has focus.
            this.KeyPreview = true;
        }
        /// <summary>
        /// Overrides the designer's bold 9-point grid font with an 8.25-point regular one and turns
        /// off grid lines, outline bar and sheet border.
        /// </summary>
        private void RestoreForm()
        {           
            fgcAsset.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            fgcAsset.GridLines = GridStyleSettings.None;
            fgcAsset.OutlineBar = OutlineBarSettings.None;
            fgcAsset.SheetBorder = Color.Transparent;
        }

        /// <summary>
        /// Fills the exchange combo, restores the saved form position, then applies RestoreForm.
        /// Any exception is logged and skips the remaining steps, so RestoreForm can be skipped
        /// too.
        /// </summary>
        private void Asset_Load(object sender, System.EventArgs e)
        {
            try
            {
                // Only the exchange key "NSECD" is offered, and only when it is among the current
                // exchanges; the Contains check prevents a second entry if the form loads again.
                foreach (string s in MdiTrading.CurrentExchanges.Keys)
                {
                    if (s.Equals("NSECD"))
                    {
                        if (!toolStripCmbExchange.Items.Contains(s))
                            toolStripCmbExchange.Items.Add(s);
                    }
                }
                if (toolStripCmbExchange.Items.Count > 0)
                {
                    // Selecting the first exchange raises
                    // toolStripCmbExchange_SelectedIndexChanged, which goes on to fill the
                    // instrument type and symbol combos.
                    toolStripCmbExchange.SelectedIndex = 0;
                }

                bool b_ShowBorder = false, b_ShowColHead = false;
                string m_Left = "200";
                string m_Top = "200";
                // "200" is the default for both coordinates; the location is changed only when
                // both values come back non-null, and text that is not an integer makes int.Parse
                // throw into the catch below.
                saveandrestre.LoadFormPosition(this, ref m_Left, ref m_Top, ref b_ShowBorder, ref b_ShowColHead);
                if (m_Left != null && m_Top !=null)
                {
                     this.Location = new Point(int.Parse(m_Left), int.Parse(m_Top));
                }
                RestoreForm();

            }
            catch (Exception Err)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "New Subscription error  " + Err.Message);
            }
        }

        /// <summary>
        /// Offers the single instrument type "UNDCUR", adding it once, and selects it so the symbol
        /// list for that exchange and type gets filled.
        /// </summary>
        private void toolStripCmbExchange_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!toolStripCmbInstType.Items.Contains("UNDCUR"))
                toolStripCmbInstType.Items.Add("UNDCUR");
            toolStripCmbInstType.SelectedIndex = 0;
        }
        /// <summary>
        /// Looks up the exchange helper for the selected exchange, then has it load the matching
        /// symbols into the symbol combo, which is passed by ref.
        /// </summary>
        void toolStripCmbInstType_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_ExgHelp = MdiTrading.CurrentExchanges[toolStripCmbExchange.SelectedItem.ToString()];
            if (toolStripCmbExchange.SelectedItem != null && toolStripCmbInstType.SelectedItem != null)
                m_ExgHelp.setVenuewiseSymbol(toolStripCmbExchange.SelectedItem.ToString(), toolStripCmbInstType.SelectedItem.ToString(), ref toolStripcmbSymbol);
        }
        /// <summary>
        /// Adds the chosen symbol only when an item is selected in each of the three combos;
        /// otherwise the click does nothing.
        /// </summary>
        private void toolStripBtnAddSymbol_Click(object sender, System.EventArgs e)
        {
            if (toolStripCmbExchange.SelectedItem != null && toolStripcmbSymbol.SelectedItem != null && toolStripCmbInstType.SelectedItem != null)
            {
                AddNewSymbol(toolStripCmbExchange.SelectedItem.ToString(), toolStripCmbInstType.SelectedItem.ToString(), toolStripcmbSymbol.SelectedItem.ToString());
            }
        }
        /// <summary>
        /// Enter in the symbol combo follows the same path as the add button and has the same
        /// requirement on all three selections.
        /// </summary>
        private void toolStripcmbSymbol_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (toolStripCmbExchange.SelectedItem != null && toolStripcmbSymbol.SelectedItem != null && toolStripCmbInstType.SelectedItem != null)
                {
                    AddNewSymbol(toolStripCmbExchange.SelectedItem.ToString(), toolStripCmbInstType.SelectedItem.ToString(), toolStripcmbSymbol.SelectedItem.ToString());
                }
            }
        }

        /// <summary>
        /// Resolves a symbol into a record, rejects duplicates and overflow, inserts its grid row
        /// and starts its subscription. Failures are logged, not thrown.
        /// </summary>
        private void AddNewSymbol(string strExchange, string InstType, string strSymbol)
        {
            // The shared changed flag is set before any check, so it is set even when the symbol
            // is rejected below.
            MdiTrading.changed = true;
            RecordUpdater p;
            try
            {
                CiRecord pAssetRec;

                // An exchange missing from CurrentExchanges ends the call silently.
                if (MdiTrading.CurrentExchanges.ContainsKey(strExchange))
                {
                    m_ExgHelp = MdiTrading.CurrentExchanges[strExchange];
                }
                else
                    return;

                CiRecord pRecord = new CiRecord(strSymbol);
                pRecord.p_Exchange = strExchange;
                pRecord.p_instType = InstType;
                // GetRIC fills in the record's identifiers; an empty scrip code means the symbol
                // was not resolved, and nothing is added.
                m_ExgHelp.GetRIC(ref pRecord, "FD");

                if (pRecord.p_strScripcode.Equals(""))
                    return;

                bool bIsFound = false;
                // Duplicate check by RIC over keys 1..Count, which depends on the keys having no
                // gaps.
                for (int i = 1; i <= m_arDispRecords.Count; i++)
                {
                    pAssetRec = m_arDispRecords[i];

                    if (pAssetRec.p_RIC == pRecord.p_RIC)
                    {
                        bIsFound = true;
                        break;
                    }
                }
                // New symbols are refused once 300 records exist; a duplicate never reaches this
                // limit because it is not added anyway.
                if (m_arDispRecords.Count >= 300 && !bIsFound)
                {
                    MessageBox.Show(MdiTrading.resources.GetString("message20") + " " + 50 + " " + MdiTrading.resources.GetString("rows are allowed"), MdiTrading.resources.GetString("message33")
                        , MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    return;
                }
                if (bIsFound == false)
                {
                    // The new key is Count + 1, the next number in the 1-based run, and it is
                    // mirrored into p_Key and later into the Key column.
                    m_arDispRecords.Add(m_arDispRecords.Count + 1, pRecord);
                    pRecord.p_Key = m_arDispRecords.Count;
                    int index = 0;
                    int nIndexNo = 0;

                    // With a data row selected, the new row goes just below it; otherwise it is
                    // appended. Example: with 3 records and row 1 selected, the new record gets
                    // key 4 but row 2, so keys do not follow row order.
                    if (fgcAsset.Row > 0 && fgcAsset.Rows > 1)
                    {
                        index = fgcAsset.Row + 1;
                    }
                    else
                    {
                        // Count already includes the new record here, so with 3 earlier records
                        // the row is 4, the one after the last data row.
                        index = m_arDispRecords.Count;
                    }	// check for Row condition


                    pRecord.p_RowIndex = index;

                    pField = new CiField(7);
                    pRecord.Add(7, ref pField, 1);
                    pField = new CiField(9);
                    pRecord.Add(9, ref pField, 1);
                    pField = new CiField(90);
                    pRecord.Add(90, ref pField, 1);
                    // The exchange helper's precision source is assigned before
                    // SetFieldDisplayFormat runs on the four fields just added.
                    pRecord.setVenueDisplayFormat = m_ExgHelp.SetGetPrecision;
                    pField = new CiField(21);
                    pRecord.Add(21, ref pField, 1);

                    

                    pRecord.SetFieldDisplayFormat();


                    SortedList<int, CiField> pArrayList = pRecord.GetArrayList();

                    // Inserting at index shifts the rows below it down by one; SetRowIdx then
                    // corrects their stored row indexes.
                    fgcAsset.AddItem("", index);

                    fgcAsset.set_TextMatrix(index, fgcAsset.ColumnCollection.IndexOf("Name"), pRecord.p_strName);
                    fgcAsset.set_TextMatrix(index, fgcAsset.ColumnCollection.IndexOf("Exchange"), pRecord.p_Exchange);
                    fgcAsset.set_TextMatrix(index, fgcAsset.ColumnCollection.IndexOf("Key"), pRecord.p_Key.ToString());

                    foreach (int Key in pArrayList.Keys)
                    {
                        // Value columns are named after field ids; IndexOf gives -1 for a missing
                        // name, and the range check below skips that case as well as column 0.
                        nIndexNo = fgcAsset.ColumnCollection.IndexOf(Key.ToString());

                        if (nIndexNo < fgcAsset.Cols && nIndexNo > 0)
                        {
                            fgcAsset.set_TextMatrix(index, nIndexNo, pArrayList[Key].p_Data.ToString());
                        }
                    }
                    // Row indexes are rebuilt before the subscription starts, so the first update
                    // already writes to the correct rows.
                    SetRowIdx();
                    pRecord.SetDisplayForm(this);

                    p = new RecordUpdater();

                    p.SetDisplayRecord(ref pRecord);
                    p.Subscribe();
                    // Appended at the same moment as the dictionary entry, so the list position
                    // stays equal to key − 1.
                    m_arUpdate.Add(p);
                }
            }
            catch (Exception Err)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "New Subscription error  " + Err.Message);
            }
        }

        /// <summary>
        /// Posts DoUpdate to the form's thread with BeginInvoke and does nothing once the form is
        /// disposed. Any exception, such as BeginInvoke failing without a window handle, is
        /// ignored.
        /// </summary>
        public override void UpdateWatch(CiRecord rec)
        {
            
            try
            {
                if (!this.IsDisposed)
                {
                    DoUpdateDelegate pDelegate = new DoUpdateDelegate(DoUpdate);
                    this.BeginInvoke(pDelegate, rec);
                }
            }
            catch { }
        }
        
        private delegate void DoUpdateDelegate(CiRecord a_rec);

        /// <summary>
        /// Runs on the form's thread and writes each field whose p_State is 1 into the record's
        /// current row, formatted with the field's precision string. It then resets p_State to 0 so
        /// the same change is not drawn twice.
        /// </summary>
        public void DoUpdate(CiRecord a_rec)
        {
            int nIndexNo;
            
            // p_RowIndex is trusted as the row, which is why SetRowIdx must keep it current after
            // inserts, deletes and sorts.
            int RowIndex = a_rec.p_RowIndex;
            try
            {
                CiField field;
                CiField field2;
                CiField field3;
                CiField field4;
                
                // Fields 7, 9 and 90 get a blink image; field 90 also drives the arrow in the Name
                // column, and field 21 only has its value updated.
                field = a_rec.GetFieldByFid(7);
                field2 = a_rec.GetFieldByFid(9);
                field3 = a_rec.GetFieldByFid(90);

                if (field.p_State == 1)
                {
                    nIndexNo = fgcAsset.ColumnCollection.IndexOf(field.p_Fid.ToString());
                    ((C1.Win.C1FlexGrid.C1FlexGridBase)fgcAsset).SetData(RowIndex, nIndexNo, ((double)field.p_Data).ToString(field.SetGetPrecision));
                    CellColorBlink(RowIndex, nIndexNo, field.p_Indicator);
                    field.p_State = 0;
                }
                if (field2.p_State == 1)
                {
                    nIndexNo = fgcAsset.ColumnCollection.IndexOf(field2.p_Fid.ToString());
                    ((C1.Win.C1FlexGrid.C1FlexGridBase)fgcAsset).SetData(RowIndex, nIndexNo, ((double)field2.p_Data).ToString(field2.SetGetPrecision));
                    CellColorBlink(RowIndex, nIndexNo, field2.p_Indicator);
                    field2.p_State = 0;
                }
                if (field3.p_State == 1)
                {
                    nIndexNo = fgcAsset.ColumnCollection.IndexOf(field3.p_Fid.ToString());
                    ((C1.Win.C1FlexGrid.C1FlexGridBase)fgcAsset).SetData(RowIndex, nIndexNo, ((double)field3.p_Data).ToString(field3.SetGetPrecision));
                    CellColorBlink(RowIndex, nIndexNo, field3.p_Indicator);
                    SetIndicatorImage(RowIndex, field3.p_Indicator);
                    field3.p_State = 0;
                }
                field4 = a_rec.GetFieldByFid(21);
                if (field4.p_State == 1)
                {
                    nIndexNo = fgcAsset.ColumnCollection.IndexOf(field4.p_Fid.ToString());
                    ((C1.Win.C1FlexGrid.C1FlexGridBase)fgcAsset).SetData(RowIndex, nIndexNo, ((double)field4.p_Data).ToString(field4.SetGetPrecision));
                    field4.p_State = 0;
                }

                if (Visible)
                {
                    try
                    {
                        // Each update starts a new one-shot 2000 ms timer carrying the record key
                        // as its id; OnTickTimer uses that key to clear the blink images. No timer
                        // is started while the form is hidden.
                        m_Timer = new CTimer(a_rec.p_Key, 2000);
                        m_Timer.Elapsed += new System.Timers.ElapsedEventHandler(OnTimer);
                        m_Timer.Start();
                    }
                    catch (Exception Err)
                    {
                        MessageBox.Show(MdiTrading.resources.GetString("message151")
                         + Err.Message);
                    }
                }
            }
            catch (Exception Err)
            {
                // A field missing from the record, or a failed conversion, ends up here and is
                // logged.
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "OnTimer Closed  " + Err.Message);
            }
        }
        private delegate void TimerDelegate(int nIDEvent);


        /// <summary>
        /// Timer callback outside the form's thread: it stops the timer so it fires only once,
        /// posts OnTickTimer with the timer's id, and disposes the timer.
        /// </summary>
        public void OnTimer(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                CTimer timerTemp = (CTimer)sender;
                timerTemp.Stop();
                if (!this.IsDisposed)
                {
                    TimerDelegate pDelegate = new TimerDelegate(OnTickTimer);
                    this.BeginInvoke(pDelegate, timerTemp.nTimerID);
                    timerTemp.Dispose();
                }
            }
            catch (Exception Err)
            {
                MessageBox.Show(MdiTrading.resources.GetString("message152")
                     + Err.Message);
            }
        }
        /// <summary>
        /// Clears the blink images set by CellColorBlink on fields 7, 9 and 90 that have
        /// p_ShowIndicator set; a key deleted in the meantime is skipped by the ContainsKey check.
        /// The Name-column arrow is left as it is.
        /// </summary>
        public void OnTickTimer(int nIDEvent)
        {
            try
            {
                if (m_arDispRecords.ContainsKey(nIDEvent))
                {

                    CiField pField;

                    CiRecord pRec;

                    pRec = m_arDispRecords[nIDEvent];
                    int nRowIndex = pRec.p_RowIndex;
                    int nNoOfCol = 0;

                    IList<CiField> pFieldList = pRec.GetArrayList().Values;
                    for (int i = 0; i < pFieldList.Count; i++)
                    {
                        pField = pFieldList[i];
                        if (pField.p_Fid == 7 ||  pField.p_Fid == 9 || pField.p_Fid == 90)
                        {
                            nNoOfCol = fgcAsset.ColumnCollection.IndexOf(pField.p_Fid.ToString());
                            if (pField.p_ShowIndicator)
                            {
                                Image img = null;
                                CellRange rg = ((C1.Win.C1FlexGrid.C1FlexGridBase)fgcAsset).GetCellRange(nRowIndex, nNoOfCol, nRowIndex, nNoOfCol);
                                rg.Image = img;
                            }
                        }
                    }
                }
            }
            catch (Exception Err)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "OnTimer Closed  " + Err.Message);
            }

        }
        /// <summary>
        /// Tiles an image over one cell and switches the cell style to image-only. 'E' leaves the
        /// cell untouched, 'U' uses Up_blue, 'D' uses Down_red, and any other character sets no
        /// image but still changes the style.
        /// </summary>
        public void CellColorBlink(int a_rowNo, int a_colNo, char indicator)
        {
            Image img = null;

            if (indicator.Equals('E'))
                return;
            if (indicator.Equals('U'))
                img = Trading.Properties.Resources.Up_blue;
            else if (indicator.Equals('D'))
                img = Trading.Properties.Resources.Down_red;
                

            CellRange rg = ((C1.Win.C1FlexGrid.C1FlexGridBase)fgcAsset).GetCellRange(a_rowNo, a_colNo, a_rowNo, a_colNo);
            rg.Image = img;
            rg.StyleNew.Display = C1.Win.C1FlexGrid.DisplayEnum.ImageOnly;
            rg.StyleNew.ImageAlign = C1.Win.C1FlexGrid.ImageAlignEnum.Tile;

        }

        /// <summary>
        /// Sets the arrow in the Name column for 'E', 'U' or 'D'; any other character leaves the
        /// current image.
        /// </summary>
        public void SetIndicatorImage(int a_rowNo, char indicator)
        {
            if (indicator.Equals('E'))
            {
            System.Drawing.Image img = Trading.Properties.Resources.normalarrow;
                ((C1.Win.C1FlexGrid.C1FlexGridBase)fgcAsset).SetCellImage(a_rowNo, fgcAsset.ColumnCollection.IndexOf("Name"), img);
            }
            else if (indicator.Equals('U'))
            {
                System.Drawing.Image img1 = Trading.Properties.Resources.uparrow;
                ((C1.Win.C1FlexGrid.C1FlexGridBase)fgcAsset).SetCellImage(a_rowNo, fgcAsset.ColumnCollection.IndexOf("Name"), img1);
            }
            else if (indicator.Equals('D'))
            {
                System.Drawing.Image img2 = Trading.Properties.Resources.downarrow1;
                ((C1.Win.C1FlexGrid.C1FlexGridBase)fgcAsset).SetCellImage(a_rowNo, fgcAsset.ColumnCollection.IndexOf("Name"), img2);
            }
        }
        /// <summary>
        /// to delete the selected index
        /// </summary>
        private void DeleteIndex()
        {
            // Row 0 is the header, so nothing happens unless a data row is selected.
            if (fgcAsset.Row > 0)
            {
                int nRowNo = fgcAsset.Row;
                // The row's key is read from the Key cell; text that is not a number or a key that
                // is not stored throws out of this method, which has no catch.
                string strKey = fgcAsset.get_TextMatrix(nRowNo, fgcAsset.ColumnCollection.IndexOf("Key"));

                int nKey = int.Parse(strKey);

                CiRecord pRecord = m_arDispRecords[nKey];

                if (strKey.Equals(pRecord.p_Key.ToString()))
                {
                    RecordUpdater t = m_arUpdate[nKey - 1];
                    // If unsubscribing returns -1 the delete stops, leaving the row, the record
                    // and the updater all in place.
                    if (t.UnSubscribe() == -1)
                    {
                        return;
                    }
                    fgcAsset.RemoveItem(nRowNo);
                    m_arDispRecords.Remove(nKey);
                    // The updater is removed at key − 1, the position that matches the deleted
                    // record.
                    m_arUpdate.RemoveAt(nKey - 1);
                }

                // SetRowIdx runs before renumbering because the Key cells and the dictionary keys
                // still agree at this point.
                SetRowIdx();
                //Reset All Keys
                CiRecord pRecord1;
                int nKey1;

                // Shifts every later key down by one to close the gap. Example: keys 1..4, delete
                // key 2; Count becomes 3, the loop runs for 3 and 4, and records 3 and 4 become
                // keys 2 and 3, with their Key cells rewritten.
                for (int nLoopCnt = nKey + 1; nLoopCnt <= m_arDispRecords.Count + 1; nLoopCnt++)
                {
                    pRecord1 = m_arDispRecords[nLoopCnt];
                    nKey1 = pRecord1.p_Key - 1;

                    m_arDispRecords.Remove(nLoopCnt);

                    m_arDispRecords.Add(nKey1, pRecord1);

                    pRecord1.p_Key = nKey1;
                    fgcAsset.set_TextMatrix(pRecord1.p_RowIndex, fgcAsset.ColumnCollection.IndexOf("Key"), pRecord1.p_Key.ToString());
                }

            }
        }
        /// <summary>
        /// Walks data rows 1..Rows−1, looks up each row's record by its Key cell and stores the row
        /// number in p_RowIndex. Every Key cell must hold a key present in m_arDispRecords.
        /// </summary>
        public void SetRowIdx()
        {
            string RowKey;
            CiRecord m_pRecord;
            for (int nRowIndex = 1; nRowIndex < fgcAsset.Rows; nRowIndex++)
            {
                RowKey = fgcAsset.get_TextMatrix(nRowIndex, fgcAsset.ColumnCollection.IndexOf("Key"));
                m_pRecord = m_arDispRecords[int.Parse(RowKey)];
                m_pRecord.p_RowIndex = nRowIndex;
            }
            fgcAsset.Refresh();
        }
        /// <summary>
        /// setting size and position of form and its columns
        /// </summary>
        /// <param name="strFrmName">Form Name</param>
        public void SetFormDesign(string strFrmName)
        {
            // Applies saved colours, fonts, size and column layout for the given form name; any
            // failure is logged and leaves the rest unapplied.
            C1.Win.C1FlexGrid.Classic.C1FlexGridClassic grd = null;
            List<int> wid = new List<int>();
            List<string> arrList = new List<string>();
           
            // Dictionary to get coloumn name and visiblity
            colDetails = new Dictionary<string, bool>();
            //To get Values from the saved file
            string head = "";
            saveandrestre = new SaveAndRestore3();
            string selectedFont = "";
            try
            {
                // Name is set first because LoadCols looks up the settings under this.Name.
                this.Name = strFrmName;
                arrList.Clear();
                

                saveandrestre.LoadCols(this.Name, fgcAsset, grd, ref colDetails, ref wid, ref arrList, false, ref head, selectedFont);
                // Layout of arrList by position: 0 header back colour, 1 header font, 2 header
                // fore colour, 3 grid font, 4 fore, 5 back, 6 alternate, 7 background, 8 grid line
                // style name, 9 selection back, 10 focus back, 11 and 12 width and height. Colours
                // are stored as ARGB integers.
                if (arrList.Count != 0)
                {
                    fgcAsset.BackColorFixed = Color.FromArgb(int.Parse(arrList[0]));                    
                    this.fgcAsset.ForeColor = Color.FromArgb(int.Parse(arrList[4]));
                    this.fgcAsset.BackColor = Color.FromArgb(int.Parse(arrList[5]));
                    fgcAsset.BackColorAlternate = Color.FromArgb(int.Parse(arrList[6]));
                    fgcAsset.BackColorBkg = Color.FromArgb(int.Parse(arrList[7]));
                    fgcAsset.BackColorSel = Color.FromArgb(int.Parse(arrList[9]));
                    fgcAsset.Styles.Focus.BackColor = Color.FromArgb(int.Parse(arrList[10]));
                    this.Size = new System.Drawing.Size(int.Parse(arrList[11]), int.Parse(arrList[12]));
                    if (arrList[8] == GridStyleSettings.Light3D.ToString())
                    {
                        fgcAsset.GridLinesFixed = GridStyleSettings.Light3D;
                        fgcAsset.GridLines = GridStyleSettings.Light3D;
                    }
                    else
                    {
                        fgcAsset.GridLinesFixed = GridStyleSettings.None;
                        fgcAsset.GridLines = GridStyleSettings.None;
                    }
                    string[] strtokenedValues = new string[] { "", "", "" };
                    // Font text is split on ':' into name, size, bold flag and italic flag. Bold
                    // "True" wins over italic, and if no branch matches the font stays unchanged.
                    // Fewer than four parts throws and is logged.
                    strtokenedValues = arrList[1].Split(':');
                    if (strtokenedValues[2] != null && strtokenedValues[2].Equals("True"))
                    {
                        this.fgcAsset.Styles.Fixed.Font = new Font(strtokenedValues[0], float.Parse(strtokenedValues[1].ToString()), FontStyle.Bold);
                    }
                    else if (strtokenedValues[3] != null && strtokenedValues[3].Equals("True"))
                    {
                        this.fgcAsset.Styles.Fixed.Font = new Font(strtokenedValues[0], float.Parse(strtokenedValues[1].ToString()), FontStyle.Italic);
                    }
                    else if (strtokenedValues[2] != null && strtokenedValues[2].Equals("False") && strtokenedValues[3] != null && strtokenedValues[3].Equals("False"))
                    {
                        this.fgcAsset.Styles.Fixed.Font = new Font(strtokenedValues[0], float.Parse(strtokenedValues[1].ToString()), FontStyle.Regular);
                    }
                    this.fgcAsset.Styles.Fixed.ForeColor = Color.FromArgb(int.Parse(arrList[2]));
                    string[] strtokenedValues1 = new string[] { "", "", "" };
                    strtokenedValues1 = arrList[3].Split(':');
                    if (strtokenedValues1[2] != null && strtokenedValues1[2].Equals("True"))
                    {
                        this.fgcAsset.Font = new Font(strtokenedValues1[0], float.Parse(strtokenedValues1[1].ToString()), FontStyle.Bold);
                    }
                    else if (strtokenedValues1[3] != null && strtokenedValues1[3].Equals("True"))
                    {
                        this.fgcAsset.Font = new Font(strtokenedValues1[0], float.Parse(strtokenedValues1[1].ToString()), FontStyle.Italic);
                    }
                    else if (strtokenedValues1[2] != null && strtokenedValues1[2].Equals("False"))
                    {
                        this.fgcAsset.Font = new Font(strtokenedValues1[0], float.Parse(strtokenedValues1[1].ToString()), FontStyle.Regular);
                    }

                }
                // Visible columns are moved to the front in the dictionary's order, taking widths
                // from wid by their new position, and hidden ones are just hidden. Example: {A:
                // true, B: false, C: true} puts A at 0 with wid[0], hides B, and puts C at 1 with
                // wid[1].
                int index = 0;

                //searching key
                foreach (string Key in colDetails.Keys)
                {
                    bool b = colDetails[Key];
                    int ind = fgcAsset.get_ColIndex(Key);
                    fgcAsset.set_ColHidden(ind, !b);
                    if (b == true)
                    {
                        fgcAsset.ColumnCollection.Move(ind, index);
                        fgcAsset.set_ColWidth(index, wid[index]);
                        index = index + 1;
                    }
                }
            }
            catch (Exception Err)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Index restore " + Err.Message.ToString());

            }

        }

        /// <summary>
        /// The toolbar delete button and the context-menu delete both go through DeleteIndex.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            DeleteIndex();
        }

        private void ToolStripMnuDelete_Click(object sender, EventArgs e)
        {
            
           DeleteIndex();
        }

        /// <summary>
        /// Saves the column settings through a new SaveAndRestore3, then closes its file.
        /// </summary>
        private void ToolStripMnuSave_Click(object sender, EventArgs e)
        {
            string head = "";
            C1FlexGridClassic grd = null;           
            saveandrestre = new SaveAndRestore3();
            saveandrestre.Save(this, fgcAsset, grd, false, head);
            saveandrestre.CloseFile();
        }
        /// <summary>
        /// to return asset records
        /// </summary>
        /// <returns>asset records dictionary</returns>
        public Dictionary<int, CiRecord> GetAssetRecords()
        {
            return m_arDispRecords;
        }
        /// <summary>
        /// to subscribe the symbol dragged and dropped on asset records
        /// </summary>
        /// <param name="a_Symbol">dragged and dropped symbol</param>
        public void SetAssetRec(List<SelectedSymbol> a_Symbol)
        {
            string symbol;
            string strEntryString;
            string strExchange;
            string strInstType;
            foreach (SelectedSymbol Symbols in a_Symbol)
            {

                symbol = Symbols.strSymbol.Replace("&&", "&").ToUpper();
                strExchange = Symbols.strExchange;
                strInstType = Symbols.strInstType;
                strEntryString = symbol;
                AddNewSymbol(strExchange, strInstType, strEntryString);


            }
        }
        /// <summary>
        /// Event to show /hide column header
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuHideColumnHead_Click(object sender, EventArgs e)
        {
            // Toggles the header row, storing the state in the shared MdiTrading flag that
            // ShowHideHead_Title reads back.
            mnuHideColumnHead.Checked = !mnuHideColumnHead.Checked;
            MdiTrading.b_ShowAssetColHead = mnuHideColumnHead.Checked;
            fgcAsset.set_RowHidden(0, mnuHideColumnHead.Checked);
        }
        /// <summary>
        /// Event Hide/display Form Header
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">Event args</param>
        private void mnuHideHead_Click(object sender, EventArgs e)
        {
            // When checked, the form loses its border and toolbar; when unchecked, both return.
            mnuHideHead.Checked = !mnuHideHead.Checked;
            MdiTrading.b_ShowAssetBorder = mnuHideHead.Checked;
            if (mnuHideHead.Checked)
            {//true
                this.FormBorderStyle = FormBorderStyle.None;
                toolStrip1.Visible = false;

            }
            else
            {//false
                this.FormBorderStyle = FormBorderStyle.Sizable;
                toolStrip1.Visible = true;
            }
        }
        /// <summary>
        /// To Show form header and column header header
        /// </summary>
        /// <param name="b_ColHead">True or false</param>
        /// <param name="b_Border">True or false</param>
        public void ShowHideHead_Title(bool b_ColHead, bool b_Border)
        {
            mnuHideHead.Checked = MdiTrading.b_ShowAssetBorder;
            if (MdiTrading.b_ShowAssetBorder)
            {//true
                this.FormBorderStyle = FormBorderStyle.None;
                toolStrip1.Visible = false;
            }
            else
            {//false
                this.FormBorderStyle = FormBorderStyle.Sizable;
                toolStrip1.Visible = true;
            }
            mnuHideColumnHead.Checked = MdiTrading.b_ShowAssetColHead;
            fgcAsset.set_RowHidden(0, MdiTrading.b_ShowAssetColHead);
        }
        /// <summary>
        /// To close Form
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e"> Event args</param>
        private void mnuClose_Click(object sender, EventArgs e)
        {
            this.Close();

        }
        /// <summary>
        /// To save form position
        /// </summary>
        /// <param name="sender"> object sender</param>
        /// <param name="e">Event args</param>
        private void mnuSavePosition_Click_1(object sender, EventArgs e)
        {
            // The loop leaves isFormBold holding the Bold state of the last control in Controls.
            bool isFormBold = false;
            foreach (Control lbl in this.Controls)
            {
                isFormBold = lbl.Font.Bold;
            }
            saveandrestre = new SaveAndRestore3();

            saveandrestre.setFormPosition(this, isFormBold, this.Location.X, this.Location.Y, false);
            saveandrestre.CloseFile();
        }

        private void mnuColorFontSetting_Click(object sender, EventArgs e)
        {
            bool isRemark = false;
            // Opens the colour and font dialog modally on this grid, which is passed by ref.
            ColorFontSettings cfForm = new ColorFontSettings(ref fgcAsset, isRemark);
            cfForm.ColorFontSetFormName(this, false);
            cfForm.ShowDialog();
        }

        /// <summary>
        /// Sorting moves rows, so every record's p_RowIndex is rebuilt from the Key column.
        /// </summary>
        private void fgcAsset_AfterSort(object sender, C1.Win.C1FlexGrid.SortColEventArgs e)
        {
            SetRowIdx();
        }

        private void Asset_KeyDown(object sender, KeyEventArgs e)
        {
            // With KeyPreview on, Escape closes the form from any focused control.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void saveFormSettingsToolStripMenu_Click(object sender, EventArgs e)//save all the form settings
        {
            // Saves all form settings through a new SaveAndRestore3 instance.
            SaveAndRestore3 saver = new SaveAndRestore3();
            saver.formPropertiesSave(this);
        }
    }
}
