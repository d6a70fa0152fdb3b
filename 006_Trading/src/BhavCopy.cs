/*
 * Fetches a bhav copy report for one exchange from the order-management service and shows it in a
 * grid, and separately keeps a live market watch of chosen symbols in the same grid. The report
 * path goes from the Refresh button or the Enter key through GetDetails, which binds the returned
 * "Result" table to the grid. The watch path goes through AddSymbolsToWatch, which builds
 * CiRecords, appends grid rows and subscribes; UpdateWatch then writes changed fields into cells
 * on the UI thread. StopSubscribe is the single reset point: it unsubscribes and clears the shared
 * request, the batch list, the record dictionary and the grid rows, and both AddSymbolsToWatch and
 * form closing rely on it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Classic;
using FEAPI;
using OMSMessagingAPI.Messages;
using OMSMessagingAPI.Messages.Report.Request;
using OMSMessagingAPI.Messages.Report.Response;

namespace Trading
{
    public partial class BhavCopy : MagicForm
    {
        /// <summary>
        /// One request object is reused for every subscribe and unsubscribe, so its RequestType has
        /// to be set again before each send.
        /// </summary>
        private readonly SubscriptionRequest m_subscriptionRequest;

        private ExchangeHelper a_ExgHelper;

        private SelectedSymbol a_selSymbol;

        private readonly List<SelectedSymbol> a_SymAddToWatch;

        private readonly List<Int32> a_DeletedSymWatch;

        /// <summary>
        /// Keyed by RIC, holding the RecordUpdater built for that subject in the current batch.
        /// </summary>
        private readonly SortedList recBatchSymbol;

        /// <summary>
        /// Maps each record's key, 1-based in the order it was added, to its record; the key is
        /// also written into the hidden "Key" column so rows can be mapped back after they move.
        /// </summary>
        public Dictionary<int, CiRecord> m_arDispRecords;

        private RecordUpdater recUpdate;

        public BhavCopy()
        {
            m_subscriptionRequest = new SubscriptionRequest(SubscriptionReqType.MARKET_BY_SCRIP);

            a_SymAddToWatch = new List<SelectedSymbol>();

            a_DeletedSymWatch = new List<Int32>();

            recBatchSymbol = new SortedList();
            // The grid only exists after InitializeComponent, so every grid setting below must
            // come after this call and overrides what the designer set.
            InitializeComponent();

            Icon = MdiTrading.Appl_Ion;
            fgcBhavcopy.DragMode = DragModeEnum.Manual;
            fgcBhavcopy.DropMode = DropModeEnum.Manual;
            fgcBhavcopy.SelectionMode = SelModeSettings.flexSelectionByRow;
            fgcBhavcopy.AllowSelection = true;
            fgcBhavcopy.AllowBigSelection = false;

            // Search matches are highlighted with the same colour as the row selection.
            fgcBhavcopy.Styles.Search.BackColor = fgcBhavcopy.BackColorSel;

            fgcBhavcopy.AutoSearch = AutoSearchEnum.FromCursor;

            // The Key column stays in the grid because SetRowIdx reads it, but it is hidden from
            // the user.
            fgcBhavcopy.set_ColHidden(fgcBhavcopy.ColumnCollection.IndexOf("Key"), true);

            // Only for MCX and MCXSX is the caption of the column named "19" changed.
            if (MdiTrading.TestExchange.Equals("MCX") || MdiTrading.TestExchange.Equals("MCXSX"))
            {
                fgcBhavcopy.ColumnCollection["19"].Caption = "TTVal(Lacs)";
            }

            fgcBhavcopy.Styles.Frozen.Clear(StyleElementFlags.BackColor);
            fgcBhavcopy.SheetBorder = SystemColors.ControlDark;
            m_arDispRecords = new Dictionary<int, CiRecord>();
        }

        private void BhavCopy_Load(object sender, EventArgs e)
        {
            // Theme colours are stored as strings holding ARGB integers; Int32.Parse throws if one
            // is not numeric, which aborts the rest of Load.
            if (!string.IsNullOrEmpty(MdiTrading.strThemes))
            {
                fgcBhavcopy.BackColorAlternate =
                    Color.FromArgb(
                        Int32.Parse(
                            MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorAlternate));
                fgcBhavcopy.BackColorBkg =
                    Color.FromArgb(
                        Int32.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorBkg));
                fgcBhavcopy.BackColor =
                    Color.FromArgb(Int32.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColor));
            }
            // The first exchange is selected but no report is fetched until Refresh or Enter is
            // used.
            foreach (string key in MdiTrading.CurrentExchanges.Keys)
            {
                cmbExchange.Items.Add(key);
            }
            if (cmbExchange.Items.Count > 0)
            {
                cmbExchange.SelectedIndex = 0;
            }
        }

        public override void AddSymbolsToWatch(List<SelectedSymbol> List_arSymbols, List<int> a_deletedSymbol)
        {
            var stringSubject = "";

            // StopSubscribe also empties m_arDispRecords and cuts the grid back to its header row,
            // so each call replaces the whole watch; the duplicate check further down only catches
            // repeats within this list.
            recBatchSymbol.Clear();

            StopSubscribe();

            foreach (SelectedSymbol sym in List_arSymbols)
            {
                // The exchange is trimmed and upper-cased before lookup, so " mcx" matches the
                // "MCX" key.
                string ex = sym.strExchange.Trim().ToUpper();
                if (MdiTrading.CurrentExchanges.ContainsKey(ex))
                {
                    a_ExgHelper = MdiTrading.CurrentExchanges[ex];
                }
                else
                {
                    // A symbol with an unknown exchange is skipped; later symbols are still
                    // processed and Subscribe is still sent.
                    continue;
                }
                var record = new CiRecord(sym.strSymbol)
                                 {
                                     p_Exchange = ex,
                                     p_instType = sym.strInstType,
                                     p_expDate = sym.strExpDate,
                                     p_strikePrice = sym.strStrike,
                                     p_optType = sym.strOptType,
                                     p_strSeries = sym.strSeries
                                 };

                // GetRIC fills the record's scrip code and RIC; an empty scrip code means the
                // symbol could not be resolved and it is skipped.
                a_ExgHelper.GetRIC(ref record, "BC");

                if (!(record.p_strScripcode.Equals("")))
                {
                    stringSubject = record.p_RIC;
                    // A RIC already shown is not added a second time; its row is selected instead.
                    bool symbolFound = false;
                    foreach (Int32 key in m_arDispRecords.Keys)
                    {
                        var recordtemp = m_arDispRecords[key];
                        if (recordtemp.p_RIC == stringSubject)
                        {
                            symbolFound = true;
                            fgcBhavcopy.Select(recordtemp.p_RowIndex, 0);
                            break;
                        }
                    }
                    if (!symbolFound)
                    {
                        // Key, row index and dictionary count stay equal because row 0 is the
                        // header. Example: on an empty watch the first new record gets key 1 and
                        // row 1, the second gets key 2 and row 2, matching the row that AddItem
                        // appends below.
                        m_arDispRecords.Add(m_arDispRecords.Count + 1, record);
                        record.p_Key = m_arDispRecords.Count;

                        Int32 rowIndex = m_arDispRecords.Count;
                        record.p_RowIndex = rowIndex;
                        record.LoadFIDs(MdiTrading.WatchFid);

                        CiField ciField;

                        // These two fields are added beyond the WatchFid list so that UpdateWatch,
                        // which matches grid columns by FID number, can also fill the columns for
                        // them.
                        ciField = new CiField(36);
                        record.Add(36, ref ciField, 7);

                        ciField = new CiField(FIDS.FID_AVERAGE_TRADED_PRICE_INDEX_63);
                        record.Add(FIDS.FID_AVERAGE_TRADED_PRICE_INDEX_63, ref ciField, 3);

                        String i_ric = record.m_strName;

                        var getSym = a_ExgHelper.GetSymbol(i_ric);
                        int j = 0;
                        var value = getSym.DecimalLocator.ToString();
                        for (int i = 0; i < value.Length - 1; i++)
                        {
                            if (value[1].ToString(CultureInfo.InvariantCulture) == "0") j++;
                        }
                        record.setVenueDisplayFormat = j;

                        record.SetFieldDisplayFormat();

                        int scripType = a_ExgHelper.GetScripType(record.p_strScripcode);
                        CommonModule.GetScripType(scripType);

                        record.GetArrayList();

                        // The symbol's master-data row supplies the TradingUnit shown in the
                        // "unit" column.
                        DataRow drSymbol = a_ExgHelper.GetEachRow(record.p_strScripcode);
                        // AddItem appends one row, and its index equals rowIndex because the grid
                        // had exactly Count rows before it.
                        fgcBhavcopy.AddItem("");
                        fgcBhavcopy.set_TextMatrix(rowIndex,
                                                   fgcBhavcopy.ColumnCollection.IndexOf("symbolMarketAll"),
                                                   record.p_strName);
                        fgcBhavcopy.set_TextMatrix(rowIndex, fgcBhavcopy.ColumnCollection.IndexOf("Key"),
                                                   record.p_Key.ToString(CultureInfo.InvariantCulture));
                        fgcBhavcopy.set_TextMatrix(rowIndex, fgcBhavcopy.ColumnCollection.IndexOf("Exchange"),
                                                   record.p_Exchange);
                        fgcBhavcopy.set_TextMatrix(rowIndex, fgcBhavcopy.ColumnCollection.IndexOf("instType"),
                                                   record.p_instType);

                        // An empty expiry is written as null so the cell stays blank for
                        // instruments without one.
                        if (record.p_expDate == "")
                            fgcBhavcopy.set_TextMatrix(rowIndex, fgcBhavcopy.ColumnCollection.IndexOf("expDate"),
                                                       null);
                        else
                            fgcBhavcopy.set_TextMatrix(rowIndex, fgcBhavcopy.ColumnCollection.IndexOf("expDate"),
                                                       record.p_expDate);
                        fgcBhavcopy.set_TextMatrix(rowIndex, fgcBhavcopy.ColumnCollection.IndexOf("unit"),
                                                   CommonModule.GetVal(drSymbol, "TradingUnit", drSymbol.Table).
                                                       ToString());

                        record.SetDisplayForm(this);

                        // Subscribing and unsubscribing both use the RIC as the subject.
                        var recUpdate = new RecordUpdater {ListenSubject = record.p_RIC, RemoveSubject = record.p_RIC};

                        recUpdate.SetDisplayRecord(ref record);
                        if (!recBatchSymbol.ContainsKey(stringSubject))
                        {
                            recBatchSymbol.Add(stringSubject, recUpdate);
                        }

                        m_subscriptionRequest.Add(recUpdate);
                    }
                }
            }

            // StopSubscribe may have left the shared request set to FID_REMOVE_SYMBOLS, so the
            // type is reset here; the request is sent even if no symbol was added.
            m_subscriptionRequest.RequestType = SubscriptionReqType.MARKET_BY_SCRIP;
            MdsRequests.Subscribe(m_subscriptionRequest);
        }
        /// <summary>
        /// KeyPreview is on, so these keys reach the form before the focused control.
        /// </summary>
        private void BhavCopy_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Closing raises FormClosing, which unsubscribes the watch.
                Close();
                return;
            }
            if (e.KeyCode == Keys.Enter)
            {
                // Enter does the same as the Refresh button; the handler ignores its arguments.
                btnDownload_Click(null, null);
            }
        }

        /// <summary>
        /// Unlike AddSymbolsToWatch, the exchange name must match a CurrentExchanges key exactly,
        /// with no trimming or case change; an unknown name returns without adding anything.
        /// </summary>
        public void SearchSymbols(String Exchange)
        {
            if (MdiTrading.CurrentExchanges.ContainsKey(Exchange))
            {
                a_ExgHelper = MdiTrading.CurrentExchanges[Exchange];
            }
            else
            {
                return;
            }

            // A SelectedSymbol with only the exchange set is passed as the search criteria.
            a_selSymbol = new SelectedSymbol();

            a_selSymbol.strExchange = Exchange;

            foreach (DataRow dr in a_ExgHelper.SearchSymbols(a_selSymbol))
            {
                // Futures rows keep instrument type and upper-cased expiry, while "CM" rows keep
                // the series instead; any other instrument type is ignored, and "FUT" is tested
                // first. Each match is appended to a_SymAddToWatch, so repeated calls add to the
                // same list.
                if (dr["InstrumentType"].ToString().Contains("FUT"))
                {
                    var symbolName = new SelectedSymbol
                                         {
                                             strSymbol = dr["SecurityCode"].ToString(),
                                             strExchange = dr["VenueCode"].ToString(),
                                             strInstType = dr["InstrumentType"].ToString(),
                                             strExpDate = dr["ExpirationDate"].ToString().ToUpper(),
                                             strStrike = "",
                                             strOptType = ""
                                         };
                    string a_strScripCode = dr["VenueScripCode"].ToString();
                    a_SymAddToWatch.Add(symbolName);
                }
                else if (dr["InstrumentType"].ToString().Contains("CM"))
                {
                    var symbolName = new SelectedSymbol
                                         {
                                             strSymbol = dr["SecurityCode"].ToString(),
                                             strExchange = dr["VenueCode"].ToString(),
                                             strStrike = "",
                                             strOptType = "",
                                             strSeries = dr["series"].ToString()
                                         };
                    string a_strScripCode = dr["VenueScripCode"].ToString();
                    a_SymAddToWatch.Add(symbolName);
                }
            }
        }

        /// <summary>
        /// The remove request is only sent when something is subscribed, but the local state is
        /// cleared in either case.
        /// </summary>
        public void StopSubscribe()
        {
            try
            {
                if (m_subscriptionRequest.Count() > 0)
                {
                    m_subscriptionRequest.RequestType = SubscriptionReqType.FID_REMOVE_SYMBOLS;
                    MdsRequests.Subscribe(m_subscriptionRequest);
                }
                // If Subscribe throws, the empty catch skips these clearing steps, so the old
                // records and rows remain.
                m_subscriptionRequest.Clear();
                recBatchSymbol.Clear();
                m_arDispRecords.Clear();
                // Setting Rows to 1 leaves only the header row, which keeps new row indexes equal
                // to the keys that AddSymbolsToWatch assigns.
                fgcBhavcopy.Rows = 1;
            }
            catch
            {
            }
        }

        private delegate void DoUpdateDelegate(CiRecord a_rec);

        /// <summary>
        /// Updates that arrive while the form is disposed or the grid is hidden are dropped, not
        /// queued.
        /// </summary>
        public override void UpdateWatch(CiRecord a_rec)
        {
            if (!IsDisposed && fgcBhavcopy != null && fgcBhavcopy.Visible)
            {
                // Calls from feed threads are posted to the UI thread with BeginInvoke and
                // re-enter this method there, where the checks run again; the caller does not
                // wait.
                if (fgcBhavcopy.InvokeRequired)
                {
                    var delUpdate = new DoUpdateDelegate(UpdateWatch);
                    fgcBhavcopy.BeginInvoke(delUpdate, new object[] {a_rec});
                    return;
                }
                try
                {
                    var currRow = a_rec.p_RowIndex;
                    int col = 0;

                    var cilst = a_rec.GetArrayList();
                    var cilstV = cilst.Values;

                    for (int i = 0; i < cilstV.Count; i++)
                    {
                        CiField cifield = cilstV[i];

                        // A state of 1 marks a changed field. It is reset to 0 before writing, so
                        // each change is drawn once, and even fields with no matching column are
                        // reset.
                        if (cifield.p_State == 1)
                        {
                            cifield.p_State = 0;
                            // Grid columns are named by FID number, so a field is shown only if a
                            // column with that number as its name exists.
                            if (fgcBhavcopy.ColumnCollection.Contains(cifield.p_Fid.ToString()))
                            {
                                col = fgcBhavcopy.ColumnCollection.IndexOf(cifield.p_Fid.ToString());
                                CellStyle style = fgcBhavcopy.GetCellStyle(currRow, col);

                                // When the cell has no style, a named style "RIC.column" is
                                // created so the field's precision format can be applied to that
                                // cell alone.
                                if (style == null)
                                {
                                    string sKey = a_rec.p_RIC + "." + col;
                                    style = fgcBhavcopy.Styles.Add(sKey);
                                }

                                style.Format = cifield.SetGetPrecision;

                                fgcBhavcopy.SetCellStyle(currRow, col, style);
                                fgcBhavcopy.SetData(currRow, col, cifield.p_Data);
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// After rows are reordered, this reads each row's hidden Key and stores the new row in
        /// that record's p_RowIndex, so UpdateWatch writes to the right row. Example: if key 2 is
        /// now in row 1, record 2 gets p_RowIndex 1. A row whose Key cell is not an integer makes
        /// Int32.Parse throw.
        /// </summary>
        public void SetRowIdx()
        {
            for (int i = 1; i < fgcBhavcopy.Rows; i++)
            {
                string key = fgcBhavcopy.get_TextMatrix(i, fgcBhavcopy.ColumnCollection.IndexOf("Key"));
                int getKey = Int32.Parse(key);

                m_arDispRecords[getKey].p_RowIndex = i;
            }
            fgcBhavcopy.Refresh();
        }

        private void fgcBhavcopy_AfterSort(object sender, SortColEventArgs e)
        {
        }

        private void BhavCopy_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Unsubscribing first stops further UpdateWatch calls for this form; focus then goes
            // back to the active workspace's watch grid if there is one.
            StopSubscribe();
            if (MdiTrading.m_ActiveWorkSpc != null && MdiTrading.m_ActiveWorkSpc.m_frmWatch != null)
            {
                MdiTrading.m_ActiveWorkSpc.m_frmWatch.fgcMarketAll.Focus();
            }
        }

        private void btnDownload_Click(object sender, EventArgs e)
        {
            // Nothing happens without a selected, non-empty exchange.
            if (cmbExchange.SelectedItem != null && !(string.IsNullOrEmpty(cmbExchange.SelectedItem.ToString())))
            {
                GetDetails(cmbExchange.SelectedItem.ToString());
            }
        }

        private void saveFormSettingsToolStripMenu_Click(
            object sender, EventArgs e)
        {
            var objSave = new SaveAndRestore3();
            // Saves this form's properties through SaveAndRestore3.
            objSave.formPropertiesSave(this);
        }

        private void cmbExchange_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Sends a synchronous general-report request and binds the result to the grid. A null
        /// response, a negative error code, a missing "Result" table, or a first row whose first
        /// cell is null, DBNull or empty all leave the grid unchanged.
        /// </summary>
        public void GetDetails(String Exchange_name )
        {
            ReportResponse ubOMSGeneralReportResponseDTO = null;

            var oMSGeneralReportRequestDTO = OMSDTOFactory.getInstance().oMSGeneralReportRequestDTO();
            oMSGeneralReportRequestDTO.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
            oMSGeneralReportRequestDTO.setMethodName(45);

            oMSGeneralReportRequestDTO.getDTOHeader().setMessageType(83);
            oMSGeneralReportRequestDTO.setInitRequest(true);
            // The request string is the procedure name, char 29, the parameter name, char 31, the
            // value and a closing char 30. Example: for "MCX" it is SPFLIP_GET_BHAVCOPYDATA, char
            // 29, P_VENUE, char 31, MCX, char 30.
            String str = "SPFLIP_GET_BHAVCOPYDATA" + (char) (29) + "P_VENUE" + (char) (31) + Exchange_name +
                         (char) (30);
            oMSGeneralReportRequestDTO.setGeneralReportStr(str);


            // The call blocks the UI thread until the service replies.
            ubOMSGeneralReportResponseDTO =
                (ReportResponse) MdiTrading.ltOMSService.oMSGeneralReportRequestDTO(oMSGeneralReportRequestDTO);


            if (ubOMSGeneralReportResponseDTO != null)
            {
                if (ubOMSGeneralReportResponseDTO.getDTOHeader().getErrorCode() == 0)
                {
                    DataSet ds = ubOMSGeneralReportResponseDTO.getDataset();
                    if (ds != null)
                    {
                        if (ubOMSGeneralReportResponseDTO.getDataset().Tables.Contains("Result"))
                        {
                            if (ubOMSGeneralReportResponseDTO.getDataset().Tables["Result"].Rows.Count > 0)
                            {
                                if ((ubOMSGeneralReportResponseDTO.getDataset().Tables["Result"].Rows[0][0] !=
                                     null) &&
                                    (ubOMSGeneralReportResponseDTO.getDataset().Tables["Result"].Rows[0][0] !=
                                     DBNull.Value) &&
                                    (ubOMSGeneralReportResponseDTO.getDataset().Tables["Result"].Rows[0][0]
                                         .ToString() != string.Empty))
                                {
                                    // Binding the table replaces whatever the grid held, including
                                    // any watch rows.
                                    var dt = ubOMSGeneralReportResponseDTO.getDataset().Tables["Result"];
                                    fgcBhavcopy.DataSource = dt;
                                }
                            }
                            else
                            {
                                // Only a "Result" table with zero rows clears the grid and shows
                                // the message.
                                fgcBhavcopy.DataSource = new DataTable();
                                MessageBox.Show("No Data Available", MdiTrading.AppName);
                            }
                        }
                    }
                    else
                    {
                        // A successful response without a dataset is treated the same as an empty
                        // result.
                        fgcBhavcopy.DataSource = new DataTable();
                        MessageBox.Show("No Data Available", MdiTrading.AppName);
                    }
                }
                else if (ubOMSGeneralReportResponseDTO.getDTOHeader().getErrorCode() > 0)
                {
                    // Positive error codes are logged only, with no message box; the text comes
                    // from the error-code table when the code is known and is the bare number
                    // otherwise.
                    if (MdiTrading.ErrCodes.m_Errorcode.ContainsKey(ubOMSGeneralReportResponseDTO.getDTOHeader().
                                                                         getErrorCode()))
                    {
                        MdiTrading.pLogger.WriteLine(Logging.LogType.Error,
                                                     MdiTrading.ErrCodes.m_Errorcode[
                                                         ubOMSGeneralReportResponseDTO.getDTOHeader().getErrorCode()]);
                    }
                    else
                    {
                        MdiTrading.pLogger.WriteLine(Logging.LogType.Error,
                                                     ubOMSGeneralReportResponseDTO.getDTOHeader().getErrorCode().
                                                         ToString());
                    }
                }
            }
        }
    }
}
