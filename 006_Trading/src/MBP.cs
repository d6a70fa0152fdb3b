/*
 * Shows a price-depth grid for one instrument and keeps it filled from live updates. The form owns
 * one CiRecord and a RecordUpdater bound to it. AddSelectedSymbols or AddSymboltoMBP copy the
 * instrument's fields into that record, resolve its RIC through the exchange's ExchangeHelper, set
 * its display format and then call Subscribe. Updates reach UpdateWatch as lists keyed by field
 * id, and each list fills rows 1 to 5 of the grid column named after that id. For "CM" exchanges,
 * merged detail rows are added below row 5. Double-clicking a price cell sums the quantities down
 * to that row and opens an order window through m_frmMdi.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Classic;
using System.Collections;

namespace Trading
{
    /// <summary>
    ///  MBP class is used to display the market best price of an instrument.
    /// </summary>
    public class MBP : MagicForm
    {
        /// <summary>
        /// Container disposed in Dispose together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private SplitContainer splitMBP;
        public ToolStripLabel tslMBPAll;
        private ToolStripButton btnShowSymbols;
        public C1FlexGridClassic fgcMBPAll;
        public ToolStrip tstripMBPAll;
        /// <summary>
        /// Set from MdiParent in the constructor and used by the double-click handler to open the
        /// order window.
        /// </summary>
        public MdiTrading m_frmMdi;
        /// <summary>
        /// Pushes subscription data into m_record once SetDisplayRecord has bound the two.
        /// </summary>
        private RecordUpdater m_recUpdate;
        /// <summary>
        /// The single instrument this form displays; its p_RIC, p_strName and p_Exchange decide
        /// whether subscribing, resubscribing or GetActiveRow do anything.
        /// </summary>
        private CiRecord m_record;
        private string strSymbol;
        private string strExchange;
        /// <summary>
        /// When a workspace is set, Escape no longer closes the form.
        /// </summary>
        private Workspace pWrkSpc;
        /// <summary>
        /// RIC of the last subscription, compared in Subscribe and AddSymboltoMBP to tell a new
        /// instrument from the current one.
        /// </summary>
        private string OldRic;
        /// <summary>
        /// Merged label and value ranges of the sector, subsector and company rows built by
        /// SetMBPSecurityDtls.
        /// </summary>
        private CellRange rngsector;
        private CellRange rngsubsect;
        private CellRange rngindustry;
        private CellRange rngsectVal;
        private CellRange rngsubsectVal;
        private CellRange rngindustryVal;

        /// <summary>
        /// Releases the component container only on an explicit dispose, then lets the base form
        /// finish.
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
        /// Builds the layout: a splitter with a fixed 25-pixel top panel holding the toolstrip, and
        /// a 6-column, 6-row grid below it whose column names and styles come from the form's
        /// resources. It also wires the grid's mouse and double-click events and the form's load,
        /// closing and key events.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MBP));
            this.splitMBP = new SplitContainer();
            this.tstripMBPAll = new ToolStrip();
            this.tslMBPAll = new ToolStripLabel();
            this.btnShowSymbols = new ToolStripButton();
            this.fgcMBPAll = new C1FlexGridClassic();
            this.splitMBP.Panel1.SuspendLayout();
            this.splitMBP.Panel2.SuspendLayout();
            this.splitMBP.SuspendLayout();
            this.tstripMBPAll.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcMBPAll)).BeginInit();
            this.SuspendLayout();
            // 
            // splitMBP
            // 
            this.splitMBP.Dock = DockStyle.Fill;
            this.splitMBP.FixedPanel = FixedPanel.Panel1;
            this.splitMBP.IsSplitterFixed = true;
            this.splitMBP.Location = new Point(0, 0);
            this.splitMBP.Name = "splitMBP";
            this.splitMBP.Orientation = Orientation.Horizontal;
            this.splitMBP.Panel1.Controls.Add(this.tstripMBPAll);
            this.splitMBP.Panel1MinSize = 20;
            this.splitMBP.Panel2.Controls.Add(this.fgcMBPAll);
            this.splitMBP.Size = new Size(333, 154);
            this.splitMBP.SplitterDistance = 25;
            this.splitMBP.SplitterWidth = 1;
            this.splitMBP.TabIndex = 0;
            // 
            // tstripMBPAll
            // 
            this.tstripMBPAll.BackgroundImage = Trading.Properties.Resources.bg_2;
            this.tstripMBPAll.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.tstripMBPAll.GripStyle = ToolStripGripStyle.Hidden;
            this.tstripMBPAll.Items.AddRange(new ToolStripItem[] { this.tslMBPAll, this.btnShowSymbols });
            this.tstripMBPAll.Location = new Point(0, 0);
            this.tstripMBPAll.Name = "tstripMBPAll";
            this.tstripMBPAll.Size = new Size(333, 25);
            this.tstripMBPAll.TabIndex = 4;
            // 
            // tslMBPAll
            // 
            this.tslMBPAll.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.tslMBPAll.Image = Trading.Properties.Resources.mbp;
            this.tslMBPAll.ImageTransparentColor = Color.Transparent;
            this.tslMBPAll.Name = "tslMBPAll";
            this.tslMBPAll.Size = new Size(47, 22);
            this.tslMBPAll.Text = "MBP";
            // 
            // btnShowSymbols
            // 
            this.btnShowSymbols.Alignment = ToolStripItemAlignment.Right;
            this.btnShowSymbols.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnShowSymbols.Image = Trading.Properties.Resources.add_symbol;
            this.btnShowSymbols.ImageTransparentColor = Color.Magenta;
            this.btnShowSymbols.Name = "btnShowSymbols";
            this.btnShowSymbols.Size = new Size(23, 22);
            this.btnShowSymbols.Text = "toolStripButton1";
            this.btnShowSymbols.Visible = false;
            // 
            // fgcMBPAll
            // 
            this.fgcMBPAll.AutoResize = false;
            this.fgcMBPAll.BackColor = Color.FromArgb(190, 221, 249);
            this.fgcMBPAll.BackColorBkg = Color.FromArgb(190, 221, 249);
            this.fgcMBPAll.BackColorFixed = Color.DarkGray;
            this.fgcMBPAll.BackColorSel = Color.FromArgb(174, 216, 244);
            this.fgcMBPAll.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.fgcMBPAll.Cols = 6;
            this.fgcMBPAll.ColumnInfo = resources.GetString("fgcMBPAll.ColumnInfo");
            this.fgcMBPAll.Dock = DockStyle.Fill;
            this.fgcMBPAll.Ellipsis = EllipsisSettings.flexEllipsisEnd;
            this.fgcMBPAll.ExplorerBar = ExplorerBarSettings.flexExSortShow;
            this.fgcMBPAll.ExtendLastCol = true;
            this.fgcMBPAll.FixedCols = 0;
            this.fgcMBPAll.FocusRect = FocusRectEnum.None;
            this.fgcMBPAll.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.fgcMBPAll.ForeColorSel = SystemColors.WindowText;
            this.fgcMBPAll.GridColorFixed = SystemColors.ControlDark;
            this.fgcMBPAll.HighLight = HighLightEnum.WithFocus;
            this.fgcMBPAll.Location = new Point(0, 0);
            this.fgcMBPAll.Name = "fgcMBPAll";
            this.fgcMBPAll.NodeClosedPicture = null;
            this.fgcMBPAll.NodeOpenPicture = null;
            this.fgcMBPAll.OutlineCol = -1;
            this.fgcMBPAll.Rows = 6;
            this.fgcMBPAll.SelectionMode = SelModeSettings.flexSelectionByRow;
            this.fgcMBPAll.SheetBorder = Color.Transparent;
            this.fgcMBPAll.ShowSort = false;
            this.fgcMBPAll.Size = new Size(333, 128);
            this.fgcMBPAll.StyleInfo = resources.GetString("fgcMBPAll.StyleInfo");
            this.fgcMBPAll.TabIndex = 4;
            this.fgcMBPAll.TextStyleFixed = TextStyleSettings.flexTextInsetLight;
            this.fgcMBPAll.TreeColor = Color.DarkGray;
            this.fgcMBPAll.MouseDown += new MouseEventHandler(this.fgcMBPAll_MouseDown);
            this.fgcMBPAll.DoubleClick += new EventHandler(this.fgcMBPAll_DoubleClick);
            // 
            // MBP
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(333, 154);
            this.Controls.Add(this.splitMBP);
            this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MBP";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "MBP";
            this.Load += new EventHandler(this.MBP_Load);
            this.FormClosing += new FormClosingEventHandler(this.MBP_FormClosing);
            this.KeyDown += new KeyEventHandler(this.MBP_KeyDown);
            this.splitMBP.Panel1.ResumeLayout(false);
            this.splitMBP.Panel1.PerformLayout();
            this.splitMBP.Panel2.ResumeLayout(false);
            this.splitMBP.ResumeLayout(false);
            this.tstripMBPAll.ResumeLayout(false);
            this.tstripMBPAll.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcMBPAll)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// Initializes the necessary variables
        public MBP()
        {
            InitializeComponent();
            // Replaces the resource icon set in InitializeComponent with the application-wide
            // icon.
            this.Icon = MdiTrading.Appl_Ion;
            btnShowSymbols.Visible = false;
            m_recUpdate = new RecordUpdater();
            m_record = new CiRecord();
            m_record.SetDisplayForm(this);
            // Loads the field ids the record tracks, which UpdateWatch later matches against grid
            // column names.
            m_record.LoadFIDs(MdiTrading.MBPFid);
            // An empty name marks "no instrument": Resubscribe skips, and AddSelectedSymbols
            // treats any incoming symbol as new.
            m_record.p_strName = "";
            // Sorting is turned off per column because UpdateWatch writes values by row position,
            // so a reordered grid would show them in the wrong rows.
            for (int i = 0; i < fgcMBPAll.Cols; i++)
            {
                fgcMBPAll.ColumnCollection[i].AllowSorting = false;
            }
            m_recUpdate = new RecordUpdater();
            // Binds the updater to this form's record, so every later Subscribe or UnSubscribe
            // acts on m_record.
            m_recUpdate.SetDisplayRecord(ref m_record);
            fgcMBPAll.Styles.Normal.WordWrap = true;
            // Free merging lets the detail rows span their label and value cells.
            fgcMBPAll.AllowMerging = AllowMergingEnum.Free;
            tslMBPAll.Text = MdiTrading.resources.GetString("MBP :");
            m_frmMdi = (MdiTrading)MdiParent;
        }

        public void SetWorkSpace(Workspace aWrkSpc)
        {
            pWrkSpc = aWrkSpc;
        }

        public void SetSymbol(string strName,string Exc)
        {
            strSymbol = strName;
            strExchange = Exc;
        }

        public void GetSymbol(ref string strName, ref string Exc)
        {
            strName = strSymbol;
            Exc = strExchange;
        }

        public CiRecord GetActiveRow()
        {
            // Returns null while no exchange is loaded, which lets callers tell an empty window
            // from a live one.
            if (m_record.p_Exchange.Equals(""))
            {
                return null;
            }
            else
            {
                return m_record;
            }
        }

        /// <summary>
        /// This function is used to set the default colot buy and sell color.
        /// </summary>
        public void SetDefaultColor()
        {
            // Row 0 is the header, so colouring starts at row 1; columns are looked up by their
            // field-id names, never by position.
            for (int i = 1; i < fgcMBPAll.Rows; i++)
            {
                fgcMBPAll.set_Cell(CellPropertySettings.flexcpForeColor, i, fgcMBPAll.ColumnCollection.IndexOf("74"), Color.Blue);
                fgcMBPAll.set_Cell(CellPropertySettings.flexcpForeColor, i, fgcMBPAll.ColumnCollection.IndexOf("6"), Color.Blue);
                fgcMBPAll.set_Cell(CellPropertySettings.flexcpForeColor, i, fgcMBPAll.ColumnCollection.IndexOf("7"), Color.Blue);
                fgcMBPAll.set_Cell(CellPropertySettings.flexcpForeColor, i, fgcMBPAll.ColumnCollection.IndexOf("9"), Color.Red);
                fgcMBPAll.set_Cell(CellPropertySettings.flexcpForeColor, i, fgcMBPAll.ColumnCollection.IndexOf("8"), Color.Red);
                fgcMBPAll.set_Cell(CellPropertySettings.flexcpForeColor, i, fgcMBPAll.ColumnCollection.IndexOf("75"), Color.Red);
            }
        }

        //Method for Subscribing the symbols
        public void Subscribe()
        {

            // When detail rows exist (more than 6 rows), the last three are kept. For example,
            // with 9 rows iEnd is 6, so rows 1 to 5 are cleared and rows 6 to 8 keep their sector,
            // subsector and company text.
            int iEnd;
            if (fgcMBPAll.Rows > 6)
            {
                iEnd = fgcMBPAll.Rows - 3;
            }
            else
            {
                iEnd = fgcMBPAll.Rows;
            }
            for (int i = 1; i < iEnd; i++)
            {
                for (int j = 0; j < fgcMBPAll.Cols; j++)
                {
                    fgcMBPAll.set_TextMatrix(i, j, "");
                }
            }
            // Does nothing until a RIC has been resolved, so the grid is only cleared in that
            // case.
            if (m_record.p_RIC != null && !m_record.p_RIC.Equals(""))
            {
                m_recUpdate.Subscribe();

                string strnewtoken = m_record.p_RIC;
                // On a change of instrument, the previous RIC is passed by ref to
                // OnSubscribeUnSubscribe.
                if (OldRic != null && !OldRic.Equals(strnewtoken))
                {
                    m_recUpdate.OnSubscribeUnSubscribe(ref OldRic);
                }
                else
                {
                    m_recUpdate.Subscribe();
                }

                // Remembers the RIC now shown so the next call can tell whether the instrument
                // changed.
                if (!m_record.p_RIC.Equals(""))
                {
                    OldRic = strnewtoken;
                }
                SetToolStripText();
            }
        }

        public override void Resubscribe()
        {
            // Re-subscribes the current record only when an instrument name is loaded.
            if (m_recUpdate != null && !m_record.p_strName.Equals(""))
            {
                m_recUpdate.Subscribe();
            }
        }

        /// <summary>
        /// This function is used to tse the text of MBP
        /// </summary>
        public void SetToolStripText()
        {
            // Joins the localised "MBP :" label with exchange, name, series, instrument type,
            // expiry, strike and option type, so unset fields appear as extra spaces.
            tslMBPAll.Text = MdiTrading.resources.GetString("MBP :") + m_record.p_Exchange + " - " + m_record.p_strName 
                + " " + m_record.p_strSeries + " " + m_record.p_instType + " " + m_record.p_expDate + " " + m_record.p_strikePrice + " " + m_record.p_optType;
        }

        //Method for Unsubscribing the symbols
        public override void UnSubscribe()
        {
            // Nothing happens while no RIC is set. Otherwise every row below the header, including
            // any detail rows, is blanked before the record is reset and the label rebuilt.
            if (m_record.p_RIC != null && !m_record.p_RIC.Equals(""))
            {
                for (int i = 1; i < fgcMBPAll.Rows; i++)
                {
                    for (int j = 0; j < fgcMBPAll.Cols; j++)
                    {
                        fgcMBPAll.set_TextMatrix(i, j, "");
                    }
                }
                m_recUpdate.UnSubscribe();
                m_record.ResetContent();
                SetToolStripText();
            }
        }

        /// <summary>
        /// Signature used to marshal UpdateWatch onto the UI thread.
        /// </summary>
        delegate void DoUpdateArrayDelegate(Dictionary<int, ArrayList> a_arrMbpList);
        /// <summary>
        /// May be called from a non-UI thread. In that case it re-queues itself with BeginInvoke
        /// and returns at once, and the grid is written later on the UI thread.
        /// </summary>
        public override void UpdateWatch(Dictionary<int, ArrayList> a_arrMbpList)
        {
            if (this.InvokeRequired)
            {
                DoUpdateArrayDelegate objDelegate = new DoUpdateArrayDelegate(UpdateWatch);
                this.BeginInvoke(objDelegate, new Object[] { a_arrMbpList });
            }
            else
            {
                fgcMBPAll.SuspendLayout();
                // Each key is a field id. Ids with no column of that name (IndexOf returns -1) are
                // skipped, and so is everything once the form is disposed.
                foreach (int Fid in a_arrMbpList.Keys)
                {
                    ArrayList arrVallist = a_arrMbpList[Fid];

                    // Find the column whose name matches the fid and plugin the values from the array list

                    int iColumn = fgcMBPAll.ColumnCollection.IndexOf(Fid.ToString());
                    if (iColumn > -1 && !this.IsDisposed)
                    {

                        // Rows 1 to 5 of the column are cleared first, so a shorter list leaves no
                        // old values. For example, a 3-item list fills rows 1 to 3 and leaves rows
                        // 4 and 5 blank.
                        fgcMBPAll.Clear(ClearFlags.Content, 1, iColumn, 5, iColumn);
                        for (int i = 1; i < fgcMBPAll.Rows && i <= arrVallist.Count; i++)
                        {
                            // List index i-1 goes to row i, because row 0 is the header.
                            fgcMBPAll.SetData(i, iColumn, arrVallist[i - 1]);
                        }
                     }

                }
                fgcMBPAll.ResumeLayout();
            }
        }

        /// <summary>
        /// This list-and-field-id form of UpdateWatch has no effect on this form.
        /// </summary>
        public override void UpdateWatch(System.Collections.ArrayList a_fldValist, int Fid)
        {
        }

        /// <summary>
        /// Update the MBP when symbol in the worksapce is changed in market watch
        /// </summary>
        public void AddSymboltoMBP(CiRecord a_rec)
        {
            ExchangeHelper objHelper=null;
            // Acts only when the record's RIC differs from the incoming record's RIC.
            if (!m_record.p_RIC.Equals(a_rec.p_RIC))
            {
                    string str1 = a_rec.p_Exchange;
                    // Returns silently when the exchange is not loaded or the symbol is unknown,
                    // and the current display stays as it is.
                    if (MdiTrading.CurrentExchanges.ContainsKey(str1))
                    {
                        objHelper = MdiTrading.CurrentExchanges[str1];
                    }
                    else
                    {
                        return;
                    }
                    string strsymbol = a_rec.p_strName;
                    Symbol symbol = objHelper.GetSymbol(strsymbol);
                    if (symbol == null)
                    {
                        return;
                    }
                    int a_iTempVenueFormat = 0;
                    string strdecimal = symbol.DecimalLocator.ToString(); ;
                    for (int idec = 0; idec < strdecimal.Length - 1; idec++)
                    {
                        if (strdecimal[1].ToString() == "0")
                        {
                            a_iTempVenueFormat++;
                        }
                    }
                    // The format value computed from the symbol's DecimalLocator is stored on the
                    // record before SetFieldDisplayFormat applies it.
                    m_record.setVenueDisplayFormat = a_iTempVenueFormat;
                    m_record.SetFieldDisplayFormat();
                    m_record.p_Exchange = str1;
                    m_record.p_strName = a_rec.p_strName;
                    m_record.p_strSeries = a_rec.p_strSeries;
                    m_record.p_instType = a_rec.p_instType;
                    m_record.p_expDate = a_rec.p_expDate;
                    m_record.p_strikePrice = a_rec.p_strikePrice;
                    m_record.p_optType = a_rec.p_optType;
                    // Fields must be copied before GetRIC, which builds the RIC from them into
                    // m_record.
                    objHelper.GetRIC(ref m_record, "MB");
                    // Subscribes only when the resolved RIC differs from the one already shown.
                    if (OldRic == null || !OldRic.Equals(m_record.p_RIC))
                    {
                        Subscribe();
                    }
            }
        }

        /// <summary>
        /// This function is used to add the selected symbol in the subscription window.
        /// </summary>
        public override void AddSelectedSymbols(SelectedSymbol a_Symbol)
        {
            string strindustry = "";
            string strsubsect = "";
            string strSector = "";
            ExchangeHelper objHelper = null;
            try
            {
                // A null selection unsubscribes and shrinks the grid back to its six base rows,
                // dropping any detail rows.
                if (a_Symbol == null)
                {
                    UnSubscribe();
                    fgcMBPAll.Rows = 6;
                }
                else
                {
                    if (!a_Symbol.strSymbol.Equals(""))
                    {
                        if (MdiTrading.CurrentExchanges.ContainsKey(a_Symbol.strExchange))
                        {
                            objHelper = MdiTrading.CurrentExchanges[a_Symbol.strExchange];
                        }
                        else
                        {
                            return;
                        }
                        // Setting Rows to 6 in both branches drops earlier detail rows. Only "CM"
                        // exchanges then get new sector, subsector and company rows.
                        if (objHelper.SetGetExgType.Equals("FO"))
                        {
                            fgcMBPAll.Rows = 6;
                        }
                        else if (objHelper.SetGetExgType.Equals("CM"))
                        {
                            Symbol symbol = objHelper.GetSymbol(a_Symbol.strSymbol);
                            fgcMBPAll.Rows = 6;
                            if (symbol != null)
                            {
                                if (symbol.Sector != null)
                                {
                                    strSector = symbol.Sector.ToString();
                                }
                                if (symbol.SubSector != null)
                                {
                                    strsubsect = symbol.SubSector.ToString();
                                }
                                if (symbol.SymbolFullName != null)
                                {
                                    strindustry = symbol.SymbolFullName.ToString();
                                }
                                SetMBPSecurityDtls(strSector, strsubsect, strindustry);
                            }
                        }
                    }
                   
                    // Reloads only when the symbol or exchange changed or no name is loaded, so
                    // selecting the same symbol again leaves the subscription as it is.
                    if (!m_record.p_strName.Equals(a_Symbol.strSymbol) || !m_record.p_Exchange.Equals(a_Symbol.strExchange) || m_record.p_strName.Equals(""))
                    {
                        if (!a_Symbol.strSymbol.Equals(""))
                        {
                            m_record.p_Exchange = a_Symbol.strExchange;
                            m_record.p_strName = a_Symbol.strSymbol;
                            m_record.p_strSeries = a_Symbol.strSeries;
                            m_record.p_instType = a_Symbol.strInstType;
                            m_record.p_expDate = a_Symbol.strExpDate;
                            m_record.p_strikePrice = a_Symbol.strStrike;
                            m_record.p_optType = a_Symbol.strOptType;
                            // GetRIC fills m_record.p_RIC, which Subscribe needs before it does
                            // anything.
                            objHelper.GetRIC(ref m_record, "MB");
                           
                            string str1 = a_Symbol.strSymbol;
                            Symbol symbol = objHelper.GetSymbol(str1);
                            int a_iTempVenueFormat = 0;
                            string strdecimal = symbol.DecimalLocator.ToString(); ;
                            for (int idec = 0; idec < strdecimal.Length - 1; idec++)
                            {
                                if (strdecimal[1].ToString() == "0")
                                {
                                    a_iTempVenueFormat++;
                                }
                            }
                            m_record.setVenueDisplayFormat = a_iTempVenueFormat;
                            m_record.SetFieldDisplayFormat();

                            Subscribe();
                        }
                        else if (a_Symbol.strSymbol.Equals(""))
                        {
                            // An empty symbol clears the window the same way a null selection
                            // does.
                            UnSubscribe();
                            fgcMBPAll.Rows = 6;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        private void SetMBPSecurityDtls(string strSector, string strSubSector, string strindustry)
        {
            // Each row is added only if the row before it exists. With 6 base rows the sector row
            // becomes row 6, subsector row 7 and company row 8. If the sector is empty, Rows stays
            // 6 and neither later row is added. Cells 0 to 1 hold the label and cells 2 to 5 hold
            // the value.
            if (!strSector.Equals("") && fgcMBPAll.Rows > 5)
            {
                fgcMBPAll.AddItem("");
                fgcMBPAll.set_MergeRow(6, true);
                rngsector = fgcMBPAll.GetCellRange(6, 0, 6, 1);
                rngsectVal = fgcMBPAll.GetCellRange(6, 2, 6, 5);
                rngsector.Data = "Sector";
                rngsectVal.Data = strSector;
            }
            if (!strSubSector.Equals("") && fgcMBPAll.Rows > 6)
            {
                fgcMBPAll.AddItem("");
                fgcMBPAll.set_MergeRow(7, true);
                rngsubsect = fgcMBPAll.GetCellRange(7, 0, 7, 1);
                rngsubsectVal = fgcMBPAll.GetCellRange(7, 2, 7, 5);
                rngsubsect.Data = "Subsector";
                rngsubsectVal.Data = strSubSector;
            }
            if (!strindustry.Equals("") && fgcMBPAll.Rows > 7)
            {
                fgcMBPAll.AddItem("");
                fgcMBPAll.set_MergeRow(8, true);
                rngindustry = fgcMBPAll.GetCellRange(8, 0, 8, 1);
                rngindustryVal = fgcMBPAll.GetCellRange(8, 2, 8, 5);
                rngindustry.Data = "Company";
                rngindustryVal.Data = strindustry;
            }
        }
       
        private void MBP_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

        private void MBP_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes only a free-standing window; one attached to a workspace stays open.
            if (e.KeyCode == Keys.Escape && pWrkSpc == null)
            {
                this.Close();
            }
        }
        
        /// <summary>
        /// This function assigns the corresponding global variable to this MBP Window
        /// </summary>
        public void SetActiveWatch()
        {
            // Makes this form the active workspace's MBP window so shared actions target it.
            MdiTrading.m_ActiveWorkSpc.m_frmMBP = this;
        }

        private void fgcMBPAll_MouseDown(object sender, MouseEventArgs e)
        {
            SetActiveWatch();
        }

        private void MBP_Load(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(MdiTrading.strThemes))
            {
                // The theme entry supplies a resource image name and colours stored as integer
                // ARGB strings, which int.Parse converts. SetTheme repeats this for theme changes
                // after load.
                tstripMBPAll.BackgroundImage = (Bitmap)Trading.Properties.Resources.ResourceManager.GetObject(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackGroundImage);
                fgcMBPAll.BackColorAlternate = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorAlternate));
                fgcMBPAll.BackColorBkg = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorBkg));
                fgcMBPAll.BackColor = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColor));
            }
            // Default colours are applied once at load, to the rows that exist at that moment.
            SetDefaultColor();
        }

        public override void SetTheme()
        {
            if (!string.IsNullOrEmpty(MdiTrading.strThemes))
            {
                tstripMBPAll.BackgroundImage = (Bitmap)Trading.Properties.Resources.ResourceManager.GetObject(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackGroundImage);
                fgcMBPAll.BackColorAlternate = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorAlternate));
                fgcMBPAll.BackColorBkg = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorBkg));
                fgcMBPAll.BackColor = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColor));
            }
        }

        private void saveFormSettingsToolStripMenu_Click(object sender, EventArgs e)
        {
            // Passes this form to SaveAndRestore3.formPropertiesSave.
            SaveAndRestore3 obj5 = new SaveAndRestore3();
            obj5.formPropertiesSave(this);
        }

        private void fgcMBPAll_DoubleClick(object sender, EventArgs e)
        {
            string strbuytotal = "";
            string strsellTotal = "";
            int ibuyTotal = 0;
            int iqty = 0;
            int i = 0;
            int j;
            double itemp = 0;
            // Column 2 pairs with the quantities in column 1, and column 3 pairs with the
            // quantities in column 4. Only rows 1 to 5 with a quantity present are used.
            if (fgcMBPAll.Col == 2)
            {
                j = fgcMBPAll.RowSel;
                if (fgcMBPAll.GetData(j, 1) == null || fgcMBPAll.GetData(j, 1).ToString() == "" || j > 5 || j < 1)
                    return;

                // Sums the quantities from row 1 through the clicked row after removing thousands
                // separators, and an unparseable value adds 0. For example, "1,000", "500" and
                // "250" with row 3 clicked give 1750.
                for (int q = 1; q <= j; q++)
                {
                    strbuytotal = fgcMBPAll.GetData(q, 1).ToString();
                    strbuytotal = strbuytotal.Replace(",", "");
                    int.TryParse(strbuytotal, out iqty);
                    ibuyTotal = ibuyTotal + iqty;
                }
                double.TryParse(fgcMBPAll.GetData(j, 2).ToString(), out itemp);
                // Opens the order window with false as its first argument, the summed quantity and
                // the clicked row's price.
                this.m_frmMdi.SetOrderWindow(false, "CASH", ibuyTotal.ToString(), itemp.ToString(), "");

            }
            if (fgcMBPAll.Col == 3)
            {
                j = fgcMBPAll.RowSel;
                if (fgcMBPAll.GetData(j, 4) == null || fgcMBPAll.GetData(j, 4).ToString() == "" || j > 5 || j < 1)
                    return;

                for (int w = 1; w <= j; w++)
                {
                    strsellTotal = fgcMBPAll.GetData(w, 4).ToString();
                    strsellTotal = strsellTotal.Replace(",", "");
                    int.TryParse(strsellTotal, out iqty);
                  i = i + iqty;
                }
                double.TryParse(fgcMBPAll.GetData(j, 3).ToString(), out itemp);
                // The column-3 path passes true instead, with the column-4 quantity total and the
                // clicked row's price.
                this.m_frmMdi.SetOrderWindow(true, "CASH", i.ToString(), itemp.ToString(), "");
            }
        }
       
    }
}
