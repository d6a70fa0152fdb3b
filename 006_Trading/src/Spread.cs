/*
 * Shows a live calendar-spread matrix for one futures symbol. The user picks an exchange, a FUT
 * instrument type and a symbol, and a refresh builds one grid row and one column per expiry date,
 * subscribing each contract to market data. Ticks arrive through UpdateWatch, are moved to the UI
 * thread, and are written into a hidden LTP column, after which every upper-triangle cell is
 * recomputed as the column contract's price minus the row contract's price. The combo handlers and
 * SpreadCalc all start with Unsubscribe, which drops every subscription and shrinks the grid to
 * one cell, so each rebuild starts empty. The window position is restored on load and saved from
 * the context menu through SaveAndRestore3.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using FEAPI;
namespace Trading
{
    /// <summary>
    /// Derives from MagicForm and overrides its UpdateWatch to receive record updates.
    /// </summary>
    public class Spread : MagicForm
    {
        /// <summary>
        /// Layout after SpreadCalc with N expiries: column 0 holds each row's date, column 1 is the
        /// hidden Key (RIC), columns 2..N+1 are one per date, and column N+2 is the hidden LTP;
        /// rows 1..N match the dates in order.
        /// </summary>
        private C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcSpread;

        private System.ComponentModel.IContainer components = null;
        private ComboBox cmbVenue;
        private ComboBox cmbInstType;
        private Label lbl_symbol;
        private ComboBox cmbSymbol;
        private Label lbl_expdate;
        private ComboBox cmbDate;
        private Label lbl_venue;
        private Label lblInstType;
        private Button btnrefresh;


        /// <summary>
        /// Exchange lookup for the current venue; reassigned by loadExchange, by the venue and
        /// inst-type handlers, and by Calculation from each tick's exchange.
        /// </summary>
        private ExchangeHelper a_ExgHelper;
        public Dictionary<int, CiRecord> DispRecords;
        public string strExchange;
        public string strSymbol;
        public string strSegment;
        /// <summary>
        /// One request object is reused for every subscribe call: SpreadCalc adds updaters and
        /// sends ADD, and Unsubscribe sends REMOVEALL and then clears it.
        /// </summary>
        private SubscriptionRequest SubscripReq = new SubscriptionRequest(SubscriptionReqType.ADD);
        /// <summary>
        /// Updaters for the current grid, recreated on each SpreadCalc.
        /// </summary>
        private List<RecordUpdater> ListRecUpdatr;
        /// <summary>
        /// Format string passed to float.ToString in Calculation, taken from the exchange helper's
        /// precision.
        /// </summary>
        private string nPrecision;
        public List<string> a_SymList;
        public List<string> a_DateList;
        private CiRecord ciRec;
        public RecordUpdater Rec_Updatr;
        private SaveAndRestore3 saveNrestre;
        private string FormxPos;
        private string FormyPos;
        /// <summary>
        /// Static, so shared by every Spread instance; each constructor resets it, while Load and
        /// SavePosition overwrite it with the form's location.
        /// </summary>
        public static int xPos;
        public static int yPos;
        private Panel panel1;
        /// <summary>
        /// Row and column of the grid headers currently bolded by HighLightCol; reset to 0 together
        /// with the grid in Unsubscribe.
        /// </summary>
        private int rowcnt;
        private int colcnt;
        private ContextMenuStrip SpreadcontextMenu;
        private ToolStripMenuItem SavePositionStripMenuItem1;
        /// <summary>
        /// The grid stays empty until SpreadCalc runs. loadExchange selects the first venue, which
        /// raises cmbVenue_SelectedIndexChanged through the designer-wired handler, and the
        /// explicit call below runs the same fill again.
        /// </summary>
        public Spread(CiRecord a_rec)
        {
            InitializeComponent();
            loadExchange();
            cmbVenue_SelectedIndexChanged(null, null);
            a_SymList = new List<string>();
            a_DateList = new List<string>();
            saveNrestre = new SaveAndRestore3();
            // Default position, used until Load restores a saved one.
            xPos = 12;
            yPos = 469;
        }
        /// <summary>
        /// Restores the saved location only when both coordinates were loaded, and mirrors it into
        /// the static xPos/yPos; the strings must parse as integers.
        /// </summary>
        private void ContractMonthCalculat_Load(object sender, EventArgs e)
        {
            bool Isblink = false;
            bool SetBold = false;
            saveNrestre.LoadFormPosition(this, ref FormxPos, ref FormyPos, ref SetBold, ref Isblink);
            if (FormxPos != null && FormyPos != null)
            {
                this.Location = new Point(int.Parse(FormxPos), int.Parse(FormyPos));
                Point P1 = this.Location;
                Spread.xPos = P1.X;
                Spread.yPos = this.Location.Y;
            }
            // Theme colours are stored as strings of packed ARGB integers, which are parsed and
            // applied to the grid; an empty theme name keeps the designer colours.
            if (!string.IsNullOrEmpty(MdiTrading.strThemes))
            {
                fgcSpread.BackColorAlternate = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorAlternate));
                fgcSpread.BackColorBkg = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorBkg));
                fgcSpread.BackColor = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColor));
                fgcSpread.BackColorSel = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackcolorsel));
            }
        }
        /// <summary>
        /// Escape pressed in the grid closes the form.
        /// </summary>
        private void fgcContractMonth_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }
        /// <summary>
        /// Rebuilds the matrix for a_rec's exchange, instrument type and symbol, but only when the
        /// current exchange helper is of type FO; otherwise the grid stays at the single cell left
        /// by Unsubscribe. a_rec needs p_Exchange, p_instType and p_strName set, as CI_Rec does.
        /// </summary>
        public void SpreadCalc(CiRecord a_rec)
        {
                    Unsubscribe();
                    ListRecUpdatr = new List<RecordUpdater>();
                    string a_ExchSgmnt = a_rec.p_strName;
                    string a_Exchange = a_rec.p_Exchange;
                    string instType     = a_rec.p_instType;
                    string a_ScripCode = a_rec.p_strScripcode;
                    // When these assignments change a selection, the combo handlers run, and each
                    // starts with Unsubscribe; all of this happens before the grid is built below.
                    cmbVenue.SelectedItem = a_rec.p_Exchange.ToString();
                    cmbInstType.SelectedItem = a_rec.p_instType.ToString();
                    cmbSymbol.SelectedItem = a_rec.p_strName.ToString();
                    this.Text = "Calendar Spread  - " + this.cmbVenue.Text + " - " + this.cmbSymbol.Text;
                    if (a_ExgHelper.SetGetExgType.Equals("FO"))
                    {
                        a_ExgHelper.GetDates(a_ExchSgmnt, instType, ref a_DateList);
                        // Each pass sets the grid size to N+3 columns and N+1 rows (N dates), so
                        // the same sizes are reapplied every iteration; column i+2 becomes date
                        // i's column and row i+1 its row header.
                        for (int i = 0; i < a_DateList.Count; i++)
                        {
                            fgcSpread.ColumnCollection[i].Width = 62;
                            fgcSpread.Cols = a_DateList.Count + 3;
                            fgcSpread.Rows = a_DateList.Count + 1;

                            fgcSpread.ColumnCollection[i + 2].Caption = a_DateList[i].ToString();
                            fgcSpread.ColumnCollection[i + 2].Width = 65;
                            fgcSpread.ColumnCollection[i + 2].AllowSorting = false;
                            fgcSpread.ColumnCollection[i + 2].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
                            fgcSpread.ColumnCollection[i + 2].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                            fgcSpread.ColumnCollection[1].Visible = false;
                            fgcSpread.ColumnCollection[1].Caption = "Key";
                            fgcSpread.ColumnCollection[1].Name = "Key";
                            fgcSpread.ColumnCollection[a_DateList.Count + 2].Name = "LTP";
                            fgcSpread.ColumnCollection[a_DateList.Count + 2].Visible = false;
                            fgcSpread.ColumnCollection["LTP"].Caption = "LTP";
                            fgcSpread.ColumnCollection["LTP"].AllowSorting = false;
                            fgcSpread.SetData(i + 1, 0, a_DateList[i]);

                            // Local record for date i, shadowing the ciRec field; p_RowIndex = i+1
                            // ties it to its grid row, so DoUpdate can locate it and check its RIC
                            // against the Key cell.
                            CiRecord ciRec = new CiRecord();
                            ciRec.LoadFIDs(MdiTrading.WatchFid);
                            ciRec.p_strName = a_ExchSgmnt;
                            ciRec.p_Exchange = a_Exchange;
                            ciRec.p_expDate = a_DateList[i];
                            ciRec.p_instType = instType;
                            ciRec.p_RowIndex = i + 1;
                            ciRec.p_strScripcode = a_ExgHelper.GetScripCode(ciRec);
                            // The RIC resolved here is what the Key cell stores and what the
                            // updater listens to.
                            a_ExgHelper.GetRIC(ref ciRec, "FD");

                            fgcSpread.SetData(i + 1, fgcSpread.ColumnCollection.IndexOf("Key"), ciRec.p_RIC);
                            ciRec.SetFieldDisplayFormat();
                            ciRec.SetDisplayForm(this);

                            // Each updater is kept in ListRecUpdatr and also added to the shared
                            // request, which is sent once after the loop.
                            Rec_Updatr = new RecordUpdater();
                            Rec_Updatr.ListenSubject = ciRec.p_RIC;
                            Rec_Updatr.RemoveSubject = ciRec.p_RIC;
                            Rec_Updatr.SetDisplayRecord(ref ciRec);
                            ListRecUpdatr.Add(Rec_Updatr);
                            SubscripReq.Add(Rec_Updatr);
                        }
                        // The form size grows with the date count; for example, 4 dates give a
                        // width of (5*2)+325 = 335 and a height of 4*5+150 = 170.
                        this.Width = (((a_DateList.Count + 1) * 2) + 325);
                        this.Height = ((a_DateList.Count * 5) + 150);
                        // Every LTP starts at 0, so Calculation's float.Parse has a number in each
                        // row before the first tick for that row arrives.
                        for (int j = 0; j < fgcSpread.Rows - 1; j++)
                        {
                            fgcSpread.SetData(j + 1, "LTP", 0);
                        }
                        SubscripReq.RequestType = SubscriptionReqType.ADD;
                        MdsRequests.Subscribe(SubscripReq);
                        
                    }
        }

        /// <summary>
        /// BeginInvoke queues DoUpdate on the form's thread and returns at once. Any exception from
        /// the call is swallowed, and that update is dropped.
        /// </summary>
        public override void UpdateWatch(CiRecord rec)
        {

            try
            {
                if (!IsDisposed)
                {
                    DoUpdateDelegate DUD = new DoUpdateDelegate(DoUpdate);
                    this.BeginInvoke(DUD, new object[] { rec });
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Signature BeginInvoke uses to call DoUpdate with the record.
        /// </summary>
        private delegate void DoUpdateDelegate(CiRecord a_rec);
        public void DoUpdate(CiRecord a_rec)
        {
            // Puts field 10's data into the LTP cell of the record's row, then recomputes the
            // whole matrix.
            // A tick queued before the grid was cleared or rebuilt no longer matches its row.
            if (a_rec.p_RowIndex < 1 || a_rec.p_RowIndex >= fgcSpread.Rows ||
                !object.Equals(fgcSpread.GetData(a_rec.p_RowIndex, fgcSpread.ColumnCollection.IndexOf("Key")), a_rec.p_RIC))
                return;
            // The LTP column is found by name because its index depends on the date count.
            fgcSpread.SetData(a_rec.p_RowIndex, fgcSpread.ColumnCollection.IndexOf("LTP"), a_rec.GetFieldByFid(10).p_Data);
            Calculation(a_rec); 
        }
        /// <summary>
        /// Recomputes every cell, not just the changed row: for row r and date column c, it shows
        /// LTP(row c-1) minus LTP(row r) when c &gt; r, else "-". Example with LTPs 100, 103 and
        /// 107 in rows 1-3: row 1 shows 0, 3, 7; row 2 shows -, 0, 4; row 3 shows -, -, 0.
        /// </summary>
        public void Calculation(CiRecord a_rec)
        {
            string a_Exch = a_rec.p_Exchange;
            // Precision is refreshed from the tick's exchange when that exchange is known;
            // otherwise the previous helper's value stays.
            if (MdiTrading.CurrentExchanges.ContainsKey(a_Exch))
            {

                a_ExgHelper = MdiTrading.CurrentExchanges[a_Exch];
                nPrecision = a_ExgHelper.GetPrecision();
            }
            // row moves in step with j, so both name the base contract's row.
            int row = 1;
            for (int j = 1; j < fgcSpread.Rows; j++)
            {
                int cnt = 0;
                // calcVal[i-1] holds the LTP of row i minus the LTP of base row j; Cols-1 is the
                // hidden LTP column.
                float[] calcVal = new float[fgcSpread.Rows];
                for (int i = 1; i < fgcSpread.Rows; i++)
                {
                    calcVal[cnt] = float.Parse(fgcSpread.GetData(i, fgcSpread.Cols - 1).ToString()) - float.Parse(fgcSpread.GetData(j, fgcSpread.Cols - 1).ToString());
                    cnt++;
                }

                // k advances on every column, including "-" cells, so column c always reads
                // calcVal[c-2], the contract in row c-1.
                int k = 0;
                for (int Col = 2; Col < fgcSpread.Cols - 1; Col++)
                {
                    // The test c > r also covers the diagonal (c = r+1 is the row's own date),
                    // which therefore shows 0.
                    if (Col > row)
                    {
                        fgcSpread.SetData(row, Col, calcVal[k].ToString(nPrecision));
                        k++;
                    }
                    else
                    {

                        fgcSpread.SetData(row, Col, "-");
                        k++;
                    }
                }
                row++;

            }
        }
        /// <summary>
        /// Lists only exchanges whose helper type is FO, skipping keys already present. Setting
        /// SelectedIndex to 0 raises cmbVenue_SelectedIndexChanged; until then, a_ExgHelper holds
        /// the last exchange enumerated.
        /// </summary>
        public void loadExchange()
        {
            foreach (string strKey in MdiTrading.CurrentExchanges.Keys)
            {
                a_ExgHelper = MdiTrading.CurrentExchanges[strKey];
                if ((!this.cmbVenue.Items.Contains(strKey)) && a_ExgHelper.SetGetExgType.Equals("FO"))
                {
                    this.cmbVenue.Items.Add(strKey);
                }
            }
            this.cmbVenue.SelectedIndex = 0;
        }

        /// <summary>
        /// Cascades a venue change: it clears subscriptions and the grid, lists the venue's
        /// segments starting with FUT, then fills symbols for the first segment and expiry dates
        /// for the first symbol into the hidden cmbDate.
        /// </summary>
        private void cmbVenue_SelectedIndexChanged(object sender, EventArgs e)
        {
            Unsubscribe();
            a_ExgHelper = MdiTrading.CurrentExchanges[cmbVenue.SelectedItem.ToString()];
            cmbInstType.Items.Clear();
            foreach (string segment in a_ExgHelper.SetGetSegments)
            {
                if (segment.StartsWith("FUT"))
                {
                    this.cmbInstType.Items.Add(segment);
                }
            }
            // After the Clear the index is -1, so setting 0 raises
            // cmbInstType_SelectedIndexChanged, which fills the symbol list; that list is cleared
            // and filled again just below.
            cmbInstType.SelectedIndex = 0;
            cmbSymbol.Items.Clear();
            cmbDate.Items.Clear();
            if (cmbInstType.SelectedItem != null)
            {
                a_ExgHelper.GetSymbolList(this.cmbInstType.SelectedItem.ToString(), ref a_SymList);
                foreach (string symbol in a_SymList)
                {
                    cmbSymbol.Items.Add(symbol);
                }
            }
            if (cmbSymbol.Items.Count > 0)
            {
                this.cmbSymbol.SelectedIndex = 0;
            }
            else
            {
                this.cmbSymbol.SelectedIndex = -1;
            }
            cmbDate.Items.Clear();
            if ((cmbInstType.SelectedItem != null) && (cmbSymbol.SelectedItem != null))
            {
                a_ExgHelper.GetDates(cmbSymbol.SelectedItem.ToString(), cmbInstType.SelectedItem.ToString(), ref a_DateList);
                foreach (string Exp_Date in a_DateList)
                {
                    cmbDate.Items.Add(Exp_Date);
                }
                if (this.cmbDate.Items.Count > 0)
                {
                    this.cmbDate.SelectedIndex = 0;
                }
                else
                {
                    this.cmbDate.SelectedIndex = -1;
                }
            }
        }
        /// <summary>
        /// Builds the request record from the combo texts and keeps it in the ciRec field; scrip
        /// code, expiry and RIC are filled per date by SpreadCalc.
        /// </summary>
        public void CI_Rec()
        {
            ciRec = new CiRecord();
            ciRec.p_Exchange = cmbVenue.Text;
            ciRec.p_instType = cmbInstType.Text;
            ciRec.p_strName = cmbSymbol.Text;
            SpreadCalc(ciRec);
        }
        /// <summary>
        /// Refresh rebuilds the matrix from the current selection, the same as Enter in
        /// Spread_KeyDown.
        /// </summary>
        private void btnrefresh_Click(object sender, EventArgs e)
        {
            this.Text = "Calendar Spread  - " + this.cmbVenue.Text + " - " + this.cmbSymbol.Text;
            CI_Rec();

        }
        /// <summary>
        /// Drops every subscription with one REMOVEALL request, empties the shared request and
        /// shrinks the grid to one cell. Shrinking the rows makes DoUpdate ignore ticks already
        /// queued for the old grid. Resetting rowcnt/colcnt points HighLightCol's reset at cell
        /// (0,0), which still exists.
        /// </summary>
        private void Unsubscribe()
        {
            SubscripReq.RequestType = SubscriptionReqType.REMOVEALL;
            MdsRequests.Subscribe(SubscripReq);
            SubscripReq.Clear();
            fgcSpread.Rows = 1;
            fgcSpread.Cols = 1;
            rowcnt = 0;
            colcnt = 0;
        }
        /// <summary>
        /// A symbol change only clears the grid; the matrix is rebuilt on Refresh or Enter.
        /// </summary>
        private void cmbSymbol_SelectedIndexChanged(object sender, EventArgs e)
        {
            Unsubscribe();


        }

        /// <summary>
        /// Reloads the symbol list for the new instrument type; selecting symbol 0 raises
        /// cmbSymbol_SelectedIndexChanged when the list is not empty.
        /// </summary>
        private void cmbInstType_SelectedIndexChanged(object sender, EventArgs e)
        {
            Unsubscribe();
            this.cmbSymbol.Items.Clear();
            a_ExgHelper = MdiTrading.CurrentExchanges[cmbVenue.SelectedItem.ToString()];
            if (cmbInstType.SelectedItem != null)
            {
                a_ExgHelper.GetSymbolList(this.cmbInstType.SelectedItem.ToString(), ref a_SymList);
                foreach (string symbol in a_SymList)
                {
                    cmbSymbol.Items.Add(symbol);
                }
            }
            if (this.cmbSymbol.Items.Count > 0)
            {
                this.cmbSymbol.SelectedIndex = 0;
            }
            else
            {
                this.cmbSymbol.SelectedIndex = -1;
            }   
        }

        private void fgcSpread_MouseClick(object sender, MouseEventArgs e)
        {
            HighLightCol();
        }
        /// <summary>
        /// Unmarks the previously tracked headers (the row header in column 0 and the column header
        /// in row 0), records the grid's current cursor, then marks the new headers bold and blue.
        /// It runs after mouse clicks and key releases, so the headers follow the cursor.
        /// </summary>
        public void HighLightCol()
        {
            fgcSpread.set_Cell(C1.Win.C1FlexGrid.Classic.CellPropertySettings.flexcpFontBold, rowcnt, 0, false);
            fgcSpread.set_Cell(C1.Win.C1FlexGrid.Classic.CellPropertySettings.flexcpFontBold, 0, colcnt, false);
            fgcSpread.set_Cell(C1.Win.C1FlexGrid.Classic.CellPropertySettings.flexcpForeColor, rowcnt, 0, Color.Black);
            fgcSpread.set_Cell(C1.Win.C1FlexGrid.Classic.CellPropertySettings.flexcpForeColor, 0, colcnt, Color.Black);
            rowcnt = fgcSpread.Row;
            colcnt = fgcSpread.Col;
            fgcSpread.set_Cell(C1.Win.C1FlexGrid.Classic.CellPropertySettings.flexcpFontBold, rowcnt, 0, true);
            fgcSpread.set_Cell(C1.Win.C1FlexGrid.Classic.CellPropertySettings.flexcpFontBold, 0, colcnt, true);
            fgcSpread.set_Cell(C1.Win.C1FlexGrid.Classic.CellPropertySettings.flexcpForeColor, rowcnt, 0, Color.Blue);
            fgcSpread.set_Cell(C1.Win.C1FlexGrid.Classic.CellPropertySettings.flexcpForeColor, 0, colcnt, Color.Blue);
        }
        private void SavePositionStripMenuItem1_Click(object sender, EventArgs e)
        {
            SavePosition();
        }
        /// <summary>
        /// Isblink ends as the Bold flag of the last control in Controls, since each pass
        /// overwrites it. The current location is stored in the static xPos/yPos before being
        /// written through a fresh SaveAndRestore3.
        /// </summary>
        public void SavePosition()
        {
            bool Isblink = false;
            foreach (Control ctlr in this.Controls)
            {
                Isblink = ctlr.Font.Bold;
            }
            saveNrestre = new SaveAndRestore3();
            Point P1 = this.Location;
            Spread.xPos = P1.X;
            Spread.yPos = this.Location.Y;
            saveNrestre.setFormPosition(this, Isblink, Spread.xPos, Spread.yPos, false);
            saveNrestre.CloseFile();
        }
        private void fgcSpread_KeyUp(object sender, KeyEventArgs e)
        {
            HighLightCol();
        }
        /// <summary>
        /// KeyPreview is on, so the form sees keys before its controls: Escape closes the form and
        /// Enter rebuilds from the current selection.
        /// </summary>
        private void Spread_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
            if (e.KeyCode == Keys.Return)
            {
                this.Text = "Calendar Spread  - " + this.cmbVenue.Text + " - " + this.cmbSymbol.Text;
                CI_Rec();
            }
        }
        /// <summary>
        /// Any key other than Escape or Enter opens the list when it has items and is closed,
        /// leaving those two keys to the form handler.
        /// </summary>
        private void cmbSymbol_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Escape && cmbSymbol.Items.Count != 0 && cmbSymbol.DroppedDown != true && e.KeyCode != Keys.Return)
            {
                cmbSymbol.DroppedDown = true;
            }
        }
        /// <summary>
        /// Same drop-down rule as cmbSymbol_KeyDown.
        /// </summary>
        private void cmbInstType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Escape && cmbInstType.Items.Count != 0 && cmbInstType.DroppedDown != true && e.KeyCode != Keys.Return)
            {
                cmbInstType.DroppedDown = true;
            }
        }

        /// <summary>
        /// Same drop-down rule as cmbSymbol_KeyDown.
        /// </summary>
        private void cmbVenue_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Escape && cmbVenue.Items.Count != 0 && cmbVenue.DroppedDown != true && e.KeyCode != Keys.Return)
            {
                cmbVenue.DroppedDown = true;
            }
        }

        #region  Code generated by STUDIO
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container, which owns the context menu.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Spread));
            this.fgcSpread = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.cmbVenue = new System.Windows.Forms.ComboBox();
            this.cmbInstType = new System.Windows.Forms.ComboBox();
            this.lbl_symbol = new System.Windows.Forms.Label();
            this.cmbSymbol = new System.Windows.Forms.ComboBox();
            this.lbl_expdate = new System.Windows.Forms.Label();
            this.cmbDate = new System.Windows.Forms.ComboBox();
            this.lbl_venue = new System.Windows.Forms.Label();
            this.lblInstType = new System.Windows.Forms.Label();
            this.btnrefresh = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.SpreadcontextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.SavePositionStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.fgcSpread)).BeginInit();
            this.panel1.SuspendLayout();
            this.SpreadcontextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // fgcSpread
            // 
            this.fgcSpread.AutoResize = false;
            this.fgcSpread.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(241)))), ((int)(((byte)(254)))));
            this.fgcSpread.BackColorBkg = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(241)))), ((int)(((byte)(254)))));
            this.fgcSpread.BackColorFixed = System.Drawing.Color.DarkGray;
            this.fgcSpread.BackColorSel = System.Drawing.Color.PaleGreen;
            this.fgcSpread.Cols = 1;
            this.fgcSpread.ColumnInfo = "1,1,0,0,0,90,Columns:0{Width:55;}\t";
            this.fgcSpread.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fgcSpread.Ellipsis = C1.Win.C1FlexGrid.Classic.EllipsisSettings.flexEllipsisEnd;
            this.fgcSpread.ExplorerBar = C1.Win.C1FlexGrid.Classic.ExplorerBarSettings.flexExSortShow;
            this.fgcSpread.ExtendLastCol = true;
            this.fgcSpread.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.fgcSpread.ForeColorSel = System.Drawing.SystemColors.WindowText;
            this.fgcSpread.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.fgcSpread.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;
            this.fgcSpread.Location = new System.Drawing.Point(0, 39);
            this.fgcSpread.Name = "fgcSpread";
            this.fgcSpread.NodeClosedPicture = null;
            this.fgcSpread.NodeOpenPicture = null;
            this.fgcSpread.OutlineCol = -1;
            this.fgcSpread.Rows = 1;
            this.fgcSpread.SelectionMode = C1.Win.C1FlexGrid.Classic.SelModeSettings.flexSelectionByRow;
            this.fgcSpread.Size = new System.Drawing.Size(288, 97);
            this.fgcSpread.StyleInfo = resources.GetString("fgcSpread.StyleInfo");
            this.fgcSpread.TabIndex = 0;
            this.fgcSpread.TreeColor = System.Drawing.Color.DarkGray;
            this.fgcSpread.MouseClick += new System.Windows.Forms.MouseEventHandler(this.fgcSpread_MouseClick);
            this.fgcSpread.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fgcContractMonth_KeyDown);
            this.fgcSpread.KeyUp += new System.Windows.Forms.KeyEventHandler(this.fgcSpread_KeyUp);
            // 
            // cmbVenue
            // 
            this.cmbVenue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVenue.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cmbVenue.FormattingEnabled = true;
            this.cmbVenue.Location = new System.Drawing.Point(3, 14);
            this.cmbVenue.Name = "cmbVenue";
            this.cmbVenue.Size = new System.Drawing.Size(60, 21);
            this.cmbVenue.TabIndex = 1;
            this.cmbVenue.SelectedIndexChanged += new System.EventHandler(this.cmbVenue_SelectedIndexChanged);
            this.cmbVenue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbVenue_KeyDown);
            // 
            // cmbInstType
            // 
            this.cmbInstType.AllowDrop = true;
            this.cmbInstType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmbInstType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbInstType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInstType.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cmbInstType.FormattingEnabled = true;
            this.cmbInstType.Location = new System.Drawing.Point(66, 14);
            this.cmbInstType.Name = "cmbInstType";
            this.cmbInstType.Size = new System.Drawing.Size(63, 21);
            this.cmbInstType.TabIndex = 2;
            this.cmbInstType.SelectedIndexChanged += new System.EventHandler(this.cmbInstType_SelectedIndexChanged);
            this.cmbInstType.KeyDown += new System.Windows.Forms.KeyEventHandler(cmbInstType_KeyDown);
            // 
            // lbl_symbol
            // 
            this.lbl_symbol.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lbl_symbol.Location = new System.Drawing.Point(131, 1);
            this.lbl_symbol.Name = "lbl_symbol";
            this.lbl_symbol.Size = new System.Drawing.Size(43, 13);
            this.lbl_symbol.TabIndex = 69;
            this.lbl_symbol.Text = "Symbol";
            // 
            // cmbSymbol
            // 
            this.cmbSymbol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSymbol.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cmbSymbol.FormattingEnabled = true;
            this.cmbSymbol.Items.AddRange(new object[] {
            "CASH",
            "INTRADAY"});
            this.cmbSymbol.Location = new System.Drawing.Point(132, 14);
            this.cmbSymbol.Name = "cmbSymbol";
            this.cmbSymbol.Size = new System.Drawing.Size(68, 21);
            this.cmbSymbol.TabIndex = 3;
            this.cmbSymbol.SelectedIndexChanged += new System.EventHandler(this.cmbSymbol_SelectedIndexChanged);
            this.cmbSymbol.KeyDown += new System.Windows.Forms.KeyEventHandler(cmbSymbol_KeyDown);
            // 
            // lbl_expdate
            // 
            this.lbl_expdate.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lbl_expdate.Location = new System.Drawing.Point(297, 0);
            this.lbl_expdate.Name = "lbl_expdate";
            this.lbl_expdate.Size = new System.Drawing.Size(63, 14);
            this.lbl_expdate.TabIndex = 73;
            this.lbl_expdate.Text = "Exp Date ";
            this.lbl_expdate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_expdate.Visible = false;
            // 
            // cmbDate
            // 
            this.cmbDate.AllowDrop = true;
            this.cmbDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDate.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cmbDate.FormattingEnabled = true;
            this.cmbDate.Location = new System.Drawing.Point(297, 18);
            this.cmbDate.Name = "cmbDate";
            this.cmbDate.Size = new System.Drawing.Size(67, 21);
            this.cmbDate.TabIndex = 5;
            this.cmbDate.Visible = false;
            // 
            // lbl_venue
            // 
            this.lbl_venue.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lbl_venue.Location = new System.Drawing.Point(3, 1);
            this.lbl_venue.Name = "lbl_venue";
            this.lbl_venue.Size = new System.Drawing.Size(60, 13);
            this.lbl_venue.TabIndex = 75;
            this.lbl_venue.Text = "Exchange";
            // 
            // lblInstType
            // 
            this.lblInstType.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblInstType.Location = new System.Drawing.Point(66, 1);
            this.lblInstType.Name = "lblInstType";
            this.lblInstType.Size = new System.Drawing.Size(59, 13);
            this.lblInstType.TabIndex = 76;
            this.lblInstType.Text = "Inst Type";
            this.lblInstType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnrefresh
            // 
            this.btnrefresh.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnrefresh.Location = new System.Drawing.Point(202, 13);
            this.btnrefresh.Name = "btnrefresh";
            this.btnrefresh.Size = new System.Drawing.Size(63, 23);
            this.btnrefresh.TabIndex = 4;
            this.btnrefresh.Text = "&Refresh";
            this.btnrefresh.UseVisualStyleBackColor = true;
            this.btnrefresh.Click += new System.EventHandler(this.btnrefresh_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(241)))), ((int)(((byte)(254)))));
            this.panel1.Controls.Add(this.lbl_venue);
            this.panel1.Controls.Add(this.btnrefresh);
            this.panel1.Controls.Add(this.cmbVenue);
            this.panel1.Controls.Add(this.cmbDate);
            this.panel1.Controls.Add(this.lblInstType);
            this.panel1.Controls.Add(this.lbl_expdate);
            this.panel1.Controls.Add(this.cmbInstType);
            this.panel1.Controls.Add(this.cmbSymbol);
            this.panel1.Controls.Add(this.lbl_symbol);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(288, 39);
            this.panel1.TabIndex = 78;
            // 
            // SpreadcontextMenu
            // 
            this.SpreadcontextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SavePositionStripMenuItem1});
            this.SpreadcontextMenu.Name = "SpreadcontextMenu";
            this.SpreadcontextMenu.Size = new System.Drawing.Size(153, 48);
            // 
            // SavePositionStripMenuItem1
            // 
            this.SavePositionStripMenuItem1.Name = "SavePositionStripMenuItem1";
            this.SavePositionStripMenuItem1.Size = new System.Drawing.Size(152, 22);
            this.SavePositionStripMenuItem1.Text = "Save Position";
            this.SavePositionStripMenuItem1.Click += new System.EventHandler(this.SavePositionStripMenuItem1_Click);
            // 
            // Spread
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(288, 136);
            this.ContextMenuStrip = this.SpreadcontextMenu;
            this.Controls.Add(this.fgcSpread);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Spread";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Load += new System.EventHandler(this.ContractMonthCalculat_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Spread_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.fgcSpread)).EndInit();
            this.panel1.ResumeLayout(false);
            this.SpreadcontextMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
